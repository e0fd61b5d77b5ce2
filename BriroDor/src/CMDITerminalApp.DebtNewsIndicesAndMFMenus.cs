/*
 * Handles menu and toolbar clicks of the terminal's main MDI window for debt-market reports, news
 * feeds, index views, corporate data, mutual-fund reports, the quick-watch toolbar and ticker
 * profiles. Most handlers follow one path. They log and stop if the application is not initialised
 * or the user is not logged in. They stop silently if the parent menu is hidden or disabled or the
 * item is disabled, or if the worksheet window limit is reached. Otherwise they switch off the
 * column profile and open a new child form parented to this window. The news handlers also chain
 * each new news form into two shared multicast delegates, so one invocation feeds every open news
 * window. The quick-watch and ticker-profile handlers instead toggle a toolbar or show a single
 * modal filter dialog held in a field.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Opens a new debt-money volume toppers child window. Each accepted click builds a fresh
        /// form, so repeated clicks open several copies as long as CheckMaxWindowsLimitInWorkSheet
        /// does not return -1.
        /// </summary>
        private void m_MenuItemDebtMoneyVolumeToppers_Click(object sender, System.EventArgs e)
        {              
            // Initialisation is tested before login, so an uninitialised application logs only
            // this first message even when the user is also logged out.
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyVolumeToppers_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyVolumeToppers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // These menu checks return without logging. A hidden or disabled parent menu blocks
            // the item even when the item itself is enabled, so all three must pass.
            if (this.m_MenuItemDebtMoney.Visible == false)
                return;
            if (this.m_MenuItemDebtMoney.Enabled == false)
                return;
            if (this.m_MenuItemDebtMoneyVolumeToppers.Enabled == false)
                return; 
            // CheckMaxWindowsLimitInWorkSheet signals a refusal with -1. This handler writes no
            // log of its own for that case and simply leaves.
            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // The column profile is switched off only after every guard has passed, so a refused
            // click leaves it as it was.
            EnableColumnProfile(false);

            DalvaRix.CFrmDebtMoneyVolumeToppers l_objFrmDebtMoneyVolumeToppers = new DalvaRix.CFrmDebtMoneyVolumeToppers();
            l_objFrmDebtMoneyVolumeToppers.StartPosition = FormStartPosition.CenterScreen;
            // Events are attached before MdiParent and Show, so the form's handlers are in place
            // when it first loads. The form's Load event fires on its first Show.
            AttachUIFormEvents(l_objFrmDebtMoneyVolumeToppers);
            l_objFrmDebtMoneyVolumeToppers.MdiParent = this;
            l_objFrmDebtMoneyVolumeToppers.Show();
        } 

        /// <summary>
        /// Uses the same guard sequence as the volume toppers handler and opens the RBI report form
        /// instead. Each accepted click makes a new instance.
        /// </summary>
        private void m_MenuItemDebtMoneyRBIReport_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyRBIReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyRBIReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemDebtMoney.Visible == false)
                return;
            if (this.m_MenuItemDebtMoney.Enabled == false)
                return;
            if (this.m_MenuItemDebtMoneyRBIReport.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            DalvaRix.CFrmDebtMoneyRBIReport l_objFrmDebtMoneyRBIReport = new DalvaRix.CFrmDebtMoneyRBIReport();
            l_objFrmDebtMoneyRBIReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmDebtMoneyRBIReport);
            l_objFrmDebtMoneyRBIReport.MdiParent = this;
            l_objFrmDebtMoneyRBIReport.Show();
        }

        /// <summary>
        /// Picks the data-info object by exchange name and asks it to fill a fresh list with that
        /// exchange's index master entries. The match is exact and case-sensitive. For example,
        /// "bse" or any other name, including null, matches no case, and nothing is fetched.
        /// </summary>
        private void m_objIndexProfile_m_eventIndexInfo(string f_strExchangeName)
        {            
            TickerPlant_Common.CLINKLIST l_objNameList = new TickerPlant_Common.CLINKLIST();
            
            switch (f_strExchangeName)
            {
                case "BSE":
                    m_objBSEDataInfo.GetBSEEQIndexMasterInfo(l_objNameList);
                    break;
                case "MCX":
                    m_objMCXDataInfo.GetMCXIndexMasterInfo(l_objNameList);
                    break;
                case "NCDEX":
                    m_objNCDEXDataInfo.GetNCDEXIndexMasterInfo(l_objNameList);
                    break;               
            }
        }

        /// <summary>
        /// Opens a filtered news window for the DowJones source. The same form class also serves
        /// PTI and AgriWatch below; the three differ only in the NewsSource string and the menu
        /// item checked.
        /// </summary>
        private void m_MenuItemDowJonesNews_Click(object sender, System.EventArgs e)
        {
            // Refresh repaints the main window at once, before the checks run and before the new
            // form is built.
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDowJonesNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemNews.Visible == false)
                return;
            if (this.m_MenuItemNews.Enabled == false)
                return;
            if (this.m_MenuItemDowJonesNews.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // The form is built from the user's logon response and the predefined filter data set
            // held by this window, so every news window shares that same data set object.
            NorviNor.CFrmFilteredNewsBuzz l_objFrmDowJonesBuzz = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrmDowJonesBuzz.IndexName = "FrmFilterNewsBuzz"; //Filter Dialog Index
            // Each news form's ProcessMessage is appended to the shared master pump delegate. A
            // multicast delegate calls its targets in the order they were added, so one invocation
            // reaches every news window opened this way, oldest first.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmDowJonesBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmDowJonesBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            // NewsSource is set before Show, so the form knows its feed before it first loads.
            l_objFrmDowJonesBuzz.NewsSource = "DowJones";
            l_objFrmDowJonesBuzz.MdiParent = this;
            ////For Online News            
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                // A second shared delegate carries online data sets. Each form's OnlineDataSet is
                // chained onto it in the same way as the message pump above.
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmDowJonesBuzz.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet(l_objFrmDowJonesBuzz.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objNewsDelegateToPumpDataSet;
            }
            // AttachNewsEvents is used here rather than AttachUIFormEvents. It runs after both
            // delegates are chained, so the form is subscribed to both pumps before it is shown.
            AttachNewsEvents(l_objFrmDowJonesBuzz);
            l_objFrmDowJonesBuzz.Show();
        }

        /// <summary>
        /// Same flow as the DowJones handler, gated by the PTI menu item and tagged with NewsSource
        /// "PTI".
        /// </summary>
        private void m_MenuItemPTINews_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPTINews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPTINews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemNews.Visible == false)
                return;
            if (this.m_MenuItemNews.Enabled == false)
                return;
            if (this.m_MenuItemPTINews.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            NorviNor.CFrmFilteredNewsBuzz l_objFrmPTINews = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrmPTINews.IndexName = "FrmFilterNewsBuzz"; //Filter Dialog Index
            // Suppose a DowJones window was opened first: the master delegate is then non-null, so
            // this form's ProcessMessage becomes the second target instead of replacing the first.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmPTINews.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmPTINews.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            l_objFrmPTINews.NewsSource = "PTI";
            l_objFrmPTINews.MdiParent = this;
            //For Online News
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmPTINews.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet(l_objFrmPTINews.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objNewsDelegateToPumpDataSet;
            }
            AttachNewsEvents(l_objFrmPTINews);
            l_objFrmPTINews.Show();         
        }

        private void m_MenuItemNewsBuzz_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as the other news handlers, gated by the AgriWatch menu item and tagged with
        /// NewsSource "AgriWatch".
        /// </summary>
        private void m_MenuItemAgriWatchNews_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAgriWatchNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAgriWatchNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemNews.Visible == false)
                return;
            if (this.m_MenuItemNews.Enabled == false)
                return;
            if (this.m_MenuItemAgriWatchNews.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            NorviNor.CFrmFilteredNewsBuzz l_objFrmAgriWatch = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrmAgriWatch.IndexName = "FrmFilterNewsBuzz"; //Filter Dialog Index
            // After DowJones, PTI and this window are opened in that order, the master delegate
            // holds three ProcessMessage targets and calls them in that order.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmAgriWatch.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmAgriWatch.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
            }
            l_objFrmAgriWatch.NewsSource = "AgriWatch";
            l_objFrmAgriWatch.MdiParent = this;
            //For Online News
            if (m_objNewsDelegateToPumpDataSetEvent == null)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmAgriWatch.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSet l_objNewsDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet(l_objFrmAgriWatch.OnlineDataSet);
                m_objNewsDelegateToPumpDataSetEvent += l_objNewsDelegateToPumpDataSet;
            }
            AttachNewsEvents(l_objFrmAgriWatch);
            l_objFrmAgriWatch.Show(); 
        }     
        
        #region "Quick Watch Toolbar"

        /// <summary>
        /// Shows or hides the quick-watch toolbar according to the menu item's current Checked
        /// state. Unlike most handlers here, it returns silently without logging when the
        /// application is not initialised or the user is logged out.
        /// </summary>
        private void m_MenuItemQuickWatch_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                return;
            }
            if (m_nLoginStatus == 0)
            {
                return;
            }

            // When the item is checked, the toolbar is cleared and reset before it is made
            // visible. Then the lookup events the toolbar relies on are wired.
            if (m_MenuItemQuickWatch.Checked)
            {
                Clear();
                ResetQuickWatch();
                m_ToolStripQuickWatch.Visible = true;
                m_eventGlobalIndicesGetInstrumentType += new m_objGlobalIndicesGetInstrumentType(CMDITerminalApp_m_eventGetInstrumentType);
                
                // Each of these subscriptions is made only while its matching m_del field is null.
                // While that field is non-null, the handler is not added.
                if (null == m_delIssuerList)
                {
                    m_eventIssuerList += new m_objIssuerList(CMDITerminalApp_m_eventIssuerList);
                }
                if (null == m_delIssuerTypeList)
                {
                    m_eventIssuerTypeList += new m_objIssuerTypeList(CMDITerminalApp_m_eventIssuerTypeList);
                }
                if (null == m_delGetIssuerTypeList)
                {
                    m_eventGetIssuerTypeList += new m_objGetIssuerTypeList(CMDITerminalApp_m_eventGetIssuerTypeList);                                            
                }
                if (null == m_delNSEDEBTInstrumentList)
                {
                    m_eventNSEDEBTInstrumentList += new m_objNSEDEBTInstrumentList(CMDITerminalApp_m_eventNSEDEBTInstrumentList);
                }
                if (null == m_delNSEDEBTIssuerList)
                {
                    m_eventNSEDEBTIssuerList += new m_objNSEDEBTIssuerList(CMDITerminalApp_m_eventNSEDEBTIssuerList);

                }
                if (null == m_delNSEDEBTISINInstrumentList)
                {
                    m_eventNSEDEBTISINInstrumentList += new m_objNSEDEBTISINInstrumentList(CMDITerminalApp_m_eventNSEDEBTISINInstrumentList);

                }
                // Country, frequency and indicator names are resolved through plain methods of
                // this class rather than the CMDITerminalApp_-prefixed handlers above.
                if (null == m_delGetCountryName)
                {
                    m_eventGetCountryName += new m_objGetCountryName(GetCountryName);
                }
                if (null == m_delGetFrequencyName)
                {
                    m_eventGetFrequencyName += new m_objGetFrequencyName(GetFrequencyName);
                }

                if (null == m_delGetECOINDIndicatorName)
                {
                    m_eventGetECOINDIndicatorName += new m_objGetECOINDIndicatorName(GetIndicatorName);
                }
                if (null == m_delGetECOINDIndiaFrequencyName)
                {
                    m_eventGetECOINDIndiaFrequencyName += new m_objGetECOINDIndiaFrequencyName(GetECOINDIndiaFrequencyName);
                }

                // FillExchangeComboBox reports failure as -1. The handler then logs and returns
                // before the tooltip step below, leaving the toolbar visible and its tooltip
                // setting unchanged.
                if ((-1) == FillExchangeComboBox())
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemQuickWatch_Click()", " FillExchangeComboBox() Failed.", 1);
                    return;
                }               
            }
            else
            {
                // Unchecking only hides the toolbar. The event subscriptions made while it was
                // checked are left in place.
                m_ToolStripQuickWatch.Visible = false;
            }

            // Tooltips show only when the global tooltip option is on and the toolbar has no
            // docking form. This step runs after either branch, so hiding the toolbar also
            // refreshes the setting.
            if (m_bShowToolBarToolTips && m_ToolStripQuickWatch.DockingForm == null)
            {
                m_ToolStripQuickWatch.ShowItemToolTips = true;
            }
            else
            {
                m_ToolStripQuickWatch.ShowItemToolTips = false;             
            }
        }
        #endregion

        private void m_MenuItemWindow_Click(object sender, EventArgs e)
        {}

        /// <summary>
        /// Opens the ticker profile filter dialog, or gives focus to the one already held in
        /// m_objFrmFilteredMarketWatch.
        /// </summary>
        private void m_BtnProfileTicker_Click(object sender, EventArgs e)
        {
            string l_strProfileType = "Ticker";

            // The column profile is disabled and the market-watch mode is set to 0 before the
            // initialisation and login checks. Both therefore take effect even when the click is
            // refused.
            EnableColumnProfile(false);

            m_nMarketWatch = 0;

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnProfileTicker_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnProfileTicker_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Only one filter dialog is held at a time through this field. A new one is built only
            // while the field is null.
            if (null == m_objFrmFilteredMarketWatch)
            {
                m_objFrmFilteredMarketWatch = new TickerPlant_UI.CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, l_strProfileType);
                if (null == m_objFrmFilteredMarketWatch)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnProfileTicker_Click()", " m_objFrmFilteredMarketWatch is Null.", 1);
                    return;
                }
                // Five custom events of the dialog are routed to handlers of this window, and
                // FormClosed is added after them, all before the dialog is shown.
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new TickerPlant_UI.CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new TickerPlant_UI.CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.m_eventProcessMenutItemWindow += new TickerPlant_UI.CFrmFilteredMarketWatch.m_objProcessMenuItemWindow(m_objFrmFilteredMarketWatch_m_eventProcessMenutItemWindow);
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new TickerPlant_UI.CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new TickerPlant_UI.CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                
                m_objFrmFilteredMarketWatch.FormClosed += new FormClosedEventHandler(m_objFrmFilteredMarketWatch_FormClosed);
                // TopMost keeps the dialog above other windows. ShowDialog displays it modally and
                // blocks this handler until the dialog closes.
                m_objFrmFilteredMarketWatch.TopMost = true;
                m_objFrmFilteredMarketWatch.ShowDialog();
            }
            else
            {
                m_objFrmFilteredMarketWatch.Focus();
            }
            
            return;
        }

        /// <summary>
        /// Creates a ticker profile through LoadPortfolio with profile type "Ticker". Only login is
        /// checked here, not initialisation. The column profile and market-watch mode are reset
        /// only after that check passes, unlike in the profile button handler above.
        /// </summary>
        private void m_BtnCreateTickerProfile_Click(object sender, EventArgs e)
        {
            string l_strProfileType = "Ticker";

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnCreateTickerProfile_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            EnableColumnProfile(false);

            m_nMarketWatch = 0;

            // LoadPortfolio reports failure as -1, which is logged. Any other return value is
            // taken as success.
            if ((-1) == LoadPortfolio("", 0, l_strProfileType))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_BtnCreateTickerProfile_Click()", " LoadPortfolio() Failed.", 1);
                return;
            }
        }

        /// <summary>
        /// Opens the corporate fundamentals form, gated by the Corporate Info menu and its
        /// fundamentals item.
        /// </summary>
        private void m_MenuItemCorporateFundamental_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCorporateFundamental_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCorporateFundamental_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }


            if (this.m_MenuItemCorporateInfo.Visible == false)
                return;
            if (this.m_MenuItemCorporateInfo.Enabled == false)
                return;
            if (this.m_MenuItemCorporateFundamental.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            // Unlike most forms here, this one is stored in m_objFrmCorporateInfo, so other
            // members of the class can reach the open instance. Each accepted click assigns the
            // newest form to that field.
            m_objFrmCorporateInfo = new SelveLor.CFrmCorporateInfo();
            m_objFrmCorporateInfo.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(m_objFrmCorporateInfo);
            // A search event and FormClosed are wired here in addition to the common UI events.
            // Both are wired before MdiParent and Show.
            m_objFrmCorporateInfo.m_objEventCorpInfoSearch += new SelveLor.CFrmCorporateInfo.m_objDelegateCorpInfoSearch(m_objFrmCorporateInfo_m_objEventCorpInfoSearch);
            m_objFrmCorporateInfo.FormClosed += new FormClosedEventHandler(m_objFrmCorporateInfo_FormClosed);
            m_objFrmCorporateInfo.MdiParent = this;
            m_objFrmCorporateInfo.Show();
        }

        /// <summary>
        /// Opens the IPO form. This handler skips the Refresh call that most others make first, but
        /// it keeps the same guard order.
        /// </summary>
        private void m_MenuItemInitialPublicOfferings_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemInitialPublicOfferings_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemInitialPublicOfferings_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }


            if (this.m_MenuItemCorporateInfo.Visible == false)
                return;
            if (this.m_MenuItemCorporateInfo.Enabled == false)
                return;
            if (this.m_MenuItemInitialPublicOffer.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            SelveLor.CFrmInitialPublicOffer l_objFrmInitialPublicOffer = new SelveLor.CFrmInitialPublicOffer();
            l_objFrmInitialPublicOffer.StartPosition = FormStartPosition.CenterScreen;
            // The company profile, bidding details and issue details events are routed to handlers
            // of this window. They are wired before the common UI events and before Show.
            l_objFrmInitialPublicOffer.m_eventProcessIPOCompanyProfile += new SelveLor.CFrmInitialPublicOffer.m_objProcessIPOCompanyProfile(l_objFrmInitialPublicOffer_m_eventProcessIPOCompanyProfile);
            l_objFrmInitialPublicOffer.m_eventProcessIPOBiddingDetails += new SelveLor.CFrmInitialPublicOffer.m_objProcessIPOBiddingDetails(l_objFrmInitialPublicOffer_m_eventProcessIPOBiddingDetails);
            l_objFrmInitialPublicOffer.m_eventProcessIPOCompanyIssueDetails += new SelveLor.CFrmInitialPublicOffer.m_objProcessIPOCompanyIssueDetails(l_objFrmInitialPublicOffer_m_eventProcessIPOCompanyIssueDetails);
            AttachUIFormEvents(l_objFrmInitialPublicOffer);
            l_objFrmInitialPublicOffer.MdiParent = this;
            l_objFrmInitialPublicOffer.Show();
        }
        //Indices

        private void m_MenuItemWorldIndices_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWorldIndices_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWorldIndices_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Index views need four menu checks instead of three: the Market menu visible and
            // enabled, the indices strip enabled, and the item itself enabled.
            if (this.m_MenuItemMarket.Visible == false)
                return;
            if (this.m_MenuItemMarket.Enabled == false)
                return;
            if (this.m_MenuItemIndicesToolStrip.Enabled == false)
                return;
            if (this.m_MenuItemWorldIndices.Enabled == false)
                return;
            
            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            TickerPlant_UI.CFrmWorldIndices l_objFrmWorldIndices = new TickerPlant_UI.CFrmWorldIndices();
            l_objFrmWorldIndices.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmWorldIndices);
            l_objFrmWorldIndices.MdiParent = this;
            l_objFrmWorldIndices.Show();
        }

        /// <summary>
        /// Opens the domestic index watch form behind the same four menu checks as world indices.
        /// Each accepted click creates a new instance.
        /// </summary>
        private void m_MenuItemDomesticIndicesIndexWatch_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDomesticIndicesIndexWatch_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDomesticIndicesIndexWatch_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemMarket.Visible == false)
                return;
            if (this.m_MenuItemMarket.Enabled == false)
                return;
            if (this.m_MenuItemIndicesToolStrip.Enabled == false)
                return;
            if (this.m_MenuItemDomesticIndicesIndexWatch.Enabled == false)
                return;
            
            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            TickerPlant_UI.CFrmDomesticIndicesIndexWatch l_objFrmDomesticIndices = new TickerPlant_UI.CFrmDomesticIndicesIndexWatch();
            l_objFrmDomesticIndices.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmDomesticIndices);
            l_objFrmDomesticIndices.MdiParent = this;
            l_objFrmDomesticIndices.Show();
        }

        /// <summary>
        /// Opens the index beta values form behind the Market and indices checks.
        /// </summary>
        private void m_MenuItemIndexBeta_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexBeta_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexBeta_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The checks here run in a different order than in the two handlers above. Each one
            // only returns, so the result is the same.
            if (this.m_MenuItemMarket.Visible == false)
                return;
            if (this.m_MenuItemIndicesToolStrip.Enabled == false)
                return;
            if (this.m_MenuItemMarket.Enabled == false)
                return;
            if (this.m_MenuItemIndexBeta.Enabled == false)
                return;
            
            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            TickerPlant_UI.CFrmIndexBetaValues l_objFrmIndexBetaValues = new TickerPlant_UI.CFrmIndexBetaValues();
            l_objFrmIndexBetaValues.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmIndexBetaValues);
            l_objFrmIndexBetaValues.MdiParent = this;
            l_objFrmIndexBetaValues.Show();
        }

        private void m_MenuItemDomesticIndicesIndexChart_Click(object sender, EventArgs e)
        {}

        /// <summary>
        /// When the domestic index chart form closes, its window entry is updated by name and the
        /// field is set to null.
        /// </summary>
        private void m_objFrmDomesticIndicesIndexChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            // If the application is not initialised, this returns before clearing, so the field
            // keeps its reference to the closed form.
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmDomesticIndicesIndexChart_FormClosed()", " Application not initialised.", 1);
                return;
            }

            // The null check makes a repeated close notification a no-op, since the field is
            // already null after the first one.
            if (null != m_objFrmDomesticIndicesIndexChart)
            {
                // The form's Name is read before the field is cleared, because after that there is
                // no reference left to read it from.
                CheckAndUpdateWindowStatus(m_objFrmDomesticIndicesIndexChart.Name);
                m_objFrmDomesticIndicesIndexChart = null;
            }
        }

        //Mutual Fund Sub Menu

        private void m_MenuItemNAVReport_Click(object sender, System.EventArgs e)
        {
            // Opens the NAV report form, gated by the Mutual Fund menu and the NAV item. The form
            // is new on each accepted click.
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNAVReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNAVReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemMutualFund.Visible == false)
                return;
            if (this.m_MenuItemMutualFund.Enabled == false)
                return;
            if (this.m_MenuItemNAVReport.Enabled == false)
                return; 
            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            TorveZo.CFrmNAVReport l_objFrmNAVReport = new TorveZo.CFrmNAVReport();
            l_objFrmNAVReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmNAVReport);
            l_objFrmNAVReport.MdiParent = this;
            l_objFrmNAVReport.Show();
        }

        /// <summary>
        /// Opens the new fund offer form with the same Mutual Fund guards and window-limit check.
        /// </summary>
        private void m_MenuItemNewFundOffer_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewFundOffer_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewFundOffer_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemMutualFund.Visible == false)
                return;
            if (this.m_MenuItemMutualFund.Enabled == false)
                return;
            if (this.m_MenuItemNewFundOffer.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            
            EnableColumnProfile(false);

            TorveZo.CFrmNewFundOffer l_objFrmNewFundOffer = new TorveZo.CFrmNewFundOffer();
            l_objFrmNewFundOffer.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmNewFundOffer);
            l_objFrmNewFundOffer.MdiParent = this;
            l_objFrmNewFundOffer.Show();
        }

        /// <summary>
        /// Opens the AUM report form with the same Mutual Fund guards. The form is attached and
        /// parented before it is shown.
        /// </summary>
        private void m_MenuItemAUMReport_Click(object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemAUMReport_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemAUMReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            //mutual fund
            if (this.m_MenuItemMutualFund.Visible == false)
                return;
            if (this.m_MenuItemMutualFund.Enabled == false)
                return;
            if (this.m_MenuItemAUMReport.Enabled == false)
                return;

            if ((-1) == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);

            TorveZo.CFrmAUMReport l_objFrmAUMReport = new TorveZo.CFrmAUMReport();
            l_objFrmAUMReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmAUMReport);
            l_objFrmAUMReport.MdiParent = this;
            l_objFrmAUMReport.Show();
        }
    }
}
