/*
 * Keeps the main MDI form's Window, File and Market menus in step with the open windows, the
 * workspace folders and the saved portfolio folders, and reads or writes two small files: the
 * login file and the XML AppSettings.dat. The Window menu is rebuilt each time it drops down from
 * m_objMDIChildrenInZOrder, whose integer keys (counted from 1) give each window's tabbing
 * position. The click handler maps a menu position back to one of those keys, so the two handlers
 * depend on the same count of fixed items. Toolbar strips are placed once by ArrangeToolBars.
 * GetToolBarSequence records the positions of the toolbar-docked strips when the form is
 * minimized, and the LocationChanged handler puts them back there when it is restored. The two
 * WriteAppSettings overloads keep AppSettings.dat as an APPSETTINGS root holding one element per
 * setting, and each rebuilds the file from scratch when anything fails.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_CMOTSNews;
using TickerPlant_DowJonesNews;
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
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_ECOIND;

namespace BriroDor
{
    //--------------------------------------------------------------------------------
    /// <Description>
    /// Main terminal appliaction form which hosts all mdi child windows.
    /// </Description>
    //--------------------------------------------------------------------------------
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the index of the list item under a point, or just above it, by trying up to four
        /// hit tests and stopping at the first that finds an item: the point itself, 3 pixels up, 8
        /// pixels up, and finally column 0 at 8 pixels up. For example, for (120, 203) the probes
        /// are (120,203), (120,200), (120,195) and then (0,195).
        /// </summary>
        public int HitAndTryForLastItem(ListView f_objListView, Point f_objLastPoint)
        {
            // First try the exact point; the later probes only run when this finds no row.
            ListViewItem f_objListItem = f_objListView.HitTest(f_objLastPoint).Item;
            if (f_objListItem == null)
            {
                // A point on the lower edge of a row, or in the gap under it, finds no item, so
                // the probe moves a few pixels up into the row above.
                f_objListItem = f_objListView.HitTest(f_objLastPoint.X, (f_objLastPoint.Y - 3)).Item;
                if (f_objListItem == null)
                {
                    f_objListItem = f_objListView.HitTest(f_objLastPoint.X, (f_objLastPoint.Y - 8)).Item;
                    if (f_objListItem == null)
                    {
                        // A point to the right of the last column finds no item at any height, so
                        // the last probe uses the left edge (x = 0) of the same row.
                        f_objListItem = f_objListView.HitTest(0, (f_objLastPoint.Y - 8)).Item;
                        return f_objListItem.Index;
                    }
                    else
                    {
                        return f_objListItem.Index;
                    }
                }
                else
                {
                    return f_objListItem.Index;
                }
            }
            else
            {
                return f_objListItem.Index;
            }
        }


        //--------------------------------------------------------------------------
        /// <Description>
        /// Overwriten to open MarketWatch Object
        /// This method gets invoked whenever ActiveChild object got changed.
        /// We here open Market Watch object
        /// </Description>
        //--------------------------------------------------------------------------
        protected override void OnMdiChildActivate(EventArgs e)
        {
            // The base handler, and with it the MdiChildActivate event, runs only while some child
            // is active; when the last child closes and ActiveMdiChild is null, nothing here runs.
            if (ActiveMdiChild != null)
            {
                // The child's kind is recognised by its Name matching the string its class
                // publishes. Column profiles are enabled only while a market watch is the active
                // child, but m_objfrmMarketWatch keeps the last market watch that was active.
                if (ActiveMdiChild.Name == CfrmMarketWatch.GetMarketWatchString())
                {
                    this.m_objfrmMarketWatch = (CfrmMarketWatch)ActiveMdiChild;
                    EnableColumnProfile(true);
                }
                else
                {
                    EnableColumnProfile(false);
                }
                // There is no else branch, so m_objfrmMarketDepth keeps pointing at the last
                // activated depth window while other children are active.
                if (ActiveMdiChild.Name == CFrmMarketDepth.GetMarketDepthString())
                {
                    this.m_objfrmMarketDepth = (CFrmMarketDepth)ActiveMdiChild;

                }
                // As with market depth, this reference is only ever overwritten here, never
                // cleared.
                if (ActiveMdiChild.Name == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    this.m_objfrmArbitrageWatch = (CfrmArbitrageWatch)ActiveMdiChild;

                }
                base.OnMdiChildActivate(e);
            }
        }
        //--------------------------------------------------------------------------
        /// <Description>
        /// Event handler for the File->Window->DropDown opening event 
        /// We build the list which shows Open MDI Child windows and Floating windows list.
        /// </Description>
        //--------------------------------------------------------------------------
        private void m_MenuItemWindow_DropDownOpening(object sender, EventArgs e)
        {
            // This first instance is replaced by a fresh item on every pass of the build loop
            // below.
            ToolStripMenuItem m_Item = new ToolStripMenuItem();

            // When not logged in the menu is not rebuilt, so it keeps whatever entries it showed
            // last time.
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemWindow_DropDownOpening()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The first 8 drop-down entries are fixed commands, and window entries are appended
            // after them. The click handler uses the same 8 to turn a menu position back into a
            // window key, so both values must change together.
            int nNoOfFixedMenuItem = 8;

            //  remove all items after the fixed ones
            int nChildStopIndex = m_MenuItemWindow.DropDownItems.Count;
            // Removing at the fixed index over and over deletes every window entry, because each
            // removal shifts the next one down. For example, a count of 12 gives 4 removals at
            // index 8.
            for (int i = 0; i < (nChildStopIndex - nNoOfFixedMenuItem); i++)
                m_MenuItemWindow.DropDownItems.RemoveAt(nNoOfFixedMenuItem);

            //adding mdi child open window list and floating windows list springest with their actual tabbing sequence.

            //HashTable containing all Menu items
            Hashtable Windowshl = new Hashtable();

            //Index used as key for Windowshl hash table
            int nIndex = 0;

            // For each visible MDI child, the Z-order table is scanned for the entry holding that
            // form. Its integer key becomes the form's position in the menu, and the scan stops
            // once the form is stored under that key. A form that is missing from the Z-order
            // table is never listed.
            foreach (Form mdiForm in this.MdiChildren)
            {
                if (mdiForm.Visible == true)
                {
                    IDictionaryEnumerator enmHash = m_objMDIChildrenInZOrder.GetEnumerator();
                    while (enmHash.MoveNext())
                    {
                        if (mdiForm.Visible == true)
                        {
                            if (mdiForm == (Form)enmHash.Value)
                            {
                                // The keys of m_objMDIChildrenInZOrder must be boxed ints, or this
                                // cast throws.
                                nIndex = (int)enmHash.Key;
                                // If the key is already taken, the scan goes on without breaking,
                                // so one form is never stored twice under the same key.
                                if (Windowshl.Contains(nIndex) == false)
                                {                                   
                                    Windowshl.Add(nIndex, mdiForm);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            //Get floating windows Z-order from m_objMDIChildrenInZOrder hashtable and add it to the hashtable which contains menu items
            foreach (DictionaryEntry enmFloatwindow in m_objFloatWindowsCollection)
            {
                // Values of m_objFloatWindowsCollection are cast to Form, so the collection must
                // hold only forms. Floating and docked windows are looked up in the same Z-order
                // table as MDI children, so they share one numbering.
                Form floatOrDockedForm = (Form)enmFloatwindow.Value;


                if (floatOrDockedForm.Visible == true)
                {
                    IDictionaryEnumerator enmHash = m_objMDIChildrenInZOrder.GetEnumerator();
                    while (enmHash.MoveNext())
                    {
                        if (floatOrDockedForm.Visible == true)
                        {
                            if (floatOrDockedForm == (Form)enmHash.Value)
                            {
                                nIndex = (int)enmHash.Key;
                                if (Windowshl.Contains(nIndex) == false)
                                {                                    
                                    Windowshl.Add(nIndex, floatOrDockedForm);
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            // Index counts the menu entries from 0, while i walks the keys from 1, so only keys 1
            // to Windowshl.Count are read. This assumes the listed keys run without gaps. For
            // example, with keys {1, 2, 5} the loop stops after key 3 and the window under key 5
            // is not shown.
            int Index = 0;
            for (int i = 1; Index < Windowshl.Count; Index++, i++)
            {
                m_Item = new ToolStripMenuItem();
                if (Windowshl[i] != null)
                {
                    if (((Form)Windowshl[i]).Text != "")
                    {
                        // Labels are numbered by position, so the third entry reads "3 " followed
                        // by the form's caption. The item is named after the form so it can be
                        // matched back to it.
                        m_Item.Text = (Index + 1) + " " + ((Form)Windowshl[i]).Text;
                        m_Item.Name = ((Form)Windowshl[i]).Name;
                        m_MenuItemWindow.DropDownItems.Add(m_Item);
                    }
                    else
                    {
                        // A form with an empty caption falls back to its Tag text. A form with
                        // neither is left out, and its number is skipped in the labels.
                        if ((((Form)Windowshl[i]).Tag != null) && (((Form)Windowshl[i]).Tag.ToString() != ""))
                        {
                            m_Item.Text = (Index + 1) + " " + ((Form)Windowshl[i]).Tag.ToString();
                            m_Item.Name = ((Form)Windowshl[i]).Name;
                            m_MenuItemWindow.DropDownItems.Add(m_Item);
                        }
                    }
                }
            }

            // Only the first window entry, the one under key 1, gets the check mark.
            if (m_MenuItemWindow.DropDownItems.Count > nNoOfFixedMenuItem)
            {
                ((ToolStripMenuItem)m_MenuItemWindow.DropDownItems[nNoOfFixedMenuItem]).Checked = true;
            }

            // With no window entries, all the fixed commands are disabled, since there is nothing
            // for them to act on. They are enabled again as soon as any window is listed.
            if (m_MenuItemWindow.DropDownItems.Count <= nNoOfFixedMenuItem)
            {
                for (int i = 0; i < nNoOfFixedMenuItem; i++)
                    m_MenuItemWindow.DropDownItems[i].Enabled = false;
            }
            else
            {
                for (int i = 0; i < nNoOfFixedMenuItem; i++)
                    m_MenuItemWindow.DropDownItems[i].Enabled = true;
            }

            // Close All is enabled here only when charts are recorded and at least one window is
            // listed; this handler never disables it.
            if (m_objChartInfoHashTable.Count != 0 && Windowshl.Count != 0)
            {
                m_MenuItemCloseAll.Enabled = true;
            }

        }

        //--------------------------------------------------------------------------
        /// <Description>
        /// Project ItemClick event raised whtn Window opened menu items clicked
        /// </Description>
        //--------------------------------------------------------------------------
        private void m_MenuItemWindow_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This must equal the count of fixed items used when the menu is built.
            int nNoOfFixedMenuItem = 8;
            // A menu position of 8 or more is a window entry. Subtracting 8 and adding 1 gives the
            // Z-order key, so position 9 selects the window under key 2. The mapping holds only
            // while every key from 1 upward produced a menu entry.
            if (m_MenuItemWindow.DropDownItems.IndexOf(e.ClickedItem) >= nNoOfFixedMenuItem)
            {
                ((Form)m_objMDIChildrenInZOrder[m_MenuItemWindow.DropDownItems.IndexOf(e.ClickedItem) - nNoOfFixedMenuItem + 1]).Select();
            }
        }
        /// <summary>
        /// Replaces the login file with the user ID, a '|' byte and a 100-byte buffer filled by
        /// compressing the password. The new password is used when one was entered, otherwise the
        /// current one. All 100 bytes are written whatever length the compression reports through
        /// nSrcLen. The method returns 0 on every path that does not throw.
        /// </summary>
        private short WriteLoginInfo(string f_strLoginInfoFilePath)
        {
            // The file is opened with FileMode.CreateNew, which fails if the file exists, so any
            // old copy is deleted first.
            if (File.Exists(f_strLoginInfoFilePath))
            {
                File.Delete(f_strLoginInfoFilePath);
            }
            FileStream msFile = new FileStream(f_strLoginInfoFilePath, FileMode.CreateNew);
            byte[] szPassword = new byte[100];
            // Passed by reference as the capacity of szPassword, so it must match the buffer's
            // size of 100.
            int nSrcLen = 100;
            BinaryWriter lDataToWrite = new BinaryWriter(msFile);

            StringBuilder szError = new StringBuilder(512);
            if (m_objFrmLogin.NewPassword.Length != 0)
            {
                m_objjZlib.CompressData(m_objFrmLogin.NewPassword, m_objFrmLogin.NewPassword.Length, szPassword, ref nSrcLen, szError);
            }
            else
            {
                m_objjZlib.CompressData(m_objFrmLogin.Password, m_objFrmLogin.Password.Length, szPassword, ref nSrcLen, szError);
            }
            // BinaryWriter chooses its encoding from the static type of UserID; the single '|'
            // byte then separates it from the password bytes.
            lDataToWrite.Write(m_objFrmLogin.UserID);
            lDataToWrite.Write((byte)'|');
            lDataToWrite.Write(szPassword);
            // Closing the writer flushes it; the stream is closed afterwards as well.
            lDataToWrite.Close();
            msFile.Close();
            return 0;
        }
        //--------------------------------------------------------------------------
        /// <Description>
        /// Event handler for the File menu item.
        /// Based on the workspace state we enable the required menu items.
        /// </Description>
        //--------------------------------------------------------------------------
        private void m_MenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            // Save Workspace is switched on whenever charts exist, but both branches below set it
            // again, so their outcome is what stays.
            if (m_objChartInfoHashTable.Count != 0)
            {
                m_MenuItemSaveWorkSpace.Enabled = true;
            }

            // Workspaces whose name starts with "TPDefault" (in any letter case), and every
            // workspace while the tab control is hidden, cannot be edited. Saving, inserting,
            // renaming and deleting sheets are all disabled for them.
            if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith(("TPDefault").ToUpper()) || !m_bTabCotrolVisible)
            {
                m_MenuItemSaveWorkSpace.Enabled = false;
                m_MenuItemInsertWorkSheet.Enabled = false;
                m_ToolStripMenuItemSaveWorkSheet.Enabled = false;
                m_ToolStripMenuItemSaveAsWorkSheet.Enabled = false;
                m_ToolStripMenuItemDeleteWorkSheet.Enabled = false;
                m_MenuItemRenameWrkSpace.Enabled = false;
                m_MenuItemTextBoxWrkSpaceName.Enabled = false;
                // Closing stays possible for a default workspace as long as its tabs are shown.
                if (!m_bTabCotrolVisible)
                {
                    m_MenuItemCloseWorkSpace.Enabled = false;
                }
                else
                {
                    m_MenuItemCloseWorkSpace.Enabled = true;
                }
            }
            else
            {
                m_MenuItemSaveWorkSpace.Enabled = true;
                m_MenuItemInsertWorkSheet.Enabled = true;
                m_ToolStripMenuItemSaveWorkSheet.Enabled = true;
                m_ToolStripMenuItemSaveAsWorkSheet.Enabled = true;
                m_ToolStripMenuItemDeleteWorkSheet.Enabled = true;
                m_MenuItemRenameWrkSpace.Enabled = true;
                m_MenuItemTextBoxWrkSpaceName.Enabled = true;

                // The workspace counts as saved only when a folder with its name exists under
                // m_strWorkSpaceFolderPath; an unsaved workspace can neither be closed nor have
                // sheets deleted.
                if (Directory.Exists(m_strWorkSpaceFolderPath + "\\" + m_MenuItemTextBoxWrkSpaceName.Text.ToString()))
                {
                    m_MenuItemCloseWorkSpace.Enabled = true;

                    // The search runs in the parent folder with a pattern of the workspace name
                    // followed by "\*", which lists the files inside the workspace folder.
                    string[] strFiles = Directory.GetFiles(Path.GetDirectoryName(m_strWorkSpaceFolderPath + "\\" + m_MenuItemTextBoxWrkSpaceName.Text.ToString()), Path.GetFileName(m_strWorkSpaceFolderPath + "\\" + m_MenuItemTextBoxWrkSpaceName.Text.ToString()) + "\\*");
                    ArrayList strlist = new ArrayList();
                    foreach (string strpath in strFiles)
                    {
                        // Each path is cut to the file name after the last backslash, then to the
                        // part before the last dot. For example, "...\Sheet1.xml" becomes
                        // "Sheet1".
                        string part = strpath.Substring(strpath.LastIndexOf('\\') + 1);
                        string File = part.Remove(part.LastIndexOf('.'));
                        strlist.Add(File);
                    }

                    // Delete Worksheet is enabled only when the selected tab's caption matches a
                    // saved sheet file, so a sheet that was never saved cannot be deleted.
                    string strSelectedTab = m_TabControlWorkSheet.SelectedTab.Text;
                    if (strlist.Contains(strSelectedTab))
                    {
                        m_ToolStripMenuItemDeleteWorkSheet.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemDeleteWorkSheet.Enabled = false;
                    }
                }
                else
                {
                    m_ToolStripMenuItemDeleteWorkSheet.Enabled = false;
                    m_MenuItemCloseWorkSpace.Enabled = false;
                }

            }
           
        }
        //--------------------------------------------------------------------------
        /// <Description>
        /// Event handler for the About us menu item in the Help sub menu.
        /// We here open a about us form.
        /// </Description>
        //--------------------------------------------------------------------------
        private void m_MenuItemAboutUs_Click(object sender, EventArgs e)
        {
            // Requests arriving before the application has finished initialising are logged and
            // ignored.
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAboutUs_Click()", " Application notinitialised.", 1);
                return;
            }

            // m_objFrmAboutUs is non-null only while the dialog is open; the FormClosed handler
            // clears it, so each later request builds a new form.
            if (m_objFrmAboutUs == null)
            {
                m_objFrmAboutUs = new CFrmAboutUs();
                if (m_objFrmAboutUs == null)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAboutUs_Click()", " About Us Failed.", 1);
                    return;
                }
                // Wiring FormClosed before showing is what resets the field after the user closes
                // the dialog.
                m_objFrmAboutUs.FormClosed += new FormClosedEventHandler(m_objFrmAboutUs_FormClosed);
                m_objFrmAboutUs.Owner = this;
                m_objFrmAboutUs.TopMost = true;
                // ShowDialog blocks until the form closes, and by then the FormClosed handler has
                // already cleared the field.
                m_objFrmAboutUs.ShowDialog();
            }
            else
            {
                m_objFrmAboutUs.Focus();
            }

        }
        /// <summary>
        /// Clears the cached About form so the next request creates a new one; this is skipped
        /// while the application is not initialised.
        /// </summary>
        private void m_objFrmAboutUs_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmAboutUs_FormClosed()", " Application not initialised.", 1);
                return;
            }
            if (m_objFrmAboutUs != null)
            {
                m_objFrmAboutUs = null;
            }
        }
        /// <summary>
        /// Rebuilds AppSettings.dat from nothing. It writes an empty APPSETTINGS root, loads it
        /// back, appends SKINSTYLE from the toolbar skin, LASTUPDATEDUSERLOGINTIME as the current
        /// time stamp and AUTOLOGIN as "1" or "0", and saves. On any exception it deletes the file
        /// and runs itself again before logging the message, so the log entry comes after the
        /// retry.
        /// </summary>
        private short WriteAppSettings()
        {
            string strAppSettingsFileName = m_strFolderPath + "\\AppSettings.dat";

            try
            {
                XmlDocument document = new XmlDocument();

                // Any old file is removed, so no earlier setting survives a full rewrite.
                if (File.Exists(strAppSettingsFileName))
                {
                    File.Delete(strAppSettingsFileName);
                }

                // Creating and closing the stream leaves an empty file, which the XmlTextWriter
                // below then overwrites.
                FileStream fileStream = new FileStream(strAppSettingsFileName, FileMode.Create);
                fileStream.Close();

                XmlWriter xmlWriter = new System.Xml.XmlTextWriter(strAppSettingsFileName, null);

                // An empty root element is written so that DocumentElement exists once the file is
                // loaded and the settings can be appended to it.
                xmlWriter.WriteStartElement("APPSETTINGS");
                xmlWriter.WriteEndElement();

                xmlWriter.Close();

                // Read back through a file stream, from the file just written: XmlDocument.Load(string) takes the name
                // as a URL, which under Mono reaches another file for the Windows spelling "<folder>\AppSettings.dat".
                using (FileStream l_objStream = new FileStream(strAppSettingsFileName, FileMode.Open, FileAccess.Read))
                {
                    document.Load(l_objStream);
                }

                XmlNode node = document.CreateNode(XmlNodeType.Element, "SKINSTYLE", "");
                node.InnerText = m_objLorvaDexToolBar.SkinStyle;
                document.DocumentElement.AppendChild(node);

                node = document.CreateNode(XmlNodeType.Element, "LASTUPDATEDUSERLOGINTIME", "");
                node.InnerText = CCommonFunctions.GetCurrentTimeStamp().ToString();
                document.DocumentElement.AppendChild(node);

                node = document.CreateNode(XmlNodeType.Element, "AUTOLOGIN", "");
                // The auto-login flag is stored as the text of a short 1 or 0, that is "1" or "0".
                if (CUIFunctions.AutoLoginEnabled)
                {
                    node.InnerText = Convert.ToInt16(1).ToString();
                }
                else
                {
                    node.InnerText = Convert.ToInt16(0).ToString();
                }
                document.DocumentElement.AppendChild(node);

                // Saving overwrites the bare root written above with the full set of three
                // settings.
                document.Save(strAppSettingsFileName);

            }
            catch (Exception ex)
            {
                File.Delete(strAppSettingsFileName);
                WriteAppSettings();
                TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "WriteAppSettings()", ex.Message, 1);
            }

            return 0;

        }
        /// <summary>
        /// Updates one named setting in AppSettings.dat. When the file exists, the first element
        /// with that tag gets the new text, or a new element is appended to the root if none
        /// exists. SKINSTYLE takes the toolbar skin, and any other name takes
        /// m_strLastUpdatedUserLoginTime. When the file is missing, it is created with SKINSTYLE
        /// and a fresh time stamp whatever name was asked for. On failure the file is deleted and
        /// rebuilt by the full WriteAppSettings(), which also writes AUTOLOGIN.
        /// </summary>
        private short WriteAppSettings(string f_strNodeName)
        {
            string strAppSettingsFileName = m_strFolderPath + "\\AppSettings.dat";
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, loading does not fetch any external entity or DTD that the
                // file may name.
                document.XmlResolver = null;
                if (File.Exists(strAppSettingsFileName))
                {
                    using (FileStream l_objStream = new FileStream(strAppSettingsFileName, FileMode.Open, FileAccess.Read))
                    {
                        document.Load(l_objStream);
                    }
                    XmlNodeList nodeList = document.GetElementsByTagName(f_strNodeName);
                    XmlNode node;
                    // Only the first match is updated, so if the tag appears twice the later
                    // copies are left as they are.
                    if ((document.HasChildNodes) && (nodeList.Count > 0))
                    {
                        node = nodeList.Item(0);
                        if (f_strNodeName == "SKINSTYLE")
                        {
                            node.InnerText = m_objLorvaDexToolBar.SkinStyle;
                        }
                        else
                        {
                            node.InnerText = m_strLastUpdatedUserLoginTime;
                        }
                    }
                    else
                    {
                        // A missing element is added under the APPSETTINGS root, so the rest of
                        // the file's settings are kept.
                        node = document.CreateElement(f_strNodeName);
                        if (f_strNodeName == "SKINSTYLE")
                        {
                            node.InnerText = m_objLorvaDexToolBar.SkinStyle;
                        }
                        else
                        {
                            node.InnerText = m_strLastUpdatedUserLoginTime;
                        }
                        document.DocumentElement.AppendChild(node);
                    }
                    // The whole document is written back, including settings this call did not
                    // touch.
                    document.Save(strAppSettingsFileName);
                }
                else
                {
                    // This branch mirrors the full rewrite but leaves out AUTOLOGIN, and it stores
                    // the current time stamp rather than m_strLastUpdatedUserLoginTime.
                    FileStream fileStream = new FileStream(strAppSettingsFileName, FileMode.Create);
                    fileStream.Close();

                    XmlWriter xmlWriter = new System.Xml.XmlTextWriter(strAppSettingsFileName, null);
                    xmlWriter.WriteStartElement("APPSETTINGS");
                    xmlWriter.WriteEndElement();
                    xmlWriter.Close();
                    using (FileStream l_objStream = new FileStream(strAppSettingsFileName, FileMode.Open, FileAccess.Read))
                    {
                        document.Load(l_objStream);
                    }

                    XmlNode node = document.CreateNode(XmlNodeType.Element, "SKINSTYLE", "");
                    node.InnerText = m_objLorvaDexToolBar.SkinStyle;
                    document.DocumentElement.AppendChild(node);

                    node = document.CreateNode(XmlNodeType.Element, "LASTUPDATEDUSERLOGINTIME", "");
                    node.InnerText = CCommonFunctions.GetCurrentTimeStamp().ToString();
                    document.DocumentElement.AppendChild(node);

                    document.Save(strAppSettingsFileName);
                }
            }
            catch (Exception ex)
            {
                // The fallback is the parameterless overload, so the named setting is replaced by
                // a full default set.
                File.Delete(strAppSettingsFileName);
                WriteAppSettings();
                TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "WriteAppSettings()", ex.Message, 1);
            }
            return 0;

        }
        //--------------------------------------------------------------------------
        /// <Description>
        /// Event handler for Market menu item . 
        /// The control gets enabled only in case login status==1
        /// </Description>
        //--------------------------------------------------------------------------
        private void m_MenuItemMarket_DropDownOpening(object sender, EventArgs e)
        {
            // The two portfolio items are refreshed only while the client reports login status 1;
            // otherwise they keep their previous enabled state.
            if (m_objCommCliInterfaceInfo.GetLoginStatus() == 1)
            {
                // Market Watch profiles live under the startup path, then the user ID, then
                // Portfolio\Market Watch. The profile item is enabled only if that folder exists
                // and holds at least one file.
                string strPortfolio = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\" + "Market Watch";
                if (Directory.Exists(strPortfolio))
                {
                    // The search runs in the parent folder with the folder name and "\*" as the
                    // pattern, which lists the files directly inside "Market Watch".
                    string[] filesFrmMarketWatch = Directory.GetFiles(Path.GetDirectoryName(strPortfolio), Path.GetFileName(strPortfolio) + "\\*");
                    if (filesFrmMarketWatch.Length > 0)
                    {
                        m_MenuItemMarketWatchProfile.Enabled = true;
                    }
                    else
                    {
                        m_MenuItemMarketWatchProfile.Enabled = false;
                    }
                }
                else
                {
                    m_MenuItemMarketWatchProfile.Enabled = false;
                }

                // The same existence and non-empty test, on the Ticker folder, decides whether the
                // filtered ticker item is enabled.
                strPortfolio = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\" + "Ticker";
                if (Directory.Exists(strPortfolio))
                {
                    string[] filesFrmMarketWatch = Directory.GetFiles(Path.GetDirectoryName(strPortfolio), Path.GetFileName(strPortfolio) + "\\*");
                    if (filesFrmMarketWatch.Length > 0)
                    {
                        m_MenuItemFilteredTicker.Enabled = true;
                    }
                    else
                    {
                        m_MenuItemFilteredTicker.Enabled = false;
                    }
                }
                else
                {
                    m_MenuItemFilteredTicker.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Defaut arrangements of the toolbars
        /// Qwatch, index watch, time watch, module list toolbar
        /// </summary>
        private short ArrangeToolBars()
        {
            // The toolstrips are their own keys, so the walk order comes from CLorvaDexToolStrip's
            // own comparison, not from the order of these Add calls. Adding a strip twice, or two
            // strips that compare equal, throws.
            SortedList<CLorvaDexToolStrip, CLorvaDexToolStrip> f_mapOrderMap = new SortedList<CLorvaDexToolStrip, CLorvaDexToolStrip>();
            f_mapOrderMap.Add(m_ToolStripModuleListTools, m_ToolStripModuleListTools);
            f_mapOrderMap.Add(m_ToolStripIndexWatch, m_ToolStripIndexWatch);
            f_mapOrderMap.Add(m_ToolStripQuickWatch, m_ToolStripQuickWatch);
            f_mapOrderMap.Add(m_ToolStripTimeWatch, m_ToolStripTimeWatch);
            f_mapOrderMap.Add(m_ToolStripTickerTools, m_ToolStripTickerTools);
            f_mapOrderMap.Add(m_ToolStripChartTools, m_ToolStripChartTools);

            // Each strip's starting location is kept here by its sorted index, so the last loop
            // can put every strip back after the show handlers and panel re-adds have moved them.
            Point[] f_objTempPointArray = new Point[f_mapOrderMap.Count];

            // The screen's last point is computed before any strip is shown and is shared through
            // CUIFunctions.
            SetScreenLastPoint();
            CUIFunctions.ScreenLastPoint = ScreenLastPoint;
            for (int i = 0; i < f_mapOrderMap.Count; i++)
            {
                CLorvaDexToolStrip f_objToolStrip = f_mapOrderMap.Values[i];
                Point f_objLocation = f_objToolStrip.Location;


                // Strips are matched by Name. A strip marked to be shown has its menu item checked
                // and the same click handler the menu uses called with null arguments; a strip not
                // to be shown is hidden. The ticker tools strip matches no case, so its visibility
                // is left unchanged.
                switch (f_objToolStrip.Name)
                {
                    case "IndexWatch":
                        if (m_bShowIndexWatch == true)
                        {
                            m_MenuItemIndexWatch.Checked = true;
                            m_MenuItemIndexWatch_Click(null, null);
                        }
                        else
                        {
                            m_ToolStripIndexWatch.Visible = false;
                        }

                        break;
                    case "ChartToolBar":
                        if (m_bShowChartToolBar == true)
                        {
                            m_MenuItemChartToolbar.Checked = true;
                            m_MenuItemChartToolbar_Click(null, null);
                        }
                        else
                        {
                            m_ToolStripChartTools.Visible = false;
                        }

                        break;
                    case "QuickWatch":
                        if (m_bShowQuickWatch == true)
                        {
                            m_MenuItemQuickWatch.Checked = true;
                            m_MenuItemQuickWatch_Click(null, null);
                        }
                        else
                        {
                            m_ToolStripQuickWatch.Visible = false;
                        }
                        break;
                    case "ModuleListToolBar":
                        if (m_bShowModuleListToolBar == true)
                        {
                            m_MenuItemModuleListToolBar.Checked = true;
                            m_MenuItemModuleListToolBar_Click(null, null);
                        }
                        else
                        {
                            m_ToolStripModuleListTools.Visible = false;
                        }
                        break;
                    case "TimeWatchToolBar":
                        if (m_bShowTimeWatchToolBar == true)
                        {
                            m_MenuItemTimeWatch.Checked = true;
                            m_MenuItemTimeWatch_Click(null, null);
                        }
                        else
                        {
                            m_ToolStripTimeWatch.Visible = false;
                        }
                        break;
                    default:
                        break;
                }
                // The location recorded here was read before the switch ran, so it is the position
                // the strip had on entry.
                f_objTempPointArray[i] = f_objLocation;

                // For float forms
                if (f_objToolStrip.DockMode == DockingMode.ONDOCKFORM)
                {
                    m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Add(f_objToolStrip);
                    if (f_objToolStrip.Visible == true)
                    {
                        Point f_objDockFormLocation = ((IDoc)f_objToolStrip).LocationOfDockForm;
                        f_objDockFormLocation.Y += f_objToolStrip.Height;
                        m_objLorvaDexToolBar.ShowDockForm((ToolStripPanel)f_objToolStrip.Parent, f_objToolStrip, f_objDockFormLocation);
                    }
                }
                else
                {
                    // Removing the strip, setting its location and adding it back makes the top
                    // panel lay it out at the saved point.
                    m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Remove(f_objToolStrip);
                    f_objToolStrip.Location = f_objLocation;
                    m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Add(f_objToolStrip);
                }
            }

            // This final pass runs in the same sorted order as the first, so index i pairs each
            // strip with its own saved point.
            for (int i = 0; i < f_mapOrderMap.Count; i++)
            {
                CLorvaDexToolStrip f_objToolStrip = f_mapOrderMap.Values[i];
                f_objToolStrip.Location = f_objTempPointArray[i];
            }

            return 0;
        }
        /// <summary>
        /// Opens the ticker profile creator only when every guard passes: the application is
        /// initialised, the user is logged in, the Tools menu is visible, and both the
        /// ticker-portfolio and portfolio items are enabled.
        /// </summary>
        private void m_MenuItemTickerPortFolio_Click(object sender, EventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickerPortFolio_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                return;
            }

            if (m_MenuItemTools.Visible == false)
            {
                return;
            }

            if (m_MenuItemTickerPortFolio.Enabled == false)
            {
                return;
            }

            if (m_MenuItemPortFolio.Enabled == false)
            {
                return;
            }
            m_BtnCreateTickerProfile_Click(null, null);
        }
        /// <summary>
        /// Opens the filtered ticker only when the application is initialised, the user is logged
        /// in, the Market menu is enabled and the filtered-ticker item is enabled. That last item
        /// is enabled by the Market drop-down only when the Ticker portfolio folder holds files.
        /// </summary>
        private void m_MenuItemFilteredTicker_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketWatchProfile_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }

            if (m_MenuItemFilteredTicker.Enabled == false)
            {
                return;
            }
            m_BtnProfileTicker_Click(null, null);

        }

        /// <summary>
        /// Runs only once the toolbar exists and the user is logged in (status 1). Minimizing
        /// records the current toolbar layout, and any other window state moves the toolbar-docked
        /// strips back to the recorded points.
        /// </summary>
        private void CMDITerminalApp_LocationChanged(object sender, EventArgs e)
        {
            if (m_objLorvaDexToolBar != null && m_nLoginStatus == 1)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    // When i is set, it is called with the flag's value as it was before the flag
                    // is set to true; this happens on every location change while minimized.
                    if (i != null)
                    {
                        i((Boolean)IsMDIMinimized);
                        IsMDIMinimized = true;
                    }                    
                    // The snapshot is taken on each minimized location change, so the latest one
                    // before restoring is the one used.
                    GetToolBarSequence();
                }
                else
                {
                    // On the first location change after a minimize, i is called with true and the
                    // flag is cleared, so later moves of the restored window skip this call.
                    if (IsMDIMinimized == true && i != null)
                    {
                        i((Boolean)IsMDIMinimized);
                        IsMDIMinimized = false;
                    }
                    // This local i hides the member i inside the loop. m_objSortedToolBars and
                    // m_objLocationArray are both in sorted-key order, so entry i and location i
                    // belong to the same strip. A strip is moved back only if it is still visible
                    // and docked on the toolbar.
                    for (int i = 0; i < m_objSortedToolBars.Count; i++)
                    {
                        switch (m_objSortedToolBars.Values[i])
                        {
                            case "TimeWatchToolBar":
                                if (m_ToolStripTimeWatch.Visible && (m_ToolStripTimeWatch.DockMode == DockingMode.ONTOOLBAR))
                                {
                                    m_ToolStripTimeWatch.Location = m_objLocationArray[i];
                                    m_ToolStripTimeWatch.Location = m_objLocationArray[i];
                                }
                                break;
                            case "QuickWatch":
                                if (m_ToolStripQuickWatch.Visible && (m_ToolStripQuickWatch.DockMode == DockingMode.ONTOOLBAR))
                                {
                                    m_ToolStripQuickWatch.Location = m_objLocationArray[i];
                                    m_ToolStripQuickWatch.Location = m_objLocationArray[i];
                                }
                                break;
                            case "IndexWatch":
                                if (m_ToolStripIndexWatch.Visible && (m_ToolStripIndexWatch.DockMode == DockingMode.ONTOOLBAR))
                                {
                                    m_ToolStripIndexWatch.Location = m_objLocationArray[i];
                                    m_ToolStripIndexWatch.Location = m_objLocationArray[i];
                                }
                                break;
                            case "ChartToolBar":
                                if (m_ToolStripChartTools.Visible && (m_ToolStripChartTools.DockMode == DockingMode.ONTOOLBAR))
                                {
                                    m_ToolStripChartTools.Location = m_objLocationArray[i];
                                    m_ToolStripChartTools.Location = m_objLocationArray[i];
                                }
                                break;
                            case "ModuleListToolBar":
                                if (m_ToolStripModuleListTools.Visible && (m_ToolStripModuleListTools.DockMode == DockingMode.ONTOOLBAR))
                                {
                                    m_ToolStripModuleListTools.Location = m_objLocationArray[i];
                                    m_ToolStripModuleListTools.Location = m_objLocationArray[i];
                                }
                                break;
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Records which strips are visible and docked on the toolbar, keyed by strip so they sort
        /// the same way as in ArrangeToolBars, with each strip's name as the value. Their current
        /// locations are then stored in that same order in m_objLocationArray. This must run before
        /// a restore, since the restore code reads both collections by shared index.
        /// </summary>
        void GetToolBarSequence()
        {
            //To get sequence of toolbars in a sorted list
            m_objSortedToolBars = new SortedList<CLorvaDexToolStrip,string>();
            if (m_ToolStripIndexWatch.Visible && (m_ToolStripIndexWatch.DockMode == DockingMode.ONTOOLBAR))
            {
                // Only visible strips in ONTOOLBAR mode are recorded; hidden strips and strips on
                // a dock form are left where they are on restore.
                m_objSortedToolBars.Add(m_ToolStripIndexWatch , m_ToolStripIndexWatch.Name );
            }
            if (m_ToolStripModuleListTools.Visible && (m_ToolStripModuleListTools.DockMode == DockingMode.ONTOOLBAR))
            {
                m_objSortedToolBars.Add(m_ToolStripModuleListTools, m_ToolStripModuleListTools.Name);
            }
            if (m_ToolStripQuickWatch.Visible && (m_ToolStripQuickWatch.DockMode == DockingMode.ONTOOLBAR))
            {
                m_objSortedToolBars.Add(m_ToolStripQuickWatch , m_ToolStripQuickWatch .Name );
            }
            if (m_ToolStripTimeWatch.Visible && (m_ToolStripTimeWatch.DockMode == DockingMode.ONTOOLBAR))
            {
                m_objSortedToolBars.Add(m_ToolStripTimeWatch , m_ToolStripTimeWatch .Name );
            }
            if (m_ToolStripChartTools.Visible && (m_ToolStripChartTools.DockMode == DockingMode.ONTOOLBAR))
            {
                m_objSortedToolBars.Add(m_ToolStripChartTools,m_ToolStripChartTools .Name );
            }

            //To store location
            m_objLocationArray = new Point[m_objSortedToolBars.Count];
            // Keys are enumerated in sorted order, the same order the restore loop reads through
            // Values, so each location lines up with its strip's name.
            int i = 0;
            foreach (CLorvaDexToolStrip t_strip in m_objSortedToolBars.Keys)
            {
                m_objLocationArray[i] = t_strip.Location;
                i++;
            }
        }

        private void m_MainMenu_MouseEnter(object sender, EventArgs e)
        {
        }
    }
}
