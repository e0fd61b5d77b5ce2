/*
 * Menu click handlers on the main MDI form that open analysis, report and live-data child windows.
 * Most handlers run the same gates in order: a zero m_nAppInitialised or m_nLoginStatus stops the
 * click (usually with a log entry), then the relevant menu items must be visible or enabled, then
 * CheckMaxWindowsLimitInWorkSheet must not return -1. Once the gates pass, the handler builds the
 * form, routes its events to handlers on this form, sets MdiParent and calls Show. Windows that
 * consume live messages append their ProcessMessage to the shared multicast delegate
 * m_objMasterDelegateToPumpData. Several screener menus share ShowReportsScreener, and the
 * resulting report forms call back into getChartBacktestInputTracker and isStrategy, which copy
 * static settings onto CFrmSelectChart and store or clear the shared m_objArrChartBacktestStrategy
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Net.Sockets;
using TickerPlant_UI;
using TickerPlant_Global;
using DalvaRix;
using SelveLor;
using VelviNor;
using NorviNor;
using TickerPlant_Insurance;
using TordaVia;
using System.Configuration.Install;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using TickerPlant_QueryModule;
using TickerPlant_NCDEX;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the profile-based insurance window. Its apply-profile event is routed to
        /// f_objFrmProfileBasedInsurance_m_eventApplyProfile on this form.
        /// </summary>
        private void m_MenuItemProfileBasedInsurance_Click(object sender, EventArgs e)
        {
            // EnableColumnProfile(false) runs before any gate, so it takes effect even when the
            // click is rejected below for an uninitialised application or a failed login.
            this.EnableColumnProfile(false);
            // A zero m_nAppInitialised means startup has not completed, so the click is logged and
            // ignored.
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                 "m_MenuItemProfileBasedInsurance_Click()",
                    " Application not initialised.",
                    (short)enmErrorCodes.APP_ERROR);
                return;
            }
            // A zero login status also rejects the click, with a separate log message so the two
            // cases can be told apart.
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                "m_MenuItemProfileBasedInsurance_Click()",
                  " m_nLginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }
            // Because the menu state is re-checked inside the handler, the window opens only when
            // the Insurance menu is both visible and enabled, whatever raised the click.
            if (!m_MenuItemInsurance.Visible) return;
            if (!m_MenuItemInsurance.Enabled) return;

            // A return value of -1 from CheckMaxWindowsLimitInWorkSheet means the worksheet can
            // take no more windows, so no form is created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            CFrmProfileBasedInsurance l_objFrmProfileBasedInsurance = new TordaVia.CFrmProfileBasedInsurance();
            l_objFrmProfileBasedInsurance.StartPosition = FormStartPosition.CenterScreen;
            // AttachUIFormEvents runs before Show, so any event the form raises while loading
            // inside Show already reaches this form's handlers.
            AttachUIFormEvents(l_objFrmProfileBasedInsurance);
            l_objFrmProfileBasedInsurance.m_eventApplyProfile += new CFrmProfileBasedInsurance.m_objApplyProfile(f_objFrmProfileBasedInsurance_m_eventApplyProfile);
            // Setting MdiParent before Show makes the form open inside this main window as an MDI
            // child rather than as a separate top-level window.
            l_objFrmProfileBasedInsurance.MdiParent = this;
            l_objFrmProfileBasedInsurance.Show();
        }




        /// <summary>
        /// Opens the BSE announcements report window. Unlike the online variant below, it gets no
        /// logon response and does not join the data pump.
        /// </summary>
        private void m_ToolStripMenuItemBSEAnnouncementReport_Click(object sender, EventArgs e)
        {
            // Refresh repaints the main form immediately, before the checks and the form
            // construction that follow.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                 " m_ToolStripBSEAnnouncementsMenuItem_Click()",
                    " Application not initialised.",
                    (short)enmErrorCodes.APP_ERROR);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                " m_ToolStripBSEAnnouncementsMenuItem_Click()",
                  " m_nLoginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }

            // Three menu states must hold: the Corporate Info menu must be visible and enabled,
            // and the announcements sub-item must be enabled.
            if (!m_MenuItemCorporateInfo.Visible) return;
            if (!m_MenuItemCorporateInfo.Enabled) return;
            if (!m_ToolStripBSEAnnouncementsMenuItem.Enabled) return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            CFrmBSEAnnouncements l_objFrmBSEAnnouncements = new SelveLor.CFrmBSEAnnouncements();
            l_objFrmBSEAnnouncements.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmBSEAnnouncements);
            // Name lookups, floating and unfloating, proxy settings and portfolio profile
            // application are all supplied by handlers on this form. The child window relies on
            // them for data it does not hold itself.
            l_objFrmBSEAnnouncements.m_eventGetGarnoTecNames += new CFrmBSEAnnouncements.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            l_objFrmBSEAnnouncements.m_eventFloatWindow += new TickerPlant_UI.frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objFrmBSEAnnouncements.m_eventUnFloatWindow += new TickerPlant_UI.frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            l_objFrmBSEAnnouncements.m_eventGetProxyRegistryValues += new CFrmBSEAnnouncements.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmBSEAnnouncements.m_eventApplyPorfolioProfile += new CFrmBSEAnnouncements.ApplyPortfolioProfile(l_objFrmBSEAnnouncement_m_eventApplyPorfolioProfile);
            l_objFrmBSEAnnouncements.MdiParent = this;
            l_objFrmBSEAnnouncements.Show();
        }
        /// <summary>
        /// Opens the live BSE announcements window. It passes the same menu gates as the report
        /// version. It also takes the stored info-feed logon response, sends broadcast add and
        /// delete requests through this form, and joins the pump delegate so it receives incoming
        /// messages.
        /// </summary>
        private void m_ToolStripMenuItemBSEAnnouncementOnline_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                 " m_ToolStripMenuItemBSEAnnouncementOnline_Click()",
                    " Application not initialised.",
                    (short)enmErrorCodes.APP_ERROR);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                " m_ToolStripMenuItemBSEAnnouncementOnline_Click()",
                  " m_nLoginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }

            if (!m_MenuItemCorporateInfo.Visible) return;
            if (!m_MenuItemCorporateInfo.Enabled) return;
            if (!m_ToolStripBSEAnnouncementsMenuItem.Enabled) return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            CFrmBSEAnnouncementOnline l_objFrmBSEAnnouncementOnline;

            // The window is built with the logon response this form holds at the moment of the
            // click.
            l_objFrmBSEAnnouncementOnline = new SelveLor.CFrmBSEAnnouncementOnline(m_stInfoFeedUserLogOnResponse);
            l_objFrmBSEAnnouncementOnline.StartPosition = FormStartPosition.CenterScreen; 
            AttachUIFormEvents(l_objFrmBSEAnnouncementOnline);
            l_objFrmBSEAnnouncementOnline.m_eventGetGarnoTecNames += new CFrmBSEAnnouncementOnline.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            // Announcement broadcast subscriptions go through this form. Add requests reach
            // SendBSEAnnouncementsBCastRequestEvnt, and delete requests reach
            // SendBSEAnnouncementsDelRequestToInfofeedServer.
            l_objFrmBSEAnnouncementOnline.SendBSEAnnouncementsBCastRequestEvnt += new CFrmBSEAnnouncementOnline.SendBSEAnnouncementsBCastRequest(SendBSEAnnouncementsBCastRequestEvnt);
            l_objFrmBSEAnnouncementOnline.SendBSEAnnouncementsDelBCastRequestEvnt += new CFrmBSEAnnouncementOnline.SendBSEAnnouncementsDelBCastRequest(SendBSEAnnouncementsDelRequestToInfofeedServer);
            l_objFrmBSEAnnouncementOnline.m_eventGetProxyRegistryValues += new CFrmBSEAnnouncementOnline.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmBSEAnnouncementOnline.m_eventApplyPorfolioProfile += new CFrmBSEAnnouncementOnline.ApplyPortfolioProfile(l_objFrmBSEAnnouncementOnline_m_eventApplyPorfolioProfile);
            // m_objMasterDelegateToPumpData is the multicast delegate shared by the live windows
            // opened here. The first window creates it and later ones are appended with +=, so a
            // single invocation calls every registered ProcessMessage in the order the windows
            // were added.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objFrmBSEAnnouncementOnline.ProcessMessage);
            }
            else
            {
                CMDITerminalApp.m_objDelegateToPumpData l_objDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objFrmBSEAnnouncementOnline.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            l_objFrmBSEAnnouncementOnline.MdiParent = this;
            l_objFrmBSEAnnouncementOnline.Show();
        }
        #region "m_MenuItemCustomChartToolStrip_Click"

        /// <summary>
        /// Opens a custom index chart window that takes part in the data pump. Unlike most handlers
        /// here, an uninitialised application returns without writing a log entry.
        /// </summary>
        private void m_MenuItemCustomChart_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                " m_MenuItemCustomChart_Click()",
                  " m_nLoginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }
            // Only the enabled states of the Market menu and the chart item are checked here, not
            // their visibility.
            if (!m_MenuItemMarket.Enabled) return;
            if (!m_MenuItemCustomChart.Enabled) return;
            CfrmMarketWatch l_objfrmMarketWatch = null;
            if (l_objfrmMarketWatch == null)
            {


                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // The chart display type is read from the shared CUIFunctions.ChartType setting at
                // click time and passed as the last constructor argument.
                int l_nChartDisc = CUIFunctions.ChartType;

                // Apart from the logon response, the proxy registry values, the "CompactChart"
                // string and the chart type, the constructor receives null, empty strings, zeros
                // and the flags false and true. Their meaning is decided inside
                // CFrmCustomIndexChart.
                CFrmCustomIndexChart l_objfrmPerformanceChart = new VelviNor.CFrmCustomIndexChart(m_stInfoFeedUserLogOnResponse, null, "", 0, "", 0, "", "CompactChart", 0, 0, "", m_stProxyRegistryValuesStructure, false, true, "", l_nChartDisc);

                /********** Event is added for pump data ************/
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objfrmPerformanceChart.ProcessMessage);
                }
                else
                {
                    // This uses the same registration pattern as the online announcements window:
                    // the chart's ProcessMessage is appended to the shared pump delegate.
                    CMDITerminalApp.m_objDelegateToPumpData l_objDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objfrmPerformanceChart.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
                }
                /***************************************************/

                l_objfrmPerformanceChart.MdiParent = this;
                // The chart reports workspace saves, window-menu actions, z-order and picture
                // changes, maximise requests, and broadcast deletes for symbols and indices back
                // to this form, which keeps the MDI bookkeeping for its children.
                l_objfrmPerformanceChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmCustomIndexChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                l_objfrmPerformanceChart.m_eventProcessMenutItemWindow += new CFrmCustomIndexChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);
                l_objfrmPerformanceChart.MDIChildrenZOrderChangeEvent += new CFrmCustomIndexChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objfrmPerformanceChart.OnUIPictureChangeEvent += new CFrmCustomIndexChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                l_objfrmPerformanceChart.MaximizeWindowEvent += new CFrmCustomIndexChart.MaximizeWindow(ControlWindowSize);
                l_objfrmPerformanceChart.BcastDeleteRequestevent += new CFrmCustomIndexChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
                l_objfrmPerformanceChart.IndicesBcastDeleteRequestevent += new CFrmCustomIndexChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);

                // Floating and unfloating use the same general handlers as the other windows, so a
                // floated chart is tracked like any other child.
                l_objfrmPerformanceChart.m_eventFloatWindow += new CFrmCustomIndexChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objfrmPerformanceChart.m_eventUnFloatWindow += new CFrmCustomIndexChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);

                // Link and unlink button clicks go to the same f_objfrm_m_eventBtnClickLinked and
                // f_objfrm_m_eventBtnClickUnlinked handlers used by the forex and strategy report
                // windows.
                l_objfrmPerformanceChart.m_eventLinked += new CFrmCustomIndexChart.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objfrmPerformanceChart.m_eventUnlinked += new CFrmCustomIndexChart.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                // When the chart needs data added, it raises this event and the request goes out
                // through l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent.
                l_objfrmPerformanceChart.m_objSentAddReqForChartEvent += new CFrmCustomIndexChart.m_objSentAddReqForChart(l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent);

                // The chart gets its contract-type answer from IsNearMonthContract on this form.
                l_objfrmPerformanceChart.m_objEventGetContractType += new CFrmCustomIndexChart.m_objGetContractType(IsNearMonthContract);

                l_objfrmPerformanceChart.Show();


            }
        }
        #endregion
        /// <summary>
        /// Opens a forex quote window that receives live messages through the pump delegate. As
        /// with the custom chart, an uninitialised application returns without logging.
        /// </summary>
        private void m_MenuItemForexQuote_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                " m_MenuItemForexQuote_Click()",
                  " m_nLoginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }
            // The Market menu must be visible and the forex item enabled.
            if (!m_MenuItemMarket.Visible) return;
            if (!m_MenuItemForexQuote.Enabled) return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            FrmForexQuote l_objfrmMarketWatch = new FrmForexQuote();
            String sKeyInfo = "";
            // Unlike the chart window, the forex window joins the pump before any of its events
            // are wired and before it is shown.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objfrmMarketWatch.ProcessMessage);
            }
            else
            {
                CMDITerminalApp.m_objDelegateToPumpData l_objDelegateToPumpData = new CMDITerminalApp.m_objDelegateToPumpData(l_objfrmMarketWatch.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            l_objfrmMarketWatch.StartPosition = FormStartPosition.CenterScreen;
            // Window-management events use the frmUIBase delegate types. Symbol search, linking,
            // broadcast deletes, data requests and chart selection use FrmForexQuote's own
            // delegate types.
            l_objfrmMarketWatch.MaximizeWindowEvent += new frmUIBase.MaximizeWindow(ControlWindowSize);
            l_objfrmMarketWatch.m_eventProcessMenuItemSaveWorkSpace += new frmUIBase.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            l_objfrmMarketWatch.m_eventOnZOrderChangeOnActivate += new frmUIBase.m_objZOrderChangeOnActivate(AddOrUpdateMdiChildrenZOrderHash);
            l_objfrmMarketWatch.m_eventOnZOrderChangeOnClose += new frmUIBase.m_objZOrderChangeOnClose(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objfrmMarketWatch.m_eventFloatWindow += new frmUIBase.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objfrmMarketWatch.m_eventUnFloatWindow += new frmUIBase.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            l_objfrmMarketWatch.m_eventProcessMktDepthOnSymbolSearch += new FrmForexQuote.m_ProcessMktDepthOnSymbolSearch(f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch);
            l_objfrmMarketWatch.m_eventLinked += new FrmForexQuote.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            l_objfrmMarketWatch.m_eventUnlinked += new FrmForexQuote.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            AttachUIFormEvents(l_objfrmMarketWatch);
            l_objfrmMarketWatch.MdiParent = this;
            // Broadcast deletes go to the general GeneralWindow_BcastDeleteRequestevent handler,
            // and data requests are answered by l_objFrmForexQuote_DataNeededEvent.
            l_objfrmMarketWatch.BcastDeleteRequestevent += new FrmForexQuote.BcastDeleteRequest(GeneralWindow_BcastDeleteRequestevent);
            l_objfrmMarketWatch.DataNeededEvent += new FrmForexQuote.DataNeeded(l_objFrmForexQuote_DataNeededEvent);
            l_objfrmMarketWatch.OnUIPictureChangeEvent += new FrmForexQuote.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            l_objfrmMarketWatch.MDIChildrenZOrderChangeEvent += new FrmForexQuote.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objfrmMarketWatch.m_eventCallSelectChart += new FrmForexQuote.m_objCallSelectChart(f_objfrmMarketWatch_m_eventCallSelectChart);
            l_objfrmMarketWatch.m_eventProcessMktDepthOnSymbolSearch += new FrmForexQuote.m_ProcessMktDepthOnSymbolSearch(f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch);
            // The window starts with an empty KeyInfo string and a ContractTypeInfo of 0. Both are
            // set after MdiParent and before Show.
            l_objfrmMarketWatch.KeyInfo = sKeyInfo;
            l_objfrmMarketWatch.ContractTypeInfo = 0;
            l_objfrmMarketWatch.Show();
        }
        /// <summary>
        /// The strategy report menu uses the shared screener with value 0 and screener type 0. Type
        /// 0 is the one gated on the Tools menu and the strategy module item.
        /// </summary>
        private void m_MenuItemStrategyReport_Click(object sender, EventArgs e)
        {
            ShowReportsScreener(0, 0);
        }

        /// <summary>
        /// Opens the fundamental stock screener. The whole body is inside try, so an exception
        /// during the gates, construction or Show is written to the error log with its message
        /// instead of escaping the click handler.
        /// </summary>
        private void m_MenuItemEquityStockScreenerFundamentalToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                if (m_nAppInitialised == 0)
                {
                    /* Application not initialialised*/
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                     " stockScreenerToolStripMenuItem_Click()",
                        " Application not initialised.",
                        (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " stockScreenerToolStripMenuItem_Click()",
                      " m_nLoginStatus Failed.",
                       (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                // The Equities menu must be visible and enabled, and the stock screener item must
                // be enabled.
                if (!m_MenuItemEquities.Visible) return;
                if (!m_MenuItemEquities.Enabled) return;
                if (!m_MenuItemEquityStockScreenerToolStrip.Enabled) return;

                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // Here the column profile is disabled only after every gate has passed, unlike the
                // insurance handler, which disables it first.
                this.EnableColumnProfile(false);
                CFrmStockScreener l_objFrmStockScreener = new TickerPlant_UI.CFrmStockScreener();
                l_objFrmStockScreener.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objFrmStockScreener);
                l_objFrmStockScreener.MdiParent = this;
                l_objFrmStockScreener.Show();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemEquityStockScreenerFundamentalToolStrip_Click()",
           " ShowLoginWindow " + l_objException.Message,
            (short)enmErrorCodes.APP_ERROR);
            }

        }

        /// <summary>
        /// Opens the strategy report form for the strategy report and for the price, volume and
        /// price-performance screeners, each with its own pair of arguments. f_nValue and
        /// f_nScreenerType go straight to the CFrmStrategyReport constructor, and the screener type
        /// also picks which menu gates apply.
        /// </summary>
        private void ShowReportsScreener(int f_nValue, int f_nScreenerType)
        {
            try
            {
                this.Refresh();
                // siteId is reassigned to false two lines below, so the report constructor
                // receives false.
                bool siteId = true;
                bool isStrategyReport = true;
                siteId = false;
                // isStrategyReport reflects the enabled state of the strategy report menu item
                // whichever menu opened the report. For example, opening the volume screener (21,
                // 2) while that item is disabled passes false.
                if (!m_MenuItemStrategyReport.Enabled)
                {
                    isStrategyReport = false;
                }
                if (m_nAppInitialised == 0)
                {
                    /* Application not initialialised*/
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                     " m_MenuItemStrategyReport_Click()",
                        " Application not initialised.",
                        (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " m_MenuItemStrategyReport_Click()",
                      " m_nLoginStatus Failed.",
                       (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                // Type 0 requires the Tools menu to be visible and enabled and the strategy module
                // item to be enabled. Any other type, such as 1, 2 or 5, requires the Equities
                // menu and the stock screener item instead.
                if (f_nScreenerType == 0)
                {
                    if (!m_MenuItemTools.Visible) return;
                    if (!m_MenuItemTools.Enabled) return;
                    if (!m_ToolStripMenuItemStrategyModule.Enabled) return;
                }
                else
                {
                    if (!m_MenuItemEquities.Visible) return;
                    if (!m_MenuItemEquities.Enabled) return;
                    if (!m_MenuItemEquityStockScreenerToolStrip.Enabled) return;
                }
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;
                this.EnableColumnProfile(false);
                CFrmStrategyReport l_objFrmStratagyReport = new TickerPlant_QueryModule.CFrmStrategyReport(siteId, isStrategyReport, f_nValue, f_nScreenerType);
                // Name lookups for the listed symbol and index families, portfolio profile
                // application and series lookup by code are all answered by handlers on this form.
                l_objFrmStratagyReport.m_eventGetGarnoTecNames += new CFrmStrategyReport.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                l_objFrmStratagyReport.m_eventGetNSEIndexNames += new CFrmStrategyReport.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                l_objFrmStratagyReport.m_eventGetMCXSEIndexNames += new CFrmStrategyReport.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                l_objFrmStratagyReport.m_eventApplyPorfolioProfile += new CFrmStrategyReport.ApplyPortfolioProfile(l_objFrmStrategyReport_m_eventApplyPorfolioProfile);
                l_objFrmStratagyReport.m_eventQRGetNSESeriesFromFTCode += new CFrmStrategyReport.m_objQRGetNSESeriesFromFTCode(l_objFrmStrategyReport_m_eventQRGetNSESeriesFromFTCode);
                // Row double-clicks reuse the market watch handler, so a double-clicked report row
                // is handled the same way as a market watch row.
                l_objFrmStratagyReport.m_eventRowDoubleClick += new TickerPlant_UI.frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
                l_objFrmStratagyReport.m_eventLinked += new CFrmStrategyReport.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objFrmStratagyReport.m_eventUnlinked += new CFrmStrategyReport.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                // Chart parameters and the strategy flag come back through
                // getChartBacktestInputTracker and isStrategy below, which store them for
                // CFrmSelectChart.
                l_objFrmStratagyReport.m_eventChartParameter += new CFrmStrategyReport.m_DelChartParameter(getChartBacktestInputTracker);

                l_objFrmStratagyReport.m_eventisStrategy += new CFrmStrategyReport.m_DelisStrategy(isStrategy);


                l_objFrmStratagyReport.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objFrmStratagyReport);
                l_objFrmStratagyReport.MdiParent = this;
                l_objFrmStratagyReport.Show();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ShowReportsScreener()",
           " ShowLoginWindow " + l_objException.Message,
            (short)enmErrorCodes.APP_ERROR);
            }

        }
        /// <summary>
        /// Called by strategy output and strategy report forms with their chart parameters. The
        /// sender is identified by comparing its Name with the string each class returns. The
        /// matching class's static ChartDataFreq is copied onto CFrmSelectChart. A form with any
        /// other name changes no frequency but still replaces the stored dictionary.
        /// </summary>
        private void getChartBacktestInputTracker(System.Windows.Forms.Form l_objFrm, Dictionary<String, Dictionary<String, string>> f_objArrChartParameter)
        {
            if (l_objFrm.Name == TickerPlant_QueryModule.CFrmQueryModuleOutput.GetStrategyOutputString())
            {
                VelviNor.CFrmSelectChart.ChartDataFreq = TickerPlant_QueryModule.CFrmQueryModuleOutput.ChartDataFreq;
            }
            else if (l_objFrm.Name == TickerPlant_QueryModule.CFrmStrategyReport.GetStrategyReportString())
            {
                VelviNor.CFrmSelectChart.ChartDataFreq = TickerPlant_QueryModule.CFrmStrategyReport.ChartDataFreq;
            }
            // Only the reference is stored. Later changes the sender makes to the dictionary are
            // visible here, and a Clear in isStrategy empties the same object the sender passed.
            m_objArrChartBacktestStrategy = f_objArrChartParameter;
        }
        /// <summary>
        /// Copies the static IsStrategy flag of whichever form class matches the sender's Name onto
        /// CFrmSelectChart. When that flag is false, it clears the dictionary most recently stored
        /// by getChartBacktestInputTracker. A sender with any other name changes nothing.
        /// </summary>
        private void isStrategy(System.Windows.Forms.Form l_objFrm)
        {

            if (l_objFrm.Name == TickerPlant_QueryModule.CFrmQueryModuleOutput.GetStrategyOutputString())
            {
                VelviNor.CFrmSelectChart.IsStrategy = TickerPlant_QueryModule.CFrmQueryModuleOutput.IsStrategy;
                if (!TickerPlant_QueryModule.CFrmQueryModuleOutput.IsStrategy)
                {
                    // Clear empties the shared dictionary in place rather than replacing it, so
                    // every holder of that reference sees it empty.
                    m_objArrChartBacktestStrategy.Clear();
                }

            }
            else if (l_objFrm.Name == TickerPlant_QueryModule.CFrmStrategyReport.GetStrategyReportString())
            {
                VelviNor.CFrmSelectChart.IsStrategy = TickerPlant_QueryModule.CFrmStrategyReport.IsStrategy;
                if (!TickerPlant_QueryModule.CFrmStrategyReport.IsStrategy)
                {
                    m_objArrChartBacktestStrategy.Clear();
                }
            }
        }

        private void m_MenuItemEquityStockScreenerPriceToolStrip_Click(object sender, EventArgs e)
        {
            // Price screener: value 21, screener type 1, gated on the Equities menu.
            ShowReportsScreener(21, 1);
        }



        private void m_MenuItemEquityStockScreenerPricePreformanceToolStrip_Click(object sender, EventArgs e)
        {
            // Price-performance screener: value 3, screener type 5.
            ShowReportsScreener(3, 5);
        }

        /// <summary>
        /// Opens the candlestick patterns window. Its menu gate is only its own item's enabled
        /// state, with no visibility or parent-menu checks, and the handler has no try block.
        /// </summary>
        private void m_MenuItemEquityStockScreenerCandleStickPatterns_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                /* Application not initialialised*/
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                 " m_MenuItemEquityStockScreenerCandleStickPatterns_Click()",
                    " Application not initialised.",
                    (short)enmErrorCodes.APP_ERROR);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                " m_MenuItemEquityStockScreenerCandleStickPatterns_Click()",
                  " m_nLoginStatus Failed.",
                   (short)enmErrorCodes.APP_ERROR);
                return;
            }
            if (!m_MenuItemEquityStockScreenerCandleStickPatterns.Enabled) return;

            if (!m_MenuItemEquityStockScreenerCandleStickPatterns.Enabled) return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            CFrmCandleStickPatterns l_objFrmStockScreener = new TickerPlant_QueryModule.CFrmCandleStickPatterns();
            l_objFrmStockScreener.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmStockScreener);
            l_objFrmStockScreener.MdiParent = this;
            l_objFrmStockScreener.Show();
        }


        private void m_MenuItemEquityStockScreenerVolumeToolStrip_Click(object sender, EventArgs e)
        {
            // Volume screener: value 21, screener type 2, so it differs from the price screener
            // only in type.
            ShowReportsScreener(21, 2);
        }
        private void m_MenuItemEquityStockScreenerVolumePreformanceToolStrip_Click(object sender, EventArgs e)
        {
        }



        #region "dailyPriceTrendsToolStripMenuItem_Click"

        /// <summary>
        /// Opens the daily price trend window. Four menu states must hold: the Equities menu
        /// visible and enabled, the quantitative analysis item enabled, and this item enabled. Any
        /// exception is logged with its message alone.
        /// </summary>
        private void dailyPriceTrendsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                if (m_nAppInitialised == 0)
                {
                    /* Application not initialialised*/
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                     " dailyPriceTrendsToolStripMenuItem_Click()",
                        " Application not initialised.",
                        (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " dailyPriceTrendsToolStripMenuItem_Click()",
                      " m_nLoginStatus Failed.",
                       (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (!m_MenuItemEquities.Visible) return;
                if (!m_MenuItemEquities.Enabled) return;
                if (!m_MenuItemQuantitativeAnalysisToolStrip.Enabled) return;
                if (!dailyPriceTrendsToolStripMenuItem.Enabled) return;
                
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;


                CFrmDailyPriceTrend l_objFrmDailyPriceTrend = new TickerPlant_UI.CFrmDailyPriceTrend();
                l_objFrmDailyPriceTrend.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objFrmDailyPriceTrend);
                // Symbol and index name lookups and portfolio profile application are supplied by
                // the same handlers the filtered market watch and strategy report use.
                l_objFrmDailyPriceTrend.m_eventGetGarnoTecNames += new CFrmDailyPriceTrend.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                l_objFrmDailyPriceTrend.m_eventGetNSEIndexNames += new CFrmDailyPriceTrend.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                l_objFrmDailyPriceTrend.m_eventGetMCXSEIndexNames += new CFrmDailyPriceTrend.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                l_objFrmDailyPriceTrend.m_eventApplyPorfolioProfile += new CFrmDailyPriceTrend.ApplyPortfolioProfile(l_objFrmDailyPriceTrend_m_eventApplyPorfolioProfile);
  
                l_objFrmDailyPriceTrend.MdiParent = this;
                l_objFrmDailyPriceTrend.Show();

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "dailyPriceTrendsToolStripMenuItem_Click()", l_objException.Message,
                             (short)enmErrorCodes.APP_ERROR);
            }

        }


        #endregion
        
        /// <summary>
        /// Opens the LME futures and options report. There are no menu-state checks, only the
        /// initialisation, login and window-limit gates.
        /// </summary>
        private void m_MenuItemMarketOptionIntrestFuture_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                if (m_nAppInitialised == 0)
                {
                    /* Application not initialialised*/
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                     " m_MenuItemMarketOptionIntrestFuture_Click()",
                        " Application not initialised.",
                        (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " m_MenuItemMarketOptionIntrestFuture_Click()",
                      " m_nLoginStatus Failed.",
                       (short)enmErrorCodes.APP_ERROR);
                    return;
                }
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // For a ToolStripMenuItem sender, ToString returns the item's text, so the report
                // receives the caption of the clicked item. A null sender makes ToString throw,
                // and the catch below logs the exception.
                CFrmLMEFuturesAndOptionReport l_objFrmLMEFutureAndOption = new TickerPlant_UI.CFrmLMEFuturesAndOptionReport(sender.ToString());

                l_objFrmLMEFutureAndOption.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objFrmLMEFutureAndOption);
                // The report fills its LME symbol names through
                // l_objLMEFutureAndOption_m_eventFillLMESymbolName on this form.
                l_objFrmLMEFutureAndOption.m_eventFillLMESymbolName += new CFrmLMEFuturesAndOptionReport.m_DelFillLMESymbolName(l_objLMEFutureAndOption_m_eventFillLMESymbolName);
                l_objFrmLMEFutureAndOption.MdiParent = this;
                l_objFrmLMEFutureAndOption.Show();

            }
            catch (Exception l_objException)
            {
                // Exceptions are logged and swallowed, so a failure to build or show the report
                // leaves the main form running.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemMarketOptionIntrestFuture_Click()",
           " ShowLoginWindow " + l_objException.Message,
            (short)enmErrorCodes.APP_ERROR);
            }
        }
    }
}
