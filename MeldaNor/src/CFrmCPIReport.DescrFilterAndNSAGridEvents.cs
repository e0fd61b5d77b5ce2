/*
 * Loads the checked description filter of a CPI-style report, turns the checked descriptions into
 * a row filter for the seasonally adjusted grid (m_dgvGridView) and the NSA grid
 * (m_dgvGridViewNSA), and raises chart requests when a value cell is double-clicked.
 * m_ArrayListCheck is the shared state: FillDescrComboBox seeds it, the ItemCheck handler keeps it
 * in step with the check marks, BindDataGridView builds the filter from it, and GetDescription
 * serializes it for the stored filter criteria. Much of the behavior branches on m_strReportTitle
 * and on the Monthly/Yearly text of m_TPComboBoxReportMY, which choose the source table and the
 * text prefixes to match. The NSA grid also gets red underlined value columns, column order and
 * width tracking for some reports, and F6 and right-click routing that marks it as the active grid
 * for charting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        #region PrivateMethods

        /// <summary>
        /// FillDescriptionComboBox
        /// </summary>
        private void FillDescrComboBox()
        {
            // Builds the description list only when m_ArrayListCheck is empty, so a second call
            // does nothing until the list has been cleared. Any exception, such as a missing table
            // or a missing sDescription column, is logged and leaves the combo as far as it got.
            try
            {
                // Index of the table whose sDescription values fill the combo; it stays 1 unless
                // one of the title and frequency cases below switches it to table 0.
                int nDataTable1 = 1;
                string strSDescription = "";
                // CA-CPI and JAPAN-CPI read table 0 only in Yearly mode. For example, JAPAN-CPI in
                // Monthly mode keeps table 1.
                if (m_strReportTitle == "CA-CPI" || m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI" || m_strReportTitle == "JAPAN-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Yearly")
                    {
                        nDataTable1 = 0;
                    }
                }

                // Together with the Yearly check above, UK, ITALY, FRANCE and GERMANY CPI read
                // table 0 when the frequency is Yearly or Monthly.
                if (m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                    {
                        nDataTable1 = 0;
                    }
                }

                // The emptiness of m_ArrayListCheck is the guard for the whole fill, so the Clear
                // calls inside only run on an already empty list.
                if (m_ArrayListCheck.Count == 0)
                {
                    m_TPComboBoxDescr.Items.Clear();
                    m_ArrayListCheck.Clear();

                    // The first entry is the select-all item. Its index argument is the current
                    // item count, which equals the position the item is about to take; the same
                    // pattern is used for every item, so later SetItemChecked calls can use the
                    // item's Value as its list index.
                    CTPCheckComboBoxItemMVT objChkComboBox = new CTPCheckComboBoxItemMVT(TERMINAL_DESCR_COMBOBOX_SELECT_ALL, m_TPComboBoxDescr.Items.Count);
                    objChkComboBox.Tag = TERMINAL_DESCR_COMBOBOX_SELECT_ALL;
                    m_TPComboBoxDescr.Items.Add(objChkComboBox);
                    m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);

                    // Each row contributes its trimmed description once; the Contains check on
                    // m_ArrayListCheck drops duplicates, so the list and the combo items stay in
                    // the same order.
                    for (int nCount = 0; nCount < m_objDataSet.Tables[nDataTable1].Rows.Count; nCount++)
                    {
                        strSDescription = Convert.ToString(m_objDataSet.Tables[nDataTable1].Rows[nCount]["sDescription"]);
                        // Strips surrounding spaces and every leading dash. For example, " -Food"
                        // becomes "Food". BindDataGridView adds the prefix back when it filters.
                        strSDescription = strSDescription.Trim().TrimStart(new char[1] { '-' }).Trim();
                        // CA-CPI and FRANCE-CPI also skip the "SPECIAL AGGREGATES:" heading row
                        // and rows whose description is blank after trimming.
                        if (m_strReportTitle == "CA-CPI" || m_strReportTitle == "FRANCE-CPI")
                        {
                            if (strSDescription.ToUpper() != "SPECIAL AGGREGATES:" && strSDescription.ToUpper() != "")
                            {
                                if (!m_ArrayListCheck.Contains(strSDescription))
                                {
                                    objChkComboBox = new CTPCheckComboBoxItemMVT(strSDescription, m_TPComboBoxDescr.Items.Count);
                                    objChkComboBox.Tag = strSDescription;
                                    m_TPComboBoxDescr.Items.Add(objChkComboBox);
                                    m_ArrayListCheck.Add(strSDescription);
                                }
                            }
                        }
                        else if (m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "GERMANY-CPI" || m_strReportTitle == "JAPAN-CPI")
                        {
                            // The remaining titles add every distinct description, including an
                            // empty one.
                            if (!m_ArrayListCheck.Contains(strSDescription))
                            {
                                objChkComboBox = new CTPCheckComboBoxItemMVT(strSDescription, m_TPComboBoxDescr.Items.Count);
                                objChkComboBox.Tag = strSDescription;
                                m_TPComboBoxDescr.Items.Add(objChkComboBox);
                                m_ArrayListCheck.Add(strSDescription);
                            }
                        }
                        else
                        {
                            if (!m_ArrayListCheck.Contains(strSDescription))
                            {
                                objChkComboBox = new CTPCheckComboBoxItemMVT(strSDescription, m_TPComboBoxDescr.Items.Count);
                                objChkComboBox.Tag = strSDescription;
                                m_TPComboBoxDescr.Items.Add(objChkComboBox);
                                m_ArrayListCheck.Add(strSDescription);
                            }
                        }
                    }

                    // Every item starts checked. m_ArrayListCheck already holds the select-all tag
                    // and each description, so it matches that state.
                    m_TPComboBoxDescr.selectAllItems();
                    // When a workspace is being loaded, the saved Descr selection replaces the
                    // all-checked default.
                    if (CheckWorkSpaceLoad)
                    {
                        if (Descr != String.Empty && Descr != null)
                        {
                            // The list is rebuilt from the saved selection alone. If no saved
                            // entry matches any item, the list ends up empty.
                            m_ArrayListCheck.Clear();
                            // Doubled quotes are removed before splitting on '^'. For a Descr of
                            // ''^''Food''^''Energy, this gives ^Food^Energy and the parts "",
                            // "Food", "Energy". The empty first part is why the inner loop starts
                            // at 1.
                            string[] strDesList = Descr.Replace("''", "").Split(new char[1] { '^' });
                            for (int i = 0; i < m_TPComboBoxDescr.Items.Count; i++)
                            {
                                objChkComboBox = (CTPCheckComboBoxItemMVT)m_TPComboBoxDescr.Items[i];
                                // Each non-matching entry unchecks the item, and a match checks it
                                // and stops. The net effect is that an item ends up checked only
                                // if some saved entry equals its trimmed tag. If the split yields
                                // only one part, the items keep their checked state.
                                for (int j = 1; j < strDesList.Length; j++)
                                {
                                    if (objChkComboBox.Tag.ToString().Trim() == strDesList[j].ToString().Trim())
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(objChkComboBox.Value, true);
                                        m_ArrayListCheck.Add(objChkComboBox.Tag.ToString().Trim());
                                        break;
                                    }
                                    else
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(objChkComboBox.Value, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDescrComboBox()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// Handles ItemCheck so that the select-all entry at index 0 and the individual entries
        /// stay consistent with each other and with m_ArrayListCheck.
        /// </summary>
        private void m_TPComboBoxDescr_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // The handler detaches itself because the SetItemChecked calls below would
                    // otherwise raise ItemCheck again and re-enter this method. It is reattached
                    // after the switch.
                    m_TPComboBoxDescr.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxDescr_CheckStateChanged);
                    CheckedListBox checkedListBox = (CheckedListBox)sender;
                    // The item whose tag is added or removed comes from SelectedItem, while the
                    // index being changed comes from e.Index.
                    if (checkedListBox.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT item = (CTPCheckComboBoxItemMVT)checkedListBox.SelectedItem;
                        switch (e.NewValue)
                        {
                            case CheckState.Checked:
                                // Checking select-all checks everything, then rebuilds the list
                                // from CheckedItems so that it holds every checked tag, with no
                                // duplicates from earlier entries.
                                if (e.Index == 0)
                                {
                                    m_TPComboBoxDescr.selectAllItems();
                                    m_ArrayListCheck.Clear();
                                    foreach (object obj in m_TPComboBoxDescr.CheckedItems)
                                    {
                                        CTPCheckComboBoxItemMVT itemMVT = (CTPCheckComboBoxItemMVT)obj;
                                        m_ArrayListCheck.Add(itemMVT.Tag);
                                    }
                                }
                                else
                                {
                                    // The item is checked explicitly here, while the handler is
                                    // detached, so CheckedItems already counts it in the
                                    // comparison below.
                                    m_TPComboBoxDescr.SetItemChecked(e.Index, true);
                                    m_ArrayListCheck.Add(item.Tag);
                                    // When every entry except select-all is checked, select-all is
                                    // checked too. For example, with select-all plus 4
                                    // descriptions, checking the fourth gives 4 checked items,
                                    // which equals 5 - 1.
                                    if (m_TPComboBoxDescr.Items.Count - 1 == m_TPComboBoxDescr.CheckedItems.Count)
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(0, true);
                                        m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                    }
                                }
                                break;
                            case CheckState.Unchecked:
                                // Unchecking select-all clears the combo and the list. Because the
                                // list is then empty, a later FillDescrComboBox call rebuilds the
                                // items.
                                if (e.Index == 0)
                                {
                                    m_TPComboBoxDescr.ClearSelection();
                                    m_ArrayListCheck.Clear();
                                }
                                else
                                {
                                    // Unchecking a single entry also removes the select-all tag
                                    // and unchecks index 0. This matters because BindDataGridView
                                    // skips filtering entirely while that tag is in the list.
                                    m_TPComboBoxDescr.SetItemChecked(e.Index, false);
                                    m_ArrayListCheck.Remove(item.Tag);
                                    m_ArrayListCheck.Remove(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                    m_TPComboBoxDescr.SetItemChecked(0, false);
                                }
                                break;
                        }
                    }
                    m_TPComboBoxDescr.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxDescr_CheckStateChanged);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxDescr_CheckStateChanged()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// Apply only delegates to GetFilteredReprtTypeInfo, and logs any exception it throws.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                GetFilteredReprtTypeInfo();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, CErrorLog.LogType.UI);
            }
        }
        /// <summary>
        /// BindDataGridView
        /// </summary>

        private void BindDataGridView()
        {
            // Works on a copy of m_objDataSet so that the RowFilter set on the copy's default
            // views leaves the original tables unfiltered. The unfiltered select-all path binds
            // those original tables directly.
            try
            {
                DataSet objDataSetForIndex = new DataSet();
                objDataSetForIndex = m_objDataSet.Copy();
                // View 1 feeds the main grid. View 2 feeds the NSA grid, and its source depends on
                // the report title.
                DataView objDataView1 = objDataSetForIndex.Tables[0].DefaultView;
                DataView objDataView2 = null;
                // CA-CPI and JAPAN-CPI show table 1 in the NSA grid except in Yearly mode, where
                // that grid is left empty.
                if (m_strReportTitle == "CA-CPI" || m_strReportTitle == "JAPAN-CPI")
                {
                    if (m_TPComboBoxReportMY.Text != "Yearly")
                    {
                        objDataView2 = objDataSetForIndex.Tables[1].DefaultView;
                    }
                    else
                    {
                        objDataView2 = null;
                    }
                }
                else if (m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI" || m_strReportTitle == "US-GDP")
                {
                    // DefaultView returns the same view object for a table, so for these titles
                    // both grids are bound to one view of table 0 and show the same filtered rows.
                    objDataView2 = objDataSetForIndex.Tables[0].DefaultView;
                }
                else
                {
                    objDataView2 = objDataSetForIndex.Tables[1].DefaultView;
                }
                string strFilterExpr = "";
                // While the select-all tag is in the list, the grids show the full original tables
                // and the method returns. In that case the stored description criteria are not
                // updated.
                if (m_ArrayListCheck.Contains(TERMINAL_DESCR_COMBOBOX_SELECT_ALL))
                {
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_dgvGridViewNSA.DataSource = null;
                    if (objDataView2 != null)
                    {
                        // IndexOf finds the position of view 2's table in the copy, and that
                        // position picks the matching table in the original dataset.
                        m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[objDataSetForIndex.Tables.IndexOf(objDataView2.Table)];
                    }
                    // The nIndexValue header text is set again after each binding because
                    // rebinding regenerates the columns.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                    {
                        m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                    }
                    return;
                }

                // Builds an IN list over sDescription. Each value has its single quotes doubled,
                // which is how the DataView filter syntax escapes them inside a literal.
                strFilterExpr = "sDescription in (";
                for (int i = 0; i < m_ArrayListCheck.Count; i++)
                {
                    string strEscapedValue = Convert.ToString(m_ArrayListCheck[i]).Replace("'", "''");
                    // Stored sDescription values carry the indentation that FillDescrComboBox
                    // trimmed off, so the prefix is restored per title. Outside US-CPI, US-PPI and
                    // FRANCE-CPI, only "CPI" is matched bare and every other value gets " -". For
                    // example, Food becomes ' -Food'.
                    if (m_strReportTitle != "US-CPI" && m_strReportTitle != "US-PPI" && m_strReportTitle != "FRANCE-CPI")
                    {
                        if (Convert.ToString(m_ArrayListCheck[i]) == "CPI")
                        {
                            strFilterExpr = strFilterExpr + "'" + strEscapedValue + "',";
                        }
                        else
                            strFilterExpr = strFilterExpr + "' -" + strEscapedValue + "',";
                    }
                    else if (m_strReportTitle == "FRANCE-CPI")
                    {
                        // FRANCE-CPI has three levels: CPI and CPI (SA) are matched bare, the
                        // listed top-level groups get " -", and every other item gets three spaces
                        // then "-".
                        if (Convert.ToString(m_ArrayListCheck[i]) == "CPI" || Convert.ToString(m_ArrayListCheck[i]) == "CPI (SA)")
                        {
                            strFilterExpr = strFilterExpr + "'" + strEscapedValue + "',";
                        }
                        else if (Convert.ToString(m_ArrayListCheck[i]) == "Food" || Convert.ToString(m_ArrayListCheck[i]) == "Tobacco" || Convert.ToString(m_ArrayListCheck[i]) == "Manufactured products" || Convert.ToString(m_ArrayListCheck[i]) == "Energy"
                                        || Convert.ToString(m_ArrayListCheck[i]) == "Services" || Convert.ToString(m_ArrayListCheck[i]) == "CPI except rents and tobacco" || Convert.ToString(m_ArrayListCheck[i]) == "CPI except tobacco")
                        {
                            strFilterExpr = strFilterExpr + "' -" + strEscapedValue + "',";
                        }
                        else
                        {
                            strFilterExpr = strFilterExpr + "'   -" + strEscapedValue + "',";
                        }
                    }
                    else
                    {
                        // US-CPI and US-PPI descriptions are matched exactly as listed.
                        strFilterExpr = strFilterExpr + "'" + strEscapedValue + "',";
                    }
                }
                // Drops the trailing comma of the last item. For example, "sDescription in
                // ('CPI',' -Food'," becomes "sDescription in ('CPI',' -Food')" once the
                // parenthesis is added.
                strFilterExpr = strFilterExpr.Substring(0, strFilterExpr.Length - 1);
                strFilterExpr = strFilterExpr + ")";
                objDataView1.RowFilter = strFilterExpr;
                if (objDataView2 != null)
                    objDataView2.RowFilter = strFilterExpr;
                m_dgvGridView.DataSource = null;
                m_dgvGridView.DataSource = objDataView1;
                m_dgvGridViewNSA.DataSource = null;

                if (objDataView2 != null)
                {
                    m_dgvGridViewNSA.DataSource = objDataView2;
                }

                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                }
                if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                }
                // After a filtered bind, the serialized selection is kept in
                // m_stFilterCriteria.m_strDescr. For a list of Food and Energy, GetDescription
                // gives '''''~''Food''~''Energy'''. Removing triple quotes and turning ~ into ^
                // stores ''^''Food''^''Energy, which is the '^'-separated shape FillDescrComboBox
                // splits when a workspace is loaded.
                m_strDescription = "";
                m_strDescription = GetDescription();

                if (m_strDescription != "")
                {
                    m_stFilterCriteria.m_strDescr = m_strDescription.Replace("'''", "").Replace("~", "^");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindDataGridView()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// GetDescription
        /// </summary>
        /// <returns></returns>
        private string GetDescription()
        {
            // Serializes m_ArrayListCheck in list order. Each entry gets a ''~'' prefix, and the
            // whole string is wrapped in triple quotes. An empty list returns an empty string.
            string strDescription = "";
            try
            {
                if (m_ArrayListCheck.Count != 0)
                {
                    for (int i = 0; i < m_ArrayListCheck.Count; i++)
                    {
                        strDescription = strDescription + "''~''" + Convert.ToString(m_ArrayListCheck[i]);

                    }
                }

                if (strDescription != "")
                {
                    strDescription = "'''" + strDescription + "'''";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetDescription()", ex.Message, CErrorLog.LogType.UI);
            }
            return strDescription;
        }

        /// <summary>
        /// Enter in the description combo acts like pressing Apply.
        /// </summary>
        private void m_TPComboBoxDescr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (m_BtnApply != null)
                {
                    m_BtnApply_Click(sender, e);
                }
            }
        }

        #endregion PrivateMethods

        #region ControlEvents

        /// <summary>
        /// Raises a chart for the double-clicked cell of the main grid. The column picks both the
        /// key column passed to fireApplychartevent and the title suffix; the title is the row's
        /// description without its leading dash, or a fixed title when there is no sDescription
        /// column.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing m_bFlag keeps the NSA grid's MouseUp handler from calling BringToFront
            // after a double-click.
            m_bFlag = false;
            try
            {
                string strChartTitle = "";
                // Row -1 is the header row. The emptiness check reads the first selected cell, not
                // necessarily the clicked one.
                if (e.RowIndex == -1)
                    return;
                if (string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.SelectedCells[0].Value)))
                    return;
                // Only Yearly views have the year columns and the dashed YoY columns checked
                // below. US-GDP reads its frequency from m_TPComboBoxReportGDP instead.
                if ((m_strReportTitle == "CA-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "UK-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "ITALY-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "FRANCE-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "GERMANY-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "JAPAN-CPI" && m_TPComboBoxReportMY.Text == "Yearly") ||
                    (m_strReportTitle == "US-GDP" && m_TPComboBoxReportGDP.Text == "Yearly"))
                {
                    // Year columns are named after the integers in m_TPComboBoxYear. A click on
                    // one charts the index series through the KeyForIndex column.
                    foreach (int i in m_TPComboBoxYear.Items)
                    {
                        if (m_dgvGridView.Columns.Contains(i.ToString()))
                        {
                            if (e.ColumnIndex == m_dgvGridView.Columns[i.ToString()].Index)
                            {
                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - FrequencyValue";
                                    // Trimming, then removing leading dashes, then trimming again
                                    // turns " -Food - FrequencyValue" into "Food -
                                    // FrequencyValue". The same sequence is used for every title.
                                    strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                                }
                                else
                                {
                                    strChartTitle = TERMINAL_CHART_TITLE_INDEX;
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", e.RowIndex].Value), strChartTitle);
                            }
                        }
                    }

                    // In Yearly mode, any column whose name contains a dash is treated as a
                    // year-over-year change column and is charted through the Key column.
                    for (int i = 0; i < m_dgvGridView.Columns.Count; i++)
                    {
                        if (m_dgvGridView.Columns[i].Name.Contains("-"))
                        {
                            if (e.ColumnIndex == m_dgvGridView.Columns[i].Index)
                            {
                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                                    strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                                }
                                else
                                {
                                    strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                            }
                        }
                    }

                    if (m_dgvGridView.Columns.Contains(TERMINAL_CHART_TITLE_PERCENT))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns[TERMINAL_CHART_TITLE_PERCENT].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                                strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                }

                // The checks from here on run for every report and frequency. nIndexValue uses
                // KeyForIndex, nPercentChange uses Key, and the month and quarter change columns
                // use KeyForMonth.
                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    if (e.ColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                    {
                        if (m_dgvGridView.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - FrequencyValue";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_INDEX;
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", e.RowIndex].Value), strChartTitle);
                    }
                }

                if (m_dgvGridView.Columns.Contains("nPercentChange"))
                {
                    if (e.ColumnIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                    {
                        if (m_dgvGridView.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                    }
                }

                if (m_dgvGridView.Columns.Contains("%ChngM"))
                {
                    if (e.ColumnIndex == m_dgvGridView.Columns["%ChngM"].Index)
                    {
                        if (m_dgvGridView.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", e.RowIndex].Value), strChartTitle);
                    }
                }

                if (m_dgvGridView.Columns.Contains("%ChngQ"))
                {
                    if (e.ColumnIndex == m_dgvGridView.Columns["%ChngQ"].Index)
                    {
                        if (m_dgvGridView.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgQoQ(%)";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", e.RowIndex].Value), strChartTitle);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// Shows the value columns of the not seasonally adjusted grid underlined in red.
        /// </summary>
        private void m_dgvGridViewNSA_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs on every cell paint of the NSA grid and sets fonts and colors on whole columns
            // rather than painting the cell itself.
            try
            {
                // FontStyle is a flags enum whose ToString lists the set flags, so the Contains
                // check tests whether the grid font is already underlined before Underline is
                // added.
                System.Drawing.FontStyle styleUnderline = m_dgvGridViewNSA.Font.Style;
                if (!(System.Convert.ToString(styleUnderline).Contains("Underline")))
                {
                    styleUnderline = m_dgvGridViewNSA.Font.Style | System.Drawing.FontStyle.Underline;
                }

                System.Drawing.FontStyle styleReg = m_dgvGridViewNSA.Font.Style;
                if (!(System.Convert.ToString(styleReg).Contains("Regular")))
                {
                    styleReg = m_dgvGridViewNSA.Font.Style;
                }

                // The font size is captured once, from the first paint, and reused for every later
                // paint while m_nFontSizePainting is nonzero.
                if (m_nFontSizePainting == 0)
                {
                    m_nFontSizePainting = m_dgvGridViewNSA.Font.Size;
                }

                // Header cells keep the grid's own style, while the value cells of each listed
                // column are drawn underlined and red.
                if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridViewNSA.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleReg);
                    m_dgvGridViewNSA.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleUnderline);
                    m_dgvGridViewNSA.Columns["nIndexValue"].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }

                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewNSA.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleReg);
                    m_dgvGridViewNSA.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleUnderline);
                    m_dgvGridViewNSA.Columns["%ChngM"].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }

                if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                {
                    m_dgvGridViewNSA.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleReg);
                    m_dgvGridViewNSA.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePainting, styleUnderline);
                    m_dgvGridViewNSA.Columns["nPercentChange"].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_CellPainting()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// The NSA counterpart of the main grid's double-click. It covers index, year-over-year and
        /// month-over-month columns, with the same choice of key columns and title suffixes.
        /// </summary>
        private void m_dgvGridViewNSA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clearing m_bFlag stops MouseUp from bringing the form to the front after the
                // double-click.
                m_bFlag = false;
                string strChartTitle = "";
                if (e.RowIndex == -1)
                    return;

                // The empty-cell check reads the clicked cell of this grid.
                if (e.ColumnIndex < 0 || string.IsNullOrEmpty(Convert.ToString(m_dgvGridViewNSA[e.ColumnIndex, e.RowIndex].Value)))
                    return;

                // Each column check is independent, so only the column whose index equals
                // e.ColumnIndex raises a chart.
                if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                {
                    if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - FrequencyValue";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_INDEX;
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", e.RowIndex].Value), strChartTitle);
                    }
                }
                if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                {
                    if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }

                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), strChartTitle);
                    }
                }

                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                {
                    if (e.ColumnIndex == m_dgvGridViewNSA.Columns["%ChngM"].Index)
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            strChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        else
                        {
                            strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                            strChartTitle = strChartTitle.Trim().TrimStart(new char[1] { '-' }).Trim();
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", e.RowIndex].Value), strChartTitle);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_CellDoubleClick()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// For US-CPI and US-PPI, records the NSA grid's new column layout into that report's
        /// stored profile; other titles are ignored.
        /// </summary>
        private void m_dgvGridViewNSA_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfoTemp = null;
                if (m_strReportTitle == "US-CPI")
                {
                    objColumnInfoTemp = new CUIColumnInfo();
                    // m_objColumnInfo is pointed at the report's stored profile before
                    // FillColumnProfile runs, and the freshly filled profile then replaces the
                    // stored one.
                    m_objColumnInfo = m_objColumnInfoMulti;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfoTemp);
                    m_objColumnInfoMulti = objColumnInfoTemp;
                }
                else if (m_strReportTitle == "US-PPI")
                {
                    objColumnInfoTemp = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoMultiPPI;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfoTemp);
                    m_objColumnInfoMultiPPI = objColumnInfoTemp;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_ColumnDisplayIndexChanged()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// Stores a resized NSA column's width into the profile of the current report, at the
        /// position given by the column's DisplayIndex. This relies on the profile's
        /// m_objColumnAttr array being ordered by display position.
        /// </summary>
        private void m_dgvGridViewNSA_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (m_strReportTitle == "US-FedRate")
                {
                    m_objColumnInfoDefault.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportTitle == "US-CPI")
                {
                    m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportTitle == "US-PPI")
                {
                    m_objColumnInfoMultiPPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_ColumnWidthChanged()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// F6 opens the chart for the not seasonally adjusted grid.
        /// </summary>
        private void m_dgvGridViewNSA_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting both flags before opening the chart marks the NSA grid, not the main grid,
            // as the source of the chart.
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    m_bIsSeasonally = false;
                    m_bIsNotSeasonally = true;
                    if (m_ToolStripMenuItemChart != null)
                    {
                        m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_KeyDown()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// On right click selects the cell under the mouse and marks the not seasonally adjusted grid as active.
        /// </summary>
        private void m_dgvGridViewNSA_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu's Opening handler is called before the hit test, with null
            // arguments.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hti;
                    hti = m_dgvGridViewNSA.HitTest(e.X, e.Y);
                    // A hit on a header or on empty space gives an index of -1, and then the
                    // selection is left unchanged.
                    if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                        m_dgvGridViewNSA[hti.ColumnIndex, hti.RowIndex].Selected = true;
                    // A right-click anywhere on the NSA grid, even outside a cell, makes it the
                    // active grid for later chart commands.
                    m_bIsSeasonally = false;
                    m_bIsNotSeasonally = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_MouseDown()", ex.Message, CErrorLog.LogType.UI);
            }
        }

        /// <summary>
        /// BringToFront only happens while m_bFlag is set; the double-click handlers clear it.
        /// </summary>
        private void m_dgvGridViewNSA_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bFlag)
            {
                BringToFront();
            }
        }

        #endregion ControlEvents

        /// <summary>
        /// SetDisplayIndex()
        /// </summary>
        private void SetDisplayIndex()
        {
            // Captures the main grid's current column layout as a new profile and makes it
            // m_objColumnInfo.
            try
            {
                CUIColumnInfo objColumnInfoTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfoTemp);
                m_objColumnInfo = objColumnInfoTemp;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDisplayIndex()", ex.Message, CErrorLog.LogType.UI);
            }
        }
    }
}
