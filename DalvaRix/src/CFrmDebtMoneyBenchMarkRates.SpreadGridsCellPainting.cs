/*
 * Handles painting and double-click events for the grids of the debt and money-market benchmark
 * rates form, plus its daily-date button. When the currency combo shows one of three spread views,
 * the two spreads painting handlers give each tenor column a size-8 font, plain in the header and
 * underlined in the cells. The double-click handlers look up the cell at the same row and column
 * in a table of m_objDataSet (table 4 for zero-coupon spreads, table 2 for the LIBOR matrix). They
 * turn its pipe-separated text into a charting key and a window name and pass both to
 * fireApplychartevent. Both lookups rely on grid indices matching the table's rows and columns.
 * The main grid's painting handler marks benchmark rows, and the date button shows a modal
 * calendar and then reads the chosen date from shared static state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using System.Net.Sockets;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        #region [ Member Declaration ]


        #endregion

        #region [ Private Functions ]

        /// <summary>
        /// Restyles the annual spreads grid's tenor columns on every cell paint, but only for the
        /// three spread views. Any exception is swallowed, so a styling failure never interrupts
        /// painting.
        /// </summary>
        private void m_dgvGridViewAnnualSpreads_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Any other combo selection leaves the column fonts exactly as they were.
                if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs"
                    || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs"
                    )
                {
                    // Convert.ToString on this flags enum yields names such as "Bold, Underline",
                    // so Contains tests whether the underline flag is already set. For example, a
                    // Bold grid font becomes Bold | Underline for the data cells.
                    FontStyle fsAppChart = m_dgvGridViewAnnualSpreads.Font.Style;
                    if (!Convert.ToString(fsAppChart).Contains("Underline"))
                    {
                        fsAppChart = m_dgvGridViewAnnualSpreads.Font.Style | FontStyle.Underline;
                    }

                    // The header style ends up as the grid's own font style whichever way the
                    // check below goes.
                    FontStyle fsDefault = m_dgvGridViewAnnualSpreads.Font.Style;
                    if (!Convert.ToString(fsDefault).Contains("Regular"))
                    {
                        fsDefault = m_dgvGridViewAnnualSpreads.Font.Style;
                    }

                    // Each tenor column is looked up by name because the loaded table decides
                    // which tenors exist. A missing column is simply skipped. The header gets size
                    // 8 in the default style, and the cells get size 8 underlined.
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("0.5Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["0.5Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["0.5Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("1Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["1Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["1Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("2Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["2Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["2Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("3Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["3Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["3Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("4Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["4Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["4Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }

                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("5Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["5Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["5Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }

                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("6Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["6Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["6Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("7Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["7Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["7Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("8Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["8Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["8Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("9Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["9Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["9Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("10Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["10Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["10Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    // The 15-year tenor is handled here but not in the zero-coupon spreads grid.
                    if (m_dgvGridViewAnnualSpreads.Columns.Contains("15Yr"))
                    {
                        m_dgvGridViewAnnualSpreads.Columns["15Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewAnnualSpreads.Columns["15Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Turns a double-click on a zero-coupon spread cell into an apply-chart request, but only
        /// in the three spread views. Every failure, including an index outside table 4, ends in
        /// the empty catch with no chart and no log.
        /// </summary>
        private void m_dgvGridViewZeroCouponSpreads_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs"
                    || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs")
                {
                    // The message type is copied at the start and travels unchanged into
                    // fireApplychartevent.
                    int nMsgType = m_nMsgType;
                    string strTitle = "";
                    string strChartingKey = "";
                    string strWindowName = "";
                    string strColumnName = "";
                    string strTitleFromdb = "";

                    // Convert.ToString returns "" for null, so both a null cell and an empty cell
                    // end the handler here.
                    if (Convert.ToString(m_dgvGridViewZeroCouponSpreads[e.ColumnIndex, e.RowIndex].Value) == "")
                        return;

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Table 4 holds the charting keys cell for cell with this grid, so a grid
                        // row and column index address the same entry in the table.
                        if (m_objDataSet.Tables[4].Rows.Count > 0)
                        {
                            // The key comes from the first selected cell, while the emptiness
                            // check above used the event's own row and column.
                            Int32 row = m_dgvGridViewZeroCouponSpreads.SelectedCells[0].RowIndex;
                            Int32 columnIndex = m_dgvGridViewZeroCouponSpreads.SelectedCells[0].ColumnIndex;
                            // Column 1 never produces a chart, so a double-click there returns at
                            // once.
                            if (columnIndex != 1)
                            {
                                if (m_objDataSet.Tables[4].Rows[row][columnIndex].ToString() != "")
                                {
                                    strColumnName = (string)m_objDataSet.Tables[4].Columns[columnIndex].ToString();
                                    string strAppliedChart = (string)m_objDataSet.Tables[4].Rows[row][columnIndex].ToString();
                                    // Only pipe-separated text counts as a key. A value with no
                                    // '|' leaves the key and window name empty, yet the request
                                    // below still fires with those empty strings.
                                    string[] str = strAppliedChart.Split('|');
                                    if (str.Length > 1)
                                    {
                                        // The whole unsplit cell text is the charting key, not any
                                        // single part of it.
                                        strChartingKey = m_objDataSet.Tables[4].Rows[row][columnIndex].ToString();
                                        // The fourth part, if present, is the title. For "a|b|c|T"
                                        // the parts are 4, so the title is "T"; with three or
                                        // fewer parts it stays "".
                                        strTitleFromdb = str.Length > 3 ? str[3] : "";
                                        if (d != null)
                                        {
                                            if (strTitleFromdb != "")
                                            {
                                                // strTitle is passed by ref, and its value after
                                                // this call feeds the window name.
                                                d(strTitleFromdb, ref strTitle);
                                            }
                                        }
                                        // If d is null or there is no fourth part, strTitle stays
                                        // "" and the window name is just "FIMMDA ".
                                        strWindowName = "FIMMDA " + strTitle;
                                    }
                                }
                            }

                            else
                            {
                                return;
                            }
                        }
                    }
                    // A double-click in the AnnualisedYieldCurve column never raises a chart, even
                    // when a key was built.
                    if (strColumnName == "AnnualisedYieldCurve")
                    {
                        return;
                    }
                    fireApplychartevent(nMsgType, m_strViewType, strChartingKey, strWindowName);
                }

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Does the same tenor restyling as the annual spreads grid for the zero-coupon spreads
        /// grid, without a 15-year column. It runs on every cell paint and swallows exceptions.
        /// </summary>
        private void m_dgvGridViewZeroCouponSpreads_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs"
                    || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs"
                    )
                {
                    // Underline is added only when the grid font does not already carry it. For
                    // example, a Regular font becomes Underline.
                    FontStyle fsAppChart = m_dgvGridViewZeroCouponSpreads.Font.Style;
                    if (!Convert.ToString(fsAppChart).Contains("Underline"))
                    {
                        fsAppChart = m_dgvGridViewZeroCouponSpreads.Font.Style | FontStyle.Underline;
                    }

                    // The header style stays the grid's own style on both paths of the check
                    // below.
                    FontStyle fsDefault = m_dgvGridViewZeroCouponSpreads.Font.Style;
                    if (!Convert.ToString(fsDefault).Contains("Regular"))
                    {
                        fsDefault = m_dgvGridViewZeroCouponSpreads.Font.Style;
                    }

                    // Only tenor columns present in the current table are touched. Headers stay
                    // plain and cells are underlined, both at size 8.
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("0.5Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["0.5Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["0.5Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("1Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["1Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["1Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("2Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["2Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["2Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("3Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["3Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["3Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("4Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["4Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["4Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("5Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["5Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["5Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }

                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("6Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["6Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["6Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("7Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["7Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["7Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("8Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["8Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["8Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("9Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["9Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["9Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                    if (m_dgvGridViewZeroCouponSpreads.Columns.Contains("10Yr"))
                    {
                        m_dgvGridViewZeroCouponSpreads.Columns["10Yr"].HeaderCell.Style.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsDefault);
                        m_dgvGridViewZeroCouponSpreads.Columns["10Yr"].DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.FontFamily.Name, 8, fsAppChart);
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Builds a money-market chart key from the selected LIBOR matrix cell. Errors are logged
        /// at level 3 under the form's name.
        /// </summary>
        private void m_dgvGridViewLiborMatrix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Int32 nMsgType = m_nMsgType;
                string strInstrumendId = "";
                string strWindowName = "";
                // Only the LIBOR matrix view reacts; other view types ignore the double-click.
                if (ViewType == (short)ViewLIBOR.LIBOR_MATRIX)
                {
                    if (m_dgvGridViewLiborMatrix.SelectedCells.Count > 0)
                    {
                        int nSegmentId = 0;
                        int nFTCode = 0;
                        int nIntrumentType = 0;
                        string strColumnName = "";
                        // Row and column come from the first selected cell, not from the event
                        // arguments.
                        int row = m_dgvGridViewLiborMatrix.SelectedCells[0].RowIndex;
                        int nColumnIndex = m_dgvGridViewLiborMatrix.SelectedCells[0].ColumnIndex;

                        string strInstrumentIdStartDate = "";
                        string strMenuTitle = "";

                        // Each id cell is null-checked, so a missing value leaves that id at 0. A
                        // non-numeric value makes Convert.ToInt32 throw, and the error is logged.
                        if (m_dgvGridViewLiborMatrix.Rows[row].Cells["nSegmentId"].Value != null)
                        {
                            nSegmentId = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[row].Cells["nSegmentId"].Value);
                        }
                        if (m_dgvGridViewLiborMatrix.Rows[row].Cells["nInstrumentType"].Value != null)
                        {
                            nIntrumentType = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[row].Cells["nInstrumentType"].Value);
                        }
                        if (m_dgvGridViewLiborMatrix.Rows[row].Cells["nFTCode"].Value != null)
                        {
                            nFTCode = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[row].Cells["nFTCode"].Value);
                        }

                        // The column name is recorded only when the row has a Category value.
                        // Otherwise it stays "" and the Category check below cannot stop the
                        // request.
                        if (m_dgvGridViewLiborMatrix.Rows[row].Cells["Category"].Value != null)
                        {
                            strColumnName = m_dgvGridViewLiborMatrix.Columns[nColumnIndex].Name.ToString();
                        }
                        if (m_objDataSet.Tables.Count > 0)
                        {

                            // Table 2 is assumed to line up with the grid row for row and column
                            // for column.
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // An empty table cell means there is nothing to chart, so the
                                // handler returns without firing.
                                if (m_objDataSet.Tables[2].Rows[row][nColumnIndex].ToString() != "")
                                {
                                    string strAppliedChart = (string)m_objDataSet.Tables[2].Rows[row][nColumnIndex].ToString();
                                    string[] str = strAppliedChart.Split('|');
                                    // Part 0 is the instrument id with its start date and part 1
                                    // is the menu title. Text with no '|' leaves both the key and
                                    // the window name empty.
                                    if (str.Length > 1)
                                    {
                                        strInstrumentIdStartDate = str[0];
                                        strMenuTitle = str[1];

                                        // For example, segment 5, instrument type 2, FT code 7 and
                                        // a cell "X|1M" give the key "5|2|7|X" and the window name
                                        // "MoneyMkt 1M".
                                        string strAppliedChartKey = nSegmentId + "|" + nIntrumentType + "|" + nFTCode + "|" + strInstrumentIdStartDate;
                                        strInstrumendId = strAppliedChartKey;
                                        strWindowName = "MoneyMkt " + strMenuTitle;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                        // Double-clicking the Category column itself never raises a chart.
                        if (strColumnName == "Category")
                        {
                            return;
                        }

                        // This fires even when the table lookup produced no key, in which case the
                        // id and window name are empty strings.
                        fireApplychartevent(nMsgType, m_strViewType, strInstrumendId, strWindowName);
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_CellContentDoubleClick()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Highlights benchmark rows of the main grid while the FIMMDA traded corporate bonds view
        /// is shown. Errors are logged rather than rethrown.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells report index -1 and are skipped, so only data cells trigger the
                // check.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)")
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // The nested checks make sure there are grid rows and view rows before
                            // the view is indexed.
                            if (m_objDataView.Count > 0)
                            {
                                if (m_objDataView.Table.Rows.Count > 0)
                                {
                                    if (m_objDataView.Table.Columns.Contains("sBenchmarkStatus"))
                                    {
                                        // The grid row index is used directly on m_objDataView, so
                                        // the grid must list rows in the same order as the view.
                                        if (Convert.ToString(m_objDataView[e.RowIndex]["sBenchmarkStatus"]) == "B")
                                        {
                                            // Benchmark rows ("B") are shown in bold green at the
                                            // user's current font size. Non-benchmark rows are not
                                            // reset here. A new Font is made only when the row's font differs.
                                            DataGridViewCellStyle l_objStyle = m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle;
                                            if (l_objStyle.Font == null || l_objStyle.Font.Size != (float)m_nCurrentFont || l_objStyle.Font.Style != (m_dgvGridView.Font.Style | FontStyle.Bold) || l_objStyle.Font.FontFamily.Name != m_dgvGridView.Font.FontFamily.Name)
                                                l_objStyle.Font = new Font(m_dgvGridView.Font.FontFamily,
                                                    m_nCurrentFont, m_dgvGridView.Font.Style | FontStyle.Bold);
                                            // The colour is set on each paint of a benchmark row,
                                            // even when the font was left as it was.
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
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens a calendar dialog at the mouse position and copies the picked date into the
        /// daily-date text box. Errors, including a date text that cannot be parsed, are logged.
        /// </summary>
        private void m_btnDailyDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The dealt-date selection is cleared before each dialog, whatever the outcome.
                m_strSelectedDateDealt = "";

                // When the box already holds a date, any previous calendar is disposed and a new
                // one opens on that date. When the box is empty, an existing calendar is reused as
                // it is.
                if (m_TPTextBoxDailyDate.Text != "")
                {
                    if (m_objFrmCalenderDateDealt != null)
                    {
                        m_objFrmCalenderDateDealt.Dispose();
                    }
                    // Convert.ToDateTime throws on unparseable text, which skips the dialog and
                    // goes straight to the log.
                    m_objFrmCalenderDateDealt = new TickerPlant_UI.CFrmCalender(Convert.ToDateTime(m_TPTextBoxDailyDate.Text));
                }

                // Both branches show the dialog the same way: manual placement at the cursor,
                // topmost, and modal, so the code below runs only after it closes.
                if (m_objFrmCalenderDateDealt != null)
                {
                    ((Form)m_objFrmCalenderDateDealt).Focus();
                    m_objFrmCalenderDateDealt.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderDateDealt.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    m_objFrmCalenderDateDealt.TopMost = true;
                    m_objFrmCalenderDateDealt.ShowDialog();
                }
                else
                {
                    // With no calendar yet, the dialog opens on the last-updated time if one is
                    // known, and otherwise on the calendar's default date.
                    if (m_strLUT != "")
                    {
                        m_objFrmCalenderDateDealt = new TickerPlant_UI.CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalenderDateDealt = new TickerPlant_UI.CFrmCalender();
                    }

                    ((Form)m_objFrmCalenderDateDealt).Focus();
                    m_objFrmCalenderDateDealt.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderDateDealt.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    m_objFrmCalenderDateDealt.TopMost = true;
                    m_objFrmCalenderDateDealt.ShowDialog();
                }

                // The result is read from shared static state after the dialog closes. The flag
                // says a date was picked, and CalenderDate carries it.
                if (frmUIBase.m_bCalenderDate)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        // The picked date becomes the selected to-date and the box text, and the
                        // first-check flag is raised.
                        m_strSelectedToDate = CUIFunctions.CalenderDate;
                        m_bIsDateFirstCheck = true;
                        m_TPTextBoxDailyDate.Text = m_strSelectedToDate;
                    }
                    // The shared flag is reset here so a later dialog on any form does not see a
                    // stale selection.
                    frmUIBase.m_bCalenderDate = false;
                }
                else
                {
                    // When the dialog closed without a pick and a last-updated time exists, the
                    // form is marked as bound.
                    if (m_strLUT != "")
                    {
                        m_bIsBinded = true;
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnDailyDate_Click()", ex.Message, 3);
            }
        }

        #endregion

    }
}
