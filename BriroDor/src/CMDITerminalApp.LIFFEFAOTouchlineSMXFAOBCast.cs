/*
 * Puts one LIFFE futures-and-options scrip on screen and sends SMX futures-and-options touchline
 * control broadcasts. ProcessLIFFEFAOTouchlineScrip builds a touchline message from stored scrip
 * and touchline data. It passes the message in OFFLINE mode to one chart, quote, depth or watch
 * window, or to ProcessOtherWindowMessages. ProcessSMXFAOCntrlBCast (add, update, delete-and-add)
 * and ProcessSMXFAODelBCastRequest (remove, update, delete-and-add) call each other, linked by the
 * m_bIsMDAddSent flag. Both update the instance records in m_objControlBCastMonitor, pack records
 * into batched request messages, send them when the connection is open, and pause after each
 * batch-sized run of sends through the shared m_nBCast* counters.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Data;

using TickerPlant_Common ;
using TickerPlant_Global ;
using TickerPlant_UI ;
using TickerPlant_NSE ;
using TickerPlant_BSE ;
using TickerPlant_NCX ;
using TickerPlant_CCIL ;
using TickerPlant_ICEX ;
using TickerPlant_MCX ;
using TickerPlant_NCDEX ;
using TickerPlant_COMEX ;
using VelviNor ;
using NorviNor ;
using TickerPlant_BSEINX;
using TickerPlant_INTL_FOREX ;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME ;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews ;
using TickerPlant_NorviNor ;
using TickerPlant_TPContentsNews ;
using TordaVia;
using TickerPlant_Insurance;
using TickerPlant_MoneyMarket ;
using TickerPlant_MutualFund ;
using TickerPlant_AgriWatch ;
using TickerPlant_Tullett ;
using TickerPlant_FIMMDA ;
using TickerPlant_FBIL ;
using TickerPlant_GlobalIndices ;
using SelveLor;
using DalvaRix;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews ;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA ;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX ;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;



namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        #region ProcessLIFFEFAOTouchlinescrip

        /// <summary>
        /// Function to process LIFFE FAOTouchlinescrip...........
        /// </summary>
        /// <param name="f_objGeneralUIWindow">General UI Window</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Sec Id</param>
        /// <param name="f_nContractType">Contract Type</param>
        /// <returns>returns 0 on success</returns>

        private Int16 ProcessLIFFEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, byte[] f_btExchangeSymbol, Int32 f_nContractType)
        {
            // Without the real-time privilege for the LIFFE exchange, the method returns the
            // NOT_ALLOWED code before it reads any data, so no window is touched. Callers must
            // tell this code apart from -1, which means failure, and 0, which means success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Exchanges.e_L_IFFE, (Int16)UserPrivilegesAllowed.REALTIME_DATA) == (Int16)UserPrivilegesAllowed.NOT_ALLOWED)
            {
                return (Int16)UserPrivilegesAllowedReturns.NOT_ALLOWED;
            }

            Int32 l_nExpiryDate = 0;
            CTickerPlantLIFFEScripInfo l_objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
            CTickerPlantLIFFETouchline l_objLorvaDexLIFFETouchline = new CTickerPlantLIFFETouchline();

            // The scrip master record must exist. It supplies the expiry, the identity fields and
            // the display texts, and later lines copy all of these into the touchline.
            if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref l_objLorvaDexLIFFEScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", " GetLIFFEFAOScripInfo() Failed.", (Int16)enmErrorLevel.FATAL);
                return -1;
            }

            l_nExpiryDate = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;

            // An expiry of 0 skips the expiry check, so a scrip with no expiry date is always
            // treated as current.
            if (l_nExpiryDate != 0)
            {
                Int16 l_nValidFlag = (Int16)Validity.VALID;
                // CheckForExpiry compares the expiry with m_nTimeStamp and reports through
                // l_nValidFlag. A failed call and an expired scrip both end the method with -1 and
                // the same log text.
                if (-1 == CCommonFunctions.CheckForExpiry((Int16)Exchanges.e_L_IFFE, m_nTimeStamp, l_nExpiryDate, ref l_nValidFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (Int16)enmErrorLevel.FATAL);
                    return -1;
                }

                if (l_nValidFlag != (Int16)Validity.VALID)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (Int16)enmErrorLevel.FATAL);
                    return -1;
                }
            }

            //Get LIFFETouchline record

            if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexLIFFETouchline))
            {
                // A return of -1 means no touchline record is stored, so the empty touchline is
                // filled from the scrip info instead. The header is marked COMPLETE_SNAPSHOT, and
                // the segment, instrument type, message length, FT code, exchange symbol, option
                // type and expiry are copied, so the windows still get a usable record.
                l_objLorvaDexLIFFETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objLorvaDexLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objLorvaDexLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (Int16)enmMessageTypes.COMPLETE_SNAPSHOT;

                l_objLorvaDexLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                l_objLorvaDexLIFFETouchline.m_nFTCode = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode;
                // The block copies use fixed byte counts (21 for the symbol, 3 for the option
                // type). Both the source and target arrays must be at least that long, or
                // Buffer.BlockCopy throws ArgumentException.
                Buffer.BlockCopy(l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, l_objLorvaDexLIFFETouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, l_objLorvaDexLIFFETouchline.m_btOptionType, 0, 3);
                l_objLorvaDexLIFFETouchline.m_nContractExpiry = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;
            }

            // These fields are overwritten from the scrip info whether or not a stored touchline
            // was found. The instrument id and the symbol, display symbol and description texts
            // therefore always come from the scrip master.
            l_objLorvaDexLIFFETouchline.m_nInstrumentId = l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID;
            Buffer.BlockCopy(l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, l_objLorvaDexLIFFETouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, l_objLorvaDexLIFFETouchline.m_btDisplaySymbol, 0, 21);
            Buffer.BlockCopy(l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, l_objLorvaDexLIFFETouchline.m_btDescription, 0, 101);
            // The contract type always comes from the caller and is never read from stored data.
            l_objLorvaDexLIFFETouchline.m_nContractType = f_nContractType;

            // The touchline is passed as a CGeneralMessage, so one value can be fed to the
            // ProcessMessage method of each window type.
            CGeneralMessage l_objGeneralMessage = l_objLorvaDexLIFFETouchline;

            // With a target window given, its GetWindowName result picks which window type it is
            // cast to. Each match hands the message over in OFFLINE mode, and a -1 from that
            // window makes the whole method return -1. If the name matches none of these, nothing
            // is delivered and the method still returns 0.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())//MarketDepth
                {
                    CFrmMarketDepth l_objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())//MarketWatch
                {
                    CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())//GetQuote
                {
                    CFrmGetQuotes l_objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objFrmGetQuote.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())//NormalChart
                {
                    CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())//PerformanceChart
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())//CustomIndexChart
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLIFFEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())//TimeNSales
                {
                    CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, (Int16)enmMode.OFFLINE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages with 0 as
                // its second argument.
                if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (Int16)enmErrorLevel.FATAL);
                    return -1;
                }
            }

            // Reaching this line means the scrip was found and valid and every delivery that was
            // tried succeeded.
            return 0;

        }
        #endregion

        
        #region ProcessSMXFAOCntrlBCast

        /// <summary>
        /// Function to Process SMX FAO Cntrl BCast...........
        /// </summary>
        /// <param name="f_objArrayListSMXFAOTouchlineProfileData">ArrayList Containing SMXFAOTouchline Profile Data</param>
        /// <param name="f_nControlBCastType">ControlBCast Type</param>
        /// <returns>returns 0 on success</returns>

        private Int16 ProcessSMXFAOCntrlBCast(ArrayList f_objArrayListSMXFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            // Without the SMX FAO real-time privilege, the method returns the NOT_ALLOWED code
            // before any record is counted or sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Exchanges.e_SMX_FAO, (Int16)UserPrivilegesAllowed.REALTIME_DATA) == (Int16)UserPrivilegesAllowed.NOT_ALLOWED)
            {
                return (Int16)UserPrivilegesAllowedReturns.NOT_ALLOWED;
            }

            // l_nRecordCount counts every input record, and l_nBroadcastCount counts only those
            // packed into the current message. The final flush relies on l_nRecordCount reaching
            // l_nTotalMDReceived, even when the last records were skipped.
            Int32 l_nRecordCount = 0;
            Int32 l_nBroadcastCount = 0;
            Int32 l_nTotalMDReceived = f_objArrayListSMXFAOTouchlineProfileData.Count;

            tagInfoFeedSMXFAOCntrlBCastReqMsg l_objInfoFeedSMXFAOCntrlBCastReqMsg = new tagInfoFeedSMXFAOCntrlBCastReqMsg();
            tagInfoFeedSMXFAOProfileReq l_objInfoFeedSMXFAOProfileReq;
            String l_strKey;
            CControlBCastDetail l_objControlBCastDetail;
            Int16 l_nMDInstance = 0;
            ArrayList l_objSMXFAOProfileDataList;
            ArrayList l_objSMXFAODeleteDataList;
            CControlBCastDetail l_objMDInstance;
            Int32 l_nInstanceCount;
            Byte[] l_btInfoFeedSMXFAOCntrlBCast = null;
            Int32 l_nUpdateFrequency = 0;

            // Each entry must be a boxed tagInfoFeedSMXFAOProfileReq, or the cast below throws.
            // m_nBCastProcessedItems is a field shared with the delete path and is compared later
            // against m_nBCastTotalItemsToBeProcess.
            foreach (Object l_objExchangeSymbol in f_objArrayListSMXFAOTouchlineProfileData)
            {
                m_nBCastProcessedItems++;

                l_objInfoFeedSMXFAOProfileReq = (tagInfoFeedSMXFAOProfileReq)l_objExchangeSymbol;

                // A new batch begins when the batch count is 0. The header is rebuilt and the
                // record array is reallocated, while the message object itself is reused across
                // batches.
                if (l_nBroadcastCount == 0)
                {
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)enmInstrumentTypesValue.FUTURES;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)Exchanges.e_SMX_FAO;

                    // Delete-and-add requests carry the LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_REQ code.
                    // Add and update requests carry SMX_FAO_TOUCHLINE_CNTRL_BCAST_REQ.
                    if (f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)enmMessageCode.LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_REQ;
                    else
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)enmMessageTypes.SMX_FAO_TOUCHLINE_CNTRL_BCAST_REQ;

                    // The record array always has SMX_RECORD_COUNT slots. The real number of
                    // records is given later by NoOfRecords and MsgLength.
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq = new tagInfoFeedSMXFAOProfileReq[enmMessageCount.SMX_RECORD_COUNT];
                }

                l_strKey = "";

                // The key is built from the segment, instrument type, FT code, underlying, expiry,
                // strike and option type. It is the same pipe-separated string that
                // ProcessSMXFAODelBCastRequest splits later, where fields 2 to 6 hold these five
                // values. If any key cannot be built, the whole call stops with -1, and earlier
                // batches have already been sent.
                if (-1 == CSMXFAOTouchlineDetail.CreateKey((Int16)Exchanges.e_SMX_FAO, (Int16)enmInstrumentTypesValue.FUTURES, l_objInfoFeedSMXFAOProfileReq.FTCode, l_objInfoFeedSMXFAOProfileReq.IdentifierOfTheUnderlying, l_objInfoFeedSMXFAOProfileReq.ExpiryDate, l_objInfoFeedSMXFAOProfileReq.StrikePrice, l_objInfoFeedSMXFAOProfileReq.OptionType, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOCntrlBCast()", "CSMXFAOTouchlineDetail.CreateKey() Failed", (Int16)enmErrorLevel.FATAL);
                    return -1;
                }

                // For add and delete-and-add requests, m_nBCastSentForMarketWatch goes up when
                // IsKeyExistForFixedBCast reports SUCCESS for the key. The delete path lowers it
                // again through IsLastInstancesForFixedBCast.
                if (f_nControlBCastType == (Int16)enmControlType.ADD_ENTRY || f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()) == (Int16)enmResult.SUCCESS)
                        m_nBCastSentForMarketWatch++;
                }

                // Each record starts as NOT_ACTIVE and is put into the message only if it is still
                // NOT_ACTIVE after the instance checks below.
                l_nMDInstance = (Int16)enmObjectBLLMDInstances.NOT_ACTIVE;

                // For delete-and-add on a key that is already tracked and has no market depth
                // instances, the existing subscription is first removed (fixed instances) or
                // updated (non-fixed instances) through ProcessSMXFAODelBCastRequest. The new
                // instance is registered after that.
                if (f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey.Trim()))
                    {
                        l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey];
                        l_nInstanceCount = 0;
                        l_objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nInstanceCount);
                        if (0 == l_nInstanceCount && l_objControlBCastDetail != null)
                        {
                            l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstanceCount);
                            if (l_nInstanceCount > 0)
                            {
                                l_objSMXFAOProfileDataList = new ArrayList();
                                l_objSMXFAOProfileDataList.Add(l_strKey);
                                // While m_bIsMDAddSent is true, ProcessSMXFAODelBCastRequest skips
                                // its own instance bookkeeping. It packs the key straight into a
                                // delete message and deletes the stored SMX touchline record. The
                                // flag must be cleared after each call, or later delete requests
                                // would also skip the bookkeeping.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessSMXFAODelBCastRequest(l_objSMXFAOProfileDataList, (Int16)enmControlType.REMOVE_ENTRY);

                                // When exactly one fixed instance existed, the counter is raised
                                // again. This offsets the decrement the delete path may make for
                                // the last fixed instance.
                                if (l_nInstanceCount == 1)
                                    m_nBCastSentForMarketWatch++;
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // Only when there are no fixed instances are non-fixed instances
                                // counted. These are refreshed with UPDATE_ENTRY rather than
                                // removed.
                                l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstanceCount);
                                if (l_nInstanceCount > 0)
                                {
                                    l_objSMXFAODeleteDataList = new ArrayList();
                                    l_objSMXFAODeleteDataList.Add(l_strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessSMXFAODelBCastRequest(l_objSMXFAODeleteDataList, (Int16)enmControlType.UPDATE_ENTRY);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // CheckAndAddScripInstances records the instance in the monitor for the
                    // delete-and-add type and sets l_nMDInstance, which decides whether the record
                    // is broadcast.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, (Int16)enmControlStatus.INACTIVE, ref l_nMDInstance))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }
                }

                // Add and update requests register the instance first. If the monitor then shows
                // any market depth instance for the key, the record is marked ACTIVE and left out
                // of the message.
                if (f_nControlBCastType == (Int16)enmControlType.ADD_ENTRY || f_nControlBCastType == (Int16)enmControlType.UPDATE_ENTRY)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, (Int16)enmControlStatus.INACTIVE, ref l_nMDInstance))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (Int16)enmErrorLevel.FATAL);
                        return -1;
                    }

                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey.Trim()))
                    {
                        l_objMDInstance = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey.Trim()];
                        l_nInstanceCount = 0;

                        l_objMDInstance.GetMarketDepthInstancesCount(ref l_nInstanceCount);
                        if (l_nInstanceCount > 0)
                            l_nMDInstance = (Int16)enmObjectBLLMDInstances.ACTIVE;
                    }
                }
                // Only records still NOT_ACTIVE are copied into the next free slot. A fresh 3-byte
                // option type buffer receives the caller's option type bytes, so a source longer
                // than 3 bytes would make BlockCopy throw.
                if (l_nMDInstance == (Int16)enmObjectBLLMDInstances.NOT_ACTIVE)
                {
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType = new Byte[3];

                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].FTCode = l_objInfoFeedSMXFAOProfileReq.FTCode;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].ExpiryDate = l_objInfoFeedSMXFAOProfileReq.ExpiryDate;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].IdentifierOfTheUnderlying = l_objInfoFeedSMXFAOProfileReq.IdentifierOfTheUnderlying;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].StrikePrice = l_objInfoFeedSMXFAOProfileReq.StrikePrice;
                    Buffer.BlockCopy(l_objInfoFeedSMXFAOProfileReq.OptionType, 0, l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType, 0, l_objInfoFeedSMXFAOProfileReq.OptionType.Length);

                    l_nBroadcastCount++;
                    m_nBCastSentItems++;
                }

                // Skipped records still count here, so the flush test below fires on the last
                // input record even when no record was packed for it.
                l_nRecordCount++;

                // A message is sent when the batch reaches LIFFE_RECORD_COUNT records or the input
                // is used up. If nothing was packed, no message is sent, and the batch count is
                // reset either way.
                if (l_nBroadcastCount >= enmMessageCount.LIFFE_RECORD_COUNT || l_nRecordCount >= l_nTotalMDReceived)
                {
                    if (l_nBroadcastCount > 0)
                    {

                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords = (Int16)l_nBroadcastCount;

                        // The length is the fixed message size minus the unused record slots. For
                        // example, with 3 records it is sizeof(message) − (SMX_RECORD_COUNT − 3) ×
                        // sizeof(record), so only the filled slots are counted.
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedSMXFAOCntrlBCastReqMsg()) - enmMessageCount.SMX_RECORD_COUNT * Marshal.SizeOf(new tagInfoFeedSMXFAOProfileReq()) + l_objInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedSMXFAOProfileReq());

                        l_btInfoFeedSMXFAOCntrlBCast = new Byte[l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedSMXFAOCntrlBCastReqMsg, ref l_btInfoFeedSMXFAOCntrlBCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)enmErrorLevel.FATAL);
                            return -1;
                        }
                        l_nUpdateFrequency = (Int16)enmUpdateFrequency.DISPLAY_IMMEDIATE;
                        // If the connection is not open, the converted message is dropped without
                        // any error and the loop goes on, so the instance records can change while
                        // nothing is sent.
                        if ((Int16)enmConnectionStatus.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nUpdateFrequency, l_btInfoFeedSMXFAOCntrlBCast,l_btInfoFeedSMXFAOCntrlBCast.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (Int16)enmErrorLevel.FATAL);
                                return -1;
                            }
                        }
                    } l_nBroadcastCount = 0;
                }//if (l_nBroadcastCount >= enmMessageCount.LIFFE_RECORD_COUNT || l_nRecordCount >= l_nTotalMDReceived)

                // Throttling uses shared fields. While more items are still to be processed
                // overall, the thread sleeps 100 ms each time LIFFE_RECORD_COUNT items have been
                // packed, across all calls, and then the sent count starts again from zero.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= enmMessageCount.LIFFE_RECORD_COUNT)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }

            }

            // An empty input list sends nothing and returns 0.
            return 0;
        }
        #endregion

        #region Process SMXFAO DelBCast request

        /// <summary>
        /// Function to Process SMXFAODelBCast Request.
        /// </summary>
        /// <param name="f_objArrayListSMXFAOTouchlineProfileData">ArrayList Containing SMXFAOTouchline Profile Data</param>
        /// <param name="f_nControlBCastType">ControlBCast Type</param>
        /// <returns>Returns 0 on success</returns>

        private Int16 ProcessSMXFAODelBCastRequest(ArrayList f_objArrayListSMXFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            // A null list is logged as FATAL and returns -1 before the privilege check. Entries
            // are keys in the pipe-separated form built by CSMXFAOTouchlineDetail.CreateKey.
            if (f_objArrayListSMXFAOTouchlineProfileData==null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAODelBCastRequest()", "ProcessSMXFAODelBCastRequest() Failed.", (Int16)enmErrorLevel.FATAL);
                return -1;
            }
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Exchanges.e_SMX_FAO, (Int16)UserPrivilegesAllowed.REALTIME_DATA) == (Int16)UserPrivilegesAllowed.NOT_ALLOWED)
            {
                return (Int16)UserPrivilegesAllowedReturns.NOT_ALLOWED;
            }


            // k advances together with l_nRecordCount and is the index used to read the list, so
            // both always hold the same value.
            Int32 k = 0;
            Int32 l_nRecordCount = 0;
            Int32 l_nBroadcastCount = 0;
            // The re-add list and l_nRebroadcast carry one record's re-subscribe request from the
            // delete step to the ProcessSMXFAOCntrlBCast call at the end of the same iteration.
            ArrayList l_objRebroadcastSMXFAOProfileReq = new ArrayList();
            Int16 l_nRebroadcast = 0;
            Int32 l_nTotalRecordsToBeProcessed = (Int32)f_objArrayListSMXFAOTouchlineProfileData.Count;
            tagInfoFeedSMXFAOCntrlBCastReqMsg l_objInfoFeedSMXFAOCntrlBCastReqMsg = new tagInfoFeedSMXFAOCntrlBCastReqMsg();

            l_nRecordCount = 0;
            for (l_nRecordCount = 0; l_nRecordCount < l_nTotalRecordsToBeProcessed; l_nRecordCount++)
            {
                // After the split, fields 2 to 6 are read as FT code, underlying, expiry, strike
                // and option type. Fields 0 and 1 are not read here, and a key with fewer than
                // seven fields makes the indexing throw.
                String l_strExchangeSymbol = f_objArrayListSMXFAOTouchlineProfileData[k].ToString();
                String l_strExchangeSymbol1 = l_strExchangeSymbol;
                String[] l_objInfo = l_strExchangeSymbol1.Split('|');
                m_nBCastProcessedItems++;


                // Unlike the add path, each batch gets a new message object, so records from an
                // earlier batch do not carry over.
                if (l_nBroadcastCount == 0)
                {
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg = new tagInfoFeedSMXFAOCntrlBCastReqMsg();
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)enmInstrumentTypesValue.FUTURES;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)Exchanges.e_SMX_FAO;

                    // Delete-and-add uses LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ. Remove and
                    // update use SMX_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ.
                    if (f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)enmMessageCode.LIFFE_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ;
                    else
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)enmMessageTypes.SMX_FAO_TOUCHLINE_CNTRL_BCAST_DELETE_REQ;


                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq = new tagInfoFeedSMXFAOProfileReq[enmMessageCount.SMX_RECORD_COUNT];
                }

                if (f_nControlBCastType == (Int16)enmControlType.REMOVE_ENTRY || f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                {
                    // When IsLastInstancesForFixedBCast returns 1, the fixed market watch count is
                    // lowered for remove and delete-and-add. This is the reverse of the increment
                    // in ProcessSMXFAOCntrlBCast.
                    if  (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strExchangeSymbol1))
                        m_nBCastSentForMarketWatch--;
                }

                // l_nIsRecordExist is set to 1 by CheckAndDeleteScripInstances when the key's
                // record should go into the delete message. Any other value leaves the record out
                // of the common packing step below.
                Int16 l_nIsRecordExist = (Int16)enmObjectBLLMDInstances.NOT_ACTIVE;

                if (f_nControlBCastType == (Int16)enmControlType.REMOVE_ENTRY || f_nControlBCastType == (Int16)enmControlType.UPDATE_ENTRY)
                {
                    // Normally the monitor decides through CheckAndDeleteScripInstances whether
                    // the key is deleted. When ProcessSMXFAOCntrlBCast has set m_bIsMDAddSent,
                    // that check is skipped and the key is packed at once.
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strExchangeSymbol1, f_nControlBCastType, ref l_nIsRecordExist))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (Int16)enmErrorLevel.FATAL);

                            return -1;
                        }
                    }
                    else
                    {
                        // The slot is filled from the key fields, and the option type text is
                        // converted to ASCII bytes and copied into a 3-byte buffer. Text longer
                        // than 3 characters would make BlockCopy throw.
                        Byte[] l_btOptionType = Encoding.ASCII.GetBytes(l_objInfo[6]);
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType = new Byte[3];
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].IdentifierOfTheUnderlying = Convert.ToInt32(l_objInfo[3]);
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].StrikePrice = Convert.ToInt32(l_objInfo[5]);
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].ExpiryDate = Convert.ToInt32(l_objInfo[4]);
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].FTCode = Convert.ToInt32(l_objInfo[2]);
                        
                        
                        Buffer.BlockCopy(l_btOptionType, 0, l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType, 0, l_btOptionType.Length);

                        // The stored touchline is deleted in the same step, so local data and the
                        // sent delete request stay in step.
                        m_objSMXDataInfo.DeleteSMXFAOTouchlineRecord(Convert.ToInt32(l_objInfo[2]), Convert.ToInt32(l_objInfo[3]), Convert.ToInt32(l_objInfo[4]), Convert.ToInt32(l_objInfo[5]), l_btOptionType);

                        l_nBroadcastCount++;
                        m_nBCastSentItems++;
                    } 
                }
                else if (f_nControlBCastType == (Int16)enmControlType.REMOVE_ENTRY || f_nControlBCastType == (Int16)enmControlType.DELETE_AND_ADD_ENTRY)
                {
                    // This branch is reached only when the type is neither REMOVE_ENTRY nor
                    // UPDATE_ENTRY, so of the two types it tests, only DELETE_AND_ADD_ENTRY gets
                    // here. It deletes through the monitor only for keys the monitor already
                    // tracks.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strExchangeSymbol1))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strExchangeSymbol1, f_nControlBCastType, ref l_nIsRecordExist))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (Int16)enmErrorLevel.FATAL);
                            return -1;
                        }
                        CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strExchangeSymbol1];
                        Int32 l_nInstanceCount = 0;
                        // After the delete, remaining fixed instances set l_nRebroadcast to 1,
                        // which re-adds the scrip later. Remaining non-fixed instances are checked
                        // only when there are no fixed ones, and set it to 2, which updates the
                        // scrip later.
                        if (l_nIsRecordExist == 1 && l_objControlBCastDetail != null)
                        {
                            l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstanceCount);
                            if (l_nInstanceCount > 0)
                            {
                                tagInfoFeedSMXFAOProfileReq l_objInfoFeedSMXFAOProfileReq = new tagInfoFeedSMXFAOProfileReq();
                                String l_strObjInfo = l_strExchangeSymbol1;
                                char[] delimiter = new char[1];
                                delimiter[0] = '|';
                                String[] l_strInfoSplitData = l_strObjInfo.Split(delimiter);
                                Int32 l_FTCode = Convert.ToInt32(l_strInfoSplitData[2]);
                                Byte[] l_btOptionType = Encoding.ASCII.GetBytes(l_strInfoSplitData[6]);
                                l_objInfoFeedSMXFAOProfileReq.FTCode = l_FTCode;
                                l_objInfoFeedSMXFAOProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(l_strInfoSplitData[3]);
                                l_objInfoFeedSMXFAOProfileReq.ExpiryDate = Convert.ToInt32(l_strInfoSplitData[4]);
                                l_objInfoFeedSMXFAOProfileReq.OptionType = new Byte[3];
                                Buffer.BlockCopy(l_btOptionType, 0, l_objInfoFeedSMXFAOProfileReq.OptionType, 0, l_btOptionType.Length);
                                l_objInfoFeedSMXFAOProfileReq.StrikePrice = Convert.ToInt32(l_strInfoSplitData[5]);
                                // The re-add request is rebuilt from the key fields. The strike,
                                // expiry, underlying and FT code all parse with Convert.ToInt32,
                                // so a non-numeric field throws FormatException.
                                l_objRebroadcastSMXFAOProfileReq.Add(l_objInfoFeedSMXFAOProfileReq);
                                l_nRebroadcast = 1;
                            }
                            else
                            {
                                l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstanceCount);
                                if (l_nInstanceCount > 0)
                                {
                                    tagInfoFeedSMXFAOProfileReq l_objInfoFeedSMXFAOProfileReq = new tagInfoFeedSMXFAOProfileReq();
                                    String l_strObjInfo = l_strExchangeSymbol1;
                                    char[] delimiter = new char[1];
                                    delimiter[0] = '|';
                                    String[] l_strInfoSplitData = l_strObjInfo.Split(delimiter);
                                    Int32 l_FTCode = Convert.ToInt32(l_strInfoSplitData[2]);
                                    Byte[] l_btOptionType = Encoding.ASCII.GetBytes(l_strInfoSplitData[6]);
                                    l_objInfoFeedSMXFAOProfileReq.FTCode = l_FTCode;
                                    l_objInfoFeedSMXFAOProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(l_strInfoSplitData[3]);
                                    l_objInfoFeedSMXFAOProfileReq.ExpiryDate = Convert.ToInt32(l_strInfoSplitData[4]);
                                    l_objInfoFeedSMXFAOProfileReq.OptionType = new Byte[3];
                                    Buffer.BlockCopy(l_btOptionType, 0, l_objInfoFeedSMXFAOProfileReq.OptionType, 0, l_btOptionType.Length);
                                    l_objInfoFeedSMXFAOProfileReq.StrikePrice = Convert.ToInt32(l_strInfoSplitData[5]);
                                    l_objRebroadcastSMXFAOProfileReq.Add(l_objInfoFeedSMXFAOProfileReq);
                                    l_nRebroadcast = 2;
                                }
                            }
                        }
                    }
                }

                // A record that the monitor marked for deletion is packed into the current batch,
                // and its stored SMX touchline record is deleted.
                if (l_nIsRecordExist == 1)
                {
                    Int32 FTCode = Convert.ToInt32(l_objInfo[2]);
                    Int32 IdentifierOfTheIndex = Convert.ToInt32(l_objInfo[3]);
                    Int32 ExpiryDate = Convert.ToInt32(l_objInfo[4]);
                    Int32 StrikePrice = Convert.ToInt32(l_objInfo[5]);
                    Byte[] OptionType = Encoding.ASCII.GetBytes(l_objInfo[6]);
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].FTCode = FTCode;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].IdentifierOfTheUnderlying = IdentifierOfTheIndex;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].ExpiryDate = ExpiryDate;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].StrikePrice = StrikePrice;
                    l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType = new Byte[3];
                    Buffer.BlockCopy(OptionType, 0, l_objInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[l_nBroadcastCount].OptionType, 0, OptionType.Length);
                    m_objSMXDataInfo.DeleteSMXFAOTouchlineRecord(FTCode, IdentifierOfTheIndex, ExpiryDate, StrikePrice, OptionType);
                    l_nBroadcastCount++;
                    m_nBCastSentItems++;

                }

                // k is advanced before the flush test so that the last record triggers the final
                // send.
                k++;

                // Batches are flushed on the same terms as in ProcessSMXFAOCntrlBCast:
                // LIFFE_RECORD_COUNT packed records, or the end of the list.
                if (l_nBroadcastCount >= enmMessageCount.LIFFE_RECORD_COUNT || k >= l_nTotalRecordsToBeProcessed)
                {

                    if (l_nBroadcastCount > 0)
                    {

                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords = (Int16)l_nBroadcastCount;
                        // The length counts only the filled record slots. For example, with 1
                        // record it is sizeof(message) − (SMX_RECORD_COUNT − 1) × sizeof(record).
                        l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedSMXFAOCntrlBCastReqMsg()) - enmMessageCount.SMX_RECORD_COUNT * Marshal.SizeOf(new tagInfoFeedSMXFAOProfileReq()) + l_objInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedSMXFAOProfileReq());
                        Byte[] l_btInfoFeedSMXFAOCntrlBCast = new Byte[l_objInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedSMXFAOCntrlBCastReqMsg, ref l_btInfoFeedSMXFAOCntrlBCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)enmErrorLevel.FATAL);
                            return -1;
                        }
                        Int32 l_nUpdateFrequency = (Int16)enmUpdateFrequency.DISPLAY_IMMEDIATE;
                        if ((Int16)enmConnectionStatus.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nUpdateFrequency, l_btInfoFeedSMXFAOCntrlBCast, l_btInfoFeedSMXFAOCntrlBCast.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (Int16)enmErrorLevel.FATAL);
                                return -1;
                            }
                        }
                    }
                    // The count is reset even when nothing was sent, so the next record starts a
                    // new message.
                    l_nBroadcastCount = 0;
                }
                // This uses the same shared throttle as the add path. The pause happens only while
                // the overall job still has items left.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= enmMessageCount.LIFFE_RECORD_COUNT)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
                // The re-subscribe runs after this record's delete batch has had its chance to
                // flush. Its request list holds at most this one record and is cleared afterwards.
                if (l_objRebroadcastSMXFAOProfileReq.Count > 0)
                {
                    Int32 l_nTotalMDInstances, l_nActiveMDInstances;
                    l_nTotalMDInstances = 0;
                    l_nActiveMDInstances = 0;
                    if (l_nRebroadcast == 1)
                    {
                        // The monitor's instance counts are saved before the nested
                        // ProcessSMXFAOCntrlBCast call and written back after it. This undoes any
                        // change the nested CheckAndAddScripInstances makes, so the re-add only
                        // resends the broadcast.
                        m_objControlBCastMonitor.GetInstanceCount(l_strExchangeSymbol1, ref l_nTotalMDInstances, ref l_nActiveMDInstances);
                        ProcessSMXFAOCntrlBCast(l_objRebroadcastSMXFAOProfileReq, (Int16)enmControlType.ADD_ENTRY);
                        // The ADD_ENTRY re-add can raise m_nBCastSentForMarketWatch for a fixed
                        // key, so it is lowered here to keep the count unchanged.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(l_strExchangeSymbol1, l_nTotalMDInstances, l_nActiveMDInstances);
                    }
                    else if (l_nRebroadcast == 2)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_strExchangeSymbol1, ref l_nTotalMDInstances, ref l_nActiveMDInstances);
                        // Non-fixed instances are refreshed with UPDATE_ENTRY. UPDATE_ENTRY does
                        // not change the market watch count, so no adjustment follows.
                        ProcessSMXFAOCntrlBCast(l_objRebroadcastSMXFAOProfileReq, (Int16)enmControlType.UPDATE_ENTRY);
                        m_objControlBCastMonitor.UpdateInstanceCount(l_strExchangeSymbol1, l_nTotalMDInstances, l_nActiveMDInstances);
                    }
                    // The list is cleared so that the next record's re-add request does not resend
                    // this one.
                    l_objRebroadcastSMXFAOProfileReq.Clear();
                }
            }
            // Returns 0 when every record was processed. An empty list sends nothing.
            return 0;
        }
        #endregion


    }
}
