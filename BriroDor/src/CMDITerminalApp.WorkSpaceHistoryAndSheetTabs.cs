/*
 * Keeps the terminal's list of recently used workspaces and the worksheet tabs in step with the
 * UI. LoadWorkSpaceHistory reads a per-user History.dat XML file into m_objWSPHistoryHash, which
 * maps keys 1 to 5 to workspace names with key 1 the most recent, and fills the matching File menu
 * items. It then opens the requested workspace, or falls back to the workspace manager or a new
 * workspace. UpdateWorkSpaceHistory reorders that table and redraws the menu through
 * ShowWorkSpaceInFileMenu, and WriteWorkSpaceHistory saves the table back to the file.
 * EnableWorkSpaceConfiguration switches the menus between a restricted mode that only offers
 * workspace actions and normal use. The remaining handlers track, select and rename sheet tabs and
 * flag or drop forms in the per-sheet form tables.
 */
using System;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;

using TickerPlant_Common;

using FennoRel;

using VelviNor;
using NorviNor;
using TickerPlant_UI;
using SelveLor;
using DalvaRix;

using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Finds the z-order key under which a form is stored in m_objMDIChildrenInZOrder, by
        /// scanning every entry and comparing each value with the form by reference.
        /// </summary>
        private int GetObjectPositionInZOrder(Form l_objForm)
        {
            // The scan is linear, so its cost grows with the number of MDI children stored in the
            // table.
            foreach (DictionaryEntry l_WorkSpaceEntry in m_objMDIChildrenInZOrder)
            {
                if (l_WorkSpaceEntry.Value == l_objForm)
                {
                    // The key must be a boxed int. Any other key type makes this cast throw
                    // InvalidCastException.
                    return (int)l_WorkSpaceEntry.Key;
                }
            }

            // 0 is returned when the form is not in the table.
            return 0;
        }

        
        /// <summary>
        /// Deselecting is raised before the selected tab changes, so the tab it reports is still
        /// the one being left.
        /// </summary>
        private void m_TabControlWorkSheet_Deselecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // TabPage can be null here, for example when the control has no pages. In that case
            // the previous sheet name is left as it was.
            if (e.TabPage != null)
            {
                m_strPreviousWorkSheet = e.TabPage.Text;
            }
        }

        /// <summary>
        /// Selects the tab under a right-click before any context menu acts on it, because a
        /// right-click on its own does not change the selected tab.
        /// </summary>
        private void m_TabControlWorkSheet_MouseDown(object sender, MouseEventArgs e)
        {
            // Look for a right click
            if (e.Button == MouseButtons.Right)
            {
                // Get mouse location
                Point l_pointLocation = e.Location;
                // Look through the tabs to see if the mouse location is over one
                for (int l_nCntr = 0; l_nCntr < m_TabControlWorkSheet.TabCount; l_nCntr++)
                {
                    // GetTabRect and e.Location both use the tab control's client coordinates, so
                    // no point conversion is needed.
                    if (m_TabControlWorkSheet.GetTabRect(l_nCntr).Contains(l_pointLocation))
                    {
                        // Tab clicked, select it
                        m_TabControlWorkSheet.SelectedIndex = l_nCntr;
                        // Tab rectangles do not overlap, so the first hit is the only one and the
                        // scan can stop.
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Saves m_objWSPHistoryHash to &lt;startup path&gt;\&lt;user id&gt;\History.dat as one
        /// root element named after the user id, with one child per workspace. It returns 0 on
        /// success and also when it skips the write, and -1 when an exception is logged.
        /// </summary>
        private short WriteWorkSpaceHistory()
        {
            try
            {
                // With no logged-in user there is no per-user folder, so nothing is written and 0
                // is returned.
                if (m_strUserId != "")
                {
                    XmlDocument l_objXmlDocument = new XmlDocument();
                    // A null resolver stops the document from loading external resources that the
                    // file may reference.
                    l_objXmlDocument.XmlResolver = null;
                    XmlElement l_objXmlElement;
                    XmlNode l_objXmlNode;

                    string l_xmlFileDirectoryPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId;

                    // The user folder is not created here. A missing folder silently skips the
                    // save and still returns 0.
                    if (!Directory.Exists(l_xmlFileDirectoryPath))
                        return 0;

                    string l_xmlFileName = l_xmlFileDirectoryPath + @"\" + "History.dat";

                    // The first save creates a file holding only the user-id element. That file is
                    // then read back so that later code works on a document that already has its
                    // root.
                    if (!File.Exists(l_xmlFileName))
                    {
                        // The user id is used as the XML element name. LoadWorkSpaceHistory later
                        // searches for the root by this same name.
                        XmlWriter l_objXmlWriter = new XmlTextWriter(l_xmlFileName, null);
                        l_objXmlWriter.WriteStartElement(m_strUserId);
                        l_objXmlWriter.Close();

                        l_objXmlDocument.LoadXml(File.ReadAllText(l_xmlFileName));
                        l_objXmlElement = l_objXmlDocument.DocumentElement;
                    }
                    else 
                    {
                        // A file that exists but cannot be parsed is logged and then rebuilt from
                        // scratch, just as if it had been missing.
                        try
                        {
                            l_objXmlDocument.LoadXml(File.ReadAllText(l_xmlFileName));
                        }
                        catch (Exception l_eExp)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "WriteWorkSpaceHistory():While Loading History File", l_eExp.Message, 1); 

                            XmlWriter l_objXmlWriter = new XmlTextWriter(l_xmlFileName, null);
                            l_objXmlWriter.WriteStartElement(m_strUserId);
                            l_objXmlWriter.Close();

                            l_objXmlDocument.LoadXml(File.ReadAllText(l_xmlFileName));
                        }
                        // The saved history is always rebuilt from memory. Existing children are
                        // cleared first, so entries removed from the table also disappear from the
                        // file.
                        l_objXmlElement = l_objXmlDocument.DocumentElement;

                        if (l_objXmlElement.HasChildNodes)
                            l_objXmlElement.RemoveAll();

                    }
                    

                    // An empty table still leads to a save, which leaves only the bare root
                    // element in the file.
                    if (m_objWSPHistoryHash.Count != 0)
                    { 
                        // Entries are written in the order the Hashtable enumerates them, not
                        // sorted by key. LoadWorkSpaceHistory numbers them 1, 2, 3 and so on in
                        // the order they appear in the file.
                        IDictionaryEnumerator enumerator = m_objWSPHistoryHash.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            l_objXmlNode = l_objXmlDocument.CreateNode(XmlNodeType.Element, WORKSPACE_XML_NODE_FILE, "");
                            // Only the workspace name is stored. Its position in the history is
                            // not written.
                            l_objXmlNode.InnerText = (string)enumerator.Value;
                            l_objXmlElement.AppendChild(l_objXmlNode);
                        }
                        
                    }
                    // Save overwrites the whole file with the rebuilt document.
                    l_objXmlDocument.Save(l_xmlFileName);
                }
            }
            catch (Exception l_eExp)
            {
                // Any failure, including I/O errors and invalid XML names, is logged and reported
                // as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "WriteWorkSpaceHistory()", l_eExp.Message, 1); 
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Loads the saved history into m_objWSPHistoryHash and the File menu, then opens
        /// f_strWorkSpace with f_strWorkSheet selected. If that workspace cannot be used, it opens
        /// the workspace manager or starts a new workspace. It returns 0 or -1.
        /// </summary>
        private short LoadWorkSpaceHistory(string f_strWorkSpace,string f_strWorkSheet)
        {
            string l_strXmlFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\" + "History.dat";
            // Next history key to assign. Keys start at 1, and only names that are accepted get
            // one.
            int l_nCountItem = 1;
            try
            {
                XmlDocument l_objXmlDocument;
                XmlNodeList l_WorkSpacesNodeList;
                XmlNodeList l_WorkSpacesFileNodeList;

                l_objXmlDocument = new XmlDocument();
                l_objXmlDocument.XmlResolver = null;
                // If no history file exists yet, one is written first from the current in-memory
                // table, so the read below has a file to parse.
                if (!File.Exists(l_strXmlFileName))
                {
                    WriteWorkSpaceHistory();
                }
                // Errors while reading the history are only logged. The workspace-opening steps
                // below still run with whatever entries were loaded.
                try
                {
                    l_objXmlDocument.LoadXml(File.ReadAllText(l_strXmlFileName));

                    l_WorkSpacesNodeList = l_objXmlDocument.GetElementsByTagName(m_strUserId);

                    // A root with the user's id must be present. A file left by another user id is
                    // ignored.
                    if (l_WorkSpacesNodeList.Count > 0)
                    {
                        // GetElementsByTagName searches the whole document, so a file element at
                        // any depth counts as an entry.
                        l_WorkSpacesFileNodeList = l_objXmlDocument.GetElementsByTagName(WORKSPACE_XML_NODE_FILE);

                        if (l_WorkSpacesFileNodeList.Count > 0)
                        {
                            for (int l_nFileCount = 0; l_nFileCount < l_WorkSpacesFileNodeList.Count; l_nFileCount++)
                            {
                                string l_strWorkSpaceName;

                                l_strWorkSpaceName = l_WorkSpacesFileNodeList[l_nFileCount].InnerText;

                                // Names that are not in m_objArrayListWorkSpaceFiles are skipped
                                // and get no key. For example, file entries A, X, B where X is
                                // unknown become keys 1 = A and 2 = B.
                                if (m_objArrayListWorkSpaceFiles.Contains(l_strWorkSpaceName))
                                {
                                    // Hashtable.Add throws if the key is already present, for
                                    // example when the table was filled before this call. The
                                    // inner catch then logs the error and reading stops at that
                                    // entry.
                                    m_objWSPHistoryHash.Add(l_nCountItem, l_strWorkSpaceName);

                                    // Keys 1 to 5 fill the five File menu slots and show both
                                    // separators. The tooltip carries the full name, which may not
                                    // fit in the menu text.
                                    switch (l_nCountItem)
                                    {
                                        case 1:
                                            m_MenuItemWorkSpace1.Text = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace1.ToolTipText = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace1.Visible = true;

                                            m_WorkSpacetoolTip.Active = true;
                                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                                            m_MenuItemSepratorWorkSpace1.Visible = true;
                                            break;
                                        case 2:
                                            m_MenuItemWorkSpace2.Text = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace2.ToolTipText = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace2.Visible = true;
                                            
                                            m_WorkSpacetoolTip.Active = true;
                                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                                            m_MenuItemSepratorWorkSpace1.Visible = true;
                                            break;
                                        case 3: 
                                            m_MenuItemWorkSpace3.Text = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace3.ToolTipText = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace3.Visible = true;
                                            
                                            m_WorkSpacetoolTip.Active = true;
                                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                                            m_MenuItemSepratorWorkSpace1.Visible = true;
                                            break;
                                        case 4: 
                                            m_MenuItemWorkSpace4.Text = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace4.ToolTipText = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace4.Visible = true;
                                            
                                            m_WorkSpacetoolTip.Active = true;
                                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                                            m_MenuItemSepratorWorkSpace1.Visible = true;
                                            break;
                                        case 5: 
                                            m_MenuItemWorkSpace5.Text = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace5.ToolTipText = l_strWorkSpaceName;
                                            m_MenuItemWorkSpace5.Visible = true;
                                            
                                            m_WorkSpacetoolTip.Active = true;
                                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                                            m_MenuItemSepratorWorkSpace1.Visible = true;
                                            break;
                                        // A sixth or later entry is still added to the table but
                                        // gets no menu item.
                                        default:
                                            break;
                                    }
                                    l_nCountItem++;
                                }
                            }
                        }
                    }
                }
                catch (Exception l_eExp)
                {
                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "LoadWorkSpaceHistory():Load History File", l_eExp.Message, 1);
                }

                // "NONE", like an empty string, means no workspace was requested, so the manager
                // or new-workspace path below is taken instead.
                if (f_strWorkSpace != "" && f_strWorkSpace != "NONE")
                {
                    
                    bool l_bWorkSpaceExist = false;
                    // Each workspace is a folder under m_strWorkSpaceFolderPath that holds one
                    // file per sheet plus a WorkSpaceInfo file.
                    string l_strWorkSpaceFilePath = m_strWorkSpaceFolderPath + @"\" + f_strWorkSpace;
                    StringBuilder l_sbFiles = new StringBuilder();
                    
                    // The search pattern "<name>\*" lists the files inside the workspace folder.
                    // If that folder is missing, this throws, and the outer catch starts a new
                    // workspace.
                    foreach (string l_FilePath in Directory.GetFiles(Path.GetDirectoryName(l_strWorkSpaceFilePath), Path.GetFileName(l_strWorkSpaceFilePath) + "\\*"))
                    {
                        string l_strTxtFilePath = l_FilePath.Substring(l_FilePath.LastIndexOf('\\') + 1);
                        l_strTxtFilePath = Path.GetFileNameWithoutExtension(l_strTxtFilePath);

                        // The WorkSpaceInfo file holds no sheet, so it is left out of the sheet
                        // list passed to ApplyWorkSpace.
                        if (l_strTxtFilePath != "WorkSpaceInfo")
                        {
                            l_sbFiles.Append(l_strTxtFilePath);
                            l_sbFiles.Append("|");
                        }
                    }
                    // Files Sheet1.xml, Sheet2.xml and WorkSpaceInfo.xml give "Sheet1|Sheet2|",
                    // and the trailing '|' is cut here. With no sheet files the builder is empty,
                    // LastIndexOf gives -1, and Remove throws into the outer catch.
                    l_sbFiles = l_sbFiles.Remove(l_sbFiles.ToString().LastIndexOf('|'), 1); //to removal extrenal separator after last xml element (page)
                    
                    // A workspace already in the history is opened through its File menu entry.
                    // This branch does not reorder the history.
                    if (m_objWSPHistoryHash.ContainsValue(f_strWorkSpace))
                    {
                        // The history items sit between the two workspace separators in the File
                        // menu, so only that range is searched.
                        int l_nMenuStripWorkSpaceMenuItemStartIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);
                        int l_nMenuStripWorkSpaceMenuItemEndIndex = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);
                        for (int l_nForMenu = l_nMenuStripWorkSpaceMenuItemStartIndex + 1; l_nForMenu < l_nMenuStripWorkSpaceMenuItemEndIndex; l_nForMenu++)
                        {
                            if (m_MenuItemFile.DropDownItems[l_nForMenu] is ToolStripMenuItem)
                            {
                                ToolStripMenuItem l_ToolStripMenuItemWorkSpace = (ToolStripMenuItem)m_MenuItemFile.DropDownItems[l_nForMenu];
                                // The comparison is case-sensitive. If no item's text matches,
                                // nothing is applied and 0 is returned.
                                if (l_ToolStripMenuItemWorkSpace.Text == f_strWorkSpace)
                                {
                                    // The chosen item is checked before ApplyWorkSpace runs. It
                                    // stays checked even if ApplyWorkSpace fails.
                                    l_ToolStripMenuItemWorkSpace.Checked = true;
                                    if (-1 == ApplyWorkSpace(f_strWorkSpace, l_sbFiles, f_strWorkSheet))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()", " ReadworkSpaceXml() Failed.", 1);
                                        return -1;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A workspace missing from the history must still exist as a folder before
                        // it is opened.
                        if (!Directory.Exists(m_strWorkSpaceFolderPath))
                            return 0;

                        // Lists the subfolders of the workspace folder and compares only each
                        // folder's last path segment with the requested name, case-sensitively.
                        foreach (string l_strWorkSpace in Directory.GetDirectories(Path.GetDirectoryName(m_strWorkSpaceFolderPath), Path.GetFileName(m_strWorkSpaceFolderPath) + "\\*"))
                        {
                            string[] l_strPath1 = l_strWorkSpace.Split('\\');
                            string l_strWorkSpaceName = l_strPath1[l_strPath1.Length - 1];
                            if (l_strWorkSpaceName == f_strWorkSpace)
                            {
                                l_bWorkSpaceExist = true;
                                break;
                            }
                        }

                        if (l_bWorkSpaceExist)
                        {
                            // The workspace is put at key 1 and the menu is redrawn before it is
                            // opened, so the menu marks it as current.
                            if (-1 == UpdateWorkSpaceHistory(f_strWorkSpace))
                            {
                                return -1;
                            }
                            if (-1 == ApplyWorkSpace(f_strWorkSpace, l_sbFiles, f_strWorkSheet))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()", " ReadworkSpaceXml() Failed.", 1);
                                return -1;
                            }
                        }
                        else
                        {
                            // A requested workspace that does not exist leads to the same fallback
                            // as no request at all.
                            if (m_nWorkSpaceCount >= 15) // No More than 15 work space  MAx. count is checked for First time only 
                            {
                                // At or above 15 workspaces, the menus are limited to workspace
                                // actions and only the manager is opened, without the
                                // new-workspace fallback.
                                EnableWorkSpaceConfiguration(true);
                                m_ToolStripMenuItemWrkSpaceMngr_Click(null, null);
                            }
                            else
                            {
                                m_ToolStripMenuItemWrkSpaceMngr_Click(null, null);
                                // CFrmWorkSpaceManager.ApplyWorkSpace is read after the manager
                                // closes. False means no workspace was chosen there, so a new one
                                // is started.
                                if (!CFrmWorkSpaceManager.ApplyWorkSpace)
                                {
                                    m_MenuItemNewWorkSpace_Click(null, null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (m_nWorkSpaceCount >= 15) // No More than 15 work space  MAx. count is checked for First time only 
                    {
                        EnableWorkSpaceConfiguration(true);
                        m_ToolStripMenuItemWrkSpaceMngr_Click(null, null);
                    }
                    else
                    {
                        m_ToolStripMenuItemWrkSpaceMngr_Click(null, null);
                        if (!CFrmWorkSpaceManager.ApplyWorkSpace)
                        {
                            m_MenuItemNewWorkSpace_Click(null, null);
                        }
                    }
                    
                }
            }
            catch (Exception l_objException )
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "LoadWorkSpaceHistory()", l_objException.Message, 1);
                // Any unexpected failure also ends with a new workspace being started, so the
                // terminal is not left with none.
                m_MenuItemNewWorkSpace_Click(null, null);
                return -1;
            }
            return 0;
        }



        
        /// <summary>
        /// True puts the menus into a restricted mode where only workspace actions (new, manager,
        /// history items, exit) and Tools &gt; Configuration stay enabled, and the sheet tabs are
        /// hidden. False enables the menus for normal use and shows the tabs again.
        /// </summary>
        private void EnableWorkSpaceConfiguration(bool f_bActive)
        {
            // Top-level menus are matched by reference. About Us and Help are inside the grouped
            // branch but are changed by neither inner block, so they keep their state.
            int l_nMenuCount = m_MainMenu.Items.Count;
            for (int l_nForMenu = 0; l_nForMenu < l_nMenuCount; l_nForMenu++)
            {
                ToolStripItemCollection l_toolStripItems = m_MainMenu.Items;
                if (l_toolStripItems[l_nForMenu] is ToolStripMenuItem)
                {
                    ToolStripMenuItem l_menuItem = (ToolStripMenuItem)l_toolStripItems[l_nForMenu];
                    if (l_menuItem == m_MenuItemFile)
                    {
                        int l_nMenuItemFileCount = l_menuItem.DropDownItems.Count;
                        for (int l_nForToolStripMenuItemFile = 0; l_nForToolStripMenuItemFile < l_nMenuItemFileCount; l_nForToolStripMenuItemFile++)
                        {
                            Type l_ToolStripItemCollection = l_menuItem.DropDownItems[l_nForToolStripMenuItemFile].GetType();
                            // Separators are recognised by their exact type name. Any other item
                            // that is neither a text box nor a ToolStripDropDownItem makes the
                            // cast below throw.
                            if (l_ToolStripItemCollection.Name != "ToolStripSeparator")
                            {
                                if (l_menuItem.DropDownItems[l_nForToolStripMenuItemFile] is ToolStripTextBox)
                                {
                                    // Any text box in the File menu clears the workspace-name box,
                                    // in both modes.
                                    m_MenuItemTextBoxWrkSpaceName.Text = "";
                                }
                                else
                                {
                                    ToolStripDropDownItem l_MenuItemChild = (ToolStripDropDownItem)l_menuItem.DropDownItems[l_nForToolStripMenuItemFile];
                                    // In restricted mode every other File item, including the
                                    // history slots, is disabled when it is visited. Each later
                                    // visit to New, Manager, Log Off or Exit enables the history
                                    // slots again. So their final state depends on where they sit
                                    // in the menu.
                                    if (f_bActive)
                                    {
                                        // Only for the Workspace activity Items are Active.
                                        if (l_MenuItemChild == m_MenuItemNewWorkSpace ||
                                            l_MenuItemChild == m_MenuItemWrkSpaceMngr ||
                                            l_MenuItemChild == m_MenuItemLogOff ||
                                            l_MenuItemChild == m_MenuItemExit)
                                        {
                                            // Visiting any of the four items enables Exit, New and
                                            // Manager. Log Off is not changed here, so it keeps
                                            // its current state.
                                            m_MenuItemExit.Enabled = true;
                                            m_MenuItemNewWorkSpace.Enabled = true;
                                            m_MenuItemWrkSpaceMngr.Enabled = true;
                                            // A slot with empty text has never held a workspace,
                                            // so it stays disabled. Hidden slots keep their last
                                            // text, so they can still be enabled here.
                                            if (m_MenuItemWorkSpace1.Text != "")
                                            {
                                                m_MenuItemWorkSpace1.Enabled = true;
                                            }
                                            if (m_MenuItemWorkSpace2.Text != "")
                                            {
                                                m_MenuItemWorkSpace2.Enabled = true;
                                            }
                                            if (m_MenuItemWorkSpace3.Text != "")
                                            {
                                                m_MenuItemWorkSpace3.Enabled = true;
                                            }
                                            if (m_MenuItemWorkSpace4.Text != "")
                                            {
                                                m_MenuItemWorkSpace4.Enabled = true;
                                            }
                                            if (m_MenuItemWorkSpace5.Text != "")
                                            {
                                                m_MenuItemWorkSpace5.Enabled = true;
                                            }
                                        }
                                        else
                                        {
                                            l_MenuItemChild.Enabled = false;
                                        }
                                        // F5 is removed from Market Depth while the menus are
                                        // restricted. It is assigned again below when they are
                                        // unrestricted.
                                        m_MenuItemMarketDepth.ShortcutKeys = Keys.None;
                                    }
                                    else
                                    {
                                        // Leaving restricted mode never enables Login and keeps
                                        // Column Profile disabled through EnableColumnProfile. All
                                        // other File items are enabled.
                                        if (l_MenuItemChild == m_MenuItemLogin ||
                                            l_MenuItemChild == m_MenuItemColumnProfile)
                                        {
                                            m_MenuItemLogin.Enabled = false;
                                            EnableColumnProfile(false);
                                        }
                                        else
                                        {
                                            l_MenuItemChild.Enabled = true;
                                        }
                                        // These shortcuts are set once per File item visited.
                                        // Repeating the same assignment has no further effect.
                                        m_MenuItemMarketwatch.ShortcutKeys = Keys.F4;
                                        m_MenuItemMarketDepth.ShortcutKeys = Keys.F5;

                                    }
                                }
                            }
                        }
                    }
                    else if (l_menuItem == m_MenuItemAboutUs ||
                        l_menuItem == m_MenuItemHelp ||
                        l_menuItem == m_MenuItemTools ||
                        l_menuItem == m_MenuItemView)
                    {
                        // Under Tools, restricted mode enables only Configuration. Normal mode
                        // enables everything except Column Profile, which
                        // EnableColumnProfile(false) keeps off.
                        if (l_menuItem == m_MenuItemTools)
                        {
                            for (int l_nForChild = l_menuItem.DropDown.Items.Count, l_nCntr = 0; l_nCntr < l_nForChild; l_nCntr++)
                            {
                                if (!(l_menuItem.DropDownItems[l_nCntr] is ToolStripSeparator))
                                {
                                    ToolStripDropDownItem l_MenuItemChild = (ToolStripDropDownItem)l_menuItem.DropDownItems[l_nCntr];
                                    if (f_bActive)
                                    {
                                        if (l_MenuItemChild == m_MenuItemConfiguration)
                                        {
                                            l_menuItem.DropDown.Items[l_nCntr].Enabled = true;
                                        }
                                        else
                                        {
                                            l_menuItem.DropDown.Items[l_nCntr].Enabled = false;
                                        }
                                    }
                                    else if (l_MenuItemChild == m_MenuItemColumnProfile)
                                    {
                                        EnableColumnProfile(false);
                                    }
                                    else
                                    {
                                        l_menuItem.DropDown.Items[l_nCntr].Enabled = true;
                                    }
                                }
                            }
                        }
                        // The View menu and all its items are enabled in both modes.
                        if (l_menuItem == m_MenuItemView)
                        {
                            l_menuItem.Enabled = true;
                            for (int l_nForChild = l_menuItem.DropDown.Items.Count, l_nCntr = 0; l_nCntr < l_nForChild; l_nCntr++)
                            {
                                if (!(l_menuItem.DropDownItems[l_nCntr] is ToolStripSeparator))
                                {
                                    ToolStripDropDownItem l_MenuItemChild = (ToolStripDropDownItem)l_menuItem.DropDownItems[l_nCntr];
                                    l_MenuItemChild.Enabled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other top-level menu is disabled in restricted mode.
                        if (f_bActive)
                        {
                            l_menuItem.Enabled = false;
                        }
                        else
                        {
                            // ToolStripItem.Visible reports whether the item is actually shown, so
                            // menus that are hidden stay disabled.
                            if (l_menuItem.Visible == true)
                            {
                                l_menuItem.Enabled = true;
                            }

                            // In normal mode the Window menu is enabled, but every item in it is
                            // disabled.
                            if (l_menuItem == m_MenuItemWindow)
                            {
                                for (int l_nForChild = l_menuItem.DropDown.Items.Count, l_nCntr = 0; l_nCntr < l_nForChild; l_nCntr++)
                                {
                                    l_menuItem.DropDown.Items[l_nCntr].Enabled = false;
                                }
                            }
                        }
                    }
                }
            }

            // m_bTabCotrolVisible mirrors the tab control's visibility so that other code can
            // check it without reading the control.
            if (f_bActive)
            {
                m_TabControlWorkSheet.Visible = false;
                m_bTabCotrolVisible = false;
                
            }
            else
            {
                m_TabControlWorkSheet.Visible = true;
                m_bTabCotrolVisible = true;
            }
        }

        
        /// <summary>
        /// Moves f_strRecentWorkSpace to key 1 of the history, keeps at most five entries, drops
        /// empty ones and redraws the File menu. Errors are logged, and the method always returns
        /// 0.
        /// </summary>
        private short UpdateWorkSpaceHistory(string f_strRecentWorkSpace)
        {
            try
            {
                // A name already in the history swaps places with the entry at key 1 instead of
                // shifting the others. For example, {1:A, 2:B, 3:C} with C becomes {1:C, 2:B,
                // 3:A}.
                if (m_objWSPHistoryHash.ContainsValue(f_strRecentWorkSpace))
                {
                    //Need to remove WPS name and then shift and add at 1st index only
                    IDictionaryEnumerator iDictEnum = m_objWSPHistoryHash.GetEnumerator();

                    while (iDictEnum.MoveNext())
                    {
                        string l_strTemp = (string)iDictEnum.Value;
                        if (l_strTemp == f_strRecentWorkSpace)
                        {
                            // Changing the table during enumeration is allowed here only because
                            // the loop breaks right after the change and never calls MoveNext
                            // again.
                            int l_nKey = (int)iDictEnum.Key;
                            if (l_nKey == 1)   //---If the Found Index is 1st, Then no need to do further<Saves some time>
                                break;
                            m_objWSPHistoryHash.Remove(l_nKey);//---Removing the workspace from Hash
                            if (m_objWSPHistoryHash.ContainsKey(1))//---Updating the current Value to new index
                            {
                                m_objWSPHistoryHash.Add(l_nKey, m_objWSPHistoryHash[1]);//--Adding the updated value with found index of old value
                                m_objWSPHistoryHash.Remove(1);//---Removing the "1st key" workspace
                            }
                            m_objWSPHistoryHash.Add(1, f_strRecentWorkSpace);//---Adding the workspace to "1st" index always
                            break;
                        }
                    }
                }
                else
                {
                    // When the history is full, key 5 is dropped to make room. This relies on the
                    // keys being 1 to 5 with no gaps, so that Count equals the highest key.
                    if (m_objWSPHistoryHash.Count == 5)
                    {
                        m_objWSPHistoryHash.Remove(m_objWSPHistoryHash.Count);
                    }
                    //---shifting all the workspaces for one step down
                    int l_nCntr = m_objWSPHistoryHash.Count;
                    
                    // hTemp refers to the same Hashtable and is not a copy. The shift still works
                    // because it runs from the highest key down, so each key is read before it is
                    // overwritten.
                    Hashtable hTemp = m_objWSPHistoryHash;
                    // Each key i receives the old value at i-1, and key 1 receives the new name.
                    // For example, {1:A, 2:B} with C gives 3 = B, then 2 = A, then 1 = C.
                    for (int l_nForWSPHistory = l_nCntr + 1; l_nForWSPHistory > 0; l_nForWSPHistory--, l_nCntr--)
                    {
                        if (l_nForWSPHistory == 1)
                        {
                            m_objWSPHistoryHash.Remove(l_nForWSPHistory);
                            m_objWSPHistoryHash.Add(l_nForWSPHistory, f_strRecentWorkSpace);
                        }
                        else
                        {
                            if (m_objWSPHistoryHash.Contains(l_nForWSPHistory))
                            {
                                m_objWSPHistoryHash.Remove(l_nForWSPHistory);
                            }
                            // If the keys have a gap, hTemp returns null for the missing key. The
                            // null is stored here and removed by the cleanup below.
                            m_objWSPHistoryHash.Add(l_nForWSPHistory, hTemp[l_nCntr]);
                        }
                    }
                }

                // Entries with null or empty names are collected first and removed afterwards.
                // Removing them during this enumeration would make the next MoveNext throw.
                IDictionaryEnumerator l_iDictionaryEnumerator = m_objWSPHistoryHash.GetEnumerator();
                Hashtable l_hashErroneousKeys = new Hashtable();
                while (l_iDictionaryEnumerator.MoveNext())
                {
                    string l_strWPSFileName = (string)l_iDictionaryEnumerator.Value;
                    
                    if (l_strWPSFileName == "" || l_strWPSFileName == null)
                    {
                        l_hashErroneousKeys.Add(l_iDictionaryEnumerator.Key,l_iDictionaryEnumerator.Key);
                    }
                }
                IDictionaryEnumerator l_iDictionaryEnumeratorError= l_hashErroneousKeys.GetEnumerator();
                while (l_iDictionaryEnumeratorError.MoveNext())
                {
                    int l_nKey = (int)l_iDictionaryEnumeratorError.Key;
                    if (m_objWSPHistoryHash.ContainsKey(l_nKey))
                    {
                        m_objWSPHistoryHash.Remove(l_nKey);
                    }
                }

                // False means the entry at key 1 is checked and becomes the current workspace in
                // the text box, the field and the status bar.
                ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, false);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " UpdateWorkSpaceHistory()", l_objException.Message, 1);
            }
            return 0;
        }

        

        /// <summary>
        /// Rebuilds the five history slots of the File menu from the given table. Only keys 1 to 5
        /// are shown, and keys must be boxed ints. When f_bIsDeleteWorkSpace is true, the
        /// current-workspace state is left unchanged.
        /// </summary>
        private void ShowWorkSpaceInFileMenu(Hashtable f_objHashTableWorkSpace, bool f_bIsDeleteWorkSpace)
        {

            // Every slot and both separators are hidden first, so an empty table leaves the
            // history section fully hidden. Hidden slots keep their old text.
            m_MenuItemWorkSpace1.Visible = false;
            m_MenuItemWorkSpace2.Visible = false;
            m_MenuItemWorkSpace3.Visible = false;
            m_MenuItemWorkSpace4.Visible = false;
            m_MenuItemWorkSpace5.Visible = false;
            m_MenuItemSeparatorWorkSpace2.Visible = false;
            m_MenuItemSepratorWorkSpace1.Visible = false;
            IDictionaryEnumerator l_hashTableWorkSpaceEnumerator = f_objHashTableWorkSpace.GetEnumerator();
            while (l_hashTableWorkSpaceEnumerator.MoveNext())
            {
                
                int l_nKey = (int)l_hashTableWorkSpaceEnumerator.Key; 
                string l_strValue = (string)l_hashTableWorkSpaceEnumerator.Value;

                
                    switch (l_nKey)
                    {
                        // Key 1 is the current workspace unless the menu is redrawn after a
                        // delete. In that case its check mark and the current name are left as
                        // they were.
                        case 1:    
                            m_MenuItemWorkSpace1.Text = l_strValue;
                            m_MenuItemWorkSpace1.ToolTipText = l_strValue;
                            m_MenuItemWorkSpace1.Visible = true;
                            if (!f_bIsDeleteWorkSpace)
                            {
                                m_MenuItemWorkSpace1.Checked = true;
                                m_MenuItemTextBoxWrkSpaceName.Text = l_strValue;
                                m_strSelectedWorkSpace = l_strValue;
                                m_statWorkSpaceName.Text = " | Current WorkSpace: " + m_strSelectedWorkSpace;
                            }
                            m_WorkSpacetoolTip.Active = true;
                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                            m_MenuItemSepratorWorkSpace1.Visible = true;
                            break;
                        // Slots 2 to 5 are never current, so any check mark left from an earlier
                        // redraw is cleared.
                        case 2:    
                            m_MenuItemWorkSpace2.Text = l_strValue;
                            m_MenuItemWorkSpace2.ToolTipText = l_strValue;
                            m_MenuItemWorkSpace2.Visible = true;
                            if (m_MenuItemWorkSpace2.Checked)
                            {
                                m_MenuItemWorkSpace2.Checked = false;
                            }
                            m_WorkSpacetoolTip.Active = true;
                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                            m_MenuItemSepratorWorkSpace1.Visible = true;
                            break;
                        case 3:   
                            m_MenuItemWorkSpace3.Text = l_strValue;
                            m_MenuItemWorkSpace3.ToolTipText = l_strValue;
                            m_MenuItemWorkSpace3.Visible = true;
                            if (m_MenuItemWorkSpace3.Checked)
                            {
                                m_MenuItemWorkSpace3.Checked = false;
                            }
                            m_WorkSpacetoolTip.Active = true;
                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                            m_MenuItemSepratorWorkSpace1.Visible = true;
                            break;
                        case 4:    
                            m_MenuItemWorkSpace4.Text = l_strValue;
                            m_MenuItemWorkSpace4.ToolTipText = l_strValue;
                            m_MenuItemWorkSpace4.Visible = true;
                            if (m_MenuItemWorkSpace4.Checked)
                            {
                                m_MenuItemWorkSpace4.Checked = false;
                            }
                            m_WorkSpacetoolTip.Active = true;
                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                            m_MenuItemSepratorWorkSpace1.Visible = true;
                            break;
                        case 5:    
                            m_MenuItemWorkSpace5.Text = l_strValue;
                            m_MenuItemWorkSpace5.ToolTipText = l_strValue;
                            m_MenuItemWorkSpace5.Visible = true;
                            if (m_MenuItemWorkSpace5.Checked)
                            {
                                m_MenuItemWorkSpace5.Checked = false;
                            }
                            m_WorkSpacetoolTip.Active = true;
                            m_MenuItemSeparatorWorkSpace2.Visible = true;
                            m_MenuItemSepratorWorkSpace1.Visible = true;
                            break;
                        default:
                            break;
                    }         
            }    
            
        }

        
        private void m_ContextMenuStripWorkSheet_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sheets of workspaces whose name starts with TPDefault, in any letter case, cannot be
            // renamed. The test uses the workspace-name box, which holds the current workspace
            // name.
            if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
            {
                this.m_MenuItemRenameWrkSheet.Enabled = false;
                this.m_MenuItemTextBoxWrkSheetName.Enabled = false;
            }
            else
            {
                this.m_MenuItemRenameWrkSheet.Enabled = true;
                this.m_MenuItemTextBoxWrkSheetName.Enabled = true;
            }
            // The menu assumes a tab is selected. SelectedTab is null when the control has no
            // pages, and this line would then throw.
            string l_strTabPageName = m_TabControlWorkSheet.SelectedTab.Text;
            this.m_MenuItemTextBoxWrkSheetName.Text = l_strTabPageName;
        }

        /// <summary>
        /// Flags a form as deleted in the currently selected sheet's table instead of removing it.
        /// The form must belong to the selected sheet to be found. The window count drops even when
        /// no entry matches.
        /// </summary>
        private void DeleteEntryFromWorkSheet(Form f_objForm)
        {

            // m_objHashTableWorkSheetInfo maps each sheet's tab text to a Hashtable of form
            // records, each keyed by the form's GetHashCode.
            if (m_objHashTableWorkSheetInfo.Contains(m_TabControlWorkSheet.SelectedTab.Text))
            {
                Hashtable l_objHashTable = (Hashtable)m_objHashTableWorkSheetInfo[m_TabControlWorkSheet.SelectedTab.Text];
                if (l_objHashTable.Contains(f_objForm.GetHashCode()))
                {
                    tagTerminalFormsInfo l_tagTerminalFormsInfo = (tagTerminalFormsInfo)l_objHashTable[f_objForm.GetHashCode()];
                    l_tagTerminalFormsInfo.l_bDeleteForm = true;
                    l_objHashTable.Remove(f_objForm.GetHashCode());
                    // The changed record is stored back under the same key. If
                    // tagTerminalFormsInfo is a value type, the cast produced a copy, and without
                    // this step the flag would be lost.
                    l_objHashTable.Add(f_objForm.GetHashCode(), l_tagTerminalFormsInfo);
                }
            }
            m_nWindowsCount --;
        }

        /// <summary>
        /// Removes a form's record from the named sheet entirely. Unlike DeleteEntryFromWorkSheet,
        /// it leaves no flagged record, and the sheet is given by name instead of taken from the
        /// selected tab.
        /// </summary>
        private void CutEntryFromWorkSheet(Form f_objForm, string f_strWorkSheetName)
        {
            if (m_objHashTableWorkSheetInfo.Contains(f_strWorkSheetName))
            {
                Hashtable l_objHashTable = (Hashtable)m_objHashTableWorkSheetInfo[f_strWorkSheetName];
                if (l_objHashTable.Contains(f_objForm.GetHashCode()))
                {
                    l_objHashTable.Remove(f_objForm.GetHashCode());
                }
            }
            // The window count drops even when the sheet or form was not found.
            m_nWindowsCount--;
        }
        /// <summary>
        /// Applies the sheet-name box to the selected tab when focus leaves it. An empty box keeps
        /// the old name.
        /// </summary>
        private void m_ToolStripTextBoxWrkSheetName_Leave(object sender, System.EventArgs e)
        {
            if (m_MenuItemTextBoxWrkSheetName.Text != "")
            {
                // Only the tab text changes. m_objHashTableWorkSheetInfo is keyed by tab text and
                // is not updated here.
                m_TabControlWorkSheet.SelectedTab.Text = m_MenuItemTextBoxWrkSheetName.Text;
            }
        }

        /// <summary>
        /// Renames the current workspace when Enter is pressed in the workspace-name box. Every
        /// other key is passed through untouched.
        /// </summary>
        private void m_ToolStripTextBoxWrkSpaceName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int l_nKeyPress = e.KeyChar;

            if (l_nKeyPress == CUIConstants.VAL_ASCII_ENTER)
            {
                // The TPDefault prefix is refused in any letter case. The box is then reset to the
                // slot 1 name, which is the current workspace.
                if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                {
                    CTopMostMessageBox.Show("WorkSpace Name Can Not Start With TPDefault.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_MenuItemFile.DropDown.Close();
                    m_MenuItemTextBoxWrkSpaceName.Text = m_MenuItemWorkSpace1.Text;
                    return;
                }
                // Every exit after Enter closes the File menu, whether validation or the rename
                // fails or succeeds.
                if (-1 == ValidateWorkSpaceName())
                {
                    m_MenuItemFile.DropDown.Close();
                    return;
                }
                m_MenuItemFile.DropDown.Close();
                // The current-workspace field and status bar are updated only after
                // RenameWorkSpace succeeds. On -1 they keep the old name.
                if (-1 == RenameWorkSpace())
                {
                    return;
                }
                m_strSelectedWorkSpace = m_MenuItemTextBoxWrkSpaceName.Text;
                m_statWorkSpaceName.Text = " | Current WorkSpace: " + m_strSelectedWorkSpace;
            }
        }
        
        #endregion
    }

}
