/*
 * Manages a column-profile window: it fills an available and a selected list view from column
 * info, lets the user edit the selection, name and sort column, and writes or reads the selection
 * as a profile XML file. Each selected list item uses the column id as its key and Name, the
 * heading as its Text and the formula as its Tag. Widths are kept in m_objColumnWidthHash keyed by
 * column id, and the sort column id is kept in m_nSortOnColumn. Edits set m_bCheckForSaveProfile,
 * and a successful read clears it. The Load handler populates both lists and then clears
 * m_bFirstLoad, and from then on a profile change in the combo box also clears the available list
 * before refilling it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
    {
      #region "User Defined Methods"

        /// <summary>
        /// This method is used to Write the profile to the default 
        /// xml(profile.pf) file in .NET. The xml file has to be created properly.
        /// </summary>
        /// <param name="f_nArrSelectedColumnList"></param>
        /// <returns></returns>
        private short WriteToXML(int[,] f_nArrSelectedColumnList, string f_strColumnProfileFilePath)
        {
            // Local Variable Declaration.
            int nColIdRow = 0;
            // Row 0 of the incoming array holds column ids and row 1 holds widths, one array
            // column per selected list item in display order. For example, if [0,2]=105 and
            // [1,2]=80, the third item is written with ColID="105" and Width="80".
            int nWidthRow = 1;

            // The file must already exist, so this method only appends to a profile file. It
            // returns -1 without writing when the file is missing.
            if (!File.Exists(f_strColumnProfileFilePath))
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "WriteToXML()",
                                    "Column Profile XML file does not exist.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                return -1;
            }

            try
            {
                // Nodes are appended to m_objXMLDocReadFormFile, which must already be loaded
                // before this call. If anything throws partway through the loop, the nodes already
                // appended stay in memory, but Save is never reached.
                int m_nRowCtr;

                // Open the Profile and append items to the end of the children nodes under the root node.
                XmlElement root = m_objXMLDocReadFormFile.DocumentElement;
                // Write the new items.
                for (m_nRowCtr = 0; m_nRowCtr < m_ListViewSelectedCols.Items.Count; m_nRowCtr++)
                {
                    // Add the elements(ColId, Width and Heading to the file.
                    XmlNode child = m_objXMLDocReadFormFile.CreateNode(XmlNodeType.Element, "ColumnInfo", "");

                    XmlAttribute xid = m_objXMLDocReadFormFile.CreateAttribute("ColID");
                    // The array must have at least as many columns as the list has items, or the
                    // index throws. The catch block then returns -1.
                    xid.Value = f_nArrSelectedColumnList[nColIdRow, m_nRowCtr].ToString();
                    XmlAttribute xHeading = m_objXMLDocReadFormFile.CreateAttribute("DisplayName");
                    xHeading.Value = m_ListViewSelectedCols.Items[m_nRowCtr].Text;
                    XmlAttribute xColFormula = m_objXMLDocReadFormFile.CreateAttribute("Formula");
                    xColFormula.Value = m_ListViewSelectedCols.Items[m_nRowCtr].Tag.ToString();
                    XmlAttribute xWidth = m_objXMLDocReadFormFile.CreateAttribute("Width");
                    xWidth.Value = f_nArrSelectedColumnList[nWidthRow, m_nRowCtr].ToString();
                    XmlAttribute xSortedOn = m_objXMLDocReadFormFile.CreateAttribute("SortedOn");
                    // The item's Name is the column id as text, so Convert.ToInt32 throws on a
                    // non-numeric key. Only the item whose id equals m_nSortOnColumn gets "1", and
                    // when the sort is cleared (-1) every item gets "0".
                    if (
                        Convert.ToInt32(m_ListViewSelectedCols.Items[m_nRowCtr].Name) ==
                        m_nSortOnColumn)
                    {
                        xSortedOn.Value = "1";
                    }
                    else
                    {
                        xSortedOn.Value = "0";
                    }
                    XmlAttribute xFreezed = m_objXMLDocReadFormFile.CreateAttribute("Freezedtill");
                    // The frozen column is matched by its display text rather than its id. Two
                    // items with the same heading would therefore both be marked.
                    if ((m_ListViewSelectedCols.Items[m_nRowCtr].Text == m_strFreezedColumn))
                    {
                        xFreezed.Value = "1";
                    }
                    else
                    {
                        xFreezed.Value = "0";
                    }

                    child.Attributes.Append(xid);
                    child.Attributes.Append(xHeading);
                    child.Attributes.Append(xColFormula);
                    child.Attributes.Append(xWidth);
                    child.Attributes.Append(xSortedOn);
                    child.Attributes.Append(xFreezed);

                    // Add the node under the last child(SaveProfile) node of the root node.
                    root.AppendChild(child);
                }
                // The whole document is saved over the path, so the file ends up holding whatever
                // the document held before plus the new ColumnInfo nodes.
                m_objXMLDocReadFormFile.Save(f_strColumnProfileFilePath);

                // This is to refresh the profiles in the Available Profile combo box.
                if (-1 == FillColumnProfileComboBox())
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "WriteToXML()",
                                        "FillColumnProfileComboBox() Failed.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                    return -1;
                }
                // The combo box is refilled before this line so that the newly saved profile name
                // can be found and selected.
                m_ComboProfileName.SelectedItem = m_strProfileName;
                return 0;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "WriteToXML()", exc.Message, (short)ERROR_TYPE.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// This method reads the profile from the default xml(profile.pf) file 
        /// in .NET
        /// </summary>
        /// <returns></returns>
        private short ReadFromXML()
        {
            // Local Variable Declaration.
            string strColumnProfile = m_ComboProfileName.Text;
            // This sentinel text stands for "no sort column". Later lines compare against the
            // exact same string to decide whether to tick the sort check box.
            string strSortedColName = "The sort column not set.";
            // The profile name is taken from the combo text. That text is also used as the tag
            // name of the element whose children are read.
            m_strProfileName = strColumnProfile;
            // The profile file name is the name of the column profile with extension of .pf.
            string strColumnProfileFilePath = m_strColumnProfileFolderPath + "\\" + m_strProfileName + ".pf";

            // A missing file is logged and reported as -1. Unlike a file that fails to parse, it
            // is not deleted.
            if (!File.Exists(strColumnProfileFilePath))
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "ReadFromXML()",
                                    "Column Profile XML file does not exist.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                return -1;
            }
            XmlDocument m_objXmlDocReadFormProfile = new XmlDocument();
            // With a null resolver, external entities and DTD references in the file are not
            // fetched during Load.
            m_objXmlDocReadFormProfile.XmlResolver = null;

            try
            {
                // Through a stream: the path names the file File.Exists saw, which Load(string) would take as a URL.
                using (FileStream objStream = new FileStream(strColumnProfileFilePath, FileMode.Open, FileAccess.Read))
                {
                    m_objXmlDocReadFormProfile.Load(objStream);
                }

                // Columns are appended to the selected list without clearing it first, so a caller
                // that wants only this profile's columns must clear the list beforehand. The width
                // table, by contrast, is replaced here.
                if (m_objXmlDocReadFormProfile.HasChildNodes)
                {
                    // Get the root node root.
                    XmlNodeList node = m_objXmlDocReadFormProfile.GetElementsByTagName(strColumnProfile);

                    // Get the number of children under the Save Profile(root) node.
                    XmlNodeList ienum = node.Item(0).ChildNodes;

                    // Display the profiles having colum Name and colum id.
                    m_objColumnWidthHash = new Hashtable();
                    if (ienum.Count > 0)
                    {
                        foreach (XmlNode xmlnode in ienum)
                        {
                            if (xmlnode.Name == "ColumnInfo")
                            {
                                // A ColumnInfo element lacking any of these attributes makes
                                // .Value throw on null. A repeated ColID makes Hashtable.Add
                                // throw. In both cases control goes to the catch block, which
                                // deletes the file.
                                int m_ColId = Convert.ToInt32(xmlnode.Attributes["ColID"].Value);
                                String strSortedOn = xmlnode.Attributes["SortedOn"].Value;
                                String strDispHeading = xmlnode.Attributes["DisplayName"].Value;
                                String strformula = xmlnode.Attributes["Formula"].Value;
                                // Add the Width of the column to the Hashtable.
                                m_objColumnWidthHash.Add((m_ColId),
                                                         Convert.ToInt32(xmlnode.Attributes["Width"].Value));
                                // Add the Column to the Selected Column of the CListViewControl
                                m_ListViewSelectedCols.AddItem(strDispHeading, m_ColId.ToString());
                                // Add the Formula to the Tag of the Selected ListView control.
                                m_ListViewSelectedCols.Items[m_ColId.ToString()].Tag = strformula;

                                // When several columns carry SortedOn="1", the last one read wins
                                // both the heading text and m_nSortOnColumn.
                                if (strSortedOn == "1")
                                {
                                    strSortedColName = strDispHeading;
                                    m_nSortOnColumn = m_ColId;
                                }
                            }
                        }
                        // Fail safe.
                        m_bCheckForSaveProfile = false;
                    }
                }
                // The select-all check box is unticked so that its state does not claim the
                // freshly loaded items are selected.
                if (m_ChkBoxSelAllSelectedCol.Checked)
                {
                    m_ChkBoxSelAllSelectedCol.Checked = false;
                }
                if ((strSortedColName != "The sort column not set."))
                {
                    m_ChkBoxSortedOn.Checked = true;
                }
                m_TxtBoxSortedOn.Text = strSortedColName;
                return 0;
            }
            catch (Exception exc)
            {
                // Delete the corrupted profile.
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                "ReadFromXML()",
                                                exc.Message, (short)ERROR_TYPE.ADDITIONAL_INFO);
                // Any exception while reading counts as corruption. The file is deleted and its
                // name is removed from the combo box, so it cannot be retried.
                File.Delete(strColumnProfileFilePath);
                // Delete the corrupted profile in the combo box.
                m_ComboProfileName.Items.Remove(strColumnProfile);
                // Setting this text raises TextChanged. Because the first character is not a
                // digit, that handler leaves the text unchanged.
                m_ComboProfileName.Text = "SELECT";
                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "Column Profile",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return -1;
            }
        }

        #endregion
        #region "Private Events"
        /// <summary>
        /// This method is used to set the status of the buttons FREEZE,moveup and movedown to
        /// enable or disable.
        /// </summary>
        /// <param name="f_bStatus"></param>
        private void SetButtonStatus(bool f_bStatus)
        {
            // Currently disable the Freeze button.
            m_BtnFreeze.Enabled = false;
            // The Freeze button is disabled on every call, whatever f_bStatus is. Only the two
            // move buttons follow the argument.
            m_BtnMoveDown.Enabled = f_bStatus;
            m_BtnMoveUp.Enabled = f_bStatus;
        }

        private void m_CheckBoxSelAllAvailCol_CheckedChanged(object sender, EventArgs e)
        {
            // Local Variable Declaration.
            int nCtr = 0;

            // Selecting each item raises ItemSelectionChanged, and once every item is selected
            // that handler ticks this same box, which is already ticked.
            if (m_ChkBoxSelAllAvailCol.Checked)
            {
                for (nCtr = 0; nCtr < m_ListViewAvailableCols.Items.Count; nCtr++)
                {
                    m_ListViewAvailableCols.Items[nCtr].Selected = true;
                }
                m_ListViewAvailableCols.Focus();
            }
            else
            {
                // Unticking clears the selection only when more than one item is selected. A
                // single selected item is kept, so unticking does not undo a one-item choice.
                if (m_ListViewAvailableCols.SelectedItems.Count > 1)
                {
                    for (nCtr = 0; nCtr < m_ListViewAvailableCols.Items.Count; nCtr++)
                    {
                        m_ListViewAvailableCols.Items[nCtr].Selected = false;
                    }
                }
            }
        }

        private void m_ChkBoxSelAllSelectedCol_CheckedChanged(object sender, EventArgs e)
        {
            // Local Variable Declaration.
            int nCtr = 0;

            // Selection here goes through SelectedIndices rather than the item's Selected flag.
            // The effect on the selection state is the same.
            if (m_ChkBoxSelAllSelectedCol.Checked)
            {
                for (nCtr = 0; nCtr < m_ListViewSelectedCols.Items.Count; nCtr++)
                {
                    m_ListViewSelectedCols.SelectedIndices.Add(nCtr);
                }
                m_ListViewSelectedCols.Focus();
            }
            else
            {
                if (m_ListViewSelectedCols.SelectedItems.Count > 1)
                {
                    for (nCtr = 0; nCtr < m_ListViewSelectedCols.Items.Count; nCtr++)
                    {
                        m_ListViewSelectedCols.Items[nCtr].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// When the profile name is changed the corresponding 
        /// info is displayed in the list view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboProfileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unticking the sort box raises its CheckedChanged handler when the state actually
            // changes. That handler resets m_nSortOnColumn to -1 and marks the profile as changed
            // before the new profile is loaded.
            SetButtonStatus(false);
            m_ChkBoxSortedOn.Checked = false;
            // Clear the Items in the SelectedColumn ListView.
            m_ListViewSelectedCols.Items.Clear();
            // Clear the Items in the Available ListView.
            if (!m_bFirstLoad)
            {
                // During the first load the available list is left as it is. After Load has
                // populated successfully, each profile change rebuilds the list from the reader's
                // column info.
                m_ListViewAvailableCols.Items.Clear();
            }
            m_strProfileName = "";

            // Index 0 is treated like no selection (-1). Only the entries after it are loaded as
            // named profiles.
            if (m_ComboProfileName.SelectedIndex > 0)
            {
                m_BtnSave.Enabled = true;
                m_BtnSetDefault.Enabled = true;
                m_BtnDelete.Enabled = true;

                // The reader fills objcolumnInfo from the chosen name. That one object then feeds
                // both lists, with the available list filled first.
                CColumnProfileReader objColumnProfileReader = new CColumnProfileReader(m_stInfofeedUserLogOnResponse, m_ComboProfileName.Text);
                CColumnInfo objcolumnInfo = new CColumnInfo();
                objColumnProfileReader.GetColumnInfo(m_ComboProfileName.Text, ref objcolumnInfo);
                // Populate the Available Columns 
                if (-1 == PopulateAvailableColumnListBox(objcolumnInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                    "CFrmColumnProfile_Load()",
                                                    "Error while Populating Available Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                    return;
                }
                // Populate the Selected Profile.
                if (-1 == PopulateSelectedColumnListBox(objcolumnInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                    "CFrmColumnProfile_Load()",
                                                    "Error while Populating Selected Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                    return;
                }
            }
            else
            {
                // While m_bFirstLoad is still set, choosing index 0 changes nothing further,
                // because Load is responsible for the initial fill.
                if (!m_bFirstLoad)
                {
                    SetButtonStatus(false);
                    m_BtnSave.Enabled = false;
                    m_BtnSetDefault.Enabled = false;
                    m_BtnDelete.Enabled = false;
                    CColumnInfo objcolumnInfo1 = new CColumnInfo();
                    string objName = "";
                    // An empty name is passed here to obtain the column info used when no profile
                    // is chosen. The sort text is then reset to the sentinel.
                    CColumnProfileReader objColumnProfileReader = new CColumnProfileReader(m_stInfofeedUserLogOnResponse, objName);
                    objColumnProfileReader.GetColumnInfo(objName, ref objcolumnInfo1);
                    // Populate the Available Columns 
                    if (-1 == PopulateAvailableColumnListBox(objcolumnInfo1))
                    {
                        CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                        "CFrmColumnProfile_Load()",
                                                        "Error while Populating Available Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                        return;
                    }
                    // Populate the Selected Profile.
                    if (-1 == PopulateSelectedColumnListBox(objcolumnInfo1))
                    {
                        CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                        "CFrmColumnProfile_Load()",
                                                        "Error while Populating Selected Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                        return;
                    }
                    m_TxtBoxSortedOn.Text = "The sort column not set.";
                }
            }
        }

        /// <summary>
        /// When the Profile name is being typed, this method 
        /// populates the ListView
        ///<param name="m_ComboProfileName">object of type ComboBox</param>
        ///<param name="e">object of type KeyPressEventArgs</param>
        ///<returns>void</returns>
        ///</summary>
        private void m_ComboProfileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // the following will allow key entry only from keyboard, not from the combo list.
            int nChar = e.KeyChar;
            // The first position is either an empty box or a selection that starts at 0 and will
            // be replaced. It accepts only letters and backspace, so a name cannot start with a
            // digit.
            if (((m_ComboProfileName.SelectionLength > 0) && (m_ComboProfileName.SelectionStart == 0))
                || ((m_ComboProfileName.Text.Length < 1)))
            {
                if (((nChar >= CUIConstants.VAL_ASCII_A) && (nChar <= CUIConstants.VAL_ASCII_Z))
                    || ((nChar >= CUIConstants.VAL_ASCII_a) && (nChar <= CUIConstants.VAL_ASCII_z))
                    || ((nChar == CUIConstants.VAL_ASCII_BACKSPACE)))
                {
                    if ((nChar >= CUIConstants.VAL_ASCII_a) && (nChar <= CUIConstants.VAL_ASCII_z))
                    {
                        // In ASCII, subtracting 32 maps a–z to A–Z, so names are stored in upper
                        // case. For example, 'b' (98) becomes 'B' (66).
                        e.KeyChar = Convert.ToChar(e.KeyChar - 32);
                    }
                    e.Handled = false;
                }
                else
                {
                    // Setting Handled to true drops the key, so characters outside the allowed
                    // ranges never reach the text.
                    e.Handled = true;
                }
            }
            else if ((m_ComboProfileName.Text.Length > 1))
            {
                if (((nChar >= CUIConstants.VAL_ASCII_A) && (nChar <= CUIConstants.VAL_ASCII_Z))
                    || ((nChar >= CUIConstants.VAL_ASCII_a) && (nChar <= CUIConstants.VAL_ASCII_z))
                    || ((nChar == CUIConstants.VAL_ASCII_BACKSPACE))
                    || ((nChar >= CUIConstants.VAL_ASCII_0) && (nChar <= CUIConstants.VAL_ASCII_9)))
                {
                    if ((nChar >= CUIConstants.VAL_ASCII_a) && (nChar <= CUIConstants.VAL_ASCII_z))
                    {
                        e.KeyChar = Convert.ToChar(e.KeyChar - 32);
                    }
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            // These lines run for every key, including rejected ones. Any keypress therefore
            // enables the buttons, marks the profile as changed and clears the sort text.
            m_BtnSave.Enabled = true;
            m_BtnSetDefault.Enabled = true;
            m_BtnDelete.Enabled = true;
            m_bCheckForSaveProfile = true;
            m_TxtBoxSortedOn.Text = "The sort column not set.";
        }

        /// <summary>
        /// Form Load of CFrmViewColumnProfile.cs
        /// </summary>
        private void CFrmColumnProfile_Load(object sender, EventArgs e)
        {
            // Hide the gridlines.
            m_ListViewAvailableCols.GridLines = false;
            // Grid lines.
            m_ListViewSelectedCols.GridLines = false;
            // Multi-select is needed by the select-all check boxes and by moving several columns
            // at once.
            m_ListViewSelectedCols.MultiSelect = true;
            m_ListViewAvailableCols.MultiSelect = true;

            if (m_delProcessMenuItemWindow != null)
            {
                // The delegate is told true when the form opens, and FormClosed tells it false.
                m_delProcessMenuItemWindow(true);
            }
            // The delegate is only tested for null, never invoked. Its presence decides whether
            // the lists are filled at load time.
            if (m_delGetColumnInfo != null)
            {
                // Local Variable Declaration.
                CColumnInfo objColumnInfo = new CColumnInfo();
                string strProfeleName = "";

                // With no ProfileName, the reader is asked with an empty name, the same as the
                // index-0 case of SelectedIndexChanged.
                if (ProfileName != "")
                {
                    strProfeleName = ProfileName;
                }
                CColumnProfileReader objColumnProfileReader = new CColumnProfileReader(m_stInfofeedUserLogOnResponse, strProfeleName);
                objColumnProfileReader.GetColumnInfo(strProfeleName, ref objColumnInfo);
                // Populate the Available Columns 
                if (-1 == PopulateAvailableColumnListBox(objColumnInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                    "CFrmColumnProfile_Load()",
                                                    "Error while Populating Available Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                    return;
                }
                // Populate the Selected Profile.
                if (-1 == PopulateSelectedColumnListBox(objColumnInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME,
                                                    "CFrmColumnProfile_Load()",
                                                    "Error while Populating Selected Column Listbox.", (short)ERROR_TYPE.ADDITIONAL_INFO);
                    return;
                }
                // The flag is cleared only after both lists have populated. An early return keeps
                // the form in first-load mode.
                m_bFirstLoad = false;
            }
            if (ProfileName != "")
            {
                if (m_ComboProfileName.Items.Contains(ProfileName))
                {
                    m_ComboProfileName.Text = ProfileName;
                }
                else
                {
                    // A name that is not in the combo box falls back to index 0. When that changes
                    // the index, SelectedIndexChanged runs while m_bFirstLoad is already false.
                    m_ComboProfileName.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// This method is used to restrict the no of column profiles.
        /// </summary>
        /// <returns></returns>
        private short ValidateMaxNoOfProfile()
        {
            // Local Variable Declaration.
            int nCount;
            bool bProfileAlreadyPresent = false;
            string strProfileName = m_ComboProfileName.Text;
            if (m_strArrColumnProfiles.Count > 0)
            {
                for (nCount = 0; nCount < m_strArrColumnProfiles.Count; nCount++)
                {
                    if (m_strArrColumnProfiles.Contains(strProfileName))
                    {
                        bProfileAlreadyPresent = true;
                    }
                }
            }
            return 1;
        }

        private void m_ComboProfileName_TextChanged(object sender, EventArgs e)
        {
            // "NEW" and blank text are exempt. Any other text that starts with a digit loses its
            // first character.
            if (m_ComboProfileName.Text.Trim() != "" && m_ComboProfileName.Text != "NEW")
            {
                string strSymbol = m_ComboProfileName.Text.Trim();
                char nFirstChar = Convert.ToChar(strSymbol.Substring(0, 1));
                int nFistCharCode = nFirstChar;
                if ((nFistCharCode >= CUIConstants.VAL_ASCII_0) && (nFistCharCode <= CUIConstants.VAL_ASCII_9))
                {
                    // The character is removed from the untrimmed text, and setting Text raises
                    // TextChanged again until no digit leads. For example, "12X" becomes "2X" and
                    // then "X". With a leading space, " 5A" first loses the space and then the 5.
                    m_ComboProfileName.Text = (m_ComboProfileName.Text).Remove(0, 1);
                }
            }
        }

        private void CFrmColumnProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_delProcessMenuItemWindow != null)
            {
                // The delegate is told false on close, pairing with the true sent from Load.
                m_delProcessMenuItemWindow(false);
            }
        }

        private void CFrmColumnProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, which raises FormClosing and then FormClosed.
                this.Close();
            }
        }

        private void m_ListBoxSelectedCol_MouseCaptureChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Method to return the WindowName,
        /// action performed based on the returned about result
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // This message will be displayed in the Menu item "Window"
            return "CFrmColumnProfile";
        }

        /// <summary>
        /// Method to get the current Rectangle dimensions of the window
        /// </summary>
        /// <returns></returns>
        public Rectangle GetWindowRectangle()
        {
            // Bounds is in the parent's coordinates when the form is an MDI child, and in screen
            // coordinates otherwise.
            return this.Bounds;
        }

        /// <summary>
        /// Method to get the current state of the window
        /// </summary>
        /// <returns></returns>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        #endregion

        private void CFrmColumnProfile_Activated(object sender, EventArgs e)
        {
            // The delegate is called with this form on each activation, with no null check first.
            m_delPictureChange(this);
        }
        private void CFrmColumnProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires before FormClosed, so the z-order delegate is notified before the
            // menu delegate gets false.
            m_delMDIChildrenZOrderChange(this);
        }
        private void m_ComboProfileName_Leave(object sender, EventArgs e)
        {
            // A name must be at least two characters long to enable Save, Set Default and Delete
            // when focus leaves the box. A one-letter name disables them.
            if (m_ComboProfileName.Text.Length > 1)
            {
                m_BtnSave.Enabled = true;
                m_BtnSetDefault.Enabled = true;
                m_BtnDelete.Enabled = true;
            }
            else
            {
                m_BtnSave.Enabled = false;
                m_BtnSetDefault.Enabled = false;
                m_BtnDelete.Enabled = false;
            }

        }

        /// <summary>
        /// Populates the Selected Col List Box.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private short PopulateSelectedColumnListBox(CColumnInfo f_objColumnInfo)
        {
            // The list and the width table are rebuilt from scratch, so an id repeated within
            // f_objColumnInfo makes Hashtable.Add throw. Nothing here catches that exception.
            m_ListViewSelectedCols.Items.Clear();
            m_objColumnWidthHash = new Hashtable();

            for (int nNoOfColumnsPresent = 0; nNoOfColumnsPresent < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nNoOfColumnsPresent++)
            {
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used. The
                // display name has its trailing null characters removed before it is shown.
                m_ListViewSelectedCols.AddItem(CCommonFunctions.RemoveTrailingNullChar(f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_btDisplayName),
                                               f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nColoumnId.ToString());
                // The item is looked up by its id key right after AddItem, and the token's
                // RuleSyntax is stored as the formula that WriteToXML later saves.
                m_ListViewSelectedCols.Items[f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nColoumnId.ToString()].Tag = f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_objToken.RuleSyntax;
                m_objColumnWidthHash.Add(f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nColoumnId,
                                         f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nWidth);
                // A column whose sort flag equals 1 sets the sort text and id. When several carry
                // the flag, the last one wins.
                if (f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nColumnSort == 1)
                {
                    m_TxtBoxSortedOn.Text = CCommonFunctions.RemoveTrailingNullChar(f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_btDisplayName);
                    m_nSortOnColumn = f_objColumnInfo.m_objColumnAttr[nNoOfColumnsPresent].m_nColoumnId;
                }
            }
            // Update the check box for the sorted column.
            if (m_nSortOnColumn >= 100)
            {
                m_ChkBoxSortedOn.Checked = true;
            }
            else
            {
                m_ChkBoxSortedOn.Checked = false;
            }
            return 0;
        }
        private void m_ListViewSelectedCols_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_BtnConfigureColumn_Click(object sender, EventArgs e)
        {
            // Check whether the Configure button needs to be shown or not.
            if ((m_ListViewSelectedCols.SelectedItems.Count == 1))
            {
                // Get the information from the list view.
                string strColumnName = m_ListViewSelectedCols.SelectedItems[0].Text;
                string strColFormula = m_ListViewSelectedCols.SelectedItems[0].Tag.ToString();
                int nColNum = Convert.ToInt32(m_ListViewSelectedCols.SelectedItems[0].Name);

                // Ids from 142 through 146 are excluded from configuration. For example, 150 is
                // passed to the delegate, but 144 is not.
                if ((nColNum < 142) || (nColNum > 146))
                {
                    if (m_delConfigureColumn != null)
                    {
                        m_delConfigureColumn(nColNum,strColumnName,strColFormula);
                    }
                }
            }
        }
        /// <summary>
        /// The item is found by its id key. ListView returns null for a key it does not hold, so an
        /// id that is not in the selected list throws here.
        /// </summary>
        public void EditColumnConfiguration(int f_nColId, String f_strDispName, String f_strFormula)
        {
            // Update the new Display heading and Formula in the selected listview.
            m_ListViewSelectedCols.Items[f_nColId.ToString()].Text = f_strDispName;
            m_ListViewSelectedCols.Items[f_nColId.ToString()].Tag = f_strFormula;
            m_bCheckForSaveProfile = true;
        }
        private void m_ListViewSelectedCols_MouseCaptureChanged(object sender, EventArgs e)
        {
            // The move buttons are enabled only for a single selected column, and Freeze stays
            // disabled either way.
            if (m_ListViewSelectedCols.SelectedItems.Count == 1)
            {
                SetButtonStatus(true);
            }
            else
            {
                SetButtonStatus(false);
            }
        }

        private void m_ListViewAvailableCols_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // This check can only tick the select-all box, never untick it, so deselecting later
            // leaves the box ticked until the user changes it.
            if (m_ListViewAvailableCols.SelectedItems.Count == m_ListViewAvailableCols.Items.Count)
            {
                m_ChkBoxSelAllAvailCol.Checked = true;
            }
        }

        private void m_ListViewSelectedCols_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (m_ListViewSelectedCols.SelectedItems.Count == m_ListViewSelectedCols.Items.Count)
            {
                m_ChkBoxSelAllSelectedCol.Checked = true;
            }
        }

        private void m_ChkBoxSortedOn_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking clears the sort column to -1, marks the profile as changed and restores
            // the sentinel text. Ticking only enables the Sort button.
            if (m_ChkBoxSortedOn.Checked)
            {
                m_BtnSort.Enabled = true;
            }
            else
            {
                m_BtnSort.Enabled = false;
                m_nSortOnColumn = -1;
                m_bCheckForSaveProfile = true;
                m_TxtBoxSortedOn.Text = "The sort column not set.";
            }
        }

        private void m_ListViewSelectedCols_DragDrop(object sender, DragEventArgs e)
        {
            // Only a move drop marks the profile as changed. Other drop effects leave
            // m_bCheckForSaveProfile as it was.
            if (e.Effect == DragDropEffects.Move)
            {
                m_bCheckForSaveProfile = true;
            }
        }
    }
}
