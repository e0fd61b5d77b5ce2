/*
 * Handles two general-feed instrument kinds for the terminal: reference rates (GEN_REFRATE) and
 * money markets (GEN_MONEY_MARKETS). The touchline methods look up a scrip's details and take its
 * cached touchline record, or seed an empty one from the scrip details when none is cached. They
 * copy the scrip's name fields into it and pass it either to the one window whose name matches or
 * to ProcessOtherWindowMessages. The control-broadcast and delete-broadcast methods register or
 * release scrip instances with m_objControlBCastMonitor and collect the scrips that need a server
 * request into batches of up to 20. Each batch is sent over the critical data channel, but only
 * while the connection is open. All three broadcast methods update the shared counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and pause 100 ms after
 * every 20 queued records while m_nBCastTotalItemsToBeProcess says more items remain.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using NorviNor;
using TickerPlant_UI;
using TickerPlant_AgriWatch;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_ICEX;
using TickerPlant_ICE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NYMEX;
using TickerPlant_NMCE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
using TickerPlant_TPContributors;
using TickerPlant_GBOT;
using TickerPlant_SGX;
using TickerPlant_FIMMDA;
using TickerPlant_NSEL;
using TickerPlant_GlobalIndices;
using TickerPlant_BSEINX;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_Insurance;
using TordaVia;
using TorveZo;
using DalvaRix;
using SelveLor;
using TickerPlant_DGCX;
using System.Xml.Serialization;
using TickerPlant_BFX;
using TickerPlant_ACE;
using TickerPlant_CSE;
using TickerPlant_DCE;
using System.Runtime;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region ProcessREFRATE

        /// <summary>
        /// Builds the reference-rate touchline for one scrip (FT code plus symbol) and delivers it
        /// to a display window. Returns 0 on success and -1 if the scrip lookup or the window's
        /// handling fails. A null f_objGeneralUIWindow is allowed: the message then goes to
        /// ProcessOtherWindowMessages.
        /// </summary>
        public short ProcessGeneralFeedRBIRefRateTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
            int f_nFTCode,
            byte[] f_btSymbol
            )
        {
            // Both objects are new on each call. The touchline is either filled by
            // GetGeneralFeedTouchlineRecord or, when no record is cached, given header fields from
            // the scrip info below.
            CTickerPlantGeneralFeedScripInfo objTickerPlantGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
            CTickerPlantGeneralFeedTouchline objTickerPlantGeneralFeedTouchline = new CTickerPlantGeneralFeedTouchline();

            // The scrip info is the source for every name field copied below, so a failed lookup
            // ends the call with -1 before any window sees a message.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(f_nFTCode, f_btSymbol,
                ref objTickerPlantGeneralFeedScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateTouchlineScrip()",
                    " GetGeneralFeedRBIRefRateScripInfo() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }

            // A -1 here means no touchline record is held for this reference-rate FT code and
            // symbol. The empty touchline then takes its segment, instrument type, length and FT
            // code from the scrip info, and SERVER_BROADCAST as its message code. When a record is
            // found, its own header is left as stored.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedTouchlineRecord(CGeneralFeedStructure.REFERENCE_RATE_MSG_REC_TYPE,
                f_nFTCode, f_btSymbol, objTickerPlantGeneralFeedTouchline))
            {
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                    CCommandCodes.SERVER_BROADCAST;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTickerPlantGeneralFeedTouchline.m_nFTCode =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            }

            // The name and description fields are overwritten from the scrip info on every call,
            // whether the record was cached or seeded. Each copy uses the fixed maximum size, so
            // the source and destination arrays must both be at least that long or
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btSymbol, 0,
                CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0,
                objTickerPlantGeneralFeedTouchline.m_btLongDescription, 0,
                CGeneralFeedStructure.MAX_SYMBOL_LONG_DESC_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btDisplaySymbol, 0,
                CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btShortSymbol, 0,
                CGeneralFeedStructure.MAX_SHORT_SYMBOL_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0,
                objTickerPlantGeneralFeedTouchline.m_btSourceShortName, 0,
                CGeneralFeedStructure.MAX_SOURCE_SHORT_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0,
                objTickerPlantGeneralFeedTouchline.m_btCompanyName, 0,
                CGeneralFeedStructure.MAX_CMP_NAME_SIZE);


            // The windows' ProcessMessage takes a CGeneralMessage, so the touchline is passed
            // under that type. The cast throws InvalidCastException if the touchline type is not a
            // CGeneralMessage.
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objTickerPlantGeneralFeedTouchline;

            // Each window type is tested with its own if against GetWindowName. A window whose
            // name matches none of the six listed types gets nothing, and the method still returns
            // 0.
            if (null != f_objGeneralUIWindow)
            {
                /* For Market Watch */
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // The cast depends on the name check above. A window that reports this name
                    // but is of another class would throw InvalidCastException here.
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateTouchlineScrip()",
                            "ProcessMessage() for Market Watch Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Get Quote */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    // Get Quote gets the same message object as the other windows; the second
                    // argument is 0 for every window type in this method.
                    CFrmGetQuotes objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == objfrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateTouchlineScrip()",
                            "ProcessMessage() for Get Quote Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Normal Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    // The chart windows (normal, performance, custom index) each take the
                    // touchline through their own ProcessMessage, and a -1 from any of them is
                    // logged and returned.
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessGeneralFeedRBIRefRateTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Performance Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessGeneralFeedRBIRefRateTouchlineScrip",
                            " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Custom Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessGeneralFeedRBIRefRateTouchlineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Time and Sales */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    // Time and Sales is the last type checked; after it the method falls through
                    // to return 0.
                    CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

                    if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessGeneralFeedRBIRefRateTouchlineScrip",
                            " ProcessMessage() for Time and Sales Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                /* For Other Windows Message */
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessGeneralFeedRBIRefRateTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }
            }

            // Reached when the message was delivered, or when no listed window name matched.
            return 0;
        }

        /// <summary>
        /// Registers reference-rate scrips for broadcast and asks the server for the ones that are
        /// new. Every list element must be a boxed tagInfoFeedGeneralFeedProfileReq, or the cast
        /// throws InvalidCastException. A -1 return stops at the failing item: records already
        /// gathered for the current batch are not sent, while monitor entries made for earlier
        /// items stay in place.
        /// </summary>
        public short ProcessGeneralFeedRBIRefRateCntrlBCast(ArrayList f_objGeneralFeedArraylist,
            short f_nControlBCastType)
        {
            // Without the GENERAL / GEN_REFRATE privilege the method returns 0 at once. Nothing is
            // registered, sent or counted, and the caller sees the same result as a success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantSegments.GENERAL,
             (int)CTickerPlantInstruments.GEN_REFRATE) == CUserPrivilegesInfo.FALSE)
            {
                return 0;
            }
            // nCount counts the list items seen, which decides when the last batch is flushed;
            // nRecordsCnt counts the records in the current batch.
            int nCount = 0;
            int nRecordsCnt = 0;
            int nTotalScrip = f_objGeneralFeedArraylist.Count;
            short nKeyExistOrNot = 0;
            int nSendToCommCliInterface;
            byte[] hostToNetworkMsg;

            // A single message struct is reused for every batch. Its header and record array are
            // rebuilt whenever a new batch starts.
            tagInfoFeedGeneralFeedCntrlBCastReqMsg stGeneralFeedCtrlBCast = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();

            foreach (Object obj in f_objGeneralFeedArraylist)
            {
                // The shared processed counter goes up for every item, including items that are
                // already registered and so add no record.
                m_nBCastProcessedItems++;

                tagInfoFeedGeneralFeedProfileReq stReq =
                    (tagInfoFeedGeneralFeedProfileReq)obj;
                // Start of a batch: a fresh header with the control-broadcast message code and a
                // new array of MAX_GENERALFEED_PROFILE_INREQ slots. A batch can hold up to 20
                // records, so that constant must be at least 20 or the indexing below throws
                // IndexOutOfRangeException.
                if (nRecordsCnt == 0)
                {
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.InstrumentType = CTickerPlantInstInProfile.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.SegmentId = CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgCode = CCommandCodes.GENERAL_FEED_CNTRL_BCAST_MSG;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq =
                        new tagInfoFeedGeneralFeedProfileReq[CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ];
                }

                // The key combines segment GENERAL, instrument GEN_REFRATE, FT code and symbol.
                // Its trimmed form is used for both the fixed-broadcast check and the instance
                // registration.
                string strKey = "";
                if (-1 == CGeneralFeedTouchlineDetail.CreateKey(CTickerPlantSegments.GENERAL,
                    CTickerPlantInstruments.GEN_REFRATE, stReq.FTCode, stReq.Symbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateCntrlBCast()",
                        "CGeneralFeedTouchlineDetail.CreateKey() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }


                // For a FIXED_BCAST request, a key not yet known for fixed broadcast adds one to
                // the market-watch count. This check runs before CheckAndAddScripInstances is
                // called for the same key.
                if (f_nControlBCastType == (short)EControlBcastTypeEnum.FIXED_BCAST &&
                    m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == CControlBCastMonitor.FALSE)
                {
                    m_nBCastSentForMarketWatch++;
                }

                // Reset before every call because the monitor reports through this ref value. Only
                // a 0 result leads to a server request; any other result means the scrip is
                // already covered, and the item adds no record.
                nKeyExistOrNot = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType,
                    CControlBCastMonitor.TERMINAL_INT_CODE, ref nKeyExistOrNot))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateCntrlBCast()",
                    "CheckAndAddScripInstances() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }

                if (nKeyExistOrNot == 0)
                {
                    // The new record goes into the next free slot. Its symbol buffer is
                    // MAX_SYMBOL_NAME_SIZE bytes and receives stReq.Symbol.Length bytes, so a
                    // shorter symbol leaves zero padding and a longer one makes Buffer.BlockCopy
                    // throw.
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].RequestedSegmentId =
                        CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].RequestedInstrumentType =
                        CTickerPlantInstruments.GEN_REFRATE;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].Symbol = new byte[CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE];
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].FTCode = stReq.FTCode;

                    Buffer.BlockCopy(stReq.Symbol, 0,
                        stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].Symbol, 0,
                        stReq.Symbol.Length);

                    // m_nBCastSentItems counts queued records and drives the throttle below.
                    nRecordsCnt++;
                    m_nBCastSentItems++;
                }

                // A batch is flushed after 20 records or at the last list item. For example, 45
                // new items give batches of 20, 20 and 5. If the last items were already
                // registered, the partial batch is still flushed when nCount reaches the total.
                nCount++;
                if (nRecordsCnt >= 20 || nCount >= nTotalScrip)
                {
                    // When every item in a batch was already registered, nRecordsCnt is 0 and no
                    // message is sent.
                    if (nRecordsCnt > 0)
                    {
                        stGeneralFeedCtrlBCast.NoOfRecords = nRecordsCnt;
                        // The length covers only the records in use: the full struct size, minus
                        // all MAX_GENERALFEED_PROFILE_INREQ record slots, plus NoOfRecords
                        // records. For example, with 5 records and a record size of S, the length
                        // is the struct size minus (MAX_GENERALFEED_PROFILE_INREQ − 5) × S.
                        stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength =
                          (Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) -
                          (CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ *
                          Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq())))
                            + (stGeneralFeedCtrlBCast.NoOfRecords *
                            Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()));
                        /* Send the Conmtrol BCast to with Market Data to Tickerplant Server */
                        hostToNetworkMsg = new byte[stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength];

                        // The struct is written into hostToNetworkMsg, which was allocated at the
                        // computed length; a -1 from the conversion ends the method.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stGeneralFeedCtrlBCast,
                      ref hostToNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateCntrlBCast()",
                               "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }

                        // Control-broadcast requests always go on INFOFEED_CRITICAL_DATA_CHANNEL.
                        nSendToCommCliInterface = CCommandCodes.INFOFEED_CRITICAL_DATA_CHANNEL;

                        // The batch is sent only when the connection status is 1. Otherwise it is
                        // skipped without a log entry, although its scrips were already registered
                        // with the monitor and counted.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSendToCommCliInterface, hostToNetworkMsg,
                                hostToNetworkMsg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                    "ProcessGeneralFeedRBIRefRateCntrlBCast()",
                                    "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG_ERROR);
                                return -1;
                            }
                        }

                    }
                    // Reset after every flush, including an empty one, so the next item starts a
                    // new header and array.
                    nRecordsCnt = 0;
                }

                // Throttle: once 20 records have been queued since the last pause and the
                // processed count is still below m_nBCastTotalItemsToBeProcess, the calling thread
                // sleeps 100 ms. For example, with a total of 60, all items new and counters
                // starting at 0, it pauses after items 20 and 40 but not after item 60.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion ProcessREFRATE

        /// <summary>
        /// Releases reference-rate scrips from broadcast and tells the server about those the
        /// monitor says to drop. Items are read through ToString and split on '|'. Fields 2 and 3
        /// are taken as the FT code and symbol, and only for items the monitor reports with
        /// nKeyProcess 1.
        /// </summary>
        private short ProcessGeneralFeedRBIRefRateDelBCastRequest(ArrayList f_objGeneralFeedArrayList,
            short f_nControlBCastType)
        {
            // A null list is logged and returned as -1. This check runs before the privilege
            // check, so it applies even to users without the privilege.
            if (f_objGeneralFeedArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                    "ProcessGeneralFeedRBIRefRateDelBCastRequest()",
                    "       ProcessGeneralFeedDelBCastRequest() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }

            // Without the GEN_REFRATE privilege the method returns 0 and nothing is released.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantSegments.GENERAL,
             (int)CTickerPlantInstruments.GEN_REFRATE) == CUserPrivilegesInfo.FALSE)
            {
                return 0;
            }

            // The reused message struct gets a fresh header with the delete-broadcast message code
            // whenever j returns to 0.
            tagInfoFeedGeneralFeedCntrlBCastReqMsg
                stGeneralFeedCtrlBCast = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();
            int nCount = 0;
            // i drives the loop and nCount indexes the list; both rise by one per item, so they
            // stay equal. j counts the records in the current batch.
            int i = 0, j = 0;

            int nTotalScrip = f_objGeneralFeedArrayList.Count;
            int nSendToCommCliInterface;
            byte[] hostToNetworkMsg;
            short nKeyProcess = 0;

            for (i = 0; i < nTotalScrip; i++)
            {
                // The whole string, untrimmed, is passed to the monitor as the key.
                string strScrip = f_objGeneralFeedArrayList[nCount].ToString();
                // Index 3 must exist for items the monitor reports with nKeyProcess 1; fewer than
                // four fields makes strArr[3] throw IndexOutOfRangeException.
                string[] strArr = strScrip.Split('|');

                // Counted for every item, in the same shared counter that the control-broadcast
                // methods use.
                m_nBCastProcessedItems++;


                if (j == 0)
                {
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.InstrumentType = CTickerPlantInstInProfile.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.SegmentId = CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgCode =
                        CCommandCodes.GENERAL_FEED_DEL_BCAST_MSG;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq =
                        new tagInfoFeedGeneralFeedProfileReq[CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ];
                }
                // For FIXED_BCAST, when this is the last fixed-broadcast instance of the key, the
                // market-watch count drops by one. This check runs before
                // CheckAndDeleteScripInstances is called for the same key.
                if (f_nControlBCastType == (short)EControlBcastTypeEnum.FIXED_BCAST &&
                    m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strScrip) ==
                    CControlBCastMonitor.TRUE)
                {
                    m_nBCastSentForMarketWatch--;
                }
                // Reset each item because the monitor returns its decision through this ref value.
                // Only a result of 1 adds a delete record.
                nKeyProcess = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strScrip,
                    f_nControlBCastType, ref nKeyProcess))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessGeneralFeedRBIRefRateDelBCastRequest()",
                        " CheckAndDeleteScripInstances() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }

                if (nKeyProcess == 1)
                {
                    // Convert.ToInt32 throws FormatException if field 2 is not a number.
                    // Encoding.ASCII replaces any non-ASCII character in field 3 with '?'.
                    int nFTCode = Convert.ToInt32(strArr[2]);
                    byte[] nSymbol = Encoding.ASCII.GetBytes(strArr[3]);

                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[j].RequestedSegmentId = CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[j].RequestedInstrumentType = CTickerPlantInstruments.GEN_REFRATE;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[j].Symbol = new byte[CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE];
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[j].FTCode = nFTCode;

                    // Copies the symbol's full byte length into a MAX_SYMBOL_NAME_SIZE buffer, so
                    // a longer symbol makes Buffer.BlockCopy throw.
                    Buffer.BlockCopy(nSymbol, 0,
                         stGeneralFeedCtrlBCast.GeneralFeedProfileReq[j].Symbol, 0,
                         nSymbol.Length);

                    // Drops the cached reference-rate touchline for this scrip, so a later
                    // ProcessGeneralFeedRBIRefRateTouchlineScrip call finds no record and seeds
                    // one from scrip info. The return value is not checked.
                    m_objGeneralFeedDataInfo.DeleteGeneralFeedTouchlineRecord(CGeneralFeedStructure.REFERENCE_RATE_MSG_REC_TYPE, nFTCode, nSymbol);

                    j++;
                    m_nBCastSentItems++;
                }
                nCount++;
                // Same flushing rule as the control path: 20 records or the last item, and nothing
                // is sent for an empty batch.
                if (j >= 20 ||
                    nCount >= nTotalScrip) 
                {
                    if (j > 0)
                    {
                        stGeneralFeedCtrlBCast.NoOfRecords = j;
                        // The length counts the header and fixed fields plus only the j records in
                        // use, the same calculation as in the control-broadcast path.
                        stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength =
                      (Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) -
                      (CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ *
                      Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq())))
                            + (stGeneralFeedCtrlBCast.NoOfRecords *
                            Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()));
                        // The buffer is sized to the computed length and then filled by
                        // ConvertHostMsgToNetworkMsg.
                        hostToNetworkMsg = new byte[stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stGeneralFeedCtrlBCast,
                 ref hostToNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessGeneralFeedRBIRefRateDelBCastRequest()",
                   "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", CErrorLog.LOG_ERROR);
                            return -1;
                        }

                        nSendToCommCliInterface = CCommandCodes.INFOFEED_CRITICAL_DATA_CHANNEL;

                        // A closed connection skips the send without logging. The local instances
                        // and cached touchline records were already removed.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSendToCommCliInterface, hostToNetworkMsg,
                                hostToNetworkMsg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedRBIRefRateDelBCastRequest:SendMessageToCommCliInterface()",
                                    "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>",
                                    CErrorLog.LOG_ERROR);
                                return -1;
                            }
                        }
                        
                    }
                    // Starts the next batch, whether or not a message was sent.
                    j = 0;
                }
                // The same 100 ms throttle as the control path. It is driven by the shared
                // m_nBCastSentItems, which both paths reset.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            // Returns 0 when all items were processed, including an empty list.
            return 0;
        }


        #region GeneralFeed for MONEY MARKETS SEGMENT

        /// <summary>
        /// Money-markets touchline builder with the same lookup, seeding and window routing as the
        /// reference-rate version, plus a per-scrip privilege check and the extra source and
        /// ratings fields. Returns -1 on failure or when the privilege is denied.
        /// </summary>
        public short ProcessGeneralFeedMoneyMarketsTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
            int f_nFTCode,
            byte[] f_btSymbol)
        {
            // New objects each call, as in the reference-rate builder.
            CTickerPlantGeneralFeedScripInfo objTickerPlantGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
            CTickerPlantGeneralFeedTouchline objTickerPlantGeneralFeedTouchline = new CTickerPlantGeneralFeedTouchline();

            // Any failure here is logged and returns -1 before the privilege check.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo(f_nFTCode,
                f_btSymbol, ref objTickerPlantGeneralFeedScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeeMoneyMarketsTouchlineScrip()",
                    " GetGeneralFeedMoneyMarketsScripInfo() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }

            // Privilege is checked against the scrip's related segment and instrument type, not
            // GENERAL / GEN_MONEY_MARKETS. A denial returns -1 without a log entry, so callers
            // cannot tell it apart from a failure.
            if (CUIFunctions.IsUserPrivilegesAllowed(
                objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId,
                objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType)
                == CUserPrivilegesInfo.FALSE)
            {
                return -1;
            }

            // When no money-markets record is held, the header fields and the FT code are seeded
            // from the scrip info. m_btSource is copied only in this branch, so a cached record
            // keeps the source it already has.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedTouchlineRecord(CGeneralFeedStructure.MONEY_MARKETS_MSG_REC_TYPE,
                f_nFTCode, f_btSymbol, objTickerPlantGeneralFeedTouchline))
            {
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                    CCommandCodes.SERVER_BROADCAST;
                objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTickerPlantGeneralFeedTouchline.m_nFTCode =
                    objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSource, 0,
                    objTickerPlantGeneralFeedTouchline.m_btSource, 0,
                    CGeneralFeedStructure.MAX_SOURCE_NAME_SIZE);
            }

            // The name fields are overwritten from the scrip info on every call, cached or seeded,
            // each copied at its fixed maximum size.
            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btSymbol, 0,
                CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0,
                objTickerPlantGeneralFeedTouchline.m_btLongDescription, 0,
                CGeneralFeedStructure.MAX_SYMBOL_LONG_DESC_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btDisplaySymbol, 0,
                CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0,
                objTickerPlantGeneralFeedTouchline.m_btShortSymbol, 0,
                CGeneralFeedStructure.MAX_SHORT_SYMBOL_NAME_SIZE);

            // The ratings field is copied only in the money-markets builder, at MAX_RATING_SIZE
            // bytes.
            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0,
                  objTickerPlantGeneralFeedTouchline.m_btRatings, 0,
                  CGeneralFeedStructure.MAX_RATING_SIZE);

            Buffer.BlockCopy(objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0,
                objTickerPlantGeneralFeedTouchline.m_btCompanyName, 0,
                CGeneralFeedStructure.MAX_CMP_NAME_SIZE);


            // Passed to the windows as a CGeneralMessage, as in the reference-rate builder.
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objTickerPlantGeneralFeedTouchline;

            // Routing works as in the reference-rate builder: independent name checks, a silent 0
            // when no name matches, and ProcessOtherWindowMessages when no window is given.
            if (null != f_objGeneralUIWindow)
            {
                /* For Market Watch */
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // The cast relies on the window name; a mismatched class would throw
                    // InvalidCastException.
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()",
                            "ProcessMessage() for Market Watch Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Get Quote */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    // The Get Quote window receives the same touchline object with argument 0.
                    CFrmGetQuotes objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == objfrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()",
                            "ProcessMessage() for Get Quote Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Normal Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    // A -1 from a chart window's ProcessMessage is logged and ends the method with
                    // -1.
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessGeneralFeedTERMTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Performance Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip",
                            " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }

                /* For Custom Chart */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }


                /* For Time and Sales */
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    // Time and Sales is the last window type checked before returning 0.
                    CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

                    if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip",
                            " ProcessMessage() for Time and Sales Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                /* For Other Windows Message */
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }
            }

            // Also returned when a window was given but its name matched none of the listed types.
            return 0;
        }

        /// <summary>
        /// Registers money-markets scrips for broadcast, with the same batching, counting and
        /// throttling as the reference-rate control method. Records and keys use GEN_MONEY_MARKETS.
        /// List elements must be boxed tagInfoFeedGeneralFeedProfileReq values.
        /// </summary>
        public short ProcessGeneralFeedMoneyMarketsCntrlBCast(ArrayList f_objGeneralFeedArraylist,
            short f_nControlBCastType)
        {
            // Without the GENERAL / GEN_MONEY_MARKETS privilege the method returns 0, and no scrip
            // is registered or counted.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantSegments.GENERAL,
             (int)CTickerPlantInstruments.GEN_MONEY_MARKETS) == CUserPrivilegesInfo.FALSE)
            {
                return 0;
            }

            int nCount = 0;
            int nRecordsCnt = 0;
            int nTotalScrip = f_objGeneralFeedArraylist.Count;
            short nKeyExistOrNot = 0;
            int nSendToCommCliInterface;
            byte[] hostToNetworkMsg;

            // One struct serves all batches; its header and record array are rebuilt whenever
            // nRecordsCnt is 0.
            tagInfoFeedGeneralFeedCntrlBCastReqMsg
                    stGeneralFeedCtrlBCast = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();

            foreach (Object obj in f_objGeneralFeedArraylist)
            {
                // Counted for every item, including items that add no record.
                m_nBCastProcessedItems++;

                tagInfoFeedGeneralFeedProfileReq stReq =
                    (tagInfoFeedGeneralFeedProfileReq)obj;

                // A new batch array holds MAX_GENERALFEED_PROFILE_INREQ slots, which must be at
                // least 20 for the flush limit below.
                if (nRecordsCnt == 0)
                {
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.InstrumentType = CTickerPlantInstInProfile.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.SegmentId = CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgCode = CCommandCodes.GENERAL_FEED_CNTRL_BCAST_MSG;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq =
                        new tagInfoFeedGeneralFeedProfileReq[CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ];
                }

                string strKey = "";
                // The key uses instrument GEN_MONEY_MARKETS, so it stays separate from a
                // reference-rate key with the same FT code and symbol.
                if (-1 == CGeneralFeedTouchlineDetail.CreateKey(CTickerPlantSegments.GENERAL,
                    CTickerPlantInstruments.GEN_MONEY_MARKETS, stReq.FTCode, stReq.Symbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsCntrlBCast()",
                        "CGeneralFeedTouchlineDetail.CreateKey() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }


                // A first-time FIXED_BCAST key adds one to the market-watch count. This check runs
                // before the instance is registered.
                if (f_nControlBCastType == (short)EControlBcastTypeEnum.FIXED_BCAST &&
                    m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == CControlBCastMonitor.FALSE)
                {
                    m_nBCastSentForMarketWatch++;
                }



                // Reset before each call because the monitor returns its result through it. 0
                // means the scrip needs a server request.
                nKeyExistOrNot = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
                f_nControlBCastType, CControlBCastMonitor.TERMINAL_INT_CODE, ref nKeyExistOrNot))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsCntrlBCast()",
                            "CheckAndAddScripInstances() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }

                if (nKeyExistOrNot == 0)
                {
                    // Fills the next slot. A symbol longer than MAX_SYMBOL_NAME_SIZE makes the
                    // copy below throw ArgumentException.
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].RequestedSegmentId =
                    CTickerPlantSegments.GENERAL;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].RequestedInstrumentType =
                        CTickerPlantInstruments.GEN_MONEY_MARKETS;
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].Symbol =
                        new byte[CGeneralFeedStructure.MAX_SYMBOL_NAME_SIZE];
                    stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].FTCode = stReq.FTCode;

                    Buffer.BlockCopy(stReq.Symbol, 0,
                        stGeneralFeedCtrlBCast.GeneralFeedProfileReq[nRecordsCnt].Symbol, 0,
                        stReq.Symbol.Length);

                    nRecordsCnt++;
                    m_nBCastSentItems++;
                }
                nCount++;
                // Flushes at 20 records or at the last item. For example, 25 new items give
                // batches of 20 and 5.
                if (nRecordsCnt >= 20 ||
                    nCount >= nTotalScrip)
                {
                    if (nRecordsCnt > 0)
                    {
                        stGeneralFeedCtrlBCast.NoOfRecords = nRecordsCnt;

                        // The length keeps only NoOfRecords record slots out of the struct's full
                        // array capacity.
                        stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength =
                      (Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) -
                      (CCommonStructure.MAX_GENERALFEED_PROFILE_INREQ *
                      Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq())))
                            + (stGeneralFeedCtrlBCast.NoOfRecords *
                            Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()));
                        hostToNetworkMsg = new byte[stGeneralFeedCtrlBCast.InfoFeedMsgHeader.MsgLength];

                        // A conversion failure returns -1 and loses the current batch; monitor
                        // entries already made stay in place.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stGeneralFeedCtrlBCast,
                            ref hostToNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMCntrlBCast()",
                               "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                        nSendToCommCliInterface = CCommandCodes.INFOFEED_CRITICAL_DATA_CHANNEL;

                        // The send happens only when the connection status is 1; otherwise the
                        // batch is skipped without logging.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSendToCommCliInterface, hostToNetworkMsg,
                                hostToNetworkMsg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMCntrlBCast()",
                                    "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG_ERROR);
                                return -1;
                            }
                        }
                        
                    }
                    // Resets the batch counter after each flush so the next item rebuilds the
                    // header.
                    nRecordsCnt = 0;
                }

                // Shares the 20-record, 100 ms throttle and the m_nBCastSentItems counter with the
                // other broadcast methods.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 once every item has been handled, including an empty list, which sends
            // nothing.
            return 0;
        }
        #endregion GeneralFeed for MONEY MARKETS SEGMENT
    }
}
