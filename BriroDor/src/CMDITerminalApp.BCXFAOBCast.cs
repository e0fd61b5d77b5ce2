/*
 * Handles BCXFAO broadcast traffic for the terminal form in three connected paths.
 * ProcessBCXFAOTouchlineScrip builds a market-picture message for one scrip from the local data
 * store. It hands that message to the matching UI window, or to ProcessOtherWindowMessages when no
 * window is given, and then runs open-interest processing for the same scrip.
 * ProcessBCXFAOCntrlBCast and ProcessBCXFAODelBCastRequest pack subscribe and unsubscribe records
 * into batches of at most 20 and send each batch while the connection is open. Both also keep
 * m_objControlBCastMonitor instance counts and the shared counters m_nBCastSentForMarketWatch,
 * m_nBCastProcessedItems and m_nBCastSentItems up to date. The two batch methods call each other
 * during service-lost handling, using m_bIsMDAddSent to tell the delete path that the call is
 * nested.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_USE;

namespace BriroDor
{
    public partial class CMDITerminalApp:System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 on success and also when the user lacks the privilege, so a denied scrip is
        /// skipped quietly. Returns -1 after logging to file when a lookup, a window's
        /// ProcessMessage, other-window dispatch or open-interest processing fails. Each failure
        /// stops the remaining steps.
        /// </summary>
        public short ProcessBCXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice,int f_nContractType,int f_nInstrumentTYpe)
        {

            // The privilege check is keyed on the BCXFAO module id and the caller's instrument
            // type, before any object is allocated.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId, f_nInstrumentTYpe) == 0)
            {
                return 0;
            }

            // objGeneralMessage is only filled by the FUTURE_FUTURE case below; for other
            // instrument types it is still null when the dispatch code runs.
            CGeneralMessage objGeneralMessage = null;
            CTickerPlantBCXFAOScripInfo objScripInfo = new CTickerPlantBCXFAOScripInfo();
            CTickerPlantBCXFAOMarketPictureInfo objMarketPictureInfo;
          
            // The switch selects which message type to build; only FUTURE_FUTURE has a case here.
            switch (f_nInstrumentTYpe)
            {

                case (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE:

                    {
                        objMarketPictureInfo = new CTickerPlantBCXFAOMarketPictureInfo();
                        // Scrip info is required: without it there is no instrument detail to
                        // copy, so the whole call fails.
                        if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, objScripInfo))
                        {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", " GetBCXFAOScripInfo() Failed.", CLogger.FILE_ONLY);
                            return -1;
                        }
                        // A -1 from the market-picture lookup is not treated as an error. The
                        // header and the FT code and asset token are seeded from the scrip info
                        // instead, with the message code forced to MarketPicture, so windows still
                        // receive a well-formed message with no price data yet.
                        if (-1 == m_objBCXFAODataInfo.GetBCXFAOMarketPictureInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, objMarketPictureInfo))
                        {
                            objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                            objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                            objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CInfoFeed_E_MsgCode.MarketPicture;
                            objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength = objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                            objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode;
                            objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken;
                        }
                        // These fields are copied from the scrip info on both branches, so they
                        // reflect the scrip master even when a stored market picture was found.
                        objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId;
                        objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice;
                        objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate;
                        // Fixed lengths of 7, 3 and 11 bytes match the sizes used for these fields
                        // in the profile records below. Buffer.BlockCopy throws if either array is
                        // shorter than the count.
                        Buffer.BlockCopy(objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName, 0, 7);
                        Buffer.BlockCopy(objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType, 0, 3);
                        Buffer.BlockCopy(objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol, 0, 11);
                        // Contract type comes from the caller, not from the stored scrip info.
                        objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nContractType = f_nContractType;
                        // The market lot shown to windows is taken from the scrip's quantity
                        // multiplier.
                        objMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nMarketLot = objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier;
                        objGeneralMessage = objMarketPictureInfo;
                        break;

                    }


            }
            // With a target window, the message goes only to that window. Each name test is a
            // separate if, so every comparison runs, and the first ProcessMessage failure returns
            // -1.
            if (f_objGeneralUIWindow != null)
            {
                // The window is identified by comparing its name string with each form's static
                // name before casting, so the cast matches the form that owns that name.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepth.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                      CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatch.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                      CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuotes.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objSelectChart.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objTimeSales.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objPivotCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objPivotCalculator.ProcessMessage(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                    {
                      CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                // The parity calculator's ProcessMessage takes no message-source argument, unlike
                // the other forms.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    if (-1 == objParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message is passed to ProcessOtherWindowMessages with
                // the touchline source code instead.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, CLowLatencySocketConst.CLOW_LATENCY_TOUCHLINE_SCRIP))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CLogger.FILE_ONLY);
                    return -1;
                }
            }

            // Open interest is processed only after the touchline message was delivered without
            // error, using the same window and scrip identity.
            if (-1 == ProcessBCXFAOOpenInterestScrip(f_objGeneralUIWindow, f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice))
            {
               CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", CLogger.FILE_ONLY);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Sends subscription requests for a list of tagInfoFeedBCXFAOProfileReq items and records
        /// each key in the control-broadcast monitor. f_nControlBCastType selects fixed, non-fixed
        /// or service-lost handling. Returns 0 on success or when the privilege is missing, and -1
        /// on the first failure. Batches already sent by then stay sent.
        /// </summary>
        short ProcessBCXFAOCntrlBCast(System.Collections.ArrayList f_objBCXFAOMarketPictureInfoProfileData,short f_nControlBCastType)
        {
            // The privilege check always uses FUTURE_FUTURE, whatever instruments the list holds.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId, (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE) == 0)
            {
                return 0;
            }
            int nRecordFilled = 0;
            int nTempRecordFilled = 0;
            // nTotalRecs marks the end of input, so a partly filled last batch is still flushed.
            int nTotalRecs = f_objBCXFAOMarketPictureInfoProfileData.Count;
            short nMarketDepthInstSubscribed = 0;
            // One message object is reused for every batch; its header and record array are
            // recreated each time a new batch starts.
            tagInfoFeedBCXFAOCntrlBCastReqMsg objBCXFAOProfileReq = new tagInfoFeedBCXFAOCntrlBCastReqMsg();
            tagInfoFeedBCXFAOProfileReq objBCXFAOProfileRequest;
            string strKey = "";
            foreach (object objRequest in f_objBCXFAOMarketPictureInfoProfileData)
            {
                m_nBCastProcessedItems++;
                objBCXFAOProfileRequest = (tagInfoFeedBCXFAOProfileReq)objRequest;
                // nTempRecordFilled is 0 at the start and after every flush, so each batch starts
                // with a fresh header and a fresh 50-slot array.
                if (nTempRecordFilled == 0)
                {
                    objBCXFAOProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objBCXFAOProfileReq.InfoFeedMsgHeader.InstrumentType = (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE;
                    objBCXFAOProfileReq.InfoFeedMsgHeader.SegmentId = (int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId;
                    // Only SERVICE_LOST uses the fixed-instrument request code; FIXED and NONFIXED
                    // both fall to the non-fixed code.
                    if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                    {
                    objBCXFAOProfileReq.InfoFeedMsgHeader.MsgCode = (int)CInfoFeed_E_MsgCode.BCXFAOFixedInstCntrlBCastReq;
                    }
                    else
                    {
                    objBCXFAOProfileReq.InfoFeedMsgHeader.MsgCode = (int)CInfoFeed_E_MsgCode.BCXFAONonFixedInstCntrlBCastReq;
                    }
                    // The array has 50 slots, but batches are flushed at 20 records, so the index
                    // stays below 50. The length formula below depends on the 50.
                    objBCXFAOProfileReq.BCXFAOProfileReq = new tagInfoFeedBCXFAOProfileReq[50];
                }
                strKey = "";
                // The key is built from the request fields with module id and FUTURE_FUTURE. All
                // later monitor lookups for this item use it.
                if (-1 == CBCXFAOMarketPictureDetail.CreateKey((int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId, (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE, objBCXFAOProfileRequest.FTCode, objBCXFAOProfileRequest.AssetToken, objBCXFAOProfileRequest.OptionType, objBCXFAOProfileRequest.InstrumentTypeName, objBCXFAOProfileRequest.Symbol, objBCXFAOProfileRequest.ExpiryDate, objBCXFAOProfileRequest.StrikePrice, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOCntrlBCast()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", CLogger.FILE_ONLY);
                    return -1;
                }
                // A key not yet under fixed broadcast counts as one more market-watch
                // subscription.
                if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_FIXED || f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                nMarketDepthInstSubscribed = 0;
                // For service-lost, an existing subscription with no market-depth instance is
                // first cancelled through the delete path, then re-added below.
                if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                {
                    // The presence check uses the trimmed key, while the lookup on the next line
                    // uses strKey as built.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()) == true)
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nInstanceCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nInstanceCount);
                        // Existing subscriptions with market-depth instances skip this cancel
                        // step.
                        if (nInstanceCount == 0 && objControlBCastDetail != null)
                        {
                            // Fixed instances take precedence: a non-fixed cancel is only sent
                            // when there are no fixed instances.
                            objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);
                            if (nInstanceCount > 0)
                            {
                                System.Collections.ArrayList objArrayData = new System.Collections.ArrayList();
                                objArrayData.Add(strKey);
                                // Setting m_bIsMDAddSent makes ProcessBCXFAODelBCastRequest pack
                                // the cancel record without changing monitor instance counts. The
                                // flag is cleared right after.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessBCXFAODelBCastRequest(objArrayData, CControlBCastConst.CONTROL_BCAST_FIXED);
                                // With exactly one fixed instance, this adds back the market-watch
                                // count that the delete path may have taken off for the last fixed
                                // instance.
                                if (nInstanceCount == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // The same count variable is reused, so here it holds the
                                // non-fixed count.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                if (nInstanceCount > 0)
                                {
                                    System.Collections.ArrayList objArrayData = new System.Collections.ArrayList();
                                    objArrayData.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessBCXFAODelBCastRequest(objArrayData, CControlBCastConst.CONTROL_BCAST_NONFIXED);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }
                    // Registers one more instance of the key under service-lost; the monitor
                    // reports through nMarketDepthInstSubscribed whether market depth already
                    // covers it.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nMarketDepthInstSubscribed))
                    {
                      CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                }
                // Fixed and non-fixed requests register the instance first, then check the stored
                // detail for market-depth instances.
                if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_FIXED || f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_NONFIXED)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nMarketDepthInstSubscribed))
                    {
                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", CLogger.FILE_ONLY);
                        return -1;
                    }
                    // Any market-depth instance on the key forces nMarketDepthInstSubscribed to 1,
                    // so no record is packed for it here.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()) == true)
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nInstanceCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nInstanceCount);
                        if (nInstanceCount > 0)
                        {
                            nMarketDepthInstSubscribed = 1;
                        }
                    }
                }
                // Only items without market-depth coverage go into the outgoing batch. Skipped
                // items still count toward nRecordFilled, so the final flush still happens.
                if (nMarketDepthInstSubscribed == 0)
                {
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].FTCode = objBCXFAOProfileRequest.FTCode;
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].AssetToken = objBCXFAOProfileRequest.AssetToken;
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].ExpiryDate = objBCXFAOProfileRequest.ExpiryDate;
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].StrikePrice = objBCXFAOProfileRequest.StrikePrice;
                    // Fresh 3-, 11- and 7-byte arrays are allocated per slot. BlockCopy copies the
                    // source's whole length, so a longer source array throws.
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].OptionType = new byte[3];
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].Symbol = new byte[11];
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].InstrumentTypeName = new byte[7];
                    Buffer.BlockCopy(objBCXFAOProfileRequest.OptionType, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].OptionType, 0, objBCXFAOProfileRequest.OptionType.Length);
                    Buffer.BlockCopy(objBCXFAOProfileRequest.Symbol, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].Symbol, 0, objBCXFAOProfileRequest.Symbol.Length);
                    Buffer.BlockCopy(objBCXFAOProfileRequest.InstrumentTypeName, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].InstrumentTypeName, 0, objBCXFAOProfileRequest.InstrumentTypeName.Length);
                    nTempRecordFilled++;
                    m_nBCastSentItems++;
                }
                // nRecordFilled counts every input item, packed or not, and is compared with
                // nTotalRecs to detect the last one.
                nRecordFilled++;
                // Flushes when 20 records are packed or the last input item was seen. With 45
                // packable items, batches of 20, 20 and 5 are sent.
                if ((nTempRecordFilled >= 20) || nRecordFilled >= nTotalRecs)
                {
                    // A flush with nothing packed sends nothing but still resets the batch.
                    if (nTempRecordFilled > 0)
                    {
                        objBCXFAOProfileReq.NoOfRecords = nTempRecordFilled;
                        // The length is the full message size minus 50 record slots plus
                        // NoOfRecords slots. For a message of S bytes and records of R bytes, 20
                        // records give S - 30R.
                        objBCXFAOProfileReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBCXFAOCntrlBCastReqMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBCXFAOProfileReq))) + (objBCXFAOProfileReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBCXFAOProfileReq)));
                        byte[] btNetworkdata = new byte[objBCXFAOProfileReq.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBCXFAOProfileReq, ref btNetworkdata))
                        {
                         CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CLogger.FILE_ONLY);
                            return -1;
                        }
                        int nLogSeqNo = 100;
                        // A batch is sent only when the connection reports status 1; otherwise it
                        // is dropped while all counters keep their updates. The sequence number
                        // passed is always 100.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface(nLogSeqNo, btNetworkdata, btNetworkdata.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CLogger.FILE_ONLY);
                                return -1;
                            }
                        }
                    }
                    nTempRecordFilled = 0;
                }
                // Throttling applies only while the overall job has items left: every 20 sent
                // items, the thread sleeps 100 ms and the sent count restarts. With 100 items
                // queued, sending pauses after the 20th, 40th, 60th and 80th.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Sends unsubscription requests for a list of pipe-separated keys, removes their instances
        /// from the control-broadcast monitor and deletes their cached market-picture and
        /// additional info. Returns -1 on a null list or on the first failure, and 0 otherwise,
        /// including when the privilege is missing.
        /// </summary>
        short ProcessBCXFAODelBCastRequest(System.Collections.ArrayList f_objBCXFAOArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list always logs and
            // returns -1.
            if (f_objBCXFAOArrayList == null)
            {
              CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAODelBCastRequest()", " ProcessBCXFAODelBCastRequest() Failed.", CLogger.FILE_ONLY);
                return -1;
            }
            // As in ProcessBCXFAOCntrlBCast, the privilege checked is BCXFAO with FUTURE_FUTURE.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId, (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE) == 0)
            {
                return 0;
            }
            tagInfoFeedBCXFAOCntrlBCastReqMsg objBCXFAOProfileReq = new tagInfoFeedBCXFAOCntrlBCastReqMsg();
            int nRecordFilled = 0;
            int nTotalRecords = 0;
            int nTempRecordFilled = 0;
            // objArrayList collects at most one resubscribe request per key during service-lost
            // handling; it is emptied after each use further down.
            int nTotalRecs = f_objBCXFAOArrayList.Count;
            System.Collections.ArrayList objArrayList = new System.Collections.ArrayList();
            short nUnsubscribetype = 0;
            // The loop counter and nTotalRecords both start at 0 and rise by one per iteration, so
            // indexing by nTotalRecords reads the current item.
            for (nRecordFilled = 0; nRecordFilled < nTotalRecs; nRecordFilled++)
            {
                // Keys are split on '|' and fields are read by the CControlBCastConst positions.
                // Convert.ToInt32 throws on a non-numeric field, and a missing field throws on
                // indexing.
                string strKey = f_objBCXFAOArrayList[nTotalRecords].ToString();
                string[] strKeyArr = strKey.Split('|');
                m_nBCastProcessedItems++;
                // As in the subscribe path, a new header and a 50-slot array are made at the start
                // of each batch.
                if (nTempRecordFilled == 0)
                {
                    objBCXFAOProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objBCXFAOProfileReq.InfoFeedMsgHeader.InstrumentType = (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE;
                    objBCXFAOProfileReq.InfoFeedMsgHeader.SegmentId = (int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId;
                    // SERVICE_LOST uses the fixed-instrument code; FIXED and NONFIXED both use the
                    // non-fixed code.
                    if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                    {
                    objBCXFAOProfileReq.InfoFeedMsgHeader.MsgCode = (int)CInfoFeed_E_MsgCode.BCXFAOFixedInstCntrlBCastSubReq;
                    }
                    else
                    {
                    objBCXFAOProfileReq.InfoFeedMsgHeader.MsgCode = (int) CInfoFeed_E_MsgCode.BCXFAONonFixedInstCntrlBCastSubReq;
                    }
                    objBCXFAOProfileReq.BCXFAOProfileReq = new tagInfoFeedBCXFAOProfileReq[50];
                }
                // Removing the last fixed instance of a key lowers the market-watch subscription
                // count.
                if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_FIXED || f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                short nNonFixedInstSubs = 0;
                // Normal fixed and non-fixed deletes go through the monitor, which sets
                // nNonFixedInstSubs to 1 when the key should be unsubscribed. That case is packed
                // at the nNonFixedInstSubs check below.
                if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_FIXED || f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_NONFIXED)
                {
                    // The flag is true only when ProcessBCXFAOCntrlBCast calls this during
                    // service-lost re-adds; the monitor counts are then left unchanged.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent == false)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nNonFixedInstSubs))
                        {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CLogger.FILE_ONLY);
                            return -1;
                        }
                    }
                    else
                    {
                        // In the nested call, the record is packed directly with only FT code and
                        // asset token set, and the cached data for the key is deleted.
                        // nNonFixedInstSubs stays 0, so the later packing block does not add the
                        // key a second time.
                        objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].FTCode = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_FT_CODE_LOCALDB]);
                        objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].AssetToken = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]);
                        m_objBCXFAODataInfo.DeleteBCXFAOMarketPictureInfo(System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_FT_CODE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_OPTION_TYPE_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_INSTRUMENT_TYPE_NAME_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_SYMBOL_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]));
                        m_objBCXFAODataInfo.DeleteBCXFAOAdditionalInfo(System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_MODULEID_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_INSTRUMENTTYPE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_FT_CODE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_OPTION_TYPE_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_INSTRUMENT_TYPE_NAME_LOCALDB]), System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_SYMBOL_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]));
                        nTempRecordFilled++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == CControlBCastConst.CONTROL_BCAST_SERVICE_LOST)
                {
                    // For service-lost, a key unknown to the monitor is not touched and adds no
                    // record.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey) == true)
                    {
                        // Service-lost deletion updates the monitor first; the detail object read
                        // after it shows what remains on the key.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nNonFixedInstSubs))
                        {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CLogger.FILE_ONLY);
                            return -1;
                        }
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nInstanceCount = 0;
                        // When the key is to be unsubscribed but other instances remain, a
                        // resubscribe request is queued: as fixed if any fixed instance is left,
                        // otherwise as non-fixed.
                        if (nNonFixedInstSubs == 1 && objControlBCastDetail != null)
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);
                            if (nInstanceCount > 0)
                            {
                                // The request is rebuilt from the key fields into 3-, 11- and
                                // 7-byte arrays. GetBytes replaces the pre-allocated arrays, so
                                // the encoded string's length decides how many bytes BlockCopy
                                // copies.
                                tagInfoFeedBCXFAOProfileReq objBCXFAOProfileRequest = new tagInfoFeedBCXFAOProfileReq();
                                string[] strArray = strKey.Split('|');
                                int nFTCode = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_FT_CODE_LOCALDB]), nAssetToken = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]), nStrikePrice = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]), nExpiryDate = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]);
                                objBCXFAOProfileRequest.OptionType = new byte[3];
                                objBCXFAOProfileRequest.Symbol = new byte[11];
                                objBCXFAOProfileRequest.InstrumentTypeName = new byte[7];
                                byte[] btOptionType = new byte[3];
                                btOptionType = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_OPTION_TYPE_LOCALDB]);
                                byte[] btSymbol = new byte[11];
                                btSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_SYMBOL_LOCALDB]);
                                byte[] btName = new byte[11];
                                btName = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_INSTRUMENT_TYPE_NAME_LOCALDB]);
                                objBCXFAOProfileRequest.FTCode = nFTCode;
                                objBCXFAOProfileRequest.AssetToken = nAssetToken;
                                objBCXFAOProfileRequest.ExpiryDate = nExpiryDate;
                                objBCXFAOProfileRequest.StrikePrice = nStrikePrice;
                                Buffer.BlockCopy(btOptionType, 0, objBCXFAOProfileRequest.OptionType, 0, btOptionType.Length);
                                Buffer.BlockCopy(btName, 0, objBCXFAOProfileRequest.InstrumentTypeName, 0, btName.Length);
                                Buffer.BlockCopy(btSymbol, 0, objBCXFAOProfileRequest.Symbol, 0, btSymbol.Length);
                                // nUnsubscribetype records which kind of resubscribe the queued
                                // request needs.
                                objArrayList.Add(objBCXFAOProfileRequest);
                                nUnsubscribetype = CControlBCastConst.CONTROL_BCAST_FIXED;
                            }
                            else
                            {
                                // The count variable is reused for the non-fixed count when no
                                // fixed instance remains.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                if (nInstanceCount > 0)
                                {
                                    tagInfoFeedBCXFAOProfileReq objBCXFAOProfileRequest = new tagInfoFeedBCXFAOProfileReq();
                                    string[] strArray = strKey.Split('|');
                                    int nFTCode = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_FT_CODE_LOCALDB]), nAssetToken = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]), nStrikePrice = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]), nExpiryDate = System.Convert.ToInt32(strArray[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]);
                                    objBCXFAOProfileRequest.OptionType = new byte[3];
                                    objBCXFAOProfileRequest.InstrumentTypeName = new byte[7];
                                    objBCXFAOProfileRequest.Symbol = new byte[11];
                                    byte[] btOptionType = new byte[3];
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_OPTION_TYPE_LOCALDB]);
                                    byte[] btSymbol = new byte[3];
                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_SYMBOL_LOCALDB]);
                                    byte[] btName = new byte[7];
                                    btName = System.Text.Encoding.ASCII.GetBytes(strArray[CControlBCastConst.KEY_INSTRUMENT_TYPE_NAME_LOCALDB]);
                                    objBCXFAOProfileRequest.FTCode = nFTCode;
                                    objBCXFAOProfileRequest.AssetToken = nAssetToken;
                                    objBCXFAOProfileRequest.ExpiryDate = nExpiryDate;
                                    objBCXFAOProfileRequest.StrikePrice = nStrikePrice;
                                    Buffer.BlockCopy(btOptionType, 0, objBCXFAOProfileRequest.OptionType, 0, btOptionType.Length);
                                    Buffer.BlockCopy(btName, 0, objBCXFAOProfileRequest.InstrumentTypeName, 0, btName.Length);
                                    Buffer.BlockCopy(btSymbol, 0, objBCXFAOProfileRequest.Symbol, 0, btSymbol.Length);
                                    objArrayList.Add(objBCXFAOProfileRequest);
                                    nUnsubscribetype = CControlBCastConst.CONTROL_BCAST_NONFIXED;
                                }
                            }
                        }
                    }
                }
                // Reached from the monitor-delete paths above when the key must be unsubscribed.
                // The full record is packed from the key fields, and the key's cached market
                // picture and additional info are removed.
                if (nNonFixedInstSubs == 1)
                {
                    // Option type, instrument type name and symbol are ASCII-encoded from the key,
                    // then copied into fixed 3-, 7- and 11-byte arrays. Longer values make
                    // BlockCopy throw.
                    int nFTCode = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_FT_CODE_LOCALDB]), nAssetToken = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_ASSET_TOKEN_LOCALDB]);
                    byte[] btOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_OPTION_TYPE_LOCALDB]);
                    byte[] btName = System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_INSTRUMENT_TYPE_NAME_LOCALDB]);
                    byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArr[CControlBCastConst.KEY_SYMBOL_LOCALDB]);
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].FTCode = nFTCode;
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].AssetToken = nAssetToken;
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].ExpiryDate = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]);
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].StrikePrice = System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]);
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].OptionType = new byte[3];
                    Buffer.BlockCopy(btOptionType, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].OptionType, 0, btOptionType.Length);
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].InstrumentTypeName = new byte[7];
                    Buffer.BlockCopy(btName, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].InstrumentTypeName, 0, btName.Length);
                    objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].Symbol = new byte[11];
                    Buffer.BlockCopy(btSymbol, 0, objBCXFAOProfileReq.BCXFAOProfileReq[nTempRecordFilled].Symbol, 0, btSymbol.Length);
                    // Cache entries are deleted with the module id and FUTURE_FUTURE constants,
                    // not with the module and instrument fields stored in the key.
                    m_objBCXFAODataInfo.DeleteBCXFAOMarketPictureInfo(nFTCode, nAssetToken, btOptionType, btName, btSymbol, System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]));
                    m_objBCXFAODataInfo.DeleteBCXFAOAdditionalInfo((int)CInfoFeed_E_SegmentId_BCXFAO.ModuleId, (int)CInfoFeed_E_InstrumentType.FUTURE_FUTURE, nFTCode, nAssetToken, btOptionType, btName, btSymbol, System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_EXPIRYDATE_LOCALDB]), System.Convert.ToInt32(strKeyArr[CControlBCastConst.KEY_STRIKEPRICE_LOCALDB]));
                    nTempRecordFilled++;
                    m_nBCastSentItems++;
                }

                // nTotalRecords counts every key, packed or not, so the last key still triggers a
                // flush.
                nTotalRecords++;
                // The flush rule is the same as in the subscribe path: at 20 packed records or at
                // the last key, and only when something is packed.
                if ((nTempRecordFilled >= 20) || nTotalRecords >= nTotalRecs)
                {

                    if (nTempRecordFilled > 0)
                    {
                        objBCXFAOProfileReq.NoOfRecords = nTempRecordFilled;
                        // Same length rule as the subscribe path: full size minus 50 slots plus
                        // the packed slots.
                        objBCXFAOProfileReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBCXFAOCntrlBCastReqMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedBCXFAOProfileReq))) + (objBCXFAOProfileReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBCXFAOProfileReq)));
                        byte[] btNetworkdata = new byte[objBCXFAOProfileReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBCXFAOProfileReq, ref btNetworkdata))
                        {
                           CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", CLogger.FILE_ONLY);
                            return -1;
                        }
                        int nLogSeqNo = 100;
                        // When the connection is not open, the batch is not sent, but the caches
                        // were already deleted and the monitor already updated.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface(nLogSeqNo, btNetworkdata, btNetworkdata.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", CLogger.FILE_ONLY);
                                return -1;
                            }
                        }
                    }
                    nTempRecordFilled = 0;
                }
                // The same 100 ms pause every 20 sent items applies while the overall job still
                // has items left to process.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
                // objArrayList is cleared after the resubscribe, so a later iteration resubscribes
                // only the entry queued for its own key.
                if (objArrayList.Count > 0)
                {
                    // The key's instance counts are read before the resubscribe and written back
                    // after it, so the CheckAndAddScripInstances call inside
                    // ProcessBCXFAOCntrlBCast does not leave its added instance on the key.
                    int nCountChangeType = 0, nInstanceCount = 0;
                    if (nUnsubscribetype == CControlBCastConst.CONTROL_BCAST_FIXED)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nCountChangeType, ref nInstanceCount);
                        // The nested call uses FIXED or NONFIXED, never SERVICE_LOST, so it never
                        // calls back here. The nesting therefore stops at one level.
                        ProcessBCXFAOCntrlBCast(objArrayList, CControlBCastConst.CONTROL_BCAST_FIXED);
                        // Offsets the market-watch increment that ProcessBCXFAOCntrlBCast may add
                        // at its fixed-key check.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nCountChangeType, nInstanceCount);
                    }
                    else
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nCountChangeType, ref nInstanceCount);
                        ProcessBCXFAOCntrlBCast(objArrayList, CControlBCastConst.CONTROL_BCAST_NONFIXED);
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nCountChangeType, nInstanceCount);
                    }
                    // Clearing here keeps a queued request from being sent again for later keys.
                    objArrayList.Clear();
                }
            }
            // Reaching here means every key was processed without a logged failure.
            return 0;
        }
    }
}
