/*
 * Shows the profile names available for one view type and lets the user apply or modify one of
 * them. For the saved views (Market Watch, Ticker, Bulk Deal, Market Eye), the names come from
 * files in a per-user portfolio folder, and a file is listed only if it parses as XML. For the
 * predefined views, the names come from callbacks that the owner answers by filling an ArrayList,
 * and these entries are marked with '#' and an exchange suffix. Apply checks the chosen file
 * again, then raises m_eventFilteredProfileProcess and closes the form. Subscribers must attach
 * before the form loads, because Load raises the callbacks and the menu-window event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections;

// Common Files.
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmFilteredMarketWatch : Form
    {
        #region DECLARATIONS
        /// <summary>
        /// Used as the source name for every CErrorLog entry written by this form.
        /// </summary>
        public const string TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH = "FrmFilteredMarketWatch.cs";
        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
        /// <summary>
        /// This is the startup path plus the user id, once the constructor has got past the
        /// null-user check.
        /// </summary>
        private string m_strUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        /// <summary>
        /// This stays equal to the startup path for the predefined view types and for any view type
        /// not matched in the constructor. LoadListBox relies on that equality to list nothing.
        /// </summary>
        private string m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strUserId;
        private string m_strViewType;

        #endregion
        #region EVENTS
        /// <summary>
        /// Raised by Apply (and by a double-click in the list) with the selected name and the view
        /// type. When the double-click path raises it, the EventArgs argument is null.
        /// </summary>
        public delegate void m_objFilteredProfileProcess(string f_strProfileName, System.EventArgs e, string f_strViewType);
        public event m_objFilteredProfileProcess m_eventFilteredProfileProcess;
        /// <summary>
        /// Raised by Modify with the selected name. That name is null when nothing is selected.
        /// </summary>
        public delegate void m_objModifyProfile(string f_strProfileName, System.EventArgs e, string f_strViewType);
        public event m_objModifyProfile m_eventModifyProfile;
        /// <summary>
        /// Raised with true when the form loads and with false when it closes, so the owner can
        /// track whether this window is open.
        /// </summary>
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
        /// <summary>
        /// Each of these callbacks receives an empty ArrayList, which the subscriber fills with
        /// index names. An unsubscribed callback simply adds no entries.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public delegate void m_objGetDEBENTUREIndexNames(ArrayList f_ArrayListDEBENTUREIndexMaster);
        public event m_objGetDEBENTUREIndexNames m_eventGetDEBENTUREIndexNames;
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        public delegate void m_objGetMCXIndexNames(ArrayList f_ArrayListMCXEQIndexMaster);
        public event m_objGetMCXIndexNames m_eventGetMCXIndexNames;
        public delegate void m_objGetNCDEXIndexNames(ArrayList f_ArrayListNCDEXIndexMaster);
        public event m_objGetNCDEXIndexNames m_eventGetNCDEXIndexNames;
        public delegate void m_objIndexWatchFilteredProfileProcess(string f_strProfileName, System.EventArgs e, string f_strViewType);
        public event m_objIndexWatchFilteredProfileProcess m_eventIndexWatchFilteredProfileProcess;
        #endregion

        /// <summary>
        /// The view type string picks the window title and the portfolio subfolder. It is stored
        /// before the null-user check, so Load still branches on it even if the constructor returns
        /// early.
        /// </summary>
        public CFrmFilteredMarketWatch(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strViewType)
        {
            InitializeComponent();

            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_strViewType = f_strViewType;

            // On a null user id the constructor returns at once. The title, icon and both paths
            // keep their defaults, so a non-predefined view then lists nothing.
            if (f_stInfoFeedUserLogOnResponse.UserId == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH, "CFrmFilteredMarketWatch()", "User ID is Null .", 3);
                return;
            }
            // The user id can carry trailing null characters, which are stripped so it can be used
            // as a folder name.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);

             if (m_strViewType == "Market Watch")
            {
                this.Text = "Market Watch Profile";
                // For example, user "U1" gives the path startup\U1\Portfolio\Market Watch.
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio" + "\\Market Watch";
            }
            else if (m_strViewType == "Ticker")
            {
                this.Text = "Ticker Profile";
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio" + "\\Ticker";
            }
            else if (m_strViewType == "Predefined Market Watch")
            {
                // None of the predefined types change the folder path, because their names are not
                // read from files.
                this.Text = "Predefined Market Watch Profile";
            }
            else if (m_strViewType == "Bulk Deal")
            {
                this.Text = "Bulk Deal Profile";
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio" + "\\Bulk Deal";
            }
            else if (m_strViewType == "Market Eye")
            {
                this.Text = "Market Eye Profile";
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio" + "\\Market Eye";
            }
            else if (m_strViewType == "Predefined Bulk Deal")
            {
                this.Text = "Predefined Bulk Deal Profile";
            }
            else if (m_strViewType == "Predefined Market Eye")
            {
                this.Text = "Predefined Market Eye";
            }
            m_strUserPath = m_strUserPath + "\\" + m_strUserId;

            this.Icon = CCommonFunctions.GetIcon();
        }

        #region PROCEDURES

        /// <summary>
        /// Predefined views build the list from the index-name callbacks. All other views read
        /// profile files through LoadListBox.
        /// </summary>
        private void CFrmFilteredMarketWatch_Load(object sender, EventArgs e)
        {
            bool l_blnBSEMasterLoaded = false;
            bool l_blnNSEMasterLoaded = false;

            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }

            // Predefined profiles are not files, so Modify is disabled for them.
            if (m_strViewType == "Predefined Market Watch" || m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
            {
                m_BtnModify.Enabled = false;

                if (m_eventGetGarnoTecNames != null)
                {
                    ArrayList l_ArrayListBSEEQIndexMaster = new ArrayList();
                    // For Predefined Bulk Deal and Predefined Market Eye, a result of 1 from
                    // IsDelayExists(3, 1) skips the fetch, so this exchange adds no entries.
                    // Predefined Market Watch always fetches.
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(3, 1))
                        {
                            l_blnBSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnBSEMasterLoaded)
                    {
                        m_eventGetGarnoTecNames(l_ArrayListBSEEQIndexMaster);
                    }
                    l_ArrayListBSEEQIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListBSEEQIndexMaster.Count; n_intCnt++)
                    {
                        // Each name X from this callback is listed as "#X.B". Apply and Modify
                        // pass that full text on to the handlers.
                        m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListBSEEQIndexMaster[n_intCnt]) + ".B"));
                    }
                }

                if (m_eventGetNSEIndexNames != null)
                {
                    ArrayList l_ArrayListNSEEQIndexMaster = new ArrayList();
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(4, 1))
                        {
                            l_blnNSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnNSEMasterLoaded)
                    {
                        m_eventGetNSEIndexNames(l_ArrayListNSEEQIndexMaster);
                    }
                    l_ArrayListNSEEQIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListNSEEQIndexMaster.Count; n_intCnt++)
                    {
                        // For Predefined Bulk Deal and Predefined Market Eye, the three NSE FUT
                        // NEAR/NEXT/FAR entries are dropped. Predefined Market Watch keeps them.
                        if (((m_strViewType == "Predefined Bulk Deal") || (m_strViewType == "Predefined Market Eye")) && ((Convert.ToString(l_ArrayListNSEEQIndexMaster[n_intCnt]) == "NSE FUT NEAR") || (Convert.ToString(l_ArrayListNSEEQIndexMaster[n_intCnt]) == "NSE FUT NEXT") || (Convert.ToString(l_ArrayListNSEEQIndexMaster[n_intCnt]) == "NSE FUT FAR")))
                        {
                        }
                        else
                        {
                            m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListNSEEQIndexMaster[n_intCnt]) + ".N"));
                        }
                    }
                }

                // These entries get the same ".N" suffix as the NSE block above, and their fetch
                // is gated by the same IsDelayExists(4, 1) check.
                if (m_eventGetDEBENTUREIndexNames != null)
                {
                    ArrayList l_ArrayListDEBENTUREIndexMaster = new ArrayList();
                    l_blnNSEMasterLoaded = false;
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(4, 1))
                        {
                            // This reuses the NSE flag, and the MCX and NCDEX blocks below set the
                            // same flag. Each block clears it first, so only its own check decides
                            // whether its fetch is skipped.
                            l_blnNSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnNSEMasterLoaded)
                    {
                        m_eventGetDEBENTUREIndexNames(l_ArrayListDEBENTUREIndexMaster);
                    }
                    l_ArrayListDEBENTUREIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListDEBENTUREIndexMaster.Count; n_intCnt++)
                    {
                        m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListDEBENTUREIndexMaster[n_intCnt]) + ".N"));
                    }
                }

                if (m_eventGetMCXSEIndexNames != null)
                {
                    ArrayList l_ArrayListMCXSEEQIndexMaster = new ArrayList();
                    l_blnNSEMasterLoaded = false;
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(34, 3))
                        {
                            l_blnNSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnNSEMasterLoaded)
                    {
                        m_eventGetMCXSEIndexNames(l_ArrayListMCXSEEQIndexMaster);
                    }
                    l_ArrayListMCXSEEQIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListMCXSEEQIndexMaster.Count; n_intCnt++)
                    {
                        // This applies the same exclusion as the NSE block, here for the three MCX
                        // FUT entries, and the rest get ".SX".
                        if (((m_strViewType == "Predefined Bulk Deal") || (m_strViewType == "Predefined Market Eye")) && ((Convert.ToString(l_ArrayListMCXSEEQIndexMaster[n_intCnt]) == "MCX FUT NEAR") || (Convert.ToString(l_ArrayListMCXSEEQIndexMaster[n_intCnt]) == "MCX FUT NEXT") || (Convert.ToString(l_ArrayListMCXSEEQIndexMaster[n_intCnt]) == "MCX FUT FAR")))
                        {
                        }
                        else
                        {
                            m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListMCXSEEQIndexMaster[n_intCnt]) + ".SX"));
                        }

                    }
                }

                if (m_eventGetMCXIndexNames != null)
                {
                    ArrayList l_ArrayListMCXEQIndexMaster = new ArrayList();
                    l_blnNSEMasterLoaded = false;
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(2, 1))
                        {
                            l_blnNSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnNSEMasterLoaded)
                    {

                        m_eventGetMCXIndexNames(l_ArrayListMCXEQIndexMaster);
                    }
                    l_ArrayListMCXEQIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListMCXEQIndexMaster.Count; n_intCnt++)
                    {
                        // MCX and NCDEX names get the '#' prefix but no exchange suffix.
                        m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListMCXEQIndexMaster[n_intCnt])));
                    }
                }

                if (m_eventGetNCDEXIndexNames != null)
                {
                    ArrayList l_ArrayListNCDEXIndexMaster = new ArrayList();
                    l_blnNSEMasterLoaded = false;
                    if (m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
                    {
                        if (1 == CCommonFunctions.IsDelayExists(9, 1))
                        {
                            l_blnNSEMasterLoaded = true;
                        }
                    }
                    if (!l_blnNSEMasterLoaded)
                    {
                        m_eventGetNCDEXIndexNames(l_ArrayListNCDEXIndexMaster);
                    }
                    l_ArrayListNCDEXIndexMaster.Sort();
                    for (int n_intCnt = 0; n_intCnt < l_ArrayListNCDEXIndexMaster.Count; n_intCnt++)
                    {
                        m_ListBoxProfileName.Items.Add(('#' + Convert.ToString(l_ArrayListNCDEXIndexMaster[n_intCnt])));
                    }
                }

                // This selects the first entry so that Apply works without a click. The designer
                // sets the list box to Sorted, so this is the alphabetically first name.
                if (m_ListBoxProfileName.Items.Count > 0)
                {
                    m_ListBoxProfileName.SelectedIndex = 0;
                }
            }
            else
            {
                LoadListBox();
            }

            // This covers both branches: with no names at all, neither Apply nor Modify is usable.
            if (m_ListBoxProfileName.Items.Count < 1)
            {
                m_BtnApply.Enabled = false;
                m_BtnModify.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the list and refills it from the portfolio folder. It lists only the files whose
        /// contents parse as XML. The result is always 0.
        /// </summary>
        public short LoadListBox()
        {
            int l_intCount = 0;
            string[] ProfileName = null;
            string[] ProfileNAme = null;
            string ProfileN = "";
            string FileName = "";
            m_ListBoxProfileName.Items.Clear();

            XmlDocument xmlDocPort = new XmlDocument();
            bool Valid = false;
            // The folder may not exist yet if the user has saved no profile for this view. That
            // case returns with an empty list.
            if (!Directory.Exists(m_strPortFolioFolderPath))
            {
                return 0;
            }
            // This stops a view type with no subfolder from listing the files in the startup
            // folder itself.
            if (m_strPortFolioFolderPath == CCommonConstants.TERMINAL_APP_STARTUP_PATH)
            {
                return 0;
            }
            // The folder path is split into its parent and its last segment, and the segment
            // followed by \* is passed as the search pattern, so the search targets the files
            // inside the portfolio folder.
            foreach (string FileName1 in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
            {
                // The profile name is the file name up to its first dot. For example, ...\Market
                // Watch\Banks.xml gives "Banks", and My.Port.xml gives "My".
                ProfileName = FileName1.Split('\\');
                ProfileN = ProfileName[ProfileName.Length - 1];
                ProfileNAme = ProfileN.Split('.');
                FileName = ProfileNAme[0];

                try
                {
                    // The file is parsed only to check it; the loaded document is not used
                    // afterwards.
                    xmlDocPort.LoadXml(File.ReadAllText(FileName1));
                    Valid = true;
                }
                catch (XmlException e)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH, "LoadListBox()", e.Message, 3);
                    // A file that is not well-formed XML is deleted, so it will not appear on
                    // later loads either.
                    File.Delete(FileName1);
                    Valid = false;
                }
                catch (Exception e)
                {
                    // On other failures, such as a read error, the file is kept but left out of
                    // this list.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH, "LoadListBox()", e.Message, 3);
                    Valid = false;
                }
                if (Valid)
                {
                    m_ListBoxProfileName.Items.Add(FileName);
                    // The list is reset to its first entry after every add, so the final selection
                    // is the first name in sorted order, not the last file read.
                    m_ListBoxProfileName.SelectedIndex = 0;
                    l_intCount = l_intCount + 1;
                }

                // This runs once per file. When the folder has no files the loop body never runs,
                // and Load disables Modify because the list is empty.
                if (m_ListBoxProfileName.Items.Count <= 0)
                {
                    m_BtnModify.Enabled = false;
                }
                else
                {
                    m_BtnModify.Enabled = true;
                }
            }
            return 0;
        }

        /// <summary>
        /// Bound to Apply and called by a double-click on the list. Predefined entries are accepted
        /// as they are; saved profiles are re-checked on disk first.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            if (m_ListBoxProfileName.SelectedItem == null)
            {
                // The caption is the same for every view type.
                CTopMostMessageBox.Show("Please Select Profile", "Market Watch Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string l_strProfileName = (string)m_ListBoxProfileName.SelectedItem;

            bool l_blnProfileFound = false;
            if (m_strViewType == "Predefined Market Watch" || m_strViewType == "Predefined Bulk Deal" || m_strViewType == "Predefined Market Eye")
            {
                l_blnProfileFound = true;
            }
            else
            {
                XmlDocument xmlDocPort = new XmlDocument();
                string[] ProfileName = null;
                string[] ProfileNAme = null;
                string ProfileN = "";
                string FileName = "";
                // The folder is scanned again, so a file deleted or corrupted after the list was
                // filled is caught here.
                foreach (string FileName1 in System.IO.Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                {
                    ProfileName = FileName1.Split('\\');
                    ProfileN = ProfileName[ProfileName.Length - 1];
                    ProfileNAme = ProfileN.Split('.');
                    FileName = ProfileNAme[0];

                    // Several files can share a base name, for example A.xml and A.bak. Each one
                    // is parsed in turn, and the last one's result decides l_blnProfileFound.
                    if (FileName == l_strProfileName)
                    {
                        try
                        {
                            xmlDocPort.LoadXml(File.ReadAllText(FileName1));
                            l_blnProfileFound = true;
                        }
                        catch (XmlException ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH, "m_BtnOK_Click()", ex.Message, 3);
                            // A corrupt profile is deleted here, in the same way LoadListBox
                            // deletes one.
                            File.Delete(FileName1);

                            // The message is shown only for Market Watch, Ticker and ExcelWatch.
                            // Other view types delete the file silently.
                            if (m_strViewType == "Market Watch")
                            {
                                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (m_strViewType == "Ticker")
                            {
                                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "Ticker Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            if (m_strViewType == "ExcelWatch")
                            {
                                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "Excel Watch Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            m_ListBoxProfileName.Items.Remove(FileName);
                            l_blnProfileFound = false;
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_MARKET_WATCH, "m_BtnOK_Click()", ex.Message, 3);
                            l_blnProfileFound = false;
                        }
                    }
                }
            }

            // The form closes only if someone handles the event; with no subscriber it stays open
            // and nothing happens.
            if (l_blnProfileFound)
            {
                if (m_eventFilteredProfileProcess != null)
                {
                    m_eventFilteredProfileProcess(l_strProfileName, e, m_strViewType);
                    this.Close();
                }
            }
            else
            {
                // A name with no readable file on disk is removed from the list, so the user
                // cannot pick it again.
                if (m_ListBoxProfileName.Items.Count != 0)
                    m_ListBoxProfileName.Items.Remove(l_strProfileName);
            }
        }

        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_BtnModify_Click(object sender, EventArgs e)
        {
            // The value may be null when no item is selected; the handler receives it unchanged.
            string l_strProfileName = (string)m_ListBoxProfileName.SelectedItem;
            if (m_eventModifyProfile != null)
            {
                m_eventModifyProfile(l_strProfileName, e, m_strViewType);
            }
        }

        /// <summary>
        /// This pairs with the true sent from Load, so the owner sees the window as closed
        /// whichever way it was shut.
        /// </summary>
        private void CFrmFilteredMarketWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(false);
            }
        }

        private void m_ListBoxProfileName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click passes null for both sender and event args, so the profile handler
            // receives null EventArgs.
            m_BtnOK_Click(null, null);
        }

        private void CFrmFilteredMarketWatch_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape closes the form even while the list or a
            // button has focus.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        #endregion

    }
}
