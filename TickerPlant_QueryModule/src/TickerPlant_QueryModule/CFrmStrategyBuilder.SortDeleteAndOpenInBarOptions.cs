/*
 * Manages the strategy builder's condition, expression and report tables, and the controls that
 * edit them. The condition rows in m_DataTableAddCondition, the items in m_ListBoxConditons and
 * the per-condition tables in m_DataSetConditionNames are kept in step: DeleteCondition removes an
 * entry from all three, then calls CheckAndUpdateConditionGridView to renumber what is left. Each
 * sort method builds a sorted copy of a table, swaps it into the field and rebinds the grid to it.
 * Other handlers check numeric text input, convert color names, turn the "no of bars" boxes on or
 * off when an open-in-bar option changes, and move the DEMA controls to suit the chosen condition.
 * Errors are caught inside each method and written to CErrorLog, so callers get no exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Renumbers the conditions after one is removed, but only while no expression exists. A
        /// gap is found by comparing the last row's RowCount with the row count. For example, after
        /// the second of four rows is deleted, three rows remain and the last still holds 4, so the
        /// list is rebuilt. Rebuilding saves every description, clears both the table and the list
        /// box, and adds each description back through AddConditionNamesInList in its old order.
        /// </summary>
        public void CheckAndUpdateConditionGridView()
        {
            // Read before the try block. The row count does not change before the comparison
            // below.
            int nRows = m_DataTableAddCondition.Rows.Count;
            try
            {
                // Conditions are renumbered only while there are no expressions.
                if (m_DataTableAddExpression.Rows.Count == 0)
                {
                    if (m_DataTableAddCondition.Rows.Count != 0)
                    {
                        if (m_DataTableAddCondition.Rows[nRows - 1]["RowCount"].ToString() != nRows.ToString())
                        {
                            int i;
                            ArrayList arrCondDesc = new ArrayList();
                            for (i = 0; i < nRows; i++)
                            {
                                arrCondDesc.Add(m_DataTableAddCondition.Rows[i]["Condition Description"].ToString());
                            }
                            // The table and the list box are both cleared before re-adding, so
                            // neither keeps a stale entry next to the rebuilt ones.
                            m_DataTableAddCondition.Rows.Clear();
                            m_ListBoxConditons.Items.Clear();
                            foreach (string strCondDesc in arrCondDesc)
                            {
                                AddConditionNamesInList(strCondDesc, "", 0, -1);
                            }
                        }
                        // Called whenever conditions exist and no expression does, whether or not
                        // the list was rebuilt.
                        InititializeConditionTypeValues();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","CheckAndUpdateConditionGridView ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Moving the splitter resets the fixed widths of the leading columns in the conditions
        /// grid and the expression grid. Each grid is checked for columns first, so an unbound grid
        /// is left alone.
        /// </summary>
        private void m_SplitContainerStrategyBuilder_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (m_DataGridViewConditions.Columns.Count > 0)
                {
                    m_DataGridViewConditions.Columns[0].Width = 40;
                    m_DataGridViewConditions.Columns[1].Width = 55;
                }
                if (m_DataGridViewExpList.Columns.Count > 0)
                {
                    m_DataGridViewExpList.Columns[0].Width = 40;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","m_SplitContainerStrategyBuilder_SplitterMoved ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Asks the user to confirm, then deletes the selected condition. The steps are: find its
        /// row by description, ask CheckConditionExistsInExpression about its condition name, and
        /// go on only when that returns true. It then removes the condition's table from
        /// m_DataSetConditionNames, removes the list item, deletes the row, and renumbers the rest.
        /// </summary>
        public void DeleteCondition()
        {
            try
            {
                int nCondCount = 0;
                if (m_ListBoxConditons.SelectedItem != null)
                {
                    string strSelectedCond = m_ListBoxConditons.SelectedItem.ToString();
                    // The " C " placeholder, with its spaces, is replaced by the name, so "Cond1"
                    // gives: Do you want to Delete Condition "Cond1"?
                    DialogResult ds = CTopMostMessageBox.Show("Do you want to Delete Condition \" C \"?".Replace(" C ", strSelectedCond), "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ds == DialogResult.Yes)
                    {
                        // Stops at the first row whose "Condition Description" equals the selected
                        // list text. The list item text and the description column are expected to
                        // match.
                        for (nCondCount = 0; nCondCount < m_DataTableAddCondition.Rows.Count; nCondCount++)
                        {
                            if (m_DataTableAddCondition.Rows[nCondCount]["Condition Description"].ToString() == strSelectedCond)
                                break;
                        }
                        // Check Condition Exists in Expression
                        if (CheckConditionExistsInExpression(m_DataTableAddCondition.Rows[nCondCount]["Condition"].ToString()))
                        {
                            // Removal order matters. The dataset table and the list item go first,
                            // so the renumbering in CheckAndUpdateConditionGridView does not
                            // rebuild them.
                            m_DataSetConditionNames.Tables.Remove(strSelectedCond);
                            m_ListBoxConditons.Items.Remove(strSelectedCond);
                            m_DataTableAddCondition.Rows[nCondCount].Delete();
                            CheckAndUpdateConditionGridView();
                            InititializeConditionTypeValues();
                        }
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Select a Condition to Delete.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","DeleteCondition ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Deletes the selected strategy after confirmation. It removes the file named
        /// &lt;strategy&gt;.dat from m_strFolderPath if that file exists, takes the name out of the
        /// strategy list, and clears the form through ClearAllData. If the user declines, nothing
        /// changes.
        /// </summary>
        public void DeleteStrategy()
        {
            try
            {
                if (m_ListBoxStrategyList.SelectedItem != null)
                {
                    string strSelectedStrategy = m_ListBoxStrategyList.SelectedItem.ToString();
                    DialogResult ds = CTopMostMessageBox.Show("Do you want to Delete Strategy \" S \"?".Replace(" S ", strSelectedStrategy), "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ds == DialogResult.Yes)
                    {
                        // Delete .Dat file
                        string strSelDatFile = m_strFolderPath + "\\" + strSelectedStrategy + ".dat";
                        if (File.Exists(strSelDatFile))
                            File.Delete(strSelDatFile);

                        // Delete strategy from List box
                        m_ListBoxStrategyList.Items.Remove(strSelectedStrategy);
                        ClearAllData();
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Select a Strategy to Delete.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","DeleteStrategy ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Clears the "Select" column of every condition row and unchecks the relation check box.
        /// An empty table only resets the check box.
        /// </summary>
        public void ResetConditionChecks()
        {
            try
            {
                for (int i = 0; i < m_DataTableAddCondition.Rows.Count; i++)
                {
                    m_DataTableAddCondition.Rows[i]["Select"] = false;
                }
                m_CheckBoxRelation.Checked = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ResetConditionChecks", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Sorts the condition grid by copying the table through a DataView. f_strSortCondition
        /// uses DataView.Sort syntax, such as a column name followed by ASC or DESC. ToTable copies
        /// the rows in sorted order into a new table with the same columns. The old table is then
        /// emptied, the field points at the copy, and the grid is rebound to it. The caller's click
        /// count is stored in m_nCondtionClickCount.
        /// </summary>
        public void SortConditions(string f_strSortCondition, int f_nClickCount)
        {
            try
            {
                DataView dvSorted = new DataView(m_DataTableAddCondition);
                dvSorted.Sort = f_strSortCondition;
                DataTable dtSorted = new DataTable();
                dtSorted = dvSorted.ToTable();

                // ToTable has already copied the rows, so clearing the old table here does not
                // empty the sorted copy. Anything still holding the old table sees it empty.
                m_DataTableAddCondition.Rows.Clear();
                m_DataTableAddCondition = dtSorted;

                m_DataGridViewConditions.DataSource = m_DataTableAddCondition;
                m_nCondtionClickCount = f_nClickCount;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","SortConditions ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Same sort-by-copy steps as SortConditions, applied to the expression table and its grid.
        /// The click count is stored in m_nExpressionClickCount.
        /// </summary>
        public void SortExpressions(string f_strSortCondition, int f_nClickCount)
        {
            try
            {
                DataView dvSorted = new DataView(m_DataTableAddExpression);
                dvSorted.Sort = f_strSortCondition;
                DataTable dtSorted = new DataTable();
                dtSorted = dvSorted.ToTable();

                m_DataTableAddExpression.Rows.Clear();
                m_DataTableAddExpression = dtSorted;

                m_DataGridViewExpList.DataSource = m_DataTableAddExpression;
                m_nExpressionClickCount = f_nClickCount;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","SortExpressions ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }

        /// <summary>
        /// Same sort-by-copy steps applied to the report condition table, rebinding
        /// m_DataGridViewReportConditions and storing m_nReportClickCount.
        /// </summary>
        public void SortReport(string f_strSortCondition, int f_nClickCount)
        {
            try
            {
                DataView dvSorted = new DataView(m_DataTableReportAddCondition);
                dvSorted.Sort = f_strSortCondition;
                DataTable dtSorted = new DataTable();
                dtSorted = dvSorted.ToTable();

                m_DataTableReportAddCondition.Rows.Clear();
                m_DataTableReportAddCondition = dtSorted;

                m_DataGridViewReportConditions.DataSource = m_DataTableReportAddCondition;
                m_nReportClickCount = f_nClickCount;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "SortConditions ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Checks one text value and returns true only if it passes every check that is enabled.
        /// The checks run in this order: empty text, text made only of '-' and '.', the maximum,
        /// the minimum, then zero. The first failure shows that check's message and returns false.
        /// Both bounds are inclusive. For example, with a maximum of 100, "100" passes and "100.5"
        /// fails.
        /// </summary>
        private bool ValidateTextBoxDataDouble(string f_strTextData, string f_strNullText, bool f_bMaxData, double f_dMaxPeriod, string f_strMaxPeriodText, bool f_bMinData, double f_dMinPeriod, string f_strMinPeriodText, bool f_bCheckZero, string f_strZeroText)
        {
            try
            {
                if (f_strTextData == "")
                {
                    CTopMostMessageBox.Show(f_strNullText, "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((f_strTextData.Replace("-", "").Replace(".", "") == ""))
                {
                    CTopMostMessageBox.Show("Incorrect Value", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (f_bMaxData)
                {
                    if (Convert.ToDouble(f_strTextData) > f_dMaxPeriod)
                    {
                        CTopMostMessageBox.Show(f_strMaxPeriodText, "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                if (f_bMinData)
                {
                    if (Convert.ToDouble(f_strTextData) < f_dMinPeriod)
                    {
                        CTopMostMessageBox.Show(f_strMinPeriodText, "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                if (f_bCheckZero)
                {
                    if (Convert.ToDouble(f_strTextData) == 0)
                    {
                        CTopMostMessageBox.Show(f_strZeroText, "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ValidateTextBoxDataDouble()", ex.Message, CConstants.m_nLogLevel_DEBUG);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Upper-cases every typed character, so expressions are entered in capitals. Char.ToUpper
        /// with the current culture is used here.
        /// </summary>
        private void m_TextBoxExpression_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Convert.ToString(e.KeyChar).ToUpper()[0];
        }
        /// <summary>
        /// Turns a stored color string back into a Color. Text containing a comma is read as four
        /// numbers in A, R, G, B order, after the letters A, B, R, G and '=' are removed. For
        /// example, "A=255, R=10, G=20, B=30" becomes "255, 10, 20, 30", which gives FromArgb(255,
        /// 10, 20, 30). Any other text goes to Color.FromName. If parsing throws, a fixed fallback
        /// color is returned.
        /// </summary>
        public Color GetColorFromName(string f_strColor)
        {
            try
            {
                string strColor = f_strColor;
                if (strColor.Contains(","))
                {
                    strColor = strColor.Replace("A", "").Replace("B", "").Replace("R", "").Replace("G", "").Replace("=", "");
                    // Convert.ToInt32 accepts the leading spaces left after each comma. Fewer than
                    // four parts makes GetValue throw, which leads to the fallback color.
                    string[] strColorArry = strColor.Split(',');
                    int nAColor = Convert.ToInt32(strColorArry.GetValue(0));
                    int nRColor = Convert.ToInt32(strColorArry.GetValue(1));
                    int nGColor = Convert.ToInt32(strColorArry.GetValue(2));
                    int nBColor = Convert.ToInt32(strColorArry.GetValue(3));
                    return Color.FromArgb(nAColor, nRColor, nGColor, nBColor);
                }
                else
                {
                    return Color.FromName(strColor);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","GetColorFromName ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
            return Color.FromArgb(255, 255, 255, 164);
        }
        /// <summary>
        /// Opens a color dialog with the custom color panel expanded and the current color
        /// preselected. It returns the chosen color on OK and the color passed in otherwise, so a
        /// cancel leaves the caller's color unchanged.
        /// </summary>
        public Color GetColorFromButton(Color f_Color)
        {
            try
            {
                ColorDialog ColDlg = new ColorDialog();
                ColDlg.FullOpen = true;
                ColDlg.Color = f_Color;
                DialogResult dr = ColDlg.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    return ColDlg.Color;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","GetColorFromButton ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
            return f_Color;
        }
        /// <summary>
        /// Adds or updates a report condition row. An empty f_strCondition adds a new row named "R"
        /// plus the smallest positive number not already used in RowCount. Any other value updates
        /// the row whose "Condition" matches, storing the number part of the name as its RowCount.
        /// m_strReportOperation is written to the OPERATION column in both cases.
        /// </summary>
        public void AddConditionNamesInListReport(string f_strConditionDesc, string f_strCondition)
        {
            try
            {
                int nCount = 1, nSize = 0, nIndex = 0;

                // Finds the index of the row to update. The index starts at 0 and the loop stops
                // at the first match.
                for (nSize = 0; nSize < m_DataTableReportAddCondition.Rows.Count; nSize++)
                {
                    if (m_DataTableReportAddCondition.Rows[nSize]["Condition"].ToString() == f_strCondition)
                    {
                        nIndex = nSize;
                        break;
                    }
                }

                if (f_strCondition == "")
                {
                    DataRow drCondition;
                    ArrayList arrValues = new ArrayList();
                    for (nSize = 0; nSize < m_DataTableReportAddCondition.Rows.Count; nSize++)
                    {
                        arrValues.Add(m_DataTableReportAddCondition.Rows[nSize]["RowCount"]);
                    }
                    // Sorting lets the walk below find the first gap. With RowCount values {4, 1,
                    // 2}, the sorted list is {1, 2, 4}; nCount goes 1 → 2 → 3, then stops at 4, so
                    // the new row is "R3". With no rows, nCount stays 1.
                    arrValues.Sort();
                    // The foreach casts each RowCount to int, so that column is expected to hold
                    // integers.
                    foreach (int value in arrValues)
                    {
                        if (value == nCount)
                            nCount = nCount + 1;
                        else
                            break;
                    }
                    drCondition = m_DataTableReportAddCondition.NewRow();
                    drCondition["Condition"] = "R" + nCount;
                    drCondition["Condition Description"] = f_strConditionDesc;
                    drCondition["OPERATION"] = m_strReportOperation;
                    drCondition["RowCount"] = nCount;
                    // Inserting at Rows.Count places the new row at the end.
                    m_DataTableReportAddCondition.Rows.InsertAt(drCondition, m_DataTableReportAddCondition.Rows.Count);
                }
                else
                {
                    m_DataTableReportAddCondition.Rows[nIndex]["Condition"] = f_strCondition;
                    m_DataTableReportAddCondition.Rows[nIndex]["Condition Description"] = f_strConditionDesc;
                    m_DataTableReportAddCondition.Rows[nIndex]["OPERATION"] = m_strReportOperation;
                    // Strips every 'R' from the name, so "R3" is stored as "3".
                    m_DataTableReportAddCondition.Rows[nIndex]["RowCount"] = f_strCondition.Replace("R", "");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","AddConditionNamesInListReport", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Switching to the report tab resets the first report column's width to 60. Switching to
        /// the strategy tab gives focus to the conditions grid.
        /// </summary>
        private void m_TabControlStrategyModule_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TabControlStrategyModule.SelectedTab == m_TabPageReportBuilder)
                {
                    m_DataGridViewReportConditions.Columns[0].Width = 60;
                }
                if (m_TabControlStrategyModule.SelectedTab == m_TabPageStrategyBuilder)
                {
                    m_DataGridViewConditions.Focus();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_TabControlStrategyModule_Click", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Enables the moving-average bars box only while open-in-bar is checked, and disables it
        /// otherwise. The handlers below do the same for each indicator's own bars box.
        /// </summary>
        private void m_RBMovAvgOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBMovAvgOpenInBar.Checked)
            {
                m_TextBoxMovAvgNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxMovAvgNoOfBars.Enabled = false;
            }
        }
        /// <summary>
        /// The DEMA condition handler checks this radio button for the Above/Below cases. If it was
        /// unchecked, this handler then runs and enables the DEMA bars box, even though that box is
        /// hidden there.
        /// </summary>
        private void m_RBDEMAOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBDEMAOpenInBar.Checked)
            {
                m_txtDEMANoOfBars.Enabled = true;
            }
            else
            {
                m_txtDEMANoOfBars.Enabled = false;
            }
        }
        private void m_RadioButtonOpenBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonOpenBar.Checked)
            {
                m_TextBoxIchimokuNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxIchimokuNoOfBars.Enabled = false;
            }
        }
        private void m_RBBollOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBBollOpenInBar.Checked)
            {
                m_TextBoxBolNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxBolNoOfBars.Enabled = false;
            }
        }
        private void m_RBSuperTrendOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBSuperTrendOpenInBar.Checked)
            {
                m_TextBoxSuperTrendNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxSuperTrendNoOfBars.Enabled = false;
            }
        }
        private void m_RBMACDOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBMACDOpenInBar.Checked)
            {
                m_TextBoxMACDNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxMACDNoOfBars.Enabled = false;
            }
        }
        private void m_RBTRIXOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBTRIXOpenInBar.Checked)
            {
                m_TextBoxTRIXNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxTRIXNoOfBars.Enabled = false;
            }
        }
        private void m_RBROCOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBROCOpenInBar.Checked)
            {
                m_TextBoxROCNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxROCNoOfBars.Enabled = false;
            }
        }
        private void m_RBCCIOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBCCIOpenInBar.Checked)
            {
                m_TextBoxCCINoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxCCINoOfBars.Enabled = false;
            }
        }
        private void m_RBADXOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBADXOpenInBar.Checked)
            {
                m_TextBoxADXNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxADXNoOfBars.Enabled = false;
            }
        }
        private void m_RBWilliamsOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBWilliamsOpenInBar.Checked)
            {
                m_TextBoxWilliamsNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxWilliamsNoOfBars.Enabled = false;
            }
        }
        private void m_RBKeltnerOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBKeltnerOpenInBar.Checked)
            {
                m_TextBoxKeltnerNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxKeltnerNoOfBars.Enabled = false;
            }
        }
        private void m_RBParaSAROpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBParaSAROpenInBar.Checked)
            {
                m_TextBoxParaSARNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxParaSARNoOfBars.Enabled = false;
            }
        }
        private void m_RBAROONOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBAROONOpenInBar.Checked)
            {
                m_TextBoxAROONNBars.Enabled = true;
            }
            else
            {
                m_TextBoxAROONNBars.Enabled = false;
            }
        }
        private void m_RBRSIOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBRSIOpenInBar.Checked)
            {
                m_TextBoxRSINoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxRSINoOfBars.Enabled = false;
            }
        }
        private void m_RBPVTOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBPVTOpenInBar.Checked)
            {
                m_TextBoxPVTNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxPVTNoOfBars.Enabled = false;
            }
        }
        /// <summary>
        /// Blocks typing of \, /, *, &lt; and &gt;, none of which Windows allows in file names.
        /// Strategy names are used to build the .dat file path in DeleteStrategy.
        /// </summary>
        private void m_TextBoxStrategy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == '*' || e.KeyChar == '<' || e.KeyChar == '>')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Selecting a leaf in the study tree selects the list box item with the same text. The
        /// group nodes "Studies", "Indicators" and "Ticker" are ignored, and their highlight is
        /// hidden.
        /// </summary>
        private void m_TreeViewStudyType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Shown by default. It is hidden again only when a group node is picked.
                m_TreeViewStudyType.HideSelection = false;
                if (m_TreeViewStudyType.SelectedNode != null)
                {
                    string strSelectedItem = m_TreeViewStudyType.SelectedNode.Text.ToString();
                    if (strSelectedItem == "Studies" || strSelectedItem == "Indicators" || strSelectedItem == "Ticker")
                    {
                        m_TreeViewStudyType.HideSelection = true;
                        return;
                    }
                    else
                    {
                        m_ListBoxStudyTypes.SelectedItem = strSelectedItem;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","m_TreeViewStudyType_AfterSelect", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Lays out the DEMA panel for the chosen condition. Each change first resets Y to 21, Z to
        /// 0 and bars to 1. "X" conditions show the X period box and X combo with X set to 8.
        /// "OHLC" conditions hide those, show the OHLC combo and set X to 1. CrossOver/CrossUnder
        /// keep the real-time option and the bars box visible. Above/Below check open-in-bar, hide
        /// real-time and the bars box, and fix bars at 1.
        /// </summary>
        private void m_ComboBoxDEMAConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Fixed pixel positions in the panel. Z sits at the lower slot (y 135/131) only
                // for the X CrossOver/CrossUnder cases; every other case moves it to the upper
                // slot (y 113/109).
                Point pLabelDEMAPerX = new Point(24, 135);
                Point pTextBoxDEMAPerZ = new Point(84, 131);
                Point pLabelDEMAPerZ = new Point(24, 113);
                Point pTextBoxDEMAPerX = new Point(84, 109);
                Point pLabelDEMANoOfBars = new Point(24, 157);
                Point pTextBoxNoOfBars = new Point(84, 153);
                Point pLabelDEMA = new Point(24, 135);
                Point pTextBoxDEMA = new Point(84, 131);

                m_txtDEMAPeriodY.Text = "21";
                m_txtDEMAPercentageZ.Text = "0";
                m_txtDEMANoOfBars.Text = "1";

                if (m_ComboBoxDEMAConditions.SelectedItem != null)
                {
                    string strDEMACondition = m_ComboBoxDEMAConditions.SelectedItem.ToString();
                    switch (strDEMACondition)
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                            m_txtDEMAPeriodX.Show();
                            m_LabelDEMAPeriodX.Show();
                            m_ComboBoxDEMAX.Visible = true;
                            m_ComboBoxDEMAOHLC.Visible = false;
                            m_RBDEMARealTime.Visible = true;
                            m_txtDEMANoOfBars.Visible = true;
                            m_LabelDEMANoOfBars.Visible = true;
                            m_txtDEMAPeriodX.Text = "8";
                            m_LabelDEMAPercentageZ.Location = pLabelDEMAPerX;
                            m_txtDEMAPercentageZ.Location = pTextBoxDEMAPerZ;

                            m_LabelDEMANoOfBars.Location = pLabelDEMANoOfBars;
                            m_txtDEMANoOfBars.Location = pTextBoxNoOfBars;
                            break;
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                            m_txtDEMAPeriodX.Show();
                            m_LabelDEMAPeriodX.Show();
                            m_ComboBoxDEMAX.Visible = true;
                            m_ComboBoxDEMAOHLC.Visible = false;
                            m_RBDEMAOpenInBar.Checked = true;
                            m_RBDEMARealTime.Visible = false;
                            m_txtDEMANoOfBars.Visible = false;
                            m_LabelDEMANoOfBars.Visible = false;
                            m_txtDEMANoOfBars.Text = "1";
                            m_txtDEMAPeriodX.Text = "8";
                            m_LabelDEMAPercentageZ.Location = pLabelDEMAPerZ;
                            m_txtDEMAPercentageZ.Location = pTextBoxDEMAPerX;

                            m_LabelDEMANoOfBars.Location = pLabelDEMANoOfBars;
                            m_txtDEMANoOfBars.Location = pTextBoxNoOfBars;
                            break;
                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":
                            m_txtDEMAPeriodX.Hide();
                            m_LabelDEMAPeriodX.Hide();
                            m_ComboBoxDEMAX.Visible = false;
                            m_ComboBoxDEMAOHLC.Visible = true;
                            m_RBDEMARealTime.Visible = true;
                            m_txtDEMANoOfBars.Visible = true;
                            m_LabelDEMANoOfBars.Visible = true;
                            m_txtDEMAPeriodX.Text = "1";
                            m_LabelDEMAPercentageZ.Location = pLabelDEMAPerZ;
                            m_txtDEMAPercentageZ.Location = pTextBoxDEMAPerX;

                            m_LabelDEMANoOfBars.Location = pLabelDEMANoOfBars;
                            m_txtDEMANoOfBars.Location = pTextBoxNoOfBars;
                            break;
                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":
                            m_txtDEMAPeriodX.Hide();
                            m_LabelDEMAPeriodX.Hide();
                            m_ComboBoxDEMAX.Visible = false;
                            m_ComboBoxDEMAOHLC.Visible = true;
                            m_RBDEMAOpenInBar.Checked = true;
                            m_RBDEMARealTime.Visible = false;
                            m_txtDEMANoOfBars.Visible = false;
                            m_LabelDEMANoOfBars.Visible = false;
                            m_txtDEMANoOfBars.Text = "1";
                            m_txtDEMAPeriodX.Text = "1";
                            m_LabelDEMAPercentageZ.Location = pLabelDEMAPerZ;
                            m_txtDEMAPercentageZ.Location = pTextBoxDEMAPerX;
                            m_LabelDEMANoOfBars.Location = pLabelDEMANoOfBars;
                            m_txtDEMANoOfBars.Location = pTextBoxNoOfBars;
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder","m_ComboBoxDEMAConditions_SelectedValueChanged ", ex.Message, CConstants.m_nLogLevel_DEBUG);
            }
        }
        /// <summary>
        /// Copies the X input selection to the Y input combo whenever X changes, so Y starts from
        /// the same choice.
        /// </summary>
        private void m_ComboBoxDEMAInputX_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboBoxDEMAInputY.SelectedItem = m_ComboBoxDEMAInputX.SelectedItem;
        }
       
    }
}
