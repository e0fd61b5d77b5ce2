/*
 * Runs the two lists of the portfolio form: the search results, filled from a search reply, and
 * the portfolio being built, whose profiles are saved as ".idx" XML files in the user's portfolio
 * folder. The search button checks the filters, fills a CTickerPlantPortFolioInfo and passes it to
 * the m_delProfileSearch delegate; the reply comes back through ProcessProfileSearchInfo. Add, Add
 * All and double-click copy rows into the portfolio list through AddSelectedRow. Choosing a
 * profile loads its XML into the fields and sends its keys to m_delGetProfileData.
 * m_nPortfolioCheck marks unsaved changes: adds, removals and typing set it to 1, a successful
 * load sets it to 0, and the Remove and Save buttons depend on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Linq;
using TickerPlant_Common;
using FennoRel;
namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio : Form, IGeneralUIWindow
    {

        #region PortFolio Variables
        // repeats m_objProfileSearch of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs: public delegate void m_objProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, EventArgs e);
        // repeats m_objGetProfileData of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs: public delegate void m_objGetProfileData(System.Collections.ArrayList arr);
        // repeats m_objCustomIndexApplied of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs: public delegate bool m_objCustomIndexApplied(string profile);
        // repeats m_objFillCustomIndex of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs: public delegate void m_objFillCustomIndex(string profile);
        #endregion


        #region FrmTPPortFolio

        public short AddSelectedRow(short f_nSelectAll)
        {
            // Copies rows from the results list into the portfolio list. 1 means every result row;
            // any other value means only the selected rows. Rows are copied only while
            // m_strProfileType is "Custom Index"; for any other type the loop copies nothing.
            // Every path returns 0, including the limit case.
            int nNoOfItemsToCopy;

            if (f_nSelectAll == 1)
            {
                nNoOfItemsToCopy = m_ListViewPortfolio.Items.Count;
            }
            else
            {
                nNoOfItemsToCopy = m_ListViewPortfolio.SelectedItems.Count;
            }
            // Counts rows already in the portfolio list. It is the running total checked against
            // the limit and the index of the next appended item. It only grows when a row is
            // really added, so skipped duplicates do not count toward the limit.
            int StartCountSelected = m_ListViewCreatePortfolio.Items.Count;
            for (int i = 0; i < nNoOfItemsToCopy; i++)
            {
                if (m_strProfileType == "Custom Index")
                {
                    // Checked before the row is validated. Example: with 48 rows present and five
                    // new rows chosen, two are added (48 to 49 to 50), and the third iteration
                    // shows the warning and stops. It warns even if the remaining rows would have
                    // been duplicates.
                    if (StartCountSelected >= 50)
                    {
                        DisplayRecords();
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }
                    if (f_nSelectAll == 1)
                    {
                        // The row's Tag holds its contract type. A missing Tag is treated as 0,
                        // which is none of the types that ValidateEntry writes back.
                        int nContractType = 0;
                        var IsSymbolPresent = false;
                        if (m_ListViewPortfolio.Items[i].Tag != null)
                        {
                            nContractType = Convert.ToInt32(m_ListViewPortfolio.Items[i].Tag);
                        }
                        // Returns 0 when no item in the portfolio list has the same key (Name). On
                        // a key match it may also refresh that item's Tag.
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name, nContractType) == 0)
                        {
                            if (m_ListViewCreatePortfolio.Items.Count > 0)
                            {
                                for (int j = 0; j < m_ListViewCreatePortfolio.Items.Count; j++)
                                {
                                    // Second duplicate test. Two rows with different keys but the
                                    // same fourth '|' field are also treated as one. Every item
                                    // name must therefore have at least four '|'-separated fields,
                                    // or Split(...)[3] throws.
                                    string SelectedCompSymbol =
                                        m_ListViewCreatePortfolio.Items[j].Name.Split('|')[3];
                                    if (SelectedCompSymbol.Equals(
                                                    m_ListViewPortfolio.Items[i].Name.Split('|')[3]))
                                    {
                                        IsSymbolPresent = true;
                                    }
                                }
                            }
                            if (!IsSymbolPresent)
                            {
                                m_ListViewCreatePortfolio.Items.Add((ListViewItem)
                                 m_ListViewPortfolio.Items[i].Clone());
                                // The clone is given the source key explicitly, so the key lookups
                                // in ValidateEntry and RemoveByKey in m_BtnRemove_Click can find
                                // it.
                                m_ListViewCreatePortfolio.Items[StartCountSelected].Name = m_ListViewPortfolio.Items[i].Name;
                                m_nPortfolioCheck = 1;
                                StartCountSelected++;
                            }
                        }
                    }
                    else
                    {
                        int nContractType = 0;
                        var IsSymbolPresent = false;
                        // Same steps as the select-all branch above, but indexed through
                        // SelectedItems. Here i counts only selected rows.
                        if (m_ListViewPortfolio.SelectedItems[i].Tag != null)
                        {
                            nContractType = Convert.ToInt32(m_ListViewPortfolio.SelectedItems[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name, nContractType) == 0)
                        {
                            if (m_ListViewCreatePortfolio.Items.Count > 0)
                            {
                                for (int j = 0; j < m_ListViewCreatePortfolio.Items.Count; j++)
                                {
                                    string SelectedCompSymbol =
                                        m_ListViewCreatePortfolio.Items[j].Name.Split('|')[3];
                                    if (SelectedCompSymbol.Equals(
                                                    m_ListViewPortfolio.SelectedItems[i].Name.Split('|')[3]))
                                    {
                                        IsSymbolPresent = true;
                                    }
                                }
                            }
                            if (!IsSymbolPresent)
                            {
                                m_ListViewCreatePortfolio.Items.Add((ListViewItem)
                                    m_ListViewPortfolio.SelectedItems[i].Clone());
                                // Sets the copied row's key to the source key, as in the branch
                                // above.
                                m_ListViewCreatePortfolio.Items[StartCountSelected].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                                m_nPortfolioCheck = 1;
                                StartCountSelected++;
                            }
                        }
                    }

                }

            }
            // Redraws the record count and state once, after all rows are copied.
            DisplayRecords();
            return 0;

        }
        /// <summary>
        /// Returns -1 if the portfolio list already holds an item with this key, and 0 otherwise;
        /// an empty list always gives 0. On a match with a futidx, optidx or optstk contract type,
        /// the existing item's Tag is overwritten with the given type.
        /// </summary>
        public short ValidateEntry(string f_strListViewSelectedItemName, int f_nContractType)
        {
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                return 0;
            }

            int nListViewIndexName = m_ListViewCreatePortfolio.Items.IndexOfKey(f_strListViewSelectedItemName);
            if (nListViewIndexName >= 0)
            {
                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.futidx) || f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.optidx) || f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.optstk))
                {
                    m_ListViewCreatePortfolio.Items[nListViewIndexName].Tag = f_nContractType;
                    if (f_nContractType != Convert.ToInt32(m_ListViewCreatePortfolio.Items[nListViewIndexName].Tag))
                    {
                        m_nPortfolioCheck = 1;
                    }
                }
                // -1 is returned for any key match, whether or not the Tag was rewritten.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Key-only form of the check above: -1 if the key is present, 0 if it is absent or the
        /// list is empty. It never touches Tags.
        /// </summary>
        public short ValidateEntry(string f_strListViewSelectedItemName)
        {
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                return 0;
            }

            int nListViewIndexName = m_ListViewCreatePortfolio.Items.IndexOfKey(f_strListViewSelectedItemName);
            if (nListViewIndexName >= 0)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Handles a search reply. FillData loads the linked list into the results list. Before the
        /// load, Add All and Remove All are disabled for empty lists; afterwards they are enabled
        /// again from the new counts. If FillData fails, the method returns -1 with those buttons
        /// left disabled.
        /// </summary>
        public short ProcessProfileSearchInfo(int f_nSegmentId, int f_nInstrumentType, TickerPlant_Common.CLINKLIST f_objLinkList)
        {
            if (m_ListViewPortfolio.Items.Count <= 0)
            {
                m_BtnAddAll.Enabled = false;
            }
            if (m_ListViewCreatePortfolio.Items.Count <= 0)
            {
                m_BtnRemoveAll.Enabled = false;
            }
            if (-1 == FillData(f_nSegmentId, f_nInstrumentType, f_objLinkList))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ProcessProfileSearchInfo()", "FillData() failed.", (short)ErrorLevel.Medium);
                return -1;
            }
            // The "no records" warning appears only for an empty reply while the view type is
            // "Search". An empty reply in any other view type is silent.
            if (f_objLinkList.GetNoOfNodes() == 0 && m_strViewType == "Search")
            {
                CTopMostMessageBox.Show("No Record(s) Found", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            if (m_ListViewPortfolio.Items.Count > 0)
            {
                m_BtnAddAll.Enabled = true;
            }
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnRemoveAll.Enabled = true;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the profile combo. It puts "NEW" first, which is what SelectedIndex = 0 selects
        /// elsewhere, then lists the files in the portfolio folder.
        /// </summary>
        private short FillProfileCombo()
        {
            int nNoOfProfiles = 0;
            string[] strNamePart = null;
            string strFileName = "";

            m_ComboProfile.Items.Clear();
            m_ComboProfile.Items.Add("NEW");
            // Splits the folder path into its parent directory and its last segment, and searches
            // the parent with the pattern "<segment>\*".
            foreach (string strFile in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(m_strPortFolioFolderPath), System.IO.Path.GetFileName(m_strPortFolioFolderPath.TrimEnd('\\')) + "\\*"))
            {
                string[] strTempNamePart = null;
                string strTempFileName = "";

                strNamePart = strFile.Split('\\');
                strFileName = strNamePart[strNamePart.Length - 1];

                // The profile name is the file name up to its first '.', so "Alpha.idx" lists as
                // "Alpha". Names cannot contain '.' because KeyPress rejects it.
                strTempNamePart = strFileName.Split('.');
                strTempFileName = strTempNamePart[0];

                // The count includes "NEW", so the combo holds at most three profiles however many
                // files exist.
                if (m_ComboProfile.Items.Count < 4)
                {
                    m_ComboProfile.Items.Add(strTempFileName);
                    nNoOfProfiles++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 if the user's folder under the startup path is missing, or if the name is
        /// shorter than 2 characters. Before the name is checked, it creates the portfolio folder
        /// if needed and gives its path a trailing backslash; both happen even when the name is
        /// rejected.
        /// </summary>
        private short ValidateProfileEntry(string f_strProfileName)
        {
            string f_strPortFolioDirectoryPath = "";
            f_strPortFolioDirectoryPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId;
            if (!System.IO.Directory.Exists(f_strPortFolioDirectoryPath))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ValidateProfileEntry()", "Directory does not exist.", (short)ErrorLevel.Medium);
                return -1;
            }
            if (m_strPortFolioFolderPath != null && !System.IO.Directory.Exists(m_strPortFolioFolderPath))
            {
                System.IO.Directory.CreateDirectory(m_strPortFolioFolderPath);
            }
            // File paths elsewhere are built as folder + name + ".idx". Without the trailing
            // backslash, the name would be joined onto the folder's last segment.
            if (!m_strPortFolioFolderPath.EndsWith(@"\"))
            {
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + @"\";
            }
            if (f_strProfileName.Length < 2)
            {
                CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;

            }
            return 0;
        }

        /// <summary>
        /// A double-click adds the selected result rows (mode 0). Add is then disabled because the
        /// selection has been used.
        /// </summary>
        private void m_ListViewPortfolio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            short nSelectAll = 0;
            if (-1 == AddSelectedRow(nSelectAll))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ListViewPortfolio_MouseDoubleClick()", "AddSelectedRow() Failed.", (short)ErrorLevel.Medium);
                return;
            }
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnRemoveAll.Enabled = true;
            }
            m_BtnAdd.Enabled = false;
        }

        /// <summary>
        /// Remove acts on the other list, so it is disabled whenever the results list is clicked.
        /// Save is enabled by any selection here.
        /// </summary>
        private void m_ListViewPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_ListViewPortfolio.SelectedItems.Count > 0)
            {
                m_BtnAdd.Enabled = true;
                m_BtnSave.Enabled = true;
            }
            else
            {
                m_BtnAdd.Enabled = false;
            }
            m_BtnRemove.Enabled = false;

        }

        /// <summary>
        /// Remove and Save are enabled only if there are unsaved changes. Clicking a freshly loaded
        /// profile (m_nPortfolioCheck 0) leaves them as they were. With no selection, both are
        /// disabled.
        /// </summary>
        private void m_ListViewCreatePortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_ListViewCreatePortfolio.SelectedItems.Count > 0)
            {
                if (m_nPortfolioCheck == 1)
                {
                    m_BtnRemove.Enabled = true;
                    m_BtnSave.Enabled = true;
                }

            }
            else
            {
                m_BtnRemove.Enabled = false;
                m_BtnSave.Enabled = false;
            }
            m_BtnAdd.Enabled = false;
        }


        /// <summary>
        /// Loads a saved profile into the form. The file must be XML with an element named after
        /// the profile; its children set the base fields, and its KEYS entries become the list
        /// passed to m_delGetProfileData. With no logged-in user it does nothing and returns 0. It
        /// returns -1 for a missing file, when the combo shows "NEW", or on any exception.
        /// </summary>
        private short LoadProfileData(string f_strSelectedProfile)
        {
            m_nBlankRowCount = 0;
            string strFilePath = "";
            m_strDefaultColumnProfile = "";

            try
            {

                XmlDocument xmlDoc = new XmlDocument();
                string strComboData = m_ComboProfile.Text;

                System.Collections.Hashtable hashSecTotVol = new System.Collections.Hashtable();
                Boolean AllowEditMCap = false;
                if (m_strUserId != "")
                {
                    // Relies on m_strPortFolioFolderPath already ending in a backslash; both
                    // callers ensure this first.
                    strFilePath = m_strPortFolioFolderPath + f_strSelectedProfile + ".idx";
                    // A listed profile whose file has gone is removed from the combo, and the
                    // combo falls back to "NEW".
                    if (!File.Exists(strFilePath))
                    {
                        if (f_strSelectedProfile != "NEW")
                        {
                            m_ComboProfile.Items.Remove(f_strSelectedProfile);
                            m_ComboProfile.Text = "NEW";
                        }
                        return -1;
                    }
                    xmlDoc.LoadXml(File.ReadAllText(strFilePath));
                    ArrayList arr = new ArrayList();

                    // Branches on the combo's text, not on the parameter. Loading while the combo
                    // shows "NEW" only clears the list and returns -1.
                    if (strComboData != "NEW")
                    {
                        m_ListViewCreatePortfolio.Items.Clear();
                        if (xmlDoc.HasChildNodes)
                        {
                            m_TxtBoxBaseCapMkt.Enabled = m_ChkBoxAllowUserInpuMCap.Checked;
                            // The profile is found by element name, and only exactly one match is
                            // used. With none or several, the fields keep their old values and no
                            // keys are sent.
                            XmlNodeList ProfileParent = xmlDoc.GetElementsByTagName(f_strSelectedProfile);
                            if (ProfileParent.Count == 1)
                            {
                                XmlNode ChilNode1 = ProfileParent[0];

                                for (int j = 0; j < ChilNode1.ChildNodes.Count; j++)
                                {
                                    if (ChilNode1.ChildNodes[j].Name == "KEYS")
                                    {
                                        for (int i = 0; i < ChilNode1.ChildNodes[j].ChildNodes.Count; i++)
                                        {
                                            // Each key entry is ';'-separated. Only the first
                                            // field is kept, and repeats are dropped, so "A;1" and
                                            // "A;2" give one key "A".
                                            string[] kData = ChilNode1.ChildNodes[j].ChildNodes[i].InnerText.Split(';');
                                            if (!arr.Contains(kData[0]))
                                                arr.Add(kData[0]);
                                        }
                                    }
                                    else if (ChilNode1.ChildNodes[j].Name == "BASE_INDEX")
                                    {
                                        string data = ChilNode1.ChildNodes[j].InnerText;
                                        m_TxtBoxBaseIdx.Text = data;
                                    }
                                    else if (ChilNode1.ChildNodes[j].Name == "BASE_DATE")
                                    {
                                        // BASE_DATE is stored as a number, converted through
                                        // CCommonFunctions.ConvertToDateTime and shown as, for
                                        // example, "05 Mar 2021". A non-numeric value throws and
                                        // is handled by the catch below.
                                        m_dtBaseDate.Text = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(Convert.ToDouble(ChilNode1.ChildNodes[j].InnerText), "0")).ToString("dd MMM yyyy");
                                    }
                                    else if (ChilNode1.ChildNodes[j].Name == "PREFERRED_EXCHANGE")
                                    {
                                        m_ComboBoxTargetExchange.Text = CCommonFunctions.GetStringForSegment(Convert.ToInt32(ChilNode1.ChildNodes[j].InnerText));
                                    }

                                    else if (ChilNode1.ChildNodes[j].Name == "CALCULATION_MODE")
                                    {
                                        m_ComboBoxMCapOn.SelectedValue = ChilNode1.ChildNodes[j].InnerText;
                                    }
                                    else if (ChilNode1.ChildNodes[j].Name == "BASE_MKT_CAPITAL")
                                    {
                                        m_TxtBoxBaseCapMkt.Text = ChilNode1.ChildNodes[j].InnerText;
                                    }
                                    else if (ChilNode1.ChildNodes[j].Name == "ALLOW_EDIT_MCAP")
                                    {
                                        AllowEditMCap = true;
                                        m_ChkBoxAllowUserInpuMCap.Checked = Convert.ToBoolean(ChilNode1.ChildNodes[j].InnerText);
                                        m_TxtBoxBaseCapMkt.Enabled = m_ChkBoxAllowUserInpuMCap.Checked;

                                    }
                                }
                            }
                        }
                        // A profile without ALLOW_EDIT_MCAP unticks the box, so the previous
                        // profile's setting is not carried over.
                        if (!AllowEditMCap)
                        {
                            m_ChkBoxAllowUserInpuMCap.Checked = false;
                        }
                    }
                    else
                    {
                        m_ListViewCreatePortfolio.Items.Clear();
                        return -1;
                    }
                    // The keys go out only when the delegate is set and the list is non-empty. The
                    // view type is set to "Create" either way.
                    if (m_delGetProfileData != null)
                    {
                        ViewType = "Create";
                        if (arr.Count > 0)
                        {
                            m_delGetProfileData(arr);
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure while reading or converting, including one bad field value, is
                // treated as a corrupt profile: the file is deleted, and its name is removed from
                // the combo.
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "LoadProfileData()", ex.Message, (short)ErrorLevel.Medium);
                File.Delete(strFilePath);

                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboProfile.Items.Remove(m_ComboProfile.Text);
                m_ComboProfile.Text = "NEW";
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Only acts when a user is logged in, but DisplayRecords runs in every case. "NEW" resets
        /// the form through ClearControl. Any other name loads its file and enables the editing
        /// controls.
        /// </summary>
        private void m_ComboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (m_strUserId != "")
            {
                string strComboData = m_ComboProfile.Text;
                if (strComboData == "NEW")
                {

                    if (-1 == ClearControl())
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboProfile_SelectedIndexChanged()", "ClearControl() Failed.", (short)ErrorLevel.Medium);
                        return;
                    }
                }
                if (strComboData != "NEW")
                {
                    if (m_strPortFolioFolderPath != null && !System.IO.Directory.Exists(m_strPortFolioFolderPath))
                    {
                        System.IO.Directory.CreateDirectory(m_strPortFolioFolderPath);
                    }
                    // LoadProfileData builds the path from this folder string, so the trailing
                    // backslash must be in place before it is called.
                    if (!m_strPortFolioFolderPath.EndsWith(@"\"))
                    {
                        m_strPortFolioFolderPath = m_strPortFolioFolderPath + @"\";
                    }
                    string tempFilePath = m_strPortFolioFolderPath + strComboData.Trim() + ".idx";
                    if (System.IO.File.Exists(tempFilePath))
                    {
                        // A failed load returns early. The controls keep their previous state, and
                        // DisplayRecords is skipped.
                        if (-1 == LoadProfileData(strComboData))
                        {
                            return;
                        }
                        m_ComboExchange.Enabled = true;
                        m_BtnAdd.Enabled = true;
                        m_BtnAddAll.Enabled = true;
                        // A profile that was just loaded has no unsaved changes: Save is off and
                        // m_nPortfolioCheck is reset to 0, so the portfolio list's click handler
                        // will not enable Remove or Save.
                        m_BtnSave.Enabled = false;
                        m_BtnRemove.Enabled = true;
                        m_BtnRemoveAll.Enabled = true;
                        m_BtnPortFolioSearch.Enabled = true;
                        m_butMarketWatchPortfolio.Enabled = true;
                        m_TxtBoxBaseIdx.ReadOnly = false;
                        m_ComboBoxTargetExchange.Enabled = true;
                        m_dtBaseDate.Enabled = true;
                        m_ComboBoxMCapOn.Enabled = true;
                        m_ChkBoxAllowUserInpuMCap.Enabled = true;
                        m_TxtBoxBaseCapMkt.Enabled = m_ChkBoxAllowUserInpuMCap.Checked;
                        m_nPortfolioCheck = 0;
                    }
                    else
                    {
                        // Index 0 is "NEW". If this changes the selection, the handler runs again
                        // and takes the "NEW" path.
                        m_ComboProfile.SelectedIndex = 0;
                        return;
                    }
                }
                else
                {
                    // Runs after ClearControl. It enables the same controls as a load, except the
                    // MCap checkbox and text box. It leaves m_nPortfolioCheck unchanged.
                    m_ComboExchange.Enabled = true;
                    m_BtnAdd.Enabled = true;
                    m_BtnAddAll.Enabled = true;
                    m_BtnSave.Enabled = false;
                    m_BtnRemove.Enabled = true;
                    m_BtnRemoveAll.Enabled = true;
                    m_BtnPortFolioSearch.Enabled = true;
                    m_butMarketWatchPortfolio.Enabled = true;
                    m_TxtBoxBaseIdx.ReadOnly = false;
                    m_ComboBoxTargetExchange.Enabled = true;
                    m_dtBaseDate.Enabled = true;
                    m_ComboBoxMCapOn.Enabled = true;
                }
            }
            DisplayRecords();
        }

        /// <summary>
        /// Typing in the profile combo counts as an unsaved change.
        /// </summary>
        private void m_ComboProfile_TextUpdate(object sender, EventArgs e)
        {
            m_nPortfolioCheck = 1;
        }

        /// <summary>
        /// Applies only to texts of two or more characters. If the first character is not within
        /// the letter ranges of the CUIConstants values, one leading character is removed. Setting
        /// Text raises TextChanged again, so "12ab" becomes "2ab" and then "ab". This also covers
        /// pasted text, which KeyPress does not see.
        /// </summary>
        private void m_ComboProfile_TextChanged(object sender, EventArgs e)
        {
            if (m_ComboProfile.Text != "" && m_ComboProfile.Text.Length > 1)
            {
                string strText = m_ComboProfile.Text;
                char VAL_Ch = Convert.ToChar(strText.Substring(0, 1));
                int VAL_Alph = VAL_Ch;
                if ((VAL_Alph >= CUIConstants.VAL_ASCII_a && VAL_Alph <= CUIConstants.VAL_ASCII_z) || (VAL_Alph >= CUIConstants.VAL_ASCII_A && VAL_Alph <= CUIConstants.VAL_ASCII_Z))
                {
                }
                else
                {
                    strText = strText.Remove(0, 1);
                    m_ComboProfile.Text = strText;
                }
            }
        }

        private void m_ComboProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            int VAL_Alph = Convert.ToInt32(e.KeyChar);
            // Space and '.' are refused at any position, so a profile name never contains them.
            // This also keeps each name's first part before '.' equal to the whole name.
            if (VAL_Alph == CUIConstants.VAL_ASCII_Space || VAL_Alph == CUIConstants.VAL_ASCII_Point)
            {
                e.Handled = true;
                return;
            }
            // When the key would become the first character (empty text, or a selection starting
            // at 0), only a letter is accepted. In that position even Backspace is swallowed. At
            // any other position, other characters pass.
            if ((m_ComboProfile.SelectionLength > 0 && (m_ComboProfile.SelectionStart == 0)) || (m_ComboProfile.Text.Length == 0))
            {
                if (((VAL_Alph >= CUIConstants.VAL_ASCII_a && VAL_Alph <= CUIConstants.VAL_ASCII_z) || (VAL_Alph >= CUIConstants.VAL_ASCII_A && VAL_Alph <= CUIConstants.VAL_ASCII_Z)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
                return;
            }
        }

        /// <summary>
        /// Checks the filters, fills a CTickerPlantPortFolioInfo and sends it through
        /// m_delProfileSearch. The results arrive later through ProcessProfileSearchInfo. Every
        /// failed check clears the results list before warning, so old rows are not left showing.
        /// </summary>
        private void m_BtnPortFolioSearch_Click(object sender, EventArgs e)
        {
            try
            {

                CTickerPlantPortFolioInfo objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                // With an index or a sector chosen, the symbol is optional. If one is entered, it
                // must have at least 2 characters after trimming.
                if (m_ComboIndex.Text != "ALL" && m_ComboIndex.Enabled)
                {
                    if (m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }

                }
                else if (m_ComboSector.Text != "ALL" && m_ComboSector.Enabled)
                {
                    if (m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                }

                else if (!(m_ComboExchange.Text == "BSE" && m_TxtBoxGroupSeries.Text != "" && m_TxtBoxGroupSeries.Enabled))
                {
                    // Reached when neither an index nor a sector filter is active. The symbol is
                    // then required, unless the exchange is BSE and a group/series is entered. "
                    // " passes the empty test (untrimmed) but fails the length test (trimmed).
                    if (m_TxtBoxSymbol.Text == "")
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show("Please Enter Symbol", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                    if (m_TxtBoxSymbol.Text.Trim().Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                }

                // The exchange is checked last, after the symbol rules.
                if (m_ComboExchange.Text == "")
                {
                    m_ListViewPortfolio.Items.Clear();
                    CTopMostMessageBox.Show("Please Select Exchange", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (-1 == FillPortfolioInfo(objLorvaDexPortFolioInfo))
                {
                    m_ListViewPortfolio.Items.Clear();
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_BtnPortFolioSearch_Click()", "FillPortfolioInfo() Failed .", (short)ErrorLevel.Medium);
                    return;
                }
                // Sets the view type to "Search" before the call, so an empty reply shows "No
                // Record(s) Found" in ProcessProfileSearchInfo.
                if (m_delProfileSearch != null)
                {
                    ViewType = "Search";
                    m_delProfileSearch(objLorvaDexPortFolioInfo, e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the chosen profile's file after the user confirms it. A profile reported as
        /// applied by m_delCustomIndexApplied is refused. Without that delegate, the profile counts
        /// as not applied.
        /// </summary>
        private void m_BtnProfileRemove_Click(object sender, EventArgs e)
        {
            bool isIndexApplied = false;
            if (m_strUserId != "")
            {
                if (m_ComboProfile.Text == "NEW" || m_ComboProfile.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select Profile To Delete", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    string profile = m_ComboProfile.Text;
                    String FileNameDelete = m_strPortFolioFolderPath + profile
                                            + ".idx";
                    if (m_delCustomIndexApplied != null)
                    {
                        isIndexApplied = m_delCustomIndexApplied(profile);
                    }
                    if (isIndexApplied)
                    {
                        CTopMostMessageBox.Show("Index cannot be deleted as it is applied.", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The file is deleted only after "Yes" and only if it exists. The combo
                        // item removed is SelectedItem, not the typed text.
                        DialogResult Result = CTopMostMessageBox.Show("Are You Sure,You Want To Remove Portfolio  " + "-" + " " + profile + " ?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            if (File.Exists(FileNameDelete))
                            {
                                File.Delete(FileNameDelete);
                                m_ComboProfile.Items.Remove((string)m_ComboProfile.SelectedItem);
                                if (m_delFillCustomIndex != null)
                                {
                                    m_delFillCustomIndex((string)m_ComboProfile.SelectedItem);
                                }
                            }
                        }
                    }
                    // Runs after a delete, a refusal or a "No" alike. Selecting "NEW" can run
                    // SelectedIndexChanged, and the portfolio list is emptied in every case.
                    m_ComboProfile.SelectedIndex = 0;
                    m_ListViewCreatePortfolio.Items.Clear();
                }
            }
            else
            {
                CTopMostMessageBox.Show("Please Login ", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds the selected result rows (mode 0). It does nothing unless the results list has rows
        /// and a selection.
        /// </summary>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            if (m_ListViewPortfolio.Items.Count > 0)
            {
                if (m_ListViewPortfolio.SelectedItems.Count > 0)
                {

                    short nSelectAll = 0;
                    if (-1 != AddSelectedRow(nSelectAll))
                    {
                        // Add stays off until a new selection in the results list turns it on
                        // again.
                        m_BtnAdd.Enabled = false;
                    }
                    else
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_BtnAdd_Click()", "AddSelectedRow() Failed.", (short)ErrorLevel.Medium);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnRemoveAll.Enabled = true;
            }

        }





        /// <summary>
        /// Removes every selected row from the portfolio list and selects the row now at the first
        /// removed position. Keys are unique there because AddSelectedRow checks ValidateEntry, so
        /// removing by key removes exactly the chosen rows.
        /// </summary>
        private void m_BtnRemove_Click(object sender, EventArgs e)
        {
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                if (m_ListViewCreatePortfolio.SelectedItems.Count > 0)
                {

                    // nIndex is the position of the first selected row. The rows before it stay,
                    // so after removal nIndex is at most Count.
                    int nIndex = -1;
                    int nSelection = m_ListViewCreatePortfolio.SelectedItems.Count;
                    System.Collections.ArrayList arrSelect = new System.Collections.ArrayList();

                    for (int i = 0; i < m_ListViewCreatePortfolio.Items.Count; i++)
                    {
                        if (m_ListViewCreatePortfolio.SelectedItems[0].Name == m_ListViewCreatePortfolio.Items[i].Name)
                        {
                            nIndex = i;
                            break;
                        }
                    }

                    // The names are gathered first because removing items changes SelectedItems
                    // while it is being read.
                    for (int i = 0; i < nSelection; i++)
                    {
                        arrSelect.Add(m_ListViewCreatePortfolio.SelectedItems[i].Name);
                    }
                    int iCount = arrSelect.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        m_ListViewCreatePortfolio.Items.RemoveByKey(arrSelect[i].ToString());
                    }

                    if (m_ListViewCreatePortfolio.Items.Count > 0)
                    {
                        // If the removed rows reached the end of the list, the selection steps
                        // back one row. Example: removing index 4 of 5 leaves 4 rows, and index 3
                        // is selected.
                        if (m_ListViewCreatePortfolio.Items.Count == nIndex)
                        {
                            nIndex = nIndex - 1;
                        }
                        if (m_ListViewCreatePortfolio.Items[nIndex].Name != null)
                        {
                            m_ListViewCreatePortfolio.Items[nIndex].Selected = true;
                        }
                        else
                        {
                            m_ListViewCreatePortfolio.Items[nIndex].Selected = true;
                        }
                    }
                    m_nPortfolioCheck = 1;
                }
                else
                {
                    CTopMostMessageBox.Show("No Data To Remove", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Remove is turned back on when rows remain, since one of them has just been
                // selected.
                m_BtnRemove.Enabled = false;
                if (m_ListViewCreatePortfolio.Items.Count == 0)
                {
                    m_BtnSave.Enabled = false;
                }
                else
                {
                    m_BtnRemove.Enabled = true;
                    m_BtnSave.Enabled = true;
                }
                // For the "Alerts" type, Save stays enabled even when the list is empty, so an
                // empty list can be saved. An emptied list also drops its embedded controls.
                if (m_strProfileType == "Alerts")
                {
                    m_BtnSave.Enabled = true;
                    m_nPortfolioCheck = 1;
                    if (m_ListViewCreatePortfolio.Items.Count == 0)
                        m_ListViewCreatePortfolio.RemoveAllEmbeddedControl();
                }
                DisplayRecords();
            }
        }

        #endregion
    }
}
