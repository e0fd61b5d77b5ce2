/*
 * Builds touchline messages for precious metal and COMEX futures and options scrips from stored
 * scrip and touchline data, and delivers them to one UI window or, when no window is given,
 * through ProcessOtherWindowMessages. A third method walks a list of COMEX profile requests and
 * updates the instance counts kept in m_objControlBCastMonitor. It then packs the scrips that
 * still need a feed request into network control messages of at most 20 records and sends them to
 * the comm client. All three methods first check user privileges and return 0 without doing
 * anything when access is denied. They return -1 after writing a fatal log entry when a step
 * fails. The broadcast method also shares the counters m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastTotalItemsToBeProcess and m_nBCastSentForMarketWatch with the rest of the class.
 */
using System;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using VelviNor;
using TickerPlant_COMEX;
using TickerPlant_PRECIOUSMETAL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Precious Metal

        /// <summary>
        /// Returns 0 when the touchline was delivered or when the user lacks the privilege, and -1
        /// when a lookup or a window's ProcessMessage fails. Callers therefore cannot tell a
        /// privilege skip from a successful delivery.
        /// </summary>
        public short ProcessPRECIOUSMETALTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangesymbol)
        {
            // A result of 0 from IsUserPrivilegesAllowed means access is denied. This is treated
            // as a quiet skip, not an error, so nothing is logged and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, (int)CTickerPlantConstants.TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURES) == 0)
            {
                return 0;
            }
            // Both objects are created fresh on each call. The touchline is filled either by the
            // stored lookup below or by the fallback built from scrip info.
            CTickerPlantPreciousMetalScripInfo objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
            CTickerPlantPreciousMetalTouchline objTickerPlantPreciousMetalTouchline = new CTickerPlantPreciousMetalTouchline();

            // The scrip info is mandatory. Without it there are no identity fields, so no
            // touchline can be built, even as a fallback.
            if (-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(f_nFTCode, f_btExchangesymbol, objTickerPlantPreciousMetalScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALTouchlineScrip()", "  GetPreciousMetalScripInfo() Failed.", (short)CErrorLog.LOG_FATAL);
                return -1;
            }

            // When no touchline is stored for this scrip, a minimal touchline is assembled from
            // the scrip info header and detail. The window then still receives segment,
            // instrument, code and symbols. Price fields keep whatever values the new object was
            // constructed with.
            if (-1 == m_objPRECIOUSMETALDataInfo.GetPRECIOUSMETALTouchlineInfo(f_nFTCode, f_btExchangesymbol, objTickerPlantPreciousMetalTouchline))
            {
                objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The message code is set explicitly to MSG_TOUCHLINE instead of being copied from
                // the scrip info header, so that receivers handle the object as a touchline.
                objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CTickerPlantConstants.TP_MSG_CODE.MSG_TOUCHLINE;
                objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTickerPlantPreciousMetalTouchline.m_nFTCode = objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode;
                // These copies use the source array's length. Buffer.BlockCopy throws
                // ArgumentException if the destination array on the touchline is shorter than the
                // source.
                Buffer.BlockCopy(objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, objTickerPlantPreciousMetalTouchline.m_btExchangeSymbol, 0, objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol.Length);
                Buffer.BlockCopy(objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0, objTickerPlantPreciousMetalTouchline.m_btSymbol, 0, objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol.Length);
                Buffer.BlockCopy(objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion.Length);
            }

            // The description is copied after the branch, so it is set both on a stored touchline
            // and on one built from scrip info.
            Buffer.BlockCopy(objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, objTickerPlantPreciousMetalTouchline.m_btSymbolDescription, 0, objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription.Length);

            // The touchline is passed to windows through its CGeneralMessage base type, which
            // every ProcessMessage call below accepts.
            CGeneralMessage objGeneralMessage = objTickerPlantPreciousMetalTouchline;

            // With a specific window, the target is chosen by comparing its name string. Each
            // check is a separate if, so every branch whose name matches runs, and the first
            // failing ProcessMessage ends the method with -1.
            if (f_objGeneralUIWindow != null)
            {
                // The cast depends on the window name matching the concrete form type. A name that
                // matches on a window of another type would throw InvalidCastException.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuote.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objfrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objfrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                // The parity calculator's ProcessMessage takes only the message, without the
                // second argument passed to the other windows.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

            }
            else
            {
                // With no target window, the message is handed to ProcessOtherWindowMessages,
                // which decides which open windows receive it.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)CErrorLog.LOG_FATAL);
                    return -1;
                }
            }
            // Returns 0 also when the window name matched none of the checks, so an unknown window
            // type is not reported as an error.
            return 0;
        }


        #endregion

        #region COMEX FAO

        /// <summary>
        /// Follows the same flow as the precious metal method, with two differences. Expired
        /// contracts are dropped, and f_nContractType is stamped onto the outgoing touchline.
        /// </summary>
        public short ProcessCOMEXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // The privilege is checked for the COMEX segment and the futures instrument type. A
            // denial returns 0 silently.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantConstants.TP_EXCHANGE_SEGMENTID.COMEX_SEGMENT_ID, (int)CTickerPlantConstants.TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURES) == 0)
            {
                return 0;
            }
            // The expiry status starts as ACTIVE. A scrip whose expiry date is 0 skips the expiry
            // check and is therefore treated as active.
            int nExpiryDate = 0;
            short nExpiryStatus = (short)CCommonFunctions.EXPIRY_STATUS.ACTIVE;
            CTickerPlantCOMEXScripInfo objTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
            CTickerPlantCOMEXTouchline objTickerPlantCOMEXTouchline = new CTickerPlantCOMEXTouchline();

            // The scrip info object is passed by ref, so GetCOMEXFAOScripInfo may replace the
            // instance created above.
            if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref objTickerPlantCOMEXScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "GetCOMEXFAOScripInfo() Failed.", (short)CErrorLog.LOG_FATAL);
                return -1;
            }

            // An expiry date of 0 marks a contract with no expiry to check.
            nExpiryDate = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
            if (nExpiryDate != 0)
            {
                // CheckForExpiry compares the expiry date with m_nTimeStamp for the COMEX segment
                // and writes the result into nExpiryStatus. A return of -1 means the check itself
                // failed.
                if (-1 == CCommonFunctions.CheckForExpiry((int)CTickerPlantConstants.TP_EXCHANGE_SEGMENTID.COMEX_SEGMENT_ID, m_nTimeStamp, nExpiryDate, ref nExpiryStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)CErrorLog.LOG_FATAL);
                    return -1;
                }
                // A contract that is not ACTIVE is skipped, and the method returns 0, not -1. No
                // window gets a message for it, and nothing is logged.
                if (nExpiryStatus != (short)CCommonFunctions.EXPIRY_STATUS.ACTIVE)
                {
                    return 0;
                }
            }

            // When no touchline is stored, one is built from the scrip info as in the precious
            // metal path. It also carries the session indicator and the contract expiry.
            if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, objTickerPlantCOMEXTouchline))
            {
                objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CTickerPlantConstants.TP_MSG_CODE.MSG_TOUCHLINE;
                objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTickerPlantCOMEXTouchline.m_nFTCode = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
                objTickerPlantCOMEXTouchline.m_nSessionIndicator = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator;
                objTickerPlantCOMEXTouchline.m_nContractExpiry = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
                // These copies always move a fixed MAX_SYMBOL or OPTION_TYPE number of bytes. Both
                // the source and destination arrays must be at least that long, or
                // Buffer.BlockCopy throws.
                Buffer.BlockCopy(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, (int)CTickerPlantConstants.CHARACTER_LENGTH.MAX_SYMBOL);
                Buffer.BlockCopy(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, objTickerPlantCOMEXTouchline.m_btOptionType, 0, (int)CTickerPlantConstants.CHARACTER_LENGTH.OPTION_TYPE);

            }

            // The symbol, contract type, precision and strike fields are written on every path. A
            // stored touchline therefore always carries these values from the scrip info and the
            // caller's contract type.
            Buffer.BlockCopy(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, objTickerPlantCOMEXTouchline.m_btSymbol, 0, (int)CTickerPlantConstants.CHARACTER_LENGTH.MAX_SYMBOL);
            objTickerPlantCOMEXTouchline.m_nContractType = f_nContractType;
            // Precision and strike multiplier travel with the message, so receiving windows can
            // scale the strike and price values themselves.
            objTickerPlantCOMEXTouchline.m_nTPPrecision = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision;
            objTickerPlantCOMEXTouchline.m_nStrikePrice = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
            objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier = objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;

            CGeneralMessage objGeneralMessage = objTickerPlantCOMEXTouchline;

            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuote.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objfrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objfrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                // Time and sales and the pivot point calculator are reached only from the COMEX
                // path, not from the precious metal method above.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objfrmTimeSale = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objfrmTimeSale.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip", " ProcessMessage() for TimeNSelles Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                // The tick watch window is dispatched only under an ACTIVE expiry status. The
                // other window checks above do not depend on the status.
                if (nExpiryStatus == (short)CCommonFunctions.EXPIRY_STATUS.ACTIVE)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objfrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objfrmScripWatch.ProcessMessage(objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)CErrorLog.LOG_FATAL);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // With no target window, delivery goes through ProcessOtherWindowMessages, as in
                // the precious metal method.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)CErrorLog.LOG_FATAL);
                    return -1;
                }
            }
            return 0;
        }

        #endregion

        #region COMEX FAO
        /// <summary>
        /// Each element of the list must be a tagInfoFeedCOMEXFAOProfileReq. For every scrip, the
        /// key's instance bookkeeping is updated first. The scrip is added to the outgoing request
        /// only when nInstanceStatus stays 0. f_nControlBCastType selects between the unload path
        /// and the touchline paths.
        /// </summary>
        private short ProcessCOMEXFAOCntrlBCast(ArrayList f_objCOMEXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the COMEX futures privilege, no instances are recorded and no request is
            // sent. The call returns 0.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantConstants.TP_EXCHANGE_SEGMENTID.COMEX_SEGMENT_ID, (int)CTickerPlantConstants.TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURES) == 0)
            {
                return 0;
            }
            // nDataCount counts records in the current network batch, and nScripCount counts
            // elements consumed from the list. nUserListCount is compared with nScripCount to
            // detect the last element, which forces a flush.
            int nDataCount = 0;
            int nScripCount = 0;
            int nUserListCount = f_objCOMEXFAOTouchlineProfileData.Count;
            short nInstanceStatus = 0;
            // One request object is reused for every batch. Its header and record array are
            // recreated whenever nDataCount is 0, at the start of each batch.
            tagInfoFeedCOMEXFAOCntrlBCastReqMsg objSendCtrlBCastRequest = new tagInfoFeedCOMEXFAOCntrlBCastReqMsg();

            foreach (Object objCOMEXData in f_objCOMEXFAOTouchlineProfileData)
            {
                // This is a class-level counter, not a local one. It is compared with
                // m_nBCastTotalItemsToBeProcess at the end of each iteration to decide whether
                // throttling is still needed.
                m_nBCastProcessedItems++;
                // A list element of any other type makes this cast throw InvalidCastException.
                tagInfoFeedCOMEXFAOProfileReq objCOMEXFAOData = (tagInfoFeedCOMEXFAOProfileReq)objCOMEXData;
                // A new batch starts here. The header is rebuilt and given one message code for
                // unload requests and another for all other request types.
                if (nDataCount == 0)
                {
                    objSendCtrlBCastRequest.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objSendCtrlBCastRequest.InfoFeedMsgHeader.InstrumentType = (int)CTickerPlantConstants.TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURES;
                    objSendCtrlBCastRequest.InfoFeedMsgHeader.SegmentId = (int)CTickerPlantConstants.TP_EXCHANGE_SEGMENTID.COMEX_SEGMENT_ID;
                    if (f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_UNLOAD)
                        objSendCtrlBCastRequest.InfoFeedMsgHeader.MsgCode = 10021;
                    else
                        objSendCtrlBCastRequest.InfoFeedMsgHeader.MsgCode = 10242;
                    // Batches are flushed at 20 records. Writes at indices 0 to 19 therefore need
                    // this array length to be at least 20.
                    objSendCtrlBCastRequest.COMEXFAOProfileReq = new tagInfoFeedCOMEXFAOProfileReq[(int)CTickerPlantConstants.TP_ARRAY_LENGTH.UNLOAD_CTRL_BCAST_REQ_ARRAY_LENGTH];
                }
                String strKey = "";
                // The key combines segment, instrument type, FTCode and exchange symbol, and it
                // identifies the scrip in the control broadcast monitor. A failure here aborts the
                // whole call with -1, even if earlier batches were already sent.
                if (-1 == CCOMEXFAOTouchlineDetail.CreateKey((int)CTickerPlantConstants.TP_EXCHANGE_SEGMENTID.COMEX_SEGMENT_ID, (int)CTickerPlantConstants.TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURES, objCOMEXFAOData.FTCode, objCOMEXFAOData.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOCntrlBCast()", " CCOMEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LOG_FATAL);
                    return -1;
                }
                // For remove-with-LTP and unload requests, a scrip whose key is not registered as
                // a fixed broadcast is counted in m_nBCastSentForMarketWatch.
                if ((f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_TOUCHLINE_REMOVE_WITH_LTP) || (f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_UNLOAD))
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // The status is reset for each scrip. Only a status that is still 0 after the
                // branches below puts the scrip into the network request.
                nInstanceStatus = 0;
                // Before an unload, any touchline instances on the key are removed first, but only
                // when the key has no market depth instances. Fixed instances are removed with the
                // remove-with-LTP type. Non-fixed instances are removed with the plain touchline
                // type only when no fixed instances exist.
                if (f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_UNLOAD)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nMarketDepthInstancesCount = 0;
                        if (objControlBCastDetail != null)
                        {
                            objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthInstancesCount);
                        }
                        if ((nMarketDepthInstancesCount == 0) && (objControlBCastDetail != null))
                        {
                            int nInstanceCount = 0;
                            //Get count of instance key from fixed count instance array list.
                            objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);
                            if (nInstanceCount > 0)
                            {
                                ArrayList objSendRequestDataDel = new ArrayList();
                                objSendRequestDataDel.Add(strKey);
                                // m_bIsMDAddSent is raised only for the duration of the nested
                                // delete request and is lowered right after it.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessCOMEXFAODelBCastRequest(objSendRequestDataDel, (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_TOUCHLINE_REMOVE_WITH_LTP);
                                // When exactly one fixed instance was removed, one more market
                                // watch broadcast is counted.
                                if (nInstanceCount == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // nInstanceCount is reused here. GetNonFixedInstancesCount
                                // overwrites the fixed count, which was 0 on this branch.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                if (nInstanceCount > 0)
                                {
                                    ArrayList objSendRequestDataDel = new ArrayList();
                                    objSendRequestDataDel.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessCOMEXFAODelBCastRequest(objSendRequestDataDel, (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_TOUCHLINE);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }
                    // The unload instance is registered after any deletes.
                    // CheckAndAddScripInstances sets nInstanceStatus, and a nonzero status keeps
                    // this scrip out of the batch.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)CTickerPlantConstants.TP_APPLICATION_TYPE.TERMINAL_APP_TYPE, ref nInstanceStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                }
                // Plain touchline and remove-with-LTP requests register their instance, and they
                // can be held back by nInstanceStatus just like unloads.
                if (f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_TOUCHLINE || f_nControlBCastType == (int)CTickerPlantConstants.TP_BROADCAST_REQUEST_TYPES.CONTROL_BROADCAST_TOUCHLINE_REMOVE_WITH_LTP) //Normal touchline instance
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)CTickerPlantConstants.TP_APPLICATION_TYPE.TERMINAL_APP_TYPE, ref nInstanceStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)CErrorLog.LOG_FATAL);
                        return -1;
                    }
                    //Check broadcast request for Market Depth
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nMktDepthInstancesCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMktDepthInstancesCount);
                        if (nMktDepthInstancesCount > 0)
                        {
                            nInstanceStatus = (short)CTickerPlantConstants.TP_MSG_STATUS.MKT_DEPTH_INSTANCES_EXIST;
                        }
                    }
                }
                // Only scrips with a status of 0 consume a slot in the batch. Skipped scrips still
                // advance nScripCount.
                if (nInstanceStatus == 0)
                {
                    // The destination is MAX_SYMBOL bytes, and the copy uses the source length. An
                    // exchange symbol longer than MAX_SYMBOL makes Buffer.BlockCopy throw.
                    objSendCtrlBCastRequest.COMEXFAOProfileReq[nDataCount].ExchangeSymbol = new byte[(int)TickerPlant_Common.CTickerPlantConstants.CHARACTER_LENGTH.MAX_SYMBOL];
                    objSendCtrlBCastRequest.COMEXFAOProfileReq[nDataCount].FTCode = objCOMEXFAOData.FTCode;
                    Buffer.BlockCopy(objCOMEXFAOData.ExchangeSymbol, 0, objSendCtrlBCastRequest.COMEXFAOProfileReq[nDataCount].ExchangeSymbol, 0, objCOMEXFAOData.ExchangeSymbol.Length);
                    nDataCount++;  //increment count in network structure
                    m_nBCastSentItems++;
                }
                nScripCount++; //increment scrip count from user list
                // A batch is flushed at 20 records or at the last list element. For example, 45
                // scrips with a status of 0 are sent as three messages of 20, 20 and 5 records.
                // When the trailing scrips were all skipped, nDataCount is 0 and nothing extra is
                // sent.
                if (((nDataCount) >= 20) || (nScripCount) >= (nUserListCount))
                {
                    //send network message
                    if (nDataCount > 0)
                    {
                        objSendCtrlBCastRequest.NoOfRecords = nDataCount;
                        // The length is the full marshalled struct size, minus the unused array
                        // slots, plus the records actually filled. With struct size S, record size
                        // R, array length L and n records, it is S - L*R + n*R. This trims the
                        // array down to n entries.
                        objSendCtrlBCastRequest.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCOMEXFAOCntrlBCastReqMsg()) - (((int)TickerPlant_Common.CTickerPlantConstants.TP_ARRAY_LENGTH.UNLOAD_CTRL_BCAST_REQ_ARRAY_LENGTH) * Marshal.SizeOf(new tagInfoFeedCOMEXFAOProfileReq())) + (objSendCtrlBCastRequest.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCOMEXFAOProfileReq()));
                        // The byte buffer is sized to the trimmed length, so
                        // ConvertHostMsgToNetworkMsg writes only the header and the n filled
                        // records.
                        byte[] arrNWBroadcastStructArray = new Byte[objSendCtrlBCastRequest.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objSendCtrlBCastRequest, ref arrNWBroadcastStructArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)CErrorLog.LOG_FATAL);
                            return -1;
                        }
                        int nCommCliMsgType = (int)CTickerPlantConstants.TP_COMMCLIENT_MSG_TYPE.TP_COMM_CTRL_MESSAGE;
                        // When the comm client connection is not open, the batch is dropped
                        // without a log entry. The method carries on and can still return 0.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == (short)CCommonFunctions.CONNECTION_TYPES.OPEN)
                            if (-1 == SendMessageToCommCliInterface(nCommCliMsgType, arrNWBroadcastStructArray, arrNWBroadcastStructArray.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)CErrorLog.LOG_FATAL);
                                return -1;
                            }
                    }
                    // The count is reset after every flush, whether or not anything was sent. The
                    // next scrip then starts a new header and array.
                    nDataCount = 0;  //initialize count variable to 0
                }
                
                // Throttling sleeps the calling thread for 100 ms once 20 records have been queued
                // and more items remain overall. m_nBCastSentItems counts queued records, not
                // network messages, and it is reset only here.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 after the whole list has been processed. This includes the case where the
            // connection was closed and no batch was sent.
            return 0;
        }
        #endregion
    }
}
