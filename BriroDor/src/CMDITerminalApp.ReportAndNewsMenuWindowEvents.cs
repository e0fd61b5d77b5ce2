/*
 * Routes events raised by the terminal's report, index, mutual-fund, news, market-depth, IPO and
 * preferences child windows back into the main form. Most handlers forward the child window's
 * activation flag unchanged to the shared ProcessMenuItemWindows routine. The detail handlers keep
 * one tracked child per field: any previous form is closed, a new one is created as an MDI child,
 * and a FormClosed hook clears the field again. IPO handlers show blocking top-most dialogs and
 * then dispose them. The preferences handlers apply toolbar visibility, icon size, tooltip and
 * lock settings to the menu items and tool strips.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_LIFFE;
using TickerPlant_NYMEX;
using TickerPlant_GBOT;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_BSEINX;
using Microsoft.Win32;
using TickerPlant_FBIL;
using TickerPlant_USE;
using TickerPlant_SGX;
using TickerPlant_BFX;
using VelviNor;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_ECOIND;
using SelveLor;
using TorveZo;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TordaVia;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Events
        /// <summary>
        /// Each handler in this run receives the activation flag that its report window raises and
        /// passes it on untouched to ProcessMenuItemWindows. The handlers hold no state of their
        /// own, so any change to how menu items react to window activation belongs in that shared
        /// routine.
        /// </summary>
        void m_objFrmCNXNIFTYJuniorCalls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        void m_objFrmCNXITCalls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        void m_objFrmBANKNIFTYCalls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        void m_objFrmCNX100Calls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        void m_objFrmStockCalls_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// The derivatives gainer and loser windows use the same forwarding pattern, with one
        /// handler per window instance. That lets each window's event be subscribed separately
        /// while still ending in one routine.
        /// </summary>
        void m_objFrmDerivativesTopGainers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        void m_objFrmDerivativesTopLosers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        /// <summary>
        /// The handlers for the debt and money market windows below also do nothing except forward
        /// the flag, matching the handlers above.
        /// </summary>
        void m_objFrmADRPrices_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDebtMoneyMostActive_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDebtMoneyTopGainers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDebtMoneyTopLosers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDebtMoneyVolumeToppers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDebtMoneyBenchMarkRates_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        /// <summary>
        /// The sector, index-driver, new-listing and corporate-info windows follow the same
        /// one-line forwarding shape.
        /// </summary>
        void m_objFrmSectorLosers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmIndexDrivers_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmNewListing_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmCorporateInfo_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        
        /// <summary>
        /// The IPO list window raises this activation event as well as the three detail events
        /// handled in the Initial Public Offers region further down.
        /// </summary>
        void m_objFrmInitialPublicOffer_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #region  Indices
        /// <summary>
        /// The index windows forward their activation flag in the same way as the report windows.
        /// </summary>
        void m_objFrmWorldIndices_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDomesticIndicesIndexWatch_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        void m_objFrmDomesticIndicesIndexChart_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }


        #endregion

        #region Mutual Fund
        /// <summary>
        /// The NAV report window raises two events. This one handles activation, and the next
        /// handler opens scheme details.
        /// </summary>
        void m_objFrmNAVReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        /// <summary>
        /// Opens the scheme-details child for the given URL and passes along the current session
        /// id. Only the form held in the field is closed and replaced, so repeated requests leave
        /// one tracked details window open.
        /// </summary>
        void m_objFrmNAVReport_m_eventProcessMutualFundSchemeDetails(string f_strURL)
        {
            // A null field means no details form is open, either because none was created yet or
            // because its FormClosed hook already cleared the reference.
            if (m_objFrmMutualFundSchemeDetails != null)
            {
                m_objFrmMutualFundSchemeDetails.Close();
            }
            // The new instance is assigned after Close. That way the old form's FormClosed hook
            // clears the field first, and then the new reference is stored. If the order were
            // reversed, the hook would wipe the new form's reference.
            m_objFrmMutualFundSchemeDetails = new CFrmMutualFundSchemeDetails(f_strURL, m_strSessionId);
            m_objFrmMutualFundSchemeDetails.MdiParent = this;

            // The hook is attached before Show so that closing the window by any route clears
            // m_objFrmMutualFundSchemeDetails and the null check above stays accurate.
            m_objFrmMutualFundSchemeDetails.FormClosed += new FormClosedEventHandler(m_objMutualFundSchemeDetails_FormClosed); 
            m_objFrmMutualFundSchemeDetails.Show();

        }
        /// <summary>
        /// The new fund offer window raises an activation event and a details event, following the
        /// same split as the NAV report window.
        /// </summary>
        void m_objFrmNewFundOffer_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }        
        /// <summary>
        /// Follows the same close, recreate, hook and show sequence as the scheme-details handler,
        /// this time for the new fund offer details field.
        /// </summary>
        void m_objFrmNewFundOffer_m_eventProcessNewFundOfferDetails(string f_strURL)
        {
            if (m_objFrmNewFundOfferDetails != null)
            {
                m_objFrmNewFundOfferDetails.Close();
            }
            // This details form is constructed with no arguments, unlike the scheme-details form,
            // which receives the URL and the session id.
            m_objFrmNewFundOfferDetails = new CFrmNewFundOfferDetails();
            m_objFrmNewFundOfferDetails.MdiParent = this;

            // Without this hook the field would keep pointing at a closed form, and the next
            // request would call Close on it again.
            m_objFrmNewFundOfferDetails.FormClosed += new FormClosedEventHandler(m_objFrmNewFundOfferDetails_FormClosed);
            m_objFrmNewFundOfferDetails.Show();

        }
        /// <summary>
        /// Clearing the field here is what lets the details handler know, by a null check, that no
        /// offer details window is open.
        /// </summary>
        void m_objFrmNewFundOfferDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmNewFundOfferDetails = null;
        }
        /// <summary>
        /// This resets the tracked scheme-details form so that the next request builds a fresh one
        /// without closing anything.
        /// </summary>
        void m_objMutualFundSchemeDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmMutualFundSchemeDetails = null;
        }
        /// <summary>
        /// Keeps a single tracked AUM details child by using the same close-then-recreate steps as
        /// the other mutual fund details handlers.
        /// </summary>
        void m_objFrmAUMReport_m_eventProcessAUMReportDetails(string f_strURL)
        {
            if (m_objFrmAUMReportDetails != null)
            {
                m_objFrmAUMReportDetails.Close();
            }
            // The form is created without parameters and becomes an MDI child of this main window
            // before it is shown.
            m_objFrmAUMReportDetails = new CFrmAUMReportDetails();
            m_objFrmAUMReportDetails.MdiParent = this;

            m_objFrmAUMReportDetails.FormClosed += new FormClosedEventHandler(m_objFrmAUMReportDetails_FormClosed);
            m_objFrmAUMReportDetails.Show();

        }
        /// <summary>
        /// Runs once the AUM details window has closed and clears the field that the handler above
        /// checks.
        /// </summary>
        void m_objFrmAUMReportDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmAUMReportDetails = null;
        }
        /// <summary>
        /// The AUM report window's activation flag goes to the shared menu routine like every other
        /// report window in this file.
        /// </summary>
        void m_objFrmAUMReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        #endregion

        #region Reuters News

        /// <summary>
        /// The news windows from here on forward their activation flag to ProcessMenuItemWindows in
        /// the same way as the report windows.
        /// </summary>
        void m_objFrmReutersNews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        #endregion Reuters News

        #region Business Standard News

        /// <summary>
        /// Two handlers exist for this news window, one per event name spelling. Both forward the
        /// flag identically, so either subscription gives the same result.
        /// </summary>
        void m_objFrmBusinessStandardNews_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// This handler has the same body as the one above.
        /// </summary>
        void m_objFrmBusinessStandardNews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion Business Standard News

        #region PTI News

        /// <summary>
        /// Forwards the news window's activation flag without changing it.
        /// </summary>
        void m_objFrmPTINews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }
        #endregion PTI News

        #region Dow Jones News

        /// <summary>
        /// Forwards the news window's activation flag without changing it.
        /// </summary>
        void m_objFrmDowJonesNews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion Dow Jones News

        #region TickerWire News

        /// <summary>
        /// Forwards the news window's activation flag without changing it.
        /// </summary>
        void m_objFrmTickerWireNews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion TickerWire News

        #region Market Depth

        /// <summary>
        /// The market depth window also takes part in the shared menu-item handling through this
        /// forwarder.
        /// </summary>
        void m_objfrmMarketDepth_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion

        #region Time & Sales

        /// <summary>
        /// The time and sales window forwards its activation flag in the same way.
        /// </summary>
        void m_objFrmTimeSales_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive); 
        }
        #endregion Time & Sales

        #region Market Report

        /// <summary>
        /// The market report window forwards its activation flag in the same way.
        /// </summary>
        void m_objFrmMarketReport_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion
        
        #region AgriWatch News

        /// <summary>
        /// The commodity news window forwards its activation flag in the same way.
        /// </summary>
        void m_objFrmAgriWatchNews_m_eventProcessMenuItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        #endregion AgriWatch News
        
        #region Initial Public Offers
        /// <summary>
        /// Shows the issue details for an IPO as a modal dialog built from the dataset and both
        /// forms of the issue type passed by the IPO window. The caller is blocked until the dialog
        /// closes.
        /// </summary>
        private void l_objFrmInitialPublicOffer_m_eventProcessIPOCompanyIssueDetails(System.Data.DataSet f_objDataSetInfo, int f_nIssueType,string f_strIssueType)
        {
            // The dialog is a local instance, not a field, so each request builds a new one and
            // nothing tracks it once the method returns.
            CFrmIPOCompanyIssueDetails l_objCompanyIssueDetails= new CFrmIPOCompanyIssueDetails(f_objDataSetInfo,f_nIssueType ,f_strIssueType);
            l_objCompanyIssueDetails.StartPosition = FormStartPosition.CenterScreen;
            l_objCompanyIssueDetails.TopMost = true;
            // ShowDialog blocks until the user closes the dialog. Together with TopMost and
            // centring on screen, this keeps the dialog above the MDI children while it is open.
            l_objCompanyIssueDetails.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so this
            // explicit Dispose releases its resources.
            l_objCompanyIssueDetails.Dispose();
        }

        /// <summary>
        /// Bidding details follow the same pattern: a centred, top-most modal dialog that is
        /// disposed after it closes.
        /// </summary>
        private void l_objFrmInitialPublicOffer_m_eventProcessIPOBiddingDetails(System.Data.DataTable f_objDataTableInfo)
        {
            CFrmIPOBiddingDetails l_objBiddingDetails = new CFrmIPOBiddingDetails(f_objDataTableInfo);
            l_objBiddingDetails.StartPosition = FormStartPosition.CenterScreen;
            l_objBiddingDetails.TopMost = true;
            l_objBiddingDetails.ShowDialog();
            l_objBiddingDetails.Dispose();
        }

        /// <summary>
        /// Shows the company profile text and name in a modal dialog, using the same build, show
        /// and dispose sequence as the two handlers above.
        /// </summary>
        private void l_objFrmInitialPublicOffer_m_eventProcessIPOCompanyProfile(string f_strCompanyData,string f_strCompanyName)
        {
            CFrmIPOCompanyProfile l_objIPOCompanyProfile = new CFrmIPOCompanyProfile(f_strCompanyData, f_strCompanyName);
            l_objIPOCompanyProfile.StartPosition = FormStartPosition.CenterScreen;
            l_objIPOCompanyProfile.TopMost = true;
            l_objIPOCompanyProfile.ShowDialog();
            l_objIPOCompanyProfile.Dispose();
        }
        #endregion
        #endregion Events
        
        #region Generic Bcast Delete
        /// <summary>
        /// Window broadcast-delete requests go to the server-side sender with the key array and
        /// broadcast type unchanged.
        /// </summary>
        private void GeneralWindow_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType)
        {
            SendBcastDeleteRequestToServer(f_strArrayKeyCollection, f_nControlBCastType);
        }

        /// <summary>
        /// Index broadcast deletions go to ProcessBCastIndicesDeleteReq rather than to the general
        /// server sender, so index and non-index removals take separate paths.
        /// </summary>
        private void GeneralWindow_IndicesBcastDeleteRequestevent(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType)
        {
            ProcessBCastIndicesDeleteReq(f_strArrayKeyCollection, f_nControlBCastType);
        }
        #endregion
        
        #region Events

        #region Event Table : Preferences

        /// <summary>
        /// Applies one toolbar or bar visibility setting from the preferences window, selected by
        /// the title string. A title that matches no case changes nothing, but focus still returns
        /// to the preferences window.
        /// </summary>
        void m_objFrmPreferences_m_eventProcessToolBarPreferences(bool f_bStatus, string f_strToolBarTiltle)
        {
            switch (f_strToolBarTiltle)
            {
                case "Quick Watch":
                    // For toolbars, the Checked comparison stops the menu's click handler from
                    // running again when the menu already shows the requested state. Without it,
                    // repeating the same preference would run that handler a second time.
                    if (m_MenuItemQuickWatch.Checked != f_bStatus)
                    {
                        m_MenuItemQuickWatch.Checked = f_bStatus;
                        // The menu item's own click handler is called with null arguments so the
                        // same code runs as when the user clicks the menu. Checked is set first,
                        // so that handler sees the new state.
                        m_MenuItemQuickWatch_Click(null, null);
                    }
                    break;

                case "WorkSpace ToolBar":
                    if (m_MenuItemWorkSpaceToolBar.Checked != f_bStatus)
                    {
                        m_MenuItemWorkSpaceToolBar.Checked = f_bStatus;
                        m_MenuItemWorkSpaceToolBar_Click(null, null);
                    }
                    break;

                case "ModuleList ToolBar":
                    if (m_MenuItemModuleListToolBar.Checked != f_bStatus)
                    {
                        m_MenuItemModuleListToolBar.Checked = f_bStatus;
                        m_MenuItemModuleListToolBar_Click(null, null);
                    }
                    break;

                // The message and status bars are set directly and need no state comparison. They
                // update the menu check, the controls' visibility and the stored 1/0 flag
                // together.
                case "Message Bar":
                    if (f_bStatus)
                    {
                        m_MenuItemMessageBar.Checked = true;
                        m_ListViewShowStatus.Visible = true;
                        m_SplitterStatus.Visible = true;
                        // m_nShowMessageBar stores the setting as 1 for shown and 0 for hidden, in
                        // step with the Checked state above.
                        m_nShowMessageBar = 1;
                    }
                    else
                    {
                        m_MenuItemMessageBar.Checked = false;
                        m_ListViewShowStatus.Visible = false;
                        m_SplitterStatus.Visible = false;
                        m_nShowMessageBar = 0;
                    }
                    break;

                // The status bar follows the same pattern, keeping m_nShowStatusBar at 1 or 0 to
                // match the menu item's Checked state.
                case "Status Bar":
                    if (f_bStatus)
                    {
                        m_MenuItemStatusBar.Checked = true;
                        m_StatBar.Visible = true;
                        m_nShowStatusBar = 1;
                    }
                    else
                    {
                        m_MenuItemStatusBar.Checked = false ;
                        m_StatBar.Visible = false;
                        m_nShowStatusBar = 0;
                    }
                    break;

                // TimeWatch, Index Watch and Chart use the same compare, set and click-handler
                // sequence as the Quick Watch case.
                case "TimeWatch ToolBar":
                    if (m_MenuItemTimeWatch.Checked != f_bStatus)
                    {
                        m_MenuItemTimeWatch.Checked = f_bStatus;
                        m_MenuItemTimeWatch_Click(null, null);
                    }
                    break;

                case "Index Watch":
                    if (m_MenuItemIndexWatch.Checked != f_bStatus)
                    {
                        m_MenuItemIndexWatch.Checked = f_bStatus;
                        m_MenuItemIndexWatch_Click(null, null);
                    }
                    break;

                case "Chart ToolBar":
                    if (m_MenuItemChartToolbar.Checked != f_bStatus)
                    {
                        m_MenuItemChartToolbar.Checked = f_bStatus;
                        m_MenuItemChartToolbar_Click(null, null);
                    }
                    break;
            }
            
            // Focus goes back to the preferences window after every call, because toggling
            // toolbars through their click handlers can leave another window active.
            m_objFrmPreferences.Focus();
        }

        /// <summary>
        /// Applies one toolbar property chosen by f_strProperty: "Icon Size", "ToolTips" or
        /// "ToolBar Locked". The three names are distinct, so at most one branch runs even though
        /// the lock test is a separate if.
        /// </summary>
        void m_objFrmPreferences_m_eventProcessToolBarProperties(bool f_bStatus, string f_strProperty)
        {
            // With the icon size option on, icons use 22x22 images, a 29-pixel strip and a
            // 46-pixel docking form. With it off, they use 16x16, 25 and 42. In both modes the
            // docking form is 17 pixels taller than its strip.
            if (f_strProperty == "Icon Size")
            {
                if (f_bStatus)
                {
                    //update flag
                    this.m_bUseLargeIcons = true;

                    //update sizes
                    m_ToolStripModuleListTools.ImageScalingSize = new Size(22, 22);
                    // Only five strips are resized here. The ticker and news ticker strips keep
                    // their sizes in both icon modes.
                    m_ToolStripQuickWatch.ImageScalingSize = new Size(22, 22);
                    m_ToolStripTimeWatch.ImageScalingSize = new Size(22, 22);
                    m_ToolStripIndexWatch.ImageScalingSize = new Size(22, 22);
                    m_ToolStripChartTools.ImageScalingSize = new Size(22, 22);
                    
                    //update bar height
                    m_ToolStripModuleListTools.Height = 29;
                    m_ToolStripQuickWatch.Height = 29;
                    m_ToolStripTimeWatch.Height = 29;
                    m_ToolStripIndexWatch.Height = 29;
                    m_ToolStripChartTools.Height = 29;
                    // A strip that is not on a docking form has a null DockingForm, so each resize
                    // is guarded to avoid dereferencing it.
                    if (m_ToolStripModuleListTools.DockingForm != null)
                        m_ToolStripModuleListTools.DockingForm.Height = 46;
                    if (m_ToolStripQuickWatch.DockingForm != null)
                        m_ToolStripQuickWatch.DockingForm.Height = 46;
                    if (m_ToolStripTimeWatch.DockingForm != null)
                        m_ToolStripTimeWatch.DockingForm.Height = 46;
                    if (m_ToolStripIndexWatch.DockingForm != null)
                        m_ToolStripIndexWatch.DockingForm.Height = 46;
                    if (m_ToolStripChartTools.DockingForm != null)
                        m_ToolStripChartTools.DockingForm.Height = 46;
                    
                    m_ToolStripQuickWatch.Padding = new Padding(4);
                    m_ToolStripTimeWatch.Padding = new Padding(2);
                    m_ToolStripIndexWatch.Padding = new Padding(3);
                    m_ToolStripChartTools.Padding = new Padding(4);
                    // Capping the quick watch height at the strip height (29 here, 25 in the small
                    // mode) stops it from growing taller than the other toolbars while its width
                    // stays at the panel constant.
                    m_ToolStripQuickWatch.MaximumSize = new Size(CUIConstants.TICKERPLANT_QUICK_WATCH_PANEL_WIDTH, 29);
                }
                else
                {
                    //update flag
                    this.m_bUseLargeIcons = false;

                    //update sizes
                    m_ToolStripModuleListTools.ImageScalingSize = new Size(16, 16);
                    // These are the small icon values. Restoring them reverses the large mode
                    // exactly for images and heights, while the paddings drop to 2 or 0.
                    m_ToolStripQuickWatch.ImageScalingSize = new Size(16, 16);
                    m_ToolStripTimeWatch.ImageScalingSize = new Size(16, 16);
                    m_ToolStripIndexWatch.ImageScalingSize = new Size(16, 16);
                    m_ToolStripChartTools.ImageScalingSize = new Size(16, 16);

                    //update bar height
                    m_ToolStripModuleListTools.Height = 25;
                    m_ToolStripQuickWatch.Height = 25;
                    m_ToolStripTimeWatch.Height = 25;
                    m_ToolStripIndexWatch.Height = 25;
                    m_ToolStripChartTools.Height = 25;
                    // The 42-pixel docking form height keeps the same 17-pixel margin over the
                    // 25-pixel strip that the large mode keeps over 29.
                    if (m_ToolStripModuleListTools.DockingForm != null)
                        m_ToolStripModuleListTools.DockingForm.Height = 42;
                    if (m_ToolStripQuickWatch.DockingForm != null)
                        m_ToolStripQuickWatch.DockingForm.Height = 42;
                    if (m_ToolStripTimeWatch.DockingForm != null)
                        m_ToolStripTimeWatch.DockingForm.Height = 42;
                    if (m_ToolStripIndexWatch.DockingForm != null)
                        m_ToolStripIndexWatch.DockingForm.Height = 42;
                    if (m_ToolStripChartTools.DockingForm != null)
                        m_ToolStripChartTools.DockingForm.Height = 42;

                    m_ToolStripQuickWatch.Padding = new Padding(2);
                    m_ToolStripTimeWatch.Padding = new Padding(0);
                    m_ToolStripIndexWatch.Padding = new Padding(0);
                    m_ToolStripChartTools.Padding = new Padding(2);
                    // The quick watch cap is lowered to 25 to match the small strip height set
                    // above.
                    m_ToolStripQuickWatch.MaximumSize = new Size(CUIConstants.TICKERPLANT_QUICK_WATCH_PANEL_WIDTH, 25);
                }
            }
            else if (f_strProperty == "ToolTips")
            {
                // When tooltips are enabled, they are turned on only for strips with no docking
                // form. Strips currently on a docking form keep their present tooltip setting.
                if (f_bStatus)
                {
                    //update flag
                    this.m_bShowToolBarToolTips = true;

                    //update  the Module List Toolstrip
                    if (m_ToolStripModuleListTools.DockingForm == null)
                    {
                        m_ToolStripModuleListTools.ShowItemToolTips = true;
                    }
                    //update  the Quick Watch Toolstrip
                    if (m_ToolStripQuickWatch.DockingForm == null)
                    {
                        m_ToolStripQuickWatch.ShowItemToolTips = true;
                    }
                    //update  the Index Watch and Time Watch Toolstrips
                    if (m_ToolStripIndexWatch.DockingForm == null)
                    {
                        m_ToolStripIndexWatch.ShowItemToolTips = true;
                    }
                    if (m_ToolStripTimeWatch.DockingForm == null)
                    {
                        m_ToolStripTimeWatch.ShowItemToolTips = true;
                    }
                    //update  the Chart Bar Toolstrip
                    if (m_ToolStripChartTools.DockingForm == null)
                    {
                        m_ToolStripChartTools.ShowItemToolTips = true;
                    }
                }
                else
                {
                    //update flag
                    this.m_bShowToolBarToolTips = false;
                    
                    // Disabling turns tooltips off on all five strips, whether they are docked or
                    // not, so this branch is not a mirror image of the enabling branch.
                    m_ToolStripModuleListTools.ShowItemToolTips = false;
                    m_ToolStripQuickWatch.ShowItemToolTips = false;
                    m_ToolStripIndexWatch.ShowItemToolTips = false;
                    m_ToolStripTimeWatch.ShowItemToolTips = false;
                    m_ToolStripChartTools.ShowItemToolTips = false;
                }
            }
            // Locking and unlocking move each strip between DockingMode values. The ticker and
            // news ticker strips are included here, even though they are skipped by the size and
            // tooltip branches.
            if (f_strProperty == "ToolBar Locked")
            {
                // While locked, the "dock all" menu item is disabled and the lock menu item is
                // checked.
                if (f_bStatus)
                {
                    m_MenuItemLockToolBar.Checked = true;
                    m_MenuItemDockAllToolBar.Enabled = false;
                    
                    // Each strip follows three cases: NONE keeps its mode and hides the grip,
                    // ONDOCKFORM moves to ONTOOLBAR with a hidden grip, and any other mode is set
                    // to NONE with the grip left as it was.
                    if (m_ToolStripModuleListTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
                    {
                        // Example: a strip floating on its docking form is moved onto the toolbar
                        // area when the lock is applied, so no floating toolbar remains while
                        // locked.
                        m_ToolStripModuleListTools.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripModuleListTools.DockMode = DockingMode.NONE;
                    }

                    if (m_ToolStripQuickWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else if (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripQuickWatch.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripQuickWatch.DockMode = DockingMode.NONE;
                    }

                    // The ticker strip also updates m_bIsTickerVisible. It is false when the strip
                    // was in NONE and true when it came from a docking form; the third case leaves
                    // the flag unchanged.
                    if (m_ToolStripTickerTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                        m_bIsTickerVisible = false;
                    }
                    else if (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripTickerTools.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                        m_bIsTickerVisible = true;
                    }
                    else
                    {
                        m_ToolStripTickerTools.DockMode = DockingMode.NONE;
                    }
                    // TimeWatch, IndexWatch, NewsTicker and Chart repeat the same three-way rule
                    // used for the module list strip.
                    if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    
                    else if (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripTimeWatch.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripTimeWatch.DockMode = DockingMode.NONE;
                    }                    

                    if (m_ToolStripIndexWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else if (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripIndexWatch.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripIndexWatch.DockMode = DockingMode.NONE;
                    }

                    if (m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else if (m_ToolStripNewsTickerTools.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripNewsTickerTools.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripNewsTickerTools.DockMode = DockingMode.NONE;
                    }

                    if (m_ToolStripChartTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
                    {
                        m_ToolStripChartTools.DockMode = DockingMode.ONTOOLBAR;
                        m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                    }
                    else
                    {
                        m_ToolStripChartTools.DockMode = DockingMode.NONE;
                    }
                }
                else
                {
                    // Unlocking first disables "dock all", then enables it again only if some
                    // strip is still floating on a docking form.
                    m_MenuItemLockToolBar.Checked = false;
                    m_MenuItemDockAllToolBar.Enabled = false;

                    // && binds more tightly than ||, so each pair means one strip is in ONDOCKFORM
                    // with a non-null docking form. The news ticker strip is not part of this
                    // test. The test runs before the mode changes below, so it sees the modes left
                    // by the lock step.
                    if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripModuleListTools.DockingForm != null || m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTickerTools.DockingForm != null || m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripQuickWatch.DockingForm != null ||
                        m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTimeWatch.DockingForm != null  ||
                        m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripIndexWatch.DockingForm != null || m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripChartTools.DockingForm != null
                        )
                    {
                        m_MenuItemDockAllToolBar.Enabled = true;
                    }

                    // On unlock, a strip in NONE moves to ONDOCKFORM, and any other strip gets its
                    // grip shown. Example: ONTOOLBAR goes to NONE on lock and then to ONDOCKFORM
                    // on unlock, while ONDOCKFORM goes to ONTOOLBAR on lock and stays there with a
                    // visible grip on unlock.
                    if (m_ToolStripModuleListTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripModuleListTools.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        // Strips left on the toolbar regain a visible grip here, undoing the
                        // hidden grip set by the lock branch.
                        m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Visible;
                    }

                    if (m_ToolStripQuickWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripQuickWatch.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Visible;
                    }

                    if (m_ToolStripTickerTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripTickerTools.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Visible;
                    }

                    if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripTimeWatch.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Visible;
                    }

                   
                    if (m_ToolStripIndexWatch.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripIndexWatch.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Visible;
                    }

                    if (m_ToolStripChartTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripChartTools.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Visible;
                    }

                    // The news ticker strip follows the same unlock rule as the others, even
                    // though it does not count toward enabling "dock all".
                    if (m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE)
                    {
                        m_ToolStripNewsTickerTools.DockMode = DockingMode.ONDOCKFORM;
                    }
                    else
                    {
                        m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Visible;
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
