/*
 * Opens the terminal's child windows from their menu items. The handlers share a chain of
 * early-return guards: the application must be initialised and logged in, the owning menu and
 * usually the clicked item must be visible or enabled, and CheckMaxWindowsLimitInWorkSheet must
 * not return -1. Past the guards, a handler turns off the column profile, builds the form, wires
 * it to this terminal through AttachUIFormEvents or AttachNewsEvents plus form-specific events,
 * makes this window its MDI parent and shows it. Windows that take streamed data register a method
 * on a shared multicast delegate field, so each new window is added to the receivers and does not
 * replace earlier ones.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlTypes;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using SelveLor;
using MeldaNor;
using DalvaRix;
using TordaVia;
using NorviNor;
using TorveZo;
using VelviNor;

#region ...MDI Terminal APP Func...
namespace BriroDor
{
    #region ...Class CMDITerminalApp...
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ...Menu Item Events...
        /// <summary>
        /// Opens a profile-based bulk deal window and joins it to the shared bulk deal data stream.
        /// The guards stop at the first failure. Initialisation and login failures are logged. A
        /// hidden or disabled Market menu, or a -1 from the window-limit check, returns silently.
        /// In each of these cases no form is created and no delegate is changed.
        /// </summary>
        private void m_MenuItemProfileBasedBulkDeals_Click(object sender, System.EventArgs e)
        {
            // Refresh repaints this form and its children at once, before the guards and the form
            // construction run.
            this.Refresh();
            // A zero m_nAppInitialised stops the handler, and the log entry carries this handler's
            // name so a rejected click can be traced to its menu item.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemProfileBasedBulkDeals_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemProfileBasedBulkDeals_Click()", " m_nLginStatus Failed.", 1);
                return;
            }
            // A hidden or disabled Market menu ends the handler without a log entry, unlike the
            // two checks above.
            if (m_MenuItemMarket.Visible == false)
            {
                return;
            }
            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }
            // Only -1 blocks the window; any other value returned by the limit check lets the
            // handler continue.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // The column profile is switched off only after every guard has passed, so a blocked
            // click leaves it as it was.
            EnableColumnProfile(false);

            // The form is constructed before its ProcessMessage is registered because the delegate
            // below is bound to this particular instance's method.
            CFrmOnlineBulkDeal f_objFrmOnlineBulkDeal = new CFrmOnlineBulkDeal();
            // m_objMasterDelegateToPumpDataToBulkDeal is shared by every bulk deal window opened
            // here. The first window becomes the whole delegate and later ones are appended. With
            // windows A then B opened, the field holds A.ProcessMessage followed by
            // B.ProcessMessage, and one invoke reaches both in that order.
            if (m_objMasterDelegateToPumpDataToBulkDeal == null)
            {
                m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(f_objFrmOnlineBulkDeal.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToBulkDeal l_objClassDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(f_objFrmOnlineBulkDeal.ProcessMessage);
                // Delegate + builds a new multicast delegate rather than changing the old one, so
                // the result must be stored back into the field for the new window to receive
                // data.
                m_objMasterDelegateToPumpDataToBulkDeal = m_objMasterDelegateToPumpDataToBulkDeal + l_objClassDelegateToPumpDataToBulkDeal;
            }

            f_objFrmOnlineBulkDeal.StartPosition = FormStartPosition.CenterScreen;
            // AttachUIFormEvents is the common wiring used by the non-news windows in this class;
            // the subscriptions below add what only this form raises.
            AttachUIFormEvents(f_objFrmOnlineBulkDeal);

            f_objFrmOnlineBulkDeal.m_eventApplyProfile += new CFrmOnlineBulkDeal.m_objApplyProfile(f_objFrmOnlineBulkDeal_m_eventApplyProfile);
            // A broadcast request from the form becomes an intraday block deal request to the info
            // feed server; the matching cancel request goes through
            // SendDelProfileBasedBulkDealRequest on the next line.
            f_objFrmOnlineBulkDeal.SendEventBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventBCastRequest(SendIntradDayBlockDRequestToInfoFeedServer);
            f_objFrmOnlineBulkDeal.SendEventDelBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventDelBCastRequest(SendDelProfileBasedBulkDealRequest);
            // GetEventExpiryPositionForMktEye answers the form's near/next/far expiry queries; the
            // profile-based market eye handler subscribes the same method.
            f_objFrmOnlineBulkDeal.GetEventExpiryListForNearNextFar += new CFrmOnlineBulkDeal.GetDelEventExpiryListForNearNextFar(GetEventExpiryPositionForMktEye);
           
            // The portfolio filtering, row double-click, link, unlink and scrip-code events go to
            // the same handlers the profile-based market eye window subscribes to, so both grids
            // share that behaviour.
            f_objFrmOnlineBulkDeal.m_eventFilteredScripPortfolioProcess += new CFrmOnlineBulkDeal.m_objFilteredScripPortfolioProcess(l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
            f_objFrmOnlineBulkDeal.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
            f_objFrmOnlineBulkDeal.m_eventLinked += new CFrmOnlineBulkDeal.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            f_objFrmOnlineBulkDeal.m_eventUnlinked += new CFrmOnlineBulkDeal.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            f_objFrmOnlineBulkDeal.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);

            // Setting MdiParent before Show makes the window open inside this terminal as a child
            // window rather than as a separate top-level window.
            f_objFrmOnlineBulkDeal.MdiParent = this;
            f_objFrmOnlineBulkDeal.Show();
        }

        /// <summary>
        /// Opens the historical commodity warehouse report. Beyond the Commodities menu being
        /// visible and enabled, it requires the LME report item to be enabled, the same item that
        /// gates the monthly average report below.
        /// </summary>
        private void m_MenuItemLMEReportHistorical_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportHistorical_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportHistorical_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemLMEReport.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmCommodityWareHouseReport f_objFrmCommodityWareHouseReport = new CFrmCommodityWareHouseReport();
            f_objFrmCommodityWareHouseReport.StartPosition = FormStartPosition.CenterScreen;
            // Both events call back into this terminal for data the report needs: a time stamp,
            // and LME symbols from the handler named for the market depth window.
            f_objFrmCommodityWareHouseReport.m_eventGetTimeStamp += new CFrmCommodityWareHouseReport.m_objGetTimeStamp(l_objFrmCommodityWareHouseReport_m_eventGetTimeStamp);
            f_objFrmCommodityWareHouseReport.m_eventGetLMESymbol += new CFrmCommodityWareHouseReport.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
            AttachUIFormEvents(f_objFrmCommodityWareHouseReport);
            // IndexName is given a fixed string after the common events are attached and before
            // the window is shown.
            f_objFrmCommodityWareHouseReport.IndexName = "Commodity Warehouse Report Historical";
            f_objFrmCommodityWareHouseReport.MdiParent = this;
            f_objFrmCommodityWareHouseReport.Show();
        }

        /// <summary>
        /// Opens the LME monthly average report. It passes the same guards as the historical
        /// report, including the LME report item's Enabled flag, and subscribes only the LME symbol
        /// callback, with no time stamp event.
        /// </summary>
        private void m_ToolStripMenuItemMonthlyAverage_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMonthlyAverage_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemMonthlyAverage_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemLMEReport.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmLMEReportMonthlyAvg f_objCFrmLMEReportMonthlyAvg = new CFrmLMEReportMonthlyAvg();
            f_objCFrmLMEReportMonthlyAvg.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmLMEReportMonthlyAvg);
            f_objCFrmLMEReportMonthlyAvg.m_eventGetLMESymbol += new CFrmLMEReportMonthlyAvg.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
            f_objCFrmLMEReportMonthlyAvg.MdiParent = this;
            f_objCFrmLMEReportMonthlyAvg.Show();
        }
        #endregion


        #region ...Event Handlers...
        #region ...Menu Events...
        // Markets
        private void m_MenuItemProfileBasedMarketEye_Click(object sender, System.EventArgs e)
        {
            // Opens a profile-based market eye window fed by the event tracker stream.
            // EnableColumnProfile(false) runs here before any guard, so the column profile is
            // turned off even when the click is then rejected. This handler also skips the initial
            // Refresh.
            EnableColumnProfile(false);
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemProfileBasedMarketEye_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemProfileBasedMarketEye_Click()", " m_nLginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemMarket.Visible == false)
            {
                return;
            }
            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye = new CFrmProfileBasedMarketEye();

            // Same multicast pattern as the bulk deal window, on a separate field: each market eye
            // window opened adds its ProcessMessage to
            // m_objMasterDelegateToPumpDataToEventTracker, and earlier windows stay subscribed.
            if (m_objMasterDelegateToPumpDataToEventTracker == null)
            {
                m_objMasterDelegateToPumpDataToEventTracker = new m_objDelegateToPumpDataToEventTracker(f_objFrmProfileBasedMarketEye.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToEventTracker l_objClassDelegateToPumpDataToEvntTracker = new m_objDelegateToPumpDataToEventTracker(f_objFrmProfileBasedMarketEye.ProcessMessage);
                m_objMasterDelegateToPumpDataToEventTracker = m_objMasterDelegateToPumpDataToEventTracker + l_objClassDelegateToPumpDataToEvntTracker;
            }
            f_objFrmProfileBasedMarketEye.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objFrmProfileBasedMarketEye);

            f_objFrmProfileBasedMarketEye.m_eventApplyProfile += new CFrmProfileBasedMarketEye.m_objApplyProfile(f_objFrmProfileBasedMarketEye_m_eventApplyProfile);
            // Broadcast and cancel requests from this form go to the event tracker sender methods,
            // not to the bulk deal ones.
            f_objFrmProfileBasedMarketEye.SendEventBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventBCastRequest(SendEventTrackerRequestToInfoFeedServer);
            f_objFrmProfileBasedMarketEye.SendEventDelBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventDelBCastRequest(SendDelEventTrackerRequest);
            f_objFrmProfileBasedMarketEye.m_eventFilteredScripPortfolioProcess += new CFrmProfileBasedMarketEye.m_objFilteredScripPortfolioProcess(l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
            f_objFrmProfileBasedMarketEye.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
            f_objFrmProfileBasedMarketEye.m_eventLinked += new CFrmProfileBasedMarketEye.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            f_objFrmProfileBasedMarketEye.m_eventUnlinked += new CFrmProfileBasedMarketEye.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            f_objFrmProfileBasedMarketEye.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);
            // Among the windows opened in these handlers, only this form subscribes
            // GetGarnoTecNameFromFTCodeEvnt.
            f_objFrmProfileBasedMarketEye.GetGarnoTecNameFromFTCodeEvnt += new CFrmProfileBasedMarketEye.GetGarnoTecNameFromFTCode(GetGarnoTecNameFromFTCode);
            f_objFrmProfileBasedMarketEye.GetEventExpiryListForNearNextFar += new CFrmProfileBasedMarketEye.GetDelEventExpiryListForNearNextFar(GetEventExpiryPositionForMktEye);
            f_objFrmProfileBasedMarketEye.MdiParent = this;
            f_objFrmProfileBasedMarketEye.Show();
        }

        /// <summary>
        /// Loads the market eye portfolio instead of creating a form directly. Initialisation and
        /// login failures return without logging, and the Refresh runs between those two checks.
        /// There is no window-limit check or EnableColumnProfile call in this handler.
        /// </summary>
        private void m_MenuItemMarketEyePortFolio_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                return;
            }
            this.Refresh();
            if (m_nLoginStatus == 0)
            {
                return;
            }
            if (m_MenuItemMarket.Visible == false)
            {
                return;
            }
            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }

            String f_strTitle = "Market Eye";
            // m_nMarketEye is reset to 0 before each load, whatever a previous call left in it;
            // the title string, an empty name and 0 are then passed to LoadPortfolio.
            m_nMarketEye = 0;
            // Only a -1 result is logged as a failure; the handler ends after the load either way.
            if (-1 == LoadPortfolio("", 0, f_strTitle))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketEyePortFolio_Click()", " LoadPortfolio() Failed.", 1);
                return;
            }
        }

        /// <summary>
        /// Opens the FII derivative trades window. It is gated by the Corporate Info menu and the
        /// FII investments item being enabled, and unlike the commodity and news handlers it does
        /// not check whether the owning menu is visible.
        /// </summary>
        private void m_ToolStripFIIsDerivativeTradesMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripFIIsDerivativeTradesMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripFIIsDerivativeTradesMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // Disabled Corporate Info menu or FII investments item ends the handler silently,
            // before the window limit is checked.
            if (m_MenuItemCorporateInfo.Enabled == false)
            {
                return;
            }
            if (m_ToolStripFIIInvestmentsMenuItem.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmFIIsDerivativeTrades f_objCFrmFIIsDerivativeTrades = new CFrmFIIsDerivativeTrades();
            f_objCFrmFIIsDerivativeTrades.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmFIIsDerivativeTrades);
            f_objCFrmFIIsDerivativeTrades.MdiParent = this;
            f_objCFrmFIIsDerivativeTrades.Show();
        }
       
        /// <summary>
        /// Opens the CFrmCottonAssociationIndia window. The Commodities menu must be visible and
        /// enabled, this item must be enabled, and the window limit must allow one more window.
        /// </summary>
        private void m_ToolStripMenuItemCottonAssociationIndia_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCottonAssociationIndia_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCottonAssociationIndia_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_ToolStripMenuItemCottonAssociationIndia.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmCottonAssociationIndia f_objCFrmCottonAssociationIndia = new CFrmCottonAssociationIndia();
            f_objCFrmCottonAssociationIndia.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmCottonAssociationIndia);
            f_objCFrmCottonAssociationIndia.MdiParent = this;
            f_objCFrmCottonAssociationIndia.Show();
        }

        /// <summary>
        /// Opens a CFrmBombayMetalExchange window behind the same Commodities gating as the handler
        /// above, checking this item's own Enabled flag.
        /// </summary>
        private void m_ToolStripMenuItemBombayMetalExchnage_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBombayMetalExchnage_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemBombayMetalExchnage_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_ToolStripMenuItemBombayMetalExchnage.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmBombayMetalExchange f_objCFrmCottonAssociationIndia = new CFrmBombayMetalExchange();
            f_objCFrmCottonAssociationIndia.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmCottonAssociationIndia);
            f_objCFrmCottonAssociationIndia.MdiParent = this;
            f_objCFrmCottonAssociationIndia.Show();
        }

        /// <summary>
        /// Opens a filtered news window set to the Moneylife source. It is the one handler here
        /// that puts a window on two shared multicast delegates, one for streamed messages and one
        /// for online data sets. It wires the form with AttachNewsEvents instead of
        /// AttachUIFormEvents.
        /// </summary>
        private void m_MenuItemMoneyLifeNews_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMoneyLifeNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMoneyLifeNews_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemMoneyLifeNews.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            // The form receives the logon response and predefined filter data set held by this
            // terminal at the time of the click.
            CFrmFilteredNewsBuzz f_objCFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            f_objCFrmFilteredNewsBuzz.IndexName = "FrmFilterNewsBuzz";

            // Each news window's ProcessMessage is appended to m_objMasterDelegateToPumpData, so
            // with two news windows open both receive every message pumped through that field.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(f_objCFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objClassDelegateToPumpData = new m_objDelegateToPumpData(f_objCFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + l_objClassDelegateToPumpData;
            }
            f_objCFrmFilteredNewsBuzz.NewsSource = "Moneylife";
            // MdiParent is set before the news events are attached and before Show; no
            // StartPosition is set for this window, unlike the other handlers.
            f_objCFrmFilteredNewsBuzz.MdiParent = this;

            // OnlineDataSet is chained the same way on m_objNewsDelegateToPumpDataSetEvent; the
            // two fields are independent, and every news window opened here ends up on both.
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(f_objCFrmFilteredNewsBuzz.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet(f_objCFrmFilteredNewsBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent = m_objNewsDelegateToPumpDataSetEvent + l_objDelegateToPumpDataSet;
            }
            AttachNewsEvents(f_objCFrmFilteredNewsBuzz);
            f_objCFrmFilteredNewsBuzz.Show();

        }

        /// <summary>
        /// Opens CFrmEventCalendar with argument 1, gated by the ECOIND menu and its calendar item.
        /// The FOREX handler below builds the same form with 2, and the two handlers differ only in
        /// that argument and the menu items they check. Neither calls Refresh first.
        /// </summary>
        private void m_MenuItemECONCalendarToolStrip_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemECONCalendarToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemECONCalendarToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemECOIND.Visible == false)
            {
                return;
            }
            if (m_MenuItemECOIND.Enabled == false)
            {
                return;
            }
            if (m_MenuItemECONCalendarToolStrip.Enabled == false)
            {
                return;
            }
            // The window-limit check comes after every menu check, so a disabled item never
            // reaches it.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmEventCalendar f_objFrmEconEventsCalendar = new CFrmEventCalendar(1);
            // The time stamp comes from m_objform_m_eventGetISTTimeStamp, which both calendar
            // handlers subscribe.
            f_objFrmEconEventsCalendar.m_eventGetTimeStamp += new CFrmEventCalendar.m_objGetTimeStamp(m_objform_m_eventGetISTTimeStamp);
            f_objFrmEconEventsCalendar.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objFrmEconEventsCalendar);
            f_objFrmEconEventsCalendar.MdiParent = this;
            f_objFrmEconEventsCalendar.Show();
        }

        /// <summary>
        /// Same flow as the calendar handler above, but gated by the Forex menu and its FX calendar
        /// item, and constructing CFrmEventCalendar with 2.
        /// </summary>
        private void m_ToolStripMenuItemFOREXFXCalendar_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFOREXFXCalendar_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemFOREXFXCalendar_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemForex.Visible == false)
            {
                return;
            }
            if (m_MenuItemForex.Enabled == false)
            {
                return;
            }
            if (m_ToolStripMenuItemFOREXFXCalendar.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            
            CFrmEventCalendar f_objFrmEconEventsCalendar = new CFrmEventCalendar(2);
            f_objFrmEconEventsCalendar.m_eventGetTimeStamp += new CFrmEventCalendar.m_objGetTimeStamp(m_objform_m_eventGetISTTimeStamp);
            f_objFrmEconEventsCalendar.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objFrmEconEventsCalendar);
            f_objFrmEconEventsCalendar.MdiParent = this;
            f_objFrmEconEventsCalendar.Show();


        }

        /// <summary>
        /// The FCNR, NRE and term deposit handlers all open CFrmBankDepositRates. They differ only
        /// in the menu item they check and the constructor argument: 1 here, 2 for NRE and 3 for
        /// term deposits. Each needs the Debt Money menu to be visible and enabled.
        /// </summary>
        private void m_MenuItemFCNRBankDepositeRatesToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFCNRBankDepositeRatesToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFCNRBankDepositeRatesToolStrip_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemFCNRBankDepositeRatesToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);

            // The argument passed here is what distinguishes this window from the NRE and term
            // deposit windows built from the same class.
            CFrmBankDepositRates f_objCFrmBankDepositRates = new CFrmBankDepositRates(1);
            f_objCFrmBankDepositRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmBankDepositRates);
            f_objCFrmBankDepositRates.MdiParent = this;
            f_objCFrmBankDepositRates.Show();
        }
        /// <summary>
        /// Same as the FCNR handler, checking the NRE item and passing 2 to CFrmBankDepositRates.
        /// </summary>
        private void m_MenuItemNREBankDepositeRatesToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNREBankDepositeRatesToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNREBankDepositeRatesToolStrip_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemNREBankDepositeRatesToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmBankDepositRates f_objCFrmBankDepositRates = new CFrmBankDepositRates(2);
            f_objCFrmBankDepositRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmBankDepositRates);
            f_objCFrmBankDepositRates.MdiParent = this;
            f_objCFrmBankDepositRates.Show();
        }
        
        /// <summary>
        /// Same as the FCNR handler, checking the term deposit item and passing 3.
        /// </summary>
        private void m_MenuItemBankTermDepositeRatesToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankTermDepositeRatesToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankTermDepositeRatesToolStrip_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemBankTermDepositeRatesToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmBankDepositRates f_objCFrmBankDepositRates = new CFrmBankDepositRates(3);
            f_objCFrmBankDepositRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmBankDepositRates);
            f_objCFrmBankDepositRates.MdiParent = this;
            f_objCFrmBankDepositRates.Show();
        }
        /// <summary>
        /// Savings rates use their own form class, CFrmBankDepositRateSavingsRates, with no
        /// constructor argument; the guards match the other Debt Money handlers.
        /// </summary>
        private void m_MenuItemBankSAVINGSDepositeRatesToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankSAVINGSDepositeRatesToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankSAVINGSDepositeRatesToolStrip_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemBankSAVINGSDepositeRatesToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmBankDepositRateSavingsRates f_objCFrmBankDepositRates = new CFrmBankDepositRateSavingsRates();
            f_objCFrmBankDepositRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmBankDepositRates);
            f_objCFrmBankDepositRates.MdiParent = this;
            f_objCFrmBankDepositRates.Show();
        }

        /// <summary>
        /// MCLR rates likewise use a separate form class, CFrmBankDepositRateMCLR. It sits behind
        /// the same Debt Money guards, this item's Enabled flag and the window limit.
        /// </summary>
        private void m_MenuItemBankMCLRDepositeRatesToolStrip_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankMCLRDepositeRatesToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemBankMCLRDepositeRatesToolStrip_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemBankMCLRDepositeRatesToolStrip.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            CFrmBankDepositRateMCLR f_objCFrmBankDepositRates = new CFrmBankDepositRateMCLR();
            f_objCFrmBankDepositRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objCFrmBankDepositRates);
            f_objCFrmBankDepositRates.MdiParent = this;
            f_objCFrmBankDepositRates.Show();
        }

        #endregion
        #endregion

    }
    #endregion
}
#endregion
