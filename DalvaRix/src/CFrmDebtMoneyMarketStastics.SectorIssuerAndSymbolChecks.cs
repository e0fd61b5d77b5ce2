/*
 * Fills a checked sector drop-down from sector master data and keeps four checked drop-downs
 * (issuer name, issuer type, symbol, sector) in step with comma-joined selection strings held in
 * form fields. Each ItemCheck handler detaches itself while it changes check states. It treats
 * item 0 as an ALL entry that checks or clears every item, then rebuilds its string from the
 * checked items. Changing issuer name, issuer type or sector resets the symbol string unless a
 * workspace is loading. SymbolCheckForWorkspace and ItemCheckForWorkspace go the other way: they
 * split saved strings on ',' or '~', re-check the matching items, and the latter then runs the
 * apply-button handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyMarketStastics : frmUIBaseAsync
    {
        #region FillSectorMaster
        /// <summary>
        /// Returns 0 when the sector list ends up with at least one item, and -1 when it is empty
        /// or when any step throws; the exception message is logged before returning.
        /// </summary>
        private short FillSectorComboBox()
        {
            try
            {
                // Clearing the data binding first matters because WinForms list controls refuse
                // direct changes to Items while a DataSource is set, and Items.Clear below would
                // throw.
                m_TPSectorComboBox.DataSource = null;
                if (-1 == CUIFunctions.GetSectorMasterInfo(ref m_objDataSetSector)) { }
                if (m_objDataSetSector.Tables.Count > 0)
                {
                    if (m_objDataSetSector.Tables[0].Rows.Count > 0)
                    {
                        // The ALL row is inserted only when the first column of the first row is
                        // not "-1", so a table whose top row already carries -1 in that column
                        // gets no second ALL row on a refill.
                        if (m_objDataSetSector.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                        {
                            DataRow objRow = m_objDataSetSector.Tables[0].NewRow();
                            // The trailing space is removed by the Trim calls when items are
                            // built, so the list item is named "ALL", the exact text the handlers
                            // compare against.
                            objRow["SecLName"] = "ALL ";
                            objRow["SecCode"] = -1;
                            // Inserting at position 0 makes ALL item index 0, which every
                            // ItemCheck handler and workspace restore treats as the select-all
                            // entry.
                            m_objDataSetSector.Tables[0].Rows.InsertAt(objRow, 0);
                        }
                    }
                }
                if (m_objDataSetSector != null)
                {
                    if (m_objDataSetSector.Tables.Count > 0)
                    {
                        if (m_objDataSetSector.Tables[0].Rows.Count > 0)
                        {
                            m_TPSectorComboBox.Items.Clear();
                            CTPCheckComboBoxItemMVT objItem;
                            for (int nCount = 0; nCount < m_objDataSetSector.Tables[0].Rows.Count; nCount++)
                            {
                                if (!m_TPSectorComboBox.Items.Contains(m_objDataSetSector.Tables[0].Rows[nCount]["SecLName"].ToString().Trim()))
                                {
                                    // The second argument is the item count before Add, which
                                    // equals the index this item will take in the list.
                                    objItem = new CTPCheckComboBoxItemMVT(m_objDataSetSector.Tables[0].Rows[nCount]["SecLName"].ToString().Trim(), m_TPSectorComboBox.Items.Count);
                                    objItem.Tag = m_objDataSetSector.Tables[0].Rows[nCount]["SecLName"].ToString().Trim();
                                    // Value carries the sector code as an int (-1 for the ALL
                                    // row); the sector handler joins these values, and
                                    // ItemCheckForWorkspace matches saved codes against them. A
                                    // non-numeric SecCode throws here and the method returns -1
                                    // through the catch.
                                    objItem.Value = Convert.ToInt32(m_objDataSetSector.Tables[0].Rows[nCount]["SecCode"].ToString().Trim());
                                    m_TPSectorComboBox.Items.Add(objItem);
                                }
                            }
                        }
                    }
                }
                // On a normal open every sector starts selected by checking ALL; during a
                // workspace load the saved selection is applied by ItemCheckForWorkspace instead.
                if (!CheckWorkSpaceLoad && m_TPSectorComboBox.Items.Count > 0)
                    m_TPSectorComboBox.SetItemChecked(0, true);
                if (m_TPSectorComboBox.Items.Count > 0)
                {
                    // Only a real sector code becomes the selected value; for example SectorCode 7
                    // selects the item whose value is 7, while -1 or 0 leaves the selection as it
                    // is.
                    if ((SectorCode != -1) && (SectorCode != 0))
                        ((ListControl)m_TPSectorComboBox).SelectedValue = SectorCode;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorComboBox()", ex.Message, 1);
                return -1;
            }

            return 0;
        }
        #endregion

        #region Debt
        #region OpenCorporateBondDetail
        /// <summary>
        /// Delegate signature taking an int segment id, a DataTable and an ArrayList, with no
        /// return value.
        /// </summary>
        public delegate void OpenCorporateBondDetail(int f_nSegmentID, DataTable f_dtDataTable, ArrayList f_objArrLstValues);
        #endregion
        #endregion

        #region Index
        /// <summary>
        /// ItemCheck Event triggrs whenever Check state(Index)is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxIssuerName_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Keeps m_strIssuerName as either "ALL" or a comma-separated list of the checked
            // issuer names. Outside the ALL item the handler sets the clicked item's state itself,
            // so CheckedItems already shows the new state when the string is rebuilt.
            try
            {
                int ncounter = 0;
                m_strIssuerName = "";
                // Detaching stops the SetItemChecked, ClearSelection and selectAllItems calls
                // below from re-entering this handler. The catch block also reattaches it, so an
                // exception never leaves the list without its handler.
                m_TPComboBoxIssuerName.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboBoxIssuerName_ItemCheck);
                if (sender != null)
                {
                    // Outside a workspace load, any change to the issuer filter resets the symbol
                    // selection string; during a load the restored symbol list is kept.
                    if (!CheckWorkSpaceLoad)
                    {
                        m_strSymbol = "";
                    }
                    if (e.Index == 0)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                        {
                            // Unchecking ALL clears every item. m_strIssuerName stays empty
                            // because the rebuild below finds nothing checked.
                            m_TPComboBoxIssuerName.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            m_TPComboBoxIssuerName.selectAllItems();
                            m_strIssuerName = "ALL";
                        }

                    }
                    else
                    {
                        if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Unchecked))
                        {
                            // Unchecking any single issuer also unchecks ALL, because not every
                            // item is selected any more.
                            if (m_TPComboBoxIssuerName.CheckedIndices.Contains(0))
                                m_TPComboBoxIssuerName.SetItemChecked(0, false);
                            m_TPComboBoxIssuerName.SetItemChecked(e.Index, false);
                        }
                        else if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Checked))
                        {
                            m_TPComboBoxIssuerName.SetItemChecked(e.Index, true);
                            // With items ALL, A, B, C and A, B already checked, checking C gives 3
                            // checked items against 4 - 1 = 3, so ALL is checked too.
                            if (m_TPComboBoxIssuerName.CheckedItems.Count == m_TPComboBoxIssuerName.Items.Count - 1)
                                m_TPComboBoxIssuerName.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxIssuerName.SetItemChecked(e.Index, false);
                        }
                    }
                    // When ALL was just picked the string is already "ALL"; otherwise it is
                    // rebuilt from every checked item except ALL, each read as a string and
                    // trimmed.
                    if (m_strIssuerName != "ALL")
                    {
                        foreach (string listItem in m_TPComboBoxIssuerName.CheckedItems)
                        {
                            if (listItem != "ALL")
                            {
                                ncounter += 1;
                                m_strIssuerName = m_strIssuerName + listItem.ToString().Trim() + ",";
                            }
                        }
                        // If every non-ALL item is checked, the list collapses to "ALL"; for
                        // example 3 counted names in a 4-item list gives "ALL" instead of "A,B,C".
                        if ((m_TPComboBoxIssuerName.Items.Count - 1) == ncounter)
                        {
                            m_TPComboBoxIssuerName.selectAllItems();
                            m_strIssuerName = "ALL";
                        }
                    }
                }
                // Strips the trailing separator left by the loop, turning "A,B," into "A,B".
                m_strIssuerName = (m_strIssuerName.Trim(new char[] { ',' }));
                m_TPComboBoxIssuerName.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxIssuerName_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPComboBoxIssuerName.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxIssuerName_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxIssuerName_CheckStateChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region Issuer Type
        /// <summary>
        /// ItemCheck Event triggrs whenever Check state(Index)is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxIssuerType_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Same scheme as the issuer name handler, applied to m_strIssuerType: item 0 toggles
            // all, a single uncheck drops ALL, and a full set of checked names collapses to "ALL".
            try
            {
                int ncounter = 0;
                m_strIssuerType = "";
                // Detached for the same re-entry reason and reattached both after the work and in
                // the catch block.
                m_TPComboBoxIssuerType.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboBoxIssuerType_ItemCheck);
                if (sender != null)
                {
                    if (!CheckWorkSpaceLoad)
                    {
                        m_strSymbol = "";
                    }
                    if (e.Index == 0)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                        {
                            m_TPComboBoxIssuerType.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            m_TPComboBoxIssuerType.selectAllItems();
                            m_strIssuerType = "ALL";
                        }

                    }
                    else
                    {
                        if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Unchecked))
                        {
                            if (m_TPComboBoxIssuerType.CheckedIndices.Contains(0))
                                m_TPComboBoxIssuerType.SetItemChecked(0, false);
                            m_TPComboBoxIssuerType.SetItemChecked(e.Index, false);
                        }
                        else if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Checked))
                        {
                            m_TPComboBoxIssuerType.SetItemChecked(e.Index, true);
                            // Once the clicked type is checked, ALL is checked when every other
                            // item is; for example 2 checked in a 3-item list.
                            if (m_TPComboBoxIssuerType.CheckedItems.Count == m_TPComboBoxIssuerType.Items.Count - 1)
                                m_TPComboBoxIssuerType.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboBoxIssuerType.SetItemChecked(e.Index, false);
                        }
                    }
                    if (m_strIssuerType != "ALL")
                    {
                        foreach (string listItem in m_TPComboBoxIssuerType.CheckedItems)
                        {
                            if (listItem != "ALL")
                            {
                                ncounter += 1;
                                m_strIssuerType = m_strIssuerType + listItem.ToString().Trim() + ",";
                            }
                        }
                        // Count equal to Items.Count - 1 means every real type is checked, so the
                        // string becomes "ALL" and the list is fully reselected.
                        if ((m_TPComboBoxIssuerType.Items.Count - 1) == ncounter)
                        {
                            m_TPComboBoxIssuerType.selectAllItems();
                            m_strIssuerType = "ALL";
                        }
                    }
                    // Unlike the issuer name handler, the trailing comma is trimmed inside the
                    // sender check, so a call with a null sender leaves the string empty.
                    m_strIssuerType = (m_strIssuerType.Trim(new char[] { ',' }));
                }
                m_TPComboBoxIssuerType.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxIssuerType_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPComboBoxIssuerType.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxIssuerType_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxIssuerType_CheckStateChanged()", ex.Message, 1);
            }
        }
        #endregion

        #region m_TPComboboxSymbol_ItemCheck
        /// <summary>
        /// Maintains m_strSymbol: "" when ALL is unchecked, "ALL" when ALL is checked, otherwise
        /// the checked symbols joined by commas. It does not touch the issuer or sector strings.
        /// </summary>
        private void m_TPComboboxSymbol_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Detached so the check changes below do not call this handler again; reattached
                // after the work and in the catch block.
                m_TPComboboxSymbol.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboboxSymbol_ItemCheck);
                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                        {
                            m_TPComboboxSymbol.ClearSelection();
                            m_strSymbol = "";
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            m_strSymbol = "ALL";
                            m_TPComboboxSymbol.selectAllItems();
                        }
                    }
                    else
                    {
                        if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Unchecked))
                        {
                            if (m_TPComboboxSymbol.CheckedIndices.Contains(0))
                                m_TPComboboxSymbol.SetItemChecked(0, false);
                            m_TPComboboxSymbol.SetItemChecked(e.Index, false);
                        }
                        else if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Checked))
                        {
                            m_TPComboboxSymbol.SetItemChecked(e.Index, true);
                            // Checking the last unchecked symbol also checks ALL, yet the string
                            // built below still lists each symbol rather than becoming "ALL".
                            if (m_TPComboboxSymbol.CheckedItems.Count == m_TPComboboxSymbol.Items.Count - 1)
                                m_TPComboboxSymbol.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPComboboxSymbol.SetItemChecked(e.Index, false);
                        }

                        // The string is rebuilt from scratch after every single-item change,
                        // skipping the ALL entry.
                        m_strSymbol = "";
                        foreach (string listItem in m_TPComboboxSymbol.CheckedItems)
                        {
                            if (listItem != "ALL")
                            {
                                m_strSymbol = m_strSymbol + listItem.Trim() + ",";
                            }
                        }
                        // Strips separators and then single quotes from both ends, so "X,Y,"
                        // becomes "X,Y"; inner commas remain.
                        m_strSymbol = (m_strSymbol.Trim(new char[] { ',' }));
                        m_strSymbol = (m_strSymbol.Trim(new char[] { '\'' }));
                    }
                }
                m_TPComboboxSymbol.ItemCheck += new ItemCheckEventHandler(this.m_TPComboboxSymbol_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPComboboxSymbol.ItemCheck += new ItemCheckEventHandler(this.m_TPComboboxSymbol_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboboxSymbol_ItemCheck()", ex.Message, 1);
            }
        }
        #endregion

        /// <summary>
        /// Builds m_strIssuerSectorCode from the Value (sector code) of each checked item, not from
        /// its name, and uses "ALL" when every sector is checked.
        /// </summary>
        private void m_TPSectorComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                int ncounter = 0;
                m_strIssuerSectorCode = "";
                // Detached to prevent re-entry during the programmatic check changes; reattached
                // after the work and in the catch block.
                m_TPSectorComboBox.ItemCheck -= new ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);
                if (sender != null)
                {
                    // As with the issuer lists, changing the sector filter resets the symbol
                    // selection unless a workspace is being restored.
                    if (!CheckWorkSpaceLoad)
                    {
                        m_strSymbol = "";
                    }
                    if (e.Index == 0)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                        {
                            m_TPSectorComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            m_TPSectorComboBox.selectAllItems();
                            m_strIssuerSectorCode = "ALL";
                        }
                    }
                    else
                    {
                        if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Unchecked))
                        {
                            if (m_TPSectorComboBox.CheckedIndices.Contains(0))
                                m_TPSectorComboBox.SetItemChecked(0, false);
                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }
                        else if ((e.Index != 0) && (e.NewValue == System.Windows.Forms.CheckState.Checked))
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, true);
                            if (m_TPSectorComboBox.CheckedItems.Count == m_TPSectorComboBox.Items.Count - 1)
                                m_TPSectorComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }
                    }
                    if (m_strIssuerSectorCode != "ALL")
                    {
                        // Sector items are read as CTPCheckComboBoxItemMVT objects, so ALL is
                        // skipped by its Name and each other item adds its Value.
                        foreach (CTPCheckComboBoxItemMVT listItem in m_TPSectorComboBox.CheckedItems)
                        {
                            if (listItem.Name != "ALL")
                            {
                                ncounter += 1;
                                // With sectors coded 5 and 12 checked, this yields "5,12," before
                                // the trim below.
                                m_strIssuerSectorCode = m_strIssuerSectorCode + listItem.Value + ",";
                            }
                        }
                        m_strIssuerSectorCode = (m_strIssuerSectorCode.Trim(new char[] { ',' }));
                        // When every non-ALL sector is checked, the code list is replaced by "ALL"
                        // and the list is fully reselected.
                        if ((m_TPSectorComboBox.Items.Count - 1) == ncounter)
                        {
                            m_strIssuerSectorCode = "ALL";
                            m_TPSectorComboBox.selectAllItems();
                        }
                    }
                }
                m_TPSectorComboBox.ItemCheck += new ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPSectorComboBox.ItemCheck += new ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboboxSymbol_ItemCheck()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The date is kept as a short date string in the current culture's format, written both to
        /// the form property and to the filter criteria.
        /// </summary>
        private void m_DateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            FromDate = m_DateTimePickerFromDate.Value.ToShortDateString();
            m_stFilterCriteria.m_strFromdate = m_DateTimePickerFromDate.Value.ToShortDateString();
        }

        /// <summary>
        /// Mirrors the from-date handler for the end of the range, filling ToDate and the
        /// criteria's end date with the same short date string.
        /// </summary>
        private void m_DateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
            ToDate = m_DateTimePickerToDate.Value.ToShortDateString();
            m_stFilterCriteria.m_strToDate = m_DateTimePickerToDate.Value.ToShortDateString();
        }

        /// <summary>
        /// Re-checks saved symbols in the symbol list: "-1" or "ALL" checks item 0, empty tokens
        /// (from a trailing separator) are skipped, and a name not found in the list is ignored. A
        /// null string changes nothing.
        /// </summary>
        private void SymbolCheckForWorkspace()
        {
            string[] arrSymbols = null;

            if (m_strSymbol != null)
                arrSymbols = m_strSymbol.Split(new char[] { ',', '~' });
            if (arrSymbols != null)
            {
                foreach (string strSymbol in arrSymbols)
                {
                    if (strSymbol == "-1" || strSymbol == "ALL")
                    {
                        m_TPComboboxSymbol.SetItemChecked(0, true);
                    }
                    else if (strSymbol != "")
                    {
                        // IndexOf needs an exact item match, so a saved symbol with different
                        // spacing or case is not re-checked.
                        int nindex = m_TPComboboxSymbol.Items.IndexOf(strSymbol);
                        if (nindex != -1)
                            m_TPComboboxSymbol.SetItemChecked(nindex, true);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the issuer name, issuer type and sector selections from their saved strings and
        /// then applies the filter. The saved strings must already be loaded into the fields.
        /// </summary>
        private void ItemCheckForWorkspace()
        {
            // Trailing '|' characters are dropped before splitting, so "A,B|" is read as the
            // tokens "A" and "B".
            m_strIssuerName = (m_strIssuerName.TrimEnd(new char[] { '|' }));

            string[] arrComboSymbols = null;

            arrComboSymbols = m_strIssuerName.Split(new char[] { ',', '~' });
            // Issuer names are restored only when the list has items, since item 0 could not be
            // checked otherwise.
            if ((arrComboSymbols != null) && (m_TPComboBoxIssuerName.Items.Count != 0))
            {
                foreach (string strSymbol in arrComboSymbols)
                {
                    if (strSymbol == "-1" || strSymbol == "ALL")
                    {
                        m_TPComboBoxIssuerName.SetItemChecked(0, true);
                    }
                    else if (strSymbol != "")
                    {
                        int nindex = m_TPComboBoxIssuerName.Items.IndexOf(strSymbol);
                        if (nindex != -1)
                            m_TPComboBoxIssuerName.SetItemChecked(nindex, true);
                    }
                }
            }
            arrComboSymbols = m_strIssuerType.Split(new char[] { ',', '~' });
            if (arrComboSymbols != null)
            {
                // A saved token count equal to the number of real types means all were chosen; for
                // example "A,B,C,D" in a 5-item list checks only ALL.
                if ((m_TPComboBoxIssuerType.Items.Count - 1) == arrComboSymbols.Length)
                {
                    m_TPComboBoxIssuerType.SetItemChecked(0, true);
                }
                else
                {
                    foreach (string strSymbol in arrComboSymbols)
                    {
                        if (strSymbol == "-1" || strSymbol == "ALL")
                        {
                            m_TPComboBoxIssuerType.SetItemChecked(0, true);
                        }
                        else if (strSymbol != "")
                        {
                            int nindex = m_TPComboBoxIssuerType.Items.IndexOf(strSymbol);
                            if (nindex != -1)
                                m_TPComboBoxIssuerType.SetItemChecked(nindex, true);
                        }
                    }
                }
            }
            // Saved sector tokens must be integer codes or "-1"/"ALL"; a non-numeric token makes
            // Convert.ToInt32 throw out of this method.
            arrComboSymbols = m_strIssuerSectorCode.Split(new char[] { ',', '~' });
            if (arrComboSymbols != null)
            {
                foreach (string strSymbol in arrComboSymbols)
                {
                    if (strSymbol == "-1" || strSymbol == "ALL")
                    {
                        m_TPSectorComboBox.SetItemChecked(0, true);
                    }
                    else if (strSymbol != "")
                    {
                        // Each saved sector token is a sector code, matched against each item's
                        // Value.
                        int nCode = Convert.ToInt32(strSymbol);
                        // Every item whose Value equals the code is checked, not just the first
                        // match.
                        for (int nindex = 0; nindex < m_TPSectorComboBox.Items.Count; nindex++)
                        {
                            CTPCheckComboBoxItemMVT objItem = m_TPSectorComboBox.Items[nindex] as CTPCheckComboBoxItemMVT;
                            if (objItem != null && Convert.ToInt32(objItem.Value) == nCode)
                                m_TPSectorComboBox.SetItemChecked(nindex, true);
                        }
                    }
                }
            }
            // The apply handler runs with null arguments only after all three lists are restored,
            // so the filter it applies reflects the saved workspace.
            m_ButtonApplyNSEWDM_Click(null, null);
        }
    }
}
