/*
 * Handles two market-data segments inside the terminal's main form: ICE commodity futures and ICE
 * Europe futures and options. The two touchline methods look up a scrip's static details and
 * reject expired contracts. They then merge those details into the cached touchline, or build one
 * from the details when the lookup fails, and hand the result to one chart, quote or watch window,
 * or else to ProcessOtherWindowMessages. The two control-broadcast methods walk a list of scrips
 * and register or remove each with m_objControlBCastMonitor. They pack the scrips the monitor
 * flags into requests of at most 20 records and send them on the ICE Europe connection. Form
 * counters shared across calls (m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastSentForMarketWatch) drive a 100 ms pause after every 20 sent items.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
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
using TickerPlant_Insurance;
using TickerPlant_SGX;
using VelviNor;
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
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using NorviNor;
using SelveLor;
using DalvaRix;

using System.Runtime.InteropServices.ComTypes;

namespace BriroDor
{
    #region Class

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ICEFutures

        /// <summary>
        /// Builds a touchline message for one ICE commodity scrip and delivers it to the given
        /// window, or to ProcessOtherWindowMessages when the window is null. It returns 0 on
        /// success, and also when the user lacks the ICE futures general-window privilege, so a
        /// denied user is skipped without an error. It returns -1 after logging when the scrip
        /// lookup fails, the expiry check fails, the contract has expired, or the target window
        /// rejects the message.
        /// </summary>
        public short ProcessICECommodityTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CTerminalGlobals.SEGMENT_ID_ICE_FUTURES, CTerminalGlobals.WINDOW_NAME_GENERAL) == 0) return 0;

            // Both objects are created empty here and filled by the lookups below; the touchline
            // object is what finally reaches the window.
            int l_nExpiryDate = 0;
            CTickerPlantICEFutureScripInfo l_objLorvaDexICEScripInfo = new CTickerPlantICEFutureScripInfo();
            CTickerPlantICEFuturesTouchline l_objTPLorvaDexMessage = new CTickerPlantICEFuturesTouchline();

            // The scrip info supplies the static fields used below. Without it nothing can be
            // built, so failure ends the call before any window is touched.
            if (-1 == m_objICEDataInfo.GetICECommodityScripInfo(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexICEScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " GetICECommodityScripInfo() Failed.", CErrorLog.LOG);
                return -1;
            }
            // An expiry of 0 skips the expiry check entirely, so such a scrip is always treated as
            // live.
            l_nExpiryDate = l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            if (l_nExpiryDate != 0)
            {
                // Starts as YES, so only a NO written back by CheckForExpiry marks the contract as
                // expired. The check compares the expiry against the form's current m_nTimeStamp.
                short l_nValidContractDate = TickerPlant_Common.CGlobals.YES;
                if (-1 == CCommonFunctions.CheckForExpiry(CTerminalGlobals.SEGMENT_ID_ICE_FUTURES, m_nTimeStamp, l_nExpiryDate, ref l_nValidContractDate))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LOG);
                    return -1;
                }
                // An expired contract returns -1 with the same log text as a failed CheckForExpiry
                // call, so the log alone does not tell the two cases apart.
                if (TickerPlant_Common.CGlobals.NO == l_nValidContractDate)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LOG);
                    return -1;
                }
            }
            // When the touchline record lookup returns -1, the empty object is filled with header
            // and identity fields from the scrip info. Otherwise the looked-up record keeps its
            // own header, FT code, session, exchange symbol, option type and expiry.
            if (-1 == m_objICEDataInfo.GetICECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol, l_objTPLorvaDexMessage))
            {
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexICEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexICEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The message code is forced to CONTRACT_TOUCHLINE rather than copied, so windows
                // treat the built record as a normal touchline.
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgCode = TickerPlant_Common.MsgCodes.CONTRACT_TOUCHLINE;
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexICEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                l_objTPLorvaDexMessage.m_nFTCode = l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
                l_objTPLorvaDexMessage.m_nSessionIndicator = l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                // Buffer.BlockCopy copies the full source length and throws ArgumentException if
                // the destination array is shorter, so the touchline's byte fields must be at
                // least as long as the scrip detail's.
                System.Buffer.BlockCopy(l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, l_objTPLorvaDexMessage.m_btExchangeSymbol, 0, l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol.Length);
                System.Buffer.BlockCopy(l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, l_objTPLorvaDexMessage.m_btOptionType, 0, l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType.Length);

                l_objTPLorvaDexMessage.m_nContractExpiry = l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            }

            // These copies run on both paths, so symbol, display symbol, description, strike
            // price, multiplier and contract type always come from the scrip info even when a
            // touchline record was found.
            System.Buffer.BlockCopy(l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, l_objTPLorvaDexMessage.m_btSymbol, 0, l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol.Length);

            System.Buffer.BlockCopy(l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, l_objTPLorvaDexMessage.m_btDisplaySymbol, 0, l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol.Length);
            System.Buffer.BlockCopy(l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, l_objTPLorvaDexMessage.m_btDescription, 0, l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription.Length);

            l_objTPLorvaDexMessage.m_nStrikePrice = l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            // The multiplier is narrowed to short to fit the touchline field.
            l_objTPLorvaDexMessage.m_nStrikePriceMultiplier = (short)l_objLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            // The contract type comes from the caller, not from the scrip info.
            l_objTPLorvaDexMessage.m_nContractType = f_nContractType;

            // A reference conversion, so every window receives this same touchline object.
            CGeneralMessage l_objGeneralMessage = (CGeneralMessage)l_objTPLorvaDexMessage;

            // With a window, its name is compared against each known window type's static name
            // string. The checks are separate ifs, but a window has one name, so at most one
            // branch runs. A name that matches none delivers nothing and still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    // The cast assumes the name uniquely identifies the concrete form type; a
                    // mismatch would throw InvalidCastException.
                    CFrmMarketDepth l_objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, CGlobals.FALSE))
            {
                // Reached only when no window was passed: the message goes to
                // ProcessOtherWindowMessages with CGlobals.FALSE, and its -1 is passed back.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG);
                return -1;
            }

            // Also reached when a window was given but its name matched none of the handled types.
            return 0;
        }

        #endregion

        #region ICEEUROPEFutures

        /// <summary>
        /// Subscribes a list of ICE Europe scrips for control broadcast. Each element must be a
        /// tagInfoFeedICEFuturesProfileReq, or the cast throws. Each scrip is registered with
        /// m_objControlBCastMonitor under its key, broadcast type and the ICE Europe connection
        /// number. Only scrips whose registration reports NO for last instance are written into a
        /// request, which is flushed every 20 records and at the end of the list. Returns 0 when
        /// done or when the control-broadcast privilege is denied, and -1 on the first failure.
        /// Batches already sent and registrations already made stay in place after that failure.
        /// </summary>
        private short ProcessICEEUROPEFAOCntrlBCast(System.Collections.ArrayList f_objICEEUROPEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, CTerminalGlobals.WINDOW_NAME_CONTROL_BCAST) == 0) return 0;

            int l_nIndex = 0;
            int l_nCount2 = 0;
            // The list count decides when the final partial batch is flushed. For an empty list
            // the loop never runs and nothing is sent.
            int l_nTotalLegs = f_objICEEUROPEFAOTouchlineProfileData.Count;
            short l_nLastInstance = CGlobals.NO;
            // One request object is reused for the whole list. Its header and record array are
            // rebuilt whenever l_nCount2 is 0, which is at the start and after each flush.
            tagInfoFeedIceFuturesCntrlBCastReqMsg l_objICEEUROPEFAOCntrlBCastRequest = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            foreach (object l_objICEEUROPEFAOProfileReq in f_objICEEUROPEFAOTouchlineProfileData)
            {
                // Counts every element handled, sent or not. It is compared with
                // m_nBCastTotalItemsToBeProcess below to decide whether more work remains before
                // pausing.
                m_nBCastProcessedItems++;
                tagInfoFeedICEFuturesProfileReq l_objICEEUROPEFutureProfileReq = (tagInfoFeedICEFuturesProfileReq)l_objICEEUROPEFAOProfileReq;
                if (0 == l_nCount2)
                {
                    l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader.InstrumentType = CTerminalGlobals.INSTRUMENT_TYPE_INDEX_OR_COMMODITY;
                    l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader.SegmentId = CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO;
                    l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)MSGCODE.MSG_CODE_ICE_FUTURE_CTRL_BCAST_REQ;
                    // The array has 50 slots, but a batch is flushed at 20 records, so slots 20 to
                    // 49 are never filled. The length formula below drops the unused slots from
                    // the message.
                    l_objICEEUROPEFAOCntrlBCastRequest.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[50];
                }

                string l_strICEEUROPEFutureKey = "";
                // The key is built from segment, instrument type, FT code and exchange symbol. It
                // is trimmed before every use with the monitor.
                if (-1 == TickerPlant_ICE.CICEEUROPEFAOTouchlineDetail.CreateKey(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, CTerminalGlobals.INSTRUMENT_TYPE_INDEX_OR_COMMODITY, l_objICEEUROPEFutureProfileReq.FTCode, l_objICEEUROPEFutureProfileReq.ExchangeSymbol, ref l_strICEEUROPEFutureKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOCntrlBCast()", "CICEEUROPEFAOTouchlineDetail.CreateKey() Failed", CErrorLog.LOG);
                    return -1;
                }

                // For market-watch requests, the counter rises only when the key is not yet known
                // to the fixed-broadcast set. This check runs before CheckAndAddScripInstances, so
                // it sees the state before this element is registered.
                if (f_nControlBCastType == CTerminalGlobals.MARKET_WATCH && m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strICEEUROPEFutureKey.Trim()) == CGlobals.NO)
                {
                    m_nBCastSentForMarketWatch++;
                }
                // Reset for each element so a value left by the previous element can never let
                // this one into or out of the request.
                l_nLastInstance = CGlobals.NO;
                // Registers this instance for the key, broadcast type and ICE Europe connection,
                // and reports through l_nLastInstance whether the scrip goes into the request. The
                // registration happens even if the batch later cannot be sent.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strICEEUROPEFutureKey.Trim(), f_nControlBCastType, CTerminalGlobals.ICEEUROPE_CONNECTION_NO, ref l_nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", CErrorLog.LOG);
                    return -1;
                }
                if (l_nLastInstance == CGlobals.NO)
                {
                    // Each record gets a fresh 21-byte symbol buffer. An exchange symbol longer
                    // than 21 bytes makes BlockCopy throw.
                    l_objICEEUROPEFAOCntrlBCastRequest.ICEFAOProfileReq[l_nCount2].ExchangeSymbol = new byte[21];
                    l_objICEEUROPEFAOCntrlBCastRequest.ICEFAOProfileReq[l_nCount2].FTCode = l_objICEEUROPEFutureProfileReq.FTCode;
                    System.Buffer.BlockCopy(l_objICEEUROPEFutureProfileReq.ExchangeSymbol, 0, l_objICEEUROPEFAOCntrlBCastRequest.ICEFAOProfileReq[l_nCount2].ExchangeSymbol, 0, l_objICEEUROPEFutureProfileReq.ExchangeSymbol.Length);
                    // l_nCount2 is the number of records in the current batch. m_nBCastSentItems
                    // counts records queued since the last pause and persists across calls.
                    l_nCount2++;

                    m_nBCastSentItems++;
                }
                // Advances for every element, added or not, so the last element always triggers a
                // flush check even when it was not itself added.
                ++l_nIndex;
                // Flushes at 20 records or at the list end. For example, 45 scrips all added give
                // batches of 20, 20 and 5. If the last batch is empty, nothing is sent and the
                // count is simply reset.
                if (20 == l_nCount2 || l_nIndex >= l_nTotalLegs)
                {
                    if (0 < l_nCount2)
                    {
                        l_objICEEUROPEFAOCntrlBCastRequest.NoOfRecords = l_nCount2;
                        // The length is the full marshalled size minus
                        // TP_MAX_ICEEUROPE_FUTURE_REQ_PROFILES profile records plus NoOfRecords
                        // records, so only filled records count. For example, with a 16-byte fixed
                        // part and 25-byte records, 3 records give 16 + 75 = 91 bytes.
                        l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedIceFuturesCntrlBCastReqMsg()) - (CGlobals.TP_MAX_ICEEUROPE_FUTURE_REQ_PROFILES * System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedICEFuturesProfileReq())) + (l_objICEEUROPEFAOCntrlBCastRequest.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedICEFuturesProfileReq()));

                        // The buffer is sized to MsgLength, and ConvertHostMsgToNetworkMsg writes
                        // the request into it in network form.
                        byte[] l_arrbtSendCntrlBCastRequest = new byte[l_objICEEUROPEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objICEEUROPEFAOCntrlBCastRequest, ref l_arrbtSendCntrlBCastRequest))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG);
                            return -1;
                        }

                        int l_nConnectionId = CTerminalGlobals.ICEEUROPE_CONNECTION_NO;
                        // The send is attempted only while the connection reports CONNECTION_OPEN.
                        // When it is not open, the batch is skipped without an error, and the
                        // monitor registrations made above remain.
                        if (CGlobals.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(l_nConnectionId, l_arrbtSendCntrlBCastRequest, l_arrbtSendCntrlBCastRequest.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG);
                            return -1;
                        }
                    }
                    // Clearing the count makes the next element rebuild the header and record
                    // array.
                    l_nCount2 = 0;
                }

                // Throttles sending: after 20 records while the overall job still has items left,
                // the calling thread sleeps 100 ms and the sent count restarts. The last item of
                // the job never pauses.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes a list of ICE Europe scrips from control broadcast. Each element's string
        /// form is split on '|': field 2 is parsed as the FT code and field 3 as the exchange
        /// symbol. The full string is used untrimmed as the monitor key. Scrips whose deletion
        /// reports YES for last instance go into delete requests of up to 20 records, and their
        /// cached touchline and additional info are removed. A null list returns -1 before the
        /// privilege check; a denied privilege returns 0.
        /// </summary>
        private short ProcessICEEUROPEFAODelBCastRequest(ArrayList f_objICEEUROPEFuturesArrayList, short f_nControlBCastType)
        {
            if (null == f_objICEEUROPEFuturesArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAODelBCastRequest()", "ProcessICEFAODelBCastRequest() Failed.", CErrorLog.LOG);
                return -1;

            }
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, CTerminalGlobals.WINDOW_NAME_CONTROL_BCAST) == 0) return 0;

            int l_nIndex = 0;
            int l_nCount1 = 0;
            int l_nCount2 = 0;
            int l_nTotalLegs = 0;
            // The element count bounds the loop and decides when the final partial batch is
            // flushed.
            l_nTotalLegs = f_objICEEUROPEFuturesArrayList.Count;
            tagInfoFeedIceFuturesCntrlBCastReqMsg l_objInfoFeedICEEUROPEFutureCntrlBCastReq = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            // The loop counter l_nIndex and the list index l_nCount1 both advance once per pass,
            // so element l_nCount1 is always the one for this pass.
            for (l_nIndex = 0; l_nIndex < l_nTotalLegs; l_nIndex++)
            {
                string l_strTempInput = f_objICEEUROPEFuturesArrayList[l_nCount1].ToString();
                // Fields 2 and 3 are read only when the element's last instance is removed. A
                // string with fewer than four fields then throws IndexOutOfRangeException.
                string[] l_ArrayData = l_strTempInput.Split('|');
                m_nBCastProcessedItems++;
                if (0 == l_nCount2)
                {
                    // Unlike the add path, a fresh request object is created for each batch, so no
                    // records carry over from the previous batch.
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq = new tagInfoFeedIceFuturesCntrlBCastReqMsg();
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = CTerminalGlobals.INSTRUMENT_TYPE_INDEX_OR_COMMODITY;
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader.SegmentId = CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO;
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)MSGCODE.MSG_CODE_ICE_FUTURE_CTRL_BCAST_DELETE_REQ;
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[50];
                }

                // For market-watch requests, the counter falls only when this is the last
                // fixed-broadcast instance of the key. It is checked before
                // CheckAndDeleteScripInstances removes it.
                if (f_nControlBCastType == CTerminalGlobals.MARKET_WATCH && CGlobals.YES == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strTempInput))
                {
                    m_nBCastSentForMarketWatch--;
                }

                short l_nLastInstance = 0;
                // Removes this instance for the key and broadcast type and reports through
                // l_nLastInstance whether the scrip goes into the delete request. A YES result
                // adds it here, where the add path sends on NO.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strTempInput, f_nControlBCastType, ref l_nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.LOG);
                    return -1;
                }
                if (l_nLastInstance == CGlobals.YES)
                {
                    // Convert.ToInt32 throws FormatException if field 2 is not a whole number.
                    int l_nTicker = Convert.ToInt32(l_ArrayData[2]);
                    // ASCII encoding turns any non-ASCII character into '?'. A symbol over 21
                    // bytes makes the copy into the 21-byte buffer throw.
                    byte[] l_btCombinedSymbol = System.Text.Encoding.ASCII.GetBytes(l_ArrayData[3]);

                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.ICEFAOProfileReq[l_nCount2].ExchangeSymbol = new byte[21];
                    l_objInfoFeedICEEUROPEFutureCntrlBCastReq.ICEFAOProfileReq[l_nCount2].FTCode = l_nTicker;
                    System.Buffer.BlockCopy(l_btCombinedSymbol, 0, l_objInfoFeedICEEUROPEFutureCntrlBCastReq.ICEFAOProfileReq[l_nCount2].ExchangeSymbol, 0, l_btCombinedSymbol.Length);

                    // The cached touchline and additional info are deleted as soon as the scrip is
                    // queued, before the request is sent. A later send failure does not restore
                    // them.
                    m_objICEDataInfo.DeleteICEEUROPEFAOTouchlineRecord(l_nTicker, l_btCombinedSymbol);

                    m_objICEDataInfo.DeleteICEAdditionalInfo(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, CTerminalGlobals.INSTRUMENT_TYPE_INDEX_OR_COMMODITY, l_nTicker, l_btCombinedSymbol);

                    l_nCount2++;
                    m_nBCastSentItems++;
                }
                ++l_nCount1;
                // Uses the same flush rule as the add path, keyed on l_nCount1, so a final batch
                // of 1 to 19 records is still sent at the end of the list.
                if (20 == l_nCount2 || l_nCount1 >= l_nTotalLegs)
                {
                    if (0 < l_nCount2)
                    {
                        l_objInfoFeedICEEUROPEFutureCntrlBCastReq.NoOfRecords = l_nCount2;
                        // Uses the same length formula as the add path, with 50 as the slot count
                        // to subtract. That matches the 50-slot array allocated for each batch.
                        l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedIceFuturesCntrlBCastReqMsg()) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedICEFuturesProfileReq())) + (l_objInfoFeedICEEUROPEFutureCntrlBCastReq.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedICEFuturesProfileReq()));

                        byte[] l_arrbtSendCntrlBCastRequest = new byte[l_objInfoFeedICEEUROPEFutureCntrlBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedICEEUROPEFutureCntrlBCastReq, ref l_arrbtSendCntrlBCastRequest))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG);
                            return -1;
                        }

                        int l_nConnectionId = CTerminalGlobals.ICEEUROPE_CONNECTION_NO;
                        // As with adds, a closed connection skips the send with no error, and the
                        // monitor deletions and cache removals made above stand.
                        if (CGlobals.CONNECTION_OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(l_nConnectionId, l_arrbtSendCntrlBCastRequest, l_arrbtSendCntrlBCastRequest.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG);
                            return -1;
                        }
                    }
                    l_nCount2 = 0;
                }
                // Uses the same 100 ms pause after every 20 queued records while items remain in
                // the overall job.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            // Returns 0 once every element is handled, including when no element reached its last
            // instance and nothing was sent.
            return 0;
        }

        /// <summary>
        /// The ICE Europe counterpart of ProcessICECommodityTouchlineScrip, using the ICE Europe
        /// scrip and touchline lookups and privilege. It also carries instrument id, price
        /// precision and spread month into the touchline. Return values follow the same rules: 0 on
        /// success or denied privilege, -1 after logging a lookup, expiry or window failure.
        /// </summary>
        public short ProcessICEEUROPEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, CTerminalGlobals.WINDOW_NAME_GENERAL) == 0) return 0;

            int l_nExpiryDate = 0;
            CTickerPlantICEFutureScripInfo l_objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            CTickerPlantICEFuturesTouchline l_objTPLorvaDexMessage = new CTickerPlantICEFuturesTouchline();

            // A failed scrip lookup ends the call, since every field copied below comes from this
            // object.
            if (-1 == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexICEFutureScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " GetICEEUROPEFAOScripInfo() Failed.", CErrorLog.LOG);
                return -1;
            }

            // A zero expiry skips the check; a nonzero one must pass CheckForExpiry against
            // m_nTimeStamp.
            l_nExpiryDate = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            if (l_nExpiryDate != 0)
            {
                short l_nValidContractDate = TickerPlant_Common.CGlobals.YES;
                if (-1 == CCommonFunctions.CheckForExpiry(CTerminalGlobals.SEGMENT_ID_ICEEUROPEFAO, m_nTimeStamp, l_nExpiryDate, ref l_nValidContractDate))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LOG);
                    return -1;
                }
                // A contract marked expired returns -1 and logs the same text as a failed check.
                if (TickerPlant_Common.CGlobals.NO == l_nValidContractDate)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LOG);
                    return -1;
                }
            }
            // Header, FT code, session, exchange symbol, option type and expiry are filled from
            // the scrip info only when no touchline record is found. A found record keeps its own
            // values for these.
            if (-1 == m_objICEDataInfo.GetICEEUROPEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, l_objTPLorvaDexMessage))
            {
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgCode = TickerPlant_Common.MsgCodes.CONTRACT_TOUCHLINE;
                l_objTPLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                l_objTPLorvaDexMessage.m_nFTCode = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
                l_objTPLorvaDexMessage.m_nSessionIndicator = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, l_objTPLorvaDexMessage.m_btExchangeSymbol, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol.Length);
                System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, l_objTPLorvaDexMessage.m_btOptionType, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType.Length);
                l_objTPLorvaDexMessage.m_nContractExpiry = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            }

            // From here the scrip info overwrites the touchline on both paths, so these fields
            // always match the static details.
            System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, l_objTPLorvaDexMessage.m_btSymbol, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol.Length);

            l_objTPLorvaDexMessage.m_nStrikePrice = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            l_objTPLorvaDexMessage.m_nStrikePriceMultiplier = (short)l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            // Instrument id and precision are copied only on this ICE Europe path; the commodity
            // path leaves them as the lookup or constructor set them.
            l_objTPLorvaDexMessage.m_nInstrumentId = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            l_objTPLorvaDexMessage.m_nTPPrecision = l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;

            System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, l_objTPLorvaDexMessage.m_btDisplaySymbol, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol.Length);

            System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, l_objTPLorvaDexMessage.m_btDescription, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription.Length);
            // The spread month is copied as a whole; the destination array must be at least as
            // long as the source or BlockCopy throws.
            System.Buffer.BlockCopy(l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, l_objTPLorvaDexMessage.m_btSpreadMonth, 0, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth.Length);
            // The contract type is set from the caller's argument.
            l_objTPLorvaDexMessage.m_nContractType = f_nContractType;

            CGeneralMessage l_objGeneralMessage = (CGeneralMessage)l_objTPLorvaDexMessage;

            // Dispatch works as in the commodity method: the window's name picks one form type to
            // receive the message, and an unmatched name delivers nothing but returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth l_objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, TickerPlant_Common.CGlobals.STATE_TP_BROADCAST_MESSAGE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", CErrorLog.LOG);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, CGlobals.FALSE))
            {
                // Without a window, ProcessOtherWindowMessages receives the message with
                // CGlobals.FALSE, and its failure becomes -1 here.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPEFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG);
                return -1;
            }

            // Success means the message reached its target, or that no known window type matched
            // the given name.
            return 0;
        }

        #endregion

    }

    #endregion
}
