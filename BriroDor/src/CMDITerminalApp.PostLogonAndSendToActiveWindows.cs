/*
 * Finishes the terminal's start-up after a successful log-on and passes incoming feed messages on
 * to the open windows. PostLogonProcess records the log-on result and starts the post-login
 * background worker. That worker's completion handler waits for the Excel start-up worker, closes
 * the start-up and log-on forms, sets menus and toolbars by privilege, loads the user's settings,
 * workspace, alert and news data, sizes the status bar and starts the broadcast timer. A separate
 * worker downloads the masters in the background. The Send...ToAllActiveWindows methods each
 * refuse messages while m_nAppInitialised is 0 and otherwise hand the message to the matching pump
 * delegate, logging failures.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Configuration.Install;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using FennoRel;
using System.ComponentModel;
using BriroDor.Properties;
using TickerPlant_TPContributors;
using System.Drawing.Imaging;
using TickerPlant_SGX;
using TickerPlant_GeneralFeed;
using TordaVia;
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// The workspace manager form, which may be null; when it is set, the post-logon handler
        /// copies the workspace-name text box into its WorkSpaceName.
        /// </summary>
        private CFrmWorkSpaceManager m_objfrmWorkSpaceManager;

        /// <summary>
        /// The number of EQ price-analysis windows. After log-on, a nonzero value adds count ×
        /// m_nEQPriceAnalysisNoOfRecords to the broadcast scrip total shown on the status bar.
        /// </summary>
        public int m_nEQPriceAnalysisCount = 0;
        /// <summary>
        /// Gates the chat window: after log-on it opens only when this and
        /// CUIFunctions.ShowChatWindow are both true.
        /// </summary>
        private bool m_bChatPriviledgeAllow;

        /// <summary>
        /// Read after ReadPredefinedNewsFilterFile during log-on; a value of 1 makes the handler
        /// call RemoveAllredefinedFilterNodes.
        /// </summary>
        private short m_nNewsPredefinedFileModified;
        #region Threaded Events
        /// <summary>
        /// The Excel start-up worker. The post-logon handler spins on its IsBusy flag before it
        /// reads l_bIsWorkerExcelSuccess, so that flag is only read once this worker has finished.
        /// </summary>
        ExtendedBackgrondWorker m_objBackGroundWorkerForExcelInitialisation;
        #endregion

        #region Pump Events To Window

        /// <summary>
        /// Each pump delegate below is null until a window attaches to it. The Send methods test
        /// for null before calling it, and they log a -1 return without passing it on.
        /// </summary>
        m_objDelegateToPumpNewsData m_objMasterDelegateToPumpNewsData;


        m_objDelegateToPumpDataToEventTracker m_objMasterDelegateToPumpDataToEventTracker;


        m_objDelegateToPumpDataToAdvanceDeclines m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt;

        m_objDelegateToPumpDataToEQPriceAnalysisTopLosers m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt;

        m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt;

        /// <summary>
        /// Called directly by SendQueryModuleDataToAllActiveWindows rather than through Invoke; the
        /// effect is the same.
        /// </summary>
        m_objDelegateToPumpQueryModuleDataToActiveWindow m_EventPumpQueryModuleDataToActiveWindow;
        #endregion   
        #region Form Global Constants & Varibables
        private CLorvaDexToolStrip m_ToolStripChartTools;
        private TerminalToolBar m_objLorvaDexToolBar;
        #region Login Variables ??

        #endregion
        /// <summary>
        /// Set to true only by the master-download worker's completion, and only when
        /// m_nLoginStatus is 1 at that moment.
        /// </summary>
        private bool m_bDownloadByThreadCompleted = false;
        #region MDI Control Objects
        private MenuStrip m_MainMenu;
        private ToolStripStatusLabel m_StatBarPanelTime;
        private ToolStripStatusLabel m_StatBarPanelLogin;
        private ToolStripProgressBar m_ProgressBarStatus;
        private ToolStripStatusLabel m_statWorkSpaceName;
        private ToolStripStatusLabel m_StatusLabelBroadcast;
        private System.Windows.Forms.Timer m_objBroadcastTimer;
        private ToolStripMenuItem m_MenuItemTickerIntelligence;
        private ToolStripMenuItem m_MenuItemTools;
        private ToolStripStatusLabel m_statusLoginColor;
        private ToolStripStatusLabel m_statusBlankLabel;
        private ToolStripMenuItem m_ToolStripMenuItemNewsTicker;
        private ToolStripStatusLabel m_ToolStripLabelLiveSupport;
        private ToolStripMenuItem m_MenuItemChartDataWindow;
        private ToolStripMenuItem statisticAnalysisToolStripMenuItem;
        private ToolStripMenuItem optionIVAndGreekToolStripMenuItem;
        private ToolStripMenuItem optionOIAnalysisToolStripMenuItem;
        private ToolStripMenuItem comentryToolStripMenuItem;
        /// <summary>
        /// Starts false. If it is still false after the Excel worker finishes, the post-logon
        /// handler switches off both Excel export options.
        /// </summary>
        private bool l_bIsWorkerExcelSuccess = false;
        private ToolStripDropDownButton m_ToolStripDropDownButtonChartIndicators;
        private ToolStripDropDownButton m_ToolStripDropDownButtonChartTickerIntelligence;
        private ToolStripDropDownItem m_ToolStripDropDownItemIndicatorsType;

        #endregion

        public bool m_IsPlugInActivated;
        public int m_nEQPriceAnalysisNoOfRecords = 0;

        /// <summary>
        /// PostLogonProcess adds the log-on response's MsgTimeStamp to whatever value this holds,
        /// counting it as seconds.
        /// </summary>
        private DateTime m_objDateTime;
        /// <summary>
        /// Built after log-on as startup path + "\\" + user id + "\\WorkSpace". For user "abc",
        /// that gives &lt;startup&gt;\abc\WorkSpace.
        /// </summary>
        private string m_strWorkSpaceFolderPath;

        /// <summary>
        /// Replaced with an empty table on every successful post-logon, together with the other
        /// alert and worksheet tables.
        /// </summary>
        private Hashtable m_objAlertInfoHashTable;



        #endregion
        #region Add Delegate For BackgroundWorker

        /// <summary>
        /// Runs when the post-login worker finishes. A result of 0 runs the full UI setup, -1 only
        /// clears the login label, and any other value does neither. The alert and chat checks at
        /// the end run for every result.
        /// </summary>
        private void m_objBackGrounWorkerForPostLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ", "Post Logon Process Start", 1);

            // Convert.ToInt16 turns a null result into 0, so a worker that sets no result goes
            // down the success path.
            if (Convert.ToInt16(e.Result) == 0)
            {
                // Check for MS-Excel Initialisation thread if it is busy wait until it is completed
                while (m_objBackGroundWorkerForExcelInitialisation.IsBusy)
                {
                    // DoEvents keeps the UI thread handling queued messages while it waits,
                    // including the Excel worker's own completion. A plain loop here would freeze
                    // the window until that worker ends.
                    Application.DoEvents();
                }

                // it means Excel is not loaded and failed to load it..... so That is why excel has to disable in configuration as well
                if (!l_bIsWorkerExcelSuccess)
                {
                    // Excel did not load, so both the RTD export and the plain export are turned
                    // off for the session.
                    CUIFunctions.ExportToExcelRTD = false;
                    CUIFunctions.ExportToExcel = false;
                }
                // A -1 from SetPrivilegesSettings is only logged; the rest of the setup still runs
                // with whatever privileges were applied.
                if (-1 == SetPrivilegesSettings())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGrounWorkerForPostLogin_RunWorkerCompleted()",
                        " SetPrivilegesSettings() Failed.", 1);
                }
                /***************************close frmInitialise******************/

                m_objFrmIntilailize.m_bClose = true;
                // The start-up form is closed and the reference dropped. The File and Tools menus
                // are enabled only from this point.
                m_objFrmIntilailize.Close();
                m_objFrmIntilailize = null;
                m_MenuItemFile.Enabled = true;
                m_MenuItemTools.Enabled = true;
                // The chart data window menu item is shown only when
                // CCommonFunctions.IsCommonDataWindowAllowed converts to true.
                m_MenuItemChartDataWindow.Visible = Convert.ToBoolean(CCommonFunctions.IsCommonDataWindowAllowed);
                EnableLoginConfiguration(false);

                m_strWorkSpaceFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\WorkSpace";

                if (m_objFrmLogin != null)
                {
                    // With Remember Me checked, the login info is written to this file. Unchecked,
                    // the file is deleted and recreated empty, so it exists afterwards with zero
                    // length. Both cases are skipped when no log-on form is held.
                    string strLoginInfoFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LoginInfo.dat";
                    if (m_objFrmLogin.m_ChKRememberMe.Checked)
                    {
                        if (-1 == WriteLoginInfo(strLoginInfoFile))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                                " WriteLoginInfo() Failed.", 1);
                        }
                    }
                    else
                    {
                        if (File.Exists(strLoginInfoFile))
                        {
                            File.Delete(strLoginInfoFile);
                        }
                        // FileMode.CreateNew throws if the file already exists, which is why the
                        // Delete comes first.
                        FileStream objLoginFile = new FileStream(strLoginInfoFile, FileMode.CreateNew);
                        objLoginFile.Close();
                    }
                    m_objFrmLogin.FormClose();
                    m_objFrmLogin = null;
                }

                int j;
                int i;

                // When the econometric chart toolbar is hidden, the ticker-intelligence button is
                // removed and every VWAPCumulative entry is taken out of the indicator-type
                // drop-down.
                if (!IsEconometricChartToolbarVisible())
                {
                    if (m_ToolStripChartTools.Items.Contains(m_ToolStripDropDownButtonChartTickerIntelligence))
                    {
                        m_ToolStripChartTools.Items.Remove(m_ToolStripDropDownButtonChartTickerIntelligence);
                    }
                    if (m_ToolStripChartTools.Items.Contains(m_ToolStripDropDownButtonChartIndicators))
                    {
                        j = m_ToolStripDropDownItemIndicatorsType.DropDown.Items.Count;
                        j--;
                        // The loop runs from the last index down so that RemoveAt only shifts
                        // items already checked. With 5 items (j = 4), removing index 2 moves the
                        // old items 3 and 4, and both were already visited.
                        for (i = j; i >= 0; i--)
                        {
                            if (m_ToolStripDropDownItemIndicatorsType.DropDown.Items[i].Text == "VWAPCumulative")
                            {
                                m_ToolStripDropDownItemIndicatorsType.DropDownItems.RemoveAt(i);
                            }
                        }
                    }
                }
                // IsIndexWatchVisible returns an int; 0 hides the Index Watch menu and any other
                // value shows it.
                if (IsIndexWatchVisible() == 0)
                {
                    m_MenuItemIndexWatch.Visible = false;
                }
                else
                {
                    m_MenuItemIndexWatch.Visible = true;
                }

                m_StatBarPanelLogin.BorderStyle = Border3DStyle.SunkenOuter;
                string strUserId = m_strUserId.ToString().Trim();
                m_StatBarPanelLogin.Text = strUserId;
                AddStatusInListView((strUserId + "  Logged in Successfully"));
                // These tables are created afresh here, so nothing from an earlier session carries
                // into this log-on's alert and worksheet state.
                m_objHashTableAlertData = new Hashtable();
                m_objAlertInfoHashTable = new Hashtable();
                m_objHashAlertBCastKeys = new Hashtable();
                m_objHashTableWorkSheetInfo = new Hashtable();
                m_objLorvaDexToolBar.LogIn = true;

                // With the ratios toolbar hidden, the ticker-intelligence menu stays hidden unless
                // privilege (19, 42) returns 1. In that case it is shown with the IV/Greek, OI and
                // statistic items hidden and only commentary visible. With the toolbar shown, the
                // menu is visible and commentary follows that same privilege.
                if (!IsRatiosToolbarVisible())
                {
                    m_MenuItemTickerIntelligence.Visible = false;

                    if (CUIFunctions.IsUserPrivilegesAllowed(19, 42) == 1)
                    {
                        optionIVAndGreekToolStripMenuItem.Visible = false;
                        optionOIAnalysisToolStripMenuItem.Visible = false;
                        statisticAnalysisToolStripMenuItem.Visible = false;
                        m_MenuItemTickerIntelligence.Visible = true;
                        comentryToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    m_MenuItemTickerIntelligence.Visible = true;
                    if (CUIFunctions.IsUserPrivilegesAllowed(19, 42) == 1)
                    {
                        comentryToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        comentryToolStripMenuItem.Visible = false;
                    }
                }

                // From here on, each loader's -1 is logged under "PostLogonProcess()" and the
                // later steps still run, so one missing file does not stop the log-on.
                if (-1 == loadExcelDataChannel())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                        " loadExcelDataChannel() Failed.", 1);
                }

                if (-1 == CreatePreferencesFile())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                        " CreatePreferencesFile() Failed.", 1);
                }

                if (-1 == LoadVisualSettings())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                        " LoadVisualSettings() Failed.", 1);
                }

                if (-1 == ReadWorkSpaceFileName())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                        " ReadWorkSpaceFileName() Failed.", 1);
                }                

                int nRetVal = -1;

                LoadMappedCategoryDataset();
                int nRetVal1 = -1;

                // The user's NewsFilter.dat is checked before the predefined news filter file is
                // read. The read sets m_nNewsPredefinedFileModified, which the next test uses.
                CheckIfFileExist(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\NewsFilter.dat");
                ReadPredefinedNewsFilterFile();

                if (1 == m_nNewsPredefinedFileModified)
                {
                    RemoveAllredefinedFilterNodes();
                }
                
                if (-1 == LoadPreferences())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()",
                        " LoadPreferences() Failed.", 1);
                }

                // Toolbar shortcuts are enabled only after the preferences have loaded.
                EnableDisableToolbarShortcuts(true);

                if (-1 == ReadChartDefaultSettingsFile())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " PostLogonProcess()", " ReadChartDefaultSettingsFile() Failed.", 1);
                }

                int nRetVal2 = -1;
                LoadAlertProfileRecords();
                int nRetVal3 = -1;
                // The alert profiles load before the alert data, and the alert data before the
                // alert and news-alert histories.
                LoadAlertData(true);

                //alert history
                int nRetVal4 = -1;
                LoadAlertHistory();

                //alert history for news
                int nRetVal5 = -1;
                LoadAlertHistoryForNews();

                int nRetVal6 = -1;
                LoadNewsHedalineConfig();

                //Start Refresh Timer
                StartRefreshTimer();

                //Show news Popup
                ReadNewsPopUp();

                m_MainMenu.Focus();

                // The workspace-name box is enabled and shown before its text is copied into the
                // workspace manager, if one exists.
                m_MenuItemTextBoxWrkSpaceName.Enabled = true;
                m_MenuItemTextBoxWrkSpaceName.Visible = true;
                if (m_objfrmWorkSpaceManager != null)
                {
                    m_objfrmWorkSpaceManager.WorkSpaceName = m_MenuItemTextBoxWrkSpaceName.TextBox.Text;
                }
                m_statWorkSpaceName.Visible = true;
                m_statusBlankLabel.Visible = true;
                m_statusLoginColor.Visible = true;
                m_StatBarPanelLogin.Visible = true;
                m_StatBarPanelLogin.Text = m_strUserId;
                m_statusLoginColor.BackgroundImage = Resources.StatusLogin;
                // The blank label takes the working width left after the login, workspace and time
                // panels, less 140. The broadcast label gets what remains of those 140 after the
                // login-colour label, the live-support label and 20. Example: 1920 − 100 − 150 −
                // 80 − 140 = 1450 for the blank label. The broadcast label is then 120 − colour −
                // live-support, so 40 if those two are 20 and 60.
                m_statusBlankLabel.Width = SystemInformation.WorkingArea.Width - m_StatBarPanelLogin.Width - 
                                            m_statWorkSpaceName.Width - m_StatBarPanelTime.Width - 140;
                m_StatusLabelBroadcast.Width = SystemInformation.WorkingArea.Width - m_StatBarPanelLogin.Width - 
                                                m_statWorkSpaceName.Width - m_StatBarPanelTime.Width -
                                                m_statusBlankLabel.Width - m_statusLoginColor.Width -
                                                m_ToolStripLabelLiveSupport.Width - 20;
                                                
                int nEQTopGainerNoOfBcast = 0;
                // The label reads "used / max". Used is GetTotalNoOfBcastscrip, plus count ×
                // records when m_nEQPriceAnalysisCount is nonzero. For example, 150 scrips with 2
                // analyses of 20 records each, against a limit of 500, shows "190 / 500". Both
                // plug-in branches build the text the same way.
                if (m_IsPlugInActivated)
                {
                    if (m_nEQPriceAnalysisCount != 0)
                    {
                        nEQTopGainerNoOfBcast = m_objControlBCastMonitor.GetTotalNoOfBcastscrip() +
                            (m_nEQPriceAnalysisCount * m_nEQPriceAnalysisNoOfRecords);

                        m_StatusLabelBroadcast.Text = ("" + nEQTopGainerNoOfBcast.ToString() + " / "
                            + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit.ToString());
                    }
                    else
                    {
                        m_StatusLabelBroadcast.Text = ("" + m_objControlBCastMonitor.GetTotalNoOfBcastscrip().ToString() + " / "
                           + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit.ToString());
                    }
                }
                else
                {
                    if (m_nEQPriceAnalysisCount != 0)
                    {
                        nEQTopGainerNoOfBcast = m_objControlBCastMonitor.GetTotalNoOfBcastscrip() +
                            (m_nEQPriceAnalysisCount * m_nEQPriceAnalysisNoOfRecords);

                        m_StatusLabelBroadcast.Text = ("" + nEQTopGainerNoOfBcast.ToString() + " / "
                            + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit.ToString());

                    }
                    else
                    {
                        m_StatusLabelBroadcast.Text = ("" + m_objControlBCastMonitor.GetTotalNoOfBcastscrip().ToString() + " / "
                           + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit.ToString());
                    }
                }
                m_StatusLabelBroadcast.Visible = true;
                // The broadcast timer starts only after the label has its first text and is
                // visible.
                m_objBroadcastTimer.Start();

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ",
                        "Post Logon Process Successfull", 1);

                // Marks the UI as initialised; this is set only on the 0-result path.
                m_nUIInitializationStatus = 1;
                Console.WriteLine("Workspace Loaded :" + DateTime.Now.ToString("hh:mm:ss:ff"));
            }
            else if (Convert.ToInt16(e.Result) == -1)
            {
                m_StatBarPanelLogin.Text = "";
            }

            // These run for every worker result. Each handler is called directly with a null
            // sender and null event arguments.
            if (CUIFunctions.SetAlertOnAlways)
            {
                m_MenuItemSetAlertsON_Click(null, null);
            }
            if (CUIFunctions.ShowChatWindow && m_bChatPriviledgeAllow)
            {
                m_MenuItemChat_Click(null, null);
            }
        }

        #endregion

        #region backgroung for asyncdownloadmasters
        /// <summary>
        /// Records that the background master download finished, but only while m_nLoginStatus is
        /// 1.
        /// </summary>
        private void m_objBackGroundWorkerDownloadMasterAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (1 == m_nLoginStatus)
            {
                m_bDownloadByThreadCompleted = true;
            }
        }
        /// <summary>
        /// This runs on a worker thread, and it enables and disables a menu item on the UI thread. The
        /// in-progress flag brackets the download so other code can check it. The contract master
        /// info is cleaned up after every attempt, whether it succeeded or failed.
        /// </summary>
        private void m_objBackGroundWorkerDownloadMasterAsync_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clears the download state before the in-progress flag is raised for a new attempt.
            ResetDownLoadAsyncVariables();

            m_bIsDownloadInProgress = true;

            this.Invoke((MethodInvoker)delegate { m_MenuItemdownloadMasters.Enabled = false; });

            // A -1 is logged as a failure and any other value as a success. Either way the menu is
            // re-enabled and the flag cleared afterwards.
            if (-1 == DownloadMastersAsync())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objBackGrounWorkerForPostLogin_DoWork()",
                    " DownloadMastersAsync() Failed.", 1);
            }
            else
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "",
                    " DownloadMastersAsync() Successfully.", 1);
            }

            this.Invoke((MethodInvoker)delegate { m_MenuItemdownloadMasters.Enabled = true; });
            m_bIsDownloadInProgress = false;

            m_objGlobalDataInfo.CleanupContractMasterInfo();
        }

        private void ResetDownLoadAsyncVariables()
        {
        }
        #endregion

        #region Non Event Methods
        /// <summary>
        /// Records the log-on response and then hands the remaining setup to the post-login worker,
        /// whose completion handler is above. RunWorkerAsync throws InvalidOperationException if
        /// that worker is still busy, so this must not run again until the handler has finished.
        /// </summary>
        private void PostLogonProcess()
        {
            m_objCommCliInterfaceInfo.SetLoginStatus();
            m_nShowLoginErrorResponse = 0;
            m_nLoginStatus = 1;
            // The user id from the response has its trailing null characters stripped before it is
            // stored and copied into the authenticated id.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId);
            // the user and password this log-on was granted with, which a plug-in's log-on must give (CMDITerminalApp.PlugInInterfaceInitialise.cs, CMDITerminalApp.TickerRemoteChannelRequests.cs)
            m_strAuthenticatedUserId = m_strUserId;
            // A null password byte array becomes an empty string rather than failing the
            // null-character strip.
            m_strAuthenticatedPassword = null == m_btPassword ? "" : CCommonFunctions.RemoveTrailingNullChar(m_btPassword);
            string strReplyText = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.ReplyText);
            strReplyText.Trim();
            m_ProgressBarStatus.Visible = false;
            // The timestamp is added as seconds to the current value of m_objDateTime. For
            // example, 3600 added to a midnight value gives "01:00:00".
            m_objDateTime = m_objDateTime.AddSeconds(m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);
            string dTime = "Last LogIn Time : " + m_objDateTime.ToString("hh:mm:ss");

            object objInput = new object();

            // The worker is started last, after the login status, user id and progress bar have
            // been set, so its work sees a completed log-on.
            m_objBackGrounWorkerForPostLogin.RunWorkerAsync(objInput);
        }


        #endregion

        #region Controls Events
        private void DrawOnTab(object sender, DrawItemEventArgs e)
        {
            var myGraphics = e.Graphics;
            Pen p = new Pen(Color.Blue);
            Font myFont = new Font("Arial", 10);
            SolidBrush myBrush = new SolidBrush(Color.Red);
            myBrush.Dispose();
            myFont.Dispose();
            p.Dispose();
        }
        #endregion

        #region Event Mapped Methods

        /// <summary>
        /// Fans one market-watch message out to the ticker, the alerts and plug-ins, the news
        /// ticker, the data and news pumps, the other windows and Excel, in that order. It returns
        /// -1 only when the app is uninitialised or ProcessOtherWindowMessages fails.
        /// </summary>
        private short SendMarketWatchDataToAllActiveWindows(CGeneralMessage f_objGeneralMessage)
        {
            // The static corporate-symbol-description flag on the market watch form is cleared at
            // the start of every message.
            CfrmMarketWatch.m_bCorpSymbolDesc = false;
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendMarketWatchDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            // a touchline of a scrip of the running ticker goes to the ticker page (TickerFeed.cs)
            SendTouchlineToTicker(f_objGeneralMessage);
            // and one of a scrip that alerts watch, or that a plug-in asked for, to them (AlertsAndPlugInFeed.cs)
            SendTouchlineToAlertsAndPlugIn(f_objGeneralMessage);

            // Only enterprise-wide news messages in the ENERGY_NETWORK segment reach
            // ProcessMessage here, and only while the News Ticker menu item is checked.
            if (f_objGeneralMessage.GetSegmentId() == (short)CGlobalVariables.enCompanyWiseSegment.ENERGY_NETWORK
                && (f_objGeneralMessage.GetInstrumentType() == (short)CGlobalConstants.ENTERPRISE_WIDE_NEWS_TYPE)
                && m_ToolStripMenuItemNewsTicker.Checked)
            {
                ProcessMessage(f_objGeneralMessage, (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW);
            }

            // A -1 from either pump is logged and the method carries on to the next destination.
            if (null != m_objMasterDelegateToPumpData)
            {
                if (-1 == m_objMasterDelegateToPumpData.Invoke(f_objGeneralMessage, (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendMarketWatchDataToAllActiveWindows()   ", "  ProcessMessage() Failed.", 1);
                }
            }
            if (null != m_objMasterDelegateToPumpNewsData)
            {
                if (-1 == m_objMasterDelegateToPumpNewsData.Invoke(f_objGeneralMessage, (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendMarketWatchDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpNewsData() Failed.", 1);
                }
            }
            // This is the one destination whose failure ends the method early; the Excel push
            // below is then skipped for this message.
            if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendMarketWatchDataToAllActiveWindows()   ", "  ProcessOtherWindowMessages() Failed.", 1);
                return (-1);
            }
            // the Excel links (the add-in's RTD sheets and the DDE server's): the sheets that asked for the message's
            // key (m_objExcelRequestCollection) get its values, as a broadcast (online flag 1)
            if (null != m_objMasterPumpForExcel && null != m_objExcelRequestCollection && m_objExcelRequestCollection.Count > 0)
            {
                // An exception from the Excel push is caught and logged, so a failing sheet cannot
                // stop this method from returning 0 for a message the windows have already
                // received.
                try
                {
                    PushDataToExcelRTD(f_objGeneralMessage, 0, null, 1);
                }
                catch (Exception l_objException)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " SendMarketWatchDataToAllActiveWindows()   ", "  PushDataToExcelRTD() Failed: " + l_objException.Message, 1);
                }
            }
            return (0);
        }
        /// <summary>
        /// Block-deal messages and, in the overload below, FAO block-deal messages both go to the
        /// single bulk-deal pump. Assigning them to a CGeneralMessage variable lets that one
        /// delegate take either type.
        /// </summary>
        private short SendBulkDealDataToAllActiveWindows(CTickerPlantBlockDealInfo f_objLorvaDexBlockDealInfo)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendBulkDealDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }
            if (null != m_objMasterDelegateToPumpDataToBulkDeal)
            {
                CGeneralMessage objTemp = f_objLorvaDexBlockDealInfo;
                if (-1 == m_objMasterDelegateToPumpDataToBulkDeal.Invoke(objTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " SendBulkDealDataToAllActiveWindows() ---  1   ", "  m_objPumpDataToBulkDeal() Failed.", 1);

                }
            }
            return (0);
        }
        /// <summary>
        /// Top-gainer analysis records go to their own pump. A delegate failure is logged, but the
        /// method still returns 0, as it does whenever initialisation has completed.
        /// </summary>
        private short SendEQPriceAnalysisTopGainersDataToAllActiveWindows(CTickerPlantEQMultiPriceAnalysisInfo f_objLorvaDexEQMultiPriceAnalysisInfo)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisTopGainersDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (null != m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt)
            {
                CGeneralMessage objTemp = f_objLorvaDexEQMultiPriceAnalysisInfo;
                if (-1 == m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt.Invoke(objTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisTopGainersDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpDataToEQPriceAnalysisTopGainerEvnt() Failed.", 1);
                }
            }
            return (0);
        }

        /// <summary>
        /// The same pattern as the top-gainers method, sending the record to the top-losers pump.
        /// </summary>
        private short SendEQPriceAnalysisTopLosersDataToAllActiveWindows(CTickerPlantEQMultiPriceAnalysisInfo f_objLorvaDexEQMultiPriceAnalysisInfo)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisTopLosersDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (null != m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt)
            {
                CGeneralMessage objTemp = f_objLorvaDexEQMultiPriceAnalysisInfo;
                if (-1 == m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt.Invoke(objTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisTopLosersDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpDataToEQPriceAnalysisTopLosersEvnt() Failed.", 1);
                }
            }
            return (0);
        }

        /// <summary>
        /// The same pattern again, sending the record to the volume-toppers pump.
        /// </summary>
        private short SendEQPriceAnalysisVolumeToppersDataToAllActiveWindows(CTickerPlantEQMultiPriceAnalysisInfo f_objLorvaDexEQMultiPriceAnalysisInfo)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisVolumeToppersDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (null != m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt)
            {
                CGeneralMessage objTemp = f_objLorvaDexEQMultiPriceAnalysisInfo;
                if (-1 == m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt.Invoke(objTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEQPriceAnalysisVolumeToppersDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpDataToEQPriceAnalysisVolumeToppersEvnt() Failed.", 1);
                }
            }
            return (0);
        }

        /// <summary>
        /// Query-module replies go to the query-module pump. Once the app is initialised the method
        /// returns 0 even if that pump returns -1.
        /// </summary>
        private short SendQueryModuleDataToAllActiveWindows(CGeneralMessage f_objGeneralMessage)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendQueryModuleDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (m_EventPumpQueryModuleDataToActiveWindow != null)
            {
                if (-1 == m_EventPumpQueryModuleDataToActiveWindow(f_objGeneralMessage))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " SendQueryModuleDataToAllActiveWindows()   ", "  m_EventPumpQueryModuleDataToActiveWindow() Failed.", 1);
                }
            }
            return (0);
        }
        /// <summary>
        /// The FAO overload of the bulk-deal sender; it shares
        /// m_objMasterDelegateToPumpDataToBulkDeal with the equity block-deal overload.
        /// </summary>
        private short SendBulkDealDataToAllActiveWindows(CTickerPlantFAOBlockDealInfo f_objLorvaDexFAOBlockDealInfo)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendBulkDealDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }
            if (null != m_objMasterDelegateToPumpDataToBulkDeal)
            {
                CGeneralMessage objTemp = f_objLorvaDexFAOBlockDealInfo;
                if (-1 == m_objMasterDelegateToPumpDataToBulkDeal.Invoke(objTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " SendBulkDealDataToAllActiveWindows()   ", "  m_objPumpDataToBulkDeal() Failed.", 1);

                }
            }
            return (0);
        }
        /// <summary>
        /// Event-tracker messages go to their pump; a pump failure is logged only.
        /// </summary>
        private short SendEventTrackerDataToAllActiveWindows(CGeneralMessage f_objGeneralMessage)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEventTrackerDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (null != m_objMasterDelegateToPumpDataToEventTracker)
            {
                if (-1 == m_objMasterDelegateToPumpDataToEventTracker.Invoke(f_objGeneralMessage))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendEventTrackerDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpDataToEventTracker() Failed.", 1);
                }
            }
            return (0);
        }
        /// <summary>
        /// This sender returns int rather than short, but it uses the same -1/0 values as the
        /// others.
        /// </summary>
        private int SendAdvanceDeclinesDataToAllActiveWindows(CGeneralMessage f_objGeneralMessage)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendAdvanceDeclineDataToAllActiveWindows()   ", "  Applicaion is not initialised.", 1);
                return (-1);
            }

            if (null != m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt)
            {
                if (-1 == m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt.Invoke(f_objGeneralMessage))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " SendAdvanceDeclineDataToAllActiveWindows()   ", "  m_objMasterDelegateToPumpDataToAdvanceDeclinesEvnt() Failed.", 1);
                }
            }
            return (0);
        }
        /// <summary>
        /// Index messages reach the Index Watch toolbar only while its menu item is checked. Unlike
        /// most senders here, a -1 from that toolbar is passed back to the caller.
        /// </summary>
        private short SendIndicesDataToAllActiveWindows(CGeneralMessage f_objGeneralMessage)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SendIndicesDataToAllActiveWindows()   :",
                    " Applicaion is not initialised.", 1);
                return (-1);
            }

            if ((m_MenuItemIndexWatch.Checked) &&
                (-1 == IndexWatchToolBarProcessMessage(f_objGeneralMessage, (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SendMarketWatchDataToAllActiveWindows()   :",
                    " IndexWatchToolBarProcessMessage() Failed.", 1);
                return (-1);
            }
            return (0);
        }

        #endregion

    }
}
