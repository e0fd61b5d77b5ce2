/*
 * Builds and sends batched subscribe and unsubscribe control-broadcast requests for ICE futures
 * and ICE commodity scrips, and delivers a single ICE futures touchline to a UI window. The two
 * add methods and two delete methods follow one pattern. Each checks the user's segment privilege
 * and walks its input list. It asks m_objControlBCastMonitor whether each scrip must go on the
 * wire, and packs up to 20 records per request. It converts each request with
 * m_objHostToNetworkConversion and sends it through SendMessageToCommCliInterface when the
 * connection is open. All four share the form counters m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastSentForMarketWatch and m_nBCastTotalItemsToBeProcess, which also drive a 100 ms pause
 * once 20 records are queued. ProcessICEFAOTouchlineScrip reads scrip and touchline data from
 * m_objICEDataInfo, fills a touchline message and passes it to the matching window, or to
 * ProcessOtherWindowMessages when no window is given.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICE;
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /* ICE IMPLEMENTATION */

        #region ICEClassMethod

        private short ProcessICEFAOCntrlBCast(ArrayList f_objICEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            // A user without the ICE futures privilege gets 0, the success code, so the caller
            // carries on while nothing is counted, registered or sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_FUTURE) == CConstants.FALSE)
                return 0;

            // Counts input entries seen in this call; comparing it with the list size detects the
            // last entry, which forces a final partial batch out.
            int nBCastProcessCount = 0;
            // Next free record slot in the current request, and so also the number of records
            // packed so far; it returns to 0 after each flush, which starts a fresh batch.
            int nICEFAOProfileIndex = 0;
            int nICEFAOTouchlineProfileDataCount = f_objICEFAOTouchlineProfileData.Count;
            short nInstanceCount = 0;

            // One request struct serves every batch of this call; only its header and record array
            // are rebuilt when a batch starts.
            tagInfoFeedIceFuturesCntrlBCastReqMsg ICEFAOCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            // Every element must be a tagInfoFeedICEFuturesProfileReq or the foreach cast throws;
            // an empty list skips the loop and returns 0 with nothing sent.
            foreach (tagInfoFeedICEFuturesProfileReq ICEFAOProfileReqMsg in f_objICEFAOTouchlineProfileData)
            {
                // Counted before any failure check, so an entry whose processing then returns -1
                // is still included; the throttle at the end of the loop compares this with
                // m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // At the start of a batch the header is set and a new array of
                // MAX_FUTURES_SCRIPS_IN_ICE_MSG records replaces the old one, so records from the
                // previous batch do not carry into this request.
                if (0 == nICEFAOProfileIndex)
                {
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CConstants.ICE_INST_TYPE_FUTURE;
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CConstants.ICE_FAO_SEGMENT_ID;
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CConstants.INFO_FEED_ICE_FUTURES_CNTRL_BCAST_REQ_RES;
                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG];
                }

                string strKey = "";

                // The monitor key is built from segment, instrument type, FT code and exchange
                // symbol; if it cannot be built the call returns -1 at once, and any batches
                // already sent in this call stay sent.
                if (-1 == CICEFAOTouchlineDetail.CreateKey(
                    CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_FUTURE,
                    ICEFAOProfileReqMsg.FTCode, ICEFAOProfileReqMsg.ExchangeSymbol, ref strKey
                    ))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOCntrlBCast()", 
                        "CICEFAOTouchlineDetail.CreateKey() Failed", CConstants.LOG_ERROR);
                    return -1;
                }


                // For fixed broadcasts the key is tested before CheckAndAddScripInstances
                // registers it below, so m_nBCastSentForMarketWatch grows only for a key not yet
                // known for fixed broadcast.
                if (f_nControlBCastType == CConstants.CONTROL_BCAST_TYPE_FIXED)
                {
                    // Do not consider scrips already added
                    if (CConstants.FALSE == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                        m_nBCastSentForMarketWatch++;
                }

                // Reset on every pass because the monitor writes this key's instance count into it
                // by ref.
                nInstanceCount = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(
                    strKey.Trim(), f_nControlBCastType,
                    CConstants.IS_CONTROL_BCAST,
                    ref nInstanceCount)
                    )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
                // Only a scrip for which the monitor reports zero instances gets a wire record;
                // any other count only updates the monitor, yet the entry still advances
                // nBCastProcessCount.
                if (0 == nInstanceCount)
                {
                    // The record gets its own SCRIP_SYMBOL_SIZE buffer and BlockCopy copies the
                    // input symbol's full length into it. The input symbol must not be longer than
                    // that size, and a shorter one leaves trailing zero bytes.
                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].ExchangeSymbol = new byte[CConstants.SCRIP_SYMBOL_SIZE];
                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].FTCode = ICEFAOProfileReqMsg.FTCode;
                    Buffer.BlockCopy(ICEFAOProfileReqMsg.ExchangeSymbol, 0, ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].ExchangeSymbol, 0, ICEFAOProfileReqMsg.ExchangeSymbol.Length);
                    nICEFAOProfileIndex++;
                    // Records queued since the last pause; the throttle at the end of the loop
                    // reads and resets this.
                    m_nBCastSentItems++;
                }

                nBCastProcessCount++;

                // A request is flushed when 20 records are packed or the last input entry has been
                // seen. Example with 45 new scrips: requests go out after entries 20 and 40 with
                // 20 records each, and after entry 45 with 5 records.
                if ((nICEFAOProfileIndex >= 20) || (nBCastProcessCount >= nICEFAOTouchlineProfileDataCount))
                {
                    // A flush with no packed records, such as a last batch where every scrip
                    // already had instances, sends nothing but still resets the index.
                    if (nICEFAOProfileIndex > 0)
                    {
                        ICEFAOCntrlBCastReqMsg.NoOfRecords = nICEFAOProfileIndex;
                        // The length drops the unused slots: the full marshalled size, which
                        // includes MAX_FUTURES_SCRIPS_IN_ICE_MSG records, minus all slots, plus
                        // the filled ones. With struct size S, record size R and 5 records, the
                        // result is S - MAX*R + 5*R, and the buffer below gets exactly that many
                        // bytes.
                        ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) -
                            (CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq))) +
                            (ICEFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)));

                        byte[] arrBCastData = new byte[ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // Converts the host-side struct into arrBCastData in network form; a
                        // failure abandons the rest of the list with -1.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ICEFAOCntrlBCastReqMsg, ref arrBCastData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }

                        int nDataType = CConstants.BCAST_CONTROL_DATA;

                        // With the connection not open, the converted request is dropped without
                        // error and the loop goes on, so the monitor and counters still treat
                        // these scrips as handled.
                        if (CConstants.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                            if (-1 == SendMessageToCommCliInterface(nDataType, arrBCastData, arrBCastData.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CConstants.LOG_ERROR);
                                return -1;
                            }
                    }
                    // Back to slot 0 so the next pass starts a new request.
                    nICEFAOProfileIndex = 0;
                }
                // Throttle shared by all four batch methods. Once 20 records have been queued
                // since the last pause and more items remain in the overall run, the thread sleeps
                // 100 ms and the count restarts. No pause follows the final item, since processed
                // then equals the total.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }

            }

            // 0 means the whole list was walked; how many records went out is kept only in the
            // form counters.
            return 0;
        }

        /// <summary>
        /// Unsubscribe counterpart of ProcessICEFAOCntrlBCast. Each entry is a pipe-separated
        /// monitor key, and scrips the monitor marks for deletion are packed into delete requests
        /// and also removed from the local ICE touchline and additional-info stores.
        /// </summary>
        private short ProcessICEFAODelBCastRequest(ArrayList f_objICEFuturesArrayList, short f_nControlBCastType)
        {
            // A null list is logged and reported as -1 before the privilege check is made.
            if (null == f_objICEFuturesArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAODelBCastRequest()", "ProcessICEFAODelBCastRequest() Failed.", CConstants.LOG_ERROR);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_FUTURE) == CConstants.FALSE)
                return 0;

            int nBCastProcCount = 0;
            int nICEScripArrayListIndex = 0;
            int nICEFAOProfileIndex = 0;
            int nFTCode = 0;
            int nICEScripArrayListCount = f_objICEFuturesArrayList.Count;

            tagInfoFeedIceFuturesCntrlBCastReqMsg ICEFAOCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            // The for counter and nICEScripArrayListIndex advance together, so the list is read in
            // index order, and nICEScripArrayListIndex also serves as the end-of-list test for the
            // flush.
            for (nBCastProcCount = 0; nBCastProcCount < nICEScripArrayListCount; nBCastProcCount++)
            {
                // Each element is turned into a string and split on CHAR_PIPE. The deletion branch
                // reads field 2 as the FT code and field 3 as the exchange symbol, so a key
                // reaching that branch needs at least four fields.
                string strKeyValue = f_objICEFuturesArrayList[nICEScripArrayListIndex].ToString();
                string[] strKeyInfo = strKeyValue.Split(new char[] { CConstants.CHAR_PIPE });
                m_nBCastProcessedItems++;

                // Here the whole request struct is recreated at the start of every batch, along
                // with a new header and record array.
                if (0 == nICEFAOProfileIndex)
                {
                    ICEFAOCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CConstants.ICE_INST_TYPE_FUTURE;
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CConstants.ICE_FAO_SEGMENT_ID;
                    ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CConstants.INFO_FEED_ICE_FUTURES_CNTRL_BCAST_DEL_RES;
                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG];
                }

                // The last-instance test runs before CheckAndDeleteScripInstances changes the
                // monitor's state. As a result, m_nBCastSentForMarketWatch drops by one only when
                // this key was on its last fixed-broadcast instance.
                if (f_nControlBCastType == CConstants.CONTROL_BCAST_TYPE_FIXED)
                    if (CConstants.TRUE == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKeyValue))
                        m_nBCastSentForMarketWatch--;

                short nInstanceCount = 0;

                // The key is passed exactly as stored in the list, without trimming; the monitor
                // writes the outcome for the key into nInstanceCount.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKeyValue, f_nControlBCastType, ref  nInstanceCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
                // SCRIP_WAITING_FOR_DELETION is the only outcome that adds the scrip to the delete
                // request and clears its local data; any other value leaves both untouched for
                // this key.
                if (CConstants.SCRIP_WAITING_FOR_DELETION == nInstanceCount)
                {
                    // Convert.ToInt32 throws on a non-numeric field 2. ASCII encoding yields one
                    // byte per character, so the symbol's character count must fit
                    // SCRIP_SYMBOL_SIZE for the BlockCopy below.
                    nFTCode = Convert.ToInt32(strKeyInfo[2]);
                    byte[] btExchangeSymbol = Encoding.ASCII.GetBytes(strKeyInfo[3]);

                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].ExchangeSymbol = new byte[CConstants.SCRIP_SYMBOL_SIZE];
                    ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, ICEFAOCntrlBCastReqMsg.ICEFAOProfileReq[nICEFAOProfileIndex].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // The stored touchline and the additional info for this scrip are removed
                    // while the request is built; the loop goes on whatever these calls return.
                    int nOutput = m_objICEDataInfo.DeleteICEFAOTouchlineRecord(nFTCode, btExchangeSymbol);
                    nOutput = m_objICEDataInfo.DeleteICEAdditionalInfo(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_FUTURE, nFTCode, btExchangeSymbol);

                    nICEFAOProfileIndex++;
                    m_nBCastSentItems++;
                }

                nICEScripArrayListIndex++;

                // Same flush rule as the add path: 20 packed records or the last list entry.
                // Example with 3 keys where only the second is waiting for deletion: nothing is
                // sent after key 1 or key 2, and after key 3 one request with NoOfRecords 1 goes
                // out.
                if ((nICEFAOProfileIndex >= 20) || (nICEScripArrayListIndex >= nICEScripArrayListCount))
                {
                    if (nICEFAOProfileIndex > 0)
                    {
                        ICEFAOCntrlBCastReqMsg.NoOfRecords = nICEFAOProfileIndex;
                        // Same length formula as the add path, so the buffer holds the fixed part
                        // plus only NoOfRecords record slots.
                        ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) -
                            (CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq))) +
                            (ICEFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)));

                        byte[] arrBCastData = new byte[ICEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ICEFAOCntrlBCastReqMsg, ref arrBCastData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }

                        int nDataType = CConstants.BCAST_CONTROL_DATA;

                        // A closed connection skips the send, but by this point the local records
                        // are already deleted and the monitor already updated.
                        if (CConstants.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                            if (-1 == SendMessageToCommCliInterface(nDataType, arrBCastData, arrBCastData.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", CConstants.LOG_ERROR);
                                return -1;
                            }
                    }
                    nICEFAOProfileIndex = 0;
                }
                // Same 20-records-then-100 ms throttle; the add and delete methods all read and
                // reset the same form counters.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Builds a touchline message for one ICE futures scrip and hands it to a window. Scrip
        /// master data is required. A stored touchline record is used as the base when
        /// m_objICEDataInfo has one; otherwise the base is filled from the scrip details.
        /// </summary>
        public short ProcessICEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // Without the ICE futures privilege the call returns 0 and no window receives
            // anything.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_FUTURE) == CConstants.FALSE)
                return 0;

            int nExpiry = 0;

            CTickerPlantICEFutureScripInfo objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            CTickerPlantICEFuturesTouchline objICEFAOTouchline = new CTickerPlantICEFuturesTouchline();

            // Scrip master data must exist; without it the method returns -1 before any window is
            // touched.
            if (-1 == m_objICEDataInfo.GetICEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexICEFutureScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " GetICEFAOScripInfo() Failed.", CConstants.LOG_ERROR);
                return -1;
            }
            nExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

            // An expiry of 0 skips the expiry check, so such scrips are never rejected here.
            if (0 != nExpiry)
            {
                short nDoBroadcast = CConstants.DO_BROADCAST;
                // CheckForExpiry compares the expiry with m_nTimeStamp for this segment and writes
                // its verdict into nDoBroadcast by ref.
                if (-1 == CCommonFunctions.CheckForExpiry(
                    CConstants.ICE_FAO_SEGMENT_ID,
                    m_nTimeStamp,
                    nExpiry,
                    ref nDoBroadcast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
                // Any verdict other than DO_BROADCAST ends the call with -1, so no window is
                // updated for this scrip.
                if (CConstants.DO_BROADCAST != nDoBroadcast)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
            }

            // With no stored touchline, the empty object is seeded from the scrip master: header
            // fields, FT code, session indicator, exchange symbol, option type and expiry, with
            // message code 1. With a stored record, these fields stay as GetICEFAOTouchlineRecord
            // filled them.
            if (-1 == m_objICEDataInfo.GetICEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objICEFAOTouchline))
            {
                objICEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objICEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objICEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objICEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objICEFAOTouchline.m_nFTCode = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
                objICEFAOTouchline.m_nSessionIndicator = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                Buffer.BlockCopy(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, objICEFAOTouchline.m_btExchangeSymbol, 0, CConstants.SCRIP_SYMBOL_SIZE);
                Buffer.BlockCopy(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, objICEFAOTouchline.m_btOptionType, 0, CConstants.SCRIP_SERIES_SIZE);
                objICEFAOTouchline.m_nContractExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

            }

            // Symbol, display symbol, description, strike, multiplier and the caller's contract
            // type are set in both cases, overriding any stored values. Each BlockCopy moves a
            // fixed size, so both arrays must be at least that long.
            Buffer.BlockCopy(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, objICEFAOTouchline.m_btSymbol, 0, CConstants.SCRIP_SYMBOL_SIZE);
            Buffer.BlockCopy(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, objICEFAOTouchline.m_btDisplaySymbol, 0, CConstants.SCRIP_DISPLAY_SYMBOL_SIZE);
            Buffer.BlockCopy(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, objICEFAOTouchline.m_btDescription, 0, CConstants.SCRIP_DESCRIPTION_SIZE);
            objICEFAOTouchline.m_nStrikePrice = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            objICEFAOTouchline.m_nStrikePriceMultiplier = (short)objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            objICEFAOTouchline.m_nContractType = f_nContractType;



            // The touchline is passed on as its CGeneralMessage base type, the type handed to each
            // window below.
            CGeneralMessage objBroadCast = objICEFAOTouchline;

            // Routing compares the name from GetWindowName with each form's static name string and
            // casts to that form on a match. The checks are separate ifs, and a name that matches
            // none of them leaves the message undelivered with a 0 result.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth ptrCFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    {
                        if (-1 == ptrCFrmMarketDepth.ProcessMessage(objBroadCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch ptrCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    // Market watch, select chart, performance chart and time-and-sales windows
                    // take a second argument, passed as 0; the other windows take only the
                    // message.
                    if (-1 == ptrCfrmMarketWatch.ProcessMessage(objBroadCast, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", CConstants.LOG_ERROR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes ptrCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    {
                        if (-1 == ptrCFrmGetQuotes.ProcessMessage(objBroadCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart ptrCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == ptrCFrmSelectChart.ProcessMessage(objBroadCast, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CConstants.LOG_ERROR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart ptrCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == ptrCFrmPerformanceChart.ProcessMessage(objBroadCast, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", CConstants.LOG_ERROR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart ptrCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == ptrCFrmCustomIndexChart.ProcessMessage(objBroadCast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CConstants.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales ptrCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    {
                        if (-1 == ptrCFrmTimeSales.ProcessMessage(objBroadCast, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objBroadCast))
            {
                    // With no window, the message goes to ProcessOtherWindowMessages instead, and
                    // a failure there is logged and returned as -1.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CConstants.LOG_ERROR);
                    return -1;
            }
            // 0 is returned after delivery, or when the window name matched none of the checks.
            return 0;
        }

        /// <summary>
        /// Commodity twin of ProcessICEFAOCntrlBCast, with the same batching, monitor bookkeeping
        /// and throttle. It checks the commodity privilege and builds keys with
        /// CICECommodityTouchlineDetail.CreateKey. Requests carry ICE_INST_TYPE_COMMODITY and the
        /// commodity request message code, while reusing the futures request and record structs.
        /// </summary>
        private short ProcessICECommodityCntrlBCast(ArrayList f_objICECommodityTouchlineProfileData, short f_nControlBCastType)
        {
            // A user without the commodity privilege gets 0 and nothing is counted or sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_COMMODITY) == CConstants.FALSE)
                return 0;

            int nBCastProcessCount = 0;
            int nICECommodityProfileIndex = 0;
            int nICECommodityTouchlineProfileDataCount = f_objICECommodityTouchlineProfileData.Count;
            short nInstanceCount = 0;

            tagInfoFeedIceFuturesCntrlBCastReqMsg ICECommodityCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            foreach (tagInfoFeedICEFuturesProfileReq ICECommodityProfileReqMsg in f_objICECommodityTouchlineProfileData)
            {
                m_nBCastProcessedItems++;

                // A new header and record array at each batch start keep records of the previous
                // batch out of this request.
                if (0 == nICECommodityProfileIndex)
                {
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CConstants.ICE_INST_TYPE_COMMODITY;
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CConstants.ICE_FAO_SEGMENT_ID;
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CConstants.INFO_FEED_ICE_COMMODITY_CNTRL_BCAST_REQ_RES;
                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG];
                }

                string strKey = "";

                if (-1 == CICECommodityTouchlineDetail.CreateKey(
                    CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_COMMODITY,
                    ICECommodityProfileReqMsg.FTCode, ICECommodityProfileReqMsg.ExchangeSymbol, ref strKey
                    ))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityCntrlBCast()", 
                        "CICECommodityTouchlineDetail.CreateKey() Failed", CConstants.LOG_ERROR);
                    return -1;
                }

                // The fixed-broadcast existence test runs before the add below registers the key,
                // so only newly known keys raise m_nBCastSentForMarketWatch.
                if (f_nControlBCastType == CConstants.CONTROL_BCAST_TYPE_FIXED)
                {
                    // Do not consider scrips already added
                    if (CConstants.FALSE == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                        m_nBCastSentForMarketWatch++;
                }

                nInstanceCount = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(
                    strKey.Trim(), f_nControlBCastType,
                    CConstants.IS_CONTROL_BCAST,
                    ref nInstanceCount)
                    )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityCntrlBCast()", " CheckAndAddScripInstances() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
                // Only a zero instance count produces a wire record; the input symbol must fit
                // SCRIP_SYMBOL_SIZE for the BlockCopy.
                if (0 == nInstanceCount)
                {
                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].ExchangeSymbol = new byte[CConstants.SCRIP_SYMBOL_SIZE];
                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].FTCode = ICECommodityProfileReqMsg.FTCode;
                    Buffer.BlockCopy(ICECommodityProfileReqMsg.ExchangeSymbol, 0, ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].ExchangeSymbol, 0, ICECommodityProfileReqMsg.ExchangeSymbol.Length);
                    nICECommodityProfileIndex++;
                    m_nBCastSentItems++;
                }

                nBCastProcessCount++;

                // Flush after 20 records or at the last entry; for example, 25 new scrips give one
                // request of 20 and one of 5.
                if ((nICECommodityProfileIndex >= 20) || (nBCastProcessCount >= nICECommodityTouchlineProfileDataCount))
                {
                    if (nICECommodityProfileIndex > 0)
                    {
                        ICECommodityCntrlBCastReqMsg.NoOfRecords = nICECommodityProfileIndex;
                        // The length keeps the fixed part plus only the filled record slots: full
                        // size minus MAX slots plus NoOfRecords slots.
                        ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) -
                            (CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq))) +
                            (ICECommodityCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)));

                        byte[] arrBCastData = new byte[ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ICECommodityCntrlBCastReqMsg, ref arrBCastData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityCntrlBCast()", 
                                "ConvertHostMsgToNetworkMsg() Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }

                        int nDataType = CConstants.BCAST_CONTROL_DATA;

                        // A closed connection drops the request without error while the monitor
                        // keeps the scrips registered.
                        if (CConstants.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                            if (-1 == SendMessageToCommCliInterface(nDataType, arrBCastData, arrBCastData.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityCntrlBCast()", 
                                    "SendMessageToCommCliInterface() Failed.", CConstants.LOG_ERROR);
                                return -1;
                            }
                    }
                    nICECommodityProfileIndex = 0;
                }
                // Shared throttle: sleep 100 ms after 20 queued records while the overall run
                // still has items left.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }

            }

            return 0;
        }

        /// <summary>
        /// Commodity twin of ProcessICEFAODelBCastRequest, using the commodity instrument type and
        /// delete message code and removing records from the commodity touchline store.
        /// </summary>
        private short ProcessICECommodityDelBCastRequest(ArrayList f_objICECommodityArrayList, short f_nControlBCastType)
        {
            if (null == f_objICECommodityArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", 
                    "ProcessICECommodityDelBCastRequest() Failed.", CConstants.LOG_ERROR);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_COMMODITY) == CConstants.FALSE)
                return 0;

            int nBCastProcCount = 0;
            int nICEScripArrayListIndex = 0;
            int nICECommodityProfileIndex = 0;
            int nFTCode = 0;
            int nICEScripArrayListCount = f_objICECommodityArrayList.Count;

            tagInfoFeedIceFuturesCntrlBCastReqMsg ICECommodityCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            for (nBCastProcCount = 0; nBCastProcCount < nICEScripArrayListCount; nBCastProcCount++)
            {
                // Keys are split on CHAR_PIPE; the deletion branch needs field 2 numeric and field
                // 3 present.
                string strKeyValue = f_objICECommodityArrayList[nICEScripArrayListIndex].ToString();
                string[] strKeyInfo = strKeyValue.Split(new char[] { CConstants.CHAR_PIPE });
                m_nBCastProcessedItems++;

                if (0 == nICECommodityProfileIndex)
                {
                    ICECommodityCntrlBCastReqMsg = new tagInfoFeedIceFuturesCntrlBCastReqMsg();
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CConstants.ICE_INST_TYPE_COMMODITY;
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CConstants.ICE_FAO_SEGMENT_ID;
                    ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CConstants.INFO_FEED_ICE_COMMODITY_CNTRL_BCAST_DEL_RES;
                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG];
                }

                // Checked before CheckAndDeleteScripInstances alters the monitor, so the
                // market-watch count falls only when the key was on its last fixed instance.
                if (f_nControlBCastType == CConstants.CONTROL_BCAST_TYPE_FIXED)
                    if (CConstants.TRUE == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKeyValue))
                        m_nBCastSentForMarketWatch--;

                short nInstanceCount = 0;

                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKeyValue, f_nControlBCastType, ref  nInstanceCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", 
                        " CheckAndDeleteScripInstances() Failed.", CConstants.LOG_ERROR);
                    return -1;
                }
                // Only SCRIP_WAITING_FOR_DELETION adds the scrip to the request and removes its
                // local commodity touchline and additional info.
                if (CConstants.SCRIP_WAITING_FOR_DELETION == nInstanceCount)
                {
                    nFTCode = Convert.ToInt32(strKeyInfo[2]);
                    byte[] btExchangeSymbol = Encoding.ASCII.GetBytes(strKeyInfo[3]);

                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].ExchangeSymbol = new byte[CConstants.SCRIP_SYMBOL_SIZE];
                    ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, ICECommodityCntrlBCastReqMsg.ICEFAOProfileReq[nICECommodityProfileIndex].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // Local removal happens while the request is being built, so it stands even if
                    // the later conversion or send fails or the connection is closed.
                    int nOutput = m_objICEDataInfo.DeleteICECommodityTouchlineRecord(nFTCode, btExchangeSymbol);
                    nOutput = m_objICEDataInfo.DeleteICEAdditionalInfo(CConstants.ICE_FAO_SEGMENT_ID, CConstants.ICE_INST_TYPE_COMMODITY, nFTCode, btExchangeSymbol);

                    nICECommodityProfileIndex++;
                    m_nBCastSentItems++;
                }

                nICEScripArrayListIndex++;

                // Same flush rule: 20 packed records or the last list entry, with an empty final
                // batch sending nothing.
                if ((nICECommodityProfileIndex >= 20) || (nICEScripArrayListIndex >= nICEScripArrayListCount))
                {
                    if (nICECommodityProfileIndex > 0)
                    {
                        ICECommodityCntrlBCastReqMsg.NoOfRecords = nICECommodityProfileIndex;
                        ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) -
                            (CConstants.MAX_FUTURES_SCRIPS_IN_ICE_MSG * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq))) +
                            (ICECommodityCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)));

                        byte[] arrBCastData = new byte[ICECommodityCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ICECommodityCntrlBCastReqMsg, ref arrBCastData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", 
                                "ConvertHostMsgToNetworkMsg() Failed.", CConstants.LOG_ERROR);
                            return -1;
                        }

                        int nDataType = CConstants.BCAST_CONTROL_DATA;

                        // A closed connection skips the send without error.
                        if (CConstants.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                            if (-1 == SendMessageToCommCliInterface(nDataType, arrBCastData, arrBCastData.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", 
                                    "SendMessageToCommCliInterface() Failed.", CConstants.LOG_ERROR);
                                return -1;
                            }
                    }
                    nICECommodityProfileIndex = 0;
                }
                // Same shared 20-records-then-100 ms throttle as the other batch methods.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
            }
            // 0 means every key in the list was processed.
            return 0;
        }
        #endregion ICEClassMethod

    }
}
