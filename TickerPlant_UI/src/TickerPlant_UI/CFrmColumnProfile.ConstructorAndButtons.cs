using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;


namespace TickerPlant_UI
{
    /// <summary>
    /// This class is used to manage the display for selecting the columns of the market watch.
    /// The selected columns can be ordered and sorted, and are saved as a column profile in a file.
    /// </summary>
    public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region Events
        //<summary>
        //event to call the process menu event with different exchange values(BSE,NSE) 
        //</summary>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow
        {
            add
            {
                m_delProcessMenuItemWindow += value;
            }
            remove
            {
                m_delProcessMenuItemWindow -= value;
            }
        }
        //<summary>
        //event to change the window title picture to UI name
        //</summary>	
        public event UIPictureChange OnUIPictureChangeEvent
        {
            add
            {
                m_delPictureChange += value;
            }
            remove
            {
                m_delPictureChange -= value;
            }
        }
        //<summary>
        //event to implement the ZOrder functionality
        //</summary>
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent
        {
            add
            {
                m_delMDIChildrenZOrderChange += value;
            }
            remove
            {
                m_delMDIChildrenZOrderChange -= value;
            }
        }
        //<summary>
        //function to return the class which implemented the MDIChildZOrderChange.Used to identify the class object to which the event is fired
        //</summary>
        public static string GetColumnProfileString()
        {
            return "CFrmColumnProfile";
        }
        //<summary>
        //event to implement column profile configuration
        //</summary>
        public event m_objColumnProfileProcess m_eventColumnProfileProcess
        {
            add
            {
                m_delColumnProfileProcess += value;
            }
            remove
            {
                m_delColumnProfileProcess -= value;
            }
        }
        //<summary>
        //event to get the column info
        //</summary>
        public event m_objGetColumnInfo m_eventGetColumnInfo
        {
            add
            {
                m_delGetColumnInfo += value;
            }
            remove
            {
                m_delGetColumnInfo -= value;
            }
        }
        //<summary>
        //event to configure the columns
        //</summary>
        public event m_objConfigureColumn m_eventConfigureColumn
        {
            add
            {
                m_delConfigureColumn += value;
            }
            remove
            {
                m_delConfigureColumn -= value;
            }
        }
        #endregion
        #region Private Data Members
        private string m_strColumnProfileFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strProfileName = "";
        private string m_strProfileNameToDelete = "";
        private Hashtable m_objColumnWidthHash = new Hashtable();
        #endregion
        #region Public Property
        //<summary>
        //property to give profile name 
        //This is used to pop up the dialog box and show that portfolio or column profile which was last saved in ini file.
        //</summary>
        public string ProfileName
        {
            get
            {
                return m_strProfileName;
            }
            set
            {
                m_strProfileName = value;
            }
        }
        //<summary>
        //property to get/set portfolioname in the portfolio in open waiting event
        //</summary>
        public string PortfolioName
        {
            get
            {
                return m_strPortfolioName;
            }
            set
            {
                m_strPortfolioName = value;
            }
        }
        //<summary>
        //property to get Columninfo object
        //</summary>
        public CColumnInfo ColumnInfo
        {
            get
            {
                return m_objColumnInfo;
            }

            //For set default column profile from preference, set this property and pass to frmmarketwatch to display into default column profile.
            set
            {
                m_objColumnInfo = value;
            }
        }
        //<summary>
        //property to get Profile is deleted or not
        //</summary>
        public bool CheckDeleteProfile
        {
            get
            {
                return m_bCheckDeleteProfile;
            }
            set
            {
                m_bCheckDeleteProfile = value;
            }
        }
        //<summary>
        //property to get sort column no.
        //</summary>
        public int SortOnColumn
        {
            get
            {
                return m_nSortOnColumn;
            }
            set
            {
                m_nSortOnColumn = value;
            }
        }
        #endregion

        #region Constructor
        //<summary>
        //Constructor to assign different values
        //</summary>
        //<param name="f_stInfofeedUserLogOnresponse">structure defining the values passed from the server</param>
        public CFrmColumnProfile(tagInfoFeedUserLogOnResponse f_stInfofeedUserLogOnresponse)
        {

            InitializeComponent();

            m_objXMLDocReadFormFile = new XmlDocument();
            m_stInfofeedUserLogOnResponse = f_stInfofeedUserLogOnresponse;
            m_strArrColumnProfiles = new ArrayList();
            m_strUserID = CCommonFunctions.RemoveTrailingNullChar(m_stInfofeedUserLogOnResponse.UserId);

            //Changed the code for creating Column Profile & Portfolio folder specific for each user.
            m_strColumnProfileFolderPath = m_strColumnProfileFolderPath + "\\" + m_strUserID + "\\COLUMNPROFILE";
            m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserID + "\\Portfolio\\Market Watch";

            this.Text = "Market Watch-Column Selection";

            //Changed the code for creating Column Profile, Portfolio & Preferences folder specific for each user.
            m_strPreferenceFilePath = m_strPreferenceFilePath + "\\" + m_strUserID + "\\Preferences.dat";

            m_bFirstLoad = true;
            //This function is used to set the Add,Remove,Save Button are false where begins.
            SetButtonStatus(false);
            m_strProfileNameToDelete = ProfileName; //Set Profile name which is to be deleted.

            //Set Icon in Title bar in Pricer.
            this.Icon = CCommonFunctions.GetIcon();

        }
        #endregion
        #region Process Items in Menu events
        //<summary>
        //It is Add button click event handler. Move values from fist ListControl to secound ListControl
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnAdd_Click(object sender, System.EventArgs e)
        {

            // Items are walked from the last selected index down to zero so that removing an item
            // from the available list does not shift the indices of the selected items still to be
            // visited.
            if (m_ListViewAvailableCols.SelectedItems.Count != 0)
            {
                int nCount = 0;
                nCount = m_ListViewAvailableCols.SelectedItems.Count - 1; //Count Start from zero.
                for (; nCount >= 0; nCount--)
                {
                    // The clone keeps the text and sub-items, but Name is copied by hand so the
                    // key lookup with IndexOfKey in both lists keeps working after the move.
                    System.Windows.Forms.ListViewItem objItem = (System.Windows.Forms.ListViewItem)m_ListViewAvailableCols.SelectedItems[nCount].Clone();
                    objItem.Name = m_ListViewAvailableCols.SelectedItems[nCount].Name;
                    objItem.Tag = "";
                    //This condition check is that this value is alerady present in secound list view.
                    // if value already presnt then not added to sceond list view.
                    if (m_ListViewSelectedCols.Items.IndexOfKey(m_ListViewAvailableCols.SelectedItems[nCount].Name) < 0)
                    {
                        m_ListViewSelectedCols.Items.Add(objItem);
                        m_ListViewAvailableCols.Items.Remove(m_ListViewAvailableCols.SelectedItems[nCount]);
                    }
                    m_bCheckForSaveProfile = true;
                }
                m_ChkBoxSelAllAvailCol.Checked = false; //After Adjust all steps to the secound list view, set allselect check box value false.
                m_ChkBoxSelAllSelectedCol.Checked = false; //After Adjust all steps to the first list view, set allselect check box value false.
            }
            else
            {
                CTopMostMessageBox.Show("Please Select the Columns to Add to Profile.", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //<summary>
        //It is Remove button click event handler. Delete values to secound ListControl and resetting to fist ListControl
        //</summary> 
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnRemove_Click(object sender, System.EventArgs e)
        {
            // The loop runs backwards for the same reason as in Add: removing from the selected
            // list shifts the indices of the remaining selected items.
            if (m_ListViewSelectedCols.SelectedItems.Count != 0)
            {
                int nCount = 0;
                nCount = m_ListViewSelectedCols.SelectedItems.Count - 1; //Count start from zero, so one minus.
                for (; nCount >= 0; nCount--)
                {
                    // If the sort column is removed, the text box is reset so that a column no
                    // longer in the profile is not shown as the sort column. The value in
                    // m_nSortOnColumn is not cleared here.
                    if (m_ListViewSelectedCols.SelectedItems[nCount].Text == m_TxtBoxSortedOn.Text.Trim())
                    {
                        m_TxtBoxSortedOn.Text = "The sort column not set.";
                    }
                    // The item is cloned before it is removed from the selected list, because the
                    // indexed SelectedItems entry is no longer reachable after removal.
                    System.Windows.Forms.ListViewItem objItem = (System.Windows.Forms.ListViewItem)m_ListViewSelectedCols.SelectedItems[nCount].Clone();
                    objItem.Name = m_ListViewSelectedCols.SelectedItems[nCount].Name;
                    m_ListViewSelectedCols.Items.Remove(m_ListViewSelectedCols.SelectedItems[nCount]);
                    try
                    {
                        //This condition check is that this value is alerady present in first list view.
                        // if value already presnt then not added to first list view.
                        if (m_ListViewAvailableCols.Items.IndexOfKey(objItem.Name) < 0) //This condition used to remove duplicate item from availabellistvew.
                        {
                            m_ListViewAvailableCols.Items.Add(objItem);
                        }
                        m_bCheckForSaveProfile = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (m_ChkBoxSelAllSelectedCol.Checked)//This condition used to set the allselect button false.
                {
                    // The select-all box is cleared only when the selected list is empty or holds
                    // exactly three items. Any other count leaves it checked.
                    if (m_ListViewSelectedCols.Items.Count == 0 || m_ListViewSelectedCols.Items.Count == 3) //This condition used to set the allselect button false.
                    {
                        m_ChkBoxSelAllSelectedCol.Checked = false;
                    }
                }
                SetButtonStatus(false);
            }
            else
            {
                CTopMostMessageBox.Show("Please Select the Columns to Remove.", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //<summary>
        //It is Apply button click event handler. Check that profile is changed or not 
        //if it is changed display popup message box for save profile.
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {
            // The two branches below share m_nCount. It starts a second pass after a save prompt
            // that was refused for having no name.
            if (m_bCheckForSaveProfile == true)
            {
                // On a later Apply after that prompt, a named profile is saved without asking. If
                // the name is still NEW or empty, the counter is reset so the question is asked
                // again.
                if (m_nCount > 0)
                {
                    if (m_ComboProfileName.Text == "NEW" || m_ComboProfileName.Text == "")
                    {
                        m_nCount = 0;
                    }
                    else if (-1 == SaveColumnProfile())
                    {
                        CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnApply_Click()", "Error while saving Column Profile.", 3);
                        return;
                    }
                }
                if (m_nCount == 0)
                {
                    DialogResult nResult = CTopMostMessageBox.Show("Do You Wish to Save Column Profile?", "Column Profile", MessageBoxButtons.YesNo);
                    if (nResult == DialogResult.Yes)
                    {
                        // NEW and an empty combo text both mean no profile name. The combo is
                        // reset to index 0, and m_nCount is raised so the next Apply takes the
                        // other branch.
                        if (m_ComboProfileName.Text == "NEW" || m_ComboProfileName.Text == "")
                        {
                            CTopMostMessageBox.Show("Please Enter Profile name", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_ComboProfileName.Focus();
                            m_ComboProfileName.SelectedIndex = 0;
                            m_nCount++;
                            return;
                        }
                        if (-1 == SaveColumnProfile())
                        {
                            CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnApply_Click()", "Error while saving Column Profile.", 3);
                            return;
                        }
                    }
                }
            }
            //This function is used to fill the column info from list view to colum info class object.
            if (-1 == FillColumnProfileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnApply_Click()", "Error while Filling Column Info.", 3);
                return;
            }
            //event to implement column profile configuration                  
            if (m_delColumnProfileProcess != null)
            {
                m_delColumnProfileProcess(this, ProfileName, null);
            }
        }
        //<summary>
        //It is save button click event handler. It will save changes to column profile.
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnSave_Click(object sender, System.EventArgs e)
        {
            if (m_ComboProfileName.Text == "NEW" || m_ComboProfileName.Text == "")
            {
                CTopMostMessageBox.Show("Please Enter Profile name", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboProfileName.Focus();
                m_ComboProfileName.SelectedIndex = 0;
                return;
            }
            if (-1 == SaveColumnProfile())
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnSave_Click()", "Error while saving Column Profile.", 3);
                return;
            }
            // The changed flag is cleared only after a successful save, so a failed save still
            // counts as unsaved work.
            m_bCheckForSaveProfile = false; //While save profile, set bool bCheckForSave false, because profile is saved,no need to check.
        }
        //<summary>
        //It is Move up button click event handler. It Move up secound list view controle
        //</summary> 
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnMoveUp_Click(object sender, System.EventArgs e)
        {
            int nLastSelectedItem;
            int nFirstSelectedItem;

            int nSelectedItemsCount = m_ListViewSelectedCols.SelectedItems.Count;
            if (nSelectedItemsCount > 0)
            {
                // SelectedIndices is read in ascending order, so index 0 is the topmost selected
                // row. Moving it past row 0 is refused.
                nFirstSelectedItem = m_ListViewSelectedCols.SelectedIndices[0];

                if (nFirstSelectedItem == 0)
                {
                    CTopMostMessageBox.Show("Cannot Move Up Further.", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Each pass takes the row at nFirstSelectedItem and reinserts it one place higher,
                // then steps down. For example, with rows 2 and 3 selected, row 2 goes to 1 and
                // then row 3 goes to 2. This assumes the selected rows are contiguous, because the
                // loop moves the rows that follow the first selected row, whichever they are.
                for (nLastSelectedItem = 0; nLastSelectedItem < nSelectedItemsCount; nLastSelectedItem++)
                {
                    ListViewItem objItem = m_ListViewSelectedCols.Items[nFirstSelectedItem];
                    m_ListViewSelectedCols.Items[nFirstSelectedItem].Remove();
                    m_ListViewSelectedCols.Items.Insert(nFirstSelectedItem - 1, objItem);
                    m_ListViewSelectedCols.EnsureVisible(nFirstSelectedItem - 1);
                    nFirstSelectedItem++;
                }

                m_ListViewSelectedCols.SelectedItems.Clear();

                // After the first loop, nFirstSelectedItem is one past the original last selected
                // row. Subtracting 2 selects the new position of that row and walks upward. With
                // rows 2 and 3 selected, the counter ends at 4, so rows 2 and 1 are reselected.
                for (nLastSelectedItem = 0; nLastSelectedItem < nSelectedItemsCount; nLastSelectedItem++)
                {
                    m_ListViewSelectedCols.SelectedIndices.Add(nFirstSelectedItem - 2);
                    nFirstSelectedItem--;
                }
                m_bCheckForSaveProfile = true;
                m_ListViewSelectedCols.Focus();
            }

        }
        //<summary>
        //It is Move down button click event handler. It Move down secound list view control
        //</summary> 
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnMoveDown_Click(object sender, System.EventArgs e)
        {
            int nLastSelectedItem;
            int nFirstSelectedItem;

            int nSelectedItemsCount = m_ListViewSelectedCols.SelectedItems.Count;
            if (nSelectedItemsCount > 0)
            {
                // For a move down, the last selected index is the bottom row. If it is already the
                // last item, nothing is moved.
                nFirstSelectedItem = m_ListViewSelectedCols.SelectedIndices[nSelectedItemsCount - 1];
                if (nFirstSelectedItem == m_ListViewSelectedCols.Items.Count - 1)
                {
                    CTopMostMessageBox.Show("Cannot Move Down Further", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The rows are processed from the bottom selected row upward, each pushed one
                // place down. With rows 3 and 4 selected, row 4 goes to 5 and then row 3 goes to
                // 4. As with Move Up, a contiguous selection is assumed.
                for (nLastSelectedItem = 0; nLastSelectedItem < nSelectedItemsCount; nLastSelectedItem++)
                {
                    ListViewItem objitem = m_ListViewSelectedCols.Items[nFirstSelectedItem];
                    m_ListViewSelectedCols.Items[nFirstSelectedItem].Remove();
                    m_ListViewSelectedCols.Items.Insert(nFirstSelectedItem + 1, objitem);
                    m_ListViewSelectedCols.EnsureVisible(nFirstSelectedItem + 1);
                    nFirstSelectedItem--;
                }
                m_ListViewSelectedCols.SelectedItems.Clear();

                // The counter ends one above the original first row. Adding 2 selects the new
                // place of that row and walks down. With rows 3 and 4 selected, the counter ends
                // at 2, so rows 4 and 5 are reselected.
                for (nLastSelectedItem = 0; nLastSelectedItem < nSelectedItemsCount; nLastSelectedItem++)
                {
                    m_ListViewSelectedCols.SelectedIndices.Add(nFirstSelectedItem + 2);
                    nFirstSelectedItem++;
                }
                m_bCheckForSaveProfile = true;
                m_ListViewSelectedCols.Focus();
            }
        }
        //<summary>
        //It is Delete button click event handler. It will Delete Profile
        //</summary> 
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnDelete_Click(object sender, System.EventArgs e)
        {
            // Index 0 of the combo is the entry the other handlers reset to after a name check, so
            // it is never offered for deletion.
            if (m_ComboProfileName.SelectedIndex > 0)
            {
                string strDelete = "Do You wish to delete the column Profile  " + m_ComboProfileName.Text + "  ?";
                DialogResult nResult = CTopMostMessageBox.Show(strDelete, "Ticker MVT™", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                if (nResult == DialogResult.Cancel)
                {
                    return;
                }
                if (-1 == DeleteColumnProfile())
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnDelete_Click()", "Error while Deleting Column Profile.", 3);
                    return;
                }
            }
            else
            {
                CTopMostMessageBox.Show("Please Select Column Profile To Delete");
            }
        }
        //<summary>
        //It is Cancel button click event handler. It will close the opened window
        //</summary> 
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        //<summary>
        //It is sort button event handler. Called in sort with selected column and fill sort column in txtSorton box.
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnSort_Click(object sender, System.EventArgs e)
        {
            if (m_ListViewSelectedCols.SelectedItems.Count != 1)
            {
                return;
            }
            // A single selected item is required above. The column's Name is expected to hold an
            // integer column number, and Convert.ToInt32 throws if it does not.
            if (m_ListViewSelectedCols.SelectedIndices[0] > -1)
            {
                m_TxtBoxSortedOn.Text = m_ListViewSelectedCols.SelectedItems[0].Text;
                m_bCheckForSaveProfile = true;
                m_nSortOnColumn = Convert.ToInt32(m_ListViewSelectedCols.SelectedItems[0].Name);
            }
            else
            {
                m_TxtBoxSortedOn.Text = "The sort column not set.";
            }
        }
        //<summary>
        //It is Freeze button event handler.
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnFreeze_Click(object sender, System.EventArgs e)
        {
        }
        //<summary>
        //It is set ddefault button event handler.
        //</summary>
        //<param name="sender">object this event belongs to </param>
        //<param name="e">events arguments</param>
        private void m_BtnSetDefault_Click(object sender, System.EventArgs e)
        {
            // Set Default needs a real profile name, because the name is written into the
            // portfolio file.
            if (m_ComboProfileName.Text == "NEW" || m_ComboProfileName.Text == "")
            {
                CTopMostMessageBox.Show("Please Select Profile.", "Column Profile", MessageBoxButtons.OKCancel);
                m_ComboProfileName.Focus();
                m_ComboProfileName.SelectedIndex = 0;
                return;
            }
            // Unsaved edits are saved first so the portfolio never names a profile whose file does
            // not match the dialog.
            if (m_bCheckForSaveProfile)
            {
                if (-1 == SaveColumnProfile())
                {
                    CTopMostMessageBox.Show("Please Save Profile.", "Column Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                m_bCheckForSaveProfile = false; //While save profile, set bool bCheckForSave false, because profile is saved,no need to check.
            }
            XmlDocument objXMLDocPortfolioFile = new XmlDocument();
            try
            {
                string strProfileName = m_ComboProfileName.Text.ToString();

                String strPortfolioName = "";
                strPortfolioName = PortfolioName;

                // The portfolio file name comes from PortfolioName, which the caller must set
                // before this button is used. The portfolio is kept as an XML file with a .pf
                // extension in the user's Market Watch folder.
                string strAppStartupPath = m_strPortFolioFolderPath + "\\" + strPortfolioName + ".pf";
                if (File.Exists(strAppStartupPath) == false)
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnSetDefault_Click()", "Portfolio File Not Exists.", 3);
                    return;
                }
                objXMLDocPortfolioFile.LoadXml(File.ReadAllText(strAppStartupPath));
                if (objXMLDocPortfolioFile.HasChildNodes)
                {
                    XmlNodeList innotelist = objXMLDocPortfolioFile.ChildNodes;
                    if (innotelist.Count > 0)
                    {
                        // Every top-level node with children is treated as a portfolio root. Any
                        // old ColumnProfile child is dropped, and one fresh ColumnProfile element
                        // that holds the profile name is appended.
                        foreach (XmlNode c_objinchildnode in innotelist)
                        {
                            if (c_objinchildnode.ChildNodes.Count > 0)
                            {
                                // A node is removed while its parent's children are being
                                // enumerated. This relies on the XmlNode enumerator tolerating a
                                // removal during the loop.
                                foreach (XmlNode c_objinchildnode1 in c_objinchildnode)
                                {
                                    if (c_objinchildnode1.Name == "ColumnProfile")
                                    {
                                        XmlNode c_objNode = c_objinchildnode1.ParentNode;
                                        c_objNode.RemoveChild(c_objinchildnode1);
                                        objXMLDocPortfolioFile.Save(strAppStartupPath);
                                    }
                                }
                                XmlNode inCloumnProfileelement = objXMLDocPortfolioFile.CreateNode(XmlNodeType.Element, "ColumnProfile", "");
                                c_objinchildnode.AppendChild(inCloumnProfileelement);
                                XmlAttribute inColumnProfileatilibute = objXMLDocPortfolioFile.CreateAttribute("ProfileName");
                                inColumnProfileatilibute.Value = m_ComboProfileName.Text.Trim();
                                inCloumnProfileelement.Attributes.Append(inColumnProfileatilibute);
                                objXMLDocPortfolioFile.Save(strAppStartupPath);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "m_BtnSetDefault_Click()", exc.Message, 1);
            }
        }
        //<summary>
        //function to delete the column profile.
        //</summary>
        private short DeleteColumnProfile()
        {
            // The combo text is used as the file name. It has to match the name used in
            // SaveColumnProfile, or the file is not found and only the combo entry is removed.
            String strSelectedProfile = m_ComboProfileName.Text;//Get column profile name which is selected
            string strProfilePath = m_strColumnProfileFolderPath + "\\" + strSelectedProfile + ".pf"; //set the path of column profile.

            // m_nProfileCount is lowered only when a file was actually deleted, so a profile that
            // exists only in the combo does not change the count.
            if (File.Exists(strProfilePath))//check column profile is exists or not
            {
                File.Delete(strProfilePath);//column profile file is deleted.
                m_nProfileCount--;
            }
            m_ComboProfileName.Items.Remove(strSelectedProfile);//profile is removed from combo box.
            // After removal the combo falls back to index 0, the same reset target the other
            // handlers use.
            m_ComboProfileName.SelectedIndex = 0;

            XmlDocument objXMLDocPreferenceFile = new XmlDocument();
            try
            {
                // A missing preferences file returns -1 even though the profile file and the combo
                // entry are already gone. The caller then logs this case as a failed delete.
                if (File.Exists(m_strPreferenceFilePath) == false)
                {
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "DeleteColumnProfile()", "Preference File Not Exists.", 1);
                    return -1;
                }
                objXMLDocPreferenceFile.LoadXml(File.ReadAllText(m_strPreferenceFilePath));
                if (objXMLDocPreferenceFile.HasChildNodes)
                {
                    XmlNodeList innotelist = objXMLDocPreferenceFile.ChildNodes;
                    if (innotelist.Count > 0)
                    {
                        // Only the children of the document's first node are searched. If that
                        // first node is an XML declaration, this loop finds no ColumnProfile.
                        foreach (XmlNode c_objinchildnode in innotelist.Item(0))
                        {
                            if (c_objinchildnode.Name == "ColumnProfile" && c_objinchildnode.HasChildNodes)
                            {
                                for (int nPosition = 0; nPosition < c_objinchildnode.ChildNodes.Count; nPosition++)
                                {
                                    // Every child of ColumnProfile must carry a
                                    // DefaultColumnProfile attribute. If one does not, the indexer
                                    // returns null, the catch block logs the exception, and -1 is
                                    // returned.
                                    if (c_objinchildnode.ChildNodes.Item(nPosition).Attributes["DefaultColumnProfile"].Value == strSelectedProfile)
                                    {
                                        // Clearing the value, rather than removing the node, keeps
                                        // the preference entry in place but with no default
                                        // profile.
                                        c_objinchildnode.ChildNodes.Item(nPosition).Attributes["DefaultColumnProfile"].Value = "";
                                        objXMLDocPreferenceFile.Save(m_strPreferenceFilePath);
                                    }
                                }
                            }
                        }
                    }
                }
                // m_strProfileNameToDelete is copied from ProfileName in the constructor. At that
                // point, before any caller could set the property, it is still empty, so this
                // branch runs only if that field is assigned elsewhere.
                if (strSelectedProfile == m_strProfileNameToDelete)
                {
                    //event to implement column profile configuration
                    //To update server server message is repeated after delete profile.
                    if (m_delColumnProfileProcess != null)
                    {
                        m_strProfileName = strSelectedProfile;
                        // The flag and name are set before m_delColumnProfileProcess is raised, so the listener can tell
                        // a delete from an ordinary Apply. The dialog then closes, because the
                        // profile it showed no longer exists.
                        m_bCheckDeleteProfile = true;
                        m_delColumnProfileProcess(this, ProfileName, null);
                    }
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "DeleteColumnProfile()", exc.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion

    }
}
