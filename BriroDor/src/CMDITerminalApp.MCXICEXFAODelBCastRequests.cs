/*
 * Builds and sends control-broadcast delete messages for MCX and ICEX futures-and-options
 * instruments, with one method per exchange and the same flow in each. Each method walks a list of
 * '|'-separated instrument keys and asks the shared broadcast monitor whether each instrument's
 * instances may be deleted. It removes the instrument's touchline and additional records from that
 * exchange's data store. It then packs the instrument into a reused 50-slot request that is
 * flushed to the terminal-server interface every 20 records or after the last entry. The control
 * type (1, 2 or 3) picks the message code and the deletion path, and type 3 can also hand an
 * instrument with remaining instances to the matching ...CntrlBCast method. Form-level counters
 * for processed, sent and market-watch items persist across calls and drive a 100 ms pause after
 * every 20 sent records.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;



using TickerPlant_UI;
using TickerPlant_NCDEX;
using VelviNor;

using TickerPlant_NSECOM;
using TickerPlant_BSECOM;


using System.Data.SqlClient;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;




using TickerPlant_LME;
using TickerPlant_Insurance;
using TordaVia;
using SelveLor;

using TickerPlant_MCX_SE;
using System.Data;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {       

        #region ==============MCX functions

      

        /// <summary>
        /// Fields read from each key are FT code at 2, underlying identifier at 3, expiry at 4,
        /// strike at 5 and option type at 6. Too few fields throw IndexOutOfRangeException, and
        /// non-numeric values throw FormatException from Convert.ToInt32; neither is caught here.
        /// Returns -1 on null input or a failed monitor check, conversion or send, and 0 otherwise,
        /// including when MCX FAO privileges are missing. Batches already sent before a failure
        /// stay sent, and their records stay deleted.
        /// </summary>
        private short ProcessMCXFAODelBCastRequest(ArrayList f_objMCXArrayList, short f_nControlBCastType)
        {
            if (null == f_objMCXArrayList)
            {
                // The log text starts with a space and a tab character.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAODelBCastRequest()", " " +
                Convert.ToChar(0X0009) + "ProcessMCXFAODelBCastRequest() Failed.", 1);

                return -1;
            }


            // When the privilege check returns 0, no entry is processed and 0 is returned, so the
            // caller sees the same result as a completed run.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                (int)MARKET_TYPES.MCX, (int)MCX_FEED_TYPES.MCX_FAO))
            {
                return 0;
            }

            // One request object serves every batch; its header and slot array are rebuilt
            // whenever the batch counter is back at zero, so a new batch never carries slots from
            // the previous one.
            TickerPlant_MCX.tagInfoFeedMCXFAOCntrlBCastReqMsg l_objMCXFAOCntrlBCastReq = new TickerPlant_MCX.tagInfoFeedMCXFAOCntrlBCastReqMsg();

            // l_nCntr drives the loop and l_nLoop indexes the list; both advance once per entry
            // and so hold the same value, and l_nLoop also detects the last entry.
            // l_nCntrForArrayList counts records in the current outgoing batch.
            int l_nCntr = 0;
            int l_nLoop = 0;
            int l_nCntrForArrayList = 0;

            int l_nTempNoFOScrips = f_objMCXArrayList.Count;

            // Holds profile records queued by the type 3 path. Each entry adds at most one record,
            // and the list is cleared at the end of that entry, so it never holds more than one
            // when forwarded.
            ArrayList l_objArrayListItems = new ArrayList();

            // Set to 1 once a type 3 instrument is queued, and selects how the queued list is
            // forwarded near the end of the loop.
            short l_nItemsApplied = 0;

            for (l_nCntr = 0; l_nCntr < l_nTempNoFOScrips; l_nCntr++)
            {
                // The whole key string is kept alongside its split fields because the monitor, its
                // hash table and the applied-keys table are all keyed by the full text.
                String l_strInstrument = f_objMCXArrayList[l_nLoop].ToString();

                string l_strTemp = l_strInstrument;
                string[] l_StrInstrumentList = l_strTemp.Split('|');

                // Counts every entry, whether or not it produces a record, so that the throttle
                // check can compare against m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // This runs only at the start of a batch, so the header fields are set before any
                // slot is filled.
                if (0 == l_nCntrForArrayList)
                {
                    l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    // Instrument type = 1, FO.

                    l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = 1;

                    // Segment Id, MCX.

                    l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.SegmentId = (short)
                        MARKET_TYPES.MCX;

                    // Type 3 uses the snapshot control response code; types 1, 2 and any other
                    // value use the control request code.
                    if (3 == f_nControlBCastType)
                    {
                        l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)
                            INFOFEED_MSG_TYPES.INFOFEED_ADS_PROFILE_SNP_MCXFAO_CNTRL_RSP;
                    }
                    else
                    {
                        l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)
                            INFOFEED_MSG_TYPES.INFOFEED_DS_PROFILE_MCXFAO_CNTRL_REQ;
                    }

                    // There are 50 slots, but a flush at 20 records means no more than 20 are
                    // filled; the length calculation before sending trims the unused ones.
                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq [50];
                }

                // If it is market watch, decrease the total number of
                // items to be broadcasted.

                if ((1 == f_nControlBCastType) || (3 == f_nControlBCastType))
                {
                    // For types 1 and 3, an instrument whose last fixed-broadcast instance is
                    // being removed lowers the market-watch count by one.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(
                    l_strInstrument))
                    {
                        m_nBCastSentForMarketWatch --;
                    }
                }

                // This is reset for every entry, and only CheckAndDeleteScripInstances sets it. A
                // value of 1 makes the shared block after these branches put the record into the
                // batch.
                short l_nDeleteFlag = 0;

                if ((1 == f_nControlBCastType) || (2 == f_nControlBCastType))
                {
                    // When m_bIsMDAddSent is false, the monitor decides through l_nDeleteFlag.
                    // When it is true, the record is added to the batch right here and the flag
                    // stays 0, so the shared block below does not add the same record a second
                    // time.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                             l_strInstrument, f_nControlBCastType, ref l_nDeleteFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }
                    }
                    else {
                        // The option type is copied into a 3-byte buffer. Buffer.BlockCopy throws
                        // ArgumentException if the ASCII text is longer than 3 bytes, and shorter
                        // text leaves trailing zero bytes.
                        byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[6]);

                        l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXOptionType = new byte[3];

                        l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].IdentifierOfTheUnderlying =
                            Convert.ToInt32(l_StrInstrumentList[3]);
                        l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXStrikePrice =
                            Convert.ToInt32(l_StrInstrumentList[5]);
                        l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXContractExpiry =
                            Convert.ToInt32(l_StrInstrumentList[4]);
                        l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].FTCode =
                            Convert.ToInt32(l_StrInstrumentList[2]);

                        Buffer.BlockCopy(l_objOptionType, 0, l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXOptionType, 0, l_objOptionType.Length);

                        // Both the touchline and the additional record are removed from the MCX
                        // data store. Each is keyed by FT code, underlying, expiry, strike and
                        // option type, the same values placed in the slot.
                        m_objMCXDataInfo.DeleteMCXFAOTouchlineRecord(Convert.ToInt32(l_StrInstrumentList[2]),
                            Convert.ToInt32(l_StrInstrumentList[3]), Convert.ToInt32(l_StrInstrumentList[4]),
                            Convert.ToInt32(l_StrInstrumentList[5]), l_objOptionType);

                        m_objMCXDataInfo.DeleteMCXFAOAdditionalRecord(Convert.ToInt32(l_StrInstrumentList[2]),
                            Convert.ToInt32(l_StrInstrumentList[3]), Convert.ToInt32(l_StrInstrumentList[4]),
                            Convert.ToInt32(l_StrInstrumentList[5]), l_objOptionType);

                        // Advances to the next batch slot and increments the persistent sent
                        // counter used by the 20-record throttle.
                        l_nCntrForArrayList++;
                        m_nBCastSentItems++;
                    }
                }
                else if(3 == f_nControlBCastType)
                {
                    // Type 3 only handles instruments present in the monitor's hash table; other
                    // keys produce no record and none of their numeric fields are converted.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strInstrument))
                    {
                        // For type 3, the monitor's answer sets l_nDeleteFlag; a -1 aborts the
                        // whole call after logging.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                             l_strInstrument, f_nControlBCastType, ref l_nDeleteFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }

                        // The entry is fetched after CheckAndDeleteScripInstances has run, and it
                        // is used below only when it is not null.
                        CControlBCastDetail l_objControlBCastDetails =
                         (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strInstrument];

                        int l_nCount = 0;
                        // When the delete is confirmed but instances remain, a profile record is
                        // queued for ProcessMCXFAOCntrlBCast. Fixed instances are checked first,
                        // and non-fixed ones only when the fixed count is zero.
                        if (1 == l_nDeleteFlag && l_objControlBCastDetails !=null)
                        {

                            l_objControlBCastDetails.GetFixedInstancesCount(ref l_nCount);

                            if (l_nCount > 0)
                            {
                                // The key is split again with the same layout as the outer split:
                                // FT code at 2, underlying at 3, expiry at 4, strike at 5 and
                                // option type at 6.
                                tagInfoFeedMCXFAOProfileReq l_objMCXProfileReq =
                                  new tagInfoFeedMCXFAOProfileReq();
                                string l_strInstrumentName = l_strInstrument;
                                string[] l_StrInstrumentFields = l_strInstrumentName.Split('|');

                                int l_nFTCode = Convert.ToInt32(
                                    l_StrInstrumentFields[2]);
                                byte[] l_objInstrumentcode =
                                   ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[6]);

                                l_objMCXProfileReq.FTCode = l_nFTCode;
                                l_objMCXProfileReq.IdentifierOfTheUnderlying =
                                    Convert.ToInt32(l_StrInstrumentFields[3]);
                                l_objMCXProfileReq.MCXContractExpiry =
                                    Convert.ToInt32(l_StrInstrumentFields[4]);
                                l_objMCXProfileReq.MCXOptionType = new byte[3];
                                Buffer.BlockCopy(l_objInstrumentcode, 0,
                                      l_objMCXProfileReq.MCXOptionType, 0,
                                      l_objInstrumentcode.Length);
                                l_objMCXProfileReq.MCXStrikePrice = Convert.ToInt32(l_StrInstrumentFields[5]);

                                l_objArrayListItems.Add(l_objMCXProfileReq);
                                l_nItemsApplied = 1;

                                // The key is recorded once. The ContainsKey guard is needed
                                // because adding a key that is already present would throw.
                                if (false == m_objHashAppliedBCastKeys.ContainsKey(l_strInstrument))
                                {
                                    m_objHashAppliedBCastKeys.Add(l_strInstrument, l_strInstrument);
                                }
                            }
                            else
                            {
                                // Reached only when there are no fixed instances, and queues the
                                // same record shape for non-fixed instances.
                                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nCount);

                                if (l_nCount > 0)
                                {
                                    tagInfoFeedMCXFAOProfileReq l_objMCXCntrlFOBCastReqInfo =
                                        new tagInfoFeedMCXFAOProfileReq();

                                    string l_strInstrumentName = l_strInstrument;
                                    string[] l_StrInstrumentFields = l_strInstrumentName.Split('|');

                                    int l_nFTCode = Convert.ToInt32(
                                        l_StrInstrumentFields[2]);
                                    byte[] l_objInstrumentcode =
                                       ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[6]);

                                    l_objMCXCntrlFOBCastReqInfo.FTCode = l_nFTCode;
                                    l_objMCXCntrlFOBCastReqInfo.IdentifierOfTheUnderlying =
                                        Convert.ToInt32(l_StrInstrumentFields[3]);
                                    l_objMCXCntrlFOBCastReqInfo.MCXContractExpiry =
                                        Convert.ToInt32(l_StrInstrumentFields[4]);
                                    l_objMCXCntrlFOBCastReqInfo.MCXOptionType = new byte[3];
                                    Buffer.BlockCopy(l_objInstrumentcode, 0,
                                          l_objMCXCntrlFOBCastReqInfo.MCXOptionType, 0,
                                          l_objInstrumentcode.Length);
                                    l_objMCXCntrlFOBCastReqInfo.MCXStrikePrice = Convert.ToInt32(l_StrInstrumentFields[5]);

                                    l_objArrayListItems.Add(l_objMCXCntrlFOBCastReqInfo);
                                    l_nItemsApplied = 1;

                                    if (false == m_objHashAppliedBCastKeys.ContainsKey(l_strInstrument))
                                    {
                                        m_objHashAppliedBCastKeys.Add(l_strInstrument, l_strInstrument);
                                    }
                                }
                            }
                        }
                    }
                }

                // Shared path for a delete confirmed by the monitor under any control type: the
                // record fills the next batch slot and its stored records are removed. For
                // example, three confirmed entries fill slots 0, 1 and 2 and leave
                // l_nCntrForArrayList at 3.
                if(1 == l_nDeleteFlag)
                {
                    int l_nFTCode = Convert.ToInt32(l_StrInstrumentList[2]);

                    int l_nUnderlyingCode = Convert.ToInt32(l_StrInstrumentList[3]);

                    int l_nExpiryDate = Convert.ToInt32(l_StrInstrumentList[4]);

                    int l_nStrikePrice = Convert.ToInt32(l_StrInstrumentList[5]);

                    byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[6]);

                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXOptionType = new byte[3];

                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].FTCode = l_nFTCode;
                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].IdentifierOfTheUnderlying = l_nUnderlyingCode;
                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXContractExpiry = l_nExpiryDate;
                    l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXStrikePrice = l_nStrikePrice;

                    Buffer.BlockCopy(l_objOptionType, 0, l_objMCXFAOCntrlBCastReq.MCXFAOProfileReq[l_nCntrForArrayList].MCXOptionType, 0, l_objOptionType.Length);

                    m_objMCXDataInfo.DeleteMCXFAOTouchlineRecord(l_nFTCode, l_nUnderlyingCode,
                        l_nExpiryDate, l_nStrikePrice, l_objOptionType);
                    m_objMCXDataInfo.DeleteMCXFAOAdditionalRecord(l_nFTCode, l_nUnderlyingCode,
                     l_nExpiryDate, l_nStrikePrice, l_objOptionType);

                    l_nCntrForArrayList++;
                    m_nBCastSentItems++;
                }

                // l_nLoop now counts the entries already handled, so l_nLoop >= count means this
                // was the last entry.
                l_nLoop++;

                // The batch is flushed at 20 records or after the last entry. A batch with zero
                // records sends nothing but still resets the counter. For example, 45 confirmed
                // deletes go out as batches of 20, 20 and 5.
                if ((20 == l_nCntrForArrayList) || (l_nLoop >= l_nTempNoFOScrips))
                {
                    if (l_nCntrForArrayList > 0)
                    {
                        l_objMCXFAOCntrlBCastReq.NoOfRecords = l_nCntrForArrayList;

                        // The message struct reserves 50 record slots, so the length subtracts all
                        // 50 and adds back only the filled ones. With struct size S and slot size
                        // P, a batch of 5 gives S - 50P + 5P = S - 45P bytes.
                        l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(new tagInfoFeedMCXFAOCntrlBCastReqMsg()) -
                        50 * Marshal.SizeOf(new tagInfoFeedMCXFAOProfileReq()) +
                        l_objMCXFAOCntrlBCastReq.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXFAOProfileReq());

                        // The buffer is sized to exactly that length, and
                        // ConvertHostMsgToNetworkMsg writes the network form of the request into
                        // it.
                        byte[] byConvertedHostMsg = new Byte[l_objMCXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objMCXFAOCntrlBCastReq, ref byConvertedHostMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAODelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);

                            return -1;
                        }

                        int nCommCliInterfaceId = (int)COMMON_CONSTANTS.INTERFACE_TERMINAL_SERVER;
                        
                        // The message is sent only when the connection status is 1; with any other
                        // status the batch is dropped without an error and processing continues. A
                        // failed send returns -1, but earlier batches and all record deletions so
                        // far remain in effect.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nCommCliInterfaceId, byConvertedHostMsg, byConvertedHostMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);
                            return -1;
                        }

                    }
                    // Resetting to zero makes the next entry rebuild the header and slot array.
                    l_nCntrForArrayList = 0;
                }

                // While the overall job still has entries pending, every 20 sent records pause the
                // calling thread for 100 ms. Because m_nBCastSentItems is a field, records counted
                // in earlier calls count toward the next pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }

                // A queued type 3 record is forwarded immediately. The instance counts read by
                // GetInstanceCount before ProcessMCXFAOCntrlBCast are passed to
                // UpdateInstanceCount after it.
                if (l_objArrayListItems.Count > 0)
                {
                    int l_nInstance=0;
                    int l_nFOInstance=0;

                    if (1 == l_nItemsApplied)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_strInstrument, ref l_nInstance, ref l_nFOInstance);

                        ProcessMCXFAOCntrlBCast(l_objArrayListItems, 1);

                        // Forwarding a record lowers the market-watch count by one more, separate
                        // from the decrement made earlier for a last fixed instance.
                        m_nBCastSentForMarketWatch--;

                        m_objControlBCastMonitor.UpdateInstanceCount(l_strInstrument, l_nInstance, l_nFOInstance);
                    }
                    else if (2 == l_nItemsApplied)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_strInstrument, ref l_nInstance, ref l_nFOInstance);
                        ProcessMCXFAOCntrlBCast(l_objArrayListItems, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(l_strInstrument, l_nInstance, l_nFOInstance);
                    }
                    // Clearing the list stops the next entry from forwarding this record again.
                    l_objArrayListItems.Clear();
                }
            }
            // Reached after every entry is handled; 0 is returned even if some batches were
            // skipped because the connection was not open.
            return 0;

        }

        
        #endregion

        #region===============ICEX functions
        /// <summary>
        /// Same flow as the MCX method, but ICEX keys hold FT code at 2, unique identifier at 3,
        /// symbol at 4, expiry at 5, strike at 6 and option type at 7. Returns -1 on null input or
        /// a failed monitor check, conversion or send, and 0 otherwise, including when ICEX FAO
        /// privileges are missing.
        /// </summary>
        private short ProcessICEXFAODelBCastRequest(ArrayList f_objICEXArrayList, short f_nControlBCastType)
        {
            if (null == f_objICEXArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAODelBCastRequest()", " " +
                Convert.ToChar(0X0009) + "ProcessICEXFAODelBCastRequest() Failed.", 1);

                return -1;
            }


            // A privilege result of 0 skips all processing and returns 0.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                (int)MARKET_TYPES.ICEX, (int)ICEX_FEED_TYPES.ICEX_FAO))
            {
                return 0;
            }

            // One request object is reused for every batch, and its header and slot array are
            // rebuilt each time the batch counter returns to zero.
            TickerPlant_ICEX.tagInfoFeedICEXCntrlBCastReqMsg l_objICEXFAOCntrlBCastReq = new TickerPlant_ICEX.tagInfoFeedICEXCntrlBCastReqMsg();

            int l_nCntr = 0;
            int l_nLoop = 0;
            int l_nCntrForArrayList = 0;

            // The entry count fixes the loop bound and marks the last entry, which triggers the
            // final flush.
            int l_nTempNoFOScrips = f_objICEXArrayList.Count;

            ArrayList l_objArrayListItems = new ArrayList();

            short l_nItemsApplied = 0;

            for (l_nCntr = 0; l_nCntr < l_nTempNoFOScrips; l_nCntr++)
            {
                String l_strInstrument = f_objICEXArrayList[l_nLoop].ToString();

                string l_strTemp = l_strInstrument;
                string[] l_StrInstrumentList = l_strTemp.Split('|');

                // Every entry counts toward the processed total used by the throttle check,
                // whether or not it is sent.
                m_nBCastProcessedItems++;

                if (0 == l_nCntrForArrayList)
                {
                    l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    // Instrument type = 1, FO.

                    l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = 1;

                    // Segment Id, ICEX.

                    l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.SegmentId = (short)
                        MARKET_TYPES.ICEX;

                    // Type 3 selects the ICEX snapshot control response code; any other type
                    // selects the control request code.
                    if (3 == f_nControlBCastType)
                    {
                        l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)
                            INFOFEED_MSG_TYPES.INFOFEED_ADS_PROFILE_SNP_ICEXFAO_CNTRL_RSP;
                    }
                    else
                    {
                        l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)
                            INFOFEED_MSG_TYPES.INFOFEED_DS_PROFILE_ICEXFAO_CNTRL_REQ;
                    }

                    // The array has 50 slots, but the 20-record flush means no more than 20 are
                    // used.
                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq = new tagInfoFeedICEXProfileReq [50];
                }

                // If it is market watch, decrease the total number of
                // items to be broadcasted.

                if ((1 == f_nControlBCastType) || (3 == f_nControlBCastType))
                {
                    // For types 1 and 3, an instrument at its last fixed-broadcast instance lowers
                    // the market-watch count.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(
                    l_strInstrument))
                    {
                        m_nBCastSentForMarketWatch --;
                    }
                }

                short l_nDeleteFlag = 0;

                if ((1 == f_nControlBCastType) || (2 == f_nControlBCastType))
                {
                    // When m_bIsMDAddSent is false, the monitor decides deletion; otherwise the
                    // record is added here and l_nDeleteFlag stays 0, so the shared block does not
                    // add it again.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                             l_strInstrument, f_nControlBCastType, ref l_nDeleteFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }
                    }
                    else {
                        // The symbol, identifier and option type are encoded once, because they
                        // fill the slot and are also keys for both data-store deletions.
                        byte[] l_objSymbol = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[4]);

                        byte[] l_objUniqueIdentifier = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[3]);

                        byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[7]);

                        // The fixed-size buffers are 3 bytes for option type and 31 for identifier
                        // and symbol. Buffer.BlockCopy throws ArgumentException for longer ASCII
                        // text, and shorter text is zero-padded.
                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].OptionType = new byte[3];

                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].UniqueIdentifier = new byte[31];

                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].Symbol = new byte[31];

                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].StrikePrice =
                            Convert.ToInt32(l_StrInstrumentList[6]);
                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].ExpiryDate =
                            Convert.ToInt32(l_StrInstrumentList[5]);
                        l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].FTCode =
                            Convert.ToInt32(l_StrInstrumentList[2]);

                        Buffer.BlockCopy(l_objOptionType, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].OptionType, 0, l_objOptionType.Length);
                        Buffer.BlockCopy(l_objUniqueIdentifier, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].UniqueIdentifier, 0, l_objUniqueIdentifier.Length);
                        Buffer.BlockCopy(l_objSymbol, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].Symbol, 0, l_objSymbol.Length);

                        // Touchline and additional records are removed using six values: FT code,
                        // identifier, symbol, expiry, strike and option type.
                        m_objICEXDataInfo.DeleteICEXFAOTouchlineRecord(Convert.ToInt32(l_StrInstrumentList[2]),
                            l_objUniqueIdentifier, l_objSymbol, Convert.ToInt32(l_StrInstrumentList[5]),
                            Convert.ToInt32(l_StrInstrumentList[6]), l_objOptionType);

                        m_objICEXDataInfo.DeleteICEXFAOAdditionalRecord(Convert.ToInt32(l_StrInstrumentList[2]),
                            l_objUniqueIdentifier, l_objSymbol, Convert.ToInt32(l_StrInstrumentList[5]),
                            Convert.ToInt32(l_StrInstrumentList[6]), l_objOptionType);

                        l_nCntrForArrayList++;
                        m_nBCastSentItems++;
                    }
                }
                else if(3 == f_nControlBCastType)
                {
                    // Type 3 only handles keys already tracked in the monitor's hash table; other
                    // keys produce no record.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strInstrument))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                             l_strInstrument, f_nControlBCastType, ref l_nDeleteFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }

                        CControlBCastDetail l_objControlBCastDetails =
                         (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strInstrument];

                        int l_nCount = 0;
                        // A confirmed delete with remaining instances queues a record for
                        // ProcessICEXFAOCntrlBCast. Fixed instances are checked first, then
                        // non-fixed instances.
                        if (1 == l_nDeleteFlag && l_objControlBCastDetails !=null)
                        {

                            l_objControlBCastDetails.GetFixedInstancesCount(ref l_nCount);

                            if (l_nCount > 0)
                            {
                                tagInfoFeedICEXProfileReq l_objICEXProfileReq =
                                  new tagInfoFeedICEXProfileReq();
                                string l_strInstrumentName = l_strInstrument;
                                // The key is split again with the outer layout: 2 FT code, 3
                                // identifier, 4 symbol, 5 expiry, 6 strike, 7 option type.
                                string[] l_StrInstrumentFields = l_strInstrumentName.Split('|');

                                int l_nFTCode = Convert.ToInt32(
                                    l_StrInstrumentFields[2]);
                                byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[7]);
                                byte[] l_objSymbol =
                                    ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[4]);

                                l_objICEXProfileReq.FTCode = l_nFTCode;
                                l_objICEXProfileReq.UniqueIdentifier =
                                        ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[3]);
                                l_objICEXProfileReq.ExpiryDate =
                                    Convert.ToInt32(l_StrInstrumentFields[5]);
                                l_objICEXProfileReq.OptionType = new byte[3];
                                Buffer.BlockCopy(l_objOptionType, 0,
                                      l_objICEXProfileReq.OptionType, 0,
                                      l_objOptionType.Length);
                                l_objICEXProfileReq.Symbol = new byte[31];
                                Buffer.BlockCopy(l_objSymbol, 0,
                                                    l_objICEXProfileReq.Symbol, 0,
                                                    l_objSymbol.Length);
                                l_objICEXProfileReq.StrikePrice = Convert.ToInt32(l_StrInstrumentFields[6]);

                                l_objArrayListItems.Add(l_objICEXProfileReq);
                                l_nItemsApplied = 1;

                                // The key is added only when absent, because adding a duplicate
                                // key would throw.
                                if (false == m_objHashAppliedBCastKeys.ContainsKey(l_strInstrument))
                                {
                                    m_objHashAppliedBCastKeys.Add(l_strInstrument, l_strInstrument);
                                }
                            }
                            else
                            {
                                // Reached only when the fixed count is zero.
                                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nCount);

                                if (l_nCount > 0)
                                {
                                    tagInfoFeedICEXProfileReq l_objICEXCntrlFOBCastReqInfo =
                                        new tagInfoFeedICEXProfileReq();

                                    string l_strInstrumentName = l_strInstrument;
                                    string[] l_StrInstrumentFields = l_strInstrumentName.Split('|');

                                    int l_nFTCode = Convert.ToInt32(
                                        l_StrInstrumentFields[2]);
                                    byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentFields[7]);

                                    l_objICEXCntrlFOBCastReqInfo.FTCode = l_nFTCode;
                                    byte[] uniqueIdentifier = ASCIIEncoding.ASCII.GetBytes(
                                        l_StrInstrumentFields[3]);
                                    l_objICEXCntrlFOBCastReqInfo.UniqueIdentifier = new byte[31];
                                    Buffer.BlockCopy(uniqueIdentifier, 0,
                                            l_objICEXCntrlFOBCastReqInfo.UniqueIdentifier, 0,
                                            uniqueIdentifier.Length);
                                    l_objICEXCntrlFOBCastReqInfo.ExpiryDate =
                                        Convert.ToInt32(l_StrInstrumentFields[5]);
                                    l_objICEXCntrlFOBCastReqInfo.OptionType = new byte[3];
                                    Buffer.BlockCopy(l_objOptionType, 0,
                                          l_objICEXCntrlFOBCastReqInfo.OptionType, 0,
                                          l_objOptionType.Length);
                                    // Unlike the fixed-instance record, this one fills Symbol from
                                    // a freshly allocated 31-byte array instead of from field 4.
                                    byte[] l_objnullSymbol = new byte[31];
                                    l_objICEXCntrlFOBCastReqInfo.Symbol = new byte[31];
                                    Buffer.BlockCopy(l_objnullSymbol, 0,
                                          l_objICEXCntrlFOBCastReqInfo.Symbol, 0,
                                          l_objnullSymbol.Length);
                                    l_objICEXCntrlFOBCastReqInfo.StrikePrice = Convert.ToInt32(l_StrInstrumentFields[6]);

                                    l_objArrayListItems.Add(l_objICEXCntrlFOBCastReqInfo);
                                    l_nItemsApplied = 1;

                                    if (false == m_objHashAppliedBCastKeys.ContainsKey(l_strInstrument))
                                    {
                                        m_objHashAppliedBCastKeys.Add(l_strInstrument, l_strInstrument);
                                    }
                                }
                            }
                        }
                    }
                }

                // Shared path for a delete confirmed by the monitor: the record fills the next
                // batch slot and its stored records are removed.
                if (1 == l_nDeleteFlag)
                {
                    int l_nFTCode = Convert.ToInt32(l_StrInstrumentList[2]);

                    byte[] l_objUniqueIdentifier = new byte [31];

                    l_objUniqueIdentifier = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[3]);

                    int l_nExpiryDate = Convert.ToInt32(l_StrInstrumentList[5]);

                    int l_nStrikePrice = Convert.ToInt32(l_StrInstrumentList[6]);

                    byte[] l_objOptionType = ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[7]);

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].OptionType = new byte[3];

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].UniqueIdentifier = new byte[31];

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].Symbol = new byte[31];

                    byte[] l_objSymbol =
                                   ASCIIEncoding.ASCII.GetBytes(l_StrInstrumentList[4]);

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].FTCode = l_nFTCode;

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].ExpiryDate = l_nExpiryDate;

                    l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].StrikePrice = l_nStrikePrice;

                    Buffer.BlockCopy(l_objOptionType, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].OptionType, 0, l_objOptionType.Length);

                    Buffer.BlockCopy(l_objUniqueIdentifier, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].UniqueIdentifier, 0, l_objUniqueIdentifier.Length);

                    Buffer.BlockCopy(l_objSymbol, 0, l_objICEXFAOCntrlBCastReq.ICEXProfileReq[l_nCntrForArrayList].Symbol, 0, l_objSymbol.Length);

                    // The data-store keys match exactly the values just written into the slot.
                    m_objICEXDataInfo.DeleteICEXFAOTouchlineRecord(l_nFTCode, l_objUniqueIdentifier,
                        l_objSymbol, l_nExpiryDate, l_nStrikePrice, l_objOptionType);
                    m_objICEXDataInfo.DeleteICEXFAOAdditionalRecord(l_nFTCode, l_objUniqueIdentifier,
                        l_objSymbol, l_nExpiryDate, l_nStrikePrice, l_objOptionType);

                    // Advances the batch slot and the persistent sent counter used by the
                    // throttle.
                    l_nCntrForArrayList++;
                    m_nBCastSentItems++;
                }

                l_nLoop++;

                // Flushes at 20 records or after the last entry; an empty final batch is not sent
                // but the counter is still reset.
                if ((20 == l_nCntrForArrayList) || (l_nLoop >= l_nTempNoFOScrips))
                {
                    if (l_nCntrForArrayList > 0)
                    {
                        l_objICEXFAOCntrlBCastReq.NoOfRecords = l_nCntrForArrayList;

                        // The length trims the 50 reserved slots down to the filled ones. For
                        // example, 20 records give full size minus 30 slot sizes.
                        l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(new tagInfoFeedICEXCntrlBCastReqMsg()) -
                        50 * Marshal.SizeOf(new tagInfoFeedICEXProfileReq()) +
                        l_objICEXFAOCntrlBCastReq.NoOfRecords * Marshal.SizeOf(new tagInfoFeedICEXProfileReq());

                        byte[] byConvertedHostMsg = new Byte[l_objICEXFAOCntrlBCastReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objICEXFAOCntrlBCastReq, ref byConvertedHostMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAODelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);

                            return -1;
                        }

                        int nCommCliInterfaceId = (int)COMMON_CONSTANTS.INTERFACE_TERMINAL_SERVER;
                        
                        // The batch is sent only when the connection status is 1; otherwise it is
                        // dropped silently. A failed send returns -1 after earlier batches have
                        // gone out.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nCommCliInterfaceId, byConvertedHostMsg, byConvertedHostMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);
                            return -1;
                        }

                    }
                    l_nCntrForArrayList = 0;
                }

                // This uses the same throttle fields as the MCX method, so sends from either
                // method count toward the same 20-record pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }

                // A queued record is forwarded immediately, with the instance counts read before
                // ProcessICEXFAOCntrlBCast passed to UpdateInstanceCount after it.
                if (l_objArrayListItems.Count > 0)
                {
                    int l_nInstance=0;
                    int l_nFOInstance=0;

                    if (1 == l_nItemsApplied)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_strInstrument, ref l_nInstance, ref l_nFOInstance);

                        ProcessICEXFAOCntrlBCast(l_objArrayListItems, 1);

                        m_nBCastSentForMarketWatch--;

                        m_objControlBCastMonitor.UpdateInstanceCount(l_strInstrument, l_nInstance, l_nFOInstance);
                    }
                    else if (2 == l_nItemsApplied)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_strInstrument, ref l_nInstance, ref l_nFOInstance);
                        ProcessICEXFAOCntrlBCast(l_objArrayListItems, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(l_strInstrument, l_nInstance, l_nFOInstance);
                    }
                    // Clearing the list prevents this record from being forwarded again with the
                    // next entry.
                    l_objArrayListItems.Clear();
                }
            }
            // Returned after all entries, whether or not any batch was actually sent.
            return 0;
        } 
        #endregion
    }

}
