/*
 * Handles the forwards grid's keyboard, mouse and cell events, switches the forward panels from
 * two menu items, writes the form's grids to an Excel worksheet and runs the select-fields dialog.
 * CellEnter and MouseDown record, in shared fields, the row and which grid was last touched.
 * KeyDown reads those fields to delete the same row from the grid and from whichever DataTable
 * matches the month-rates combo. A left-button drag over a forwards data cell builds one real-time
 * formula per exported column and hands the joined text to DoDragDrop. OpenExcel stacks the main
 * grid, then optionally the calculator and forwards grids, on one sheet, and ExcelInvokeEnd
 * completes the asynchronous delegate that runs it.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.Remoting.Contexts;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Global;

using TickerPlant_Common;
using FennoRel;



namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Private Methods

        #region Grid Events

        /// <summary>
        /// Deletes the row that CellEnter last recorded when Delete is pressed, provided the
        /// forwards grid was the last one entered or clicked. The grid's final row can never be
        /// removed this way: with 3 rows only indices 0 and 1 qualify, and with a single row
        /// nothing is deleted.
        /// </summary>
        private void m_dgvGridViewForwards_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && m_dgvGridViewForwards.Rows.Count > 1
                    && m_nRowNumberByKeyDown >= 0
                    && m_nRowNumberByKeyDown != m_dgvGridViewForwards.Rows.Count - 1
                    && m_bIsForwardGridSelectedByKeyDown)
                {
                    // The grid row is removed first, so if the DataTable removal throws, the catch
                    // below logs it after the grid row is already gone.
                    m_dgvGridViewForwards.Rows.RemoveAt(m_nRowNumberByKeyDown);
                    // The same index is removed from the table for the current mode, so grid row i
                    // and table row i must refer to the same record.
                    if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                    {
                        m_objMonthEndFwdDateDataTable.Rows.RemoveAt(m_nRowNumberByKeyDown);
                    }
                    else
                    {
                        m_objMonthWiseFwdDateDataTable.Rows.RemoveAt(m_nRowNumberByKeyDown);
                    }
                    // When a deletion leaves exactly 11 rows and the one-shot flag is unset, a
                    // blank row is appended and AddRowsInForwardGrid(11) runs. The flag is then
                    // set, so later deletions down to 11 rows do not repeat this.
                    if (m_dgvGridViewForwards.Rows.Count == 11 && !m_bIsForwardGridAddLastRow)
                    {
                        m_dgvGridViewForwards.Rows.Add();
                        AddRowsInForwardGrid(11);
                        m_bIsForwardGridAddLastRow = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_KeyDown()", ex.Message);
            }
        }

        /// <summary>
        /// Records the entered cell's row for the Delete handler and marks the forwards grid, not
        /// the calculated grid, as the keyboard target.
        /// </summary>
        private void m_dgvGridViewForwards_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                m_nRowNumberByKeyDown = e.RowIndex;
                m_bIsForwardGridSelectedByKeyDown = true;
                m_bIsCalculatedGridSelectedByKeyDown = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_CellEnter()", ex.Message);
            }
        }

        /// <summary>
        /// Any mouse button makes the forwards grid the active one and clears both calculated-grid
        /// flags; only a right click also hit-tests the row.
        /// </summary>
        private void m_dgvGridViewForwards_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_bIsForwardGridSelectedByKeyDown = true;
                m_bIsCalculatedGridSelected = false;
                m_bIsCalculatedGridSelectedByKeyDown = false;
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridViewForwards.HitTest(e.X, e.Y);
                    m_nRowNumber = hitTestInfo.RowIndex;
                    // The flag is set only over a data row. With 5 rows, rows 0 to 3 set it, while
                    // row 4 (the final row) or -1 (the header or empty space, as HitTest reports)
                    // clear it.
                    if (m_dgvGridViewForwards.Rows.Count > 1 && m_nRowNumber >= 0 && m_nRowNumber < m_dgvGridViewForwards.Rows.Count - 1)
                    {
                        m_bIsForwardGridSelected = true;
                    }
                    else
                    {
                        m_bIsForwardGridSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_MouseDown()", ex.Message);
            }
        }

        /// <summary>
        /// Because this handler is attached, the grid does not show its default error dialog for
        /// bad cell values, such as a combo-box cell whose value is not among its items.
        /// </summary>
        private void m_dgvGridViewForwards_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a drag when the left button is held while the mouse moves over a data cell,
        /// turning the hovered row into a set of spreadsheet formulas.
        /// </summary>
        private void m_dgvGridViewForwards_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridViewForwards.HitTest(e.X, e.Y);
                    // The header (-1), column 0 and the grid's final row do not start a drag.
                    if (m_dgvGridViewForwards.Rows.Count > 1 && hitTestInfo.RowIndex >= 0 && hitTestInfo.RowIndex < m_dgvGridViewForwards.Rows.Count - 1 && hitTestInfo.ColumnIndex >= 1)
                    {
                        // Sent unchanged as the last semicolon-separated field of the drag text.
                        string strExcelPath = "fe1031bf-094a-4ee1-8483-6c3b27398a47";
                        string strDraggingText = "";
                        string strExcelFormula = "";
                        int nTrueDecimal = 0;
                        // Each formula carries 1 for the "True Decimal" format and 0 for any other
                        // format text.
                        if (m_TPComboBoxFormat.Text == "True Decimal")
                            nTrueDecimal = 1;
                        // With this setting off, nothing is dragged even though the hit test
                        // passed.
                        if (CUIFunctions.UseTPExcelRTDUtil)
                        {
                            string strExcelFormula1 = "";
                            // Columns 0 and 5 hold combo cells. EditedFormattedValue gives their
                            // displayed text, including a choice not yet committed.
                            DataGridViewComboBoxCell DTGVComboBox1 = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, hitTestInfo.RowIndex];
                            DataGridViewComboBoxCell DTGVComboBox2 = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, hitTestInfo.RowIndex];
                            string temp1 = Convert.ToString(DTGVComboBox1.EditedFormattedValue);
                            string temp2 = Convert.ToString(DTGVComboBox2.EditedFormattedValue);

                            // For the custom choice, the value in column 2 (or column 7 for the
                            // second symbol) is appended straight after the constant's text, with
                            // no separator.
                            if (temp1 == TERMINAL_COLUMN_CUSTOM)
                                temp1 = temp1 + (Convert.ToString(m_dgvGridViewForwards.Rows[hitTestInfo.RowIndex].Cells[2].Value));

                            if (temp2 == TERMINAL_COLUMN_CUSTOM)
                                temp2 = temp2 + (Convert.ToString(m_dgvGridViewForwards.Rows[hitTestInfo.RowIndex].Cells[7].Value));
                            // One formula is built per grid column except 1 and 6, which are also
                            // left out of the Excel export. Columns 0 and 5 use the fixed names
                            // Symbols1 and Symbols2 instead of their headers.
                            for (int i = 0; i < m_dgvGridViewForwards.Columns.Count; i++)
                            {
                                switch (i)
                                {
                                    case 1:
                                        continue;
                                    case 6:
                                        continue;
                                }
                                string strCommand = Convert.ToString(m_dgvGridViewForwards.Columns[i].HeaderText);
                                if (i == 0)
                                {
                                    strCommand = "Symbols1";
                                }
                                if (i == 5)
                                {
                                    strCommand = "Symbols2";
                                }
                                // These four names get an extra "S" field. With currency text C,
                                // symbols A and B, rates text R and decimal flag 1, Symbols1
                                // yields "FWRC3#C#A#B#R#1#S#Symbols1", while a header H yields
                                // "FWRC3#C#A#B#R#1#H".
                                if (strCommand == "Symbols1" || strCommand == "Symbols2" || strCommand == "FwdDate1" || strCommand == "FwdDate2")
                                {
                                    strExcelFormula1 = "FWRC3#"
                                    + m_TPComboBoxCurrencyName.Text + "#"
                                    + temp1 + "#"
                                    + temp2 + "#"
                                    + m_TPComboBoxMonthRates.Text + "#"
                                    + nTrueDecimal + "#S#"
                                    + strCommand;
                                }
                                else
                                {
                                    strExcelFormula1 = "FWRC3#"
                                    + m_TPComboBoxCurrencyName.Text + "#"
                                    + temp1 + "#"
                                    + temp2 + "#"
                                    + m_TPComboBoxMonthRates.Text + "#"
                                    + nTrueDecimal + "#"
                                    + strCommand;
                                }
                                // The first formula starts the string and later ones are joined
                                // with ";". If neither the RTD nor the DDE setting is on, the
                                // formula part stays empty.
                                if (strExcelFormula == "")
                                {
                                    if (CUIFunctions.WriteRTDFormulaForRealTimeData)
                                    {
                                        // Wraps the topic in an RTD call with an empty second
                                        // argument.
                                        strExcelFormula = "=RTD(\"LorvadexRTDServer\",," + "\"" + strExcelFormula1 + "\"" + ")";
                                    }
                                    else if (CUIFunctions.WriteDDEFormulaForRealTimeData)
                                    {
                                        // The ISERROR test makes the cell show a single space
                                        // instead of an error value when the DDE link cannot be
                                        // resolved.
                                        strExcelFormula = "=IF(ISERROR(LorvadexDDEServer|TPDDEService!" + @"'" + strExcelFormula1 + @"'), """ + " " + @""" ,LorvadexDDEServer|TPDDEService!" + @"'" + strExcelFormula1 + @"')";
                                    }
                                }
                                else
                                {
                                    if (CUIFunctions.WriteRTDFormulaForRealTimeData)
                                    {
                                        strExcelFormula = strExcelFormula + ";=RTD(\"LorvadexRTDServer\",," + "\"" + strExcelFormula1 + "\"" + ")";
                                    }
                                    else if (CUIFunctions.WriteDDEFormulaForRealTimeData)
                                    {
                                        strExcelFormula = strExcelFormula + ";=IF(ISERROR(LorvadexDDEServer|TPDDEService!" + @"'" + strExcelFormula1 + @"'), """ + " " + @""" ,LorvadexDDEServer|TPDDEService!" + @"'" + strExcelFormula1 + @"')";
                                    }
                                    
                                }
                            }

                            // The layout is "TEST;TEST;@@", then the formulas, then ";" and the
                            // token, so the formula part itself may contain further ";"
                            // separators.
                            strDraggingText = "TEST" + ";" + "TEST" + ";" + "@@" + strExcelFormula + ";" + strExcelPath;
                            // Every double quote becomes "||", so =RTD("S",,"T") is carried as
                            // =RTD(||S||,,||T||).
                            strDraggingText = strDraggingText.Replace("\"", "||");
                            // DoDragDrop does not return until the drop or cancel finishes, so
                            // this handler stays blocked for the whole drag.
                            DoDragDrop(strDraggingText, DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_MouseMove()", ex.Message);
            }
        }

        /// <summary>
        /// When a data cell in a combo column (0 or 5) is left, the form's SelectedIndexChanged
        /// handler is detached from m_objComboBox. Removing a handler that is not attached leaves
        /// the event unchanged.
        /// </summary>
        private void m_dgvGridViewForwards_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 0 || e.ColumnIndex == 5)
                    {
                        if (m_objComboBox != null)
                        {
                            m_objComboBox.SelectedIndexChanged -= new EventHandler(m_objComboBox_SelectedIndexChanged);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_CellLeave()", ex.Message);
            }
        }

        #endregion Grid Events

        #region Form Events

        /// <summary>
        /// With both menu items unchecked, the whole lower panel collapses and both sides are
        /// flagged collapsed. Otherwise the panel is shown and each side follows its own item: the
        /// broken item drives Panel1 and the left flag, and the forward item drives Panel2 and the
        /// right flag. The stored filter flags always mirror the panel states.
        /// </summary>
        private void m_ToolStripMenuItembrokenFwd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_ToolStripMenuItemfwdFwd.Checked && !m_ToolStripMenuItembrokenFwd.Checked)
                {
                    m_stFilterCriteria.m_bIsLeftCollapsed = true;
                    m_stFilterCriteria.m_bIsRightCollapsed = true;
                    m_SplitContainerMain.Panel2Collapsed = true;
                }
                else
                {
                    m_SplitContainerMain.Panel2Collapsed = false;
                    if (!m_ToolStripMenuItembrokenFwd.Checked)
                    {
                        m_stFilterCriteria.m_bIsLeftCollapsed = true;
                        m_splitContainerCalculation.Panel1Collapsed = true;
                    }
                    else
                    {
                        m_stFilterCriteria.m_bIsLeftCollapsed = false;
                        m_splitContainerCalculation.Panel1Collapsed = false;
                    }
                    if (!m_ToolStripMenuItemfwdFwd.Checked)
                    {
                        m_stFilterCriteria.m_bIsRightCollapsed = true;
                        m_splitContainerCalculation.Panel2Collapsed = true;
                    }
                    else
                    {
                        m_stFilterCriteria.m_bIsRightCollapsed = false;
                        m_splitContainerCalculation.Panel2Collapsed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItembrokenFwd_CheckedChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Gives the same layout as the broken-forward handler for any pair of checked states; only
        /// the order of the two side checks differs. Both handlers need to change together to stay
        /// consistent.
        /// </summary>
        private void m_ToolStripMenuItemfwdFwd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_ToolStripMenuItemfwdFwd.Checked && !m_ToolStripMenuItembrokenFwd.Checked)
                {
                    m_stFilterCriteria.m_bIsLeftCollapsed = true;
                    m_stFilterCriteria.m_bIsRightCollapsed = true;
                    m_SplitContainerMain.Panel2Collapsed = true;
                }
                else
                {
                    m_SplitContainerMain.Panel2Collapsed = false;
                    if (!m_ToolStripMenuItemfwdFwd.Checked)
                    {
                        m_stFilterCriteria.m_bIsRightCollapsed = true;
                        m_splitContainerCalculation.Panel2Collapsed = true;
                    }
                    else
                    {
                        m_stFilterCriteria.m_bIsRightCollapsed = false;
                        m_splitContainerCalculation.Panel2Collapsed = false;
                    }
                    if (!m_ToolStripMenuItembrokenFwd.Checked)
                    {
                        m_stFilterCriteria.m_bIsLeftCollapsed = true;
                        m_splitContainerCalculation.Panel1Collapsed = true;
                    }
                    else
                    {
                        m_stFilterCriteria.m_bIsLeftCollapsed = false;
                        m_splitContainerCalculation.Panel1Collapsed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemfwdFwd_CheckedChanged()", ex.Message);
            }
        }

        /// <summary>
        /// The splitter position is saved only outside workspace loading, so positions set while a
        /// workspace is restored do not overwrite the stored value.
        /// </summary>
        private void m_splitContainerCalculation_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = e.SplitY;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_splitContainerCalculation_SplitterMoved()", ex.Message);
            }
        }

        /// <summary>
        /// During workspace load, the stored distance is reapplied only when it lies strictly
        /// between 0 and the form's Height. With a height of 600, 250 is applied, while 0 or 650
        /// are ignored.
        /// </summary>
        private void m_splitContainerCalculation_SizeChanged(object sender, EventArgs e)
        {
            if (CheckWorkSpaceLoad)
            {
                int setDistance = MiddleSplitterDistance;
                if (setDistance > 0 && setDistance < Height)
                {
                    m_splitContainerCalculation.SplitterDistance = MiddleSplitterDistance;
                } 
            }
        }

        /// <summary>
        /// Callback for the asynchronous OpenExcel call. It reaches the original delegate through
        /// the AsyncResult and calls EndInvoke, which completes the call and rethrows any exception
        /// it raised so that it is logged here.
        /// </summary>
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                System.Runtime.Remoting.Messaging.AsyncResult objResult = (System.Runtime.Remoting.Messaging.AsyncResult)f_objCallBackResult;
                DelegateOpenExcelFWDCalc openExcelFWDCalcDelegate = (DelegateOpenExcelFWDCalc)objResult.AsyncDelegate;
                openExcelFWDCalcDelegate.EndInvoke(f_objCallBackResult);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ExcelInvokeEnd()", ex.Message);
            }
        }

        /// <summary>
        /// Writes all data into the shared static worksheet from GetExcelWorkSheet; a return of -1
        /// aborts before anything is written. Row 1 holds the title, row 2 stays blank and the main
        /// grid's header is on row 3. Each further block's header follows directly after the
        /// previous block's last row, so a 4-row main grid fills rows 4 to 7 and the calculator
        /// header lands on row 8.
        /// </summary>
        private static void OpenExcel(string f_strTitle, DataGridView f_dgvGridView, DataGridView f_dgvGridViewcalculator, DataGridView f_dgvGridViewForwards, bool f_bIsCalculatorGridViewAvailable, bool f_bIsForwardGridViewAvailable)
        {
            try
            {
                if (GetExcelWorkSheet(ref m_objWorkSheet) == -1)
                {
                    return;
                }

                // Whole-sheet defaults are applied before any content, so the header rows' yellow
                // fill and red font set later override them.
                m_objWorkSheet.Cells.Font.Name = "Verdana";
                m_objWorkSheet.Cells.Font.Size = 8;
                m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
                m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
                m_objWorkSheet.Cells.Borders.Color = ColorTranslator.ToOle(Color.Gray);
                // The sheet name is built from the zero-padded time parts; for example
                // 14:05:09.123 gives "140509123".
                m_objWorkSheet.Name = System.DateTime.Now.ToString("HHmmssfff");
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = " FOREX" + ">>" + f_strTitle;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                // nColumn counts sheet columns separately from grid columns, so hidden columns
                // leave no gaps. If grid column 1 is hidden, grid column 2 lands in sheet column
                // 2.
                int nColumnCounter = 0;
                int nColumn = 1;
                int nRow = 3;
                for (nColumnCounter = 0; nColumnCounter < f_dgvGridView.Columns.Count; nColumnCounter++)
                {
                    if (f_dgvGridView.Columns[nColumnCounter].Visible)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = f_dgvGridView.Columns[nColumnCounter].HeaderText;
                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                        nColumn++;
                    }
                }
                ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                nRow++;
                nColumnCounter = 0;
                int nRowcounter = 0;
                // Every grid row is exported, including the final one. Convert.ToString turns a
                // null cell value into an empty string.
                for (nRowcounter = 0; nRowcounter < f_dgvGridView.Rows.Count; nRowcounter++)
                {
                    nColumn = 1;
                    nColumnCounter = 0;
                    for (nColumnCounter = 0; nColumnCounter < f_dgvGridView.Columns.Count; nColumnCounter++)
                    {
                        if (f_dgvGridView.Columns[nColumnCounter].Visible)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = Convert.ToString(f_dgvGridView.Rows[nRowcounter].Cells[nColumnCounter].Value);
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                            nColumn++;
                        }
                    }
                    nRow++;
                }
                // The calculator block starts at grid column 1, so that grid's column 0 is never
                // exported.
                if (f_bIsCalculatorGridViewAvailable)
                {
                    nColumnCounter = 0;
                    nColumn = 1;
                    nColumnCounter = 1;
                    for (nColumnCounter = 1; nColumnCounter < f_dgvGridViewcalculator.Columns.Count; nColumnCounter++)
                    {
                        if (f_dgvGridViewcalculator.Columns[nColumnCounter].Visible)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = f_dgvGridViewcalculator.Columns[nColumnCounter].HeaderText;
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                            nColumn++;
                        }
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    nRow++;
                    nRowcounter = 0;
                    for (nRowcounter = 0; nRowcounter < f_dgvGridViewcalculator.Rows.Count; nRowcounter++)
                    {
                        nColumn = 1;
                        nColumnCounter = 1;
                        for (nColumnCounter = 1; nColumnCounter < f_dgvGridViewcalculator.Columns.Count; nColumnCounter++)
                        {
                            if (f_dgvGridViewcalculator.Columns[nColumnCounter].Visible)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = Convert.ToString(f_dgvGridViewcalculator.Rows[nRowcounter].Cells[nColumnCounter].Value);
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                                nColumn++;
                            }
                        }
                        nRow++;
                    }
                }

                // Columns 1 and 6 are skipped here as in the drag formulas. The combo columns 0
                // and 5 are written from their displayed text rather than their stored values.
                if (f_bIsForwardGridViewAvailable)
                {
                    nColumnCounter = 0;
                    nColumn = 1;
                    nColumnCounter = 0;
                    for (nColumnCounter = 0; nColumnCounter < f_dgvGridViewForwards.Columns.Count; nColumnCounter++)
                    {
                        if (f_dgvGridViewForwards.Columns[nColumnCounter].Visible)
                        {
                            if (nColumnCounter != 1 && nColumnCounter != 6)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = f_dgvGridViewForwards.Columns[nColumnCounter].HeaderText;
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                                nColumn++;
                            }
                        }
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[nRow, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    nRow++;
                    nRowcounter = 0;
                    for (nRowcounter = 0; nRowcounter < f_dgvGridViewForwards.Rows.Count; nRowcounter++)
                    {
                        nColumn = 1;
                        nColumnCounter = 0;
                        for (nColumnCounter = 0; nColumnCounter < f_dgvGridViewForwards.Columns.Count; nColumnCounter++)
                        {
                            if (f_dgvGridViewForwards.Columns[nColumnCounter].Visible)
                            {
                                if (nColumnCounter != 1 && nColumnCounter != 6)
                                {
                                    if (nColumnCounter == 0)
                                    {
                                        DataGridViewComboBoxCell DTGVComboBox = (DataGridViewComboBoxCell)f_dgvGridViewForwards[0, nRowcounter];
                                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = Convert.ToString(DTGVComboBox.EditedFormattedValue);
                                    }
                                    else if (nColumnCounter == 5)
                                    {
                                        DataGridViewComboBoxCell DTGVComboBox = (DataGridViewComboBoxCell)f_dgvGridViewForwards[5, nRowcounter];
                                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = Convert.ToString(DTGVComboBox.EditedFormattedValue);
                                    }
                                    else
                                    {
                                        ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Value2 = Convert.ToString(f_dgvGridViewForwards.Rows[nRowcounter].Cells[nColumnCounter].Value);
                                    }
                                    ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).ColumnWidth = 20;
                                    ((Excel.Range)m_objWorkSheet.Cells[nRow, nColumn]).Font.Bold = false;
                                    nColumn++;
                                }
                            }
                        }
                        nRow++;
                    }
                }

                // Two footer lines are written after one blank row below the last block.
                string strVersion = "Version  9.0.1.0";
                ((Excel.Range)m_objWorkSheet.Cells[nRow + 2, 1]).Value2 = strVersion;
                ((Excel.Range)m_objWorkSheet.Cells[nRow + 3, 1]).Value2 = "LorvaDex Ltd";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "OpenExcel()", ex.Message);
            }
        }

        private void m_checkBoxMid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxMid.Checked)
                {
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Form Events

        /// <summary>
        /// The steps run in order: the default profile is loaded, UpdateField aligns the date
        /// column names with the month-rates mode, and then the dialog opens modally. The apply
        /// handler is attached only while ShowDialog runs and is detached before the dialog is
        /// disposed.
        /// </summary>
        private void selectFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CUIColumnInfo stMarketWatchColumnInfo = new CUIColumnInfo();
            CUIColumnInfo columnInfoSelected = new CUIColumnInfo();

            ReturnFwdRateCalcDefaultProfile(ref m_objColumnInfo);

            UpdateField();

            m_objFrmUISelectFields = new CFrmUISelectFields(m_objColumnInfo, m_objColumnInfoSelected);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.m_eventApplySelectFields -= new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.Dispose();
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// The chosen profile replaces the selected one, and the grid's columns are rebuilt against
        /// the full profile. Focus then returns to the main grid and the currency broadcast request
        /// is sent again.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfoSelected = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfoSelected, m_objColumnInfo);
                m_dgvGridView.Focus();
                SendCurrencyBcastRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message);
            }
        }

        private void FillColumnProfile(DataGridView f_objDataGridView, ref CUIColumnInfo f_objColumnInfo)
        {
            int nIndex2;
            foreach (DataGridViewColumn column in f_objDataGridView.Columns)
            {
                nIndex2 = 0;
                for (nIndex2 = 0; nIndex2 < m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns; nIndex2++)
                {
                    if (CCommonFunctions.RemoveTrailingNullChar(m_objColumnInfo.m_objColumnAttr[nIndex2].m_btName) == column.DataPropertyName)
                    {
                        break;
                    }
                }
            }
            // Copies the selected-column count from the form's full profile into the given
            // profile.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
        }

        /// <summary>
        /// "Month Wise Rates" renames the month-date display name to the pillar-date one, and
        /// "Month End Rates" does the reverse; any other combo text leaves the names as they are.
        /// Both the selected and the full profile are updated, each over its first
        /// m_nNoOfSelectedColumns entries.
        /// </summary>
        private void UpdateField()
        {
            for (int i = 0; i < m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                // The whole byte array is decoded, so a name matches only when the array holds
                // exactly the constant's characters with no padding.
                if (m_TPComboBoxMonthRates.Text == "Month Wise Rates" && Encoding.ASCII.GetString(m_objColumnInfoSelected.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE)
                {
                    m_objColumnInfoSelected.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE);
                }
                else if (m_TPComboBoxMonthRates.Text == "Month End Rates" && Encoding.ASCII.GetString(m_objColumnInfoSelected.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE)
                {
                    m_objColumnInfoSelected.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE);
                }
            }
            for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                if (m_TPComboBoxMonthRates.Text == "Month Wise Rates" && Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE)
                {
                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE);
                }
                else if (m_TPComboBoxMonthRates.Text == "Month End Rates" && Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE)
                {
                    m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE);
                }
            }
        }

        #endregion Internal Methods

        #region Class Overriden Methods

        /// <summary>
        /// Disposes the designer components only on an explicit dispose; the base class is always
        /// called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Class Overriden Methods
    }
}
