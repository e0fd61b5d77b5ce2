/*
 * Turns international FOREX spot and forward data into screen updates and into control-broadcast
 * subscription requests for the feed. The two touchline methods fetch a scrip record and its
 * stored touchline through m_objIntlFOREXDataInfo. When no touchline is stored, they build one
 * from the scrip record, then hand it as a CGeneralMessage to the form whose window name matches,
 * or to ProcessOtherWindowMessages when no window is given. The two control-broadcast methods walk
 * a list of profile requests and register each key with m_objControlBCastMonitor; they pack
 * accepted entries into requests of up to 20 records, convert them to network order and send them
 * while the connection is open. They share the counters m_nBCastProcessedItems, m_nBCastSentItems
 * and m_nBCastTotalItemsToBeProcess, which pace sending with short sleeps, and failures are logged
 * and reported as -1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ECOIND;
using TickerPlant_INTL_FOREX;
using System.Runtime.InteropServices;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form    
    {

        /// <summary>
        /// Builds the forward touchline for one scrip, identified by f_nFTCode plus
        /// f_btExchangeSymbol, and delivers it to f_objGeneralUIWindow or, when that is null, to
        /// ProcessOtherWindowMessages. Returns -1 if the scrip lookup or a form's ProcessMessage
        /// fails. It returns 0 when the user lacks the forward privilege, when delivery succeeds,
        /// or when the window name matches none of the forms tested below.
        /// </summary>
        private short ProcessIntlFOREXFwdTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            // All work is gated on the forward scrip privilege; a user without it falls straight
            // through to return 0 with nothing built or delivered.
            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX, TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_FWD_SCRIP))
            {
                // Stays 1 when a stored touchline is found and becomes 0 when the touchline has to
                // be made up from the scrip record. The forward rate calculator and tick watch
                // branches later test it.
                short nOldPreCloseExisted = 1;

                CTickerPlantIntlFOREXScripInfo objIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantIntlFOREXTouchline intlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();

                // The scrip record is required, because both the missing-touchline fill-in and the
                // symbol copy below read from it; without it the method stops before touching any
                // window.
                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, objIntlFOREXScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessIntlFOREXFwdTouchlineScrip()",
                        " GetINTL_FOREXFwdScripInfo() Failed.", 1);
                    return -1;
                }

                // A -1 here means no touchline is stored for this key. The header and identity
                // fields are then filled from the scrip record so the forms still receive a
                // well-formed message. The message code is forced to the forward touchline
                // response, since the scrip header carries a different record.
                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdTouchlineInfo(f_nFTCode, f_btExchangeSymbol, intlFOREXTouchline))
                {
                    nOldPreCloseExisted = 0;

                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (short)TICKERPLANT_MESSAGE_RESPONSE.TICKERPLANT_INTL_FOREX_FWD_TOUCHLINE_RESP;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                    intlFOREXTouchline.m_nFTCode = objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
                    // In the made-up case the last traded time is the scrip's last update time, so
                    // forms showing a time still get a value.
                    intlFOREXTouchline.m_nLastTradedTime = objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime; ;
                    // Copies exactly 21 bytes, so both exchange symbol arrays must hold at least
                    // 21 bytes or BlockCopy throws ArgumentException.
                    Buffer.BlockCopy(objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0,
                                     intlFOREXTouchline.m_btExchangeSymbol, 0,
                                     21);
                }

                // Runs for stored and made-up touchlines alike, so the display symbol always comes
                // from the scrip record; it has the same 21-byte requirement as the copy above.
                Buffer.BlockCopy(objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0,
                                 intlFOREXTouchline.m_btSymbol, 0,
                                 21);

                // Upcast once so the same reference is passed to every matching form below.
                CGeneralMessage objIFCsmMsg = intlFOREXTouchline;

                // The ifs below are not chained with else, so each name test runs in turn and the
                // first failing ProcessMessage ends the method with -1.
                if (null != f_objGeneralUIWindow)
                {
                    // Routing compares GetWindowName() with each form's name string and then
                    // casts. The cast relies on that name belonging to the concrete form type,
                    // otherwise it throws InvalidCastException.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch ifrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == ifrmMarketWatch.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXFwdTouchlineScrip()",
                                "ProcessMessage() for Market Watch Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                    {
                        TickerPlant_UI.CFrmGetQuotes ifrmGetQuote = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessIntlFOREXFwdTouchlineScrip()",
                                   "ProcessMessage() for Get Quote Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.FrmForexQuote.GetFOREXQuoteString())
                    {
                        TickerPlant_UI.FrmForexQuote ifrmGetQuote = (TickerPlant_UI.FrmForexQuote)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessIntlFOREXSpotTouchlineScrip",
                                   " ProcessMessage() for Custom Index Chart Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                    {
                        VelviNor.CFrmSelectChart ifrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;

                        if (-1 == ifrmSelectChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXFwdTouchlineScrip()",
                                " ProcessMessage() for Normal Chart Failed.", 1);
                            return -1;
                        }
                    }

                    // The forward rate calculator only receives touchlines that were found in
                    // storage (flag 1); made-up ones are not sent to it.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmFWDRateCalculator.GetFWDCalculatorString() &&
                        nOldPreCloseExisted == 1)
                    {
                        TickerPlant_UI.CCommonFeedDataInfo objCommonFeedDataInfo = new TickerPlant_UI.CCommonFeedDataInfo();
                        objCommonFeedDataInfo.CopyFrom(intlFOREXTouchline);

                        TickerPlant_UI.CFrmFWDRateCalculator ifrmGetQuote = (TickerPlant_UI.CFrmFWDRateCalculator)f_objGeneralUIWindow;

                        // The calculator forms are called through a one-argument ProcessMessage,
                        // unlike the chart and watch forms, which take a second argument of 0.
                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXFwdTouchlineScrip()",
                                " ProcessMessage() for Normal Chart Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        VelviNor.CFrmPerformanceChart objPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;

                        if (-1 == objPerformanceChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXFwdTouchlineScrip",
                                " ProcessMessage() for Performance Chart Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                    {
                        VelviNor.CFrmCustomIndexChart objIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;

                        if (-1 == objIndexChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXFwdTouchlineScrip",
                                " ProcessMessage() for Custom Index Chart Failed.", 1);
                            return -1;
                        }
                    }

                    // Tick watch likewise ignores made-up touchlines. The flag is tested first, so
                    // GetWindowName() is not called at all when it is 0.
                    if (nOldPreCloseExisted == 1 &&
                        f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                    {
                        TickerPlant_UI.CFrmScripWatch ifrmScripWatch = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == ifrmScripWatch.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessNSEEQTouchlineScrip",
                                " ProcessMessage() for Tick Watch Failed.", 1);
                            return -1;
                        }
                    }
                }
                else
                {
                    // With no target window the message goes to ProcessOtherWindowMessages, and a
                    // -1 from it is logged and passed back as -1.
                    if (-1 == ProcessOtherWindowMessages(objIFCsmMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                         "ProcessIntlFOREXFwdTouchlineScrip()",
                         "ProcessOtherWindowMessages() Failed.", 1);
                        return -1;
                    }
                }
            }

            return 0;
        }//ProcessIntlFOREXFwdTouchlineScrip

        /// <summary>
        /// Spot counterpart of ProcessIntlFOREXFwdTouchlineScrip, with the same privilege gate,
        /// lookup, fill-in and name-based routing. It reads the spot scrip and touchline tables and
        /// uses the spot touchline response code. Besides the forms the forward path serves, it
        /// also feeds the cross currency matrix and the parity, spot rate and pivot point
        /// calculators. Return values follow the forward method: -1 on a failed lookup or delivery,
        /// 0 otherwise.
        /// </summary>
        private short ProcessIntlFOREXSpotTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            // Gated on the spot scrip privilege rather than the forward one, so a user may receive
            // one kind of FOREX update and not the other.
            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX, TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_SPOT_SCRIP))
            {
                // 1 means the touchline came from storage; 0 means it is built from the scrip
                // record below and is withheld from the forward rate calculator and tick watch.
                short nOldPreCloseExisted = 1;

                CTickerPlantIntlFOREXScripInfo objIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantIntlFOREXTouchline intlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();

                // The scrip record must exist, since both the fill-in and the symbol copy read
                // from it.
                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, objIntlFOREXScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessIntlFOREXSpotTouchlineScrip()",
                        " GetINTL_FOREXFwdScripInfo() Failed.", 1);
                    return -1;
                }

                // No stored spot touchline for this key: copy segment, instrument type and length
                // from the scrip header, and use the spot response code so forms can tell this
                // update from a forward one.
                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotTouchlineInfo(f_nFTCode, f_btExchangeSymbol, intlFOREXTouchline))
                {
                    nOldPreCloseExisted = 0;

                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (short)TICKERPLANT_MESSAGE_RESPONSE.TICKERPLANT_INTL_FOREX_SPOT_TOUCHLINE_RESP;
                    intlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                    intlFOREXTouchline.m_nFTCode = objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
                    intlFOREXTouchline.m_nLastTradedTime = objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime; ;
                    // Exactly 21 bytes are copied, so both arrays must be at least that long or
                    // BlockCopy throws ArgumentException.
                    Buffer.BlockCopy(objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0,
                                     intlFOREXTouchline.m_btExchangeSymbol, 0,
                                     21);
                }

                // The symbol is refreshed from the scrip record whether or not a stored touchline
                // was found.
                Buffer.BlockCopy(objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0,
                                 intlFOREXTouchline.m_btSymbol, 0,
                                 21);

                CGeneralMessage objIFCsmMsg = intlFOREXTouchline;

                // A null window sends the message to ProcessOtherWindowMessages; otherwise only
                // the forms whose name matches are called.
                if (null != f_objGeneralUIWindow)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch ifrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == ifrmMarketWatch.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                "ProcessMessage() for Market Watch Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                    {
                        TickerPlant_UI.CFrmGetQuotes ifrmGetQuote = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessIntlFOREXSpotTouchlineScrip()",
                                   "ProcessMessage() for Get Quote Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                    {
                        VelviNor.CFrmSelectChart ifrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;

                        if (-1 == ifrmSelectChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                " ProcessMessage() for Normal Chart Failed.", 1);
                            return -1;
                        }
                    }

                    // The forward rate calculator also takes spot updates, but, as in the forward
                    // path, only those backed by a stored touchline.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmFWDRateCalculator.GetFWDCalculatorString() &&
                        nOldPreCloseExisted == 1)
                    {
                        TickerPlant_UI.CCommonFeedDataInfo objCommonFeedDataInfo = new TickerPlant_UI.CCommonFeedDataInfo();
                        objCommonFeedDataInfo.CopyFrom(intlFOREXTouchline);

                        TickerPlant_UI.CFrmFWDRateCalculator ifrmGetQuote = (TickerPlant_UI.CFrmFWDRateCalculator)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                " ProcessMessage() for Normal Chart Failed.", 1);
                            return -1;
                        }
                    }
                    // The cross currency matrix receives every spot update, including ones built
                    // from the scrip record, through the one-argument ProcessMessage.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmCrossCurrencyMatrix.GetCrossCurrencyMatrixString())
                    {
                        TickerPlant_UI.CFrmCrossCurrencyMatrix ifrmScripWatch = (TickerPlant_UI.CFrmCrossCurrencyMatrix)f_objGeneralUIWindow;
                        if (-1 == ifrmScripWatch.ProcessMessage(objIFCsmMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                " ProcessMessage() for Cross Currency Matrix Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        VelviNor.CFrmPerformanceChart objPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;

                        if (-1 == objPerformanceChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip",
                                " ProcessMessage() for Performance Chart Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                    {
                        VelviNor.CFrmCustomIndexChart objIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;

                        if (-1 == objIndexChart.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip",
                                " ProcessMessage() for Custom Index Chart Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.FrmForexQuote.GetFOREXQuoteString())
                    {
                        TickerPlant_UI.FrmForexQuote ifrmGetQuote = (TickerPlant_UI.FrmForexQuote)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessIntlFOREXSpotTouchlineScrip",
                                   " ProcessMessage() for Custom Index Chart Failed.", 1);
                            return -1;
                        }
                    }
                    // The parity and spot rate calculators below take spot updates whatever the
                    // flag, through the one-argument ProcessMessage.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmParityCalculator.GetParityCalculatorString())
                    {
                        TickerPlant_UI.CFrmParityCalculator ifrmParityCalculator = (TickerPlant_UI.CFrmParityCalculator)f_objGeneralUIWindow;
                        if (-1 == ifrmParityCalculator.ProcessMessage(objIFCsmMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                " ProcessMessage() for Parity Calculator Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmSpotRateCalculator.GetSpotRateCalculatorString())
                    {
                        TickerPlant_UI.CFrmSpotRateCalculator ifrmSpotRateCalculator = (TickerPlant_UI.CFrmSpotRateCalculator)f_objGeneralUIWindow;
                        if (-1 == ifrmSpotRateCalculator.ProcessMessage(objIFCsmMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessIntlFOREXSpotTouchlineScrip()",
                                " ProcessMessage() for Spot Rate Calculator Failed.", 1);
                            return -1;
                        }
                    }

                    // The pivot point calculator uses the two-argument form with 0, like the chart
                    // and watch windows.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        TickerPlant_UI.CFrmPivotPointCalculator ifrmGetQuote = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;

                        if (-1 == ifrmGetQuote.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessIntlFOREXSpotTouchlineScrip",
                                   " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                            return -1;
                        }
                    }

                    // The flag check comes first, so a made-up spot touchline never reaches the
                    // tick watch and its name is not even queried.
                    if (nOldPreCloseExisted == 1 &&
                        f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                    {
                        TickerPlant_UI.CFrmScripWatch ifrmScripWatch = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == ifrmScripWatch.ProcessMessage(objIFCsmMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProcessNSEEQTouchlineScrip",
                                " ProcessMessage() for Tick Watch Failed.", 1);
                            return -1;
                        }
                    }
                }
                else
                {
                    // A failure from ProcessOtherWindowMessages is logged and returned as -1;
                    // success falls through to return 0.
                    if (-1 == ProcessOtherWindowMessages(objIFCsmMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                         "ProcessIntlFOREXSpotTouchlineScrip()",
                         "ProcessOtherWindowMessages() Failed.", 1);
                        return -1;
                    }
                }
            }

            return 0;
        }//ProcessIntlFOREXSpotTouchlineScrip

        /// <summary>
        /// Turns a list of spot profile requests into control-broadcast request messages for the
        /// feed. Each entry gets a key that is passed to m_objControlBCastMonitor, and only entries
        /// whose nKeyStatus comes back 0 are packed into the outgoing request. A batch is sized,
        /// converted and sent when it reaches 20 records or the list ends. Returns -1 without the
        /// spot privilege, and on any key, monitor, conversion or send failure. It returns 0
        /// otherwise; an empty list sends nothing.
        /// </summary>
        private short ProcessIntlFOREXSpotCntrlBCast(ArrayList f_objIntlFOREXSpotTouchlineProfileData, short f_nControlBCastType)
        {
            m_nBCastProcessedItems++;

            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX, TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_SPOT_SCRIP))
            {
                Int32 nRecordCountInd = 0;
                Int32 nRecordsInReq = 0;
                // The count is taken up front so that reaching the last entry can force a partial
                // batch to be flushed.
                Int32 nNoOfRecords = (Int32)f_objIntlFOREXSpotTouchlineProfileData.Count;
                short nKeyStatus = 0;
                // One request struct is reused for every batch; its header and record array are
                // replaced each time a new batch starts.
                tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg stIntlFOREXSpotCntrlBCastReq = new tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg();

                // Every element must be a tagInfoFeedIntlFOREXSpotProfileReq, or the foreach cast
                // throws InvalidCastException.
                foreach (tagInfoFeedIntlFOREXSpotProfileReq objIntlFOREXSpotTouchlineProfile in f_objIntlFOREXSpotTouchlineProfileData)
                {
                    // nRecordsInReq is 0 on the first entry and right after each flush, so every
                    // batch starts with a fresh header and empty record slots.
                    if (0 == nRecordsInReq)
                    {
                        stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = (short)(TickerPlant_Common.TickerPlantInstrumentType.TICKERPLANT_INSTRUMENT_EQUITY);
                        stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader.SegmentId = (short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX;
                        stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)TICKERPLANT_MESSAGE_RESPONSE.TICKERPLANT_INTL_FOREX_SPOT_CNTRL_BCAST_REQ;

                        // 50 is the fixed capacity assumed by the length formula below; batches
                        // are flushed at 20, so at most 20 slots are filled.
                        stIntlFOREXSpotCntrlBCastReq.IntlFOREXSpotProfileReq = new tagInfoFeedIntlFOREXSpotProfileReq[50];
                    }

                    string strKey = "";

                    // The key is built from segment, record type, FT code and exchange symbol. A
                    // failure aborts the rest of the list, while batches already flushed stay
                    // sent.
                    if (-1 != CINTL_FOREXSpotTouchlineDetail.CreateKey((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX,
                                                                             (short)TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_SPOT_SCRIP,
                                                                             objIntlFOREXSpotTouchlineProfile.FTCode,
                                                                             objIntlFOREXSpotTouchlineProfile.ExchangeSymbol,
                                                                             ref strKey))
                    {
                        // For broadcast type 1, a key for which IsKeyExistForFixedBCast returns 0
                        // is counted in m_nBCastSentForMarketWatch; other types skip this count.
                        if (1 == f_nControlBCastType)
                        {
                            if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                            {
                                m_nBCastSentForMarketWatch++;
                            }
                        }
                        // Reset before every call so a status left over from the previous entry
                        // cannot decide this one.
                        nKeyStatus = 0;
                        // The trimmed key is passed with the caller's broadcast type and a count
                        // of 1; a -1 aborts the whole list with -1.
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nKeyStatus))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessIntlFOREXSpotCntrlBCast()",
                                               "CheckAndAddScripInstances() Failed.", 1);
                            return -1;
                        }

                        // Only a status of 0 puts the entry into the request. Any other status
                        // skips it, but the entry still advances nRecordCountInd and can trigger a
                        // flush.
                        if (0 == nKeyStatus)
                        {
                            stIntlFOREXSpotCntrlBCastReq.IntlFOREXSpotProfileReq[nRecordsInReq].FTCode = objIntlFOREXSpotTouchlineProfile.FTCode;
                            // Each slot gets its own 21-byte buffer. A source ExchangeSymbol
                            // longer than 21 bytes makes BlockCopy throw, and a shorter one leaves
                            // the remaining bytes zero.
                            stIntlFOREXSpotCntrlBCastReq.IntlFOREXSpotProfileReq[nRecordsInReq].ExchangeSymbol = new Byte[21];
                            Buffer.BlockCopy(objIntlFOREXSpotTouchlineProfile.ExchangeSymbol, 0,
                                             stIntlFOREXSpotCntrlBCastReq.IntlFOREXSpotProfileReq[nRecordsInReq].ExchangeSymbol, 0,
                                             objIntlFOREXSpotTouchlineProfile.ExchangeSymbol.Length);

                            nRecordsInReq++;
                            // m_nBCastSentItems counts queued records across calls, so the pacing
                            // check below spans lists handled one after another.
                            m_nBCastSentItems++;
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                "ProcessIntlFOREXSpotCntrlBCast()",
                                                "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed.", 1);
                        return -1;
                    }

                    nRecordCountInd++;

                    // Flushes at 20 queued records or after the last list entry. Example: 45
                    // entries that all get status 0 produce requests of 20, 20 and 5; if the last
                    // 3 entries are skipped, the third request carries 2.
                    if ((20 <= nRecordsInReq) ||
                        (nRecordCountInd >= nNoOfRecords))
                    {
                        // A batch in which every entry was skipped is not sent, but the counter
                        // below is still reset.
                        if (0 < nRecordsInReq)
                        {
                            stIntlFOREXSpotCntrlBCastReq.NoOfRecords = nRecordsInReq;
                            // The length keeps only the filled slots: the full struct size, minus
                            // 50 record sizes, plus NoOfRecords record sizes. With a struct of S
                            // bytes and records of R bytes, 7 records give S - 43R.
                            stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                                       (Marshal.SizeOf(new tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg()) -
                                        (50 *
                                        Marshal.SizeOf(new tagInfoFeedIntlFOREXSpotProfileReq())) +
                                        (stIntlFOREXSpotCntrlBCastReq.NoOfRecords *
                                        Marshal.SizeOf(new tagInfoFeedIntlFOREXSpotProfileReq())));

                            // The buffer is sized exactly to that length before the struct is
                            // converted into it in network byte order.
                            Byte[] btMessage = new Byte[stIntlFOREXSpotCntrlBCastReq.InfoFeedMsgHeader.MsgLength];
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stIntlFOREXSpotCntrlBCastReq, ref btMessage))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                 "ProcessIntlFOREXSpotCntrlBCast()",
                                                  "ConvertHostMsgToNetworkMsg() Failed.", 1);
                                return -1;
                            }
                            Int32 nConnStatusIndex = 100;
                            // Sending happens only while GetConnectionOpenStatus() returns 1. When
                            // it is closed, the batch is built and dropped without an error, and
                            // the monitor calls made above are not undone.
                            if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                                (-1 == SendMessageToCommCliInterface(nConnStatusIndex, btMessage, btMessage.Length)))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                 "ProcessIntlFOREXSpotCntrlBCast()",
                                                 "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                        // Reset after every flush so the next entry starts a new batch with a new
                        // header and array.
                        nRecordsInReq = 0;

                    }

                    // Pacing: once 20 records have been queued, and only while the shared total
                    // exceeds the processed count, the calling thread sleeps 100 ms and the sent
                    // count restarts at 0.
                    if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (20 <= m_nBCastSentItems))
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }//ProcessIntlFOREXSpotCntrlBCast

        /// <summary>
        /// Forward counterpart of ProcessIntlFOREXSpotCntrlBCast, with the same key registration,
        /// batching of at most 20 records, length trimming, send and pacing, but with forward
        /// profile types and message codes. It counts every list entry in m_nBCastProcessedItems
        /// inside the loop. Without the forward privilege it returns 0 and sends nothing; a key,
        /// monitor, conversion or send failure returns -1.
        /// </summary>
        public short ProcessIntlFOREXFwdCntrlBCast(ArrayList f_objIntlFOREXFwdTouchlineProfileData, short f_nControlBCastType)
        {
            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX, TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_FWD_SCRIP))
            {
                Int32 nRecordCountInd = 0;
                Int32 nRecordsInReq = 0;
                // The count is taken before the loop so the last entry forces a flush of whatever
                // is queued.
                Int32 nNoOfRecords = (Int32)f_objIntlFOREXFwdTouchlineProfileData.Count;
                short nKeyStatus = 0;
                tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg stIntlFOREXFwdCntrlBCastReq = new tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg();

                // Elements must be tagInfoFeedIntlFOREXFwdProfileReq, or the foreach cast throws
                // InvalidCastException.
                foreach (tagInfoFeedIntlFOREXFwdProfileReq objIntlFOREXFwdTouchlineProfile in f_objIntlFOREXFwdTouchlineProfileData)
                {
                    // Counted for every entry before any check, so the pacing test at the end of
                    // the loop sees progress even for skipped or failing entries.
                    m_nBCastProcessedItems++;

                    // Start of a batch: a fresh header marked as a forward control-broadcast
                    // request and a new 50-slot array replace the previous batch.
                    if (0 == nRecordsInReq)
                    {
                        stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = (short)(TickerPlant_Common.TickerPlantInstrumentType.TICKERPLANT_INSTRUMENT_FORWARD);
                        stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader.SegmentId = (short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX;
                        stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)TICKERPLANT_MESSAGE_RESPONSE.TICKERPLANT_INTL_FOREX_FWD_CNTRL_BCAST_REQ;

                        stIntlFOREXFwdCntrlBCastReq.IntlFOREXFwdProfileReq = new tagInfoFeedIntlFOREXFwdProfileReq[50];
                    }

                    string strKey = "";

                    // The key combines segment, forward record type, FT code and exchange symbol;
                    // if it cannot be built, the remaining entries are abandoned with -1.
                    if (-1 != CINTL_FOREXFwdTouchlineDetail.CreateKey((short)TickerPlantSegmentId.SEGMENTID_INTL_FOREX,
                                                                             (short)TICKERPLANT_RECORD_TYPE.TICKERPLANT_INTL_FOREX_FWD_SCRIP,
                                                                             objIntlFOREXFwdTouchlineProfile.FTCode,
                                                                             objIntlFOREXFwdTouchlineProfile.ExchangeSymbol,
                                                                             ref strKey))
                    {
                        // For type 1, keys for which IsKeyExistForFixedBCast returns 0 are counted
                        // in m_nBCastSentForMarketWatch.
                        if (1 == f_nControlBCastType)
                        {
                            if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                            {
                                m_nBCastSentForMarketWatch++;
                            }
                        }
                        // Cleared before each monitor call so only this entry's result decides
                        // whether it is queued.
                        nKeyStatus = 0;
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nKeyStatus))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessIntlFOREXFwdCntrlBCast()",
                                               "CheckAndAddScripInstances() Failed.", 1);
                            return -1;
                        }

                        // A status of 0 queues the entry. Any other value skips it, though the
                        // batch may still be flushed because of it.
                        if (0 == nKeyStatus)
                        {
                            // A new 21-byte buffer per slot. Symbols longer than 21 bytes make
                            // BlockCopy throw, and shorter ones are zero-padded.
                            stIntlFOREXFwdCntrlBCastReq.IntlFOREXFwdProfileReq[nRecordsInReq].ExchangeSymbol = new Byte[21];
                            stIntlFOREXFwdCntrlBCastReq.IntlFOREXFwdProfileReq[nRecordsInReq].FTCode = objIntlFOREXFwdTouchlineProfile.FTCode;
                            Buffer.BlockCopy(objIntlFOREXFwdTouchlineProfile.ExchangeSymbol, 0,
                                              stIntlFOREXFwdCntrlBCastReq.IntlFOREXFwdProfileReq[nRecordsInReq].ExchangeSymbol, 0,
                                              objIntlFOREXFwdTouchlineProfile.ExchangeSymbol.Length);
                            nRecordsInReq++;
                            m_nBCastSentItems++;
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                "ProcessIntlFOREXFwdCntrlBCast()",
                                                "CINTL_FOREXFwdTouchlineDetail.CreateKey() Failed.", 1);
                        return -1;
                    }

                    nRecordCountInd++;

                    // Same flush rule as the spot path: 20 queued records or the end of the list.
                    // For example, 21 accepted entries give one request of 20 and one of 1.
                    if ((20 <= nRecordsInReq) ||
                        (nRecordCountInd >= nNoOfRecords))
                    {
                        // An all-skipped batch sends nothing but still resets the counter.
                        if (0 < nRecordsInReq)
                        {
                            stIntlFOREXFwdCntrlBCastReq.NoOfRecords = nRecordsInReq;
                            // The length drops the unused slots of the 50-slot array. With struct
                            // size S and record size R, a full batch of 20 gives S - 30R.
                            stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                                      (Marshal.SizeOf(new tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg()) -
                                       (50 *
                                       Marshal.SizeOf(new tagInfoFeedIntlFOREXFwdProfileReq())) +
                                       (stIntlFOREXFwdCntrlBCastReq.NoOfRecords *
                                       Marshal.SizeOf(new tagInfoFeedIntlFOREXFwdProfileReq())));

                            Byte[] btMessage = new Byte[stIntlFOREXFwdCntrlBCastReq.InfoFeedMsgHeader.MsgLength];
                            // Converts the request into the exactly sized buffer; a failure aborts
                            // with -1, after any earlier batches have already gone out.
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stIntlFOREXFwdCntrlBCastReq, ref btMessage))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                 "ProcessIntlFOREXFwdCntrlBCast()",
                                                  "ConvertHostMsgToNetworkMsg() Failed.", 1);
                                return -1;
                            }
                            Int32 nConnStatusIndex = 100;
                            // Sends only when the connection status is 1; otherwise the batch is
                            // discarded and processing continues with the next entry.
                            if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                                (-1 == SendMessageToCommCliInterface(nConnStatusIndex, btMessage, btMessage.Length)))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                 "ProcessIntlFOREXFwdCntrlBCast()",
                                                 "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }

                        // Resetting here makes the next entry rebuild the header and record array.
                        nRecordsInReq = 0;
                    }

                    // After 20 queued records, and while more items are still expected overall,
                    // the calling thread sleeps 100 ms and m_nBCastSentItems starts over.
                    if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (20 <= m_nBCastSentItems))
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }

            return 0;
        }//ProcessIntlFOREXFwdCntrlBCast
    }
}
