/*
 * Handles the terminal's workspace and worksheet operations: renaming the active worksheet tab,
 * applying a workspace picked from the File menu, showing the checked workspace name in the rename
 * box, capping the windows per worksheet, reading window settings from workspace XML nodes,
 * deleting a worksheet, and saving the tab order. Renaming and deleting keep three records in
 * step, all keyed by sheet name: the m_objHashTableWorkSheetInfo table, the
 * m_objArrayListWorkSheetFiles list and the tab captions. On disk, a workspace is a folder under
 * m_strWorkSpaceFolderPath that holds one .wsp file per sheet plus a WorkSpaceInfo.dat file, which
 * WriteWorkSheetOrderInfo rewrites after a rename.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using FennoRel;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using TickerPlant_ICEX;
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




namespace BriroDor
{
    public partial class CMDITerminalApp
    {

        /// <summary>
        /// Attribute names read from a window's node in a workspace XML file: the first by
        /// GetContinuousContractType, the other four by SetMarketProfileControlsProperty.
        /// </summary>
        public const string WORKSPACE_XML_ATTRIBUTE_MARKET_MOVEMENT_CONTINUOUS_CONTRACT_TYPE = "ContinuousContractType";
        public const string WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_CURRENTDAY_IS_CHECKED = "CurrentDay";
        public const string WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_PREVIOUSDAY_IS_CHECKED = "PreviousDay";
        public const string WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_INTERVAL_IS_CHECKED = "Interval";
        public const string WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_INTERVAL_VALUE = "IntervalValue";

        //member variables
        //Hash Table for Storing the various Window Forms in the WorkSpace
        private Hashtable m_objFloatWindowsCollection;
        //Hash Table to store Worksheets
        private Hashtable m_objHashTableWorkSheetInfo;

        /// <summary>
        /// The File menu lists the workspace items between m_MenuItemSepratorWorkSpace1 and
        /// m_MenuItemSeparatorWorkSpace2, and the rename handlers scan only that range for the
        /// checked item.
        /// </summary>
        private ToolStripMenuItem m_MenuItemFile;
        private ToolStripSeparator m_MenuItemSepratorWorkSpace1;
        private ContextMenuStrip m_ContextMenuStripWorkSheet;
        private CTickerPlantTextBoxWorkSpace m_MenuItemTextBoxWrkSheetName;
        private ToolStripSeparator m_MenuItemSeparatorWorkSpace2;
        /// <summary>
        /// Count of windows opened in the current worksheet. CheckMaxWindowsLimitInWorkSheet raises
        /// it by one for each window it allows, up to 30.
        /// </summary>
        int m_nWindowsCount;
        /// <summary>
        /// While this is true, a worksheet rename does not rewrite WorkSpaceInfo.dat.
        /// </summary>
        public bool m_bApplyWorkSpace;
        /// <summary>
        /// Set to true before l_objMenuItemWorkSpace_Click calls ApplyWorkSpace, and cleared only
        /// when ApplyWorkSpace does not return -1.
        /// </summary>
        bool m_bApplyByMenuItem;
        /// <summary>
        /// Name of the workspace folder that a rename moves sheet files in and that receives the
        /// order file.
        /// </summary>
        string m_strSelectedWorkSpace = "";
        /// <summary>
        /// DeleteWorkSheet sets this to false before each MDI or floating window it closes, and
        /// back to true after the sheet is removed.
        /// </summary>
        public bool m_bClosingWorkSpace;
        /// <summary>
        /// Worksheet names, compared case-insensitively when a new sheet name is checked for
        /// clashes.
        /// </summary>
        private ArrayList m_objArrayListWorkSheetFiles = new ArrayList();

        /// <summary>
        /// Works on the Key Press event on Any Key Entered By User in the Textbox which conatins Name of the WorkSheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemTextBoxWrkSheetName_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only the Enter key commits a rename. Every other key press passes through untouched.
            int l_nAsciiCode = e.KeyChar;
            if (l_nAsciiCode == CUIConstants.VAL_ASCII_ENTER)
            {
                // The old name, captured before anything changes. It is the key to re-map in the
                // sheet table, the stem of the file to rewrite, and the entry to replace in the
                // name list.
                String l_strActiveWorkSheet = ((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text;//Get Active Work Sheet
                String l_strTextFromWorkSheetNameTextBox = this.m_MenuItemTextBoxWrkSheetName.Text;

                // An empty entry is not an error. The box is simply put back to the current tab
                // caption.
                if (this.m_MenuItemTextBoxWrkSheetName.Text == "")
                {
                    //retain the old name
                    this.m_MenuItemTextBoxWrkSheetName.Text = ((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text;
                    return;
                }

                //Check if Entered WorkSheet Name Already Exits. if Exits don't allow to changet the worksheet name
                bool l_bNameAlreadyExits = false;

                // Safe to take one character here, because the empty case has already returned.
                string l_strFirstCharacter = this.m_MenuItemTextBoxWrkSheetName.Text.Substring(0, 1);

                // Only the ASCII digits 0 to 9 are rejected. Spaces, underscores and other
                // non-letters may still lead a name. On this path the box keeps the rejected text,
                // and the context menu is left open because the return comes before the
                // try/finally.
                if (l_strFirstCharacter.Equals("0") || l_strFirstCharacter.Equals("1") || l_strFirstCharacter.Equals("2") || l_strFirstCharacter.Equals("3") || l_strFirstCharacter.Equals("4") || l_strFirstCharacter.Equals("5") || l_strFirstCharacter.Equals("6") || l_strFirstCharacter.Equals("7") || l_strFirstCharacter.Equals("8") || l_strFirstCharacter.Equals("9"))
                {
                    CTopMostMessageBox.Show("WorkSheet Name Should Start With an Alphabet.", "Ticker MVT™", MessageBoxButtons.OK);
                    return;
                }

                //Name should not match irrespective of the case, with
                //other worksheet in a workspace OR other Active worksheet.
                foreach (String l_strWorkSheetFile in m_objArrayListWorkSheetFiles)
                {
                    // A clash is ignored only when the typed text equals the current caption
                    // exactly. For example, renaming "sheet1" to "Sheet1" differs in case, so the
                    // list entry "sheet1" counts as a clash and the case-only rename is refused.
                    if (((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text != m_MenuItemTextBoxWrkSheetName.Text

                        && l_strWorkSheetFile.ToUpper() == m_MenuItemTextBoxWrkSheetName.Text.ToUpper())
                    {
                        l_bNameAlreadyExits = true;
                        break;
                    }
                }

                // The same clash test runs against every open tab, so a name must be unique among
                // the workspace's sheet list and the live tabs alike.
                foreach (System.Windows.Forms.TabPage l_objTabPagesToCheck in ((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).TabPages)
                {
                    if (((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text != m_MenuItemTextBoxWrkSheetName.Text

                         && l_objTabPagesToCheck.Text.ToUpper() == m_MenuItemTextBoxWrkSheetName.Text.ToUpper())
                    {
                        l_bNameAlreadyExits = true;
                    }
                }

                // The finally block closes the worksheet context menu for every exit inside this
                // try, including the duplicate-name return and a caught exception.
                try
                {
                    if (l_bNameAlreadyExits)
                    {

                        CTopMostMessageBox.Show("WorkSheet Name Already Exist.", "Ticker MVT™", MessageBoxButtons.OK);
                        m_MenuItemTextBoxWrkSheetName.Text = ((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text;
                        return;
                    }

                    //Transfer Data from old worksheet to new worksheet
                    Hashtable l_objHashTableWorkSheet = new Hashtable();
                    // The active sheet's entry is copied into a one-item table first, so the loop
                    // below can remove and re-add entries in m_objHashTableWorkSheetInfo without
                    // enumerating that same table.
                    if (m_objHashTableWorkSheetInfo.Contains(l_strActiveWorkSheet) && !l_objHashTableWorkSheet.ContainsKey(l_strActiveWorkSheet))
                    {
                        l_objHashTableWorkSheet.Add(l_strActiveWorkSheet, m_objHashTableWorkSheetInfo[l_strActiveWorkSheet]);
                    }
                    IDictionaryEnumerator l_objEnumeratorWorkSheet = l_objHashTableWorkSheet.GetEnumerator();
                    while (l_objEnumeratorWorkSheet.MoveNext())
                    {
                        string l_strTempWorkSheetKey = ((String)l_objEnumeratorWorkSheet.Key);
                        // The entry moves to the new key only if no sheet already uses that name.
                        // Otherwise the old key and its forms stay as they were.
                        if (!m_objHashTableWorkSheetInfo.ContainsKey(m_MenuItemTextBoxWrkSheetName.Text))
                        {
                            m_objHashTableWorkSheetInfo.Remove(l_strTempWorkSheetKey);
                            m_objHashTableWorkSheetInfo.Add(m_MenuItemTextBoxWrkSheetName.Text, l_objEnumeratorWorkSheet.Value);
                        }
                    }

                    //copy work sheet file to the new name
                    string l_strWorkSheetFolderPath = m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace;
                    // Disk work happens only for a real rename inside an existing workspace
                    // folder. Re-entering the same name changes nothing on disk.
                    if (l_strActiveWorkSheet != m_MenuItemTextBoxWrkSheetName.Text && Directory.Exists(l_strWorkSheetFolderPath))
                    {
                        // The search starts at the parent folder with the pattern "<workspace>\*",
                        // so it returns the files inside the workspace folder.
                        foreach (String l_strTempPath in (Directory.GetFiles(Path.GetDirectoryName(l_strWorkSheetFolderPath), Path.GetFileName(l_strWorkSheetFolderPath) + "\\*")))
                        {
                            string[] l_strFile = l_strTempPath.Split('\\');
                            string l_strTempFile;
                            l_strTempFile = l_strFile[l_strFile.Length - 1];
                            // The stem is cut at the last '.', so "Sheet1.wsp" gives "Sheet1".
                            l_strTempFile = Path.GetFileNameWithoutExtension(l_strTempFile);
                            // The file whose name without extension equals the old sheet name is
                            // the one rewritten. Whatever its extension, the result is always
                            // saved as "<new name>.wsp".
                            if (l_strActiveWorkSheet == l_strTempFile)
                            {
                                // Stops looking if the matched file has vanished since it was
                                // listed.
                                if (!System.IO.File.Exists(l_strTempPath))
                                {
                                    break;
                                }

                                // For example, with workspace "Morning" and new name "Prices", the
                                // target is "<workspace root>\Morning\Prices.wsp".
                                string l_strXMLFilePath = l_strWorkSheetFolderPath + "\\" + this.m_MenuItemTextBoxWrkSheetName.Text + ".wsp";
                                XmlDocument l_objxmlDocOld = new XmlDocument();
                                l_objxmlDocOld.LoadXml(File.ReadAllText(l_strTempPath));

                                // The copy creates or replaces the target. The writer below then
                                // replaces its contents with an empty root element named after the
                                // encoded new sheet name.
                                System.IO.File.Copy(l_strTempPath, l_strXMLFilePath, true);
                                XmlDocument xmlDocNew = new XmlDocument();

                                // XmlConvert.EncodeName keeps the root tag valid for names that
                                // contain spaces or symbols.
                                StreamWriter newStreamWriter = new System.IO.StreamWriter(l_strXMLFilePath);
                                newStreamWriter.Write("<" + XmlConvert.EncodeName(m_MenuItemTextBoxWrkSheetName.Text) + "></" + XmlConvert.EncodeName(m_MenuItemTextBoxWrkSheetName.Text) + ">");//Write wp element
                                newStreamWriter.Close();

                                xmlDocNew.LoadXml(File.ReadAllText(l_strXMLFilePath));
                                XmlElement xmlRootOld = l_objxmlDocOld.DocumentElement;
                                XmlElement xmlRootNew = xmlDocNew.DocumentElement;
                                XmlNodeList xmlNodes = xmlRootOld.ChildNodes;
                                // Every child of the old root is imported into the new root in
                                // order. A node that fails to import is skipped, and the rest are
                                // still copied.
                                foreach (XmlNode node in xmlNodes)
                                {
                                    try
                                    {
                                        // A non-empty ActiveWorkSheet node is changed to the new
                                        // name, so a workspace whose active sheet was this one
                                        // still points to it after the rename.
                                        if (node.Name == "ActiveWorkSheet" && (node.InnerText) != "")
                                        {
                                            node.InnerText = m_MenuItemTextBoxWrkSheetName.Text;
                                        }
                                        XmlNode importNode = xmlDocNew.ImportNode(node.Clone(), true);
                                        xmlRootNew.AppendChild(importNode);
                                    }
                                    catch (Exception)
                                    { }
                                }
                                xmlDocNew.Save(l_strXMLFilePath);
                                // The old file is removed only after the new one is saved. A
                                // failure before this line leaves the old file in place.
                                File.Delete(l_strTempPath);

                                break;
                            }

                        }
                    }

                    // The name list is updated only if it held the old name. A renamed sheet that
                    // was never in the list stays out of it.
                    if (m_objArrayListWorkSheetFiles.Contains(l_strActiveWorkSheet))
                    {
                        m_objArrayListWorkSheetFiles.Remove(l_strActiveWorkSheet);
                        m_objArrayListWorkSheetFiles.Add(m_MenuItemTextBoxWrkSheetName.Text);
                    }

                    ((System.Windows.Forms.TabControl)this.m_TabControlWorkSheet).SelectedTab.Text = this.m_MenuItemTextBoxWrkSheetName.Text;

                    // The order file is rewritten from the tab captions, which now include the new
                    // name, unless a workspace is being applied.
                    if (!m_bApplyWorkSpace)
                    {
                        WriteWorkSheetOrderInfo(this.m_strSelectedWorkSpace);
                    }
                }
                catch (Exception cExcep)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "m_MenuItemTextBoxWrkSheetName_KeyPress", cExcep.Message, (short)eLogSeverity.ERROR);
                }
                finally
                {
                    m_ContextMenuStripWorkSheet.Close();
                }
            }
        }


        /// <summary>
        /// Sets the Selected Worksheet as active one to Which forms or the particular Window will be Added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l_objMenuItemWorkSpace_Click(object sender, EventArgs e) 
        {
            ToolStripMenuItem l_objToolStripMenuItem = (ToolStripMenuItem)sender;
            // Clicking the workspace that is already checked does nothing, unless the rename box
            // holds text.
            if (l_objToolStripMenuItem.Checked && m_MenuItemTextBoxWrkSpaceName.Text == "")
                return;// do nothing if current WorkSpace is selected
            try
            {
                string l_strWorkSpaceFolderName = this.m_strWorkSpaceFolderPath + "\\" + l_objToolStripMenuItem.Text;
                StringBuilder l_objWorkSpaceFolderDetails = new StringBuilder();
                // A menu item whose folder no longer exists is ignored silently.
                if (!Directory.Exists(l_strWorkSpaceFolderName))
                    return;

                string l_strWrkSpaceFileName;
                // Raised before the files are listed, so ApplyWorkSpace runs with it set. It stays
                // true if ApplyWorkSpace returns -1 or an exception is thrown.
                m_bApplyByMenuItem = true;

                // Builds a '|'-separated list of sheet names from the file names in the workspace
                // folder, with extensions removed.
                foreach (String l_strWorkSheetFiles in (Directory.GetFiles(Path.GetDirectoryName(l_strWorkSpaceFolderName), Path.GetFileName(l_strWorkSpaceFolderName) + "\\*")))
                {

                    l_strWrkSpaceFileName = l_strWorkSheetFiles.Substring(l_strWorkSheetFiles.LastIndexOf('\\') + 1);
                    l_strWrkSpaceFileName = Path.GetFileNameWithoutExtension(l_strWrkSpaceFileName);
                    // The order file shares the folder but is not a sheet. For example,
                    // Sheet1.wsp, Prices.wsp and WorkSpaceInfo.dat give "Sheet1|Prices" once the
                    // trailing separator is removed.
                    if (l_strWrkSpaceFileName != "WorkSpaceInfo")
                    {
                        l_objWorkSpaceFolderDetails.Append(l_strWrkSpaceFileName);
                        l_objWorkSpaceFolderDetails.Append('|');
                    }
                }
                //remove last seperator
                if (l_objWorkSpaceFolderDetails.Length > 0)
                    l_objWorkSpaceFolderDetails = l_objWorkSpaceFolderDetails.Remove(l_objWorkSpaceFolderDetails.ToString().LastIndexOf('|'), 1);


                // "NONE" is passed as the third argument. An empty folder passes an empty list.
                if (ApplyWorkSpace(l_objToolStripMenuItem.Text, l_objWorkSpaceFolderDetails, "NONE") == -1)
                {
                    return;
                }
                // Cleared only after a successful apply.
                m_bApplyByMenuItem = false;
                
            }
            catch (Exception excp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "l_objMenuItemWorkSpace_Click", excp.Message, (short)eLogSeverity.ERROR);
            }
        }


        // Works on the Onclik event on Workspaace Menu-item , After selecting particular WorkSpace all forms in that worspace are opened

        private void m_MenuItemWorkSpace1_Click(object sender, EventArgs e)
        {
            // All five fixed workspace menu items share the general handler. The event arguments
            // are not used, so null is passed.
            l_objMenuItemWorkSpace_Click(sender, null); 
        }

        /// <summary>
        /// Selects WorkSpace2 for Display of windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemWorkSpace2_Click(object sender, EventArgs e)
        {
            l_objMenuItemWorkSpace_Click(sender, null);   
        }

        /// <summary>
        /// Selects WorkSpace3 for Display of windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemWorkSpace3_Click(object sender, EventArgs e)
        {
            l_objMenuItemWorkSpace_Click(sender, null);   
        }

        /// <summary>
        /// Selects WorkSpace4 for Display of windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemWorkSpace4_Click(object sender, EventArgs e)
        {
            l_objMenuItemWorkSpace_Click(sender, null);   
        }

        /// <summary>
        /// Selects WorkSpace5 for Display of windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemWorkSpace5_Click(object sender, EventArgs e)
        {
            l_objMenuItemWorkSpace_Click(sender, null);   
        }

        /// <summary>
        /// Displays the Workspaces Saved By the user with Present ( Selected Workspace Name Shown in the Textbox)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemRenameWrkSpace_DropDownOpening(object sender, EventArgs e)
        {
            // IndexOf returns -1 for a separator that is not in the menu. If the second separator
            // is missing, the scan below does not run.
            int l_nIndex1 = m_MenuItemFile.DropDownItems.IndexOf(this.m_MenuItemSepratorWorkSpace1);
            int l_nIndex2 = m_MenuItemFile.DropDownItems.IndexOf(this.m_MenuItemSeparatorWorkSpace2);

            //Find the selected 
            int i = 0;
            // The range includes the second separator itself. The type test skips it, because a
            // separator is not a ToolStripMenuItem.
            for (i = (l_nIndex1 + 1); i <= l_nIndex2; i++)
            {
                if (m_MenuItemFile.DropDownItems[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem l_objMenuItem = (ToolStripMenuItem)m_MenuItemFile.DropDownItems[i];
                    // The first checked workspace item with text fills the rename box. If none is
                    // checked, the box keeps its previous text.
                    if (l_objMenuItem.Checked && l_objMenuItem.Text != "")
                    {
                        this.m_MenuItemTextBoxWrkSpaceName.Text = l_objMenuItem.Text;
                        return;
                    }
                }
            }

        }

        private void m_MenuItemRenameWrkSpace_MouseHover(object sender, EventArgs e)
        {
            // Repeats the drop-down-opening scan, so hovering also refreshes the rename box with
            // the checked workspace name.
            int l_nIndex1 = m_MenuItemFile.DropDownItems.IndexOf(this.m_MenuItemSepratorWorkSpace1);
            int l_nIndex2 = m_MenuItemFile.DropDownItems.IndexOf(this.m_MenuItemSeparatorWorkSpace2);

            //Find the selected 
            int i = 0;
            for (i = (l_nIndex1 + 1); i <= l_nIndex2; i++)
            {
                if (m_MenuItemFile.DropDownItems[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem l_objMenuItem = (ToolStripMenuItem)m_MenuItemFile.DropDownItems[i];
                    if (l_objMenuItem.Checked && l_objMenuItem.Text != "")
                    {
                        this.m_MenuItemTextBoxWrkSpaceName.Text = l_objMenuItem.Text;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Checks the Count of Workpages in the Forms , if count exeed 30 and new from is opened it displays error 
        /// as Limit Exceeded
        /// </summary>
        /// <returns></returns>
        private short CheckMaxWindowsLimitInWorkSheet()
        {
            // The check comes before the increment. For example, a count of 29 becomes 30 and
            // returns 0, and the next call shows the message and returns -1 without counting.
            if (m_nWindowsCount >= 30)
            {
                CTopMostMessageBox.Show("No. of Windows Exceeding In Current Worksheet", "Ticker MVT™", MessageBoxButtons.OK);
                return -1;
            }

            m_nWindowsCount++;
            return 0;
        }

        /// <summary>
        /// Opens the ContinuousContractType Window  with the attributes entered by the user in the workspace.
        /// </summary>
        /// <param name="l_objXmlNode">XmlNode objects Which contains the attributes of the ContinuousContractType Window</param>
        private short GetContinuousContractType(XmlNode l_objXmlNode)
        {
            try
            {
                // Any integer other than 0 selects the continuous-contract mode (1). A missing
                // attribute or a non-numeric value throws, and the catch returns 0.
                if (Convert.ToInt32(l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_MOVEMENT_CONTINUOUS_CONTRACT_TYPE].Value) == 0)
                    return 0;//now
                else
                    return 1; ;//cont. contarct          
            }
            catch (Exception l_objException)
            {                
                return 0; ;//now
            } 
        }

        /// <summary>
        /// Takes the values for MarketProfile control from Workspace
        /// </summary>
        private int SetMarketProfileControlsProperty(CFrmMarketProfile objMarketProfile, XmlNode l_objXmlNode)
        {
            try
            {

                // Each check box is cleared only when its attribute is exactly "False", matched
                // case-sensitively. Any other value, such as "false" or "True", ticks it.
                if (l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_CURRENTDAY_IS_CHECKED].Value.Equals("False"))
                {
                    (objMarketProfile.CheckBoxIntraDayData).Checked = false;
                }
                else
                {
                    (objMarketProfile.CheckBoxIntraDayData).Checked = true;
                }

                if (l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_PREVIOUSDAY_IS_CHECKED].Value.Equals("False"))
                {
                    (objMarketProfile.CheckBoxPreviousDayData).Checked = false;
                }
                else
                {
                    (objMarketProfile.CheckBoxPreviousDayData).Checked = true;
                }

                if (l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_INTERVAL_IS_CHECKED].Value.Equals("False"))
                {
                    (objMarketProfile.CheckBoxInterval).Checked = false;
                }
                else
                {
                    (objMarketProfile.CheckBoxInterval).Checked = true;
                }

                // Both branches leave the duration box equal to the attribute's text. A missing
                // attribute at any step throws and returns -1, and boxes already set keep their
                // new state.
                if (l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_INTERVAL_VALUE].Value.Equals(""))
                {
                    objMarketProfile.TextBoxDuration.Text = "";
                }
                else
                {
                    objMarketProfile.TextBoxDuration.Text = l_objXmlNode.Attributes[WORKSPACE_XML_ATTRIBUTE_MARKET_PROFILE_INTERVAL_VALUE].Value.ToString();
                }

                return 0;
            }
            catch (Exception l_objException)
            {
                return -1;
            }
        }
        /// <summary>
        /// Closes every form recorded for the named sheet, closes any remaining open windows if
        /// that sheet is the selected tab, then drops the sheet from the table and the name list.
        /// Returns 0 on success, including for an unknown name, and -1 if an exception is logged.
        /// </summary>
        private short DeleteWorkSheet(string f_strWorkSheetName)
        {            

            try
            {                

                if (m_objHashTableWorkSheetInfo.Contains(f_strWorkSheetName))
                {
                    // The forms are gathered into a list first, so closing them does not happen
                    // inside the enumeration of the sheet's table.
                    ArrayList l_objArrayListForms = new ArrayList();
                    Hashtable l_objHashtableForms = (Hashtable)m_objHashTableWorkSheetInfo[f_strWorkSheetName];
                    IDictionaryEnumerator l_objEnumerator = l_objHashtableForms.GetEnumerator();
                    while (l_objEnumerator.MoveNext())
                    {
                        tagTerminalFormsInfo l_objTerminalFormsInfo = ((tagTerminalFormsInfo)(l_objEnumerator.Value));
                        l_objArrayListForms.Add(l_objTerminalFormsInfo.m_ObjForm);                            
                    }
                    foreach (Form l_objForm in l_objArrayListForms)
                    {
                        if (l_objForm != null)
                        {
                            // Hidden forms go through CallFormClosingEventArtificially before
                            // Close, and visible forms are closed directly.
                            if (!l_objForm.Visible)
                            {
                                CallFormClosingEventArtificially(l_objForm);
                            }
                            l_objForm.Close();
                        }
                    }

                    //just close floating occurred Forms 
                    if (((System.Windows.Forms.TabControl)m_TabControlWorkSheet).SelectedTab.Text == f_strWorkSheetName)
                    {
                        // Runs only when the deleted sheet is the selected tab. The loop clears
                        // m_bClosingWorkSpace before each close and closes only the visible MDI
                        // children.
                        foreach (Form l_tForm in this.MdiChildren)
                        {
                            m_bClosingWorkSpace = false;
                            if (l_tForm.Visible)
                            {
                                l_tForm.Close();
                            }
                        }
                        // A clone is enumerated so that closing a floating window cannot change
                        // the collection being walked.
                        Hashtable l_objFloatWindowsCollection = (Hashtable)m_objFloatWindowsCollection.Clone();

                        foreach (Object l_objDictionaryEntry in l_objFloatWindowsCollection)
                        {
                            DictionaryEntry l_objStoreDictionaryEntry = (DictionaryEntry)l_objDictionaryEntry;

                            Form l_objForm = (Form)l_objStoreDictionaryEntry.Value;
                            m_bClosingWorkSpace = false;
                            if (l_objForm.Visible)
                            {
                                l_objForm.Close();
                            }
                        }
                    }
                }
                // The sheet is removed from both records even when it had no table entry. Removing
                // an absent key or item is a no-op.
                m_bClosingWorkSpace = true;
                m_objHashTableWorkSheetInfo.Remove(f_strWorkSheetName);
                m_objArrayListWorkSheetFiles.Remove(f_strWorkSheetName);
            }

            catch (Exception cException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " DeleteWorkSheet()",
                cException.Message.ToString(), (short)CTPConstants.eLogSeverity.ERROR);
                // After an exception, m_bClosingWorkSpace may be left false and the sheet may
                // still be recorded.
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds "&lt;workspace&gt;\WorkSpaceInfo.dat" from scratch, holding only the current
        /// tab captions in display order. Returns 0, or -1 after logging an exception.
        /// </summary>
        private short WriteWorkSheetOrderInfo(string f_strWorkSpaceFileName)
        {
            try
            {
                string l_strWorkSpaceFolder = this.m_strWorkSpaceFolderPath + "\\" + f_strWorkSpaceFileName;
                //if folder doesnt exist create one
                if (!Directory.Exists(l_strWorkSpaceFolder))
                {
                    Directory.CreateDirectory(l_strWorkSpaceFolder);                    
                }
                // The fixed file name is the one l_objMenuItemWorkSpace_Click leaves out when it
                // collects sheet names.
                string l_FileNameToSave = m_strWorkSpaceFolderPath + "\\" + f_strWorkSpaceFileName + "\\" + "WorkSpaceInfo.dat";

                XmlDocument l_objWorkSheetOrderXmlDoc = new XmlDocument();
                //Create .wp File
                FileStream l_objFileStream = new FileStream(l_FileNameToSave, FileMode.Create);
                l_objFileStream.Close();
                StreamWriter l_objStreamWriter;
                // Creating the file above empties any earlier contents, so each call replaces the
                // old order instead of appending to it.
                l_objStreamWriter = new StreamWriter(l_FileNameToSave);
                // The root element is named after the workspace, encoded so that a name with
                // spaces or a leading digit still gives a valid XML element name.
                l_objStreamWriter.Write("<" + XmlConvert.EncodeName(f_strWorkSpaceFileName) + "></" + XmlConvert.EncodeName(f_strWorkSpaceFileName) + ">");//Write wp element
                l_objStreamWriter.Close();
                // The root is found again with the same encoding used to write it, and the first
                // match is taken.
                l_objWorkSheetOrderXmlDoc.LoadXml(File.ReadAllText(l_FileNameToSave));
                XmlNodeList l_objWorkSheetOrderXmlNodeList = l_objWorkSheetOrderXmlDoc.GetElementsByTagName(XmlConvert.EncodeName(f_strWorkSpaceFileName));
                XmlNode l_objWorkSheetOrderXmlNode = l_objWorkSheetOrderXmlNodeList.Item(0);

                XmlNode l_objWorkSheetXmlNode = l_objWorkSheetOrderXmlDoc.CreateNode(XmlNodeType.Element, "WORKSHEETORDER", "");
                // Captions are joined with '~' in tab order. For example, tabs "Sheet1", "Prices"
                // and "News" give "Sheet1~Prices~News". With no tabs, the element is saved empty.
                for (int i = 0; i < m_TabControlWorkSheet.TabCount; i++)
                {
                    if (i == 0)
                    {
                        l_objWorkSheetXmlNode.InnerText = m_TabControlWorkSheet.TabPages[i].Text;
                    }
                    else
                    {
                        l_objWorkSheetXmlNode.InnerText = l_objWorkSheetXmlNode.InnerText + '~' + m_TabControlWorkSheet.TabPages[i].Text;
                    }
                }


                // WORKSHEETORDER is the only child of the root.
                l_objWorkSheetOrderXmlNode.AppendChild(l_objWorkSheetXmlNode);

                l_objWorkSheetOrderXmlDoc.Save(l_FileNameToSave);
                return 0;

            }
            catch (Exception l_exception)
            {
                CErrorLog.WriteLog("WorkspaceApp", " WriteWorkSheetOrderInfo()", l_exception.Message.ToString(), (short)eLogSeverity.ERROR);
                // The log source here is the literal "WorkspaceApp". The other methods use
                // TERMINAL_FILE_NAME_WORK_SPACE_APP.
                return -1;
            }
        }
    }
}
