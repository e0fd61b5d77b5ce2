/*
 * These fields and menu handlers belong to the main MDI form and open report, screener,
 * spread-config and news child windows. Most handlers use the same gate. They refresh the form,
 * then log and return if the application is not initialised or the user is not logged in. Next
 * they return quietly if the parent menu is hidden or disabled, if the item is disabled, or if
 * CheckMaxWindowsLimitInWorkSheet returns -1. After that they build the form, centre it, attach
 * the common UI events, make it an MDI child and show it. Only one spread-config window exists at
 * a time, held in m_objFrmSpreadConfig. Each Dow Jones news window is appended to two multicast
 * delegates, so a single invocation reaches every window opened this way.
 */
#region Name Space
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Configuration.Install;
using DalvaRix;
#endregion
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Private Member Variable
        /// <summary>
        /// The same predefined-filter DataSet is passed to each news window's constructor, so they
        /// all share one instance.
        /// </summary>
        private System.Data.DataSet m_objDataSetPredefinedFilter;
        /// <summary>
        /// Holds the one open spread-config window, or null. OpenSpreadConfig reuses it, and the
        /// FormClosing handler clears it.
        /// </summary>
        private VelviNor.CFrmSpreadConfig m_objFrmSpreadConfig;
        /// <summary>
        /// Download busy flag, set and cleared by the Download Masters handlers on the UI thread.
        /// </summary>
        private bool m_bIsDownloadInProgress;
        /// <summary>
        /// Multicast delegate. Each news window opened by the handlers below adds its
        /// ProcessMessage, so invoking it calls them in the order the windows were opened.
        /// </summary>
        private m_objDelegateToPumpData m_objMasterDelegateToPumpData;
        /// <summary>
        /// Pop-up for the current master download, replaced on each started download.
        /// </summary>
        private TickerPlant_UI.CFrmDownloadPopUp m_objFrmDownloadPopUp;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserStatus;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquities;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodities;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemDebtMoney;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemDerivatives;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemNews;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemDowJonesNews;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemCorporateInfo;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemModuleListToolBar;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemQuickWatch;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemTicker;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemIndexWatch;
        private System.Windows.Forms.ToolStripMenuItem m_fullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPortFolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemdownloadMasters;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemLASReportToolStrip;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemDebtMoneyBASERATE;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemSpreadPortfolioTolStrip;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemBullionReport;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemCandlestickPatternsCommodityReport;
        #endregion
        #region Public Member Variables
        #region Delegate Variable Defination
        #region News
        /// <summary>
        /// Bar Reversal menu item; its Enabled state gates its own handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDerivativeBarReversal;
        #endregion
        #endregion
        #region Terminal Constants
        /// <summary>
        /// Cleared each time the spread-config window is recreated or refocused.
        /// </summary>
        private Hashtable m_objSpreadConfigHash = new Hashtable();
        #endregion
        #endregion

        #region Derivative Volume & OI
        /// <summary>
        /// This handler and the options handler below open the same LME report form. They differ
        /// only in sender.ToString(), which for a ToolStripMenuItem gives its text, so the form
        /// gets the caption of the item that was clicked. Unlike most handlers here, neither checks
        /// a parent menu or calls EnableColumnProfile. Any exception is logged and swallowed.
        /// </summary>
        private void m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the main form before any checks, so the closing menu is cleared from
                // the screen.
                this.Refresh();

                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }
                // A return of -1 means no more windows may open; the handler stops without logging
                // anything itself.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }
                TickerPlant_UI.CFrmLMEFuturesAndOptionReport l_objLMEFutureAndOption = new TickerPlant_UI.CFrmLMEFuturesAndOptionReport(sender.ToString());
                l_objLMEFutureAndOption.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objLMEFutureAndOption);

                // The report asks the main form for LME symbol names through this event, so the
                // subscription must be made before Show.
                l_objLMEFutureAndOption.m_eventFillLMESymbolName += new TickerPlant_UI.CFrmLMEFuturesAndOptionReport.m_DelFillLMESymbolName(l_objLMEFutureAndOption_m_eventFillLMESymbolName);

                l_objLMEFutureAndOption.MdiParent = this;
                l_objLMEFutureAndOption.Show();
                
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click()", " ShowLoginWindow " + l_objException.Message, 1);
            }

        }
        /// <summary>
        /// Differs from the futures handler only by the caption passed in.
        /// </summary>
        private void m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click(object sender, EventArgs e)
        {

            try
            {
                this.Refresh();

                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }

                TickerPlant_UI.CFrmLMEFuturesAndOptionReport l_objLMEFutureAndOption = new TickerPlant_UI.CFrmLMEFuturesAndOptionReport(sender.ToString());
                l_objLMEFutureAndOption.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objLMEFutureAndOption);
                l_objLMEFutureAndOption.m_eventFillLMESymbolName += new TickerPlant_UI.CFrmLMEFuturesAndOptionReport.m_DelFillLMESymbolName(l_objLMEFutureAndOption_m_eventFillLMESymbolName);

                l_objLMEFutureAndOption.MdiParent = this;
                l_objLMEFutureAndOption.Show();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click()", " ShowLoginWindow " + l_objException.Message, 1);
            }

        }
        #endregion

        /// <summary>
        /// Needs the Equities menu to be visible and enabled and the LAS item to be enabled. Each
        /// failed check returns without a log entry.
        /// </summary>
        private void m_MenuItemLASReportToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLASReportToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLASReportToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }
                if (m_MenuItemEquities.Visible == false)
                {
                    return;
                }
                if (m_MenuItemEquities.Enabled == false)
                {
                    return;
                }
                if (m_MenuItemLASReportToolStrip.Enabled == false)
                {
                    return;
                }
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }
                // Called before the report window is created, as in most of the report handlers
                // here.
                EnableColumnProfile(false);

                TickerPlant_UI.CFrmLASReport l_ObjFrmLASReport = new TickerPlant_UI.CFrmLASReport();
                l_ObjFrmLASReport.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_ObjFrmLASReport);
                // The report gets its profile data from the main form through this event.
                l_ObjFrmLASReport.m_objEventGetProfileData += new TickerPlant_UI.CFrmLASReport.m_objGetProfileData(l_ObjFrmLASReport_m_objEventGetProfileData);

                l_ObjFrmLASReport.MdiParent = this;
                l_ObjFrmLASReport.Show();

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemLASReportToolStrip_Click()", " ShowLoginWindow " + l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Unlike the LAS handler, this one has no try/catch and no Refresh, so an exception from
        /// the form's constructor propagates to the caller.
        /// </summary>
        private void m_MenuItemDebtMoneyBASERATE_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyBASERATE_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyBASERATE_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemDebtMoney.Visible == false)
            {
                return;
            }
            if (m_MenuItemDebtMoney.Enabled == false)
            {
                return;
            }
            if (m_MenuItemDebtMoneyBASERATE.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            FrmDebtMoneyBASERATE l_objBASERATE = new FrmDebtMoneyBASERATE();
            // The main form is told when this window closes through FormClosed; it is the only
            // handler in this file that subscribes to it.
            l_objBASERATE.FormClosed += new FormClosedEventHandler(l_objFrmDebtMoneyBASERATE_FormClosed);
            l_objBASERATE.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objBASERATE);
            l_objBASERATE.MdiParent = this;
            l_objBASERATE.Show();
        }

        /// <summary>
        /// The match is made on the active child's Name string "CfrmMarketWatch". If a market watch
        /// is active, it shows its own spread config; otherwise one opens with no symbol.
        /// </summary>
        private void m_MenuItemSpreadConfigToolStrip_Click(object sender, EventArgs e)
        {
            TickerPlant_UI.CfrmMarketWatch f_objfrmMarketWatch = null;
            #region Null Checks

            if (ActiveMdiChild != null && ActiveMdiChild.Name == "CfrmMarketWatch")
            {
                f_objfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)ActiveMdiChild;
            }
            if (f_objfrmMarketWatch == null)
            {
                OpenSpreadConfig("");
                return;
            }
            #endregion
            // Both arguments are null; the market watch may come back through
            // f_objfrmMarketWatch_m_eventOpenSpreadConfig with a symbol.
            f_objfrmMarketWatch.ShowSpreadConfig(null,null);

        }
        /// <summary>
        /// Forwards a symbol chosen in a market watch, so the window is recreated for that symbol.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventOpenSpreadConfig(string f_strSpreadSymbol)
        {
            OpenSpreadConfig(f_strSpreadSymbol);
        }
        /// <summary>
        /// Uninitialised returns without a log entry, unlike the login check. It also needs the
        /// Portfolio and Spread Portfolio items to be enabled.
        /// </summary>
        private void OpenSpreadConfig(string f_strSpreadSymbolName)
        {
            if (m_nAppInitialised == 0)
            {
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSpreadConfigToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemPortFolio.Enabled == false)
            {
                return;
            }
            if (m_MenuItemSpreadPortfolioTolStrip.Enabled == false)
            {
                return;
            }

            // With a symbol, an open window is closed and rebuilt so that the constructor sees the
            // new symbol. For example, "ABC" with a window already open leads to Close, null,
            // Clear, and then a new form for "ABC". With "" and a window open, control skips to
            // the else branch, which only refocuses the window.
            if (f_strSpreadSymbolName != "" && m_objFrmSpreadConfig != null)
            {
                m_objFrmSpreadConfig.Close();
                // Close also raises FormClosing, which nulls the field too; setting it here keeps
                // the check below correct even when that handler does not run.
                m_objFrmSpreadConfig = null;
                m_objSpreadConfigHash.Clear();
            }

            if (m_objFrmSpreadConfig == null)
            {
                // The user id and the symbol are fixed at construction, which is why a new symbol
                // needs a new window.
                m_objFrmSpreadConfig = new VelviNor.CFrmSpreadConfig(m_strUserId, f_strSpreadSymbolName);
                m_objFrmSpreadConfig.StartPosition = FormStartPosition.CenterScreen;
                m_objFrmSpreadConfig.MdiParent = this;

                m_objFrmSpreadConfig.m_eventUpdateSpreadSymbol += new VelviNor.CFrmSpreadConfig.m_objUpdateSpreadSymbol(l_objFrmSpreadConfig_m_eventUpdateSpreadSymbol);

                m_objFrmSpreadConfig.m_eventSpreadSymbolApplied += new VelviNor.CFrmSpreadConfig.m_objSpreadSymbolApplied(l_objFrmSpreadConfig_m_eventSpreadSymbolApplied);


                m_objFrmSpreadConfig.m_eventChangeKeys += new VelviNor.CFrmSpreadConfig.m_objChangeKeys(l_objFrmSpreadConfig_m_eventChangeKeys);

                // This subscription keeps the single-instance field in step with the window's
                // lifetime.
                m_objFrmSpreadConfig.FormClosing += new FormClosingEventHandler(l_objFrmSpreadConfig_FormClosing);
                m_objFrmSpreadConfig.m_eventFillSpreadSymbol += new VelviNor.CFrmSpreadConfig.m_objFillSpreadSymbol(m_objFrmSpreadConfig_m_eventFillSpreadSymbol);

                m_objFrmSpreadConfig.Show();
            }
            else
            {
                // An existing window is reused, but the hash is still cleared, as on the recreate
                // path.
                m_objFrmSpreadConfig.Focus();
                m_objSpreadConfigHash.Clear();

            }
        }

        private void l_objFrmSpreadConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this, the next OpenSpreadConfig builds a fresh window instead of focusing a
            // closed one.
            m_objFrmSpreadConfig = null;
        }

        /// <summary>
        /// Unlike the Bullion handler, this one does not call EnableColumnProfile before opening
        /// the form.
        /// </summary>
        private void m_MenuItemCandlestickPatternsCommodityReport_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCandlestickPatternsCommodityReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCandlestickPatternsCommodityReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Both the parent Commodities menu and this item must be visible and enabled.
            if (m_MenuItemCommodities.Visible == false || m_MenuItemCommodities.Enabled == false)
            {
                return;
            }
            if (m_MenuItemCandlestickPatternsCommodityReport.Enabled == false)
            {
                return; 
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            TickerPlant_UI.CFrmCandlestickPatternsCommodity l_objCandlestickPatReport = new TickerPlant_UI.CFrmCandlestickPatternsCommodity();          
            l_objCandlestickPatReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objCandlestickPatReport);
            l_objCandlestickPatReport.MdiParent = this;
            l_objCandlestickPatReport.Show();
        }
        /// <summary>
        /// Needs the Commodities menu to be visible and enabled and the Bullion item to be enabled.
        /// MdiParent is set before the start position and events here, which is a different order
        /// from most handlers.
        /// </summary>
        private void m_MenuItemBullionReport_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBullionReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBullionReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCommodities.Visible == false)
            {
                return;
            }
            if (m_MenuItemCommodities.Enabled == false)
            {
                return;
            }
            if (m_MenuItemBullionReport.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            TickerPlant_UI.CFrmBullionReport l_objlBullionReport = new TickerPlant_UI.CFrmBullionReport();
            l_objlBullionReport.MdiParent = this;
            l_objlBullionReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objlBullionReport);
            l_objlBullionReport.Show();
        }
        /// <summary>
        /// Only the Corporate Info parent menu is checked; this item's own Enabled state is not
        /// tested.
        /// </summary>
        private void m_MenuItemScreenerToolStrip_Click(object sender, EventArgs e)
        {
           this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemScreenerToolStrip_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemScreenerToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemCorporateInfo.Visible == false)
            {
                return;
            }
            if (m_MenuItemCorporateInfo.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // No events beyond the common UI ones are attached to the screener.
            SelveLor.CFrmScreeners l_objScreener = new SelveLor.CFrmScreeners();
          
            l_objScreener.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objScreener);
            l_objScreener.MdiParent = this;
            l_objScreener.Show();
        }

        /// <summary>
        /// Needs the Derivatives menu to be visible and enabled and the Bar Reversal item to be
        /// enabled before the form opens.
        /// </summary>
        private void m_ToolStripMenuItemDerivativeBarReversal_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBullionReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBullionReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemDerivatives.Visible == false)
            {
                return;
            }
            if (m_MenuItemDerivatives.Enabled == false)
            {
                return;
            }
            if (m_ToolStripMenuItemDerivativeBarReversal.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            TickerPlant_UI.CFrmDerivativeBarReversal l_objlDervBarReversal = new TickerPlant_UI.CFrmDerivativeBarReversal();
            l_objlDervBarReversal.MdiParent = this;
            l_objlDervBarReversal.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objlDervBarReversal);

            // These three index-name requests reuse the handlers written for the filtered market
            // watch, so both forms get names from the same source.
            l_objlDervBarReversal.m_eventGetGarnoTecNames += new TickerPlant_UI.CFrmDerivativeBarReversal.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            l_objlDervBarReversal.m_eventGetNSEIndexNames += new TickerPlant_UI.CFrmDerivativeBarReversal.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
            l_objlDervBarReversal.m_eventGetMCXSEIndexNames += new TickerPlant_UI.CFrmDerivativeBarReversal.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);

            // Applying a portfolio profile is handled by the main form through this event.
            l_objlDervBarReversal.m_eventApplyPorfolioProfile += new TickerPlant_UI.CFrmDerivativeBarReversal.ApplyPortfolioProfile(l_objFrmDervBarReversal_m_eventApplyPorfolioProfile);

            l_objlDervBarReversal.Show();
        }

        /// <summary>
        /// Each call opens a new news window; nothing here limits them to one instance. IndexName
        /// "FrmFilterNewsBuzz" is the same as in the report-info handler, and the profile-based
        /// handler uses a different value.
        /// </summary>
        private void m_MenuItemDowJonesNews_Click1(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemNews.Visible == false)
            {
                return;
            }
            if (m_MenuItemNews.Enabled == false)
            {
                return;
            }
            if (m_MenuItemDowJonesNews.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            // The window gets the logon response and the shared predefined-filter DataSet at
            // construction.
            NorviNor.CFrmFilteredNewsBuzz l_objFrm = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrm.IndexName = "FrmFilterNewsBuzz";

            // The first window starts the chain; later windows are combined onto it. For example,
            // after three windows the delegate holds three ProcessMessage targets in the order
            // they were opened.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + l_objDelegateToPumpData;
            }
            // The source is set after the delegates are wired and before Show.
            l_objFrm.NewsSource = "DowJones";
            l_objFrm.MdiParent = this;
            // The data-set delegate is extended in the same way, so each window also receives
            // OnlineDataSet calls.
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent = m_objNewsDelegateToPumpDataSetEvent + l_objNewsDelegateToPumpDataSetEvent;
            }

            // The news events are attached after both delegate chains include this window.
            AttachNewsEvents(l_objFrm);
            l_objFrm.Show(); 
        }
        /// <summary>
        /// Same steps as the Dow Jones news handler, with the same IndexName and source; only the
        /// menu entry differs.
        /// </summary>
        private void m_MenuItemDowJonesNewsReportInfo_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemNews.Visible == false)
            {
                return;
            }
            if (m_MenuItemNews.Enabled == false)
            {
                return;
            }
            if (m_MenuItemDowJonesNews.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            NorviNor.CFrmFilteredNewsBuzz l_objFrm = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrm.IndexName = "FrmFilterNewsBuzz";

            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + l_objDelegateToPumpData;
            }
            l_objFrm.NewsSource = "DowJones";
            l_objFrm.MdiParent = this;
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent = m_objNewsDelegateToPumpDataSetEvent + l_objNewsDelegateToPumpDataSetEvent;
            }

            AttachNewsEvents(l_objFrm);
            l_objFrm.Show();
        }

        /// <summary>
        /// Gated on the Dow Jones item like the other news handlers, but it uses IndexName
        /// "FrmFilterNewsBuzzProfile". Its window still joins both shared delegate chains.
        /// </summary>
        private void profilebasedNewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerWireNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemNews.Visible == false)
            {
                return;
            }
            if (m_MenuItemNews.Enabled == false)
            {
                return;
            }
            if (m_MenuItemDowJonesNews.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            NorviNor.CFrmFilteredNewsBuzz l_objFrm = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);

            // This is the only value that sets this window apart from the two plain Dow Jones news
            // handlers above.
            l_objFrm.IndexName = "FrmFilterNewsBuzzProfile";

            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + l_objDelegateToPumpData;
            }
            l_objFrm.NewsSource = "DowJones";
            l_objFrm.MdiParent = this;
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent = m_objNewsDelegateToPumpDataSetEvent + l_objNewsDelegateToPumpDataSetEvent;
            }

            AttachNewsEvents(l_objFrm);
            l_objFrm.Show();
        }
    }
}
