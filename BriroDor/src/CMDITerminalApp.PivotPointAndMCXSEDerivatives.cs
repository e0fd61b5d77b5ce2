/*
 * Menu and toolbar handlers on the main MDI terminal window open report and MCX derivatives child
 * windows, toggle the chart toolbar, and apply login privileges to the premium menus. Each opening
 * handler runs the same gates in turn: the initialisation flag, the login status, sometimes the
 * visibility and enabled state of menu items, and the worksheet window limit. Only then is the
 * child form built. Its events are wired to handlers on this form, so the child fetches name
 * lists, expiry dates, symbols and portfolio profiles from the parent, and the form is made an MDI
 * child before Show. The privilege pass reads the logon response held on this form, so it needs a
 * completed logon before it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_UI;
using BelbeNor;
using TordaVia;
using TorveZo;
using SelveLor;
using DalvaRix;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_CMOTSNews;
using TickerPlant_DowJonesNews;
using TickerPlant_ICEX;
using TickerPlant_ICE;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_USE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using VelviNor;
using TickerPlant_Insurance;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_DGCX;
using TickerPlant_BFX;
using NorviNor;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    /// <summary>
    /// For LorvaDex Terminal Application(thick client)
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // FAO PivotPoint Report
        private void m_MenuItemPivotPointFAOToolStrip_Click(object sender, System.EventArgs e)
        {

            // Any exception thrown while building, wiring or showing the report is caught here and
            // written to the error log. The handler then returns quietly, so the failure does not
            // reach the menu click dispatch.
            try
            {
                // Control.Refresh invalidates this form and repaints it at once, before the gate
                // checks and the creation of the new window.
                this.Refresh();

                // A zero initialisation flag stops the click here. The attempt is logged at level
                // 1 and no report window is created.
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPivotPointToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                // A zero login status also blocks the report, so data-backed windows open only for
                // a logged-in session.
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPivotPointToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                // Only a return of exactly -1 from the worksheet window-limit check aborts. Any
                // other value lets the new window open.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // Each click builds a new report instance. No existing pivot window is looked up
                // or reused.
                CFrmFAOPivotPointReport l_objFrmFAOPivotPointReport = new CFrmFAOPivotPointReport();
                l_objFrmFAOPivotPointReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // The common UI events shared by all child forms are attached first, before the
                // events that belong only to this report.
                AttachUIFormEvents(l_objFrmFAOPivotPointReport);
                // The report pulls its symbol and index name lists through these events. The
                // handlers are the ones the filtered market watch window uses, so both windows get
                // the same lists.
                l_objFrmFAOPivotPointReport.m_eventGetGarnoTecNames += new CFrmFAOPivotPointReport.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                l_objFrmFAOPivotPointReport.m_eventGetNSEIndexNames += new CFrmFAOPivotPointReport.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                l_objFrmFAOPivotPointReport.m_eventGetMCXSEIndexNames += new CFrmFAOPivotPointReport.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                // When the report asks to apply a portfolio profile, this FAO-specific handler on
                // the parent does the work.
                l_objFrmFAOPivotPointReport.m_eventApplyPorfolioProfile += new CFrmFAOPivotPointReport.ApplyPortfolioProfile(l_objFrmFAOPivotPointReport_m_eventApplyPorfolioProfile);
                // There are two expiry lookups. The array form goes to the portfolio window's
                // expiry handler, and the single form goes to the NSE FAO pivot handler.
                l_objFrmFAOPivotPointReport.m_objEventGetArrExpiryDates += new CFrmFAOPivotPointReport.m_objGetArrExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
                l_objFrmFAOPivotPointReport.m_objEventGetExpiryDates += new CFrmFAOPivotPointReport.m_objGetExpiryDates(f_objfrmNSEFAOPivotPoint_m_objGetExpiry);
                // MdiParent is set before Show, so the report opens as a child inside this window
                // and not as a separate top-level form.
                l_objFrmFAOPivotPointReport.MdiParent = this;
                l_objFrmFAOPivotPointReport.Show();

            }
            catch (Exception f_objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemPivotPointToolStrip_Click()", f_objEx.Message, 1);
                return;
            }



        }//m_MenuItemPivotPointFAOToolStrip_Click

        //Market Wide Open Position Report
        private void m_MenuItemMarketWideOpenPositionToolStrip_Click(object sender, System.EventArgs e)
        {

            // This has the same try/log/return structure as the FAO pivot handler, so a failure
            // while creating the report window ends up in the error log only.
            try
            {

                this.Refresh();

                // The gates match the pivot handlers: not initialised or not logged in means a log
                // entry and no window.
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWideOpenPositionToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWideOpenPositionToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                // The worksheet window limit is checked after the session checks and before any
                // form is constructed.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // A new market-wide open position report instance is created on every click that
                // passes the gates.
                CFrmMarketWideOpenPosition l_objFrmMWPLReport = new CFrmMarketWideOpenPosition();
                l_objFrmMWPLReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // Shared child-form events are attached before the report's own profile event.
                AttachUIFormEvents(l_objFrmMWPLReport);
                // Portfolio profile application is the only report-specific event this window
                // needs from the parent.
                l_objFrmMWPLReport.m_eventApplyPorfolioProfile += new CFrmMarketWideOpenPosition.ApplyPortfolioProfile(l_objFrmMWPLReport_m_eventApplyPorfolioProfile);
                // The report must be an MDI child before it is shown, so it appears inside the
                // terminal window.
                l_objFrmMWPLReport.MdiParent = this;
                l_objFrmMWPLReport.Show();
            }
            catch (Exception f_objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemMarketWideOpenPositionToolStrip_Click()", f_objEx.Message, 1);
                return;
            }

        }//m_MenuItemMarketWideOpenPositionToolStrip_Click


        // Commodity PivotPoint Report
        private void m_MenuItemCommodityPivotPointToolStrip_Click(object sender, System.EventArgs e)
        {
            // Exceptions are logged under the pivot point handler's label and then swallowed.
            try
            {
                this.Refresh();

                // Initialisation and login are checked in the same order as the other report
                // handlers, and each failure is logged.
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityPivotPointToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityPivotPointToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }
                // The window-limit gate comes before construction, so no form object is created
                // when the worksheet is full.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;
                // The commodity pivot report needs more parent callbacks than the FAO one. It adds
                // row double-click, symbol lookup and a separate expiry-date lookup.
                CFrmCommodityPivotPoint l_objCommodityPivotPoint = new CFrmCommodityPivotPoint();
                l_objCommodityPivotPoint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objCommodityPivotPoint);
                // The name-list handlers are the same ones the filtered market watch and the FAO
                // pivot report use.
                l_objCommodityPivotPoint.m_eventGetGarnoTecNames += new CFrmCommodityPivotPoint.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                l_objCommodityPivotPoint.m_eventGetNSEIndexNames += new CFrmCommodityPivotPoint.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                // Profile application goes to a commodity-specific handler and not to the FAO one.
                l_objCommodityPivotPoint.m_eventApplyPorfolioProfile += new CFrmCommodityPivotPoint.ApplyPortfolioProfile(l_objFrmCoomodityPivotPointReport_m_eventApplyPorfolioProfile);
                // Double-clicking a row in this report reaches the same handler that market watch
                // rows use. The delegate type comes from the shared UI base form.
                l_objCommodityPivotPoint.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
                // Sorted expiry dates come from the same portfolio expiry handler the FAO report
                // uses for its array lookup.
                l_objCommodityPivotPoint.m_objEventGetSortedExpiryDates += new CFrmCommodityPivotPoint.m_objGetSortedExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
                // Symbol lookup and per-symbol expiry lookup are served by pivot-point handlers on
                // this form.
                l_objCommodityPivotPoint.m_objEventGetSymbol += new CFrmCommodityPivotPoint.m_objGetSymbol(f_objfrmPivotPoint_m_objGetSymbol);
                l_objCommodityPivotPoint.m_objEventGetExpiryDates += new CFrmCommodityPivotPoint.m_objGetExpiryDates(f_objfrmPivotPoint_m_objEventGetExpiryDates);
                // The report is parented into this MDI window before Show.
                l_objCommodityPivotPoint.MdiParent = this;
                l_objCommodityPivotPoint.Show();
            }
            catch (Exception f_objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemPivotPointToolStrip_Click()", f_objEx.Message, 1);
                return;
            }

        }//m_MenuItemCommodityPivotPointToolStrip_Click

        //Forex PivotPoint Report
        private void m_MenuItemForexPivotPointToolStrip_Click(object sender, System.EventArgs e)
        {

            // Errors while opening the forex report are logged and swallowed, like the other
            // report handlers.
            try
            {
                this.Refresh();

                // Initialisation and login must both be non-zero before any forex report window is
                // created.
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexPivotPointToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemForexPivotPointToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }
                // The worksheet window limit is enforced before construction.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // The forex pivot report needs only one report-specific callback from the parent.
                CFrmForexPivotPoint l_objFrmForxPivotPoint = new CFrmForexPivotPoint();
                l_objFrmForxPivotPoint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objFrmForxPivotPoint);
                // The report resolves symbols through the forex pivot handler on this form.
                l_objFrmForxPivotPoint.m_objEventGetSymbol += new CFrmForexPivotPoint.m_objGetSymbol(f_objfrmForexPivotPoint_m_objGetSymbol);
                // The form becomes an MDI child before it is shown.
                l_objFrmForxPivotPoint.MdiParent = this;
                l_objFrmForxPivotPoint.Show();

            }
            catch (Exception f_objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemForexPivotPointToolStrip_Click()", f_objEx.Message, 1);
                return;
            }


        }//m_MenuItemForexPivotPointToolStrip_Click

        /// <summary>
        /// This handler has no try/catch, so an exception while creating the research report
        /// propagates out of the click handler.
        /// </summary>
        private void m_ToolStripMenuItemMFResearchReport_Click(object sender, System.EventArgs e)
        {
            // Session gates come first, with the same logging as the report handlers.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMFResearchReport_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMFResearchReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The menu item's own Enabled state is also tested, so a disabled item opens nothing
            // even if this handler is invoked.
            if (false == m_ToolStripMenuItemMFResearchReport.Enabled)
                return;

            // The worksheet window limit is checked after the menu-state gate.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Column profiling is switched off before the research window is created. The pivot
            // report handlers above do not make this call.
            EnableColumnProfile(false);

            CFrmResearchReport l_objfrmResearchReportMutualFund = new CFrmResearchReport(5);
            // The research report asks the parent for a timestamp and for proxy settings read from
            // the registry. Both callbacks are wired before Show.
            l_objfrmResearchReportMutualFund.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objfrmResearchReportMutualFund.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objfrmResearchReportMutualFund.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objfrmResearchReportMutualFund);
            // The form is parented into this MDI window before it appears.
            l_objfrmResearchReportMutualFund.MdiParent = this;
            l_objfrmResearchReportMutualFund.Show();
        }//frmResearchReportMutualFund


        /// <summary>
        /// No try/catch here either, so failures in the form constructor propagate to the caller.
        /// </summary>
        private void M_ToolStripMenuItemmostActiveMCXSEUnderlyings_Click(object sender, EventArgs e)
        {
            // The form is repainted before the gates run.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveUnderlyings_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveUnderlyings_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Three menu states must all hold: the Derivatives menu is visible, the Derivatives
            // menu is enabled, and this item is enabled. Any false value ends the click silently,
            // without a log entry.
            if (false == m_MenuItemDerivatives.Visible)
                return;
            if (false == m_MenuItemDerivatives.Enabled)
                return;
            if (false == M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Enabled)
                return;
            // The window limit is checked last, after all session and menu gates.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Column profiling is turned off before the new window is built.
            EnableColumnProfile(false);

            // The MCX derivative segment enum value is converted to short with Convert.ToInt16,
            // which throws OverflowException if the value falls outside the short range.
            short l_nMarketSegmentID = System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT_MCX);

            // The segment ID passed to the constructor selects which market's underlyings the form
            // lists.
            CFrmMostActiveUnderlyings l_objCFrmMostActiveUnderlyings = new CFrmMostActiveUnderlyings(l_nMarketSegmentID);
            l_objCFrmMostActiveUnderlyings.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Shared child events are attached, and then the form is parented before Show.
            AttachUIFormEvents(l_objCFrmMostActiveUnderlyings);
            l_objCFrmMostActiveUnderlyings.MdiParent = this;
            l_objCFrmMostActiveUnderlyings.Show();
        }

        private void M_ToolStripMenuItemmostActiveMCXSEContracts_Click(object sender, EventArgs e)
        {
        }

        private void M_ToolStripMenuItemmostActiveMCXSEPuts_Click(object sender, EventArgs e)
        {
        }

        private void M_ToolStripMenuItemSX_40_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This item's own Enabled state is checked first, even before the initialisation and login
        /// checks.
        /// </summary>
        private void M_ToolStripMenuItemallContracts_Click(object sender, EventArgs e)
        {

            this.Refresh();
            if (false == M_ToolStripMenuItemallContracts.Enabled)
                return;
            // A failed session gate is logged. The menu checks below fail silently.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The Derivatives menu must be both visible and enabled for the all-contracts window
            // to open.
            if (false == m_MenuItemDerivatives.Visible)
                return;
            if (false == m_MenuItemDerivatives.Enabled)
                return;
            // The window limit is checked before construction.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Column profiling is disabled before the derivatives window appears.
            EnableColumnProfile(false);

            // The MCX derivative segment is converted to short for the constructor.
            short l_nMarketSegmentID = System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT_MCX);

            // The form is created for the MCX segment without an IndexName, unlike the instances
            // built by the shared opener below.
            CFrmDerivativeAllContracts l_objCFrmDerivativeAllContracts = new CFrmDerivativeAllContracts(l_nMarketSegmentID);
            l_objCFrmDerivativeAllContracts.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Common events are attached before the form is made an MDI child and shown.
            AttachUIFormEvents(l_objCFrmDerivativeAllContracts);
            l_objCFrmDerivativeAllContracts.MdiParent = this;
            l_objCFrmDerivativeAllContracts.Show();
        }

        /// <summary>
        /// The menu's Enabled state is checked here, and then the shared puts opener does the
        /// remaining gating.
        /// </summary>
        private void m_ToolStripMenuItemMostActiveAllContractsPuts_Click(object sender, EventArgs e)
        {
            if (false == m_MenuItemMostActivePutsAllContracts.Enabled)
                return;

            // The label "All Contracts Puts" goes through to the puts form's IndexName.
            OpenDerivativesMCXSEPutsForm("All Contracts Puts");
        }

        /// <summary>
        /// This is the shared opener for the MCX SX40 option and future menu items. It applies the
        /// same session, Derivatives menu and window-limit gates as the all-contracts handler, then
        /// passes the caller's label through IndexName.
        /// </summary>
        private void OpenDerivativesMCXSEForm(String f_strIndexName)
        {
            // The form is repainted before the gates run.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllContracts_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // A hidden or disabled Derivatives menu ends the call without logging.
            if (false == m_MenuItemDerivatives.Visible)
                return;
            if (false == m_MenuItemDerivatives.Enabled)
                return;

            // The window limit is checked after the menu gates.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Column profiling is turned off before the form is created.
            EnableColumnProfile(false);

            // The segment is fixed to MCX for every caller of this method.
            short l_nMarketSegmentID = System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT_MCX);

            CFrmDerivativeAllContracts l_objCFrmDerivativeAllContracts = new CFrmDerivativeAllContracts(l_nMarketSegmentID);
            l_objCFrmDerivativeAllContracts.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objCFrmDerivativeAllContracts);
            // IndexName is set before Show, so the form already has the caller's label when it
            // first appears.
            l_objCFrmDerivativeAllContracts.IndexName = f_strIndexName;
            l_objCFrmDerivativeAllContracts.MdiParent = this;
            l_objCFrmDerivativeAllContracts.Show();
        }

        /// <summary>
        /// The options entry calls the shared opener directly and checks no Enabled state of its
        /// own.
        /// </summary>
        private void m_ToolStripMenuItemSX_40Option_Click(object sender, EventArgs e)
        {
            OpenDerivativesMCXSEForm("SX40 Options");
        }

        /// <summary>
        /// The futures entry checks its menu item's Enabled state before calling the shared opener.
        /// </summary>
        private void M_ToolStripMenuItemSX_40Future_Click(object sender, EventArgs e)
        {
            if (false == M_ToolStripMenuItemSX_40Future.Enabled)
                return;
            OpenDerivativesMCXSEForm("SX40 Futures");
        }

        /// <summary>
        /// This is the shared opener for the most-active puts windows. The gates match the
        /// derivatives opener, and the segment is fixed to MCX. The caller's label becomes the
        /// form's IndexName.
        /// </summary>
        private void OpenDerivativesMCXSEPutsForm(String f_strIndexName)
        {
            this.Refresh();
            // Session failures are logged under the puts label. Menu-state failures return without
            // logging.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActivePutsAllContracts_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActivePutsAllContracts_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (false == m_MenuItemDerivatives.Visible)
                return;
            if (false == m_MenuItemDerivatives.Enabled)
                return;

            // The window limit is checked after the menu gates, immediately before construction.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            // The MCX segment ID is converted inline and passed to the puts form's constructor.
            CFrmMostActivePutsAllContracts l_objForm = new CFrmMostActivePutsAllContracts(System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT_MCX));
            l_objForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objForm);
            // The label is applied before the form is parented and shown.
            l_objForm.IndexName = f_strIndexName;
            l_objForm.MdiParent = this;
            l_objForm.Show();
        }

        /// <summary>
        /// This is the calls counterpart of the puts opener, with the same gates, the same fixed
        /// MCX segment and the same IndexName hand-off.
        /// </summary>
        private void OpenDerivativesMCXSECallsForm(String f_strIndexName)
        {
            // The form is repainted before the gates run.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveCallsAllContracts_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMostActiveCallsAllContracts_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // A hidden or disabled Derivatives menu ends the call silently.
            if (false == m_MenuItemDerivatives.Visible)
                return;
            if (false == m_MenuItemDerivatives.Enabled)
                return;


            // The window limit is checked after the menu checks.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            // The calls form is constructed for the MCX segment.
            CFrmMostActiveCallsAllContracts l_objCFrmMostActiveCallsAllContracts = new CFrmMostActiveCallsAllContracts(System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT_MCX));
            l_objCFrmMostActiveCallsAllContracts.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objCFrmMostActiveCallsAllContracts);
            // The label goes to IndexName before Show.
            l_objCFrmMostActiveCallsAllContracts.IndexName = f_strIndexName;
            l_objCFrmMostActiveCallsAllContracts.MdiParent = this;
            l_objCFrmMostActiveCallsAllContracts.Show();
        }

        /// <summary>
        /// The item's Enabled state is checked, and then the puts opener runs with the "SX40 Puts"
        /// label.
        /// </summary>
        private void m_ToolStripMenuItemMCXSEMostActiveSX40Put_Click(object sender, EventArgs e)
        {
            if (false == m_ToolStripMenuItemMCXSEMostActiveSX40Put.Enabled)
                return;

            OpenDerivativesMCXSEPutsForm("SX40 Puts");
        }

        /// <summary>
        /// The item's Enabled state is checked, and then the calls opener runs with the "SX40
        /// Calls" label.
        /// </summary>
        private void m_ToolStripMenuItemSX40Call_Click(object sender, EventArgs e)
        {
            if (false == m_ToolStripMenuItemSX40Call.Enabled)
                return;

            OpenDerivativesMCXSECallsForm("SX40 Calls");

        }


        /// <summary>
        /// The item's Enabled state is checked, and then the calls opener runs with the "All
        /// Contracts Calls" label.
        /// </summary>
        private void m_ToolStripMenuItemallContractsCalls_Click(object sender, EventArgs e)
        {
            if (false == m_ToolStripMenuItemallContractsCalls.Enabled)
                return;

            OpenDerivativesMCXSECallsForm("All Contracts Calls");

        }


        private void m_ToolStripMenuItemMCXSEMarketReport_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemTopGainers_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemTopLosersMarketReport_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Only login status is checked here, not the initialisation flag.
        /// </summary>
        private void m_MenuItemChartToolbar_Click(object sender, System.EventArgs e)
        {

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemChartToolBar_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The menu item's Checked state drives the toolbar's visibility. Unchecking it hides
            // the toolbar and leaves the icon size unchanged.
            if (true == m_MenuItemChartToolbar.Checked)
            {
                m_ToolStripChartTools.Visible = true;
                // Icon size is set each time the toolbar is shown: 22x22 with large icons enabled,
                // otherwise 16x16.
                if (true == m_bUseLargeIcons)
                    m_ToolStripChartTools.ImageScalingSize = new System.Drawing.Size(22, 22);
                else
                    m_ToolStripChartTools.ImageScalingSize = new System.Drawing.Size(16, 16);
            }
            else
            {
                m_ToolStripChartTools.Visible = false;
            }

            // Tooltips are on only when the global tooltip setting is true and the toolbar's
            // DockingForm is null. In every other case they are turned off.
            if ((true == m_bShowToolBarToolTips) && null == m_ToolStripChartTools.DockingForm)
                m_ToolStripChartTools.ShowItemToolTips = true;
            else
                m_ToolStripChartTools.ShowItemToolTips = false;
        }

        /// <summary>
        /// Returns -1 without changing any menu if the application is not initialised, otherwise 0.
        /// It scans the allowed-segment records from the logon response, sets a local flag for each
        /// premium privilege it confirms, and then shows or hides the matching menu items.
        /// </summary>
        private short EnableDisablePremiumFeature()
        {
            // All flags start false, so a privilege missing from the logon records ends up hidden
            // or disabled.
            bool l_bIsPrivilegedToExchangeMsgs = false;
            bool l_bIsPrivilegedToRiskCalc = false;
            bool l_bIsPrivilegedToDerivativePricer = false;
            bool l_bIsPrivilegedToForexPricer = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," EnableDisablePremiumFeature()   :", " Application is not initialised. ", 1);
                return -1;
            }
            // The logon response must already be filled in. The loop below uses its record count
            // and segment array.
            tagInfoFeedSegmentAllowed[] lc_objSegmentsAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // The loop is bounded by the response's record count, not by the array length, so the
            // array must hold at least nNoOfRecord entries.
            for (int loop = 0; loop < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; ++loop)
            {

                int segment_ID = lc_objSegmentsAllowed[loop].SegmentId;
                int instrumet_Type_p = lc_objSegmentsAllowed[loop].InstrumentType;
                // Only records in the multicast-privilege segment are examined. Every other
                // segment ID skips through the outer switch.
                switch (segment_ID)
                {

                    case (short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT:
                        {

                            // The instrument type picks which premium feature the record refers
                            // to. Unlisted types change nothing.
                            switch (instrumet_Type_p)
                            {

                                case (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_INFORMATION:
                                    {

                                        // A record is not enough on its own:
                                        // IsUserPrivilegesAllowed must also return exactly 1. Any
                                        // other result breaks out of the case and leaves the flag
                                        // false.
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT, (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_INFORMATION))
                                        {
                                            break;
                                        }
                                        l_bIsPrivilegedToExchangeMsgs = true;
                                        break;
                                    }
                                // The risk privilege is confirmed the same way before the risk
                                // calculator flag is set.
                                case (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_RISK:
                                    {

                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT, (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_RISK))
                                        {
                                            break;
                                        }
                                        l_bIsPrivilegedToRiskCalc = true;
                                        break;
                                    }
                                // The derivative pricer needs five confirmations in turn: the
                                // pricer privilege, index futures, stock futures, risk margin and
                                // the system Reuters data instrument. The first one that is not 1
                                // breaks out and leaves the pricer flag false.
                                case (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_PRICER:
                                    {

                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT, (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_PRICER))
                                        {
                                            break;
                                        }
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT, (short)CCommonConstants.INFOFEED_DERIVATIVE_INST.INFOFEED_DERIVATIVE_INSTRUMENT_FUT_IDX))
                                        {
                                            break;
                                        }
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_DERIVATIVE_SEGMENT, (short)CCommonConstants.INFOFEED_DERIVATIVE_INST.INFOFEED_DERIVATIVE_INSTRUMENT_FUT_STK))
                                        {
                                            break;
                                        }
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_RISK_SEGMENT, (short)CCommonConstants.INFOFEED_RISK_INST.INFOFEED_RISK_SEGMENT_MARGIN))
                                        {
                                            break;
                                        }
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_SEGMENT_SYSTEM, (short)CCommonConstants.INFOFEED_SEGMENT_INST.INFOFEED_SEGMENT_INST_REUTERS_DATA))
                                        {
                                            break;
                                        }
                                        l_bIsPrivilegedToDerivativePricer = true;
                                        break;
                                    }
                                // The equity add-on privilege sets static flags on the BSE and NSE
                                // ticker classes directly instead of a local flag.
                                case (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_EQ_INSTRUMENT_ADDON:
                                    {

                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT, (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_EQ_INSTRUMENT_ADDON))
                                        {
                                            break;
                                        }
                                        // These static flags are only ever set to true here. A
                                        // later call for a user without the add-on leaves them as
                                        // they were.
                                        TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo.m_b32ColumnBSEPrivilege = true;
                                        TickerPlant_NSE.CTickerPlantNSEEQTouchline.l_b32ColumnNSEPrivilege = true;

                                        break;
                                    }

                                // The forex pricer needs only its own multicast privilege to
                                // return 1.
                                case (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_FOREX_PRICER:
                                    {
                                        if (1 != CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.INFOFEED_SEGMENT.INFOFEED_MCASTPRIVILEGE_SEGMENT, (short)CCommonConstants.INFOFEED_MCASTPRIVILEGE_INST.INFOFEED_MCASTPRIVILEGE_FOREX_PRICER))
                                        {
                                            break;
                                        }
                                        l_bIsPrivilegedToForexPricer = true;
                                        break;
                                    }
                            }
                            // This break leaves the outer switch after the instrument-type
                            // dispatch, and the loop goes on to the next record.
                            break;
                        }
                }
            }
            // The exchange-messages privilege works in reverse. Having it hides and disables Live
            // Support and Help, and lacking it shows and enables them.
            if (l_bIsPrivilegedToExchangeMsgs)
            {
                m_MenuItemLiveSupport.Enabled = false;
                m_MenuItemLiveSupport.Visible = false;
                m_ToolStripLabelLiveSupport.Enabled = false;
                m_ToolStripLabelLiveSupport.Visible = false;
                m_ToolStripButtonHelp.Enabled = false;
                m_ToolStripButtonHelp.Visible = false;
            }
            else
            {
                m_MenuItemLiveSupport.Enabled = true;
                m_MenuItemLiveSupport.Visible = true;
                m_ToolStripLabelLiveSupport.Enabled = true;
                m_ToolStripLabelLiveSupport.Visible = true;
                m_ToolStripButtonHelp.Enabled = true;
                m_ToolStripButtonHelp.Visible = true;

            }

            // The risk calculator is visible and enabled only when the risk privilege was
            // confirmed.
            if (!l_bIsPrivilegedToRiskCalc)
            {
                m_MenuItemRiskCalculator.Enabled = false;
                m_MenuItemRiskCalculator.Visible = false;
            }
            else
            {
                m_MenuItemRiskCalculator.Enabled = true;
                m_MenuItemRiskCalculator.Visible = true;
            }

            // The derivative pricer appears only when all five of its checks passed on some
            // record.
            if (l_bIsPrivilegedToDerivativePricer)
            {
                m_MenuItemDerivativePricer.Enabled = true;
                m_MenuItemDerivativePricer.Visible = true;
            }
            else
            {
                m_MenuItemDerivativePricer.Enabled = false;
                m_MenuItemDerivativePricer.Visible = false;
            }

            // The forex ticker menu follows the forex pricer privilege.
            if (l_bIsPrivilegedToForexPricer)
            {
                tickerForexToolStripMenuItem.Enabled = true;
                tickerForexToolStripMenuItem.Visible = true;
            }
            else
            {
                tickerForexToolStripMenuItem.Enabled = false;
                tickerForexToolStripMenuItem.Visible = false;
            }
            // 0 means the privilege pass finished and the menus have been updated.
            return 0;
        }

        #region

        /// <summary>
        /// A failed initialisation or login gate returns here without writing any log entry, unlike
        /// the other handlers.
        /// </summary>
        private void m_MenuItemCustomIndex_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                return;
            }

            // The form is repainted after the initialisation check and before the login check.
            this.Refresh();
            if (m_nLoginStatus == 0)
            {
                return;
            }
            // The Market menu must be visible and enabled for the custom index to load.
            if (false == m_MenuItemMarket.Visible)
                return;
            if (false == m_MenuItemMarket.Enabled)
                return;
            String f_strGarnoTecName = "Custom Index";
            // The market watch counter is reset to 0 before the custom index portfolio is loaded.
            m_nMarketWatch = 0;
            // Only a -1 result from LoadCustomIndexPortfolio counts as failure, and it is logged.
            // No window is opened here directly.
            if (-1 == LoadCustomIndexPortfolio("", 0, f_strGarnoTecName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," m_MenuItemProfile_Click()", " LoadCustomIndexPortfolio() Failed.", 1);
            }
        }



        #endregion
    }
}
