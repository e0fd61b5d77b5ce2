/*
 * Handles control broadcasts for TP contributor FOREX MIOIS, MIFOR and TDR scrips inside the
 * partial terminal form. The delete methods take '|'-separated keys and remove scrip instances
 * through m_objControlBCastMonitor. For each key whose last instance went away, they clear the
 * cached touchline record and add the key to a delete request. The TDR subscribe method reads
 * profile requests from its list, registers them and packs the new ones into a profile request.
 * Requests go out in batches over the broadcast manager notification socket after host-to-network
 * conversion, and each loop shares the m_nBCast counters to pace sending with Thread.Sleep. The
 * touchline methods build a touchline message from scrip info plus any cached record, and hand it
 * to one named window or to ProcessOtherWindowMessages.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Threading;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_INTL_FOREX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NCX;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_CMOTSNews;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_NMCE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_TPContributors;
using TickerPlant_USE;
using TickerPlant_Global;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
using TickerPlant_MCX_SE;
using VelviNor;
using NorviNor;


namespace BriroDor
{
    /// <summary>
    /// This class is responsible for Broadcasting messages to Child Windows.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
         #region Temporary Implementation for Marketwatch in TP Contributors

        /// <summary>
        /// This member function processes TPC FOREX MIOIS Delete Control BCast which comes
        /// from TickerPlant Server.
        /// </summary>
        /// <param name="f_objTPContributorFOREXMIOISArrayList">Pointer to ArrayList contating TPC FOREX MIOIS Key</param>
        /// <param name="f_nControlBCastType">Type of BCast</param>
        /// <returns>0 on Success, -1 otherwise</returns>
        private short ProcessTPContributorFOREXMIOISDelBCast(System.Collections.ArrayList f_objTPContributorFOREXMIOISArrayList, short f_nControlBCastType)
        {
            
            // A null list is logged and reported as -1 before any privilege check or counter
            // change. An empty list passes this test, runs the loop zero times and returns 0 with
            // nothing sent.
            if (f_objTPContributorFOREXMIOISArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIOISDelBCast()", "ArrayList Evaluation Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                return (-1);
            }

           
            // Without the FOREX MIOIS privilege the method returns 0, the same value as success.
            // Callers cannot tell a skipped list from a processed one, and no shared counter or
            // monitor entry is touched.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)tagSegments.E_TP_CONTRIBUTOR_FOREX, (int)(EnumOnUserPrivilegesType.USER_ON_TP_FOREXMIOIS_USE_REQ)) == 0)
            {
                return (0);
            }
            // l_nCount drives the loop, k indexes the list and i counts entries filled in the
            // current batch. l_nCount and k rise together, so k always equals l_nCount when an
            // item is read.
            int l_nCount, k, i;

            string l_szBuffer;
            int g_nFTCode;
            int g_nMsgLength;
            byte[] g_btCompositeSymbol;
            byte[] l_btNetworkOutBuffer;
            int l_nSocketType;
            int nNoOfFTCodes;
            tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg;


            nNoOfFTCodes = f_objTPContributorFOREXMIOISArrayList.Count;

            // One request object is reused for every batch; its header and entry array are rebuilt
            // each time i is back at 0.
            l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg = new tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg();


            for (l_nCount = 0, k = 0, i = 0; l_nCount < nNoOfFTCodes; l_nCount++)
            {
                // Each item is a key string whose '|'-separated tokens carry the FTCode at index 2
                // and the composite symbol at index 3, the only tokens read below.
                l_szBuffer = f_objTPContributorFOREXMIOISArrayList[k].ToString();

                String[] l_objTokens = l_szBuffer.Split('|');

                // Counted as processed whether or not it ends up in a request, so the pacing check
                // at the bottom compares the shared total against every item handled, not just
                // those sent.
                m_nBCastProcessedItems++;

                // i is 0 on the first item and after each flush, so every batch starts with a
                // fresh header and a new array of MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE
                // entries; entries from an earlier batch never carry into the next one.
                if (i == 0)
                {
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(tagInstrumentType.E_INSTRUMENT_CURRENCY_SPOT);
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)(tagSegments.E_TP_CONTRIBUTOR_FOREX);
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)(tagControlBcastMsgType.INFO_TPCONTRIB_FOREX_MIOIS_DEL_CNTRLBCAST_REQ);
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq = new tagInfoFeedTPContributorsFOREXMIOISProfileReq[CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE];
                }
              
                
                // For a control broadcast of type 1, the market watch count drops by one when the
                // monitor reports this key as its last fixed-broadcast instance. This check runs
                // before CheckAndDeleteScripInstances, so it sees the instances as they stand
                // before this removal.
                if ((f_nControlBCastType == 1) &&
                    (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_objTPContributorFOREXMIOISArrayList[k].ToString())))
                {
                    m_nBCastSentForMarketWatch--;
                }

                short l_nLastInstance = 0;

                // Removes one instance of the key; l_nLastInstance comes back as 1 when the
                // monitor reports this as the last one. A failure returns -1 at once, leaving
                // batches already sent and counters already changed as they are.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objTPContributorFOREXMIOISArrayList[k].ToString(), f_nControlBCastType, ref l_nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIOISDelBCast()", " CheckAndDeleteScripInstances() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }
                
                // Keys that still have other instances are skipped, so a delete request is only
                // sent for scrips that no other instance still uses.
                if (l_nLastInstance == 1)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric token, and a key
                    // with fewer than four tokens throws IndexOutOfRangeException; neither is
                    // caught here, and by then the instance is already removed from the monitor.
                    g_nFTCode = Convert.ToInt32(l_objTokens[2]);
                    g_btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(l_objTokens[3]);

                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[i].FTCode = g_nFTCode;
                    // The entry symbol is a fixed 41-byte field. A shorter symbol leaves trailing
                    // zero bytes, while one longer than 41 bytes makes Buffer.BlockCopy throw
                    // ArgumentException.
                    l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[i].CompositeSymbol = new byte[41];
                    System.Buffer.BlockCopy(g_btCompositeSymbol, 0, l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[i].CompositeSymbol, 0, (g_btCompositeSymbol.Length));
                  
                    // The cached touchline record for this FTCode and symbol is dropped as soon as
                    // the key joins the batch, before the batch is sent; its return value is not
                    // checked.
                    m_objTPContributorsDataInfo.DeleteTPContributorFOREXMIOISTouchlineRecord(g_nFTCode, g_btCompositeSymbol); 
                    
                    i++;

                    // Only items actually placed in a request count toward the pacing limit.
                    m_nBCastSentItems++;
                }
                // k advances for every item, used or skipped, so the end-of-list test below fires
                // on the last item even when that item was skipped.
                k++;
                // A batch is flushed when 20 entries are filled or the last item has been handled.
                // Example: 45 keys that are all last instances send batches of 20, 20 and 5,
                // flushed at k = 20, 40 and 45.
                if ((i >= 20) ||
                    (k >= nNoOfFTCodes))
                {
                    // When every item since the last flush was skipped, i is 0 here and nothing is
                    // sent, though i is still reset below.
                    if (i > 0)
                    {
                        /* Send Message to Ticker Plant Manager */
                        l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords = ((short)(i));
                        // NoOfRecords tells the receiver how many array entries are filled.
                        // MsgLength is derived from the marshalled sizes of the whole message and
                        // of one profile entry, together with
                        // MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE and NoOfRecords, and
                        // sizes the network buffer.
                        l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = ((Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg))) - ((int)(CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXMIOISProfileReq))) - (l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXMIOISProfileReq))))); ;

                        /* Convert Message to Network Messages */
                        g_nMsgLength = l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength;

                        // The output buffer is sized exactly to the header length, and
                        // ConvertHostMsgToNetworkMsg fills it through the ref argument.
                        l_btNetworkOutBuffer = new byte[g_nMsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg, ref l_btNetworkOutBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorMIOISDelBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }

                        l_nSocketType = CTPFeedSockType.BROADCAST_MANAGER_NOTIFICATION_SOCKET;
                        // Sending happens only while the connection status is 1. When the
                        // connection is not open, the batch is dropped without error, yet its keys
                        // stay removed from the monitor and the touchline cache.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(l_nSocketType, l_btNetworkOutBuffer, l_btNetworkOutBuffer.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIOISDelBCast()", "SendMessageToCommCliInterface() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }
                    }
                    // Resetting i makes the next item start a new batch with a fresh header and
                    // array.
                    i = 0;
                }
                // Pacing: while the shared total still exceeds the processed count, the thread
                // sleeps once m_nBCastSentItems reaches MAX_UPDATES_TO_BROADCAST_PER_ITERATION and
                // then restarts that count. Example: with a limit of 100 and 250 sent items making
                // up the whole total, it sleeps after the 100th and 200th. No sleep follows the
                // item that brings processed up to the total.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= CGeneralConstants.MAX_UPDATES_TO_BROADCAST_PER_ITERATION)
                    {
                        Thread.Sleep(CGeneralConstants.TIME_TO_WAIT_ON_SLEEP_OVER_BROADCAST_UPDATES);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// This member function processes TP FOREX MIFOR Touchline Scrip for adding scrip instances which 
        /// comes from TickerPlant Server.
        /// </summary>
        /// <param name="f_objGeneralUIWindow">Reference to IGeneralUIWindow (null when broadcasting to all windows)</param>
        /// <param name="f_nFTCode">FTCode of scrip</param>
        /// <param name="f_btCompositeSymbol">Composite Symbol of scrip</param>
        /// <returns>0 on Success, -1 otherwise</returns>
        private short ProcessTPContributorFOREXMIFORTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            // Without the FOREX MIFOR privilege no window gets a message and 0 is returned, as on
            // success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)tagSegments.E_TP_CONTRIBUTOR_FOREX, (int)(EnumOnUserPrivilegesType.USER_ON_TP_FOREXMIFOR_USE_REQ)) == 0)
            {
                return (0);
            }
            
            short nShowFunctionAvailableCheckFlag = 1;

            if (nShowFunctionAvailableCheckFlag == 0)
            {
                return (0);
            }

            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsFOREXScripInfo;
            CLorvaDexTPContributorsFOREXTouchline l_objTPContributorsFOREXTouchlineData;

            // Both objects are new on each call, so the message built here is never shared between
            // calls.
            l_objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            l_objTPContributorsFOREXTouchlineData = new CLorvaDexTPContributorsFOREXTouchline();

            // Scrip info is looked up by composite symbol only. When none is found, the method
            // returns -1 without logging and no window is updated.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORScripInfo(f_btCompositeSymbol, l_objTPContributorsFOREXScripInfo))
            {
                return (-1);
            }
            // When no cached touchline record exists for this FTCode and symbol, the header and
            // identity fields are filled from the scrip info, so a scrip with no record still
            // reaches the windows. When a record is found, those fields keep the record's values.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORTouchlineRecord(f_nFTCode, f_btCompositeSymbol, l_objTPContributorsFOREXTouchlineData))
            {
                /* Fill Header Part */
                
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nSegmentId = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nInstrumentType = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The message code is set to MSG_CODE_SCRIP_TOUCHLINE rather than copied from the
                // scrip info, so receiving windows treat it as a touchline.
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nMsgCode = (int)(tagTickerPlantMsgType.MSG_CODE_SCRIP_TOUCHLINE);
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nMsgLength = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                /* Fill Request Part */
                l_objTPContributorsFOREXTouchlineData.m_nFTCode = l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
                l_objTPContributorsFOREXTouchlineData.m_nLastUpdateTime = l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

                // The fixed lengths COMN_CHAR21_SIZE and COMN_CHAR41_SIZE require both source and
                // target arrays to be at least that long; Buffer.BlockCopy throws
                // ArgumentException otherwise.
                System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btExchangeSymbol, 0, CGeneralConstants.COMN_CHAR21_SIZE);
                System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btCompositeSymbol, 0, CGeneralConstants.COMN_CHAR41_SIZE);
            }
            // Short symbol, unique symbol and description are copied from the scrip info in both
            // cases, overwriting whatever the cached record held in those fields.
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btShortSymbol, 0, CGeneralConstants.COMN_CHAR11_SIZE);
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btUniqueSymbol, 0, CGeneralConstants.COMN_CHAR26_SIZE);
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, l_objTPContributorsFOREXTouchlineData.m_btDescription, 0, CGeneralConstants.COMN_CHAR65_SIZE);

            // The same message object is passed to whichever window below matches.
            CGeneralMessage objTicker = l_objTPContributorsFOREXTouchlineData;

            // With a window given, its name is compared with each known window type in turn. The
            // tests are separate ifs rather than else-if, and the first ProcessMessage failure
            // logs and returns -1.
            if (f_objGeneralUIWindow != null)
            {
                
                // The cast relies on the window name: a window reporting the market watch name
                // must be a CfrmMarketWatch, or the cast throws InvalidCastException.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch;
                    l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                // Quote windows receive the same touchline, with 0 as the second ProcessMessage
                // argument as for every window type here.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objFrmGetQuotes;
                    l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objFrmGetQuotes.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                // Normal chart windows are matched by the select chart name and cast to
                // CFrmSelectChart before the message is passed on.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmSelectChart;
                    l_objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == l_objfrmSelectChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                // Performance chart and custom index chart windows follow the same match, cast and
                // forward steps.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart;
                    l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart;
                    l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                // Tick watch is the last type checked. A window whose name matches none of the six
                // types gets no message, and the method still returns 0.
                if ((nShowFunctionAvailableCheckFlag == 1) &&
                    (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
                {
                    CFrmScripWatch l_objfrmTickWatch;
                    l_objfrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmTickWatch.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
            }
            else
            {
                /* Specific UI are not opened. So Broadcast Message to UI */
                if (-1 == ProcessOtherWindowMessages(objTicker, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }
            }
            return (0);
        }
        #endregion

        #region Methods Defined for TP contributor FOREX TDR
        /// <summary>
        /// This member function processes TPC FOREX TDR Control BCast which comes
        /// from TickerPlant Server.
        /// </summary>
        /// <param name="f_objTPContributorFOREXTDRTouchlineProfileData">Pointer to ArrayList contating TPC Forex TDR Touchline Profile Data</param>
        /// <param name="f_nControlBCastType">Type of BCast</param>
        /// <returns>0 on Success, -1 otherwise</returns>
        private short ProcessTPContributorFOREXTDRCntrlBCast(System.Collections.ArrayList f_objTPContributorFOREXTDRTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the FOREX TDR privilege nothing is registered or sent, and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)tagSegments.E_TP_CONTRIBUTOR_FOREX, (int)(EnumOnUserPrivilegesType.USER_ON_TP_FOREXTDR_USE_REQ)) == 0)
            {
                return (0);
            }
            // Same roles as in the delete methods: l_nCount drives the loop, k reads the list and
            // i fills the current batch.
            int l_nCount, k, i;

            int l_nSocketType;
            int l_nNoOfTPContributorFOREXTDRScrip;
            tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg;
            tagInfoFeedTPContributorsFOREXTDRProfileReq l_objInfoFeedTPContributorsFOREXTDRProfileReq;
            string l_szKey;
            byte[] l_btNetworkOutBuffer;
            int l_nBufferLength;
            short l_nIsFirstBCast;
            // The list is read without a null test, so a null list throws NullReferenceException
            // here; an empty list runs no iteration and returns 0.
            l_nNoOfTPContributorFOREXTDRScrip = f_objTPContributorFOREXTDRTouchlineProfileData.Count;

            l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg = new tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg();

            for (l_nCount = 0, k = 0, i = 0; l_nCount < l_nNoOfTPContributorFOREXTDRScrip; l_nCount++)
            {
                m_nBCastProcessedItems++;
                // Items here are tagInfoFeedTPContributorsFOREXTDRProfileReq values rather than
                // key strings; any other type in the list makes this cast throw
                // InvalidCastException.
                l_objInfoFeedTPContributorsFOREXTDRProfileReq = (tagInfoFeedTPContributorsFOREXTDRProfileReq)(f_objTPContributorFOREXTDRTouchlineProfileData[k]);

                if (i == 0)
                {
                    // Each batch starts with a fresh header marked as a currency-future TDR
                    // profile request and a new entry array.
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(tagInstrumentType.E_INSTRUMENT_CURRENCY_FUTURE);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)(tagSegments.E_TP_CONTRIBUTOR_FOREX);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)(tagControlBcastMsgType.INFO_TPCONTRIB_FOREX_TDRPROFILE_CNTRLBCAST_REQ);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq = new tagInfoFeedTPContributorsFOREXTDRProfileReq[CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE];
                }
                l_szKey = "";
                // The monitor key is built from the segment, the TDR touchline delete/update
                // broadcast code, the FTCode and the composite symbol. If CreateKey fails, the
                // call ends with -1 after any earlier batches were already sent.
                if (-1 == CTPContributorFOREXTDRTouchlineDetail.CreateKey((int)(tagSegments.E_TP_CONTRIBUTOR_FOREX), (int)(tagControlBcastMsgType.INFO_TPCONTRIB_FOREX_TDRTOUCHLINE_DEL_UPD_CNTRLBCAST), l_objInfoFeedTPContributorsFOREXTDRProfileReq.FTCode, l_objInfoFeedTPContributorsFOREXTDRProfileReq.CompositeSymbol, ref l_szKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRCntrlBCast()", "CTPContributorFOREXTDRTouchlineDetail.CreateKey() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }
                // For a type 1 broadcast, the market watch count rises only when the trimmed key
                // is not yet known to the monitor as a fixed broadcast. This runs before
                // CheckAndAddScripInstances registers the key.
                if ((f_nControlBCastType == 1) &&
                    (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_szKey.Trim()) == 0))
                {
                    m_nBCastSentForMarketWatch++;
                }

                // Reset before each call so a value left by the previous item never carries over.
                l_nIsFirstBCast = 0;

                // Adds one instance of the trimmed key, passing 1 as the count; a failure logs and
                // returns -1 with earlier batches already sent.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_szKey.Trim(), f_nControlBCastType, 1, ref l_nIsFirstBCast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }

                // The scrip goes into the outgoing request only when the monitor leaves
                // l_nIsFirstBCast at 0. Otherwise it is registered but not sent in this request.
                if (l_nIsFirstBCast == 0)
                {
                    // The 41-byte field takes the incoming symbol as is. A longer symbol makes
                    // Buffer.BlockCopy throw ArgumentException, and a shorter one leaves trailing
                    // zeros.
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].CompositeSymbol = new byte[41];
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].FTCode = l_objInfoFeedTPContributorsFOREXTDRProfileReq.FTCode;
                    System.Buffer.BlockCopy(l_objInfoFeedTPContributorsFOREXTDRProfileReq.CompositeSymbol, 0, l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].CompositeSymbol, 0, (l_objInfoFeedTPContributorsFOREXTDRProfileReq.CompositeSymbol.Length));
                    i++;
                    m_nBCastSentItems++;
                }

                k++;
                // Here the batch limit is the array size
                // MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE, so i never indexes past the
                // array; the end-of-list test flushes any partial batch.
                if ((i >= CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE) ||
                    (k >= l_nNoOfTPContributorFOREXTDRScrip))
                {
                    if (i > 0)
                    {
                        /* Send Message to Ticker Plant Manager */
                        l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords = ((short)(i));
                        // MsgLength is derived from marshalled sizes and NoOfRecords, and then
                        // sets the size of the network buffer that ConvertHostMsgToNetworkMsg
                        // fills.
                        l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = ((Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg))) - ((int)(CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRProfileReq))) - (l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRProfileReq))))); ;

                        /* Convert Message to Network Messages */
                        l_nBufferLength = l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength;

                        l_btNetworkOutBuffer = new byte[l_nBufferLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg, ref l_btNetworkOutBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }

                        l_nSocketType = CTPFeedSockType.BROADCAST_MANAGER_NOTIFICATION_SOCKET;
                        // As in the delete methods, nothing is sent while the connection is
                        // closed, yet the instances added above stay registered in the monitor.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(l_nSocketType, l_btNetworkOutBuffer, l_btNetworkOutBuffer.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }
                    }
                    // The next item opens a new batch with a rebuilt header and array.
                    i = 0;
                }
                // Same pacing rule as the delete methods, driven by the m_nBCast counters shared
                // with the other broadcast loops.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= CGeneralConstants.MAX_UPDATES_TO_BROADCAST_PER_ITERATION)
                    {
                        Thread.Sleep(CGeneralConstants.TIME_TO_WAIT_ON_SLEEP_OVER_BROADCAST_UPDATES);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            return (0);
        }
        /// <summary>
        /// This method fills TPC FOREX TDR Delete Control Bcast and process the control bcast
        /// </summary>
        /// <param name="f_objTPContributorFOREXTDRArrayList">Array List contating TPC FOREX TDR Key</param>
        /// <param name="f_nControlBCastType"> Type of BCast</param>
        /// <returns>0 on Success, -1 otherwise</returns>

        private short ProcessTPContributorFOREXTDRDelBCast(System.Collections.ArrayList f_objTPContributorFOREXTDRArrayList, short f_nControlBCastType)
        {
            // A null list is an error (-1). The check comes before the privilege test, so it is
            // reported even for users without TDR access.
            if (f_objTPContributorFOREXTDRArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRDelBCast()", "ArrayList Evaluation Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                return (-1);
            }

            // Without the FOREX TDR privilege the keys stay in the monitor and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)tagSegments.E_TP_CONTRIBUTOR_FOREX, (int)(EnumOnUserPrivilegesType.USER_ON_TP_FOREXTDR_USE_REQ)) == 0)
            {
                return (0);
            }
            int l_nCount, k, i;
            string l_szBuffer;
            int g_nFTCode;
            int g_nMsgLength;
            byte[] g_btCompositeSymbol;
            byte[] l_btNetworkOutBuffer;
            int l_nSocketType;
            int nNoOfFTCodes;
            tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg;


            nNoOfFTCodes = f_objTPContributorFOREXTDRArrayList.Count;

            l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg = new tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg();


            for (l_nCount = 0, k = 0, i = 0; l_nCount < nNoOfFTCodes; l_nCount++)
            {
                // Keys use the same '|' layout as the MIOIS delete: FTCode at token 2 and
                // composite symbol at token 3.
                l_szBuffer = f_objTPContributorFOREXTDRArrayList[k].ToString();

                String[] l_objTokens = l_szBuffer.Split('|');

                m_nBCastProcessedItems++;

                if (i == 0)
                {
                    // Each batch header marks a currency-future TDR delete request; the entries
                    // reuse the TDR profile request type.
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(tagInstrumentType.E_INSTRUMENT_CURRENCY_FUTURE);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)(tagSegments.E_TP_CONTRIBUTOR_FOREX);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)(tagControlBcastMsgType.INFO_TPCONTRIB_FOREX_TDR_DEL_CNTRLBCAST_REQ);
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq = new tagInfoFeedTPContributorsFOREXTDRProfileReq[CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE];
                }


                // The market watch count is lowered before the deletion, while the monitor still
                // holds the instance being removed.
                if ((f_nControlBCastType == 1) &&
                    (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_objTPContributorFOREXTDRArrayList[k].ToString())))
                {
                    m_nBCastSentForMarketWatch--;
                }

                short l_nLastInstance = 0;

                // l_nLastInstance reports whether this removal took away the key's last instance;
                // only in that case is the scrip deleted from the cache and added to the request.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objTPContributorFOREXTDRArrayList[k].ToString(), f_nControlBCastType, ref l_nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRDelBCast()", " CheckAndDeleteScripInstances() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }

                if (l_nLastInstance == 1)
                {
                    // An FTCode token that is not an integer throws FormatException here, after
                    // the instance has already been removed from the monitor.
                    g_nFTCode = Convert.ToInt32(l_objTokens[2]);
                    g_btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(l_objTokens[3]);

                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].FTCode = g_nFTCode;
                    l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].CompositeSymbol = new byte[41];
                    System.Buffer.BlockCopy(g_btCompositeSymbol, 0, l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[i].CompositeSymbol, 0, (g_btCompositeSymbol.Length));

                    // The TDR touchline cache entry is removed before the batch is sent, so a
                    // later send failure does not restore it.
                    m_objTPContributorsDataInfo.DeleteTPContributorFOREXTDRTouchlineRecord(g_nFTCode, g_btCompositeSymbol);

                    i++;

                    m_nBCastSentItems++;
                }
                k++;
                // Batches close at 20 entries or at the end of the list, whichever comes first; a
                // final batch of 0 entries sends nothing.
                if ((i >= 20) ||
                    (k >= nNoOfFTCodes))
                {
                    if (i > 0)
                    {
                        /* Send Message to Ticker Plant Manager */
                        l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords = ((short)(i));
                        l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = ((Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg))) - ((int)(CInfoFeedUserRequestConstants.MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRProfileReq))) - (l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords) * (Marshal.SizeOf(default(tagInfoFeedTPContributorsFOREXTDRProfileReq))))); ;

                        /* Convert Message to Network Messages */
                        g_nMsgLength = l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength;

                        l_btNetworkOutBuffer = new byte[g_nMsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg, ref l_btNetworkOutBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorTDRDelBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }

                        l_nSocketType = CTPFeedSockType.BROADCAST_MANAGER_NOTIFICATION_SOCKET;
                        // Send errors count only while the connection is open. The -1 return
                        // leaves earlier batches and deletions in place.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(l_nSocketType, l_btNetworkOutBuffer, l_btNetworkOutBuffer.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRDelBCast()", "SendMessageToCommCliInterface() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                            return (-1);
                        }
                    }
                    i = 0;
                }
                // Pacing sleeps only while items remain in the shared total, then restarts the
                // sent count.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= CGeneralConstants.MAX_UPDATES_TO_BROADCAST_PER_ITERATION)
                    {
                        Thread.Sleep(CGeneralConstants.TIME_TO_WAIT_ON_SLEEP_OVER_BROADCAST_UPDATES);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            return (0);
        }
        /// <summary>
        /// This method calls Process Message of corresponding windows with message from Touchline Scrip Info  
        /// </summary>
        /// <param name="f_objGeneralUIWindow">Reference to IGeneralUIWindow</param>
        /// <param name="f_nFTCode">FTCode of (TPC FOREX TDR)scrip</param>
        /// <param name="f_btCompositeSymbol">Composite Symbol of (TPC FOREX TDR)scrip</param>
        /// <returns>0 on Success, -1 otherwise</returns>

        private short ProcessTPContributorFOREXTDRTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            // A user without TDR access gets 0 and no window is updated.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)tagSegments.E_TP_CONTRIBUTOR_FOREX, (int)(EnumOnUserPrivilegesType.USER_ON_TP_FOREXTDR_USE_REQ)) == 0)
            {
                return (0);
            }

            short nShowFunctionAvailableCheckFlag = 1;

            if (nShowFunctionAvailableCheckFlag == 0)
            {
                return (0);
            }

            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsFOREXScripInfo;
            CLorvaDexTPContributorsFOREXTouchline l_objTPContributorsFOREXTouchlineData;

            l_objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            l_objTPContributorsFOREXTouchlineData = new CLorvaDexTPContributorsFOREXTouchline();

            // TDR scrip info is looked up by composite symbol. A missing entry returns -1 without
            // logging.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorFOREXTDRScripInfo(f_btCompositeSymbol, l_objTPContributorsFOREXScripInfo))
            {
                return (-1);
            }
            // When no cached TDR touchline exists, the header and identity fields come from the
            // scrip info with the touchline message code, so a scrip without a record still
            // reaches the window.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorFOREXTDRTouchlineRecord(f_nFTCode, f_btCompositeSymbol, l_objTPContributorsFOREXTouchlineData))
            {
                /* Fill Header Part */
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nSegmentId = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nInstrumentType = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nMsgCode = (int)(tagTickerPlantMsgType.MSG_CODE_SCRIP_TOUCHLINE);
                l_objTPContributorsFOREXTouchlineData.m_objLorvaDexMsgHeader.m_nMsgLength = l_objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                /* Fill Request Part */
                l_objTPContributorsFOREXTouchlineData.m_nFTCode = l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
                l_objTPContributorsFOREXTouchlineData.m_nLastUpdateTime = l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

                System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btExchangeSymbol, 0, CGeneralConstants.COMN_CHAR21_SIZE);
                System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btCompositeSymbol, 0, CGeneralConstants.COMN_CHAR41_SIZE);
            }
            // Description, short symbol and unique symbol always come from the scrip info,
            // whichever branch above ran.
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, l_objTPContributorsFOREXTouchlineData.m_btDescription, 0, CGeneralConstants.COMN_CHAR65_SIZE);
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btShortSymbol, 0, CGeneralConstants.COMN_CHAR11_SIZE);
            System.Buffer.BlockCopy(l_objTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, l_objTPContributorsFOREXTouchlineData.m_btUniqueSymbol, 0, CGeneralConstants.COMN_CHAR26_SIZE);
            

            CGeneralMessage objTicker = l_objTPContributorsFOREXTouchlineData;

            // With a window given, each window-type name is tested separately and the touchline
            // goes to the matching type; with no window, ProcessOtherWindowMessages receives it
            // instead.
            if (f_objGeneralUIWindow != null)
            {

                // The cast relies on the name test, so a window reporting the market watch name
                // must be a CfrmMarketWatch.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch;
                    l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objFrmGetQuotes;
                    l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objFrmGetQuotes.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmSelectChart;
                    l_objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == l_objfrmSelectChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXFOREXTDRTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart;
                    l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart;
                    l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXTDRTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
                // Tick watch windows get the touchline the same way; any failing ProcessMessage
                // stops the call with -1.
                if ((nShowFunctionAvailableCheckFlag == 1) &&
                    (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
                {
                    CFrmScripWatch l_objfrmTickWatch;
                    l_objfrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmTickWatch.ProcessMessage(objTicker, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                        return (-1);
                    }
                }
            }
            else
            {
                /* Specific UI are not opened. So Broadcast Message to UI */
                if (-1 == ProcessOtherWindowMessages(objTicker, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)(CTPCommonErrors.TICKERPLANT_ERROR));
                    return (-1);
                }
            }
            return (0);
        }
        #endregion
    }
}
