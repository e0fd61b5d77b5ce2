/*
 * Handles the worksheet and workspace menu commands of the main window: saving the current
 * worksheet, saving it under a new name, deleting it, and saving the whole layout as a new
 * workspace. Each worksheet is an XML file under m_strWorkSpaceFolderPath, inside a folder named
 * after the workspace, with the tab text as its name and a .wsp extension. To save, the code
 * builds a table of every visible MDI child and floating window with its z-order, lets
 * WriteWorkSheetFile fill the root node, and writes the document over the file. Deleting removes
 * files, tabs and in-memory entries, and removes the whole workspace folder when the last
 * worksheet goes. Save-as-workspace checks the name, saves, updates the history table, closes
 * every window and tab, then reloads the new workspace through ApplyWorkSpace.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text;
using TickerPlant_Common;
using System.Xml.XPath;
using System.Configuration.Install;
using FennoRel;
using TickerPlant_UI;

namespace BriroDor
{
    /// <summary>
    /// Main Terminal application window, also called the master window.
    ///	The application is built on the MDI (Multiple document interface)
    ///	concept.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /********************************************************************/
        // Description	: EventHandler for the Save WorkSheet Menu item of 
        //                the worksheet menu. Saves the layout of the
        //                currently active worksheet to its file.
        /********************************************************************/
        private void m_ToolStripMenuItemSaveWorkSheet_Click(object sender, System.EventArgs e)
        {
            // Any exception in the steps below is logged, and the user is told the worksheet could
            // not be saved.
            try
            {
                // The prefix check ignores case, so names such as "tpdefault" or "TPDefault2" are
                // all refused before any file is touched.
                if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                {
                    CTopMostMessageBox.Show("Can Not Modify Default Workspace");
                    return;
                }
                FileStream stFile;
                XmlDocument objDoc = new XmlDocument();
                XmlNode objNode;
                string strGetActiveworkSheet = "";

                // The worksheet file lives in the folder of the selected workspace, so that folder
                // must already exist before a worksheet can be saved.
                string strWorkSpaceDir = m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace;

                if (!Directory.Exists(strWorkSpaceDir))
                {
                    CTopMostMessageBox.Show("WorkSpace Does Not Exists,Please Save Workspace First!.", "WorkSpace", MessageBoxButtons.OK);
                    return;
                }

                string strWorkSheetName = this.m_TabControlWorkSheet.SelectedTab.Text;
                string path = strWorkSpaceDir + "\\" + strWorkSheetName + ".wsp";


                // The old ActiveWorkSheet value has to be read now, because opening the file with
                // FileMode.Create below empties it.
                if (File.Exists(path))
                {
                    objDoc.LoadXml(File.ReadAllText(path));
                    XmlNode objActiveNode = objDoc.DocumentElement.SelectSingleNode("ActiveWorkSheet");
                    if (objActiveNode != null)
                    {
                        strGetActiveworkSheet = objActiveNode.InnerText;
                    }
                }

                // FileMode.Create truncates an existing file. Writing an empty root element then
                // gives the document a root to hang children on.
                stFile = new FileStream(path, FileMode.Create);
                stFile.Close();
                StreamWriter stFw = new StreamWriter(path);
                // EncodeName turns the tab text into a legal XML element name, so that "My Sheet"
                // becomes "My_x0020_Sheet". The same encoded name is used for the lookup below.
                string strInit = XmlConvert.EncodeName(strWorkSheetName);
                stFw.Write("<" + strInit + "></" + strInit + ">");
                stFw.Close();

                // Reloading replaces the content read earlier, so objNode becomes the new, empty
                // root element.
                objDoc.LoadXml(File.ReadAllText(path));
                XmlNodeList NodeLst = objDoc.GetElementsByTagName(strInit);
                objNode = (XmlNode)NodeLst.Item(0);

                XmlNode ObjActiveTab;
                // ActiveWorkSheet is written as the first child. Line 61 reads it back by name on
                // the next save.
                ObjActiveTab = objDoc.CreateNode(System.Xml.XmlNodeType.Element, "ActiveWorkSheet", "");
                ObjActiveTab.InnerText = strGetActiveworkSheet;
                objNode.AppendChild(ObjActiveTab);

                XmlNode ObjVersion;
                ObjVersion = objDoc.CreateNode(System.Xml.XmlNodeType.Element, "VERSION", "");
                ObjVersion.InnerText = "  9.0.1.0";
                objNode.AppendChild(ObjVersion);

                // Adds the name to the list of known worksheet files only once, so saving the same
                // sheet again adds no duplicate.
                if (!m_objArrayListWorkSheetFiles.Contains(strWorkSheetName))
                {
                    m_objArrayListWorkSheetFiles.Add(strWorkSheetName);
                }

                // Maps each visible form to its z-order, first for the MDI children and then for
                // the floating windows. WriteWorkSheetFile serialises this table under objNode.
                Hashtable objTable = new Hashtable();
                tagTerminalFormsInfo objFormDetail = new tagTerminalFormsInfo();
                foreach (Form objForm in this.MdiChildren)
                {
                    if (objForm.Visible)
                    {
                        objFormDetail.m_ObjForm = objForm;
                        objFormDetail.l_nZOrder = GetObjectPositionInZOrder(objForm);
                        objTable.Add(objForm, objFormDetail);
                    }

                }

                foreach (DictionaryEntry de in m_objFloatWindowsCollection)
                {
                    Form objForm = (Form)de.Value;
                    if (objForm.Visible)
                    {
                        objFormDetail.m_ObjForm = objForm;
                        objFormDetail.l_nZOrder = GetObjectPositionInZOrder(objForm);
                        objTable.Add(objForm, objFormDetail);
                    }

                }

                // On failure the file on disk holds only the empty root element written above,
                // because objDoc is not saved.
                if (-1 == WriteWorkSheetFile(objTable, objNode, objDoc))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPressl():", "Exception Caught in WriteWorkSheetFile()", 1);
                    return;
                }
                // Saving the whole document overwrites the placeholder file with the root,
                // ActiveWorkSheet, VERSION and the form entries.
                objDoc.Save(path);
                CTopMostMessageBox.Show("WorkSheet {" + strWorkSheetName + "} Saved Successfully !", "WorkSpace", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("WorkspaceApp", " m_ToolStripMenuItemSaveWorkSheet_Click()", ex.Message.ToString(), 1);
                CTopMostMessageBox.Show("WorkSheet Could Not Be Saved.", "WorkSpace", MessageBoxButtons.OK);
            }

        }
        /// <summary>
        /// Deletes the selected worksheet after the user confirms. With only one tab it either
        /// removes the whole workspace or clears the screen. With several tabs it may still remove
        /// the whole workspace when no other worksheet file is left, and it otherwise removes the
        /// tab and its file.
        /// </summary>
        private void m_ToolStripMenuItemDeleteWorkSheet_Click(object sender, System.EventArgs e)
        {

            try
            {
                string strTabName = this.m_TabControlWorkSheet.SelectedTab.Text;

                if (CTopMostMessageBox.Show("Do You Want To Delete Selected WorkSheet ?", "WorkSpace", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // With a single tab, the branch depends on whether this sheet is the only
                    // worksheet file recorded for the workspace.
                    if (this.m_TabControlWorkSheet.TabCount == 1)
                    {
                        string stfilepath = m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace + "\\" + strTabName + ".wsp";


                        // If this sheet is the only recorded worksheet, every file in the
                        // workspace folder is deleted, the empty folder is removed, and the
                        // workspace-deleted handler runs.
                        if (m_objArrayListWorkSheetFiles.Count == 1 && m_objArrayListWorkSheetFiles.Contains(strTabName))
                        {
                            if (Directory.Exists(m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace))
                            {
                                // Splitting the path this way searches the parent folder with the
                                // pattern "<workspace>\*". For "C:\WS" and "Alpha" that is C:\WS
                                // with "Alpha\*", which lists the files inside C:\WS\Alpha.
                                string[] strWorkSheetFiles = Directory.GetFiles(Path.GetDirectoryName(m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace), Path.GetFileName(m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace) + "\\*");
                                foreach (string x in strWorkSheetFiles)
                                {
                                    if (File.Exists(x))
                                    {
                                        File.Delete(x);

                                    }
                                }
                                Directory.Delete(m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace);
                            }
                            m_objfrmWorkSpaceManager_m_eventDeleteWorkSpaceFromFileMenu(m_strSelectedWorkSpace);
                        }
                        else
                        {
                            // Otherwise only this sheet's file is removed. The selected workspace
                            // is cleared and every window is closed, so the terminal has no
                            // workspace loaded.
                            if (File.Exists(stfilepath))
                            {
                                File.Delete(stfilepath);

                            }
                            m_MenuItemWorkSpace1.Checked = false;

                            m_statWorkSpaceName.Text = "";
                            m_strSelectedWorkSpace = "";
                            int count = MdiChildren.Length;

                            // The loop stops only when MdiChildren is empty, so each Close must
                            // take its form out of MdiChildren. The flag is held false while each
                            // form closes.
                            while (MdiChildren.Length != 0)
                            {
                                Form objForm = MdiChildren[count - 1];
                                m_bClosingWorkSpace = false;

                                if (objForm.Visible == false)
                                {
                                    CallFormClosingEventArtificially(objForm);
                                }
                                objForm.Close();

                                count--;
                            }


                            // The loop walks a clone, so it stays valid even if closing a window
                            // changes m_objFloatWindowsCollection.
                            Hashtable objTempFloatWindowsCollection = (Hashtable)m_objFloatWindowsCollection.Clone();

                            foreach (DictionaryEntry de in objTempFloatWindowsCollection)
                            {
                                Form objForm = (Form)de.Value;

                                objForm.Close();
                            }

                            EnableWorkSpaceConfiguration(true);

                        }
                        m_bClosingWorkSpace = true;
                        // When the tab control is hidden, all worksheet info is dropped. Otherwise
                        // only the entry for the deleted tab is removed.
                        if (m_bTabCotrolVisible != true)
                        {
                            m_objHashTableWorkSheetInfo.Clear();

                        }
                        if (m_objHashTableWorkSheetInfo.Contains(strTabName))
                        {
                            m_objHashTableWorkSheetInfo.Remove(strTabName);
                        }

                    }
                    else
                    {

                        // Lists the files of the workspace named in the text box, using the same
                        // split-path pattern as above.
                        string[] strWorkSheetFiles = Directory.GetFiles(Path.GetDirectoryName(m_strWorkSpaceFolderPath + "\\" + this.m_MenuItemTextBoxWrkSpaceName.Text.ToString()), Path.GetFileName(m_strWorkSpaceFolderPath + "\\" + this.m_MenuItemTextBoxWrkSpaceName.Text.ToString()) + "\\*");

                        int nCount = 0;
                        foreach (string path in strWorkSheetFiles)
                        {
                            // For "C:\WS\Alpha\Sheet2.wsp" this gives "Sheet2.wsp" and then
                            // "Sheet2". Only files that are neither WorkSpaceInfo nor the tab
                            // being deleted are counted.
                            string strWorkSheetName = path.Substring(path.LastIndexOf('\\') + 1);
                            String strFileName = Path.GetFileNameWithoutExtension(strWorkSheetName);
                            if (strFileName != "WorkSpaceInfo" && strFileName != strTabName)
                            {
                                nCount++;

                            }
                        }


                        // A count of zero means no other worksheet would remain, so a second
                        // confirmation asks whether to delete the whole workspace. Answering No
                        // cancels the delete completely.
                        if (nCount == 0)
                        {
                            if (CTopMostMessageBox.Show("Deleting This Worksheet Will Delete Entire Workspace,Do You Want To Continue?", "WorkSpace", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                foreach (string x in strWorkSheetFiles)
                                {
                                    if (File.Exists(x))
                                    {
                                        File.Delete(x);
                                    }
                                }
                                Directory.Delete(m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace);
                                m_objfrmWorkSpaceManager_m_eventDeleteWorkSpaceFromFileMenu(m_strSelectedWorkSpace);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // DeleteWorkSheet returns -1 on failure. The tab and the file are then
                        // left in place.
                        if (-1 == DeleteWorkSheet(strTabName))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " m_ToolStripMenuItemDeleteWorkSheet_Click()", " DeleteWorkSheet() Failed.", 1);
                            return;
                        }

                        if (this.m_TabControlWorkSheet.TabCount > 1)
                        {
                            // Before the tab is removed, the selection moves away from it: to the
                            // second tab if it was the first, else to the one before it. With tabs
                            // A, B and C, deleting B selects A.
                            for (int i = 0; i < this.m_TabControlWorkSheet.TabCount; i++)
                            {
                                if (this.m_TabControlWorkSheet.TabPages[i].Text == strTabName)
                                {

                                    if (this.m_TabControlWorkSheet.SelectedTab.Text == strTabName)
                                    {
                                        if (i == 0)
                                        {
                                            this.m_TabControlWorkSheet.SelectedTab = this.m_TabControlWorkSheet.TabPages[1];
                                        }
                                        else
                                        {
                                            this.m_TabControlWorkSheet.SelectedTab = this.m_TabControlWorkSheet.TabPages[i - 1];
                                        }
                                    }

                                    m_TabControlWorkSheet.TabPages.Remove(m_TabControlWorkSheet.TabPages[i]);

                                    break;
                                }

                            }
                        }
                        // The .wsp file is deleted last, after the tab is gone. A missing file is
                        // skipped without error.
                        string strGetFileName = m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace + "\\" + strTabName + ".wsp";


                        if (File.Exists(strGetFileName))
                        {
                            File.Delete(strGetFileName);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " m_ToolStripMenuItemDeleteWorkSheet_Click()", ex.Message.ToString(), 1);
            }
        }

        /// <summary>
        /// On Enter, saves the current layout as a new workspace. It then closes every window and
        /// tab and reloads the new workspace from its folder, so the screen shows what was written.
        /// Any other key is ignored.
        /// </summary>
        private void m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                int nKeyPressedValue = e.KeyChar;

                if (nKeyPressedValue == CUIConstants.VAL_ASCII_ENTER)
                {
                    string strWorkSpaceName1 = m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Text;
                    string strFirstChar = "";

                    // The checks run in order: reserved prefix, at most 15 workspaces, empty name,
                    // length below 2, and a leading digit. The emptiness and length checks must
                    // come before Substring(0, 1), which needs at least one character.
                    if (strWorkSpaceName1.ToUpper().StartsWith("TPDefault".ToUpper()))
                    {

                        CTopMostMessageBox.Show("WorkSpace Name Can Not Start With TPDefault.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_MenuItemFile.DropDown.Close();
                        m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Text = "";
                        return;
                    }
                    if (m_nWorkSpaceCount >= 15)
                    {
                        CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                        m_MenuItemFile.DropDown.Close();
                        return;
                    }

                    if (strWorkSpaceName1 == "")
                    {
                        CTopMostMessageBox.Show("Please Enter WorkSpace Name.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }
                    if (strWorkSpaceName1.Length < 2)
                    {
                        CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    strFirstChar = strWorkSpaceName1.Substring(0, 1);
                    if (strFirstChar.Equals("0") || strFirstChar.Equals("1") || strFirstChar.Equals("2") || strFirstChar.Equals("3") || strFirstChar.Equals("4") || strFirstChar.Equals("5") || strFirstChar.Equals("6") || strFirstChar.Equals("7") || strFirstChar.Equals("8") || strFirstChar.Equals("9"))
                    {
                        CTopMostMessageBox.Show("WorkSpace Name Should Start With an Alphabet.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CErrorLog.WriteLog("WorkspaceApp", " m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress()", "Workspace name contains Digits at first place", 1);

                        return;
                    }


                    // Duplicate names are refused without regard to case, both against the known
                    // workspace files and against the recent-workspace items that sit between the
                    // two File-menu separators.
                    foreach (string strFileName in m_objArrayListWorkSpaceFiles)
                    {
                        if (strFileName.ToUpper() == strWorkSpaceName1.ToUpper())
                        {
                            CTopMostMessageBox.Show("Entry Already Exists", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Text = "";
                            return;
                        }
                    }

                    int startIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);

                    int endIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);
                    for (int i = startIndex + 1; i < endIndex; i++)
                    {
                        if (m_MenuItemFile.DropDownItems[i] != null)
                        {
                            ToolStripMenuItem menuitem = (ToolStripMenuItem)m_MenuItemFile.DropDownItems[i];
                            if (string.Equals(menuitem.Text, strWorkSpaceName1, StringComparison.CurrentCultureIgnoreCase))
                            {
                                CTopMostMessageBox.Show("Entry Already Exists", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Text = "";
                                return;
                            }
                        }
                    }
                    m_MenuItemFile.DropDown.Close();
                    // CreateDirectory does nothing if the folder already exists. SaveWorkSpace
                    // then writes into it and returns -1 on failure.
                    string strWorkSpaceDir = m_strWorkSpaceFolderPath + "\\" + strWorkSpaceName1;
                    Directory.CreateDirectory(strWorkSpaceDir);


                    if (-1 == SaveWorkSpace(strWorkSpaceName1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " SaveWorkSpace Failed.", 1);
                        return;
                    }
                    try
                    {
                        // m_objWSPHistoryHash uses keys 1, 2 and so on. Entry 1 is removed first.
                        // If the new name is not already in the history, it takes key 1 and the
                        // File menu is rebuilt.
                        if (!m_objArrayListWorkSpaceFiles.Contains(m_strSelectedWorkSpace))
                        {
                            m_objWSPHistoryHash.Remove(1);
                            if (!m_objWSPHistoryHash.ContainsValue(strWorkSpaceName1))
                            {
                                m_objWSPHistoryHash.Add(1, strWorkSpaceName1);
                                ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, false);
                            }
                            else
                            {
                                // If the name is already in the history, the entries shift down by
                                // one. From {2:B, 3:C} with a count of 2, key 1 gets B and key 2
                                // gets C, and then key 3 is removed, leaving {1:B, 2:C}.
                                int GetHashCount = m_objWSPHistoryHash.Count;
                                for (int i = 1; i <= GetHashCount; i++)
                                {
                                    if (m_objWSPHistoryHash.ContainsKey(i))
                                    {
                                        m_objWSPHistoryHash.Remove(i);

                                    }
                                    m_objWSPHistoryHash.Add(i, m_objWSPHistoryHash[i + 1]);
                                }

                                m_objWSPHistoryHash.Remove(GetHashCount + 1);

                                if (-1 == UpdateWorkSpaceHistory(strWorkSpaceName1))
                                {
                                    return;
                                }
                            }

                        }
                        else if (-1 == UpdateWorkSpaceHistory(strWorkSpaceName1))
                        {
                            return;
                        }
                    }
                    catch (Exception ab)
                    {
                        // A history failure is only logged. The workspace is still reloaded below.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress():UpdateWorkSpaceHistory()", ab.Message, 1);
                    }

                    // Every MDI child and floating window is closed, with m_bClosingWorkSpace
                    // false during each close and true afterwards. Invisible forms first get
                    // CallFormClosingEventArtificially.
                    int iTabLength = MdiChildren.Length;

                    foreach (Form objForm in MdiChildren)
                    {
                        m_bClosingWorkSpace = false;
                        if (objForm.Visible == false)
                        {
                            CallFormClosingEventArtificially(objForm);
                        }

                        objForm.Close();

                    }

                    m_bClosingWorkSpace = true;



                    Hashtable objTempFloatWindowsCollection = (Hashtable)m_objFloatWindowsCollection.Clone();

                    foreach (DictionaryEntry de in objTempFloatWindowsCollection)
                    {
                        Form objForm = (Form)de.Value;

                        m_bClosingWorkSpace = false;
                        if (objForm.Visible == false)
                        {
                            CallFormClosingEventArtificially(objForm);
                        }

                        objForm.Close();

                    }
                    // Once the windows are closed, the float, z-order and market-depth tables are
                    // emptied, so no entry refers to a closed form.
                    m_objFloatWindowsCollection.Clear();
                    this.m_objMDIChildrenInZOrder.Clear();
                    m_bClosingWorkSpace = true;

                    m_objMarketDepthKeyInfoHashTable.Clear();


                    // Tabs are closed from the last one down to index 1, so the indexes still to
                    // be visited stay valid. With 3 tabs it closes index 2, then index 1, and the
                    // first tab is kept and renamed.
                    for (int i = m_TabControlWorkSheet.TabCount; i > 1; i--)
                    {
                        this.m_TabControlWorkSheet.CloseTab(i - 1, this.m_TabControlWorkSheet.TabPages[i - 1].Text);

                    }

                    this.m_TabControlWorkSheet.TabPages[0].Text = WORKSPACE_WORKSHEET_ONE_STRING;

                    m_nTabCount = 1;

                    if (this.m_objHashTableWorkSheetInfo != null)
                    {
                        m_objHashTableWorkSheetInfo.Clear();
                    }
                    if (this.m_objHashTableFormsDetailInfo != null)
                    {
                        m_objHashTableFormsDetailInfo.Clear();

                    }
                    // m_bTabCotrolVisible stays false while ApplyWorkSpace runs and is set true
                    // only after it succeeds.
                    m_bTabCotrolVisible = false;

                    string strWorkSheetDir = m_strWorkSpaceFolderPath + "\\" + strWorkSpaceName1;



                    // Builds a pipe-separated list of sheet names, skipping WorkSpaceInfo. The
                    // files Sheet1.wsp, WorkSpaceInfo and Sheet2.wsp give "Sheet1|Sheet2|", and
                    // the last pipe is then cut to give "Sheet1|Sheet2".
                    StringBuilder strWorkSheetNames = new StringBuilder();

                    foreach (string x in Directory.GetFiles(Path.GetDirectoryName(strWorkSheetDir), Path.GetFileName(strWorkSheetDir) + "\\*"))
                    {
                        string strWorkSheetName = x.Substring(x.LastIndexOf('\\') + 1);
                        string strFileName = Path.GetFileNameWithoutExtension(strWorkSheetName);
                        if (strFileName != "WorkSpaceInfo")
                        {
                            strWorkSheetNames.Append(strFileName);
                            strWorkSheetNames.Append("|");
                        }

                    }

                    // If no worksheet file was found, LastIndexOf returns -1 and Remove throws.
                    // The outer catch then logs the error, and ApplyWorkSpace is not called.
                    strWorkSheetNames = strWorkSheetNames.Remove(strWorkSheetNames.ToString().LastIndexOf('|'), 1);

                    if (-1 == ApplyWorkSpace(strWorkSpaceName1, strWorkSheetNames, ""))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress()", " ApplyWorkSpace() Failed.", 1);
                        return;
                    }

                    m_bTabCotrolVisible = true;
                    m_MenuItemFile.DropDown.Close();
                    m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress()", ex.Message, 1);

            }
        }


        /// <summary>
        /// On Enter, saves the visible windows as a new worksheet file in the selected workspace,
        /// then adds a tab for it and shows it. The name must be new, must not be empty and must
        /// not start with a digit.
        /// </summary>
        private void m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                int nKeyPressedValue = e.KeyChar;

                if (nKeyPressedValue == CUIConstants.VAL_ASCII_ENTER)
                {
                    string strWorkSheetName = m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text;
                    string strFirstChar = "";
                    bool bWorkSheetExist = false;
                    string strWorkSpaceDir = m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace;

                    if (!Directory.Exists(strWorkSpaceDir))
                    {
                        CTopMostMessageBox.Show("WorkSpace Does Not Exists,Please Save Workspace First!.", "WorkSpace", MessageBoxButtons.OK);
                        m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                        m_MenuItemFile.DropDown.Close();
                        return;
                    }

                    // The limit of 20 is checked against the worksheet file list when a workspace
                    // has been applied and its worksheet info is loaded. Otherwise the open tab
                    // count is used.
                    if (m_objArrayListWorkSheetInfo.Count > 0 && m_bApplyWorkSpace)
                    {
                        if (m_objArrayListWorkSheetFiles.Count >= 20)
                        {
                            CTopMostMessageBox.Show("No. of WorkSheet Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                            m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                            m_MenuItemFile.DropDown.Close();
                            return;
                        }
                    }
                    else
                    {
                        if (m_TabControlWorkSheet.TabCount >= 20)
                        {
                            CTopMostMessageBox.Show("No. of WorkSheet Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                            m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                            m_MenuItemFile.DropDown.Close();
                            return;
                        }
                    }

                    // The emptiness check has to come before Substring(0, 1), which would throw on
                    // an empty name.
                    if (strWorkSheetName == "")
                    {
                        CTopMostMessageBox.Show("Please Enter WorkSheet Name.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }

                    strFirstChar = strWorkSheetName.Substring(0, 1);
                    if (strFirstChar.Equals("0") || strFirstChar.Equals("1") || strFirstChar.Equals("2") || strFirstChar.Equals("3") || strFirstChar.Equals("4") || strFirstChar.Equals("5") || strFirstChar.Equals("6") || strFirstChar.Equals("7") || strFirstChar.Equals("8") || strFirstChar.Equals("9"))
                    {
                        CTopMostMessageBox.Show("WorkSheet Name Should Start With an Alphabet.", "Ticker MVT™", MessageBoxButtons.OK);
                        m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                        return;
                    }

                    // The name counts as taken if it matches, ignoring case, either a known
                    // worksheet file or the text of an open tab.
                    foreach (string strFileName in m_objArrayListWorkSheetFiles)
                    {
                        if (strFileName.ToUpper() == strWorkSheetName.ToUpper())
                        {
                            bWorkSheetExist = true;
                            break;
                        }
                    }

                    foreach (TabPage objTabPage in m_TabControlWorkSheet.TabPages)
                    {
                        if (objTabPage.Text.ToUpper() == strWorkSheetName.ToUpper())
                        {
                            bWorkSheetExist = true;
                        }
                    }


                    if (bWorkSheetExist)
                    {
                        CTopMostMessageBox.Show("WorkSheet Name Already Exist.", "Ticker MVT™", MessageBoxButtons.OK);
                        m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                    }
                    else
                    {
                        XmlDocument objDoc = new XmlDocument();

                        if (!Directory.Exists(strWorkSpaceDir))
                        {
                            return;
                        }

                        string path = strWorkSpaceDir + "\\" + strWorkSheetName + ".wsp";

                        // The file is created as in the plain save, with an empty root named by
                        // the encoded sheet name, but no ActiveWorkSheet element is written.
                        FileStream stFile = new FileStream(path, FileMode.Create);
                        stFile.Close();
                        StreamWriter objStreamWriter = new StreamWriter(path);
                        string strInit = XmlConvert.EncodeName(strWorkSheetName);
                        objStreamWriter.Write("<" + strInit + "></" + strInit + ">");
                        objStreamWriter.Close();

                        objDoc.LoadXml(File.ReadAllText(path));
                        XmlNodeList NodeLst = objDoc.GetElementsByTagName(strInit);
                        XmlNode objNode = (XmlNode)NodeLst.Item(0);

                        XmlNode ObjVersion;
                        ObjVersion = objDoc.CreateNode(System.Xml.XmlNodeType.Element, "VERSION", "");
                        ObjVersion.InnerText = "  9.0.1.0";
                        objNode.AppendChild(ObjVersion);

                        Hashtable objTable = new Hashtable();
                        tagTerminalFormsInfo objFormDetail = new tagTerminalFormsInfo();

                        foreach (Form objForm in this.MdiChildren)
                        {
                            if (objForm.Visible)
                            {
                                objFormDetail.m_ObjForm = objForm;
                                objFormDetail.l_nZOrder = GetObjectPositionInZOrder(objForm);
                                objTable.Add(objForm, objFormDetail);
                            }
                        }

                        foreach (DictionaryEntry de in m_objFloatWindowsCollection)
                        {
                            Form objForm = (Form)de.Value;
                            if (objForm.Visible)
                            {
                                objFormDetail.m_ObjForm = objForm;
                                objFormDetail.l_nZOrder = GetObjectPositionInZOrder(objForm);
                                objTable.Add(objForm, objFormDetail);
                            }
                        }
                        if (-1 == WriteWorkSheetFile(objTable, objNode, objDoc))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPressl():", "Exception Caught in WriteWorkSheetFile()", 1);
                            return;
                        }

                        // The file is saved before ReadworkSpaceXml reloads it. If that reload or
                        // ShowWorkSpace fails, the file stays on disk even though no tab, or no
                        // shown content, follows.
                        objDoc.Save(path);

                        //fill the revised worksheet information into an arraylist
                        if (-1 == ReadworkSpaceXml(path))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPressl():", "Exception Caught in ReadworkSpaceXml()", 1);
                            return;

                        }

                        m_MenuItemFile.DropDown.Close();

                        CTopMostMessageBox.Show("WorkSheet {" + strWorkSheetName + "} Saved Successfully !", "WorkSpace", MessageBoxButtons.OK);

                        // The tab is added and selected only after the file is written. The name
                        // is then recorded in m_objArrayListWorkSheetFiles, so later duplicate
                        // checks find it.
                        TabPage newPage = new TabPage();

                        newPage.Text = strWorkSheetName;


                        m_objArrayListWorkSheetFiles.Add(strWorkSheetName);
                        newPage.ImageIndex = 1;

                        m_TabControlWorkSheet.TabPages.Add(newPage);

                        m_TabControlWorkSheet.SelectedTab = newPage;
                        EnableColumnProfile(false);
                        if (-1 == ShowWorkSpace(strWorkSheetName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPressl():", "Exception Caught in ShowWorkSpace()", 1);
                            return;
                        }
                        m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                        m_MenuItemFile.DropDown.Close();

                    }

                }
            }
            catch (Exception ex)
            {
                // On any exception the entered name is cleared and the File menu is closed, so the
                // user starts over.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPress()", ex.Message, 1);
                m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Text = "";
                m_MenuItemFile.DropDown.Close();
            }

        }
    }
}
