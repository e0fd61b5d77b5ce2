/*
 * Handles the MDI terminal's menu clicks and the closing of the dialogs those clicks open. Most
 * menu handlers first check the m_nAppInitialised and m_nLoginStatus flags. They then lazily
 * create a single dialog instance kept in a field, route its events back to handlers of this
 * class, and show it modally; if the field already holds an instance, it is focused instead. The
 * matching FormClosed handlers mostly set that field back to null so the next click builds a fresh
 * form. Log-off confirms with the user, may save the workspace, clears credentials and calls
 * ProcessLogOffRequest. Closing the main window saves settings for a logged-in user, runs CleanUp
 * and then kills every process named "BriroDor".
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Net.Sockets;
using System.Diagnostics;
using System.Configuration.Install;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// Opens the filtered market watch dialog. m_nMarketWatch is cleared before any check, so
        /// even a click that is rejected below leaves it at 0.
        /// </summary>
        private void m_MenuItemMarketWatchProfile_Click(object sender, EventArgs e)
        {
            const string c_strcurrWindowName = "Market Watch";
            m_nMarketWatch = 0;
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWatchProfile_Click()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWatchProfile_Click()", " m_nLoginStatus Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // Returns silently, with nothing logged, if either the parent Market menu or this item
            // is disabled. This guard matters when the handler is reached while the menu is turned
            // off.
            if (!(m_MenuItemMarket.Enabled))
                return;
            if (!(m_MenuItemMarketWatchProfile.Enabled))
                return;
            // One instance at a time: a non-null field means the dialog already exists, so it is
            // focused rather than built again.
            if (null == m_objFrmFilteredMarketWatch)
            {               
                // The form receives the stored log-on response and the fixed window name "Market
                // Watch".
                m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, c_strcurrWindowName);
                if (null == m_objFrmFilteredMarketWatch)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWatchProfile_Click()", " m_MenuItemMarketWatchProfile_Click Failed.", MSG_LOG | CONSOLE_LOG);
                    return;
                }
                // Requests raised inside the dialog, such as profile processing, index-watch
                // processing, profile modification and name lookups, are answered by handlers of
                // this class through these subscriptions.
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventIndexWatchFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objIndexWatchFilteredProfileProcess(m_objFrmFilteredMarketWatch_m_eventIndexWatchFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);

                m_objFrmFilteredMarketWatch.m_eventProcessMenutItemWindow += new CFrmFilteredMarketWatch.m_objProcessMenuItemWindow(m_objFrmFilteredMarketWatch_m_eventProcessMenutItemWindow);
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                m_objFrmFilteredMarketWatch.FormClosed += new FormClosedEventHandler(m_objFrmFilteredMarketWatch_FormClosed);
                m_objFrmFilteredMarketWatch.TopMost = true;
                // ShowDialog is modal, so this handler does not continue until the user closes the
                // dialog.
                m_objFrmFilteredMarketWatch.ShowDialog();
            }
            else
       			m_objFrmFilteredMarketWatch.Focus();

        }
        /// <summary>
        /// Opens the column profile editor for the market watch window currently shown.
        /// </summary>
        private void m_MenuItemColumnProfile_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemColumnProfile_Click()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemColumnProfile_Click()", " m_nLoginStatus Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // A market watch window must exist and be visible, because its PortfolioName and
            // ColumnProfile are copied into the new form below; otherwise the click does nothing.
            if (null == m_objfrmMarketWatch)
                return;
            if (!(m_objfrmMarketWatch.Visible))
                return;
            // Unlike the market watch profile handler, m_nMarketWatch is reset only after every
            // guard has passed.
            m_nMarketWatch = 0;
            if (null == m_objFrmColumnProfile)
            {
                m_objFrmColumnProfile = new TickerPlant_UI.CFrmColumnProfile(m_stInfoFeedUserLogOnResponse);
                if (null == m_objFrmColumnProfile)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemColumnProfile_Click()", " m_MenuItemColumnProfile_Click() Failed.", MSG_LOG | CONSOLE_LOG);
                    return;
                }
                // The editor starts on the portfolio and column profile that the market watch
                // window is using now.
                m_objFrmColumnProfile.PortfolioName = m_objfrmMarketWatch.PortfolioName;
                m_objFrmColumnProfile.ProfileName = m_objfrmMarketWatch.ColumnProfile;
                m_objFrmColumnProfile.FormClosed += new FormClosedEventHandler(m_objFrmColumnProfile_FormClosed);
                m_objFrmColumnProfile.m_eventProcessMenutItemWindow += new CFrmColumnProfile.m_objProcessMenuItemWindow(m_objFrmColumnProfile_m_eventProcessMenutItemWindow);
                m_objFrmColumnProfile.m_eventColumnProfileProcess += new CFrmColumnProfile.m_objColumnProfileProcess(m_objFrmColumnProfile_m_eventColumnProfileProcess);
                // The picture-change and z-order events go to the same two handlers the user
                // status window uses.
                m_objFrmColumnProfile.OnUIPictureChangeEvent += new CFrmColumnProfile.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                m_objFrmColumnProfile.MDIChildrenZOrderChangeEvent += new CFrmColumnProfile.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                // To Populate Column Info For Selected Profile
                m_objFrmColumnProfile.m_eventGetColumnInfo += new CFrmColumnProfile.m_objGetColumnInfo(m_objFrmColumnProfile_m_eventGetColumnInfo);
                //to configure columns header
                m_objFrmColumnProfile.m_eventConfigureColumn += new CFrmColumnProfile.m_objConfigureColumn(m_objFrmColumnProfile_m_eventConfigureColumn);
                m_objFrmColumnProfile.Focus();
                m_objFrmColumnProfile.TopMost = true;
                // Shown modally. m_objFrmColumnProfile_FormClosed resets the field when the form
                // closes, which allows a new instance on the next click.
                m_objFrmColumnProfile.ShowDialog();
            }
            else
                m_objFrmColumnProfile.Focus();
        }

        /// <summary>
        /// Opens client configuration. Only m_nAppInitialised is checked here; the login status is
        /// not, so this dialog can open while no user is logged in.
        /// </summary>
        private void m_MenuItemConfiguration_Click(object sender, EventArgs e)
        {
            m_nMarketWatch = 0;
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemConfiguration_Click()", " Application notinitialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (null == m_objFrmClientConfigurations)
            {
                m_objFrmClientConfigurations = new CFrmClientConfiguration();
                if (null == m_objFrmClientConfigurations)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemConfiguration_Click()", " ClientConfiguration Failed.", MSG_LOG | CONSOLE_LOG);
                    return;
                }
                m_objFrmClientConfigurations.m_eventActivateMenuBar += new CFrmClientConfiguration.m_ActivateMenuBar(m_objFrmClientConfiguration_m_eventActivateMenuBar);
                // Through this subscription the configuration form can raise the event that
                // reaches m_objCClientConfiguration_m_eventInitializeTerminalApp.
                m_objFrmClientConfigurations.m_eventInitializeTerminalApp += new CFrmClientConfiguration.m_InitializeTerminalApp(m_objCClientConfiguration_m_eventInitializeTerminalApp);
                m_objFrmClientConfigurations.FormClosed += new FormClosedEventHandler(m_objCClientConfiguration_FormClosed);
                // The terminal is made the dialog's owner, and the dialog is kept top-most while
                // it is shown.
                m_objFrmClientConfigurations.Owner = this;
                m_objFrmClientConfigurations.TopMost = true;
                m_objFrmClientConfigurations.ShowDialog();
            }
            else
                m_objFrmClientConfigurations.Focus();
        }
        /// <summary>
        /// Opens the user status window. Unlike the other menu handlers, it also requires
        /// m_nUIInitializationStatus to be non-zero.
        /// </summary>
        private void m_MenuItemUserStatus_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemUserStatus_Click()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemUserStatus_Click()", " m_nLoginStatus Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (0 == m_nUIInitializationStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemUserStatus_Click()", " UIInitializationStatus Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            m_nMarketWatch = 0;
            if (null == m_objfrmUserStatus)
            {
                // The scrip count passed to the form is the broadcast scrip total plus one block
                // of records for each price analysis. For example, 200 broadcast scrips with
                // m_nEQPriceAnalysisCount 3 and m_nEQPriceAnalysisNoOfRecords 50 gives 200 + 3 ×
                // 50 = 350. When the analysis count is 0, both branches give the same total.
                int l_ScripCount = 0;
                if (m_nEQPriceAnalysisCount != 0)
                    l_ScripCount = m_objControlBCastMonitor.GetTotalNoOfBcastscrip() + m_nEQPriceAnalysisCount * m_nEQPriceAnalysisNoOfRecords;
                else
                    l_ScripCount = m_objControlBCastMonitor.GetTotalNoOfBcastscrip();
                    // The form is built on both branches, using the count just computed.
                    m_objfrmUserStatus = new CFrmUserStatus(m_stInfoFeedUserLogOnResponse, l_ScripCount);
                
                m_objfrmUserStatus.FormClosed += new FormClosedEventHandler(m_objfrmUserStatus_FormClosed);
                m_objfrmUserStatus.m_eventProcessMenutItemWindow += new CFrmUserStatus.m_objProcessMenuItemWindow(m_objfrmUserStatus_m_eventProcessMenutItemWindow);
                m_objfrmUserStatus.OnUIPictureChangeEvent += new CFrmUserStatus.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                m_objfrmUserStatus.MDIChildrenZOrderChangeEvent += new CFrmUserStatus.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                // m_eventGetSymbol is served by m_objfrmUserStatus_m_eventGetSymbol, through the
                // delegate type named m_objGlobalIndices.
                m_objfrmUserStatus.m_eventGetSymbol += new CFrmUserStatus.m_objGlobalIndices(m_objfrmUserStatus_m_eventGetSymbol);
                m_objfrmUserStatus.TopMost = true;
                m_objfrmUserStatus.ShowDialog();
                // This line runs only after the modal dialog has returned. m_nShowStatusBar is
                // later read by the preferences dialog to tick its status bar entry.
                m_nShowStatusBar = 1;
            }
            else
            {
                // A minimized window is restored first, since focusing it alone would leave it
                // minimized.
                if (m_objfrmUserStatus.WindowState == FormWindowState.Minimized)
                    m_objfrmUserStatus.WindowState = FormWindowState.Normal;
                m_objfrmUserStatus.Focus();
                m_nShowStatusBar = 1;
            }
        }
        /// <summary>
        /// Loads a portfolio into a market watch window. Unlike the other handlers, every guard
        /// here returns without logging.
        /// </summary>
        private void m_MenuItemProfile_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
                return;
            // The main form is repainted after the initialisation check and before the other
            // guards and the portfolio load.
            this.Refresh();
            if (0 == m_nLoginStatus)
                return;
            if (!(m_MenuItemMarket.Visible))
                return;
            if (!(m_MenuItemMarket.Enabled))
                return;
            const string c_strcurrWindowName = "Market Watch";         
            m_nMarketWatch = 0;
            // LoadPortfolio is called with an empty first argument, 0 and the "Market Watch"
            // window name; a return of -1 is logged as a failure.
            if (-1 == LoadPortfolio(@"", 0, c_strcurrWindowName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemProfile_Click()", " LoadPortfolio() Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
        }

        /// <summary>
        /// Logs the user off after confirmation and resets session state.
        /// </summary>
        private void m_MenuItemLogOff_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLogOff_Click()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // The handler stops only when both the login status and the UI initialisation status
            // are 0. If either flag is non-zero, log-off continues.
            if (0 == m_nLoginStatus && 0 == m_nUIInitializationStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLogOff_Click()", " m_nLoginStatus Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }

            // Three paths follow. With tabs visible and automatic workspace saving on, the user
            // confirms and the workspace is saved silently. With tabs visible and saving off, the
            // user may be asked whether to save. With tabs hidden, the user only confirms.
            if (m_bTabCotrolVisible)
            {
                if (m_bSaveWorkSpace)
                {
                    // Answering No here returns before any state is changed.
                    DialogResult resultLogOff = CTopMostMessageBox.Show("Are You Sure, You Want To Logoff?", "Log Off", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resultLogOff == DialogResult.No)
                        return;
                    if (server != null)
                    {
                        server.Dispose();
                        server = null;
                    }
                    // Workspace names are compared in upper case, so a name such as "tpDefault2"
                    // becomes "TPDEFAULT2", matches "TPDEFAULT", and is not saved. This auto-save
                    // path does not call ResetQuickWatch.
                    if (!m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                        m_MenuItemSaveWorkSpace_Click(null, null);
                }
                else
                {
                    DialogResult resultLogOff = CTopMostMessageBox.Show("Are You Sure, You Want To Logoff?", "Log Off", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resultLogOff == DialogResult.No)
                        return;
                    // A workspace named like the TPDefault one is never offered for saving; the
                    // quick watch is simply reset.
                    if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                        ResetQuickWatch();
                    else
                    {
                        // Yes resets the quick watch and then saves, No only resets, and Cancel
                        // returns. Cancel aborts the whole log-off before the server is disposed.
                        DialogResult resultSaveWorkSpace = CTopMostMessageBox.Show("Do You Want to Save WorkSpace?", "Log Off", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (resultSaveWorkSpace == DialogResult.Yes)
                        {
                            ResetQuickWatch();
                            m_MenuItemSaveWorkSpace_Click(null, null);
                        }
                        else if (resultSaveWorkSpace == DialogResult.No)
                        {
                            ResetQuickWatch();
                        }
                        else
                            return;
                    }
                    // On the manual-save path the server is disposed only after any save choice
                    // has been made, whereas the auto-save path disposes it before saving.
                    if (server != null)
                    {
                        server.Dispose();
                        server = null;
                    }
                }
            }
            else
            {
                // With the tab control hidden there is no workspace to save; confirming resets the
                // quick watch, and the server object is left alone on this path.
                DialogResult resultLogOff = CTopMostMessageBox.Show("Are You Sure, You Want To Logoff?", "Log Off", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resultLogOff == DialogResult.Yes)
                {
                    ResetQuickWatch();
                }
                else
                    return;
            }

            // A master download still running is asked to stop. BackgroundWorker.CancelAsync only
            // sets CancellationPending, so the worker stops only when its own code checks that
            // flag.
            if (m_bDownloadByThreadCompleted != true)
            {
                m_objBackGroundWorkerDownloadMasterAsync.CancelAsync();
            }

            // The completion flag is cleared whether or not a download was running, which makes
            // the next session start from "not completed".
            m_bDownloadByThreadCompleted = false;
        
            if (m_objReConnectingTimer != null)
                m_objReConnectingTimer.Stop();
            // The log-off request flag is raised, and the stored user id and passwords are
            // cleared, before ProcessLogOffRequest runs.
            m_nLogOffRequestStatus = 1;

            m_btNewPassword = null;
            m_btPassword = null;
            m_btUserId = null;

            // If ProcessLogOffRequest returns -1, the method returns after logging. The ticker
            // profile and the news status and alert history tables then keep their contents.
            if (-1 == ProcessLogOffRequest())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLogOff_Click()", " ProcessLogOffRequest() Failed.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            m_strTickerProfile = "";
            m_objHashTableNewsStatus.Clear();
            m_objHashTableAlertHistoryNews.Clear();
        }
        /// <summary>
        /// Clears the login form reference so the next login creates a new form. This handler,
        /// unlike most in this file, has no initialisation check.
        /// </summary>
        private void m_objLorvaDexLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != m_objFrmLogin)
                m_objFrmLogin = null;
        }
        private void m_objCClientConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objCClientConfiguration_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // The window name must be read from the instance before the field is nulled, so the
            // order of these two lines matters.
            if (null != m_objFrmClientConfigurations)
            {
                CheckAndUpdateWindowStatus(m_objFrmClientConfigurations.Name);
                m_objFrmClientConfigurations = null;
            }
        }

        private void m_objfrmPortfolio_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objfrmPortfolio_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // Same pattern as the configuration handler: the window status is updated by name,
            // then the reference is dropped.
            if (null != m_objfrmPortfolio)
            {
                CheckAndUpdateWindowStatus(m_objfrmPortfolio.Name);
                m_objfrmPortfolio = null;
            }
        }
        private void m_objfrmCustomIndexPortfolio_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objfrmCustomIndexPortfolio_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (null != m_objfrmCustomIndexPortfolio)
            {
                CheckAndUpdateWindowStatus(m_objfrmCustomIndexPortfolio.Name);
                m_objfrmCustomIndexPortfolio = null;
            }
        }
        private void m_objFrmColumnProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmColumnProfile_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // No CheckAndUpdateWindowStatus call here; only the reference is dropped.
            if (null != m_objFrmColumnProfile)
                m_objFrmColumnProfile = null;
        }

        private void m_objfrmUserStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objfrmUserStatus_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // The reference is cleared without a null check, provided the application is
            // initialised.
            m_objfrmUserStatus = null;
        }
        private void m_objFrmVisualSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmVisualSettings_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            if (null != m_objFrmVisualSettings)
                m_objFrmVisualSettings = null;
        }

        /// <summary>
        /// Runs when the main window is closing, whatever the reason.
        /// </summary>
        private void CMDITerminalApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormCollection lFrmCollection = Application.OpenForms;
            int iCount = lFrmCollection.Count;
            // The loop walks Application.OpenForms backwards because Close removes a form from
            // that collection. Going backwards keeps the indices of the forms still to be visited
            // valid.
            for (int i = iCount - 1; i >= 0; i--)
            {
                if (lFrmCollection[i].Name == "FrmSelectChat")
                {
                    lFrmCollection[i].Close();
                }
            }
            
            // A close from Task Manager runs CleanUp only, so no settings, alert or news files are
            // written on that path.
            if (e.CloseReason == CloseReason.TaskManagerClosing) //To capture when terminal is closed by task manager   
            {
                if (m_strUserId != null || m_strUserId != "")
                {
                    CleanUp();
                }
            }
            else
            {
                // For a logged-in user, settings are written in a fixed order: app settings,
                // preferences, workspace history, alert data, alert history, news alert history,
                // then the news headline config. A failed step is logged and the next step still runs.
                if (m_strUserId != null && m_strUserId != "")
                {
                    if (-1 == WriteAppSettings())
                       CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CMDITerminalApp_FormClosing()", "WriteAppSettings() Failed .", MSG_LOG | CONSOLE_LOG);
                    if (-1 == SavePreferences())
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CMDITerminalApp_FormClosing()", "SavePreferences() Failed .", MSG_LOG | CONSOLE_LOG);
                    if (-1 == WriteWorkSpaceHistory())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_FormClosing()", " WriteWorkSpaceHistory() Failed.", MSG_LOG | CONSOLE_LOG);
                    }
                    // Alert data is written only when its hash table exists, while alert history
                    // and news alert history are written unconditionally.
                    if (m_objHashTableAlertData != null)
                    {
                        if (-1 == WriteAlertData(m_objHashTableAlertData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_FormClosing()", " WriteAlertData() Failed.", MSG_LOG | CONSOLE_LOG);
                        }
                    }
                    if (-1 == WriteAlertHistory())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_FormClosing()", " WriteAlertHistory() Failed.", MSG_LOG | CONSOLE_LOG);
                    }
                    if (-1 == WriteAlertHistoryForNews())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_FormClosing()", " WriteAlertHistoryForNews() Failed.", MSG_LOG | CONSOLE_LOG);
                    }
                    // The news headline config is written if either the news or the economic news
                    // config table is non-null.
                    if (CCommonFunctions.m_objHashNewsConfigRecords != null || CCommonFunctions.m_objHashEconNewsConfigRecords != null)
                    {
                        if (-1 == WriteNewsHeadlineConfig())
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_FormClosing()", " WriteNewsHeadlineConfig() Failed.", MSG_LOG | CONSOLE_LOG);
                        }
                    }
                }              
                // The Excel properties are stored only after all settings and alert files have
                // been written, and just before CleanUp releases the terminal's resources, whether
                // or not a user is logged in.
                CfrmMarketWatch.SetExcelProperties();
                frmUIBase.SetExcelProperties();
                // CleanUp is also the last call on the Task Manager path, so it runs before the
                // kill loop on both paths.
                CleanUp();
            }
            // Ends every process named "BriroDor" once shutdown work is done, including the current
            // one, so nothing after this loop in the close sequence can be relied on to run.
            Process[] p = Process.GetProcessesByName("BriroDor");
            foreach(Process pobj in p)
            {
                pobj.Kill();
            }
        }


        /// <summary>
        /// Logs when the application is not initialised; in every case it clears no field and
        /// changes no state.
        /// </summary>
        private void m_objFrmSelectFields_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmSelectFields_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
        }

        /// <summary>
        /// Clears the load-workspace reference, with no initialisation check.
        /// </summary>
        private void m_objFrmLoadworkSpace_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != m_objFrmLoadworkSpace)
                m_objFrmLoadworkSpace = null;
        }

        /// <summary>
        /// Opens the preferences dialog. Any exception thrown while building or showing it is
        /// caught below.
        /// </summary>
        private void m_MenuItemPreferences_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 == m_nAppInitialised)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPreferences_Click()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                    return;
                }
                // Without a login the click is ignored silently, with nothing logged.
                if (0 == m_nLoginStatus)
                    return;
                m_nMarketWatch = 0;
                if (null == m_objFrmPreferences)
                {
                    m_objFrmPreferences = new CFrmPreferences(m_stInfoFeedUserLogOnResponse);
                    if (null == m_objFrmPreferences)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPreferences_Click()", " m_objFrmPreferences is null.", MSG_LOG | CONSOLE_LOG);
                        return;
                    }
                    // Toolbar and Excel dump preferences are loaded before the form's controls are
                    // filled in. If either load returns -1, the method returns without showing the
                    // form, and the new instance is dropped from m_objFrmPreferences.
                    if (-1 == LoadToolBarPreferences())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPreferences_Click()", " LoadToolBarPreferences() Failed.", MSG_LOG | CONSOLE_LOG);
                        m_objFrmPreferences = null;
                        return;
                    }
                    if (-1 == LoadExcelDumpPreferences())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPreferences_Click()", " LoadExcelDumpPreferences() Failed.", MSG_LOG | CONSOLE_LOG);
                        m_objFrmPreferences = null;
                        return;
                    }
                    // The toolbar drop-down handler is called directly, with null sender and args,
                    // before the dialog's check boxes are set from this class's flags.
                    m_MenuItemToolBars_DropDownOpened(null, null);
                    // Each true flag ticks the list view item found under the matching
                    // CFrmPreferences key; a false flag leaves that item as the form built it. The
                    // indexer by key returns null for an absent key, and the resulting exception
                    // would land in the catch below.
                    if (m_bShowModuleListToolBar)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_MODULE_LIST_TOOLBAR_TEXT].Checked = true;
                    }
                    if (m_bShowQuickWatch)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_QUICKWATCH_TEXT].Checked = true;
                    }
                    if (m_bShowWorkSpaceToolBar)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_WORKSPACE_TOOLBAR_TEXT].Checked = true;
                    }
                    if (m_bShowTimeWatchToolBar)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_TIMEWATCH_TOOLBAR_TEXT].Checked = true;
                    }
                    if (m_bShowIndexWatch)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_INDEX_WATCH_TEXT].Checked = true;
                    }
                    if (m_bShowChartToolBar)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_CHART_TOOLBAR_TEXT].Checked = true;
                    }
                    if (m_bUseLargeIcons)
                    {
                        m_objFrmPreferences.m_ChkLargeIcons.Checked = true;
                    }
                    if (m_bShowToolBarToolTips)
                    {
                        m_objFrmPreferences.m_ChkToolTips.Checked = true;
                    }
                    // The message bar and status bar are tracked as int flags, so only the value 1
                    // ticks their entries.
                    if (m_nShowMessageBar == 1)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_MESSAGEBAR_TOOLBAR_TEXT].Checked = true;
                    }
                    if (m_nShowStatusBar == 1)
                    {
                        m_objFrmPreferences.m_ListViewToolBars.Items[CFrmPreferences.C_STR_STATUSBAR_TOOLBAR_TEXT].Checked = true;
                    }
                    
                    m_objFrmPreferences.FormClosed += new FormClosedEventHandler(m_objFrmPreferences_FormClosed);
                    m_objFrmPreferences.m_eventProcessMenutItemWindow += new CFrmPreferences.m_objProcessMenuItemWindow(m_objFrmPreferences_m_eventProcessMenutItemWindow);
                    m_objFrmPreferences.m_eventProcessToolBarPreferences += new CFrmPreferences.m_objProcessToolBarPreferences(m_objFrmPreferences_m_eventProcessToolBarPreferences);
                    m_objFrmPreferences.m_eventProcessToolBarProperties += new CFrmPreferences.m_objProcessToolBarProperties(m_objFrmPreferences_m_eventProcessToolBarProperties);
                    m_objFrmPreferences.m_eventGetToolBarProperties += new CFrmPreferences.m_objGetToolBarProperties(m_objFrmPreferences_m_eventGetToolBarProperties);
                    m_objFrmPreferences.m_eventGetToolBarSequence += new CFrmPreferences.m_objGetToolBarSequence(m_objFrmPreferences_m_eventGetToolBarSequence);
                    m_objFrmPreferences.m_eventLastWorkSpaceSave += new CFrmPreferences.m_objLastWorkSpaceSave(m_objFrmPreferences_m_eventLastWorkSpaceSave);
                    m_objFrmPreferences.m_eventPreferencesSettingProcess += new CFrmPreferences.m_objFrmPreferencesSettingProcess(m_objFrmPreferences_m_eventPreferencesSettingProcess);

                    // The dialog can ask this class for historical EOD data, dated columns,
                    // trading dates and F&O expiry dates; the last two are answered by handlers
                    // named for a web service.
                    m_objFrmPreferences.m_eventCallHistoricalEOD += new CFrmPreferences.m_objCallHistoricalEOD(m_eventCallHistoricalEOD);
                    m_objFrmPreferences.m_eventCallDatedColumn += new CFrmPreferences.m_objCallDatedColumn(m_eventCallDatedColumn);
                    m_objFrmPreferences.m_eventGetTradingDates += new CFrmPreferences.m_objGetTradingDates(m_eventGetTradingDatesFromWebService);
                    m_objFrmPreferences.m_eventGetFAOExpiryDates += new CFrmPreferences.m_objGetFAOExpiryDates(m_eventGetFAOExpiryDatesFromWebService);
                    // Here the direction is reversed: this class's own events call methods on the
                    // dialog to report data status. m_objFrmPreferences_FormClosed removes both
                    // subscriptions so the closed form is not called later.
                    m_eventSetDataStusForHistoricalEOD += new m_objSetDataStatus(m_objFrmPreferences.setDataStusForHistoricalEOD);
                    m_eventSetFieldDataStatusDatedColumn += new m_objSetDataStatusDatedColumn(m_objFrmPreferences.setDataStatusForHistoricalDatedColumn);
                    // The dialog starts from m_bSaveWorkSpace, the same flag that selects the
                    // log-off auto-save path.
                    m_objFrmPreferences.IsLastWorkSpaceSave = m_bSaveWorkSpace;

                    // Only the value 1 ticks the locked check box; any other value leaves it as
                    // the form built it.
                    if (m_nToolbarLocked == 1)
                        m_objFrmPreferences.m_ChkToolBarLocked.Checked = true;

                    m_objFrmPreferences.TopMost = true;
                    m_objFrmPreferences.ShowDialog();
                }
                else
                    m_objFrmPreferences.Focus();
            }
            catch (Exception Mex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemPreferences_Click()", " " + Mex.ToString(), MSG_LOG | CONSOLE_LOG);
                m_objFrmPreferences = null;
            }
        }
        private void m_objFrmPreferences_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmPreferences_FormClosed()", " Application not initialised.", MSG_LOG | CONSOLE_LOG);
                return;
            }
            // The two -= lines build delegates for the same instance and method; delegate equality
            // makes them remove the handlers added at open. They must run before the field is
            // nulled, because they read it.
            if (null != m_objFrmPreferences)
            {
                CheckAndUpdateWindowStatus(m_objFrmPreferences.Name);
                m_eventSetDataStusForHistoricalEOD -= new m_objSetDataStatus(m_objFrmPreferences.setDataStusForHistoricalEOD);
                m_eventSetFieldDataStatusDatedColumn -= new m_objSetDataStatusDatedColumn(m_objFrmPreferences.setDataStatusForHistoricalDatedColumn);
                m_objFrmPreferences = null;
            }
            // The main menu and both ticker toolbars are re-enabled whenever the application is
            // initialised, even if the field was already null.
            m_MainMenu.Enabled = true;
            if (m_ToolStripTickerTools != null)
                m_ToolStripTickerTools.Enabled = true;

            if (m_ToolStripNewsTickerTools != null)
                m_ToolStripNewsTickerTools.Enabled = true;
        }

    }
}
