/*
 * Implements the File-menu workspace commands of the main MDI form: creating a new workspace or
 * worksheet, renaming the checked workspace and its folder on disk, saving, clearing everything,
 * and opening the workspace manager dialog. The handlers share several pieces of state: the tab
 * control of worksheets, the list of known workspace names, the worksheet name lists, and key 1 of
 * the history table, which a rename or a new workspace rewrites. Before each form is closed they
 * set m_bClosingWorkSpace to false, and they set it to true only before the extra worksheet tabs
 * are closed. The new, save and manager commands do nothing but log when the application is not
 * initialised or no user is logged in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Timers;
using System.Security;
using System.Text;
using TickerPlant_Global;
using TickerPlant_Common;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //Holds the WorkSpace history shown in the File Menu
        public Hashtable m_objWSPHistoryHash = new Hashtable();

        #region Main Menu Event Handler Method
        /// <summary>
        /// Renames the workspace whose history item is checked in the File menu to the text in the
        /// workspace name box. It then renames that workspace's folder on disk and its entry in the
        /// name list, and finally updates the history. Returns -1 only when UpdateWorkSpaceHistory
        /// fails. Any other failure is logged and still returns 0, so callers cannot tell a failed
        /// folder move from a success.
        /// </summary>
        private short RenameWorkSpace()
        {                     
            string strCurnWrkSpace = "";
            string strSelectedWorkSpace = "";

            ToolStripMenuItem Menu;
            string strWrkSpaceName;

            int nStartIndex;
            int nEndIdex;

            try
            {
                #region Renaming the selected WorkSpace in WorkSpace Drop down in File Menu

                strCurnWrkSpace = "";
                strSelectedWorkSpace = "";
                Menu = new ToolStripMenuItem();

                // The new name is read once here and reused for the folder move and the history.
                strWrkSpaceName = m_MenuItemTextBoxWrkSpaceName.Text;
                // Workspace history items sit between these two separators in the File drop-down.
                // The loop walks that range, and the type test below skips the separators
                // themselves.
                nStartIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);
                nEndIdex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);

                for (int nIndex = nStartIndex; nIndex < nEndIdex; nIndex++)
                {
                    if (m_MenuItemFile.DropDownItems[nIndex] is ToolStripMenuItem == true)
                    {
                        Menu = (ToolStripMenuItem)m_MenuItemFile.DropDownItems[nIndex];
                        // Only the first checked item is renamed. If none is checked,
                        // strCurnWrkSpace stays empty and the folder step below matches no folder
                        // name.
                        if (Menu.Checked == true)
                        {
                            strSelectedWorkSpace = Menu.Text;

                            strCurnWrkSpace = strSelectedWorkSpace;
                            Menu.Text = m_MenuItemTextBoxWrkSpaceName.Text;
                            m_strSelectedWorkSpace = Menu.Text;
                            // The status bar and m_strSelectedWorkSpace take the new name at once,
                            // before any folder is moved, so they show it even if the move later
                            // fails.
                            m_statWorkSpaceName.Text = " | Current WorkSpace: " + m_strSelectedWorkSpace;

                            break;
                        }
                    }
                }

                #endregion
                // Subfolders found here are matched by their last path segment against the old
                // workspace name.
                string[] strArrDir = Directory.GetDirectories(Path.GetDirectoryName(m_strWorkSpaceFolderPath), Path.GetFileName(m_strWorkSpaceFolderPath) + "\\*");
                    
                for (int i = 0; i < strArrDir.Length; i++)
                {
                    try
                    {
                        string[] stringSeperator1 = null;
                        string strDirectoryName1 = "";

                        // The last segment after splitting on backslash is the folder name, e.g. a
                        // path ending in \Alpha gives Alpha.
                        stringSeperator1 = strArrDir[i].Split('\\');
                        strDirectoryName1 = stringSeperator1[stringSeperator1.Length - 1];

                        // Both sides are upper-cased, so a folder named work1 matches a checked
                        // item named Work1.
                        if (strCurnWrkSpace.ToUpper() == strDirectoryName1.ToUpper())
                        {
                            // A failed move is caught by the inner handler, so the loop goes on to
                            // the next folder and the file list is left unchanged.
                            // its sheets, where "\\" is no separator names of their own beside it (README, Notes), go with it
                            string[] l_arrSheets = Directory.GetFiles(Path.GetDirectoryName(strArrDir[i]), Path.GetFileName(strArrDir[i]) + "\\*");
                            // The file list was taken before this move so that each file's path
                            // relative to the old folder can be rebuilt under the new folder name.
                            Directory.Move(m_strWorkSpaceFolderPath + "\\" + strCurnWrkSpace, m_strWorkSpaceFolderPath + "\\" + strWrkSpaceName);
                            // Each file keeps the part of its path past strArrDir[i].Length, which
                            // is appended to the new folder path. Files that are no longer at
                            // their old path are skipped by the File.Exists test.
                            foreach (string l_strSheet in l_arrSheets)
                                if (File.Exists(l_strSheet))
                                    File.Move(l_strSheet, m_strWorkSpaceFolderPath + "\\" + strWrkSpaceName + l_strSheet.Substring(strArrDir[i].Length));
                                
                            //In case of Same path ID exist than rename it to new path id name
                            m_objArrayListWorkSpaceFiles.Remove(strCurnWrkSpace);
                            // The old name is removed and the new one appended at the end, so the
                            // renamed workspace changes its position in the list.
                            m_objArrayListWorkSpaceFiles.Add(strWrkSpaceName);

                            // Only the first matching folder is renamed.
                            break;
                        }                            
                    }
                    catch (Exception eRSVError)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " RenameWorkSpace()", eRSVError.Message.ToString(), (short)CErrorLog.enuErrorLevel.ERROR);
                    }
                }

                #region Updating/Renaming the WorkSpaceHistory

                // The history is only touched when the old name is one of its values. Key 1 is
                // then overwritten with the new name, whichever key held the old one.
                if (m_objWSPHistoryHash.ContainsValue(strSelectedWorkSpace) == true)
                {
                    m_objWSPHistoryHash.Remove(1);
                    m_objWSPHistoryHash.Add(1, strWrkSpaceName);

                    //To update the Work Space History
                    if (UpdateWorkSpaceHistory(strWrkSpaceName) == -1)
                    {
                        // A history failure is the one error passed back to the caller as -1.
                        return -1;
                    }
                }

                #endregion
            }
            catch (Exception eComError)
            {
                // Errors outside the per-folder loop end the method here, skipping any remaining
                // steps, and still fall through to return 0.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " RenameWorkSpace()", eComError.Message, (short)CErrorLog.enuErrorLevel.ERROR);    
            }

            return 0;
        }

        /// <summary>
        /// Resets the form to a state with no workspace loaded. It hides the five history menu
        /// items and their separators, closes every MDI child, every floating window and all but
        /// the first worksheet tab, empties the workspace and worksheet lists and tables, and drops
        /// the workspace manager reference. Always returns 0. An exception is logged and the
        /// remaining steps are skipped.
        /// </summary>
        private short ClearWorkSpaceHistory()
        {            
            int nStartIndex;
            int nEndIdex;

            try
            {
                #region Clearing the Menu Item

                // Getting the Indexes which we have to remove
                nStartIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);
                nEndIdex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);

                // Each of the five history slots is blanked, unchecked and hidden, so the
                // checked-item search in RenameWorkSpace finds nothing until the slots are filled
                // again.
                m_MenuItemSepratorWorkSpace1.Visible = false;
                m_MenuItemSeparatorWorkSpace2.Visible = false;
              
                m_MenuItemWorkSpace1.Text = "";
                m_MenuItemWorkSpace1.Checked = false;
                m_MenuItemWorkSpace1.Visible = false;

                m_MenuItemWorkSpace2.Text = "";
                m_MenuItemWorkSpace2.Checked = false;
                m_MenuItemWorkSpace2.Visible = false;

                m_MenuItemWorkSpace3.Text = "";
                m_MenuItemWorkSpace3.Checked = false;
                m_MenuItemWorkSpace3.Visible = false;

                m_MenuItemWorkSpace4.Text = "";
                m_MenuItemWorkSpace4.Checked = false;
                m_MenuItemWorkSpace4.Visible = false;

                m_MenuItemWorkSpace5.Text = "";
                m_MenuItemWorkSpace5.Checked = false;
                m_MenuItemWorkSpace5.Visible = false;

                #endregion

                #region Clearing all Opened Forms
                // Each pass closes the child at index nCount - 1 and then lowers nCount, and the
                // loop ends once MdiChildren is empty.
                int nCount = this.MdiChildren.Length;

                while (this.MdiChildren.Length != 0)
                {
                    Form objForm = this.MdiChildren[nCount - 1];
                    m_bClosingWorkSpace = false;
                    // Hidden forms have their closing logic run through
                    // CallFormClosingEventArtificially before Close is called.
                    if (objForm.Visible != true)
                    {
                        CallFormClosingEventArtificially(objForm);
                    }
                    objForm.Close();
                    nCount--;
                }

                // Enumerating a clone lets closing a floating window change
                // m_objFloatWindowsCollection without breaking the Hashtable enumerator, which
                // throws if its own table is modified.
                Hashtable objHashFloatClone = (Hashtable)m_objFloatWindowsCollection.Clone();
                foreach (DictionaryEntry objDic in objHashFloatClone)
                {
                    Form objFormDic = (Form)objDic.Value;
                    m_bClosingWorkSpace = false;
                    if (objFormDic.Visible != true)
                    {
                        CallFormClosingEventArtificially(objFormDic);
                    }
                    objFormDic.Close();
                }

                // m_bClosingWorkSpace is set true only now, for the tab closes, after being set
                // false for each form above.
                m_bClosingWorkSpace = true;         
                // Tabs are closed from the last down to index 1, so closing one never shifts the
                // index of a tab still to be closed. Index 0 is never closed, e.g. with 4 tabs
                // CloseTab is called for indexes 3, 2 and 1.
                for (int nIndex = m_TabControlWorkSheet.TabCount; nIndex > 1; nIndex--)
                {
                    m_TabControlWorkSheet.CloseTab(nIndex - 1, m_TabControlWorkSheet.TabPages[nIndex - 1].Text);
                }
                // The surviving first tab stays in the control but is hidden along with it.
                m_TabControlWorkSheet.Visible = false;
                
                #endregion

                #region Clearing all Data Structure

                // All three lists end up empty here, whereas the new-workspace handler puts the
                // first worksheet name back into the file list.
                m_objArrayListWorkSpaceFiles.Clear();
                m_objArrayListWorkSheetFiles.Clear();
                m_objArrayListWorkSheetInfo.Clear();

                // Resetting the count to 0 lets the 15-workspace limit in the new-workspace
                // handler pass again.
                m_nWorkSpaceCount = 0;

                m_bTabCotrolVisible = false;

                m_statWorkSpaceName.Text = "";
                m_strSelectedWorkSpace = "";

                if (m_objHashTableWorkSheetInfo != null)
                {
                    m_objHashTableWorkSheetInfo.Clear();
                }
                if (m_objHashTableFormsDetailInfo != null)
                {
                    m_objHashTableFormsDetailInfo.Clear();
                }

                // Setting the Variable initial values
                TickerPlant_UI.CFrmWorkSpaceManager.ApplyWorkSpace = false;
                // With the reference cleared, the next manager menu click builds a fresh
                // CFrmWorkSpaceManager.
                m_objfrmWorkSpaceManager = null;

                #endregion
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("WorkspaceApp", "ClearWorkSpaceHistory", e.Message.ToString(), (short)CErrorLog.enuErrorLevel.ERROR);    
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Adds a worksheet tab and selects it. The tab is named from the worksheet prefix constant
        /// plus the lowest number, counting up from 1, not already in use. A string sender supplies
        /// the tab name instead and skips the default-workspace check. At most 20 worksheets are
        /// allowed. When a workspace has been applied with worksheet info loaded, the count checked
        /// is the worksheet file list; otherwise it is the number of tabs.
        /// </summary>
        private void m_ToolStripMenuItemNewWorkSheet_Click(object sender, EventArgs e)
        {                        
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    // For menu clicks, workspaces whose name box text starts with TPDefault,
                    // compared case-insensitively, cannot get new worksheets.
                    if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                    {
                        CTopMostMessageBox.Show("Can not modify Default Workspace");
                        return;
                    }
                }

                TabPage objTabPageNew = new TabPage();

                int nCopyNum = 1;
                // The window counter restarts at 0 for each new worksheet.
                m_nWindowsCount = 0;
                string strFileName = WORKSHEET_XML_NODE_WORKSHEET + nCopyNum;

                // This branch applies only when worksheet info has been loaded and
                // m_bApplyWorkSpace is set; the new-workspace handler clears both, which sends
                // later calls to the tab-count branch.
                if (this.m_objArrayListWorkSheetInfo.Count > 0 && this.m_bApplyWorkSpace == true)
                {
                    if (m_objArrayListWorkSheetFiles.Count >= 20)
                    {
                        CTopMostMessageBox.Show("No. of WorkSheet Exceeding.", "Ticker MVT™", MessageBoxButtons.OK);
                        return;
                    }

                    // Whenever the candidate matches an entry, the number is raised and nCount is
                    // set to -1 so the scan restarts from the first entry. For example, with
                    // entries for 1 and 2, the candidate goes 1, 2, 3, and 3 is kept once a full
                    // pass finds no match.
                    for (int nCount = 0; nCount < m_objArrayListWorkSheetFiles.Count; nCount++)
                    {
                        if (m_objArrayListWorkSheetFiles[nCount].ToString().ToUpper() == strFileName.ToUpper())
                        {
                            nCopyNum++;
                            strFileName = WORKSHEET_XML_NODE_WORKSHEET + nCopyNum;
                            nCount = -1;
                        }
                    }

                    // The name is recorded in the worksheet file list before the string-sender
                    // override below, so the list holds the generated name even when the tab is
                    // given another one.
                    if (this.m_objArrayListWorkSheetFiles.Contains(strFileName) == false)
                    {
                        this.m_objArrayListWorkSheetFiles.Add(strFileName);
                    }
                }
                else
                {
                    if (m_TabControlWorkSheet.TabCount >= 20)
                    {
                        CTopMostMessageBox.Show("No. of WorkSheet Exceeding.", "Ticker MVT™", MessageBoxButtons.OK);
                        return;
                    }
                }

                // A string sender's text becomes the tab name directly, with no uniqueness check
                // against existing tabs.
                if (sender is string)
                {
                    string strTabName = (string)sender;
                    strFileName = strTabName;
                }
                else
                {
                    // For menu clicks the name is checked again against the tab captions with the
                    // same restart-on-match scan, continuing from the nCopyNum reached above, so
                    // the caption differs from every existing tab caption.
                    for (int nCount = 0; nCount < m_TabControlWorkSheet.TabCount; nCount++)
                    {
                        if (m_TabControlWorkSheet.TabPages[nCount].Text.ToUpper() == strFileName.ToUpper())
                        {
                            nCopyNum++;
                            strFileName = WORKSHEET_XML_NODE_WORKSHEET + nCopyNum;
                            nCount = -1;
                        }
                    }
                }
                
                objTabPageNew.Text = strFileName;
                objTabPageNew.ImageIndex = 1;
                
                m_TabControlWorkSheet.TabPages.Add(objTabPageNew);
                // Selecting the new tab makes it the active worksheet before the column profile is
                // disabled.
                m_TabControlWorkSheet.SelectedTab = objTabPageNew;

                EnableColumnProfile(false);
            }
            catch (Exception eRsvErr)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " m_ToolStripMenuItemNewWorkSheet_Click", eRsvErr.Message, (short)CErrorLog.enuErrorLevel.ERROR);
            }
        }
        
        /// <summary>
        /// Starts a fresh workspace. Depending on whether worksheets are showing and on
        /// m_bSaveWorkSpace, it saves without asking, asks the user, or discards the current
        /// workspace. It then picks an unused name from the workspace prefix constant plus the
        /// lowest free number and records it in the history. Finally it closes every form, floating
        /// window and extra tab, leaving one renamed worksheet tab. At most 15 workspaces are
        /// allowed, checked before and again after any save.
        /// </summary>
        private void m_MenuItemNewWorkSpace_Click(object sender, EventArgs e)
        {
            // These resets and the column profile disable run before the initialisation and login
            // checks, so they happen even when the handler then returns early.
            m_nWindowsCount = 0;            
            m_stCopiedFormsInfo.m_ObjForm = null;            
            m_ToolStripMenuItemPasteObject.Visible = false;

            EnableColumnProfile(false);
            
            try
            {
                #region Checking Application is Initialised and that User Has LOGGED IN or Not
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewWorkSpace_Click()", " Application not initialised.", (short)CErrorLog.enuErrorLevel.ERROR);
                    return;
                }

                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewWorkSpace_Click()", " m_nLoginStatus Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                    return;
                }
                #endregion

                // Checking Max Limit For WorkSpace
                if (m_nWorkSpaceCount >= 15)
                {
                    CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                    return;
                }

                #region Creating the NEW_WORKSPACE
                // A visible tab control means a workspace is on screen. Otherwise the last branch
                // just names a new workspace and turns off workspace configuration.
                if (m_bTabCotrolVisible == true)
                {
                    //if user has not saved the workspace previous, ask user to save ws then go for adding new ws
                    if (m_bSaveWorkSpace == true)
                    {
                        // With m_bSaveWorkSpace set, the current workspace is saved without
                        // asking, except for TPDefault-prefixed names, which are never saved here.
                        if (!m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                        {
                            //To Save the existing WorkSpaces for the Login Name
                            if (SaveWorkSpace(m_MenuItemTextBoxWrkSpaceName.Text) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewWorkSpace_Click()", " SaveWorkSpace() Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                                return;
                            }
                        }

                        // Checking Max Limit For WorkSpace
                        if (m_nWorkSpaceCount >= 15)
                        {
                            // The limit is tested again against m_nWorkSpaceCount as it stands
                            // after SaveWorkSpace returns.
                            CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                            return;
                        }

                        // Initialising the WorkSheetFiles ArrayList for the new WorkSpace
                        this.m_objArrayListWorkSheetFiles.Clear();
                        // Clearing the worksheet info and m_bApplyWorkSpace makes the
                        // new-worksheet handler count tabs, not the file list, for its 20-sheet
                        // limit.
                        this.m_objArrayListWorkSheetInfo.Clear();
                        this.m_bApplyWorkSpace = false;

                        int nCopyNum;
                        string strFileName;

                        //Generate the new WorkSpace file name
                        nCopyNum = 1;
                        strFileName = WORKSPACE_XML_NODE_WORKSPACE + nCopyNum;

                        // This uses the same restart-on-match scan as for worksheets. For example,
                        // with names ending in 1 and 3 known, candidate 1 matches and becomes 2,
                        // and 2 is kept.
                        for (int nCount = 0; nCount < m_objArrayListWorkSpaceFiles.Count; nCount++)
                        {
                            if (m_objArrayListWorkSpaceFiles[nCount].ToString().ToUpper().Equals(strFileName.ToUpper()))
                            {
                                strFileName = WORKSPACE_XML_NODE_WORKSPACE + (++nCopyNum);
                                nCount = -1;
                            }
                        }

                        // If the history update fails, the handler returns before the closing
                        // steps, so the old forms and tabs stay open.
                        if (UpdateWorkSpaceHistory(strFileName) == -1)
                        {
                            return;
                        }
                    }
                    else
                    {
                        bool bIsDefaultWs = false;

                        if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                        {
                            bIsDefaultWs = true;
                        }

                        if (bIsDefaultWs != true)
                        {
                            // Yes saves and continues like the branch above. No treats the
                            // workspace as one to discard. Cancel returns with nothing changed
                            // except the resets made before the checks.
                            DialogResult objResult = CTopMostMessageBox.Show("Do You Want to Save WorkSpace?", "WorkSpace Manager", MessageBoxButtons.YesNoCancel);

                            if (objResult == DialogResult.Yes)
                            {
                                //To Save the existing WorkSpaces for the Login Name
                                if (SaveWorkSpace(m_MenuItemTextBoxWrkSpaceName.Text) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewWorkSpace_Click()", " SaveWorkSpace() Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                                    return;
                                }

                                // Checking Max Limit For WorkSpace
                                if (m_nWorkSpaceCount >= 15)
                                {
                                    CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                                    return;
                                }

                                // Initialising the WorkSheetFiles ArrayList for the new WorkSpace
                                this.m_objArrayListWorkSheetFiles.Clear();
                                this.m_objArrayListWorkSheetInfo.Clear();
                                this.m_bApplyWorkSpace = false;

                                int nCopyNum;
                                string strFileName;

                                //Generate the new WorkSpace file name
                                nCopyNum = 1;
                                strFileName = WORKSPACE_XML_NODE_WORKSPACE + nCopyNum;

                                for (int nCount = 0; nCount < m_objArrayListWorkSpaceFiles.Count; nCount++)
                                {
                                    if (m_objArrayListWorkSpaceFiles[nCount].ToString().ToUpper().Equals(strFileName.ToUpper()))
                                    {
                                        strFileName = WORKSPACE_XML_NODE_WORKSPACE + (++nCopyNum);
                                        nCount = -1;
                                    }
                                }

                                if (UpdateWorkSpaceHistory(strFileName) == -1)
                                {
                                    return;
                                }
                            }
                            else if (objResult == DialogResult.No)
                            {
                                bIsDefaultWs = true;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The discard path clears only the worksheet file list; the worksheet info
                        // list and m_bApplyWorkSpace are left as they were.
                        if (bIsDefaultWs)
                        {                            
                            // Initialising the WorkSheetFiles ArrayList for the new WorkSpace
                            this.m_objArrayListWorkSheetFiles.Clear();
                            
                            int nCopyNum;
                            string strFileName;

                            //Generate the new WorkSpace file name
                            nCopyNum = 1;
                            strFileName = WORKSPACE_XML_NODE_WORKSPACE + nCopyNum;

                            for (int nCount = 0; nCount < m_objArrayListWorkSpaceFiles.Count; nCount++)
                            {
                                if (m_objArrayListWorkSpaceFiles[nCount].ToString().ToUpper().Equals(strFileName.ToUpper()))
                                {
                                    strFileName = WORKSPACE_XML_NODE_WORKSPACE + (++nCopyNum);
                                    nCount = -1;
                                }
                            }

                            // The text of the first history slot is taken as the current workspace
                            // name.
                            string strWrkSpaceName = m_MenuItemWorkSpace1.Text;
                            // Checking Max Limit For WorkSpace                
                            if (m_nWorkSpaceCount >= 15)
                            {
                                CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
                                return;
                            }

                            // If that name is not in the known workspace list, the new name
                            // overwrites history key 1 and the menu is redrawn from the table,
                            // replacing that entry instead of adding one. Otherwise
                            // UpdateWorkSpaceHistory records the new name.
                            if (this.m_objArrayListWorkSpaceFiles.Contains(strWrkSpaceName) == false)
                            {
                                this.m_objWSPHistoryHash.Remove(1);
                                this.m_objWSPHistoryHash.Add(1, strFileName);

                                ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, false);
                            }
                            else
                            {
                                if (UpdateWorkSpaceHistory(strFileName) == -1)
                                {
                                    return;
                                }
                            }

                            //Renames the Existing WorkSheet to WorkSheet1
                            m_TabControlWorkSheet.TabPages[0].Text = WORKSPACE_WORKSHEET_ONE_STRING;
                        }
                    }
                }
                else
                {
                    //Creates the New WorkSpace File Name

                    // Initialising the WorkSheetFiles ArrayList for the new WorkSpace
                    this.m_objArrayListWorkSheetFiles.Clear();
                    this.m_objArrayListWorkSheetInfo.Clear();
                    this.m_bApplyWorkSpace = false;

                    int nCopyNum;
                    string strFileName;

                    //Generate the new WorkSpace file name
                    nCopyNum = 1;
                    strFileName = WORKSPACE_XML_NODE_WORKSPACE + nCopyNum;

                    for (int nCount = 0; nCount < m_objArrayListWorkSpaceFiles.Count; nCount++)
                    {
                        if (m_objArrayListWorkSpaceFiles[nCount].ToString().ToUpper().Equals(strFileName.ToUpper()))
                        {
                            strFileName = WORKSPACE_XML_NODE_WORKSPACE + (++nCopyNum);
                            nCount = -1;
                        }
                    }

                    if (UpdateWorkSpaceHistory(strFileName) == -1)
                    {
                        return;
                    }

                    // Only this path, taken when no worksheets are showing, turns off workspace
                    // configuration.
                    EnableWorkSpaceConfiguration(false);
                }
                #endregion

                #region Close all Opened Forms
                int nCount1 = this.MdiChildren.Length;

                // MdiChildren returns an array, so closing forms inside the foreach does not
                // disturb the enumeration. Hidden forms get the artificial closing call first.
                foreach (Form objForm1 in this.MdiChildren)
                {
                    m_bClosingWorkSpace = false;
                    if (objForm1.Visible != true)
                    {
                        CallFormClosingEventArtificially(objForm1);                        
                    }
                    objForm1.Close();
                }
                // Stored spread settings are dropped once the MDI children have been closed.
                m_objSpreadConfigHash.Clear();

                // Floating windows are closed through a clone as in ClearWorkSpaceHistory;
                // afterwards the collection and the MDI z-order list are emptied outright.
                Hashtable objHashFloatClone = (Hashtable)m_objFloatWindowsCollection.Clone();
                foreach (DictionaryEntry objDic in objHashFloatClone)
                {
                    Form objFormDic = (Form)objDic.Value;
                    m_bClosingWorkSpace = false;
                    if (objFormDic.Visible != true)
                    {
                        CallFormClosingEventArtificially(objFormDic);
                    }
                    objFormDic.Close();                    
                }
                // Clear Collection
                m_objFloatWindowsCollection.Clear();
                m_objMDIChildrenInZOrder.Clear();

                #endregion               

                #region Close all WorkSheets
                // Only after the forms and floating windows have been closed is
                // m_bClosingWorkSpace set true for the tab closes.
                m_bClosingWorkSpace = true;
                for (int nIndex = m_TabControlWorkSheet.TabCount; nIndex > 1; nIndex--)
                {
                    m_TabControlWorkSheet.CloseTab(nIndex - 1, m_TabControlWorkSheet.TabPages[nIndex - 1].Text);
                }
                // The surviving first tab is renamed and becomes the only entry in the worksheet
                // file list, with the tab count set to 1 to match.
                m_TabControlWorkSheet.TabPages[0].Text = WORKSPACE_WORKSHEET_ONE_STRING;
                m_nTabCount = 1;
                m_objArrayListWorkSheetFiles.Add(WORKSPACE_WORKSHEET_ONE_STRING);

                //Clears the Hash table that holds the current title and position of all the form being opened in a worksheet. 
                //This Hash table will be cleared. It will be useful next time when new worksheet is created.
                if (m_objHashTableWorkSheetInfo != null)
                {
                    m_objHashTableWorkSheetInfo.Clear();
                }
                if (m_objHashTableFormsDetailInfo != null)
                {
                    m_objHashTableFormsDetailInfo.Clear();
                }
                #endregion
            }
            catch (Exception eComError)
            {
                CErrorLog.WriteLog("WorkspaceApp", "m_MenuItemNewWorkSpace_Click", eComError.Message.ToString(), (short)CErrorLog.enuErrorLevel.ERROR);    
            }
            // This runs after the try block, so it follows a normal finish or a logged exception,
            // but not any of the early returns inside the try.
            this.m_MenuItemIntraDayHistoryToolStrip.Enabled = true;
        }

        /// <summary>
        /// To Open work space manager UI
        /// </summary>
        private void m_ToolStripMenuItemWrkSpaceMngr_Click(object sender, EventArgs e)
        {
            // The manager opens only once the application is initialised and a user is logged in;
            // otherwise the attempt is only logged.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemWrkSpaceMngr_Click()", " Application not initialised.", (short)CErrorLog.enuErrorLevel.ERROR);
                return;
            }

            //Checking User has Logged IN or Not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemWrkSpaceMngr_Click()", " m_nLoginStatus Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                return;
            }

            if (m_objfrmWorkSpaceManager == null)
            {
                // Passes the current tab captions to the manager as one string, each trimmed and
                // followed by a bar, e.g. tabs Alpha and Beta give Alpha|Beta|.
                StringBuilder strWSNames = new StringBuilder(); ;

                for (int nCount = 0; nCount < m_TabControlWorkSheet.TabCount; nCount++)
                {
                    strWSNames.Append(m_TabControlWorkSheet.TabPages[nCount].Text.Trim());
                    strWSNames.Append('|');
                }

                //Initialises the CFrmWorkSpaceManager form
                m_objfrmWorkSpaceManager = new TickerPlant_UI.CFrmWorkSpaceManager(m_stInfoFeedUserLogOnResponse, m_strSelectedWorkSpace, strWSNames);

                //To subscribe the event fired for deleting the WorkSpaces of File Menu
                m_objfrmWorkSpaceManager.m_eventDeleteWorkSpaceFromFileMenu += new TickerPlant_UI.CFrmWorkSpaceManager.m_objDeleteWorkSpaceFromFileMenu(m_objfrmWorkSpaceManager_m_eventDeleteWorkSpaceFromFileMenu);

                //To subscribe the event fired for sendinng the WorkSheets to the main form
                m_objfrmWorkSpaceManager.m_eventWorkSpaceApply += new TickerPlant_UI.CFrmWorkSpaceManager.m_objWorkSpacetApply(m_objfrmWorkSpaceManager_m_eventWorkSpaceApply);

                //To subscribe the event fired for deleting the WorkSheets
                m_objfrmWorkSpaceManager.m_eventDeleteWorkSheet += new TickerPlant_UI.CFrmWorkSpaceManager.m_objDeleteWorkSheet(m_objfrmWorkSpaceManager_m_eventDeleteWorkSheet);
                // All four manager events are wired to handlers of this form before the dialog is
                // shown, so they are in place for every action taken in it.
                m_objfrmWorkSpaceManager.m_eventUpdateWorkSheetStatus += new TickerPlant_UI.CFrmWorkSpaceManager.m_objUpdateWorkSheetStatus(m_objfrmWorkSpaceManager_m_eventUpdateWorkSheetStatus);

                //To cater work space manager Closing event
                m_objfrmWorkSpaceManager.FormClosing += new FormClosingEventHandler(m_objfrmWorkSpaceManager_FormClosing);
                // ShowDialog makes the manager modal, so this call blocks until it closes. By then
                // the FormClosing handler has already cleared m_objfrmWorkSpaceManager.
                m_objfrmWorkSpaceManager.TopMost = true;
                m_objfrmWorkSpaceManager.ShowDialog();
            }
            else
            {
                // When a manager form is still referenced, it is restored from minimised instead
                // of creating a second one.
                if (m_objfrmWorkSpaceManager.WindowState == FormWindowState.Minimized)
                {
                    m_objfrmWorkSpaceManager.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void m_objfrmWorkSpaceManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field on closing is what lets the next menu click create a new manager.
            m_objfrmWorkSpaceManager = null;
        }

        /// <summary>
        /// Saves the current workspace under the name in the workspace name box, after the same
        /// initialisation and login checks as the other commands. A failed save is only logged.
        /// </summary>
        private void m_MenuItemSaveWorkSpace_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " Application not initialised.", (short)CErrorLog.enuErrorLevel.ERROR);
                return;
            }

            //Checking User has Logged IN or Not
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " m_nLoginStatus Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                return;
            }

            //To save the current Work Space
            if (SaveWorkSpace(m_MenuItemTextBoxWrkSpaceName.Text) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " SaveWorkSpace Failed.", (short)CErrorLog.enuErrorLevel.ERROR);
                return;
            }
        }
    }
}
