/*
 * The Download Masters menu item runs the master-data download on a BackgroundWorker while a
 * topmost pop-up is shown. m_bIsDownloadInProgress and the disabled menu item stop a second
 * download from starting while one runs. DoWork runs the time-info and credentials download, then
 * DownloadMasters, then DownloadMastersAsync, logging each failure and carrying on.
 * RunWorkerCompleted then runs on the UI thread: it logs a cancel or an error, sorts the five
 * symbol-description lists, closes the pop-up and re-arms the menu. A separate helper sets or
 * clears the Ctrl+function-key shortcuts on six menu items.
 */
#region Name Space
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using TickerPlant_Common;
#endregion


namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        #region Mother
        private void m_MenuItemdownloadMasters_Click(object sender, EventArgs e)
        {
            // A click while a download is running does nothing and gives the user no message.
            if (m_bIsDownloadInProgress)
            {
                return;
            }
            // A new pop-up is made on each started download and kept in a field so that
            // RunWorkerCompleted can close it.
            m_objFrmDownloadPopUp = new TickerPlant_UI.CFrmDownloadPopUp();
            m_objFrmDownloadPopUp.StartPosition = FormStartPosition.CenterParent;
            // The worker is a local, so the handlers reach shared state only through fields and
            // CCommonFunctions statics.
            System.ComponentModel.BackgroundWorker l_objDownloadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            l_objDownloadBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(l_objDownloadBackgroundWorker_RunWorkerCompleted);
            l_objDownloadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(l_objDownloadBackgroundWorker_DoWork);
            // The worker starts before the pop-up is shown. The lists are sorted on the UI thread
            // in RunWorkerCompleted, once DoWork has finished filling them.
            m_bIsDownloadInProgress = true;
            m_MenuItemdownloadMasters.Enabled = false;
            l_objDownloadBackgroundWorker.RunWorkerAsync();
            m_objFrmDownloadPopUp.TopMost = true;
            m_objFrmDownloadPopUp.Show();
           

        }
        /// <summary>
        /// Runs on a thread-pool thread. The busy flag and the menu state are set by the click
        /// handler on the UI thread before the worker starts.
        /// </summary>
        private void l_objDownloadBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // This flag stays true for the whole download; it is cleared at the end of DoWork and
            // again in RunWorkerCompleted.
            CCommonFunctions.DownloadByUser = true;

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "Down Load Masters starts", "  .", 1);

            // A failure here is only logged; DownloadMasters still runs afterwards.
            if (-1 == DownloadNReadTimeInfoCredentials())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DownloadMasters()", " DownloadNReadTimeInfoCredentials() Failed.", 1);              
            }

            if (-1 == DownloadMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " DownloadMasters() Failed.", 1);
                // The result is false only when DownloadMasters fails; otherwise it is left unset.
                e.Result = false;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "Down Load Masters Ends", "  .", 1);

            // This runs after the "Ends" log entry, still on the worker thread; its failure is
            // logged with the same text as a DownloadMasters failure.
            if (-1 == DownloadMastersAsync())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PostLogonProcess()", " DownloadMasters() Failed.", 1);
            }
            // The busy flag and the menu item are reset in RunWorkerCompleted on the UI thread.
            CCommonFunctions.DownloadByUser = false;

        }
        private void l_objDownloadBackgroundWorker_RunWorkerCompleted(object  sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {


            // CancelDownload is a shared flag; clearing it after logging means the next download
            // does not start out cancelled.
            if (CCommonFunctions.CancelDownload)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "Downloaded Cancelled by User.", 15);
                CCommonFunctions.CancelDownload = false;
            }
            
            // e.Error is set when DoWork threw. Only its message is logged, and the sorting and
            // reset below still run, so the menu is re-enabled even after a failed download.
            if (e.Error != null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", e.Error.Message, 1);
            }
            // The lists are sorted after an error or a cancel too, so they are ordered whatever
            // DoWork managed to load.
            CCommonFunctions.m_objSymbolDescrAllEquity.Sort();
            CCommonFunctions.m_objSymbolDescrAllCommodity.Sort();
            CCommonFunctions.m_objSymbolDescrAllForex.Sort();
            CCommonFunctions.m_objSymbolDescrAllInsurance.Sort();
            CCommonFunctions.m_objSymbolDescrAllMutualFund.Sort();

            m_objFrmDownloadPopUp.Close();
            CCommonFunctions.DownloadByUser = false;
            m_MenuItemdownloadMasters.Enabled = true;
            // The busy flag is cleared last, so a new download cannot start until the lists are
            // sorted and the pop-up is closed.
            m_bIsDownloadInProgress = false;

        }
        #endregion

        #region Public Members
        #endregion

        /// <summary>
        /// True assigns Ctrl+F6 to Index Watch, Ctrl+F4 to Quick Watch, Ctrl+F2 to the module list,
        /// Ctrl+F12 to full screen, Ctrl+F5 to Ticker and Ctrl+F7 to User Status. False sets all
        /// six to Keys.None, so those key combinations no longer trigger the items.
        /// </summary>
        private void EnableDisableToolbarShortcuts(bool f_bEnable)
        {
            if (f_bEnable)
            {
                m_MenuItemIndexWatch.ShortcutKeys = Keys.F6 | Keys.Control;
                m_MenuItemQuickWatch.ShortcutKeys = Keys.F4 | Keys.Control;
                m_MenuItemModuleListToolBar.ShortcutKeys = Keys.F2 | Keys.Control;
                m_fullScreenToolStripMenuItem.ShortcutKeys = Keys.F12 | Keys.Control;
                m_MenuItemTicker.ShortcutKeys = Keys.F5 | Keys.Control;
                m_MenuItemUserStatus.ShortcutKeys = Keys.F7 | Keys.Control;

            }
            else
            {
                m_MenuItemIndexWatch.ShortcutKeys = Keys.None;
                m_MenuItemQuickWatch.ShortcutKeys = Keys.None;
                m_MenuItemModuleListToolBar.ShortcutKeys = Keys.None;
                m_fullScreenToolStripMenuItem.ShortcutKeys = Keys.None;
                m_MenuItemTicker.ShortcutKeys = Keys.None;
                m_MenuItemUserStatus.ShortcutKeys = Keys.None;

            } 

        }


    }
}
