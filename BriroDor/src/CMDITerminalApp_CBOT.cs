/*
 * Builds touchline snapshots for single CBOT and CME scrips and hands them to a UI window, and
 * batches CME subscribe and unsubscribe requests for the communication interface. Both touchline
 * methods follow one pattern: check a privilege, load scrip details, reject expired contracts,
 * fill a touchline from a cached record or from the scrip details, then route it by window name,
 * or to ProcessOtherWindowMessages when no window is given. The two batching methods walk a list,
 * consult m_objControlBCastMonitor per key, pack up to 20 records per message, convert it to
 * network form and send it. They share m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastSentForMarketWatch, which also drive a pause between batches.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Threading;

namespace BriroDor
{
    #region Class CMDITerminalApp
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Methods
        #region Process CBOT Commodity Touchline Scrip
        /// <summary>
        /// Process the CBOT Scrip Touchline for the given Scrip
        /// </summary>
        public Int16 ProcessCBOTCommodityTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // A denied privilege returns 0, the same value as success, so callers cannot tell a
            // skipped scrip from a processed one.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2))
                return 0;

            int nExpiryDate = 0;
            // nReturn starts at 1 so that a scrip with an expiry date of zero, which skips the
            // expiry check, still passes the Tick Watch test further down.
            Int16 nReturn = 1;
            // The scrip info supplies the static contract details; the touchline object is the
            // message that is finally handed to the windows.
            TickerPlant_CBOT.CTickerPlantCBOTScripInfo objLorvaDexCBOTScripInfo = new TickerPlant_CBOT.CTickerPlantCBOTScripInfo();
            TickerPlant_CBOT.CTickerPlantCBOTTouchline objInfoFeedCBOTTouchline = new TickerPlant_CBOT.CTickerPlantCBOTTouchline();

            // Without scrip details nothing can be built, so a failed lookup ends the call with -1
            // before any window is touched.
            if (-1 == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexCBOTScripInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " GetCBOTCommodityScripInfo() Failed.", 1);
                return -1;
            }
            nExpiryDate = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            // An expiry date of 0 skips the expiry check altogether.
            if (0 != nExpiryDate)
            {
                // CheckForExpiry reports its verdict through nReturn; the -1 return only signals
                // that the check itself could not run.
                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(48, m_nTimeStamp, nExpiryDate, ref nReturn))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
                // Any result other than 1, even when the check ran successfully, is logged and
                // reported as -1, so an expired contract never reaches a window.
                if (1 != nReturn)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
            }
            // When no cached touchline exists (-1), the header and identity fields are filled from
            // the scrip info so the windows still receive a complete message; when a record
            // exists, its own header and identity fields are kept.
            if (-1 == m_objCBOTDataInfo.GetCBOTCommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objInfoFeedCBOTTouchline))
            {
                objInfoFeedCBOTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexCBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objInfoFeedCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexCBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objInfoFeedCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objInfoFeedCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexCBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objInfoFeedCBOTTouchline.m_nFTCode = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
                objInfoFeedCBOTTouchline.m_nSessionIndicator = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                // Exactly 21 and 3 bytes are copied, so both source and destination arrays must be
                // at least that long or BlockCopy throws.
                Buffer.BlockCopy(objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, objInfoFeedCBOTTouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, objInfoFeedCBOTTouchline.m_btOptionType, 0, 3);
                objInfoFeedCBOTTouchline.m_nContractExpiry = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;

            }
            // These fields are written on both paths, so the scrip details always override
            // whatever the cached touchline held for symbol, strike price, multiplier and contract
            // type.
            Buffer.BlockCopy(objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, objInfoFeedCBOTTouchline.m_btSymbol, 0, 21);
            objInfoFeedCBOTTouchline.m_nStrikePrice = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            objInfoFeedCBOTTouchline.m_nStrikePriceMultiplier = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            objInfoFeedCBOTTouchline.m_nContractType = f_nContractType;
            // The touchline is passed as its base message type so every window's ProcessMessage
            // takes the same argument.
            TickerPlant_Common.CGeneralMessage objGeneralMessage = objInfoFeedCBOTTouchline;

            // With a window given, the message goes only to forms whose name matches; with null it
            // goes to ProcessOtherWindowMessages instead.
            if (null != f_objGeneralUIWindow)
            {
                // The checks are separate ifs rather than else-ifs, so every comparison runs; the
                // first ProcessMessage that returns -1 ends the method with -1. Each cast happens
                // only after the name matches, so a window reporting that name must be of that
                // form type or the cast throws InvalidCastException.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    TickerPlant_UI.CFrmMarketDepth objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }
                if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objCfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", 1);
                            return -1;
                        }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objFrmGetQuotes = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objCFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
                {
                    TickerPlant_UI.CFrmTimeSales objCFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", 1);
                            return -1;
                        }
                }
                // Tick Watch is the only window whose dispatch also tests nReturn, the result
                // carried over from the expiry check.
                if (nReturn == 1 && f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                {
                    TickerPlant_UI.CFrmScripWatch objCFrmTickWatch = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == objCFrmTickWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
                        return -1;
                    }
                }
                // This Pivot Point Calculator branch appears only in the CBOT method; the CME
                // touchline method below has no such branch.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    TickerPlant_UI.CFrmPivotPointCalculator objCFrmPivotPointCalculator = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }

            }
            else
            {
                // With no target window, the message is offered to the other open windows through
                // ProcessOtherWindowMessages, and its failure is reported as -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }
            return 0;
        }

        #endregion

        #region ProcessCMECURFAOCntrlBCast
        /// <summary>
        /// It Process the CME BCast Control
        /// </summary>
        private Int16 ProcessCMECURFAOCntrlBCast(ArrayList f_objCMECURFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            // A denied privilege returns 0 without sending anything or changing the shared
            // counters.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1))
                return 0;

            int nCount = 0;
            int nMsgRecordCount = 0;
            // The list count is read once and marks the last entry, which forces the final partial
            // batch to be sent.
            int nCMESendCount = f_objCMECURFAOTouchlineProfileData.Count;
            Int16 nReturn = 0;
            // One message struct is reused for every batch; its header and 50-slot record array
            // are replaced whenever a new batch starts.
            TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg objInfoFeedCMECntrlBCastReqMsg = new TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg();
            foreach (object objEntry in f_objCMECURFAOTouchlineProfileData)
            {
                // m_nBCastProcessedItems counts every entry, sent or not, and is compared with
                // m_nBCastTotalItemsToBeProcess to decide whether to pause.
                m_nBCastProcessedItems++;
                // Every list entry must be a tagInfoFeedCMEProfileReq or this cast throws.
                TickerPlant_CME.tagInfoFeedCMEProfileReq objInfoFeedCMEProfileReq = (TickerPlant_CME.tagInfoFeedCMEProfileReq)objEntry;
                // A record count of zero means the previous batch was flushed, so a fresh header
                // and record array are built.
                if (0 == nMsgRecordCount)
                {
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 49;
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10152;
                    // The array has 50 slots, but batches are flushed at 20 records, so at most 20
                    // of them are ever filled.
                    objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq = new TickerPlant_CME.tagInfoFeedCMEProfileReq[50];
                }
                string strKey="";
                // The key built from 49, 1, the FT code and the exchange symbol identifies the
                // scrip to the broadcast monitor; it is trimmed before every use.
                if (-1 == TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(49, 1, objInfoFeedCMEProfileReq.FTCode, objInfoFeedCMEProfileReq.ExchangeSymbol, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOCntrlBCast()", "CCMECURFAOTouchlineDetail.CreateKey() Failed", 1);
                    return -1;
                }
                // For control type 1, m_nBCastSentForMarketWatch rises only when the key is not
                // yet registered for fixed broadcast; the test runs before
                // CheckAndAddScripInstances, so it sees the state before this add.
                if (1 == f_nControlBCastType)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                        m_nBCastSentForMarketWatch++;
                }

                // nReturn is reset on each pass so a value left over from the previous key cannot
                // decide whether this one is sent.
                nReturn = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nReturn))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", 1);
                    return -1;
                }
                else
                {
                    // Only a result of 0 from CheckAndAddScripInstances puts the scrip into the
                    // outgoing batch; any other value leaves it out of the message.
                    if (0 == nReturn)
                    {
                        // A fresh 21-byte symbol buffer is made for each slot, and the source
                        // symbol is copied at its own length, so it must not exceed 21 bytes or
                        // BlockCopy throws.
                        objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].ExchangeSymbol = new byte[21];
                        objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].FTCode = objInfoFeedCMEProfileReq.FTCode;
                        Buffer.BlockCopy(objInfoFeedCMEProfileReq.ExchangeSymbol, 0, objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].ExchangeSymbol, 0, objInfoFeedCMEProfileReq.ExchangeSymbol.Length);
                        nMsgRecordCount++;
                        // m_nBCastSentItems is not reset when a batch is flushed, only by the
                        // pause below, so it counts records added since the last pause.
                        m_nBCastSentItems++;
                    }
                }
                nCount++;

                // A batch is flushed when it holds 20 records or the last entry has been seen. For
                // 45 entries that all pass the monitor check, messages go out with 20, 20 and 5
                // records.
                if (nMsgRecordCount >= 20 || nCount >= nCMESendCount)
                {
                    // If the final stretch added no records, no message is built, but the record
                    // count is still reset.
                    if (nMsgRecordCount > 0)
                    {
                        objInfoFeedCMECntrlBCastReqMsg.NoOfRecords = nMsgRecordCount;
                        // The length takes the marshalled size of the whole struct, removes all 50
                        // record slots and adds back only the filled ones: with struct size S,
                        // record size R and 5 records, it is S - 50R + 5R = S - 45R.
                        objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMEProfileReq())) + (objInfoFeedCMECntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMEProfileReq()));
                        byte[] btBuffer = new byte[objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // The buffer is sized to that trimmed length, so only the header and the
                        // filled records are converted into network form.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCMECntrlBCastReqMsg, ref btBuffer))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }
                        int nBcastId = 100;
                        // The send happens only when the connection status is 1; with any other
                        // status the batch is dropped without an error, although the monitor has
                        // already recorded the scrips and the counters have moved.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(nBcastId, btBuffer, btBuffer.Length)))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }
                    nMsgRecordCount = 0;
                }
                // After 20 records have been added, and while items remain in the overall run, the
                // thread sleeps 100 ms and the sent count restarts. For a run of 45 items with
                // both counters starting at 0, pauses follow the 20th and 40th items; after the
                // 45th, processed equals the total and no pause is taken.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // An empty list skips the loop and returns 0 without sending any message.
            return 0;
        }
        #endregion

        #region ProcessCMECURFAODelBCastRequest
        /// <summary>
        /// It Process the CME BCast Delete
        /// </summary>
        private Int16 ProcessCMECURFAODelBCastRequest(ArrayList f_objCMECURFAOArrayList, Int16 f_nControlBCastType)
        {
            // A null list is logged and rejected with -1 before any counter changes.
            if (null == f_objCMECURFAOArrayList)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAODelBCastRequest()", "ProcessCMECURFAODelBCastRequest() Failed.", 1);
                return -1;
            }

            m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1);

            int nCount = 0;
            int nMonitorCount = 0;
            int nMsgRecordCount = 0;
            // nCount and nMonitorCount both advance once per pass, so nMonitorCount indexes the
            // current key and also marks the last entry for the final flush.
            int nSendCount = f_objCMECURFAOArrayList.Count;

            TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg objInfoFeedCMECntrlBCastReqMsg = new TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg();
            for (nCount = 0; nCount < nSendCount; nCount++)
            {
                // Each entry's text form is a pipe-separated key. When the scrip is sent, its
                // third field is parsed as the FT code and its fourth is used as the exchange
                // symbol, so such keys need at least four fields and an integer third field, or
                // the indexing or Convert.ToInt32 throws.
                string strMonitorKey = f_objCMECURFAOArrayList[nMonitorCount].ToString();
                string s = strMonitorKey;
                string[] sArray = s.Split('|');
                m_nBCastProcessedItems++;

                if (0 == nMsgRecordCount)
                {
                    // Unlike the subscribe path, a new message struct is created for each batch
                    // before its header and 50-slot array are set.
                    objInfoFeedCMECntrlBCastReqMsg = new TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg();
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 49;
                    // Apart from the message code and the source of the FT code and symbol,
                    // batches are built exactly as in ProcessCMECURFAOCntrlBCast.
                    objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10153;
                    objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq = new TickerPlant_CME.tagInfoFeedCMEProfileReq[50];
                }

                // For control type 1, m_nBCastSentForMarketWatch drops only when this key is the
                // last fixed-broadcast instance; the test runs before
                // CheckAndDeleteScripInstances, so it sees the instance before removal.
                if (1 == f_nControlBCastType)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strMonitorKey))
                        m_nBCastSentForMarketWatch--;
                }

                // Only a result of 1 from CheckAndDeleteScripInstances puts the scrip into the
                // batch and removes its local data; any other value leaves both untouched.
                Int16 nReturn = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMonitorKey, f_nControlBCastType, ref nReturn))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                    return -1;
                }
                if (1 == nReturn)
                {
                    int nFTCode = Convert.ToInt32(sArray[2]);
                    // ASCII encoding yields one byte per character, and the copy below uses that
                    // byte count, so a symbol field longer than 21 characters makes BlockCopy
                    // throw.
                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(sArray[3]);

                    objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].ExchangeSymbol = new byte[21];
                    objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[nMsgRecordCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // The cached touchline and additional info for the scrip are deleted as soon
                    // as it joins the batch, before the message is sent, so they are gone even if
                    // the send later fails or is skipped.
                    m_objCMEDataInfo.DeleteCMECURFAOTouchlineRecord(nFTCode, btExchangeSymbol);

                    m_objCMEDataInfo.DeleteCMEAdditionalInfo(49,
                                                             1,
                                                             Convert.ToInt32(sArray[2]), System.Text.Encoding.ASCII.GetBytes(sArray[3]));
                    nMsgRecordCount++;
                    m_nBCastSentItems++;
                }
                // nMonitorCount moves for every key, sent or not, so the final flush still fires
                // when the last key was not added.
                nMonitorCount++;

                // The flush rule matches the subscribe path: 20 records or the last key, with only
                // the filled slots counted in the message length.
                if (nMsgRecordCount >= 20 || nMonitorCount >= nSendCount)
                {
                    if (nMsgRecordCount > 0)
                    {
                        objInfoFeedCMECntrlBCastReqMsg.NoOfRecords = nMsgRecordCount;
                        objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMECntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMEProfileReq())) + (objInfoFeedCMECntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMEProfileReq()));

                        byte[] btBuffer = new byte[objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCMECntrlBCastReqMsg, ref btBuffer))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        int nBcastId = 100;
                        // As in the subscribe path, a connection status other than 1 drops the
                        // batch silently, after the local records have already been deleted.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(nBcastId, btBuffer, btBuffer.Length)))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }
                    nMsgRecordCount = 0;
                }

                // This uses the same shared counters as the subscribe path, and like it counts
                // every key as processed, so the pause stops once the run's last item is reached.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // An empty list returns 0 with nothing sent; a non-empty one reaches this point only
            // if every conversion and every attempted send succeeded.
            return 0;
        }
        #endregion

        #region Process CME Commodity Touchline
        /// <summary>
        /// Builds a CME touchline for one scrip the same way as ProcessCBOTCommodityTouchlineScrip,
        /// with privilege and expiry checks under 49 instead of 48, then routes it to the matching
        /// window or to ProcessOtherWindowMessages.
        /// </summary>
        public Int16 ProcessCMECURFAOTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // A refusal of privilege 49, 1 returns 0, as if processing had succeeded.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1))
                return 0;

            int nExpiryDate = 0;
            Int16 nReturn = 1;
            TickerPlant_CME.CTickerPlantCMEScripInfo objLorvaDexCMEScripInfo = new TickerPlant_CME.CTickerPlantCMEScripInfo();
            TickerPlant_CME.CTickerPlantCMETouchline objInfoFeedCMETouchline = new TickerPlant_CME.CTickerPlantCMETouchline();

            // A missing scrip ends the call with -1 before the expiry check or any window is
            // reached.
            if (-1 == m_objCMEDataInfo.GetCMECURFAOScripInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexCMEScripInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " GetCMECURFAOScripInfo() Failed.", 1);
                return -1;
            }
            nExpiryDate = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            // An expiry date of 0 skips the check and leaves nReturn at 1; otherwise only a result
            // of 1 lets processing continue.
            if (0 != nExpiryDate)
            {
                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(49, m_nTimeStamp, nExpiryDate, ref nReturn))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
                if (1 != nReturn)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
            }

            // As in the CBOT path, a missing cached touchline (-1) is filled from the scrip header
            // and details, while an existing one keeps its own header and identity fields.
            if (-1 == m_objCMEDataInfo.GetCMECURFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objInfoFeedCMETouchline))
            {
                objInfoFeedCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objInfoFeedCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objInfoFeedCMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objInfoFeedCMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objInfoFeedCMETouchline.m_nFTCode = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
                objInfoFeedCMETouchline.m_nSessionIndicator = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
                Buffer.BlockCopy(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, objInfoFeedCMETouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, objInfoFeedCMETouchline.m_btOptionType, 0, 3);
                objInfoFeedCMETouchline.m_nContractExpiry = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            }

            // Unlike the CBOT path, the symbol comes from the display symbol field and a 101-byte
            // description is also copied; these run on both paths, so the source and destination
            // arrays must be at least 101 and 21 bytes long.
            Buffer.BlockCopy(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, objInfoFeedCMETouchline.m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, objInfoFeedCMETouchline.m_btSymbol, 0, 21);
            objInfoFeedCMETouchline.m_nStrikePrice = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
            objInfoFeedCMETouchline.m_nStrikePriceMultiplier = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
            objInfoFeedCMETouchline.m_nContractType = f_nContractType;
            TickerPlant_Common.CGeneralMessage objGeneralMessage = objInfoFeedCMETouchline;

            // Routing matches the CBOT method except that there is no Pivot Point Calculator
            // branch, so a window with that name matches none of these checks and the method
            // returns 0 without delivering the message.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    TickerPlant_UI.CFrmMarketDepth objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objCfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", 1);
                            return -1;
                        }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objFrmGetQuotes = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objCFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
                {
                    TickerPlant_UI.CFrmTimeSales objCFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", 1);
                            return -1;
                        }
                }
                // As in the CBOT method, Tick Watch is the one window whose dispatch also requires
                // the expiry result nReturn to be 1.
                if (nReturn == 1 && f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                {
                    TickerPlant_UI.CFrmScripWatch objCFrmTickWatch = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == objCFrmTickWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", " ProcessMessage() for Tick Watch Failed.", 1);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message is offered to the other open windows, and a
                // failure there is reported as -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }
            // Reaching here means every matching window accepted the message, or no window name
            // matched at all.
            return 0;
        }
        #endregion
        #endregion
    }
    #endregion
}
