/*
 * Opens report windows as MDI children of the main terminal form, one click handler per menu item,
 * covering commodity, forex, LME, index, equity and corporate-information reports. Every handler
 * that opens a window runs the same gate in the same order. It repaints, requires nonzero
 * m_nAppInitialised and m_nLoginStatus (logging and returning otherwise), requires the related
 * menu items to be usable, and requires CheckMaxWindowsLimitInWorkSheet not to return -1. It then
 * builds the form, centres it, wires shared events through AttachUIFormEvents plus form-specific
 * callbacks to methods of this class, parents it to this window and shows it. The five LME report
 * handlers also chain each new report's ProcessMessage onto the shared
 * m_objMasterDelegateToPumpDataToWareHouseReportEvnt field, so one invocation of that field
 * reaches every LME report opened so far.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Resources;
using TickerPlant_Common;

namespace BriroDor
{
    /// Form1 is top level Application window...!
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region ToolStripItems For Commodity Reports
        /// <summary>
        /// Handler for opening Commodity Market Statistics and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemCommodityMarketStatistics_Click(Object sender, EventArgs e)
        {            
            // Refresh invalidates and synchronously redraws the main form and its children before
            // any gate runs, so the repaint happens even when a check below returns early.
            this.Refresh();
            // Zero means initialisation has not completed, and any nonzero value lets the handler
            // continue. On zero the handler writes one log entry naming this handler and drops the
            // click without creating anything.
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketStatistics_Click()", " Application not initialised.", 1);
                return;
            }
            // Login is tested only after initialisation has passed, so when both flags are zero
            // only the initialisation failure is logged.
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketStatistics_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The menu-state checks return silently, with no log entry. A direct call to this
            // handler is held to the same rule: nothing opens while the Commodities menu is hidden
            // or disabled or this item is disabled.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_ToolStripMenuItemCommodityMarketStatistics.Enabled)
                return;
            // A return of -1 from the window-limit check stops here, and any other value lets the
            // window be built. It is tested after the menu checks, so the worksheet is only
            // consulted once every cheaper gate has passed.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // EnableColumnProfile(false) runs only after all gates have passed, so a rejected
            // click leaves the column-profile state as it was.
            EnableColumnProfile(false);
            // A new instance is created on every accepted click. Repeated clicks therefore open
            // separate windows until CheckMaxWindowsLimitInWorkSheet refuses.
            TickerPlant_UI.CFrmCommodityMarketStatistics CommodityMarketStatisticsWindow = new TickerPlant_UI.CFrmCommodityMarketStatistics();
            // StartPosition only takes effect when it is set before the form is first shown, which
            // is why it precedes Show.
            CommodityMarketStatisticsWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(CommodityMarketStatisticsWindow);

            // Setting MdiParent places the report inside this container window. Show comes last,
            // so the events are already attached when the form loads.
            CommodityMarketStatisticsWindow.MdiParent = this;
            CommodityMarketStatisticsWindow.Show();
        }       
        #endregion

        #region ToolStripItems For Forex FAO Market Statistics
        /// <summary>
        /// Handler for opening FAO Forex Market Statistics and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemFOREXFAOMarketStatistic_Click(Object sender, EventArgs e)
        {
            // Same gate sequence as the commodity statistics handler, with the log entries written
            // under that handler's label.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketStatistics_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketStatistics_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Availability here depends on the Forex menu and this item rather than the
            // Commodities menu.
            if (false == m_MenuItemForex.Visible)
                return;
            if (false == m_MenuItemForex.Enabled)
                return;
            if (false == m_ToolStripMenuItemFOREXFAOMarketStatistic.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // The column profile is switched off before the forex statistics window is created, in
            // the same order as the commodity handlers.
            EnableColumnProfile(false);
            TickerPlant_UI.CFrmFOREXFAOMarketStatistic FOREXFAOMarketStatisticWindow = new TickerPlant_UI.CFrmFOREXFAOMarketStatistic();
            FOREXFAOMarketStatisticWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(FOREXFAOMarketStatisticWindow);

            FOREXFAOMarketStatisticWindow.MdiParent = this;
            FOREXFAOMarketStatisticWindow.Show();
        }
        #endregion 

        #region ToolStripItems For Board Meetings
        /// <summary>
        /// Handler for opening Board Meetings and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripBoardMeetingsMenuItem_Click(Object sender, EventArgs e)
        {
            // Opens the board meetings window under the Corporate Info menu after the usual
            // initialisation, login, menu and window-limit gates.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBoardMeetingsMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBoardMeetingsMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The Corporate Info menu must be both visible and enabled here, unlike the other
            // corporate handlers below, which test only Enabled.
            if (false == m_MenuItemCorporateInfo.Visible)
                return;
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripBoardMeetingsMenuItem.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;


            // This path does not call EnableColumnProfile(false) before creating the window,
            // unlike the commodity and LME handlers.
            SelveLor.CFrmBoardMeeting BoardMeetings = new SelveLor.CFrmBoardMeeting();
            BoardMeetings.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(BoardMeetings);
            // Timestamp requests from this window are answered by
            // l_objFrmBoardMeeting_m_eventGetTimeStamp in this form. Subscribing before Show lets
            // a request raised while the window loads still reach a handler.
            BoardMeetings.m_eventGetTimeStamp += new SelveLor.CFrmBoardMeeting.m_objGetTimeStamp(
                l_objFrmBoardMeeting_m_eventGetTimeStamp);
            BoardMeetings.MdiParent = this;
            BoardMeetings.Show();
        }
        #endregion

        #region ToolStripItems For 24Hrs Interoffice Composites
        /// <summary>
        /// Handler for opening 24Hrs Interoffice Composite Report and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItem24HrsInterofficeComposite_Click(Object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItem24HrsInterofficeComposite_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItem24HrsInterofficeComposite_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // This report is gated on the Commodities menu and the LME report submenu, not on an
            // item of its own.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_MenuItemLMEReport.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            TickerPlant_UI.CFrmLMEReport24HrsInterofficeComposite LMEReport = new TickerPlant_UI.CFrmLMEReport24HrsInterofficeComposite();
            // The first LME report opened becomes the whole delegate. Later ones are appended, so
            // the field invokes every open report's ProcessMessage in the order they were opened.
            // Example: open Ring, then this report; one invocation calls Ring.ProcessMessage, then
            // this report's ProcessMessage.
            if (null == this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt)
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
            else
            {
                m_objDelegateToPumpDataToWareHouseReport ProcessBCastMessage = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt += ProcessBCastMessage;
            }

            LMEReport.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(LMEReport);
            // Broadcast add and delete requests and warehouse record lookups from the report are
            // routed to methods of this form. Unlike the other four LME handlers, no
            // m_eventGetLMESymbol subscription is made here.
            LMEReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsInterofficeComposite.SendEventBCastRequest(
                                                        SendLMEReportBCastToInfofeedServer);
            LMEReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsInterofficeComposite.SendEventDelBCastRequest(
                                                            SendWareHouseReportDelBCastToInfofeedServer);
            LMEReport.GetWareHouseBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsInterofficeComposite.GetWareHouseBCastRequest(
                                                            GetWareHouseBCastRecord);

            LMEReport.MdiParent = this;
            LMEReport.Show();
        }
        #endregion

        #region ToolStripItems For 24Hrs LME Brokers Quote
        /// <summary>
        /// Handler for opening Brokers Quote Report and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItem24HrsBrokersQuote_Click(Object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItem24HrsBrokersQuote_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItem24HrsBrokersQuote_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Gated like the interoffice composite: the Commodities menu must be visible and
            // enabled, and the LME report submenu enabled.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_MenuItemLMEReport.Enabled)
                return;            
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote LMEReport = new TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote();
            // Appends this report's ProcessMessage to the shared chain. If the chain is still
            // empty, this report becomes its only target.
            if (null == this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt)
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
            else
            {
                m_objDelegateToPumpDataToWareHouseReport ProcessBCastMessage = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt += ProcessBCastMessage;
            }

            LMEReport.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(LMEReport);
            // Add and delete broadcast requests share the same two sender methods that every LME
            // report uses, so one sender serves all LME windows.
            LMEReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote.SendEventBCastRequest(
                                                        SendLMEReportBCastToInfofeedServer);
            LMEReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote.SendEventDelBCastRequest(
                                                            SendWareHouseReportDelBCastToInfofeedServer);
            LMEReport.GetWareHouseBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote.GetWareHouseBCastRequest(
                                                            GetWareHouseBCastRecord);
            // Symbol lookups for market depth are answered by
            // m_objFrmMarketDepth_m_eventLMEGetSymbol, the same method the Ring and Evaluation
            // reports use.
            LMEReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMEReport24HrsBrokersQuote.m_objGetLMESymbolForMarketDepth(
                                                    m_objFrmMarketDepth_m_eventLMEGetSymbol);
            LMEReport.MdiParent = this;
            LMEReport.Show();
        }
        #endregion       

        #region ToolStripItems For LMEReport Ring
        /// <summary>
        /// Handler for opening LMEReport Ring and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItemLMEReportRing_Click(Object sender, EventArgs e)
        {            
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportRing_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportRing_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Same LME gate as the other report handlers in this group: Commodities menu visible
            // and enabled, LME report submenu enabled.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_MenuItemLMEReport.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            // Each accepted click adds another Ring window, and each window adds its own
            // ProcessMessage to the shared chain below. Opening two Ring windows therefore means
            // both receive every invocation.
            TickerPlant_UI.CFrmLMEReportRing LMEReport = new TickerPlant_UI.CFrmLMEReportRing();
            // The null test picks between starting the chain and extending it. Either way this
            // report ends up as its last target.
            if (null == this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt)
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
            else
            {
                m_objDelegateToPumpDataToWareHouseReport ProcessBCastMessage = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt += ProcessBCastMessage;
            }

            LMEReport.StartPosition = FormStartPosition.CenterScreen;
            // Attach Event from Frm and Form1 level
            AttachUIFormEvents(LMEReport);
            LMEReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportRing.SendEventBCastRequest(
                                                        SendLMEReportBCastToInfofeedServer);
            LMEReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportRing.SendEventDelBCastRequest(
                                                            SendWareHouseReportDelBCastToInfofeedServer);
            LMEReport.GetWareHouseBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportRing.GetWareHouseBCastRequest(
                                                            GetWareHouseBCastRecord);
            // Wires the market-depth symbol lookup exactly as the Brokers Quote handler does.
            LMEReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMEReportRing.m_objGetLMESymbolForMarketDepth(
                                                    m_objFrmMarketDepth_m_eventLMEGetSymbol);
            LMEReport.MdiParent = this;
            LMEReport.Show();
        }
        #endregion

        #region ToolStripItems For LME Morning Evaluation Report
        /// <summary>
        /// Handler for opening LMEReport MorningEvaluation and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItemLMEReportMorningEvaluation_Click(Object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportMorningEvaluation_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportMorningEvaluation_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The morning evaluation report uses the same LME gate and the same wiring as the Ring
            // report.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_MenuItemLMEReport.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            // EnableColumnProfile(false) has already run, and the report is created only after
            // every gate has passed.
            TickerPlant_UI.CFrmLMEReportMorningEvaluation LMEReport = new TickerPlant_UI.CFrmLMEReportMorningEvaluation();
            // Joins the shared warehouse-report chain with the same null-or-append choice used by
            // the other LME reports.
            if (null == this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt)
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
            else
            {
                m_objDelegateToPumpDataToWareHouseReport ProcessBCastMessage = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt += ProcessBCastMessage;
            }

            LMEReport.StartPosition = FormStartPosition.CenterScreen;
            // Attach Event from Frm and Form1 level
            AttachUIFormEvents(LMEReport);
            // Subscribes the same four callbacks as the Ring and Brokers Quote reports before the
            // window is parented and shown.
            LMEReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportMorningEvaluation.SendEventBCastRequest(
                                                        SendLMEReportBCastToInfofeedServer);
            LMEReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportMorningEvaluation.SendEventDelBCastRequest(
                                                            SendWareHouseReportDelBCastToInfofeedServer);
            LMEReport.GetWareHouseBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportMorningEvaluation.GetWareHouseBCastRequest(
                                                            GetWareHouseBCastRecord);
            LMEReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMEReportMorningEvaluation.m_objGetLMESymbolForMarketDepth(
                                                    m_objFrmMarketDepth_m_eventLMEGetSymbol);
            LMEReport.MdiParent = this;
            LMEReport.Show();
        }
        #endregion

        #region ToolStripItems For LME Evening Evaluation Report
        /// <summary>
        /// Handler for opening LMEReport EveningEvaluation and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItemLMEReportEveningEvaluation_Click(Object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportEveningEvaluation_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportEveningEvaluation_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The evening evaluation report follows the same LME gate as the morning report.
            if (false == m_MenuItemCommodities.Visible)
                return;
            if (false == m_MenuItemCommodities.Enabled)
                return;
            if (false == m_MenuItemLMEReport.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);
            // A new evening report window is created for each accepted click, so several can be
            // open at once.
            TickerPlant_UI.CFrmLMEReportEveningEvaluation LMEReport = new TickerPlant_UI.CFrmLMEReportEveningEvaluation();
            // Adds this report's ProcessMessage to the shared chain, or starts the chain if no LME
            // report has joined yet.
            if (null == this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt)
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
            else
            {
                m_objDelegateToPumpDataToWareHouseReport ProcessBCastMessage = new m_objDelegateToPumpDataToWareHouseReport(LMEReport.ProcessMessage);
                this.m_objMasterDelegateToPumpDataToWareHouseReportEvnt += ProcessBCastMessage;
            }

            LMEReport.StartPosition = FormStartPosition.CenterScreen;
            // Attach Event from Frm and Form1 level
            AttachUIFormEvents(LMEReport);
            // Shares the broadcast senders, warehouse lookup and market-depth symbol handler with
            // the other LME reports.
            LMEReport.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportEveningEvaluation.SendEventBCastRequest(
                                                        SendLMEReportBCastToInfofeedServer);
            LMEReport.SendEventDelBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportEveningEvaluation.SendEventDelBCastRequest(
                                                            SendWareHouseReportDelBCastToInfofeedServer);
            LMEReport.GetWareHouseBCastRequestEvnt += new TickerPlant_UI.CFrmLMEReportEveningEvaluation.GetWareHouseBCastRequest(
                                                            GetWareHouseBCastRecord);
            LMEReport.m_eventGetLMESymbol += new TickerPlant_UI.CFrmLMEReportEveningEvaluation.m_objGetLMESymbolForMarketDepth(
                                                    m_objFrmMarketDepth_m_eventLMEGetSymbol);
            LMEReport.MdiParent = this;
            LMEReport.Show();
        }
        #endregion

        #region ToolStripItems For Key Indices
        /// <summary>
        /// Handler for opening Key Indices  and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_MenuItemKeyIndices_Click(Object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemKeyIndices_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemKeyIndices_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Key Indices needs four menu conditions: Market visible and enabled, the Indices
            // submenu enabled, and this item enabled. Any one failing returns silently.
            if (false == m_MenuItemMarket.Visible)
                return;
            if (false == m_MenuItemMarket.Enabled)
                return;
            if (false == m_MenuItemIndicesToolStrip.Enabled)
                return;
            if (false == m_MenuItemKeyIndices.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // After the gates, the column profile is switched off before the key indices window is
            // built.
            EnableColumnProfile(false);
            // Only the shared events from AttachUIFormEvents are wired for this window, with no
            // form-specific callbacks.
            TickerPlant_UI.CFrmKeyIndices KeyIndicesWindow = new TickerPlant_UI.CFrmKeyIndices();
            KeyIndicesWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(KeyIndicesWindow);
            KeyIndicesWindow.MdiParent = this;
            KeyIndicesWindow.Show();
        }

        private void m_MenuItemNews_Click(Object sender, EventArgs e)
        {
        }

        private void m_MenuItemTopLosesr_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This function is called when Index Watch is checked or unchecked in ToolBar and Menustrip.
        /// </summary>
        private void m_MenuItemIndexWatch_CheckedChanged(Object sender, EventArgs e)
        {
            // CheckedChanged fires on every change of Checked, including ones made in code.
            // Unchecking runs ProcessDeleteBCast and stops there.
            if (false == this.m_MenuItemIndexWatch.Checked)
            {
                ProcessDeleteBCast();
                return;
            }
            
            // Only a change to checked reaches this line, which loads the index watch toolbar.
            this.LoadIndexWatchToolBar();
        }
        #endregion ToolStripItems For Key Indices

        #region Book Closure
        /// <summary>
        /// Handler for opening Book Closure and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemBookClosure_Click(Object sender, EventArgs e)
        {
            // Opens the book closure window with the usual initialisation, login, menu and
            // window-limit gates.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBookClosureMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripBookClosureMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Only Enabled is tested on the Corporate Info menu here; its Visible state is not
            // checked.
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripMenuItemBookClosure.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;


            // No EnableColumnProfile(false) call precedes this window, matching the board meetings
            // path.
            SelveLor.CFrmBookClosure BookClosure = new SelveLor.CFrmBookClosure();            
            BookClosure.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(BookClosure);
            // Timestamp requests from book closure go to l_objFrmBookClosure_m_eventGetTimeStamp,
            // a separate handler from the one used by board meetings.
            BookClosure.m_eventGetTimeStamp += new SelveLor.CFrmBookClosure.m_objGetTimeStamp(
                l_objFrmBookClosure_m_eventGetTimeStamp);
            BookClosure.MdiParent = this;
            BookClosure.Show();
        }

        /// <summary>
        /// Handler for opening Bulk Deals and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemBulkDeals_Click(Object sender, EventArgs e)
        {
            // Opens the bulk deals window; its log entries use their own label rather than this
            // method's name.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBSEBulkDeals_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBSEBulkDeals_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // As with book closure, only the menu's Enabled state and this item's Enabled state
            // are tested.
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripMenuItemBulkDeals.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;


            // The window is created without first calling EnableColumnProfile(false).
            SelveLor.CFrmBulkDeals BulkDeals = new SelveLor.CFrmBulkDeals();
            BulkDeals.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(BulkDeals);
            // Wires the bulk-deals timestamp request to its own handler in this form before the
            // window is shown.
            BulkDeals.m_eventGetTimeStamp += new SelveLor.CFrmBulkDeals.m_objGetTimeStamp(
                l_objFrmBulkDeals_m_eventGetTimeStamp);
            BulkDeals.MdiParent = this;
            BulkDeals.Show();
        }

        /// <summary>
        /// Handler for opening Stock Trend and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemStockTrend_Click(Object sender, EventArgs e)
        {
            // Opens the stock trend window, gated on the Equities menu.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemStockTrend_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemStockTrend_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // The Equities menu must be visible and enabled, and the Stock Trend item enabled.
            if (false == m_MenuItemEquities.Visible)
                return;
            if (false == m_MenuItemEquities.Enabled)
                return;
            if (false == m_ToolStripMenuItemStockTrend.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // The column profile is switched off before the stock trend window is created.
            EnableColumnProfile(false);
            TickerPlant_UI.CFrmStockTrend SymbolTrend = new TickerPlant_UI.CFrmStockTrend();
            SymbolTrend.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(SymbolTrend);
            // Name lookups for the three index lists are answered by the same handlers that serve
            // the filtered market watch. Both windows therefore draw on one source inside this
            // form.
            SymbolTrend.m_eventGetGarnoTecNames += new TickerPlant_UI.CFrmStockTrend.m_objGetGarnoTecNames(
                                               this.m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            SymbolTrend.m_eventGetNSEIndexNames += new TickerPlant_UI.CFrmStockTrend.m_objGetNSEIndexNames(
                                                this.m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
            SymbolTrend.m_eventGetMCXSEIndexNames += new TickerPlant_UI.CFrmStockTrend.m_objGetMCXSEIndexNames(
                                                this.m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
            // The portfolio-profile request from the trend window is handled by
            // l_objFrmStockTrend_m_eventApplyPorfolioProfile in this form.
            SymbolTrend.m_eventApplyPorfolioProfile += new TickerPlant_UI.CFrmStockTrend.ApplyPortfolioProfile(
                                                l_objFrmStockTrend_m_eventApplyPorfolioProfile);
            SymbolTrend.MdiParent = this;
            SymbolTrend.Show();
        }


        /// <summary>
        /// Handler for opening MF Investments and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemMFInvestments_Click(Object sender, EventArgs e)
        {
            // Opens the MF investments window under the Corporate Info menu.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMFInvestments_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMFInvestments_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Only Enabled is checked, on the Corporate Info menu and on this item.
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripMenuItemMFInvestments.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Unlike the other corporate windows in this region except FII Investments, this path
            // calls EnableColumnProfile(false) before creating its window.
            EnableColumnProfile(false);
            // No callbacks beyond those wired by AttachUIFormEvents are attached to this window.
            SelveLor.CFrmMFInvestments MFInvestmentsWindow = new SelveLor.CFrmMFInvestments();
            MFInvestmentsWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(MFInvestmentsWindow);

            MFInvestmentsWindow.MdiParent = this;
            MFInvestmentsWindow.Show();
        }

        /// <summary>
        /// Handler for opening DII Trading and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripMenuItemDIITrading_Click(Object sender, EventArgs e)
        {
            // Opens the DII trading window under the Corporate Info menu.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDIITrading_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDIITrading_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Gated only on the Enabled state of the Corporate Info menu and this item.
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripMenuItemDIITrading.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // No EnableColumnProfile(false) call comes before creating this window.
            SelveLor.TickerPlant_CorpPlus_DIITrading DIITradingWindow = new SelveLor.TickerPlant_CorpPlus_DIITrading();
            DIITradingWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(DIITradingWindow);
            // This window raises m_eventCorpGetTimeStamp, which is answered by
            // m_objFrmDIITrading_m_eventCorpGetTimeStamp and subscribed before Show.
            DIITradingWindow.m_eventCorpGetTimeStamp +=new SelveLor.TickerPlant_CorpPlus_DIITrading.m_objCorpGetTimeStamp(m_objFrmDIITrading_m_eventCorpGetTimeStamp);

            DIITradingWindow.MdiParent = this;
            DIITradingWindow.Show();
        }

        /// <summary>
        /// Handler for opening FII Investments and attaching the required Event method 
        /// to this newly created window instance.
        /// </summary>
        private void m_ToolStripFIIInvestmentsMenuItem_Click(Object sender, EventArgs e)
        {
            // Opens the FII investments window, with log entries written under a label that
            // differs from this method's name.
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFIIInvestments_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFIIInvestments_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Only the Enabled state of the Corporate Info menu and this item is tested.
            if (false == m_MenuItemCorporateInfo.Enabled)
                return;
            if (false == m_ToolStripFIIInvestmentsMenuItem.Enabled)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Like MF investments, this path switches off the column profile before creating the
            // window.
            EnableColumnProfile(false);
            SelveLor.CFrmFIIInvestments FIIInvestmentsWindow = new SelveLor.CFrmFIIInvestments();
            FIIInvestmentsWindow.StartPosition = FormStartPosition.CenterScreen;
            // Attach Events from Frm and Form1 level
            AttachUIFormEvents(FIIInvestmentsWindow);

            // After the shared events are attached, the window is parented to this form and then
            // shown.
            FIIInvestmentsWindow.MdiParent = this;
            FIIInvestmentsWindow.Show();
        }

        #endregion
    }
}
