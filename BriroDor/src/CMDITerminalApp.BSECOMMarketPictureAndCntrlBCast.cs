/*
 * Takes BSECOM broadcast data in two ways. ProcessBSECOMMarketPictureScrip checks privilege and
 * expiry, builds a market picture detail from the stored scrip data, and passes it to the given UI
 * window, or to ProcessOtherWindowMessages when none is given; open-interest processing runs after
 * that. ProcessBSECOMCntrlBCast walks a list of profile requests and registers each scrip key with
 * m_objControlBCastMonitor. It packs the requests that still need sending into control messages of
 * at most 20 records, then converts and sends them while the connection is open. The pacing
 * counters m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastTotalItemsToBeProcess are fields,
 * so their values carry over from one call to the next.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_BSECOM;
using TickerPlant_Global;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// ProcessBSECOMMarketPictureScrip.
        /// This function will process the received BSECOM contracts from the BCast receiver
        /// </summary>
        public short ProcessBSECOMMarketPictureScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nScripCode, byte[] l_btInstrument,
                byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType, int f_nInstrumentType)
        {
            // Each handled failure is logged and returns FUNCTION_FAILURE. Any exception thrown
            // inside the try is swallowed, and the method then returns ERROR_NONE.
            try
            {
                // A missing privilege for this instrument type is not an error: the contract is
                // dropped and ERROR_NONE is returned.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CConstants.LORVADEX_BSECOM, f_nInstrumentType) == (short)CConstants.FEATURE_NOT_AVAILABLE)
                    return (short)CConstants.ERROR_NONE;

                // nValidSeries starts at 1 and CheckForExpiry may overwrite it by ref. A -1 return
                // from the call is a failure, which is separate from the series being reported as
                // not valid.
                short nValidSeries = 1;
                if (-1 == CCommonFunctions.CheckForExpiry((int)CConstants.LORVADEX_BSECOM, m_nTimeStamp, f_nExpiryDate, ref nValidSeries))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.", (short)CConstants.ERROR_IN_METHOD);
                    return (short)CConstants.FUNCTION_FAILURE;
                }
                // A value of 0 drops the contract quietly. Any other value goes on, but Tick Watch
                // below requires exactly 1.
                if (nValidSeries == 0)
                    return (short)CConstants.ERROR_NONE;
                // Both objects are created new on each call. The detail is only filled from stored
                // data in the BSECOM_EQUITY case. For any other instrument type it reaches the
                // windows with only m_nContractType set.
                CTickerPlantBSECOMScripInfo objBSECOMScripInfo = new CTickerPlantBSECOMScripInfo();
                CTickerPlantBSECOMMarketPictureDetail objBSECOMMarketPictureDetail = new CTickerPlantBSECOMMarketPictureDetail();

                // BSECOM_EQUITY is the only case, and there is no default branch, so other
                // instrument types skip straight to setting the contract type.
                switch (f_nInstrumentType)
                {
                    case (int)CConstants.BSECOM_EQUITY:
                        {
                            // The scrip lookup must succeed, because every field copied below
                            // comes from objBSECOMScripInfo.
                            if (-1 == m_objBSECOMDataInfo.GetBSECOMScrip(f_nFTCode, f_nScripCode, l_btInstrument, f_btSymbol,
                                                                          f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref objBSECOMScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMFAOTouchlineScrip()",
                                           " GetBSECOMFAOScrip() Failed.", (short)CConstants.ERROR_IN_METHOD);
                                return (short)CConstants.FUNCTION_FAILURE;
                            }
                            // When the market picture lookup returns -1, the detail is built from
                            // the scrip info instead. It gets the segment, instrument type and
                            // length from the scrip header, and its message code is set to
                            // BSECOM_EQ_MARKETPICTURE, so the windows still receive a message that
                            // carries the scrip identity.
                            if (-1 == m_objBSECOMDataInfo.GetBSECOMMarketPictureRecord(f_nFTCode, f_nScripCode, l_btInstrument,
                                                       f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objBSECOMMarketPictureDetail))
                            {
                                objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nSegmentId = objBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                                objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nInstrumentType = objBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBSECOMEquityMsg.BSECOM_EQ_MARKETPICTURE;
                                objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgLength = objBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                                objBSECOMMarketPictureDetail.m_nFTCode = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                                objBSECOMMarketPictureDetail.m_nExpiryDate = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
                                objBSECOMMarketPictureDetail.m_nScripCode = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nScripCode;
                                objBSECOMMarketPictureDetail.m_nStrikePrice = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
                                objBSECOMMarketPictureDetail.m_btSymbol = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol;
                                // The copy lengths 3, 13 and 7 are fixed. If a source or
                                // destination array is shorter, Buffer.BlockCopy throws
                                // ArgumentException, which the outer catch turns into ERROR_NONE.
                                Buffer.BlockCopy(objBSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, objBSECOMMarketPictureDetail.m_btOptionType, 0, 3);
                                Buffer.BlockCopy(objBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, objBSECOMMarketPictureDetail.m_btSymbol, 0, 13);
                                Buffer.BlockCopy(objBSECOMScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName, 0, objBSECOMMarketPictureDetail.m_btInstrumentType, 0, 7);
                            }
                            // Lot size, price quotation quantity and the 26-byte quotation unit
                            // are always taken from the scrip info, whether or not the market
                            // picture record was found.
                            objBSECOMMarketPictureDetail.m_nMarketLot = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nLotSize;
                            objBSECOMMarketPictureDetail.m_nPriceQuotationQty = objBSECOMScripInfo.m_objTickerPlantScripDetail.m_nPriceQuotationQty;
                            Buffer.BlockCopy(objBSECOMScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, objBSECOMMarketPictureDetail.m_btPriceQuotationUnit, 0, 26);
                            break;
                        }
                }
                // The caller's contract type is stamped onto every message, whatever the
                // instrument type.
                objBSECOMMarketPictureDetail.m_nContractType = f_nContractType;
                // Every window's ProcessMessage takes the base CGeneralMessage type, so the detail
                // is passed as that type.
                CGeneralMessage objGeneralMessage = objBSECOMMarketPictureDetail;
                // With a target window, the message is routed by window name. Without one,
                // ProcessOtherWindowMessages handles it.
                if (f_objGeneralUIWindow != null)
                {
                    // The window-name checks are separate ifs, not else-if. Each one compares
                    // against a form's static name string, and the cast assumes that a matching
                    // name means the window is that form type.
                    if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                    {
                        CfrmArbitrageWatch objValuationForm = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                    "ProcessMessage() for Arbitrage Watch Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                    {
                        CFrmMarketDepth objValuationForm = (CFrmMarketDepth)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                    "  ProcessMessage() for Market Depth Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                    {
                        CfrmMarketWatch objValuationForm = (CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                    "  ProcessMessage() for Market Watch Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                    {
                        CFrmGetQuotes objValuationForm = (CFrmGetQuotes)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                 " ProcessMessage() for Get Quote Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                    {
                        CFrmSelectChart objValuationForm = (CFrmSelectChart)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                    " ProcessMessage() for Normal Chart Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        CFrmPerformanceChart objValuationForm = (CFrmPerformanceChart)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                    " ProcessMessage() for Performance Chart Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                    {
                        CFrmCustomIndexChart objValuationForm = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                    " ProcessMessage() for Custom Index Chart Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        CFrmPivotPointCalculator objValuationForm = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                         " ProcessMessage() for Pivot Point Calculator Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                    {
                        CFrmTimeSales objValuationForm = (CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                       " ProcessMessage() for TimeAndSales Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                    {
                        CFrmOptionCalculator objValuationForm = (CFrmOptionCalculator)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                       " ProcessMessage() for TimeSales Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    // Tick Watch is the only window that also requires nValidSeries to be exactly
                    // 1.
                    if (nValidSeries == 1 && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objValuationForm = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objValuationForm.ProcessMessage(objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip",
                                    " ProcessMessage() for Tick Watch Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                }
                else
                {
                    // A null window sends the message to ProcessOtherWindowMessages with 0 as its
                    // second argument, the same value the per-window calls pass.
                    if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                 "  ProcessOtherWindowMessages() Failed.", (short)CConstants.ERROR_IN_METHOD);
                        return (short)CConstants.FUNCTION_FAILURE;
                    }
                }
                // Open-interest processing runs after display on both the window path and the
                // null-window path. Its failure fails the whole call, even though the display has
                // already been updated.
                if (-1 == ProcessBSECOMOpenInterestScrip(f_objGeneralUIWindow, f_nFTCode, f_nScripCode, l_btInstrument,
                          f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nInstrumentType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMMarketPictureScrip()",
                                "  ProcessOtherWindowMessages() Failed.", (short)CConstants.ERROR_IN_METHOD);
                    return (short)CConstants.FUNCTION_FAILURE;
                }
            }
            catch (Exception) { }
            // This return is reached both on success and after any caught exception.
            return (short)CConstants.ERROR_NONE;
        }

        /// <summary>
        /// Sends subscription requests for a list of profile items. f_nControlBCastType selects the
        /// handling: ADD_SCRIP_MKTDPTH_PERFORMANCE, ADD_SCRIP_MKTDPTH or ADD_SCRIP_NON_MKTDPTH each
        /// register instances with the monitor. Any other value registers nothing and leaves
        /// nBCastAlreadySent at 0, so every item is queued.
        /// </summary>
        private short ProcessBSECOMCntrlBCast(ArrayList f_objBSECOMFAOTouchlineProfileData, short f_nControlBCastType)
        {
            try
            {

                // The privilege is checked once, against BSECOM_EQUITY, whatever the items are.
                // Without it the whole list is skipped with ERROR_NONE.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CConstants.LORVADEX_BSECOM, (int)CConstants.BSECOM_EQUITY) == (short)CConstants.FEATURE_NOT_AVAILABLE)
                    return (short)CConstants.ERROR_NONE;

                // nCountForPerformanceToSend counts items handled in this call, whether queued or
                // skipped. It reaching nDataProcessedCount marks the last item, which forces the
                // final partial batch to be sent. An empty list never enters the loop and sends
                // nothing.
                int nCountForPerformanceToSend = 0;
                int nControlBCastRecordsCount = 0;
                int nDataProcessedCount = f_objBSECOMFAOTouchlineProfileData.Count;
                short nBCastAlreadySent = 0;

                // A single message object is reused for every batch. Its header and record array
                // are rebuilt whenever the batch count is back at 0.
                tagInfoFeedBSECOMCntrlBCastReqMsg objBCastControlMsg = new tagInfoFeedBSECOMCntrlBCastReqMsg();

                // Each element is cast to tagInfoFeedBSECOMProfileReq. An element of another type
                // throws InvalidCastException, which ends the loop through the catch.
                foreach (tagInfoFeedBSECOMProfileReq objProfileReq in f_objBSECOMFAOTouchlineProfileData)
                {
                    m_nBCastProcessedItems++;
                    
                    // At the start of each batch, the message code is BSECOM_CNTRL_MD_ADD only for
                    // ADD_SCRIP_MKTDPTH_PERFORMANCE. Every other type uses
                    // BSECOM_CNTRL_NON_FIXED_ADD.
                    if (nControlBCastRecordsCount == 0)
                    {
                        objBCastControlMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        objBCastControlMsg.InfoFeedMsgHeader.InstrumentType = (int)CConstants.BSECOM_EQUITY;
                        objBCastControlMsg.InfoFeedMsgHeader.SegmentId = (int)CConstants.LORVADEX_BSECOM;
                        if (f_nControlBCastType == (short)CConstants.ADD_SCRIP_MKTDPTH_PERFORMANCE)
                            objBCastControlMsg.InfoFeedMsgHeader.MsgCode = (int)CBSECOMCommonMessageCode.BSECOM_CNTRL_MD_ADD;
                        else
                            objBCastControlMsg.InfoFeedMsgHeader.MsgCode = (int)CBSECOMCommonMessageCode.BSECOM_CNTRL_NON_FIXED_ADD;
                        // The array has 50 slots, but a batch is flushed at 20, so at most 20
                        // slots are ever filled.
                        objBCastControlMsg.BSECOMProfileReq = new tagInfoFeedBSECOMProfileReq[50];
                    }

                    String sKey = "";
                    // The key is built from the item's identity fields. It is trimmed each time it
                    // is used for the monitor and its hash table.
                    if (-1 == CBSECOMMarketPictureDetail.CreateKey((int)CConstants.LORVADEX_BSECOM, (int)CConstants.BSECOM_EQUITY, objProfileReq.FTCode, objProfileReq.ScripCode, objProfileReq.Instrument,
                                                                                    objProfileReq.Symbol, objProfileReq.ExpiryDate, objProfileReq.StrikePrice, objProfileReq.OptionType, ref sKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMCntrlBCast()",
                                     "CBSECOMMarketPictureDetail.CreateKey() Failed", (short)CConstants.ERROR_IN_METHOD);
                        return (short)CConstants.FUNCTION_FAILURE;
                    }

                    // For both market depth types, m_nBCastSentForMarketWatch is incremented when
                    // IsKeyExistForFixedBCast returns 0, before any registration happens.
                    if (f_nControlBCastType == (short)CConstants.ADD_SCRIP_MKTDPTH || f_nControlBCastType == (short)CConstants.ADD_SCRIP_MKTDPTH_PERFORMANCE)
                    {
                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim()) == 0)
                            m_nBCastSentForMarketWatch++;
                    }
                    // The flag is reset for each item. CheckAndAddScripInstances may set it by
                    // ref, and it decides whether the item is queued.
                    nBCastAlreadySent = 0;
                    // For the performance type, a key that is already monitored but has no market
                    // depth instances first has its existing subscription deleted. Fixed instances
                    // are deleted with DEL_SCRIP_NON_MKTDEPTH. Failing those, non-fixed instances
                    // are deleted with DEL_SCRIP_MKTDPTH. The item is then registered below.
                    if (f_nControlBCastType == (short)CConstants.ADD_SCRIP_MKTDPTH_PERFORMANCE)
                    {
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(sKey.Trim()))
                        {
                            CControlBCastDetail objBCastMonitorData = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[sKey.Trim()];
                            int nValueCount = 0;
                            objBCastMonitorData.GetMarketDepthInstancesCount(ref nValueCount);
                            if (nValueCount == 0 && objBCastMonitorData != null)
                            {
                                // nValueCount is reused here and now holds the fixed-instance
                                // count.
                                objBCastMonitorData.GetFixedInstancesCount(ref nValueCount);
                                if (nValueCount > 0)
                                {
                                    ArrayList objDelProfile = new ArrayList();
                                    objDelProfile.Add(sKey);
                                    // m_bIsMDAddSent is true only for the length of the delete
                                    // call and is cleared right after it. The delete's return
                                    // value is not checked.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessBSECOMDelBCastRequest(objDelProfile, (int)CConstants.DEL_SCRIP_NON_MKTDEPTH);
                                    // When exactly one fixed instance was removed, the market
                                    // watch counter is incremented.
                                    if (nValueCount == 1)
                                        m_nBCastSentForMarketWatch++;
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    objBCastMonitorData.GetNonFixedInstancesCount(ref nValueCount);
                                    if (nValueCount > 0)
                                    {
                                        ArrayList objFixedDelProfile = new ArrayList();
                                        objFixedDelProfile.Add(sKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessBSECOMDelBCastRequest(objFixedDelProfile, (int)CConstants.DEL_SCRIP_MKTDPTH);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                        // One instance of the performance type is registered for the key. A -1
                        // return aborts the whole list, including any records already queued in
                        // the current batch.
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(sKey.Trim(), f_nControlBCastType, 1, ref nBCastAlreadySent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMCntrlBCast()",
                                    "CheckAndAddScripInstances() Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                    }
                    if (f_nControlBCastType == (short)CConstants.ADD_SCRIP_MKTDPTH || f_nControlBCastType == (short)CConstants.ADD_SCRIP_NON_MKTDPTH)
                    {
                        // For these two types, the instance is registered before the market depth
                        // check below, so the count includes this request.
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(sKey.Trim(), f_nControlBCastType, 1, ref nBCastAlreadySent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMCntrlBCast()",
                                  " CheckAndAddScripInstances() Failed.", (short)CConstants.ERROR_IN_METHOD);
                            return (short)CConstants.FUNCTION_FAILURE;
                        }
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(sKey.Trim()))
                        {
                            CControlBCastDetail objBCastMonitorData = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[sKey.Trim()];
                            int nValueCount = 0;
                            objBCastMonitorData.GetMarketDepthInstancesCount(ref nValueCount);
                            // The key already has a market depth subscription, which carries the
                            // data this request needs. Nothing is queued for it. The item still
                            // counts toward the end-of-list total. Only the last item reaches the
                            // flush check below; earlier ones skip it.
                            if (nValueCount > 0 && nCountForPerformanceToSend + 1 < nDataProcessedCount)
                            {
                                nCountForPerformanceToSend++;
                                continue;
                            }
                            // This is the last item and the key already has market depth. It is
                            // marked as already sent so it is not queued, but it still reaches the
                            // flush check, so records queued earlier in the batch go out.
                            if (nValueCount > 0)
                                nBCastAlreadySent = 1;
                        }
                    }
                    // The item is copied into the next free slot with fresh fixed-size arrays of
                    // 7, 3 and 13 bytes. BlockCopy uses the source length, so a source array
                    // longer than its slot throws.
                    if (nBCastAlreadySent == 0)
                    {
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].FTCode = objProfileReq.FTCode;
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].Instrument = new byte[7];
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].ScripCode = objProfileReq.ScripCode;
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].OptionType = new byte[3];
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].Symbol = new byte[13];
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].StrikePrice = objProfileReq.StrikePrice;
                        objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].ExpiryDate = objProfileReq.ExpiryDate;
                        Buffer.BlockCopy(objProfileReq.OptionType, 0, objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].OptionType, 0, objProfileReq.OptionType.Length);
                        Buffer.BlockCopy(objProfileReq.Symbol, 0, objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].Symbol, 0, objProfileReq.Symbol.Length);
                        Buffer.BlockCopy(objProfileReq.Instrument, 0, objBCastControlMsg.BSECOMProfileReq[nControlBCastRecordsCount].Instrument, 0, objProfileReq.Instrument.Length);
                        nControlBCastRecordsCount++;
                        // m_nBCastSentItems counts only queued items and drives the pacing sleep
                        // below.
                        m_nBCastSentItems++;
                    }
                    // Every item that gets this far is counted, whether it was queued or not.
                    nCountForPerformanceToSend++;

                    // A batch is sent once 20 records are queued, or at the last item. For
                    // example, 45 items that all need sending go out as batches of 20, 20 and 5,
                    // the last at item 45.
                    if (nControlBCastRecordsCount >= 20 || nCountForPerformanceToSend >= nDataProcessedCount)
                    {
                        // A batch with no queued records, where every item was already sent,
                        // produces no message, but the count is still reset.
                        if (nControlBCastRecordsCount > 0)
                        {
                            objBCastControlMsg.NoOfRecords = nControlBCastRecordsCount;
                            // The length is the full structure size minus all 50 record slots,
                            // plus the slots actually filled. With 5 records, that is the
                            // structure size less 45 record sizes. The network buffer is allocated
                            // to exactly this length.
                            objBCastControlMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedBSECOMCntrlBCastReqMsg())
                                                                             - (50 * Marshal.SizeOf(new tagInfoFeedBSECOMProfileReq()))
                                                                             + (objBCastControlMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedBSECOMProfileReq()));
                            byte[] bNetMessage = new byte[objBCastControlMsg.InfoFeedMsgHeader.MsgLength];
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBCastControlMsg, ref bNetMessage))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()",
                                        "ConvertHostMsgToNetworkMsg() Failed.", (short)CConstants.ERROR_IN_METHOD);
                                return (short)CConstants.FUNCTION_FAILURE;
                            }
                            // If the connection is not open, the short-circuit skips the send. The
                            // batch is dropped without an error, and processing goes on.
                            if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == (short)CConstants.CONNECTION_OPEN &&
                                -1 == SendMessageToCommCliInterface((int)CConstants.INFOFEED_REQ_BCAST_DATA, bNetMessage, bNetMessage.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()",
                                         "SendMessageToCommCliInterface() Failed.", (short)CConstants.ERROR_IN_METHOD);
                                return (short)CConstants.FUNCTION_FAILURE;
                            }
                        }
                        // The count is reset after every flush, so the next item starts a new
                        // header and record array.
                        nControlBCastRecordsCount = 0;
                    }
                    // Once 20 items have been queued since the last pause, and the field totals
                    // show more items remain, the calling thread sleeps 100 ms and the sent
                    // counter restarts. These counters are fields, so the pacing spans calls.
                    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            catch (Exception) { }
            // As in ProcessBSECOMMarketPictureScrip, a caught exception also ends up here and
            // returns ERROR_NONE.
            return (short)CConstants.ERROR_NONE;
        }
    }
}
