/*
 * Opens the main window's MDI child screens from menu clicks, and handles the ticker, toolbar
 * locking, QuickWatch and alert menus. Each opener in the Investments, Commodities and DebtMoney
 * regions runs the same checks in order: application initialised, user logged in, parent menu
 * visible and enabled, its own item enabled, and CheckMaxWindowsLimitInWorkSheet not returning -1.
 * Any failed check returns before a window is built. Past these checks the opener calls
 * EnableColumnProfile(false), creates the form, centres it, runs AttachUIFormEvents, wires any
 * form-specific callbacks back into this class, then sets MdiParent and shows the form. The
 * handlers share the form-wide flags m_nAppInitialised, m_nLoginStatus and m_nTickerOn, the alert
 * hashtables, and the multicast delegate that feeds warehouse report windows.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {



        #region Investments
        /// <summary>
        /// Opens a new mutual fund top gainers window. A fresh instance is created on every
        /// accepted click, so several can be open at once, subject to
        /// CheckMaxWindowsLimitInWorkSheet.
        /// </summary>
        private void m_MenuItemRankingsTopGainers_Click(object sender, System.EventArgs e)
        {
            // Refresh forces an immediate repaint of the main form and its children before any
            // checks run.
            this.Refresh();
            // A value of 0 means the application is not initialised; the failure is logged through
            // CErrorLog and nothing opens.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsTopGainers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsTopGainers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // These menu-state checks make the handler do nothing whenever the Mutual Fund menu is
            // hidden or disabled, or this item is disabled. Invoking the handler from code rather
            // than a real click therefore still honours the menu's current state.
            if (m_MenuItemMutualFund.Visible == false)
            {
                return;
            }
            if (m_MenuItemMutualFund.Enabled == false)
            {
                return;
            }
            if (m_MenuItemRankingsTopGainers.Enabled == false)
            {
                return;
            }

            // A return of -1 stops the handler before any form is constructed, so nothing has to
            // be disposed.
            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;

            // Called with false before each new child window is created, as in every opener in
            // these regions.
            EnableColumnProfile(false);

            CFrmMutualFundRankingsTopGainers objFrmMutualFundRankingsTopGainers = new CFrmMutualFundRankingsTopGainers();

            objFrmMutualFundRankingsTopGainers.StartPosition = FormStartPosition.CenterScreen;

            // The common UI events are attached before MdiParent is set and Show is called, so
            // they are subscribed by the time the window first appears.
            AttachUIFormEvents(objFrmMutualFundRankingsTopGainers);

            // Setting MdiParent places the window inside this form's MDI client area;
            // CenterScreen, set earlier, decides its first position.
            objFrmMutualFundRankingsTopGainers.MdiParent = this;
            objFrmMutualFundRankingsTopGainers.Show();
        }


        /// <summary>
        /// Laggards counterpart of the top gainers handler. The checks and wiring are the same;
        /// only the form type and the item tested for Enabled differ.
        /// </summary>
        private void m_MenuItemRankingsLaggards_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsLaggards_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsLaggards_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMutualFund.Visible == false)
            {
                return;
            }
            if (m_MenuItemMutualFund.Enabled == false)
            {
                return;
            }
            if (m_MenuItemRankingsLaggards.Enabled == false)
            {
                return;
            }

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;

            EnableColumnProfile(false);

            CFrmMutualFundRankingsLaggards objFrmMutualFundRankingsLaggards = new CFrmMutualFundRankingsLaggards();

            objFrmMutualFundRankingsLaggards.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objFrmMutualFundRankingsLaggards);

            objFrmMutualFundRankingsLaggards.MdiParent = this;
            objFrmMutualFundRankingsLaggards.Show();
        }


        /// <summary>
        /// Opens a fund scheme comparison window. Beyond the shared wiring, it needs one extra
        /// callback so the main form can fill the window's BSE/NSE index name combo.
        /// </summary>
        private void m_MenuItemCompareFunds_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsLaggards_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRankingsLaggards_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMutualFund.Visible == false)
            {
                return;
            }
            if (m_MenuItemMutualFund.Enabled == false)
            {
                return;
            }
            if (m_MenuItemCompareFunds.Enabled == false)
            {
                return;
            }

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;

            EnableColumnProfile(false);

            CFrmMutualFundSchemeCompare objFrmMutualFundSchemeCompare = new CFrmMutualFundSchemeCompare();
            objFrmMutualFundSchemeCompare.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(objFrmMutualFundSchemeCompare);

            // Subscribed before Show, so the callback is already in place when the compare window
            // is first displayed.
            objFrmMutualFundSchemeCompare.m_eventFillBSENSEIndexNameCombo += new CFrmMutualFundSchemeCompare.m_DelFillBSENSEIndexNameCombo(l_objFrmMutualFundSchemeCompare_m_eventFillBSENSEIndexNameCombo);

            objFrmMutualFundSchemeCompare.MdiParent = this;
            objFrmMutualFundSchemeCompare.Show();
        }
        #endregion


        #region Commodities
        /// <summary>
        /// Opens an international spot market report window under the Commodities menu. The report
        /// gets its list of sources by raising m_eventGetSourceList, which a handler on this form
        /// answers.
        /// </summary>
        private void m_MenuItemIntlSpotMarketReport_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIntlSpotMarketReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIntlSpotMarketReport_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemIntlSpotMarketReport.Enabled == false)
            {
                return;
            }

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;
            EnableColumnProfile(false);
            CFrmMarketReport objFrmMarketReport = new CFrmMarketReport();

            objFrmMarketReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objFrmMarketReport);

            objFrmMarketReport.m_eventGetSourceList += new CFrmMarketReport.m_objGetSourceList(l_objFrmMarketReport_m_eventGetSourceList);

            objFrmMarketReport.MdiParent = this;
            objFrmMarketReport.Show();
        }

        /// <summary>
        /// Opens a daily commodity warehouse report window. The window joins the chain of windows
        /// that receive pumped warehouse data, and it gets timestamp, LME symbol and broadcast
        /// callbacks.
        /// </summary>
        private void m_MenuItemCommodityWareHouseReport_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityWareHouseReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCommodityWareHouseReport_Click()", " m_nLoginStatus Failed.", 1);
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
            if (m_MenuItemCommodityWareHouseReport.Enabled == false)
            {
                return;
            }

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;
            EnableColumnProfile(false);
            CFrmCommodityWareHouseReport objFrmCommodityWareHouseReport = new CFrmCommodityWareHouseReport();

            #region Multiple delegates for pumping data to multiple WareHouse Trend Screens
            // The first warehouse window's ProcessMessage becomes the master delegate. Each later
            // window's ProcessMessage is combined into it, so one invocation of the master reaches
            // every window added so far. For example, opening three windows leaves three
            // ProcessMessage targets in the master's invocation list, called in the order the
            // windows were opened.
            if (m_objMasterDelegateToPumpDataToWareHouseReportEvnt == null)
            {
                m_objMasterDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(objFrmCommodityWareHouseReport.ProcessMessage);

            }
            else
            {
                // m_objDelegateToPumpDataToWareHouseReportEvnt only holds the most recent window's
                // delegate; the master delegate carries the full list.
                m_objDelegateToPumpDataToWareHouseReportEvnt = new m_objDelegateToPumpDataToWareHouseReport(objFrmCommodityWareHouseReport.ProcessMessage);
                m_objMasterDelegateToPumpDataToWareHouseReportEvnt += m_objDelegateToPumpDataToWareHouseReportEvnt;

            }
            #endregion

            objFrmCommodityWareHouseReport.StartPosition = FormStartPosition.CenterScreen;
            // The window obtains its timestamp from this form through this callback.
            objFrmCommodityWareHouseReport.m_eventGetTimeStamp += new CFrmCommodityWareHouseReport.m_objGetTimeStamp(l_objFrmCommodityWareHouseReport_m_eventGetTimeStamp);
            // its LME symbols, as the historical warehouse report asks them (CMDITerminalApp.MarketEyeAndDepositRatesMenus.cs)
            objFrmCommodityWareHouseReport.m_eventGetLMESymbol += new CFrmCommodityWareHouseReport.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
            AttachUIFormEvents(objFrmCommodityWareHouseReport);
            // Every window opened here gets the same fixed title for the daily report.
            objFrmCommodityWareHouseReport.IndexName = "Commodity Warehouse Report Daily";
            #region Broadcast Section
            // Broadcast add requests go through SendLMEReportBCastToInfofeedServer and delete
            // requests go through SendWareHouseReportDelBCastToInfofeedServer. Existing broadcast
            // records are fetched with GetWareHouseBCastRecord.
            objFrmCommodityWareHouseReport.SendEventBCastRequestEvnt += new CFrmCommodityWareHouseReport.SendEventBCastRequest(SendLMEReportBCastToInfofeedServer);
            objFrmCommodityWareHouseReport.SendEventDelBCastRequestEvnt += new CFrmCommodityWareHouseReport.SendEventDelBCastRequest(SendWareHouseReportDelBCastToInfofeedServer);
            objFrmCommodityWareHouseReport.GetWareHouseBCastRequestEvnt +=new CFrmCommodityWareHouseReport.GetWareHouseBCastRequest(GetWareHouseBCastRecord);
            #endregion

            objFrmCommodityWareHouseReport.MdiParent = this;
            objFrmCommodityWareHouseReport.Show();
        }

        /// <summary>
        /// Opens a commodity spot prices report window. Unlike the handlers above, it does not
        /// repaint first, and it returns silently on every failed check without writing to the
        /// error log.
        /// </summary>
        private void m_MenuItemCommoditySpotPricesReport_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;
            if (m_nLoginStatus == 0)
                return;

            if (m_MenuItemCommodities.Visible == false)
                return;
            if (m_MenuItemCommodities.Enabled == false)
                return;
            if (m_MenuItemCommoditySpotPricesReport.Enabled == false)
                return;

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;
            EnableColumnProfile(false);
            CFrmCommoditySpotPricesReport objFrmCommoditySpotPricesReport = new CFrmCommoditySpotPricesReport();
            objFrmCommoditySpotPricesReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objFrmCommoditySpotPricesReport);
            objFrmCommoditySpotPricesReport.MdiParent = this;
            objFrmCommoditySpotPricesReport.Show();
        }
        #endregion

        #region DebtMoney
        /// <summary>
        /// Opens the debt and money market benchmark rates window. The window gets its chart titles
        /// from this form through two callbacks, one for general charts and one for FIMMDA spread
        /// charts.
        /// </summary>
        private void m_MenuItemDebtMoneyBenchMarkRates_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;
            if (m_nLoginStatus == 0)
                return;

            if (m_MenuItemDebtMoney.Visible == false)
                return;
            if (m_MenuItemDebtMoney.Enabled == false)
                return;
            if (m_MenuItemDebtMoneyBenchMarkRates.Enabled == false)
                return;

            if (CheckMaxWindowsLimitInWorkSheet() == -1)
                return;

            EnableColumnProfile(false);
            CFrmDebtMoneyBenchMarkRates objFrmDebtMoneyBenchMarkRates = new CFrmDebtMoneyBenchMarkRates();
            objFrmDebtMoneyBenchMarkRates.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objFrmDebtMoneyBenchMarkRates);

            objFrmDebtMoneyBenchMarkRates.m_EventGetChartTitle +=new CFrmDebtMoneyBenchMarkRates.GetChartTitle(l_objFrmDebtMoneyBenchMarkRates_m_EventGetChartTitle);
            objFrmDebtMoneyBenchMarkRates.m_EventGetFIMMDASpreadChartTitle += new CFrmDebtMoneyBenchMarkRates.GetFIMMDASpreadChartTitle(l_objFrmDebtMoneyBenchMarkRates_m_EventGetFIMMDASpreadChartTitle); 

            objFrmDebtMoneyBenchMarkRates.MdiParent = this;
            objFrmDebtMoneyBenchMarkRates.Show();
        }

        #endregion

        #region Common_Event_Handlers

        /// <summary>
        /// When the corporate search window closes, its Name is reported to
        /// CheckAndUpdateWindowStatus and the reference is cleared, so a later open starts from
        /// null. The null check covers a reference that has already been dropped.
        /// </summary>
        private void m_objFrmCorpSearchWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmCorpSearchWindow_FormClosed()", " Application not initialised.", 1);
                return;
            }
            if (m_objFrmCorpSearchWindow != null)
            {
                CheckAndUpdateWindowStatus(m_objFrmCorpSearchWindow.Name);
                m_objFrmCorpSearchWindow = null;
            }
        }

        /// <summary>
        /// Closing the corporate info window also closes its finance and search windows. It then
        /// unhooks the search event from the stored corporate info form before dropping that
        /// reference.
        /// </summary>
        private void m_objFrmCorporateInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmCorporateInfo_FormClosed()", " Application not initialised.", 1);
                return;
            }

            // The dependent windows are closed while m_objFrmCorporateInfo is still set; their own
            // FormClosed handlers, where attached, clear their fields.
            if (m_objFrmFinanceChildWindow != null)
            {
                m_objFrmFinanceChildWindow.Close();
            }
            if (m_objFrmCorpSearchWindow != null)
            {
                m_objFrmCorpSearchWindow.Close();
            }
            if (m_objFrmCorporateInfo != null)
            {
                // Removes this form's handler from the closed window's search event before the
                // window's name is reported and the reference dropped.
                m_objFrmCorporateInfo.m_objEventCorpInfoSearch -= m_objFrmCorporateInfo_m_objEventCorpInfoSearch;
                CheckAndUpdateWindowStatus(m_objFrmCorporateInfo.Name);
                m_objFrmCorporateInfo = null;
            }
        }

        /// <summary>
        /// Runs when the finance window closes. It detaches itself from the window's FormClosed
        /// event, reports the window name, and drops the reference.
        /// </summary>
        private void m_objFrmFinanceChildWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmFinanceChildWindow_FormClosed()", " Application not initialised.", 1);
                return;
            }
            m_objFrmFinanceChildWindow.FormClosed -= new FormClosedEventHandler(m_objFrmFinanceChildWindow_FormClosed);

            if (m_objFrmFinanceChildWindow != null)
            {
                CheckAndUpdateWindowStatus(m_objFrmFinanceChildWindow.Name);
                m_objFrmFinanceChildWindow = null;
            }
        }

        #endregion

        #region Ticker

        /// <summary>
        /// Shows or hides the ticker toolbar according to the menu item's Checked state when the
        /// click arrives. The ticker itself is built only when a profile name is set.
        /// </summary>
        private void m_MenuItemTicker_Click(object sender, System.EventArgs e)
        {
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTicker_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemTicker.Checked == true)
            {
                m_ToolStripTickerTools.Visible = true;
                m_bIsTickerVisible = true;

                // An empty profile name leaves the ticker uncreated and m_nTickerOn unchanged,
                // although the toolbar is still made visible. A failed CreateTicker is logged and
                // returns before the flag is set to 1.
                if (m_strTickerProfile != "")
                {
                    if (CreateTicker(m_strTickerProfile) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTicker_Click()", " CreateTicker() Failed.", 1);
                        return;
                    }
                    m_nTickerOn = 1;
                }
                m_BtnTickerOff.Image = Properties.Resources.stop;
                CCommonFunctions.SetProcessWorkingSetToMinMemory();
            }
            else
            {
                // The toolbar is hidden and the visibility flag cleared before ClearTicker runs.
                // On -1 the method logs and returns, leaving m_nTickerOn as it was.
                m_ToolStripTickerTools.Visible = false;
                m_bIsTickerVisible = false;

                if (ClearTicker() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTicker_Click()", " ClearTicker() Failed.", 1);
                    return;
                }
                m_nTickerOn = 0;
                CCommonFunctions.SetProcessWorkingSetToMinMemory();
            }
        }

        /// <summary>
        /// Toggles the ticker from the toolbar button, using m_nTickerOn as the state. A value of 1
        /// clears the ticker and shows the Start image, 0 recreates it and shows the stop image,
        /// and any other value does nothing.
        /// </summary>
        private void m_BtnTickerOff_Click(object sender, System.EventArgs e)
        {
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnTickerOff_Click()", " Login Failed.", 1);
                return;
            }

            if (m_nTickerOn == 1)
            {
                if (ClearTicker() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnTickerOff_Click()", " ClearTicker() Failed.", 1);
                    return;
                }
                m_BtnTickerOff.Image = Properties.Resources.Start;
                m_nTickerOn = 0;
            }
            else if (m_nTickerOn == 0)
            {
                // The profile path is built as the portfolio path plus \Portfolio\Ticker\ plus the
                // profile name plus .pf. For example, a portfolio path of C:\Data and profile Main
                // give C:\Data\Portfolio\Ticker\Main.pf. A missing file or a failed CreateTicker
                // returns silently, with the ticker still off and the image unchanged.
                String l_strTicker = m_strPortFolioFilePath + @"\Portfolio\Ticker\" + m_strTickerProfile + ".pf";
                if (File.Exists(l_strTicker) == false)
                {
                    return;
                }
                if (CreateTicker(m_strTickerProfile) == -1)
                {
                    return;
                }
                m_BtnTickerOff.Image = Properties.Resources.stop;
                m_nTickerOn = 1;
            }
        }

        #endregion

        #region Form_Events_Handler

        private void m_MenuItemWorkSpaceToolBar_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows or hides the module list toolbar from the menu item's Checked state. When shown,
        /// its icon size is 22 by 22 if large icons are on and 16 by 16 otherwise.
        /// </summary>
        private void m_MenuItemModuleListToolBar_Click(object sender, System.EventArgs e)
        {
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemModuleListToolBar_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }


            if (m_MenuItemModuleListToolBar.Checked == true)
            {
                m_ToolStripModuleListTools.Visible = true;
                if (m_bUseLargeIcons == true)
                    m_ToolStripModuleListTools.ImageScalingSize = new Size(22, 22);
                else
                    m_ToolStripModuleListTools.ImageScalingSize = new Size(16, 16);
            }
            else
            {
                m_ToolStripModuleListTools.Visible = false;
            }
            // Tooltips appear only when toolbar tooltips are enabled and the toolbar has no
            // DockingForm; a toolbar on a docking form always has them off. This runs on both
            // branches, so the setting is refreshed even when the toolbar is hidden.
            if (m_bShowToolBarToolTips == true && m_ToolStripModuleListTools.DockingForm == null)
                m_ToolStripModuleListTools.ShowItemToolTips = true;
            else
                m_ToolStripModuleListTools.ShowItemToolTips = false;
        }

        private void m_MenuItemTools_Click(object sender, System.EventArgs e)
        {

        }

        private void m_MenuItemTools_DropDownOpened(object sender, System.EventArgs e)
        {

        }

        private void m_MenuItemToolBars_DropDownOpened(object sender, System.EventArgs e)
        {

        }


        #endregion

        #region QuickWatch
        /// <summary>
        /// When the QuickWatch item's checked state changes and CToolBarConstants.QuickWatchChecked
        /// is true, the click handler runs directly with null sender and arguments. That handler
        /// must therefore not depend on either argument.
        /// </summary>
        private void m_MenuItemQuickWatch_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CToolBarConstants.QuickWatchChecked == true)
            {
                m_MenuItemQuickWatch_Click(null, null);
            }
        }

        #endregion

        #region Alerts
        /// <summary>
        /// Sets up alert entry by resetting m_nMarketWatch to 0 and loading the "Default" portfolio
        /// under the "Alerts" exchange name. A failed load is only logged.
        /// </summary>
        private void m_MenuItemSetAlert_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSetAlert_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            String l_strExchange = "Alerts";
            m_nMarketWatch = 0;
            if (LoadPortfolio("Default", 0, l_strExchange) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSetAlert_Click()", " LoadPortfolio() Failed.", 1);
            }
        }

        /// <summary>
        /// Builds a new alerts dialog on every click, around the shared alert hashtable. The
        /// hashtable is created on first use, so the dialog and this form work on the same table.
        /// The dialog is shown modal and topmost, so this call blocks until the user closes it.
        /// </summary>
        private void m_MenuItemShowAlerts_Click(object sender, EventArgs e)
        {
            if (m_objHashTableAlertData == null)
                m_objHashTableAlertData = new Hashtable();
            m_objFrmAlerts = new CFrmAlerts(m_objHashTableAlertData);

            // Add, remove, write and process requests from the dialog all come back to handlers on
            // this form, along with z-order and picture-change notifications.
            m_objFrmAlerts.m_eventAddAlertData += new CFrmAlerts.m_objAddAlertData(m_objFrmAlerts_m_eventAddAlertData);
            m_objFrmAlerts.m_eventRemoveAlertData += new CFrmAlerts.m_objRemoveAlertData(m_objFrmAlerts_m_eventRemoveAlertData);
            m_objFrmAlerts.m_eventWriteAlertData += new CFrmAlerts.m_objWriteAlertData(m_objFrmAlerts_m_eventWriteAlertData);
            m_objFrmAlerts.OnUIPictureChangeEvent += new CFrmAlerts.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            m_objFrmAlerts.MDIChildrenZOrderChangeEvent += new CFrmAlerts.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent); 
            m_objFrmAlerts.m_eventProcessAlerts +=new CFrmAlerts.m_objProcessAlerts(m_objFrmAlerts_m_eventProcessAlerts);

            m_objFrmAlerts.TopMost = true;
            m_objFrmAlerts.ShowDialog();
        }

        /// <summary>
        /// Toggles alert processing. This handler sets the Checked state itself, so the branch is
        /// chosen from the state before the click. Switching on runs ProcessAlertInfo; switching
        /// off deletes every key held in m_objAlertInfoHashTable.
        /// </summary>
        private void m_MenuItemSetAlertsON_Click(object sender, EventArgs e)
        {
            if (m_MenuItemSetAlertsON.Checked == false)
            {
                m_bShowAlerts = true;
                m_MenuItemSetAlertsON.Checked = true;
                if (ProcessAlertInfo() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSetAlertsON_Click()", " ProcessAlertInfo() Failed.", 1);
                    return;
                }
            }
            else
            {
                m_bShowAlerts = false;
                m_MenuItemSetAlertsON.Checked = false;
                // The keys are copied into a separate list first, so ProcessAlertDelete receives a
                // snapshot rather than the live key collection of m_objAlertInfoHashTable.
                ArrayList l_arrList = new ArrayList();

                foreach (String l_strKey in m_objAlertInfoHashTable.Keys)
                {
                    l_arrList.Add(l_strKey);
                }
                if (ProcessAlertDelete(l_arrList) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSetAlertsON_Click()", " ProcessAlertDelete() Failed.", 1);
                    return;
                }

                // The broadcast key table is cleared only after ProcessAlertDelete succeeds; on -1
                // the method returns with the table left intact.
                m_objHashAlertBCastKeys.Clear();
            }
        }

        /// <summary>
        /// Opens the alert history dialog, or reloads and focuses the existing one if it is still
        /// visible. The Tools menu and both alert items must be usable.
        /// </summary>
        private void m_MenuItemAlertHistory_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAlertHistory_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (m_MenuItemTools.Visible == false)
                return;
            if (m_MenuItemAlertHistory.Enabled == false)
                return;
            if (m_MenuItemAlerts.Enabled == false)
                return;

            // A new modal dialog is built when none exists or the last one is not visible, and it
            // receives the logon response and the shared history table. Otherwise the visible
            // dialog is reloaded from the same table with an empty second argument and then
            // focused.
            if (m_objFrmAlertHistory == null || m_objFrmAlertHistory.Visible == false)
            {
                m_objFrmAlertHistory = new CFrmAlertHistory(m_stInfoFeedUserLogOnResponse, m_objHashTableAlertHistory);
                m_objFrmAlertHistory.OnUIPictureChangeEvent += new CFrmAlertHistory.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                m_objFrmAlertHistory.MDIChildrenZOrderChangeEvent += new CFrmAlertHistory.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent); 
                m_objFrmAlertHistory.TopMost = true;
                m_objFrmAlertHistory.ShowDialog();
            }
            else
            {
                m_objFrmAlertHistory.LoadAlertHistoryListView(m_objHashTableAlertHistory, "");
                m_objFrmAlertHistory.Focus();
            }
        }
        #endregion

        #region Event_Handlers_Forms

        /// <summary>
        /// Toggles toolbar locking, where Checked means locked. The item's Checked state is set
        /// here, so the branch depends on the state before the click. Unlocking makes the toolbars
        /// movable; locking hides the grips of toolbars on a dock form and sets the rest to
        /// DockingMode.NONE.
        /// </summary>
        private void m_MenuItemLockToolBar_Click_1(object sender, EventArgs e)
        {
            if (m_MenuItemLockToolBar.Checked == true)
            {
                m_MenuItemLockToolBar.Checked = false;
                m_MenuItemDockAllToolBar.Enabled = false;
                // Dock All is enabled only when at least one of six toolbars (module list, ticker,
                // QuickWatch, TimeWatch, IndexWatch and chart) is in ONDOCKFORM mode with a
                // DockingForm set. The news ticker toolbar is not part of this test.
                if ((m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripModuleListTools.DockingForm != null) ||
                    (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTickerTools.DockingForm != null) ||
                    (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripQuickWatch.DockingForm != null) ||
                    (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTimeWatch.DockingForm != null) ||
                    (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripIndexWatch.DockingForm != null) ||
                    (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripChartTools.DockingForm != null))
                {
                    m_MenuItemDockAllToolBar.Enabled = true;
                }
                // For each of the seven toolbars, a toolbar in NONE mode is switched to
                // ONDOCKFORM, and any other toolbar only has its grip shown.
                if (m_ToolStripModuleListTools.DockMode == DockingMode.NONE)
                    m_ToolStripModuleListTools.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripQuickWatch.DockMode == DockingMode.NONE)
                    m_ToolStripQuickWatch.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripTickerTools.DockMode == DockingMode.NONE)
                    m_ToolStripTickerTools.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                    m_ToolStripTimeWatch.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripIndexWatch.DockMode == DockingMode.NONE)
                    m_ToolStripIndexWatch.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE)
                    m_ToolStripNewsTickerTools.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Visible;
                if (m_ToolStripChartTools.DockMode == DockingMode.NONE)
                    m_ToolStripChartTools.DockMode = DockingMode.ONDOCKFORM;
                else
                    m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Visible;

            }
            else
            {
                // Locking disables Dock All. Per toolbar, it hides the grip of ONDOCKFORM toolbars
                // and sets any other mode to NONE. For example, a toolbar that was NONE becomes
                // ONDOCKFORM on unlock, and on the next lock it stays ONDOCKFORM with its grip
                // hidden.
                m_MenuItemLockToolBar.Checked = true;
                m_MenuItemDockAllToolBar.Enabled = false;
                if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripModuleListTools.DockMode = DockingMode.NONE;
                if (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripQuickWatch.DockMode = DockingMode.NONE;
                if (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripTickerTools.DockMode = DockingMode.NONE;
                if (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripTimeWatch.DockMode = DockingMode.NONE;
                if (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripIndexWatch.DockMode = DockingMode.NONE;
                if (m_ToolStripNewsTickerTools.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripNewsTickerTools.DockMode = DockingMode.NONE;
                if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
                    m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                else
                    m_ToolStripChartTools.DockMode = DockingMode.NONE;

            }
        }

        #endregion
    }
}
