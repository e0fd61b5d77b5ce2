using System ;
using System.Windows.Forms ;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using System.Collections;
using TickerPlant_UI;

namespace BriroDor
{
    // Event handlers that the pieces attach and no piece wrote, written from the events' raise sites and the handlers
    // beside them, and the full-screen menu item the designer wires.
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// The login dialog's Login (CFrmLogin.m_BtnLogIn_Click, after it checked the user id and password): the user id,
        /// password, new password and time zone it took go to the fields the logon requests send (ProcessLBSLogonRequest,
        /// ProcessLogonRequest); the feed library is set up on the LBS address of the network settings (GetRegistryValues,
        /// InitialiseNetworkComponent, as AutoReconnect does), the progress form that the post-login work reports to and
        /// closes is shown (first logon only, as the failure paths that close it expect), and the LBS request is sent; its
        /// answer (ProcessLBSLogonResponse) goes on to the feed's logon, all before ProcessLBSLogonRequest returns.
        /// </summary>
        private void m_objFrmLogin_m_eventLoginProcess(object sender, EventArgs e)
        {
            CFrmLogin l_objFrmLogin = sender as CFrmLogin;
            if (null == l_objFrmLogin)
            {
                return;
            }
            // The dialog ended its modal loop by hiding itself (Visible = false); Mono then leaves the window that the
            // loop disabled disabled (Windows enables it again), so the main window is enabled here.
            this.Enabled = true;
            m_btUserId = l_objFrmLogin.UserID;
            m_btPassword = l_objFrmLogin.Password;
            m_btNewPassword = l_objFrmLogin.NewPassword;
            m_nTimeZoneInfo = l_objFrmLogin.TimeZoneInfo;
            m_nDayLightSavingInfo = l_objFrmLogin.DayLightSavingInfo;
            m_nLanguageInfo = l_objFrmLogin.LanguageInfo;
            m_nLoginStatus = 0;
            m_nShowLoginErrorResponse = 1;

            string l_strParameters = "";
            GetRegistryValues(false, "", ref l_strParameters);
            if (-1 == InitialiseNetworkComponent(l_strParameters))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objFrmLogin_m_eventLoginProcess()", "InitialiseNetworkComponent() Failed.", 1);
                CTopMostMessageBox.Show("Please Check the Network Settings Through Tools --> Configuration Option", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (0 == m_nUIInitializationStatus && null == m_objFrmIntilailize)
            {
                m_objFrmIntilailize = new CFrmIntialize();
                m_objFrmIntilailize.Show();
            }
            if (-1 == ProcessLBSLogonRequest())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objFrmLogin_m_eventLoginProcess()", "ProcessLBSLogonRequest() Failed.", 1);
                CloseInitialiseForm();
            }
        }

        /// <summary>
        /// Closes the progress form of the first logon when the logon ends without the post-login work (a failure or a
        /// refusal), as the other failure paths do: filled, m_bClose set (its FormClosing cancels any other close), dropped.
        /// </summary>
        private void CloseInitialiseForm()
        {
            if (0 == m_nUIInitializationStatus && null != m_objFrmIntilailize)
            {
                m_objFrmIntilailize.m_ProgressBar.Increment(100);
                m_objFrmIntilailize.m_bClose = true;
                m_objFrmIntilailize.Close();
                m_objFrmIntilailize = null;
            }
        }

        /// <summary>The network settings dialog closed (OK or Cancel): the menu bar is given back to the user.</summary>
        private void m_objFrmClientConfiguration_m_eventActivateMenuBar(bool f_bActive, EventArgs e)
        {
            m_MainMenu.Enabled = f_bActive;
        }

        /// <summary>
        /// The network settings were saved (ClientConfiguration.xml): they are read again (LoadRegistrySettings, as at the
        /// start) so that the next logon uses the new addresses.
        /// </summary>
        private void m_objCClientConfiguration_m_eventInitializeTerminalApp(object sender, EventArgs e)
        {
            if (-1 == LoadRegistrySettings())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objCClientConfiguration_m_eventInitializeTerminalApp()", "LoadRegistrySettings() Failed.", 1);
            }
        }

        /// <summary>
        /// A profile chosen for modification in the profiles list (CFrmFilteredMarketWatch's Modify): the portfolio
        /// dialog opens on that profile of that view type (LoadPortfolio, as the create buttons open it with no name).
        /// </summary>
        private void m_objFrmFilteredMarketWatch_m_eventModifyProfile(string f_strProfileName, EventArgs e, string f_strViewType)
        {
            if (string.IsNullOrEmpty(f_strProfileName))
            {
                return;
            }
            if (-1 == LoadPortfolio(f_strProfileName, 1, f_strViewType))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmFilteredMarketWatch_m_eventModifyProfile()", "LoadPortfolio() Failed.", 1);
            }
        }

        /// <summary>
        /// The tick watch's Excel export of a scrip's intraday data (CMDITerminalApp.ModuleListToolBarAndExcelExport.cs): the same web-service series and CSV form as
        /// the time and sales window's (l_objFrmTimeAndSales_m_objEventGetCSVString); the market watch record is not read.
        /// </summary>
        private void l_objFrmScripWatch_m_objEventGetCSVString(object[] f_objValue, ref string f_strCSVString, CMarketWatchDataInfo f_objMarketWatchDataInfo)
        {
            l_objFrmTimeAndSales_m_objEventGetCSVString(f_objValue, ref f_strCSVString);
        }

        /// <summary>The filter manager closed: the next request opens a new one.</summary>
        private void m_objFrmFilterManger_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmFilterManager = null;
        }

        /// <summary>
        /// The filter manager's View of a saved news filter (modify 1, view 1): a news window of that source opens with
        /// the filter applied. Its Create (0, 0) and Modify (1, 0) open the news filter editor (010's CFrmNewsFiltersTab),
        /// which saves the filter into the user's NewsFilter.dat, with its handlers (calendar, pop-up filters, mapped hash).
        /// </summary>
        private void m_objFrmFilterManager_m_eventFilterProcess(string f_strNewsSource, string f_strFilterName, short f_nModifyFlag, short f_nViewFlag)
        {
            if (1 == f_nViewFlag && !string.IsNullOrEmpty(f_strFilterName))
            {
                OpenFilteredNewsBuzz(f_strNewsSource, f_strFilterName, null, null);
                return;
            }
            CFrmNewsFiltersTab l_objFrmNewsFilterTab = new CFrmNewsFiltersTab(m_stInfoFeedUserLogOnResponse, f_strFilterName, f_nModifyFlag, f_strNewsSource, f_nViewFlag);
            l_objFrmNewsFilterTab.FormClosed += new FormClosedEventHandler(m_objFrmNewsFilter_FormClosed);
            l_objFrmNewsFilterTab.m_eventCalenderProcess += new CFrmNewsFiltersTab.m_objCalenderProcess(m_objFrmNewsFilter_m_eventCalenderProcess);
            l_objFrmNewsFilterTab.m_eventAddPopupFilter += new CFrmNewsFiltersTab.m_objAddPopupFilter(m_objFrmNewsFilterTab_m_eventAddPopupFilter);
            l_objFrmNewsFilterTab.m_eventDeleteFilterFromMappedHash += new CFrmNewsFiltersTab.m_objDeleteFilterFromMappedHash(DeleteFilterNameFromMappedHash);
            l_objFrmNewsFilterTab.GetNewsserviceDataEvent += new CFrmNewsFiltersTab.GetNewsserviceData(GetMessageFromNewsService);
            m_objFrmNewsFilterTab = l_objFrmNewsFilterTab;
            l_objFrmNewsFilterTab.TopMost = true;
            l_objFrmNewsFilterTab.ShowDialog();
        }

        /// <summary>A news window's menus follow the window's activation, as for the other windows (ProcessMenuItemWindows).</summary>
        private void f_objFrmFilteredNewsBuzz_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// A news window's quick search that is more than a word search (CFrmFilteredNewsBuzz.QuickSearchAndReadingPaneEvents.cs: characters other
        /// than letters, digits and blanks): it opens in a news window of its own on the same source, with that search
        /// text and number of days.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_m_eventNewsFilterTab(string f_strNewsSource, string f_strQuickSearchText, string f_strNumberOfDays)
        {
            OpenFilteredNewsBuzz(f_strNewsSource, null, f_strQuickSearchText, f_strNumberOfDays);
        }

        /// <summary>
        /// Opens a news window of f_strNewsSource as the news menus open one (2.2.cs): fed by the news pumps, its events
        /// attached (AttachNewsEvents); the filter name, quick search text and number of days when given.
        /// </summary>
        private void OpenFilteredNewsBuzz(string f_strNewsSource, string f_strFilterName, string f_strQuickSearchText, string f_strNumberOfDays)
        {
            if (0 == m_nAppInitialised || 0 == m_nLoginStatus)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            NorviNor.CFrmFilteredNewsBuzz l_objFrm = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrm.IndexName = "FrmFilterNewsBuzz";
            l_objFrm.NewsSource = f_strNewsSource;
            if (null != f_strFilterName)
            {
                // as a workspace hands a news window its filter (CMDITerminalApp.ShowWorkSpace.cs): its load keeps the name and checked filter
                l_objFrm.FilterName = f_strFilterName;
                l_objFrm.m_ArrayListCheck.Add(f_strFilterName);
                l_objFrm.IsLoadFromWorkSpace = true;
            }
            if (null != f_strQuickSearchText)
                l_objFrm.QuickSearchText = f_strQuickSearchText;
            if (null != f_strNumberOfDays)
                l_objFrm.NumberOfDays = f_strNumberOfDays;
            m_objMasterDelegateToPumpData = (null == m_objMasterDelegateToPumpData)
                ? new m_objDelegateToPumpData(l_objFrm.ProcessMessage)
                : m_objMasterDelegateToPumpData + new m_objDelegateToPumpData(l_objFrm.ProcessMessage);
            m_objNewsDelegateToPumpDataSetEvent = (null == m_objNewsDelegateToPumpDataSetEvent)
                ? new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet)
                : m_objNewsDelegateToPumpDataSetEvent + new m_objNewsDelegateToPumpDataSet(l_objFrm.OnlineDataSet);
            l_objFrm.MdiParent = this;
            AttachNewsEvents(l_objFrm);
            l_objFrm.Show();
            l_objFrm.IsLoadFromWorkSpace = false;
        }

        /// <summary>
        /// View → Full Screen (Ctrl+F12 while it is on, CMDITerminalApp.DownloadMastersMenu.cs): the main window fills the screen without its border, and
        /// the tool bars and status bars are hidden, their visibility kept in m_objFullScreenHasTable; the menu stays, so
        /// that the item turns it off again, which gives each control, the border and the window state back.
        /// </summary>
        private void m_fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_fullScreenToolStripMenuItem.Checked = !m_fullScreenToolStripMenuItem.Checked;
            if (m_fullScreenToolStripMenuItem.Checked)
            {
                m_objFullScreenHasTable.Clear();
                m_objFullScreenHasTable["FormBorderStyle"] = this.FormBorderStyle;
                m_objFullScreenHasTable["WindowState"] = this.WindowState;
                foreach (Control l_objControl in this.Controls)
                {
                    if (l_objControl is MdiClient || l_objControl == m_MainMenu)
                        continue;
                    m_objFullScreenHasTable[l_objControl] = l_objControl.Visible;
                    l_objControl.Visible = false;
                }
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Normal;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                foreach (DictionaryEntry l_objEntry in new Hashtable(m_objFullScreenHasTable))
                {
                    if (l_objEntry.Key is Control)
                        ((Control)l_objEntry.Key).Visible = (bool)l_objEntry.Value;
                }
                if (m_objFullScreenHasTable.ContainsKey("FormBorderStyle"))
                    this.FormBorderStyle = (FormBorderStyle)m_objFullScreenHasTable["FormBorderStyle"];
                if (m_objFullScreenHasTable.ContainsKey("WindowState"))
                    this.WindowState = (FormWindowState)m_objFullScreenHasTable["WindowState"];
                m_objFullScreenHasTable.Clear();
            }
        }

        /// <summary>
        /// After a reconnect (AutoReconnect, CMDITerminalApp.ReconnectionAndEventTracker.cs) the broadcasts the open market watches and the alerts had are asked
        /// again: each market watch row's key as the window asked it when the row was added (its DataNeededEvent:
        /// ProcessDragAndDropData, which loads the scrip's record and subscribes it), and the alerts' scrips
        /// (ProcessAlertInfo, from a clean count). The subscriptions died with the lost link, so the control-broadcast
        /// monitor starts clean too: with the old keys still in it, each scrip would count as subscribed and no request
        /// would go out. Returns -1 when a request could not be sent.
        /// </summary>
        private short ProcessExistingBroadCasts()
        {
            short l_nReturn = 0;
            m_objControlBCastMonitor.Clear();
            foreach (Form l_objForm in this.MdiChildren)
            {
                CfrmMarketWatch l_objMarketWatch = l_objForm as CfrmMarketWatch;
                if (null == l_objMarketWatch)
                    continue;
                foreach (object l_objKey in new ArrayList(l_objMarketWatch.m_objMarketPictureHashforOwnerDraw.Keys))
                {
                    string[] l_strFields = Convert.ToString(l_objKey).Split('|');
                    int l_nSegmentId, l_nInstrumentType;
                    if (l_strFields.Length < 3 || !int.TryParse(l_strFields[0], out l_nSegmentId) || !int.TryParse(l_strFields[1], out l_nInstrumentType))
                        continue;
                    if (-1 == ProcessDragAndDropData(l_nSegmentId, l_nInstrumentType, Convert.ToString(l_objKey), 0, l_objMarketWatch))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessExistingBroadCasts()", "ProcessDragAndDropData() Failed <" + l_objKey + ">.", 1);
                        l_nReturn = -1;
                    }
                }
            }
            if (null != m_objAlertInfoHashTable)
                m_objAlertInfoHashTable.Clear();
            if (null != m_objHashAlertBCastKeys)
                m_objHashAlertBCastKeys.Clear();
            if (-1 == ProcessAlertInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessExistingBroadCasts()", "ProcessAlertInfo() Failed.", 1);
                l_nReturn = -1;
            }
            return l_nReturn;
        }
    }
}
