/*
 * Manages the session lifecycle of the terminal's main form: waiting on a pending server request,
 * preparing a user's profile folders, switching menus between logged-in and logged-off states,
 * tearing a session down at log-off, and releasing resources at exit. RequestTimeOut polls the
 * communication interface until m_nRequestPending is cleared or a time limit passes.
 * DeInitialiseUI and DeInitialiseConnection both test m_nLogOffRequestStatus first: when it is 0
 * they only reset time-zone settings or restart the connection. Otherwise DeInitialiseUI saves the
 * user's preferences, workspace, alerts and histories before clearing m_strUserId, and
 * DeInitialiseConnection releases per-exchange data through CleanUpInfo and resets connection
 * state. EnableLoginConfiguration reads m_nShowLoginErrorResponse, which DeInitialiseConnection
 * sets to 1, to choose between the Login and Log Off items.
 */
#region Name Space.

using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Net.Sockets;


using TickerPlant_Common;
using TickerPlant_UI;
using NorviNor;

#endregion


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Private Methods.

        #region Request-Response Method

        /// <summary>
        /// Checks whether request made is successful or not.
        /// </summary>
        /// <returns>Returns 0 on success, or -1 otherwise.</returns>
        private short RequestTimeOut()
        {
            // Counts polls that returned -1. It is used only to throttle the failure log entry.
            int nCounter = 0;
            // Both preconditions fail fast with a logged -1: the application must be initialised
            // and a request must be pending.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " RequestTimeOut()", " Application not initialised.", EXCEPTION);
                return -1;
            }

            if (0 == m_nRequestPending)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " RequestTimeOut()", "m_nRequestPending found false.", EXCEPTION);
                return -1;
            }

            // The wait limit is 120 * 1000 in the units GetCurrentTimeInTerminalformat returns,
            // measured from this start time. The loop returns 0 only when it sees
            // m_nRequestPending at 0.
            Int64 iRequestStartTime = CCommonFunctions.GetCurrentTimeInTerminalformat();
            while (true)
            {

                // The flag is tested at the top of each pass. If it is 0 by the time a pass
                // starts, the wait ends with 0 before the time checks run.
                if (0 == m_nRequestPending)
                    break;
                Int64 iCurrentTime = CCommonFunctions.GetCurrentTimeInTerminalformat();

                // Both conditions must hold: more than 120 * 1000 time units have passed since the
                // loop started, and GetConnectionOpenStatus() still returns 1. If the status is
                // anything else, this branch does not fire and the check after it ends the wait.
                if (iCurrentTime - iRequestStartTime > 120 * 1000 &&
                    1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    // If the initialising form is still open and the UI has not finished
                    // initialising, the form's progress bar is filled and m_bClose is set before
                    // Close(). The field is then nulled so later code does not touch the closed
                    // form.
                    if (m_nUIInitializationStatus == 0 && m_objFrmIntilailize != null)
                    {
                        m_objFrmIntilailize.m_ProgressBar.Increment(100);
                        m_objFrmIntilailize.m_bClose = true;
                        m_objFrmIntilailize.Close();
                        m_objFrmIntilailize = null;

                    }
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " RequestTimeOut()", " GetConnectionOpenStatus() Failed.", EXCEPTION);
                    // In this branch the connection is reset and the user is told to log in again,
                    // both by message box and in the status list, before -1 is returned.
                    ResetCommCliInterfaceConnection();
                    CTerminalMessageBox.Show("Connection Lost : User has to login again.");
                    AddStatusInListView("Connection Lost : User has to login again.");
                    return -1;
                }
                // A timeout reached without a connection-open status of 1 is only logged. The
                // connection is not reset.
                if (iCurrentTime - iRequestStartTime > 120 * 1000)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " RequestTimeOut()", " Request timed out.", EXCEPTION);
                    return -1;
                }

                // A result of -1 is a failure, 0 means the poll was idle, and any other value
                // starts the next pass at once without sleeping.
                short l_nProcessStatus = GetMessageFromCommCliInterface();

                if (l_nProcessStatus == -1)
                {
                    // nCounter starts at 0 and is incremented after this test, so the 1st,
                    // 100001st, 200001st failure and so on are logged. For example, counts 0 and
                    // 100000 log, while 1 to 99999 do not.
                    if (nCounter % 100000 == 0)
                    {
                        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME,
                        "RequestTimeOut()",
                        "l_nProcessStatus Failed  <RequestTimeOut >.",
                        EXCEPTION);
                    }
                    nCounter = nCounter + 1;
                    // With connection status 1, a failed read resets the connection and returns
                    // -1. With any other status the loop retries at once, limited only by the time
                    // check.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                            " RequestTimeOut()", " GetMessageFromCommCliInterface() Failed.",
                            EXCEPTION);
                        ResetCommCliInterfaceConnection();
                        return -1;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (l_nProcessStatus == 0)
                {
                    // The 1 ms sleep between empty polls keeps the loop from spinning at full
                    // speed; the time limit still applies.
                    Thread.Sleep(1);
                    continue;
                }
            }
            return 0;
        }
        #endregion Request-Response Method

        #region Login Related


        /// <summary>
        /// Creates Profiles folder
        /// </summary>
        /// <param name="f_strUserID"></param>
        private short CreateProfileFolder(string f_strUserID)
        {
            // Builds six folders under <startup path>\<user id>: COLUMNPROFILE, Portfolio\Market
            // Watch, Portfolio\Ticker, WorkSpace, Spread and EXCELDUMP. Portfolio\Alerts is not
            // among them; WriteAlertData creates it when saving.
            DirectoryInfo l_objdirInfoApplicationDir = new DirectoryInfo(CCommonConstants.TERMINAL_APP_STARTUP_PATH);
            string l_strProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + f_strUserID;
            string l_strSaveProfilePath = l_strProfilePath + "\\" + "COLUMNPROFILE";
            string l_strLoadProfilePath = l_strProfilePath + "\\" + "Portfolio" + "\\" + "Market Watch";

            string l_strTickerTrackerProfilePath = l_strProfilePath + "\\" + "Portfolio" + "\\" + "Ticker";
            string l_strWorkSpaceProfilePath = l_strProfilePath + "\\" + "WorkSpace";
            string l_strSpreadPath = l_strProfilePath + "\\" + "Spread";
            string l_strExcelPath = l_strProfilePath + "\\" + "EXCELDUMP";

            // Directory.CreateDirectory also creates every missing parent folder, so these calls
            // create the user folder and its Portfolio folder as needed.
            if (!Directory.Exists(l_strLoadProfilePath))
                Directory.CreateDirectory(l_strLoadProfilePath);
            if (!Directory.Exists(l_strTickerTrackerProfilePath))
                Directory.CreateDirectory(l_strTickerTrackerProfilePath);
            if (!Directory.Exists(l_strSaveProfilePath))
                Directory.CreateDirectory(l_strSaveProfilePath);
            if (!Directory.Exists(l_strWorkSpaceProfilePath))
                Directory.CreateDirectory(l_strWorkSpaceProfilePath);
            if (!Directory.Exists(l_strSpreadPath))
                Directory.CreateDirectory(l_strSpreadPath);
            if (!Directory.Exists(l_strExcelPath))
                Directory.CreateDirectory(l_strExcelPath);

            // Returns 0 whether or not the user folder had to be created in this block. It returns
            // -1, with a log entry, only when the startup folder is reported missing.
            if (l_objdirInfoApplicationDir.Exists == true)
            {
                l_objdirInfoApplicationDir = new DirectoryInfo(l_strProfilePath);
                if (l_objdirInfoApplicationDir.Exists == false)
                {
                    l_objdirInfoApplicationDir.Create();
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strSaveProfilePath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strLoadProfilePath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strTickerTrackerProfilePath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strWorkSpaceProfilePath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strSpreadPath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }
                    l_objdirInfoApplicationDir = new DirectoryInfo(l_strExcelPath);
                    if (l_objdirInfoApplicationDir.Exists == false)
                    {
                        l_objdirInfoApplicationDir.Create();
                    }

                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                            " CreateProfileFolder()", " CreateProfileFolder() Failed.",
                            EXCEPTION);
                return -1;
            }
        }

        /// <summary>
        /// To Enable/Disable Login and Configuration
        /// </summary>
        /// <param name="f_bActive"></param>
        private void EnableLoginConfiguration(bool f_bActive)
        {
            // With f_bActive true, the menus are set for the logged-off state that DeInitialiseUI
            // enters: only the login, configuration, exit, log-off and help items in File, Tools
            // and Help can be used, and every other top-level menu is disabled. With false, the
            // menus are opened up for a logged-in session.
            ToolStripItemCollection l_objTAppMDIMenuItems = m_MainMenu.Items;
            int l_nMenuCount = m_MainMenu.Items.Count;
            for (int l_nIndex = 0; l_nIndex < l_nMenuCount; l_nIndex++)
            {
                // Only ToolStripMenuItem entries on the main menu are handled; other top-level
                // item types are left as they are.
                if (l_objTAppMDIMenuItems[l_nIndex] is ToolStripMenuItem)
                {
                    ToolStripMenuItem l_objTAppMenuItem = (ToolStripMenuItem)l_objTAppMDIMenuItems[l_nIndex];
                    // File, Tools and Help have their drop-down items set one by one. Every other
                    // top-level menu is switched as a whole in the else branch below.
                    if (l_objTAppMenuItem == m_MenuItemFile ||
                        l_objTAppMenuItem == m_MenuItemTools ||
                        l_objTAppMenuItem == m_MenuItemHelp)
                    {
                        int l_nDropdownItemCount = l_objTAppMenuItem.DropDownItems.Count;
                        for (int l_nDropDownIndex = 0; l_nDropDownIndex < l_nDropdownItemCount; l_nDropDownIndex++)
                        {
                            Type l_oType = l_objTAppMenuItem.DropDownItems[l_nDropDownIndex].GetType();
                            // Separators are recognised by type name and left alone in both
                            // states.
                            if (l_oType.Name == "ToolStripSeparator")
                            {
                                continue;
                            }
                            else
                            {
                                // Any text box in these menus causes the workspace-name box to be
                                // emptied, in both states.
                                if (l_objTAppMenuItem.DropDownItems[l_nDropDownIndex] is ToolStripTextBox)
                                {
                                    m_MenuItemTextBoxWrkSpaceName.Text = "";
                                }
                                else
                                {
                                    // Every item that is neither a separator nor a text box must
                                    // be a ToolStripDropDownItem, or this cast throws
                                    // InvalidCastException.
                                    ToolStripDropDownItem l_objMenuItem = (ToolStripDropDownItem)l_objTAppMenuItem.DropDownItems[l_nDropDownIndex];
                                    if (f_bActive)
                                    {
                                        // When the current item is one of these six, the named
                                        // fields are set directly, not just the current item.
                                        // Every other item in the three menus is disabled.
                                        if (l_objMenuItem == m_MenuItemLogin ||
                                            l_objMenuItem == m_MenuItemConfiguration ||
                                            l_objMenuItem == m_MenuItemExit ||
                                            l_objMenuItem == m_MenuItemAboutUs ||
                                            l_objMenuItem == m_MenuItemLogOff ||
                                            l_objMenuItem == m_MenuItemHelpTopics)
                                        {
                                            // When m_nShowLoginErrorResponse is 0, Log Off is
                                            // enabled and Login disabled. Any other value, such as
                                            // the 1 DeInitialiseConnection stores, gives the
                                            // reverse.
                                            if (m_nShowLoginErrorResponse == 0)
                                            {
                                                m_MenuItemLogin.Enabled = false;
                                                m_MenuItemLogOff.Enabled = true;
                                            }
                                            else
                                            {
                                                m_MenuItemLogOff.Enabled = false;
                                                m_MenuItemLogin.Enabled = true;
                                            }
                                            m_MenuItemConfiguration.Enabled = true;
                                            m_MenuItemExit.Enabled = true;
                                            m_MenuItemHelp.Enabled = true;
                                            m_MenuItemHelpTopics.Enabled = true;
                                            m_MenuItemAboutUs.Enabled = true;
                                        }
                                        else
                                        {
                                            l_objMenuItem.Enabled = false;
                                        }
                                        // The F4 and F5 shortcuts are removed here and restored in
                                        // the logged-in branch, so they cannot open Market Watch
                                        // or Market Depth while logged off.
                                        m_MenuItemMarketwatch.ShortcutKeys = Keys.None;
                                        m_MenuItemMarketDepth.ShortcutKeys = Keys.None;
                                    }
                                    else
                                    {
                                        // When the current item is one of these four, Login is
                                        // disabled, Exit enabled and the column-profile items
                                        // disabled through EnableColumnProfile(false).
                                        // Configuration's own Enabled state is not changed here.
                                        if (l_objMenuItem == m_MenuItemLogin ||
                                            l_objMenuItem == m_MenuItemConfiguration ||
                                            l_objMenuItem == m_MenuItemExit || l_objMenuItem == m_MenuItemColumnProfile)
                                        {
                                            m_MenuItemLogin.Enabled = false;
                                            m_MenuItemExit.Enabled = true;
                                            EnableColumnProfile(false);
                                        }
                                        else if (l_objMenuItem == m_MenuItemOnlineHelp)
                                        {
                                            // Online Help is enabled only when the application
                                            // settings contain a HelpPathURL key, whatever its
                                            // value.
                                            NameValueCollection l_objAppSettings =
                                                ConfigurationSettings.AppSettings;

                                            if (null == (l_objAppSettings["HelpPathURL"]))
                                            {
                                                m_MenuItemOnlineHelp.Enabled = false;
                                            }
                                            else
                                            {
                                                m_MenuItemOnlineHelp.Enabled = true;
                                            }
                                        }
                                        else
                                        {
                                            l_objMenuItem.Enabled = true;
                                        }
                                        m_MenuItemMarketwatch.ShortcutKeys = Keys.F4;
                                        m_MenuItemMarketDepth.ShortcutKeys = Keys.F5;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        if (f_bActive)
                        {
                            l_objTAppMenuItem.Enabled = false;
                        }
                        else
                        {
                            l_objTAppMenuItem.Enabled = true;

                            // The Window menu itself is enabled, but each of its items is
                            // disabled.
                            if (l_objTAppMenuItem == m_MenuItemWindow)
                            {
                                int l_nWindowMenuCount = l_objTAppMenuItem.DropDown.Items.Count;
                                for (int l_nInd = 0; l_nInd < l_nWindowMenuCount; l_nInd++)
                                {
                                    l_objTAppMenuItem.DropDown.Items[l_nInd].Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DeInit
        /// </summary>
        private void DeInitialiseUI()
        {
            // With a log-off status of 0, only the shared time-zone values are reset. Forms, saved
            // files, timers and the user id are left as they are.
            if (m_nLogOffRequestStatus == 0)
            {
                CCommonConstants.LORVADEX_TIME_ZONE_OFFSET = 0;
                CCommonConstants.LORVADEX_TIMEZONE_OFFSET_IN_HHMM_FORMAT = "";
                CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = 0;
                CCommonConstants.m_nTimeZone = 0;
                CCommonConstants.m_strSeletedTimeZone = "";
                return;
            }
            FormCollection formCollection = System.Windows.Forms.Application.OpenForms;
            int l_nOpenFormsCount = formCollection.Count;
            int l_nIndex;
            int l_nRemainFormsCount = 0;

            // The loop runs from the end because Close() removes a form from OpenForms. Counting
            // upward would skip the form that moves into the closed one's slot. Forms named like
            // this main form, the login form or the message box are kept.
            for (l_nIndex = l_nOpenFormsCount - 1; l_nIndex >= 0; l_nIndex--)
            {
                if (formCollection[l_nIndex].Name != this.Name &&
                    formCollection[l_nIndex].Name != CFrmLogin.GetString()
                    && formCollection[l_nIndex].Name != CTerminalMessageBox.GetString())
                {
                    formCollection[l_nIndex].Close();
                }
                else
                    l_nRemainFormsCount++;
            }
            m_objBroadcastTimer.Stop();
            m_StatusLabelBroadcast.Visible = false;

            // These saves run while m_strUserId is still set; it is cleared further down.
            // WriteAlertData writes nothing when the user id is empty, so moving the clearing
            // above these calls would lose the alert file.
            SavePreferences();
            m_objUserPrivilegesInfo.Cleanup();
            CCommonFunctions.m_objUserPrivilegesHash = null;
            if (m_objControlBCastMonitor != null)
            {
                m_objControlBCastMonitor.Clear();
            }

            if (m_objStrategyBCastMonitor != null)
            {
                m_objStrategyBCastMonitor.Clear();
                m_nQMIndexCode = 0;
            }

            // A failure in any of these writes is only logged, and the teardown goes on.
            if (-1 == WriteWorkSpaceHistory())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " DeInitialiseConnection()", " WriteWorkSpaceHistory() Failed.", EXCEPTION);
            }
            m_objWSPHistoryHash.Clear();

            // Clear FullScreen HashTable
            m_objFullScreenHasTable.Clear();

            // The alert and news-popup menu checks are reset together with their flags, so the
            // next session starts with both off.
            if (m_bShowAlerts)
            {
                m_MenuItemSetAlertsON.Checked = false;
                m_bShowAlerts = false;
            }

            if (m_objHashTableAlertData != null)
            {
                if (-1 == WriteAlertData(m_objHashTableAlertData))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " DeInitialiseConnection()", " WriteAlertData() Failed.", EXCEPTION);
                }
                // The broadcast-key table is cleared only when the alert table exists.
                m_objHashAlertBCastKeys.Clear();
            }

            // News headline settings are written when either of the two news configuration tables
            // exists.
            if ((CCommonFunctions.m_objHashNewsConfigRecords != null) || (CCommonFunctions.m_objHashEconNewsConfigRecords != null))
            {
                if (-1 == WriteNewsHeadlineConfig())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                        " DeInitialiseConnection()", " WriteNewsHeadlineConfig() Failed.", EXCEPTION);
                }
            }

            if (-1 == WriteAlertHistory())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " DeInitialiseConnection()", " WriteAlertHistory() Failed.", EXCEPTION);
            }
            m_objHashTableAlertHistory.Clear();

            if (m_bShowNewsPopup)
            {
                m_MenuItemSetPopupON.Checked = false;
                m_bShowNewsPopup = false;
            }

            if (-1 == WriteAlertHistoryForNews())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    " DeInitialiseConnection()", " WriteAlertHistoryForNews() Failed.", EXCEPTION);
            }
            m_objHashTableAlertHistoryNews.Clear();

            // Delete the Time and Sales Key present in m_objHashTimeNSalesKeyInfo
            if (m_objHashTimeNSalesKeyInfo.Count > 0)
            {
                    Hashtable l_hashTable = (Hashtable)m_objHashTimeNSalesKeyInfo.Clone();

                    // We are cloning to avoid HashTable write conflict as ProcessTimeNSellsBCastDeleteKey
                    // will delete the record in  m_objHashTimeNSalesKeyInfo
                    foreach (String l_strKey in l_hashTable.Keys)
                    {
                        // Each key is passed to ProcessTimeNSellsBCastDeleteKey, which also
                        // removes it from the original table, leaving m_objHashTimeNSalesKeyInfo
                        // empty once the loop ends.
                        ProcessTimeNSellsBCastDeleteKey(l_strKey);
                    }
            }
            if (null != m_objMarketDepthKeyInfoHashTable)
                m_objMarketDepthKeyInfoHashTable.Clear();

            m_strUserId = "";
            // Puts the menus into the logged-off layout, with Login or Log Off chosen by
            // m_nShowLoginErrorResponse.
            EnableLoginConfiguration(true);
            m_objLorvaDexToolBar.LogIn = false;
            m_StatBarPanelLogin.Text = "";
            m_MenuItemLiveSupport.Enabled = true;
            m_StatBarPanelLogin.BorderStyle = Border3DStyle.Adjust;
            m_StatBarPanelTime.Text = "";
            m_ProgressBarStatus.Visible = false;
            ClearTicker();
            m_objLorvaDexToolBar.ResetAllControlToOriginalState();
            m_ToolStripTickerTools.Visible = false;
            m_ToolStripModuleListTools.Visible = false;
            m_ToolStripQuickWatch.Visible = false;
            m_ToolStripIndexWatch.Visible = false;
            m_ToolStripChartTools.Visible = false;
            m_ToolStripTimeWatch.Visible = false;
            m_ToolStripNewsTickerTools.Visible = false;
            m_MenuItemTicker.Checked = false;
            // Unticked, as the bar's own menu does (CMDITerminalApp.CommodityLMEAndCorporateMenus.cs): its keys are forgotten (nothing is sent while the log-off
            // is under way), so that the next log-on's ArrangeToolBars ticks it again and subscribes its indices anew.
            m_MenuItemIndexWatch.Checked = false;
            m_ToolStripMenuItemNewsTicker.Checked = false;
            m_MenuItemFile.Enabled = true;
            m_MenuItemTools.Enabled = true;
            // Resetting this to 0 means that during the next login RequestTimeOut treats the UI as
            // not yet initialised and may close the initialising form on a timeout.
            m_nUIInitializationStatus = 0;
            m_fullScreenToolStripMenuItem.Checked = false;
            m_bFullScrrenStatus = false;
            m_objhashtableLinkedFormsObj.Clear();

            m_ToolStripMenuItemPasteObject.Visible = false;

            if (null != m_objHashforMappedCategoryAndFilter)
                m_objHashforMappedCategoryAndFilter.Clear();

            CListViewControl.m_objDragItemData = null;

            // These are the same time-zone resets as in the early-return path, so both paths leave
            // the shared values at 0 and empty.
            CCommonConstants.LORVADEX_TIME_ZONE_OFFSET = 0;
            CCommonConstants.LORVADEX_TIMEZONE_OFFSET_IN_HHMM_FORMAT = "";
            CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = 0;
            CCommonConstants.m_nTimeZone = 0;
            CCommonConstants.m_strSeletedTimeZone = "";
            DeIntializeSpreadApp();
            DeIntializeCustomIndexApp();
        }

        /// <summary>
        /// Cleans up all the Info class.
        /// </summary>
        private void CleanUpInfo()
        {
            // Each block releases one exchange's data only when IsUserPrivilegesAllowed returns 1
            // for at least one of the privileges listed and the data object is not null. This
            // depends on the user's privileges still being available when the method runs.
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NSECOM_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.BSE_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objBSEDataInfo != null)
                {
                    m_objBSEDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.COMEX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objCOMEXDataInfo != null)
                {
                    m_objCOMEXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.MCX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.MCX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX)))
            {
                if (m_objMCXDataInfo != null)
                {
                    m_objMCXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NCDEX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NCDEX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX)))
            {
                if (m_objNCDEXDataInfo != null)
                {
                    m_objNCDEXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                   IsUserPrivilegesAllowed(CCommonConstants.NYMEX_EXCHANGE_INDEX,
                           CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objNYMEXDataInfo != null)
                {
                    m_objNYMEXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NSE_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NSE_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX))
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NSE_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAPQUOTE_AND_TOUCHLINE_PRIVILEGES_INDEX))
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.NSE_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_NSE_NFO_SNAP_QUOTE_PRIVILEGES_INDEX)))
            {
                if (m_objNSEDataInfo != null)
                {
                    m_objNSEDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.PRECIOUS_METAL_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objPRECIOUSMETALDataInfo != null)
                {
                    m_objPRECIOUSMETALDataInfo.CleanUp();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.FOREX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.FOREX_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX))
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.FOREX_EXCHANGE_INDEX, 3)))
            {
                if (m_objIntlFOREXDataInfo != null)
                {
                    m_objIntlFOREXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.LME_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.LME_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX))
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.LME_EXCHANGE_INDEX, 3)))
            {
                if (m_objLMEDataInfo != null)
                {
                    m_objLMEDataInfo.CleanUp();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.TP_CONTRIBUTORS_EXCHANGE_INDEX,
                   CCommonConstants.TP_CONTRIBUTORS_INDIVIDUAL_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.TP_CONTRIBUTORS_EXCHANGE_INDEX,
                   CCommonConstants.TP_CONTRIBUTORS_ALL_PRIVILEGES_INDEX))
                      || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.TP_CONTRIBUTORS_EXCHANGE_INDEX,
                   CCommonConstants.TP_CONTRIBUTORS_GROUP_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.TP_CONTRIBUTORS_EXCHANGE_INDEX,
                   CCommonConstants.TP_CONTRIBUTORS_SNAPONLY_PRIVILEGES_INDEX)
                    || (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.TP_CONTRIBUTORS_EXCHANGE_INDEX,
                   CCommonConstants.TP_CONTRIBUTORS_TICKERONLY_PRIVILEGES_INDEX)))))
            {
                if (m_objTPContributorsDataInfo != null)
                {
                    m_objTPContributorsDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.MCX_SX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objMCXSEDataInfo != null)
                {
                    m_objMCXSEDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.MONEYMARKET_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objMoneyMarketDataInfo != null)
                {
                    m_objMoneyMarketDataInfo.CleanUp();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.ICEX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objNCXDataInfo != null)
                {
                    m_objNCXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX, 6)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX, 5)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX, 3)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX, 7)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.
                IsUserPrivilegesAllowed(CCommonConstants.CCIL_EXCHANGE_INDEX, 4))
            {
                if (m_objCCILDataInfo != null)
                {
                    m_objCCILDataInfo.CleanUp();
                }
            }

            // Privileges on exchange index 6 decide whether the file at m_strDJNewsFilePath is
            // deleted; the file is removed only if it exists.
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(6, CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(6, CCommonConstants.COMMON_SNAP_QUOTE_PRIVILEGES_INDEX))
            {
                if (File.Exists(m_strDJNewsFilePath))
                {
                    File.Delete(m_strDJNewsFilePath);
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.UI_FIMM_EXCHANGE_INDEX,
                                        CCommonConstants.COMMON_CLIENT_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.UI_FIMM_EXCHANGE_INDEX,
                                        CCommonConstants.COMMON_FOREXMETALS_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.UI_FIMM_EXCHANGE_INDEX,
                                        CCommonConstants.COMMON_MIDCONTRACTS_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.UI_FIMM_EXCHANGE_INDEX,
                                        CCommonConstants.COMMON_CONTRACTS_PRIVILEGES_INDEX)
                || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.UI_FIMM_EXCHANGE_INDEX,
                                        CCommonConstants.COMMON_DUAL_SELL_PRIVILEGES_INDEX))
            {
                if (m_objTullettDataInfo != null)
                {
                    m_objTullettDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.SGX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objSGXDataInfo != null)
                {
                    m_objSGXDataInfo.CleanUp();
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.GENERAL_FEED_INDEX, 5)
                || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.GENERAL_FEED_INDEX,
                                        CCommonConstants.COMMON_SNAPQUOTE_AND_TOUCHLINE_PRIVILEGES_INDEX))
            {
                if (m_objGeneralFeedDataInfo != null)
                {
                    m_objGeneralFeedDataInfo.CleanUp();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.ICE_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objICEDataInfo != null)
                {
                    m_objICEDataInfo.CleanUp();
                }
            }
            // The ICE blocks are independent of each other, so a user holding several ICE
            // privileges gets each matching cleanup on the same object.
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.ICE_EXCHANGE_INDEX,
                            CCommonConstants.ICE_COMMODITY_PRIVILEGES_INDEX))
            {
                if (m_objICEDataInfo != null)
                {
                    m_objICEDataInfo.CleanupCommodity();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.ICE_EXCHANGE_INDEX,
                            CCommonConstants.ICE_EUROPEFAO_PRIVILEGES_INDEX))
            {
                if (m_objICEDataInfo != null)
                {
                    m_objICEDataInfo.CleanupEUROPEFAO();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.ICE_EXCHANGE_INDEX,
                            CCommonConstants.ICE_EUROPECOMM_PRIVILEGES_INDEX))
            {
                if (m_objICEDataInfo != null)
                {
                    m_objICEDataInfo.CleanupEUROPECommodity();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
            IsUserPrivilegesAllowed(CCommonConstants.NMCE_EXCHANGE_INDEX,
                    CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objNMCEDataInfo != null)
                {
                    m_objNMCEDataInfo.CleanUp();
                }
            }

            // Privileges 1 and 2 on exchange index 48 each select their own cleanup on
            // m_objCBOTDataInfo; both run when both are held.
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(48, 1))
            {
                if (m_objCBOTDataInfo != null)
                {
                    m_objCBOTDataInfo.CleanUpFXIDX();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(48, 2))
            {
                if (m_objCBOTDataInfo != null)
                {
                    m_objCBOTDataInfo.CleanUpCommodity();
                }
            }
            // This cleanup, and the spread-symbol and custom-index cleanups below, run whenever
            // the object exists, without any privilege check.
            if (m_objGlobalDataInfo != null)
            {
                m_objGlobalDataInfo.CleanUPIntlContributroMaster();
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.CME_EXCHANGE_INDEX,
                            CCommonConstants.CME_FX_AGRI_PRIVILEGES_INDEX))
            {
                if (m_objCMEDataInfo != null)
                {
                    m_objCMEDataInfo.CleanupCMECURFAO();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.CME_EXCHANGE_INDEX,
                            CCommonConstants.CME_IRD_PRIVILEGES_INDEX))
            {
                if (m_objCMEDataInfo != null)
                {
                    m_objCMEDataInfo.CleanUpCURIRD();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.BURSA_MALAYSIA_INDEX,
                            CCommonConstants.COMMON_BOARD_1))
            {
                if (m_objBURSAMALAYSIADataInfo != null)
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYFAO();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.BURSA_MALAYSIA_INDEX,
                            CCommonConstants.COMMON_BOARD_2))
            {
                if (m_objBURSAMALAYSIADataInfo != null)
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYSPREAD();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.BURSA_MALAYSIA_INDEX,
                            CCommonConstants.COMMON_BOARD_3))
            {
                if (m_objBURSAMALAYSIADataInfo != null)
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALFAO();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.BURSA_MALAYSIA_INDEX,
                            CCommonConstants.COMMON_BOARD_4))
            {
                if (m_objBURSAMALAYSIADataInfo != null)
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALSPREAD();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.SMX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objSMXDataInfo != null)
                {
                    m_objSMXDataInfo.CleanupSMX();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.DGCX_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objDGCXDataInfo != null)
                {
                    m_objDGCXDataInfo.CleanupDGCX();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.INSURANCE_MARKET_EXCHANGE_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objInsuranceDataInfo != null)
                {
                    m_objInsuranceDataInfo.CleanUpInsuranceTouchline();
                    m_objInsuranceDataInfo.CleanUpInsuranceScripInfo();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                    IsUserPrivilegesAllowed(CCommonConstants.MUTUALFUND_INDEX,
                            CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objMutualFundDataInfo != null)
                {
                    m_objMutualFundDataInfo.CleanUpMFTouchline();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                   IsUserPrivilegesAllowed(55,
                           CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objGBOTDataInfo != null)
                {
                    m_objGBOTDataInfo.CleanupGBOT();
                }
            }
            if (1 == m_objUserPrivilegesInfo.
                   IsUserPrivilegesAllowed(CCommonConstants.BFX_EXCHANGE_INDEX,
                           CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objBFXDataInfo != null)
                {
                    m_objBFXDataInfo.CleanupBFX();
                }
            }

            if (m_objSpreadSymbolDataInfo != null)
            {
                m_objSpreadSymbolDataInfo.CleanUp();
            }

            if (m_objCustomIndexDataInfo != null)
            {
                m_objCustomIndexDataInfo.CleanUp();
            }

            if (1 == m_objUserPrivilegesInfo.
                   IsUserPrivilegesAllowed(CCommonConstants.CSE_EXCHANGE_INDEX,
                           CCommonConstants.COMMON_QUOTE_PRIVILEGES_INDEX))
            {
                if (m_objCSEDataInfo != null)
                {
                    m_objCSEDataInfo.CleanUp();
                }
            }
           
    }


        /// <summary>
        /// Deinitialises the Connection.
        /// </summary>
        private void DeInitialiseConnection()
        {
            // With a log-off status of 0, only the connection is dropped: the keep-alive timer
            // stops, the interface is cleaned up, login status is reset and reconnection is
            // started. The result of StartReconnection is not acted on.
            if (m_nLogOffRequestStatus == 0)
            {
                m_objKeepAliveTimer.Stop();
                CleanupCommCliInterface();
                m_nLoginStatus = 0;
                m_objCommCliInterfaceInfo.RestLoginStatus();
                if (-1 == StartReconnection())
                {
                }
                return;
            }

            // The temporary report folder and the per-exchange data are released first, then the
            // alert and chart tables, which are cleared only when they exist.
            DeleteRBITempFolder();

            CleanUpInfo();
            if (m_objAlertInfoHashTable != null)
            {
                m_objAlertInfoHashTable.Clear();
                m_objHashAlertMsgType.Clear();
            }

            if (m_objChartInfoHashTable != null)
            {
                m_objChartInfoHashTable.Clear();
            }
            if (m_objGetQuoteChartInfoTable != null)
            {
                m_objGetQuoteChartInfoTable.Clear();
            }

            // Both timers are stopped before the communication interface is cleaned up.
            m_objKeepAliveTimer.Stop();
            m_objChartTimer.Stop();
            m_IndexToolBarHashInfo.Clear();
            CloseRefreshTimer();
            CleanupCommCliInterface();
            // Storing 1 makes the next EnableLoginConfiguration(true) enable Login and disable Log
            // Off.
            m_nShowLoginErrorResponse = 1;
            m_nLoginStatus = 0;
            m_objCommCliInterfaceInfo.ResetClientInterfaceInfo();
            ClearWorkSpaceHistory();
            m_StatBarPanelLogin.Visible = false;
            m_statWorkSpaceName.Visible = false;
            // The blank label fills the bar except for 40 and the live-support label. The login
            // colour label gets what is left after 20 more. For example, with a bar width of 800
            // and a live-support width of 100, the blank label is 660 and the colour label is 800
            // - 660 - 20 - 100 = 20.
            m_statusBlankLabel.Width = m_StatBar.Width - 40
                                                 - m_ToolStripLabelLiveSupport.Width;
            m_statusLoginColor.Width = m_StatBar.Width - m_statusBlankLabel.Width - 20
                                                 - m_ToolStripLabelLiveSupport.Width; //20 -- width of the two
                                                                                      //toolStreseparto
            m_statusLoginColor.BackgroundImage = Properties.Resources.StatusLogOff;
            m_objhashtableLinkedFormsObj.Clear();
            m_objGlobalDataInfo.CleanupContractMasterInfo();
            ResetDownLoadAsyncVariables();
            m_objHashAppliedBCastKeys.Clear();

            // m_nLoginStatus was set to 0 above, so the registry settings are reloaded here. A
            // failure is only logged.
            if (m_nLoginStatus == 0)
            {
                if (-1 == LoadRegistrySettings())
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "m_objCClientConfiguration_m_eventInitializeTerminalApp()",
                            "LoadRegistrySettings() Failed.", EXCEPTION);
                }
            }

        }

        /// <summary>
        /// Deletes each file in &lt;startup path&gt;\TempRBIReport and then the folder itself. The
        /// trailing backslash is stripped first; for example, "...\TempRBIReport\" becomes
        /// "...\TempRBIReport". Directory.Delete here is not recursive, so a subfolder makes it
        /// throw. The exception is logged, and files already deleted stay deleted.
        /// </summary>
        private void DeleteRBITempFolder()
        {
            string l_strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempRBIReport\\";
            if (Directory.Exists(l_strDir))
            {
                try
                {
                    DirectoryInfo l_objDirInfo = new DirectoryInfo(l_strDir);
                    FileInfo[] l_objFileInfo = l_objDirInfo.GetFiles();
                    foreach (FileInfo l_objFile in l_objFileInfo)
                    {
                        l_objFile.Delete();
                    }
                    l_strDir = l_strDir.Remove(l_strDir.LastIndexOf("\\"));
                    Directory.Delete(l_strDir);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DeleteRBITempFolder failed", ex.Message, EXCEPTION);
                }
            }
        }


        #endregion Login Related

        #region Did Clean Up

        /// <summary>
        /// Clean Up
        /// </summary>
        private void CleanUp()
        {
            // The 512-character buffer is passed to the zlib object's DeInitialise; its contents
            // are not read afterwards.
            StringBuilder lp_strMessage = new StringBuilder(512);
            if (m_objjZlib != null)
            {
                m_objjZlib.DeInitialise(lp_strMessage);
            }
            CleanupCommCliInterface();
            m_objMarketDepthKeyInfoHashTable.Clear();
            m_objChartInfoHashTable.Clear();
            CleanUpNewsAttachments();
            CleanUpResearchReportsAttachments();
            CleanUpBSEAnnouncementsAttachments();
            // The news thread and plug-in interface singletons are shut down after the
            // communication interface and attachments are released.
            SingleTonNewsThread.GetObjSingleTonNewsThread().DeInitialise();
            SingleTonPlugInInterfaceThread.GetObjSingleTonPlugInInterfaceThread().DeInitialisePlugInInterface();

            try
            {
                // The consumer thread is aborted only if it was created. Any exception from Abort
                // is logged, and the rest of the cleanup still runs.
                if (consumerThread != null)
                    consumerThread.Abort();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUp()",
                   "Error while aborting cosumer thread " + exp.Message, EXCEPTION);
            }

            try
            {
                Process[] p;
                // Only EXCEL processes whose id matches m_nExcelProcessId or
                // frmUIBase.m_nProcessID are killed; other Excel instances are left running. An
                // exception, for example from a process that has already exited, is logged and
                // ends the loop.
                p = Process.GetProcessesByName("EXCEL");
                foreach (Process proc in p)
                {
                    if ((m_nExcelProcessId == proc.Id || TickerPlant_UI.frmUIBase.m_nProcessID == proc.Id))
                    {
                        proc.Kill();
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUp()",
                   "Error while Killing Excel Component as " + exp.Message, EXCEPTION);
            }

            // The server object is disposed last, and only if it was created.
            if (null != server)
                server.Dispose();

        }
        #endregion Did Clean Up

        #endregion Private Methods.
    }
}
