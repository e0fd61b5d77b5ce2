/*
 * Handles chart requests, mouse and keyboard input, window-state menu items and some grid
 * formatting for a form that switches between a normal report grid (m_dgvGridView, ViewType 1) and
 * a matrix grid (m_dgvGridViewLiborMatrix, ViewType 2). The context-menu chart item, a
 * double-click and the Enter key each read the selected cell, build a pipe-separated key and a
 * window title, and pass both to base.fireApplychartevent. In matrix view the key joins the row's
 * hidden segment, instrument type and FT code columns with the first part of a "key|currency"
 * string. That string is read from m_objDataSet.Tables[2] at the same row and column index as the
 * grid cell, so that table must keep the matrix grid's shape. The other handlers select the
 * right-clicked cell, change the cursor, keep the minimize and maximize flags, store the splitter
 * distance in the filter criteria, turn zero values into blanks and paint benchmark rows bold and
 * green.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_FIMMDA;
using System.Collections.Generic;
using TickerPlant_GeneralFeed;
using DataRow = System.Data.DataRow;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {
        #region private methods
        /// <summary>
        /// Builds a chart request from the first selected cell of whichever grid is active. In
        /// matrix view a row with segment 5, instrument type 2 and FT code 7, whose Tables[2] cell
        /// holds "ABC|USD", gives the key "5|2|7|ABC" and the title "MoneyMkt USD". In normal view
        /// the row's Key column is used, and its first pipe field picks the branch. The outer catch
        /// logs any exception.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nMsgType = m_nMsgType;
                string l_strSubMenu1 = "";
                string l_strKey = "";
                string l_strTicker = "";
                string l_strWindowTitle = "";
                if (ViewType == 2)
                {
                    // Combine Number Key For Pop Chart..
                    if (m_dgvGridViewLiborMatrix.SelectedCells.Count > 0)
                    {
                        int l_nSegmentId = 0;
                        int l_nFTCode = 0;
                        int l_nInstrumentType = 0;
                        string l_strcurrency = "";
                        string l_strCategory = "";
                        string l_strSegmentName = "LIBOR";
                        int l_nSelectedRowIndex = 0;
                        int l_nSelectedColIndex = 0;
                        // SelectedCells[0] is the first cell in the selection collection. The
                        // right-click handler selects the clicked cell just before this menu
                        // opens.
                        l_nSelectedRowIndex = m_dgvGridViewLiborMatrix.SelectedCells[0].RowIndex;
                        l_nSelectedColIndex = m_dgvGridViewLiborMatrix.SelectedCells[0].ColumnIndex;

                        string l_strCurrView = "";
                        string l_strMakeKey = "";
                        // Each hidden column falls back to 0 or an empty string only when its cell
                        // value is null. A DBNull value still reaches Convert.ToInt32, which
                        // throws, and the outer catch logs it.
                        if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nSegmentId.ToString()].Value != null)
                        {
                            l_nSegmentId = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nSegmentId.ToString()].Value);
                        }
                        if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nInstrumentType.ToString()].Value != null)
                        {
                            l_nInstrumentType = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nInstrumentType.ToString()].Value);
                        }
                        if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nFTCode.ToString()].Value != null)
                        {
                            l_nFTCode = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nFTCode.ToString()].Value);
                        }
                        if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Category.ToString()].Value != null)
                        {
                            l_strCategory = m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Category.ToString()].Value.ToString();
                        }


                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // An empty string in the matching Tables[2] cell returns without a
                                // chart. A value with no pipe leaves l_strMakeKey and the title
                                // empty, and the event below still fires with those empty strings.
                                if (m_objDataSet.Tables[2].Rows[l_nSelectedRowIndex][l_nSelectedColIndex].ToString() != "")
                                {
                                    string l_strKeyCurency = m_objDataSet.Tables[2].Rows[l_nSelectedRowIndex][l_nSelectedColIndex].ToString();
                                    // With "ABC|USD", l_arr is ["ABC", "USD"]. Only the first two
                                    // fields are used and any later fields are ignored.
                                    string[] l_arr = l_strKeyCurency.Split('|');
                                    if (l_arr.Length > 1)
                                    {
                                        l_strKey = l_arr[0];
                                        l_strcurrency = l_arr[1];

                                        l_strMakeKey = l_nSegmentId + "|" + l_nInstrumentType + "|" + l_nFTCode + "|" + l_strKey;

                                        // Window title with currency
                                        l_strWindowTitle = "MoneyMkt " + l_strcurrency;
                                    }
                                }
                                else
                                {
                                    return;
                                }

                            }
                        }

                        // Columns 0 and 1 hold row labels, not rates, so they never open a chart. This
                        // check runs after the Tables[2] lookup, so that lookup must still stay in
                        // range for column 1.
                        if (l_nSelectedColIndex == 1 || l_nSelectedColIndex == 0)
                        {
                            return;
                        }

                        // The combined "s/n-o/n" label becomes "s/n" for AUD, CHF, DKK, JPY, NZD
                        // and SEK and "o/n" for CAD, EUR, GBP and USD. Any other currency keeps
                        // the combined label.
                        if (l_strCategory == "s/n-o/n")
                        {
                            if (l_strcurrency == "AUD" || l_strcurrency == "CHF" || l_strcurrency == "DKK" || l_strcurrency == "JPY"
                                || l_strcurrency == "NZD" || l_strcurrency == "SEK")
                            {
                                l_strCategory = "s/n";
                            }
                            else if (l_strcurrency == "CAD" || l_strcurrency == "EUR" || l_strcurrency == "GBP" || l_strcurrency == "USD")
                            {
                                l_strCategory = "o/n";
                            }
                        }
                        // The key passed here is the composed l_strMakeKey, not the raw first
                        // field taken from Tables[2].
                        base.fireApplychartevent(l_nMsgType, m_strViewType, l_strMakeKey, l_strWindowTitle);
                    }
                }
                else
                {
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        int l_nColIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
                        try
                        {
                            // If the Key cell is null the key stays empty, so l_arr[0] is "" and
                            // Convert.ToInt32 throws below. The inner catch then drops that error
                            // without logging it and no chart opens.
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells[enumCommon.Key.Key.ToString()].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells[enumCommon.Key.Key.ToString()].Value != "")
                            {
                                l_strKey = m_dgvGridView.Rows[l_nRowIndex].Cells[enumCommon.Key.Key.ToString()].Value.ToString();
                            }

                            string[] l_arr = l_strKey.Split('|');
                            // The first pipe field of the key is read as a segment id. Segments
                            // other than the three cases below fire no chart.
                            switch (Convert.ToInt32(l_arr[0].ToString()))
                            {
                                case ((int)enumSegment.ExchangeRates):

                                    // In the FC-Rupee option the clicked column picks the key.
                                    // MidRate keeps the Key cell as it is. "25D RR" and "25D STR"
                                    // swap the last pipe field for an INRRR or INRB code built
                                    // from the tenor. Any other column keeps the key from the row
                                    // and the plain title.
                                    if (m_ComboBoxCurrency.Text == "FC-Rupee")
                                    {
                                        l_strSubMenu1 = "FBIL FC-Rupee";
                                        l_strWindowTitle = l_strSubMenu1;

                                        if (m_dgvGridView.Columns[l_nColIndex].Name == enumLiborBenchMarkColumn.MidRate.ToString())
                                        {
                                            l_strKey = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value != null)
                                                l_strWindowTitle = l_strSubMenu1 + " " + m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value;
                                        }
                                        else if (m_dgvGridView.Columns[l_nColIndex].Name == "25D RR")
                                        {
                                            // Remove(LastIndexOf('|')) cuts from the last pipe
                                            // onward, so the key "1|2|X" with tenor "1M" becomes
                                            // "1|2|INRRR1M.FBIL". A key with no pipe gives an
                                            // index of -1, Remove throws, and the inner catch
                                            // drops it.
                                            l_strKey = l_strKey.Remove(l_strKey.LastIndexOf('|')) + "|INRRR" + m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value + ".FBIL";
                                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value != null)
                                                l_strWindowTitle = l_strSubMenu1 + " " + m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value;
                                        }
                                        else if (m_dgvGridView.Columns[l_nColIndex].Name == "25D STR")
                                        {
                                            // This works the same way as the "25D RR" branch, but
                                            // uses the INRB prefix. With the key "1|2|X" and tenor
                                            // "1M" the result is "1|2|INRB1M.FBIL".
                                            l_strKey = l_strKey.Remove(l_strKey.LastIndexOf('|')) + "|INRB" + m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value + ".FBIL";
                                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value != null)
                                                l_strWindowTitle = l_strSubMenu1 + " " + m_dgvGridView.Rows[l_nRowIndex].Cells["sTenor"].Value;
                                        }
                                    }
                                    else
                                    {
                                        // Outside FC-Rupee, only the sCurrencyRate column opens a
                                        // chart, and any other column returns at once. The title
                                        // is then the row's long description.
                                        if (l_nColIndex != m_dgvGridView.Columns[enumLiborBenchMarkColumn.sCurrencyRate.ToString()].Index)
                                        {
                                            return;
                                        }

                                        l_strSubMenu1 = m_dgvGridView.Rows[l_nRowIndex].Cells[enumLiborBenchMarkColumn.sLongDescription.ToString()].Value.ToString();

                                        l_strWindowTitle = l_strSubMenu1;
                                    }

                                    base.fireApplychartevent(l_nMsgType, m_strViewType, l_strKey, l_strWindowTitle);

                                    break;
                                // DebtMoney rows keep the Key cell as the chart key. The title is
                                // "MoneyMkt" followed by the row's sLongDescription cell.
                                case ((int)enumSegment.DebtMoney):
                                    l_strWindowTitle = "MoneyMkt";
                                    if (m_objDataSet.Tables.Count > 0)
                                    {
                                        l_strWindowTitle = l_strWindowTitle + " " + m_dgvGridView.Rows[l_nRowIndex].Cells[enumLiborBenchMarkColumn.sLongDescription.ToString()].Value.ToString();
                                    }
                                    base.fireApplychartevent(l_nMsgType, m_strViewType, l_strKey, l_strWindowTitle);

                                    break;
                                // LIBOR rows get a title of the form "LIBOR <sCurrencyName> -
                                // <sCategory>", taken from the clicked row. The key is left as
                                // read from the Key cell.
                                case ((int)enumSegment.LIBOR):
                                    l_strWindowTitle = "LIBOR";
                                    if (m_objDataSet.Tables.Count > 0)
                                    {
                                        l_strWindowTitle = l_strWindowTitle + " " + m_dgvGridView.Rows[l_nRowIndex].Cells[enumLiborBenchMarkColumn.sCurrencyName.ToString()].Value.ToString() + " - " + m_dgvGridView.Rows[l_nRowIndex].Cells[enumLiborBenchMarkColumn.sCategory.ToString()].Value.ToString();
                                    }
                                    base.fireApplychartevent(l_nMsgType, m_strViewType, l_strKey, l_strWindowTitle);

                                    break;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the matrix branch, and from outside the inner try of the normal
                // branch, are logged under this method's name.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// A right mouse button press first runs the context-menu opening handler directly, with
        /// null arguments, and then adds the cell under the pointer to the selection. This lets the
        /// chart menu item act on the cell the user right-clicked.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This runs before the hit cell is selected, so the opening handler sees the
                    // selection as it was before this click.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo hitTestInfo;
                    hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Header clicks give a row index of -1 and select nothing. Clicks on the
                    // row-header column give a column index of -1 and select nothing too.
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// Opens a chart for a double-clicked or Enter-pressed cell in the normal grid. Header rows
        /// (RowIndex -1) are ignored. After that the first selected cell is used, not
        /// e.ColumnIndex. It returns early on an empty cell value, on a grid without a Key column
        /// and on an empty key.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    int l_nMsgType = m_nMsgType;
                    string l_strSubMenu1 = "";
                    string l_strKey = "";
                    string l_strWindowTitle = "";
                    string l_strTicker = "";
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        int l_nSelectedColIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
                        if (Convert.ToString(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[l_nSelectedColIndex].Value) == "")
                        {
                            return;
                        }

                        if (!m_dgvGridView.Columns.Contains(enumCommon.Key.Key.ToString()))
                        {
                            return;
                        }

                        // A null Key cell makes ToString throw here, and the outer catch logs it.
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Key.ToString()].Value.ToString();

                        if (l_strKey == "")
                        {
                            return;
                        }

                        string[] l_arr = l_strKey.Split('|');
                        // A first field that is not numeric makes Convert.ToInt32 throw, and the
                        // error is logged.
                        int l_nSegmentId = Convert.ToInt32(l_arr[0].ToString());

                        // Only DebtMoney has a column rule, and only its sIndexName column goes
                        // on. Every other segment falls through the switch and still fires the
                        // event, using the Key cell as the key and an empty title.
                        switch (l_nSegmentId)
                        {
                            case ((int)enumSegment.DebtMoney):

                                if (l_nSelectedColIndex != m_dgvGridView.Columns[enumDebtMoney_UI.sIndexName.ToString()].Index)
                                {
                                    return;
                                }

                                l_strWindowTitle = "MoneyMkt";
                                if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Key.ToString()].Value != null && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Key.ToString()].Value != "")
                                {
                                    l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Key.ToString()].Value.ToString();
                                }
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    l_strWindowTitle = l_strWindowTitle + " " + m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[enumLiborBenchMarkColumn.sLongDescription.ToString()].Value.ToString();
                                }
                                break;
                        }

                        base.fireApplychartevent(l_nMsgType, m_strViewType, l_strKey, l_strWindowTitle);

                        m_bGridViewBringToFront = false; // will only send request - will not bring to front
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// Shows a hand cursor over a non-empty cell whose own style has an underlined font, and
        /// the default cursor anywhere else. Cell.Style holds only the cell's own settings, so a
        /// font set on the row or column does not count here.
        /// </summary>
        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // The Font null test comes first and short-circuits, so Underline is read only
                // when a font exists. A null cell Value makes ToString throw, and the error is
                // logged.
                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font != null && m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "" && (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font.Underline == true))
                {
                    Cursor.Current = Cursors.Hand;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", ex.Message, (short)enumLogType.Error);
            }
        }

        private void m_dgvGridView_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter runs the double-click logic on the first selected cell of the sending
        /// grid. The double-click handler itself always reads m_dgvGridView, whichever grid sent
        /// the key.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    DataGridView l_dgvGridView = (DataGridView)sender;
                    if (l_dgvGridView.Rows.Count > 0)
                    {
                        // If the grid has rows but no selected cell, SelectedCells[0] throws, and
                        // the catch below logs it.
                        int l_nRowIndex = l_dgvGridView.SelectedCells[0].RowIndex;
                        int l_nColIndex = l_dgvGridView.SelectedCells[0].ColumnIndex;
                        if (l_nRowIndex < 0 || l_nColIndex < 0)
                        {
                            return;
                        }
                        // The double-click handler uses e.RowIndex only for its header check. It
                        // re-reads the row and column from SelectedCells, which match these
                        // indices.
                        DataGridViewCellEventArgs l_objDataGridView = new DataGridViewCellEventArgs(l_nRowIndex, l_nColIndex);

                        m_dgvGridView_CellDoubleClick(l_dgvGridView, l_objDataGridView);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", ex.Message, (short)enumLogType.Error);
            }
        }

        private void CFrmDebtMoneyBenchMarkRates_MouseHover(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Hands this form to the base class copy event. Failures are logged at Info level, not
        /// Error.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyLIBORReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)TickerPlant_Common.enumLogType.Info);
            }
        }

        /// <summary>
        /// Hands this form to the base class cut event. Failures are logged at Info level, the same
        /// as copy.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyLIBORReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)TickerPlant_Common.enumLogType.Info);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizing sets m_bMinimize and clears m_bMaximize. The Restore handler reads both flags
        /// to decide what to do.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// Because m_bMaximize is cleared just before the test, each click takes the first branch.
        /// That branch clears the minimize flag, sets the maximize flag and calls Maximise(this).
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Just after a workspace load (m_bCheckWorkSpaceLoad), the first Restore applies the
        /// default size and location and clears the flag. After that, a minimized but not maximized
        /// window is maximized, and a maximized window returns to m_objRestoreSize and
        /// m_objLocation. A window with neither flag set is left unchanged.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when the normal view is already active, so repeat clicks send no request.
        /// Otherwise it sets m_bIsBinded, shows the normal grid and the currency selector, hides
        /// the matrix grid and clears m_bIsReqByRefreshTimer before FormAndProcessRequest runs.
        /// </summary>
        private void m_ToolStripMenuItemViewNormal_Click(object sender, EventArgs e)
        {
            if (ViewType == 1)
            {
                return;
            }
            m_bIsBinded = true;
            ViewType = 1;

            m_ToolStripMenuItemViewNormal.Checked = true;
            m_ToolStripMenuItemViewMatrix.Checked = false;
            m_dgvGridView.Visible = true;
            m_dgvGridViewLiborMatrix.Visible = false;
            m_LabelCurrency.Visible = true;
            m_ComboBoxCurrency.Visible = true;
            m_bIsReqByRefreshTimer = false;
            m_TPTextBoxFromDate.Visible = true;
            m_TPTextBoxToDate.Visible = true;
            m_LabelFrom.Visible = true;
            m_LabelTo.Visible = true;
            m_TPBtnFromDate.Visible = true;
            m_TPBtnToDate.Visible = true;

            // Normal view places the date controls further right (x from 368 to 600) than matrix
            // view (x from 86 to 340), where the currency label and combo are hidden.
            m_LabelFrom.Location = new Point(368, 10);
            m_TPTextBoxFromDate.Location = new Point(404, 4);
            m_TPBtnFromDate.Location = new Point(471, 7);

            m_LabelTo.Location = new Point(507, 10);
            m_TPTextBoxToDate.Location = new Point(533, 5);
            m_TPBtnToDate.Location = new Point(600, 8);

            FormAndProcessRequest();
        }

        /// <summary>
        /// Unlike the normal view item, this has no early return, so each click sends the request
        /// again. The columns below are hidden after FormAndProcessRequest. Each step checks
        /// Contains first, so a column the grid lacks at that moment is skipped.
        /// </summary>
        private void m_ToolStripMenuItemViewMatrix_Click(object sender, EventArgs e)
        {
            ViewType = 2;

            m_ToolStripMenuItemViewNormal.Checked = false;
            m_ToolStripMenuItemViewMatrix.Checked = true;
            m_dgvGridView.Visible = false;
            m_ComboBoxCurrency.Visible = false;
            m_LabelCurrency.Visible = false;
            m_dgvGridViewLiborMatrix.Visible = true;
            m_bIsReqByRefreshTimer = false;
            m_TPTextBoxFromDate.Visible = true;
            m_TPTextBoxToDate.Visible = true;
            m_LabelFrom.Visible = true;
            m_LabelTo.Visible = true;
            m_TPBtnFromDate.Visible = true;
            m_TPBtnToDate.Visible = true;

            m_LabelFrom.Location = new Point(86, 9);
            m_TPTextBoxFromDate.Location = new Point(120, 4);
            m_TPBtnFromDate.Location = new Point(188, 7);

            m_LabelTo.Location = new Point(249, 8);
            m_TPTextBoxToDate.Location = new Point(274, 4);
            m_TPBtnToDate.Location = new Point(340, 7);

            FormAndProcessRequest();

            // The hidden segment, instrument type and FT code columns still hold their values. The
            // matrix chart handlers read them from the row to build the key.
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCommon.Key.nSegmentId.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCommon.Key.nSegmentId.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCommon.Key.nInstrumentType.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCommon.Key.nInstrumentType.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCommon.Key.nFTCode.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCommon.Key.nFTCode.ToString()].Visible = false;
            }

            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCommon.Key.nFTCode.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCommon.Key.nFTCode.ToString()].Visible = false;
            }
            // The CAD, AUD, DKK, NZD and SEK currency columns are hidden in matrix view. Other
            // currency columns are left as they are.
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCurrencyName.CAD.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCurrencyName.CAD.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCurrencyName.AUD.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCurrencyName.AUD.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCurrencyName.DKK.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCurrencyName.DKK.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCurrencyName.NZD.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCurrencyName.NZD.ToString()].Visible = false;
            }
            if (m_dgvGridViewLiborMatrix.Columns.Contains(enumCurrencyName.SEK.ToString()))
            {
                m_dgvGridViewLiborMatrix.Columns[enumCurrencyName.SEK.ToString()].Visible = false;
            }

        }
        #endregion

        /// <summary>
        /// Replaces each grid cell whose value converts to decimal zero with DBNull, so the cell
        /// shows blank. Convert.ToDecimal(null) returns 0, so null cells are set to DBNull too.
        /// Text such as "N/A", and DBNull itself, throw here, and the empty catch leaves those
        /// cells unchanged.
        /// </summary>
        private void SetZeroToBlank(DataGridView f_dgvGridView)
        {
            for (int l_nRowCount = 0; l_nRowCount < f_dgvGridView.Rows.Count; l_nRowCount++)
            {
                for (int l_nCellCount = 0; l_nCellCount < f_dgvGridView.Columns.Count; l_nCellCount++)
                {
                    try
                    {
                        if (Convert.ToDecimal(f_dgvGridView.Rows[l_nRowCount].Cells[l_nCellCount].Value) == 0)
                        {
                            f_dgvGridView.Rows[l_nRowCount].Cells[l_nCellCount].Value = DBNull.Value;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Does the same zero-to-blank step on a DataTable, but when the filter's segment name is
        /// LIBOR every cell is skipped and zeros stay visible. For other segments "0.00" becomes
        /// DBNull, while DBNull or other non-numeric cells throw and are left unchanged.
        /// </summary>
        private void SetZeroToBlank(DataTable f_objDataTable)
        {
            for (int l_nRowCount = 0; l_nRowCount < f_objDataTable.Rows.Count; l_nRowCount++)
            {
                for (int l_nCellCount = 0; l_nCellCount < f_objDataTable.Columns.Count; l_nCellCount++)
                {
                    try
                    {
                        if (m_stFilterCriteria.m_strSegmentName != enumSegment.LIBOR.ToString())
                        {
                            if (Convert.ToDecimal(f_objDataTable.Rows[l_nRowCount][l_nCellCount]) == 0)
                            {
                                f_objDataTable.Rows[l_nRowCount][l_nCellCount] = DBNull.Value;
                            }
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Stores the new splitter position in the filter criteria unless CheckWorkSpaceLoad is
        /// set. A distance applied while a workspace is loading is therefore not written back.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerMain_SplitterMoved()", ex.Message, (short)enumLogType.Error);
            }

        }

        /// <summary>
        /// While a workspace is loading, this applies the saved MainSplitterDistance when it is
        /// positive and below the form's height. m_bSetMainSplitDistance is set before the
        /// assignment. A distance the split container rejects throws, and the empty catch drops it
        /// without logging.
        /// </summary>
        private void m_SplitContainerMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckWorkSpaceLoad)
                {
                    int nMainSplitterDistance = MainSplitterDistance;
                    if (MainSplitterDistance > 0)
                    {
                        if (MainSplitterDistance < this.Height)
                        {
                            m_bSetMainSplitDistance = true;
                            m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Does the same right-click handling for the matrix grid: it runs the context-menu opening
        /// handler first, then selects the cell under the pointer. Header clicks give an index of
        /// -1 and select nothing.
        /// </summary>
        private void m_dgvGridViewLiborMatrix_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo hitTestInfo;
                    hitTestInfo = m_dgvGridViewLiborMatrix.HitTest(e.X, e.Y);
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridViewLiborMatrix[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_MouseDown()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// Returns at once for header rows and the row-header column, whose indices are negative.
        /// </summary>
        private void m_dgvGridViewLiborMatrix_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                string l_strCellToolTip = "";


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_CellMouseMove()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// Opens a chart for a double-clicked matrix cell, using the same key and title rules as
        /// the matrix branch of the chart menu item. It acts only on data rows and only while
        /// ViewType is 2. The selected cell is used, not the indices in e.
        /// </summary>
        private void m_dgvGridViewLiborMatrix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                int l_nMsgType = m_nMsgType;
                string l_strKey = "";
                string l_strWindowTitle = "";
                if (e.RowIndex > -1)
                {
                    if (ViewType == 2)
                    {
                        // Combine Number Key For Pop Chart..
                        if (m_dgvGridViewLiborMatrix.SelectedCells.Count > 0)
                        {
                            int l_nSegmentId = 0;
                            int l_nFTCode = 0;
                            int l_nInstrumentType = 0;

                            string l_strcurrency = "";
                            string l_strCategory = "";
                            string l_strSegmentName = "LIBOR";
                            int l_nSelectedRowIndex = 0;
                            int l_nSelectedColIndex = 0;
                            l_nSelectedRowIndex = m_dgvGridViewLiborMatrix.SelectedCells[0].RowIndex;
                            l_nSelectedColIndex = m_dgvGridViewLiborMatrix.SelectedCells[0].ColumnIndex;

                            string l_strCurrView = "";
                            string l_strMakeKey = "";
                            // A null hidden-column value leaves 0 or an empty string. DBNull makes
                            // Convert.ToInt32 throw, and the catch below logs it.
                            if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nSegmentId.ToString()].Value != null)
                            {
                                l_nSegmentId = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nSegmentId.ToString()].Value);
                            }
                            if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nInstrumentType.ToString()].Value != null)
                            {
                                l_nInstrumentType = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nInstrumentType.ToString()].Value);
                            }
                            if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nFTCode.ToString()].Value != null)
                            {
                                l_nFTCode = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.nFTCode.ToString()].Value);
                            }
                            if (m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Category.ToString()].Value != null)
                            {
                                l_strCategory = m_dgvGridViewLiborMatrix.Rows[l_nSelectedRowIndex].Cells[enumCommon.Key.Category.ToString()].Value.ToString();
                            }

                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[2].Rows.Count > 0)
                                {
                                    // Tables[2] is read at the grid cell's row and column index. A
                                    // cell holding "ABC|USD" gives the key part "ABC" and the
                                    // title "MoneyMkt USD". An empty cell returns without a chart.
                                    if (m_objDataSet.Tables[2].Rows[l_nSelectedRowIndex][l_nSelectedColIndex].ToString() != "")
                                    {
                                        string l_strKeyCurency = m_objDataSet.Tables[2].Rows[l_nSelectedRowIndex][l_nSelectedColIndex].ToString();
                                        string[] l_arr = l_strKeyCurency.Split('|');
                                        if (l_arr.Length > 1)
                                        {
                                            l_strKey = l_arr[0];
                                            l_strcurrency = l_arr[1];

                                            l_strMakeKey = l_nSegmentId + "|" + l_nInstrumentType + "|" + l_nFTCode + "|" + l_strKey;

                                            // Window title with currency
                                            l_strWindowTitle = "MoneyMkt " + l_strcurrency;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }

                                }
                            }

                            // Columns 0 and 1 are label columns and never open a chart, as in
                            // the context-menu path.
                            if (l_nSelectedColIndex == 1 || l_nSelectedColIndex == 0)
                            {
                                return;
                            }

                            if (l_strCategory == "s/n-o/n")
                            {
                                if (l_strcurrency == "AUD" || l_strcurrency == "CHF" || l_strcurrency == "DKK" || l_strcurrency == "JPY"
                                    || l_strcurrency == "NZD" || l_strcurrency == "SEK")
                                {
                                    l_strCategory = "s/n";
                                }
                                else if (l_strcurrency == "CAD" || l_strcurrency == "EUR" || l_strcurrency == "GBP" || l_strcurrency == "USD")
                                {
                                    l_strCategory = "o/n";
                                }
                            }
                            // A Tables[2] value with no pipe leaves l_strMakeKey and the title
                            // empty, and the event still fires with them.
                            base.fireApplychartevent(l_nMsgType, m_strViewType, l_strMakeKey, l_strWindowTitle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_CellContentDoubleClick()", ex.Message, (short)enumLogType.Error);
            }
        }

        /// <summary>
        /// Runs for every painted data cell, but acts only when the currency selector shows the
        /// FIMMDA corporate bond spreads option. The nested checks skip the work when the grid, the
        /// data view or its table is empty, or when the status column is missing. This handler
        /// never resets the ForeColor of rows whose status is not B.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)")
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            if (m_objDataView.Count > 0)
                            {
                                if (m_objDataView.Table.Rows.Count > 0)
                                {
                                    if (m_objDataView.Table.Columns.Contains(enumCorpBondTraded.sBenchmarkStatus.ToString()))
                                    {
                                        // In the "Corporate Bonds Traded, Spreads(FIMMDA)" view,
                                        // rows whose status is B are shown bold and green. The
                                        // view row is indexed by the grid row index, so the grid
                                        // must keep the same order as m_objDataView. A new Font is
                                        // created only when the row lacks that bold font.
                                        if (Convert.ToString(m_objDataView[e.RowIndex][enumCorpBondTraded.sBenchmarkStatus.ToString()]) == enumBenchmarkStatus.B.ToString())
                                        {
                                            Font l_objRowFont = m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font;
                                            // The font is rebuilt when any one of style, size or
                                            // family name differs. The size is compared with
                                            // m_nCurrentFont, so a change in that value brings a
                                            // new bold font on the next paint. If nothing differs,
                                            // no new Font is made on each paint.
                                            if (l_objRowFont == null || l_objRowFont.Style != (this.m_dgvGridView.Font.Style | FontStyle.Bold) || l_objRowFont.Size != m_nCurrentFont || l_objRowFont.Name != this.m_dgvGridView.Font.Name)
                                            {
                                                m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.FontFamily, m_nCurrentFont, this.m_dgvGridView.Font.Style | FontStyle.Bold);
                                            }
                                            m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Green;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)enumLogType.Error);
            }
        }
    }
}
