/*
 * Manages control-broadcast subscribe and unsubscribe requests for LME plastic scrips, and sends
 * LME steel touchline snapshots to terminal windows. ProcessLMEPlasticCntrlBCast walks a list of
 * profile requests and builds a key for each scrip. It records instances in
 * m_objControlBCastMonitor and packs the scrips that still need a subscription into messages of up
 * to 20 records, which are converted to network order and sent over the comm client interface.
 * ProcessLMEPlasticDelBCastRequest does the reverse for "|"-separated keys: it removes cached LME
 * data and sends delete messages. On fixed deletes the two methods call each other, coordinated
 * through m_bIsMDAddSent and saved instance counts, and both share the m_nBCast* counters that
 * drive market-watch totals and a 100 ms pause after every 20 sent items.
 * ProcessLMESteelTouchlineScrip builds a touchline from cache or from scrip master data and passes
 * it to one window or to the other windows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_Insurance;
using TickerPlant_CCIL;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using VelviNor;
using TickerPlant_GBOT;
using NorviNor;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using SelveLor;
using TorveZo;
using TordaVia;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form 
    {
        #region LME Metals BroadCast Method.

       
        /// <summary>
        /// Subscribes the given tagInfoFeedLMEPlasticProfileReq entries for the control-broadcast
        /// type f_nControlBCastType. For each entry it builds a key and updates monitor instance
        /// counts. It adds the scrip to the outgoing message only when nValue stays 0, and flushes
        /// every 20 queued records and again at the end of the list. It returns 0 on success or
        /// when the user lacks the privilege. It returns -1 on the first key, monitor, conversion
        /// or send failure; batches already sent stay sent and the current partial batch is
        /// dropped.
        /// </summary>
        short ProcessLMEPlasticCntrlBCast(ArrayList f_objLMEPlasticTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the LME plastic touchline privilege nothing is subscribed, and 0 is returned
            // so callers treat it as success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.LME_PLASTIC, LORVADEX_REQUEST_TOUCHLINE) == 0)
            {
                return 0;
            }

            int nCount = 0, nSentCount= 0, nTotalCount;
            short nValue = 0;
            tagInfoFeedLMEPlasticCntrlBCastReqMsg typLMEPlasticCntrlBCastReqMsg = new tagInfoFeedLMEPlasticCntrlBCastReqMsg();
            tagInfoFeedLMEPlasticProfileReq tyLMEPlasticProfileReq = new tagInfoFeedLMEPlasticProfileReq();
            string strKey;
            CControlBCastDetail objControlBCastDetail;
            int nInstanceCount;
            ArrayList objFixedCntrlBcastArrayListspread;
            ArrayList objNonFxIxdCntrlBcastArrayList;
            CControlBCastDetail objTempControlBCastDetail;
            int nVecCount;
            byte[] btCntrlBCastRequest;
            int nMsgCodeLength;

            // Used only to detect the last entry, so that a final partial batch is flushed.
            nTotalCount = f_objLMEPlasticTouchlineProfileData.Count;

            foreach (object objRetrievedData in f_objLMEPlasticTouchlineProfileData)
            {
                // Shared run-wide counter, compared with m_nBCastTotalItemsToBeProcess at the
                // bottom of the loop to decide whether to pause.
                m_nBCastProcessedItems++;

                // Every element must be a tagInfoFeedLMEPlasticProfileReq; any other object makes
                // this cast throw InvalidCastException.
                tyLMEPlasticProfileReq = (tagInfoFeedLMEPlasticProfileReq)objRetrievedData;

                // At the start of each batch a new header is set and a fresh record array is
                // allocated, so slots filled in an earlier batch are never carried into the next
                // message.
                if (nSentCount == 0)
                {
                    typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_NSE.CNSEConstants.INSTRUMENT_TYPE_EQUITIES;
                    typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CCommonConstants.LME_PLASTIC;

                    // FIXED_DEL requests use a different message code from the EXIST types.
                    if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL)
                    {
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10040;
                    }
                    else
                    {
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10118;
                    }
                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq = new tagInfoFeedLMEPlasticProfileReq[CControlBCastConstants.MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE];
                }

                // Reset before each call because CreateKey fills it by reference.
                strKey = "";

                // A key that cannot be built aborts the whole list with -1, including the entries
                // that follow it.
                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(CCommonConstants.LME_PLASTIC, LORVADEX_REQUEST_TOUCHLINE, tyLMEPlasticProfileReq.FTCode, tyLMEPlasticProfileReq.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticCntrlBCast()",
                        "CLMEPlasticTouchlineDetail.CreateKey() Failed", CErrorLog.ERROR_LOG_LOW_LEVEL);
                    return -1;
                }

                // For fixed types, a key for which IsKeyExistForFixedBCast returns 0 counts as one
                // more market-watch subscription.
                if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST || f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                // nValue is filled by CheckAndAddScripInstances and can be forced to 1 below. Only
                // entries that end with 0 are put into the outgoing message.
                nValue = 0;

                // For FIXED_DEL on a tracked key with no market depth instances, any existing
                // fixed or non-fixed subscription is first sent for removal. Only then is the
                // FIXED_DEL instance recorded.
                if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];

                        nInstanceCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nInstanceCount);

                        if (nInstanceCount == 0)
                        {
                            // Add throws on a duplicate key, so the key is added only when it is
                            // absent.
                            if(!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                m_objHashAppliedBCastKeys.Add(strKey,strKey);

                            if (objControlBCastDetail != null)
                            {                         
                                // Fixed instances are checked first. Non-fixed instances are torn
                                // down only when there are no fixed ones.
                                objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);

                                if (nInstanceCount > 0)
                                {
                                    objFixedCntrlBcastArrayListspread = new ArrayList();
                                    objFixedCntrlBcastArrayListspread.Add(strKey);
                                    // With m_bIsMDAddSent set, the delete call sends the removal
                                    // and drops cached data without decrementing the monitor's
                                    // instance counts. The flag must be cleared straight
                                    // afterwards, or later deletes would skip their bookkeeping
                                    // too.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessLMEPlasticDelBCastRequest(objFixedCntrlBcastArrayListspread, CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST);

                                    // The delete call decrements m_nBCastSentForMarketWatch when
                                    // IsLastInstancesForFixedBCast reports the last fixed
                                    // instance. With a single fixed instance this increment
                                    // restores the total.
                                    if (nInstanceCount == 1)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                    if (nInstanceCount > 0)
                                    {
                                        objNonFxIxdCntrlBcastArrayList = new ArrayList();
                                        objNonFxIxdCntrlBcastArrayList.Add(strKey);
                                        // Same set-call-clear sequence as the fixed branch, so the
                                        // non-fixed removal also leaves the instance counts
                                        // unchanged.
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessLMEPlasticDelBCastRequest(objNonFxIxdCntrlBcastArrayList, CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }

                    // Records one FIXED_DEL instance. The monitor's nValue decides whether the
                    // scrip is requested in this message.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nValue))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", "CheckAndAddScripInstances() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }                   
                }
                // For the EXIST types one instance is recorded. If the key also has market depth
                // instances, nValue is forced to 1 so the scrip is left out of this message.
                if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST || f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nValue))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticCntrlBCast()", " CheckAndAddScripInstances() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        objTempControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];

                        nVecCount = 0;
                        objTempControlBCastDetail.GetMarketDepthInstancesCount(ref nVecCount);
                        if (nVecCount > 0)
                        {
                            nValue = 1;
                        }
                    }
                }
                // Copies the FTCode and the exchange symbol into the next free slot. The symbol
                // goes into a zeroed buffer of MAXIMUM_EXCHANGE_SYMBOL_SIZE, so shorter symbols
                // are zero padded and a longer one would make BlockCopy throw.
                if (nValue == 0)
                {
                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].FTCode = tyLMEPlasticProfileReq.FTCode;
                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                    Buffer.BlockCopy(tyLMEPlasticProfileReq.ExchangeSymbol, 0, typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol, 0, tyLMEPlasticProfileReq.ExchangeSymbol.Length);

                    nSentCount++;
                    // Counts toward the 20-item pause threshold. The counter is shared with the
                    // delete path and is reset only when a pause happens.
                    m_nBCastSentItems++;
                }
                // Counts every entry, skipped ones included, so the last entry always reaches the
                // flush test.
                nCount++;

                // Flushes when 20 records are queued or at the last entry. For example, 45 entries
                // that all need a subscription go out as 20, 20 and 5 records. A batch with
                // nothing queued is not sent, but the counter is still reset.
                if (nSentCount >= 20 || nCount >= nTotalCount)
                {
                    if (nSentCount > 0)
                    {
                        typLMEPlasticCntrlBCastReqMsg.NoOfRecords = nSentCount;
                        // The length is the full marshalled size minus all
                        // MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE record slots, plus only the filled
                        // ones. Five records therefore give the fixed part plus five record sizes,
                        // and unused slots are not sent.
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                                Marshal.SizeOf(new tagInfoFeedLMEPlasticCntrlBCastReqMsg()) - (CControlBCastConstants.MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE * Marshal.SizeOf(new tagInfoFeedLMEPlasticProfileReq())) + ((typLMEPlasticCntrlBCastReqMsg.NoOfRecords) * Marshal.SizeOf(new tagInfoFeedLMEPlasticProfileReq()));
                        btCntrlBCastRequest = new byte[typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // The buffer is sized to exactly MsgLength. The conversion writes the
                        // network-order form of the message into it.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(typLMEPlasticCntrlBCastReqMsg, ref btCntrlBCastRequest))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticCntrlBCast()",
                            "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }

                        nMsgCodeLength = 100;

                        // The message is sent only while the comm client connection is open. With
                        // the connection closed, the batch is not sent and processing goes on as a
                        // success.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(nMsgCodeLength, btCntrlBCastRequest,
                            btCntrlBCastRequest.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }
                    }
                    // Resetting makes the next entry start a new message with a fresh header and
                    // record array.
                    nSentCount = 0;
                }

                // Once 20 items have been sent and more items remain in the overall run, the
                // calling thread sleeps 100 ms and the sent count starts again.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                   m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Unsubscribes the given "|"-separated keys for f_nControlBCastType. Field 2 of each key
        /// is the FTCode and field 3 is the exchange symbol. Keys that the monitor releases (nValue
        /// 1), or that are forced through while m_bIsMDAddSent is set, have their cached touchline
        /// and additional records deleted and are sent in removal messages of up to 20 records.
        /// Returns -1 for a null list or on any failure, and 0 otherwise.
        /// </summary>
        short ProcessLMEPlasticDelBCastRequest(ArrayList f_objLMEPlasticArrayList, short f_nControlBCastType)
        {
            // A null list is logged as an error and returns -1. A missing privilege, checked next,
            // returns 0 instead.
            if (f_objLMEPlasticArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticDelBCastRequest()",
                "ArrayList Evaluation Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.LME_PLASTIC, LORVADEX_REQUEST_TOUCHLINE) == 0)
            {
                return 0;
            }

            int nMainCount = 0, nIndex = 0, nSentCount = 0;
            tagInfoFeedLMEPlasticCntrlBCastReqMsg typLMEPlasticCntrlBCastReqMsg = new tagInfoFeedLMEPlasticCntrlBCastReqMsg();

            nMainCount = 0;
            for (; nMainCount < f_objLMEPlasticArrayList.Count; nMainCount++)
            {
                // nIndex advances once per iteration in step with nMainCount, and it also drives
                // the end-of-list flush.
                string strFTCode = f_objLMEPlasticArrayList[nIndex].ToString();
                string[] strArrayFTCode;
                short nValue = 0;

                // A key with fewer than four fields makes the later field reads throw
                // IndexOutOfRangeException. A non-numeric field 2 makes Convert.ToInt32 throw
                // FormatException.
                strArrayFTCode = strFTCode.Split('|');

                m_nBCastProcessedItems++;

                // A whole new message object, with its header and record array, is created at the
                // start of each batch.
                if (nSentCount == 0)
                {
                    typLMEPlasticCntrlBCastReqMsg = new tagInfoFeedLMEPlasticCntrlBCastReqMsg();
                    typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CNSEConstants.INSTRUMENT_TYPE_EQUITIES;
                    typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CCommonConstants.LME_PLASTIC;
                    if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL)
                    {
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10041;
                    }
                    else
                    {
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10119;
                    }
                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq = new tagInfoFeedLMEPlasticProfileReq[CControlBCastConstants.MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE];
                }

                // For fixed types, the market-watch total drops by one when this key holds its
                // last fixed instance.
                if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL || f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strFTCode))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                nValue = 0;

                // For the EXIST types the normal path lets CheckAndDeleteScripInstances set
                // nValue. When the add path has set m_bIsMDAddSent, the monitor is bypassed: the
                // scrip is queued and its cached data deleted right away, and nValue stays 0 so it
                // is not queued a second time below.
                if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST ||
                    f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST)
                {
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strFTCode, f_nControlBCastType, ref nValue))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }
                    }
                    else
                    {
                        // Symbol bytes are ASCII-encoded, so non-ASCII characters become '?'. A
                        // symbol longer than MAXIMUM_EXCHANGE_SYMBOL_SIZE would make the BlockCopy
                        // throw.
                        byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayFTCode[3]);
                        typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                        typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].FTCode = Convert.ToInt32(strArrayFTCode[2]);
                        Buffer.BlockCopy(btExchangeSymbol, 0, typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol, 0, btExchangeSymbol.Length);
                        // Removes the cached plastic touchline and the NON_FIXED_EXIST additional
                        // record, so stale values are not served after the unsubscribe.
                        m_objLMEDataInfo.DeleteLMEPlasticTouchlineInfo(Convert.ToInt32(strArrayFTCode[2]), btExchangeSymbol);
                        m_objLMEDataInfo.DeleteLMEAdditionalRecord(Convert.ToInt32(strArrayFTCode[2]), CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST, btExchangeSymbol);
                        nSentCount++;
                        m_nBCastSentItems++;

                    }
                }
                else if (f_nControlBCastType == CControlBCastConstants.CNTRL_BCAST_FIXED_DEL)
                {

                    // Keys the monitor does not track are skipped for FIXED_DEL, which leaves
                    // nValue 0 so nothing is sent for them.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strFTCode))
                    {
                        // nValue set to 1 by the monitor queues the key for removal below. If the
                        // key still holds fixed or non-fixed instances, those are subscribed again
                        // first.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strFTCode, f_nControlBCastType, ref nValue))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }
                        // Looked up after the delete, and checked for null before use.
                        CControlBCastDetail objCntrlBcastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strFTCode];

                        int nInstancesCount = 0;

                        if (nValue == 1 && objCntrlBcastDetail != null)
                        {
                            int nFixedInstances = 0, nNonFixedInstances = 0;

                            // Fixed instances take precedence. The key's fields are rebuilt into a
                            // profile request and subscribed again as FIXED_EXIST.
                            objCntrlBcastDetail.GetFixedInstancesCount(ref nInstancesCount);  
                            if (nInstancesCount > 0)
                            {

                                ArrayList objFixedCntrlBcastArrayList = new ArrayList();
                                tagInfoFeedLMEPlasticProfileReq tyLMEMetalProfileReq = new tagInfoFeedLMEPlasticProfileReq();

                                string strKey = strFTCode;
                                string[] strArrayKey = strKey.Split('|');

                                int nLMEPlasticFTCode = Convert.ToInt32(strArrayKey[2]);

                                byte[] btLMEPlasticExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayKey[3]);
                                tyLMEMetalProfileReq.FTCode = nLMEPlasticFTCode;
                                tyLMEMetalProfileReq.ExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(btLMEPlasticExchangeSymbol, 0, tyLMEMetalProfileReq.ExchangeSymbol, 0, btLMEPlasticExchangeSymbol.Length);

                                objFixedCntrlBcastArrayList.Add(tyLMEMetalProfileReq);

                                // The counts are saved before and restored after the add call,
                                // because ProcessLMEPlasticCntrlBCast records one extra instance
                                // through CheckAndAddScripInstances.
                                m_objControlBCastMonitor.GetInstanceCount(strFTCode, ref nFixedInstances, ref nNonFixedInstances);
                                ProcessLMEPlasticCntrlBCast(objFixedCntrlBcastArrayList, CControlBCastConstants.CNTRL_BCAST_FIXED_EXIST);
                                // Offsets the market-watch increment that the FIXED_EXIST add path
                                // can make for this key.
                                m_nBCastSentForMarketWatch--;
                                m_objControlBCastMonitor.UpdateInstanceCount(strFTCode, nFixedInstances, nNonFixedInstances);

                                // Add throws on duplicates, so the key is recorded only if absent.
                                if (!m_objHashAppliedBCastKeys.ContainsKey(strFTCode))
                                    m_objHashAppliedBCastKeys.Add(strFTCode, strFTCode);
                            }
                            else
                            {
                                // Used only when no fixed instances remain. No market-watch
                                // adjustment is made here because the add path counts only fixed
                                // types.
                                objCntrlBcastDetail.GetNonFixedInstancesCount(ref nInstancesCount);
                                if (nInstancesCount > 0)
                                {
                                    ArrayList objNonFxIxdCntrlBcastArrayList = new ArrayList();
                                    tagInfoFeedLMEPlasticProfileReq tyLMEPlasticProfileReq = new tagInfoFeedLMEPlasticProfileReq();
                                    string strKey = strFTCode;
                                    string[] strArrayKey = strKey.Split('|');
                                    int nMetalFTCode = Convert.ToInt32(strArrayKey[2]);

                                    byte[] btLMEPlasticExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayKey[3]);
                                    tyLMEPlasticProfileReq.FTCode = nMetalFTCode;
                                    tyLMEPlasticProfileReq.ExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                                    Buffer.BlockCopy(btLMEPlasticExchangeSymbol, 0, tyLMEPlasticProfileReq.ExchangeSymbol, 0, btLMEPlasticExchangeSymbol.Length);

                                    objNonFxIxdCntrlBcastArrayList.Add(tyLMEPlasticProfileReq);

                                    m_objControlBCastMonitor.GetInstanceCount(strFTCode, ref nFixedInstances, ref nNonFixedInstances);
                                    // The save and restore of instance counts around this call
                                    // works the same way as in the fixed branch.
                                    ProcessLMEPlasticCntrlBCast(objNonFxIxdCntrlBcastArrayList, CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST);
                                    m_objControlBCastMonitor.UpdateInstanceCount(strFTCode, nFixedInstances, nNonFixedInstances);

                                    if (!m_objHashAppliedBCastKeys.ContainsKey(strFTCode))
                                        m_objHashAppliedBCastKeys.Add(strFTCode, strFTCode);
                                }
                            }
                        }
                    }
                }
                // The key was released, so its cached data is deleted and the scrip is queued into
                // the current removal message.
                if (nValue == 1)
                {
                    int nFTCode = Convert.ToInt32(strArrayFTCode[2]);
                    byte[] btExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                    btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayFTCode[3]);

                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol = new byte[CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE];
                    typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, typLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nSentCount].ExchangeSymbol, 0, btExchangeSymbol.Length);
                    int nCount = -1;
                    m_objLMEDataInfo.DeleteLMEPlasticTouchlineInfo(nFTCode, btExchangeSymbol);
                    m_objLMEDataInfo.DeleteLMEAdditionalRecord(nFTCode, CControlBCastConstants.CNTRL_BCAST_NON_FIXED_EXIST, btExchangeSymbol);
                    nSentCount++;
                    m_nBCastSentItems++;
                }
                nIndex++;

                // Same flush rule as the add path. For example, three released keys go out as one
                // three-record message when the last key is reached.
                if (nSentCount >= 20 || nIndex >= f_objLMEPlasticArrayList.Count)
                {
                    if (nSentCount > 0)
                    {
                        typLMEPlasticCntrlBCastReqMsg.NoOfRecords = nSentCount;
                        // The length counts only the NoOfRecords filled slots, as in the add path.
                        typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedLMEPlasticCntrlBCastReqMsg()) - (CControlBCastConstants.MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE * Marshal.SizeOf(new tagInfoFeedLMEPlasticProfileReq())) + ((typLMEPlasticCntrlBCastReqMsg.NoOfRecords) * Marshal.SizeOf(new tagInfoFeedLMEPlasticProfileReq()));
                        byte[] btCntrlBCastRequest = new byte[typLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(typLMEPlasticCntrlBCastReqMsg, ref btCntrlBCastRequest))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }

                        int nMsgCodeLength = 100;

                        // A closed connection means the removal message is not sent, and the
                        // method still continues.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(nMsgCodeLength, btCntrlBCastRequest,
                                            btCntrlBCastRequest.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticDelBCastRequest()t",
                                "SendMessageToCommCliInterface() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                            return -1;
                        }
                    }
                    nSentCount = 0;
                }                
                // Uses the same shared counters and 100 ms pause as the add path, so a run that
                // mixes adds and deletes is throttled as a whole.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
				m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds a steel touchline for one scrip and delivers it. A null window hands the message
        /// to ProcessOtherWindowMessages; otherwise it goes to the named window. Returns -1 when
        /// scrip info cannot be read or a window fails to process the message, and 0 otherwise,
        /// including when the privilege check fails.
        /// </summary>
        short ProcessLMESteelTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol)
        {

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
                    (CCommonConstants.LME_PLASTIC, 3) == 0)
            {
                return 0;
            }
            short nRetValue=1;

            if (nRetValue == 0)
            {
                return 0;
            }

            CTickerPlantLMEScripInfo objScripInfo = new CTickerPlantLMEScripInfo();
            CTickerPlantLMETouchline objTouchline = new CTickerPlantLMETouchline();

            int nIndex = -1;

            m_objLMEDataInfo.GetLMESteelTouchLineInfo(f_nFTCode, f_btExchangeSymbol, objTouchline);

            // Scrip master data is required because it fills the fallback fields and the strike
            // price multiplier. Without it the method logs the failure and returns -1.
            if (-1 == m_objLMEDataInfo.GetLMEScripInfo(CCommonConstants.LME_STEEL,
                                                f_nFTCode, f_btExchangeSymbol, ref objScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip()", " GetLMESteelScripInfo() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                return -1;
            }

            // When no steel touchline is cached, the message is filled with identity and contract
            // fields from the scrip info. A scrip with no received ticks still produces a usable
            // message this way.
            if (-1 == m_objLMEDataInfo.GetLMESteelTouchLineInfo(f_nFTCode, f_btExchangeSymbol, objTouchline))
            {
                objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The code is set so receiving windows handle the message as a touchline.
                objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)LORVADEX_TOUCHLINE_STOCK;
                objTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTouchline.m_nFTCode = objScripInfo.m_objScripDetail.m_nFTCode;
                objTouchline.m_nLastTradedTime = objScripInfo.m_objScripDetail.m_nLastUpdateTime;
                objTouchline.m_nStrikePrice = objScripInfo.m_objScripDetail.m_nStrikePrice;
                objTouchline.m_nSessionIndicator = objScripInfo.m_objScripDetail.m_nSessionIndicator;
                objTouchline.m_nContractExpiry = objScripInfo.m_objScripDetail.m_nExpiryDate;
                // Fixed-size copies: each source array must be at least the size of its constant,
                // or BlockCopy throws.
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, objTouchline.m_btExchangeSymbol, 0, CNSEConstants.MAXIMUM_EXCHANGE_SYMBOL_SIZE);
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btSymbol, 0, objTouchline.m_btSymbol, 0, CNSEConstants.MAXIMUM_SYMBOL_SIZE);
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btOptionType, 0, objTouchline.m_btOptionType, 0, CNSEConstants.MAXIMUM_OPTION_TYPE_SIZE);
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btCurrencyName, 0, objTouchline.m_btCurrencyName, 0, CNSEConstants.MAXIMUM_CURRENCY_NAME_SIZE);
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btInstrumentName, 0, objTouchline.m_btInstrumentName, 0, CNSEConstants.MAXIMUM_INSTRUMENT_NAME_SIZE);
            }

            // Always taken from the scrip info, even when a cached touchline was found.
            objTouchline.m_nStrikePriceMultiplier = objScripInfo.m_objScripDetail.m_nStrikePriceMultiplier;

            // Copied only when non-empty after trailing nulls are removed, so an empty master
            // value never overwrites detail info already held in the touchline.
            if (CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objScripDetail.m_btSymbolDetailInfo) != "")
            {
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, objTouchline.m_btSymbolDetailInfo, 0, CNSEConstants.MAXIMUM_BYTE_SIZE_OF_DETAIL_INFO);
            }

            // Every window's ProcessMessage takes the base message type.
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objTouchline;
            // The window name is compared with each known window type in turn. Only the matching
            // one processes the message, and any other name is ignored with a result of 0.
            if (f_objGeneralUIWindow != null)
            {

                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepth.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch marketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == marketWatch.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuote.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objChart.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCustomIndexChart.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objTimeSales.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip", " ProcessMessage() for Time and Sales Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages, and a
                // failure there returns -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.ERROR_LOG_LOW_LEVEL);
                    return -1;
                }
            }
            return 0;
        }
        #endregion
    }
}
