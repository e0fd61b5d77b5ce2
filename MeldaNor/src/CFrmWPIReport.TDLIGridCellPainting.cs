/*
 * Styles the TDLI report grid while it paints, and saves a column layout for each report type when
 * the user moves a column. The paint handler takes one branch chosen by m_strReportType and, for
 * some reports, by an RBI or IIP selection. Each branch sets fonts and fore colours on cells, row
 * defaults, column defaults or header cells. It never draws anything itself, so the grid's normal
 * painting still runs. Most branches first fill the shared size m_nFontSizePaintingMulti when it
 * is zero and reuse it after that. The display-index handler picks a saved CUIColumnInfo field by
 * report type, fills a new profile from the grid through FillColumnProfile and stores it back in
 * that field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Event Handlers

        /// <summary>
        /// Handling Paint Event of Grid.
        /// </summary>
        private void m_dgvGridViewTDLI_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // This handler runs once for every painted cell, so a branch that loops over rows and
            // columns restyles the whole grid again for each cell that paints.
            try
            {
                // Font styles.
                FontStyle objFontStyleBold = m_dgvGridViewTDLI.Font.Style;
                // Convert.ToString of a FontStyle gives its enum name, such as "Regular" or "Bold,
                // Underline", so this text test checks whether Underline is already set. The
                // result is the grid style with Underline added: a Regular grid font gives
                // Underline alone, and a Bold grid font gives Bold | Underline.
                if (!Convert.ToString(objFontStyleBold).Contains("Underline"))
                {
                    objFontStyleBold = m_dgvGridViewTDLI.Font.Style | FontStyle.Underline;
                }

                // objFontStyleRegular ends up as the grid's own font style on both paths. Header
                // cells styled with it keep the grid's normal look while their column values get
                // the underlined style.
                FontStyle objFontStyleRegular = m_dgvGridViewTDLI.Font.Style;
                if (!Convert.ToString(objFontStyleRegular).Contains("Regular"))
                {
                    objFontStyleRegular = m_dgvGridViewTDLI.Font.Style;
                }

                // These three report types share one branch. Rows whose dataset Flag is "1" get
                // the underlined style on every cell except sMonth. The row being painted turns
                // light blue and bold when its description is "Total".
                if (m_strReportType == "Foreign Tourist Arrivals & Earnings" || m_strReportType == "Import of Edible Oils - SEA" || m_strReportType == "Export of Oilmeals - SEA")
                {
                    // m_nFontSizePaintingMulti is a form-level cache. Once it is nonzero it is not
                    // refreshed here, so a later change to the grid font size does not reach these
                    // cells until the field goes back to zero.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                    }

                    // Grid row n is read against row n of Tables[0], so the grid must show the
                    // table's rows in the same order and number. A grid with more rows than the
                    // table throws here, and the pass ends in the catch block.
                    for (int nLoopCounter = 0; nLoopCounter < m_dgvGridViewTDLI.Rows.Count; nLoopCounter++)
                    {
                        // Bold.
                        if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                        {
                            // Flag is compared as text, so a numeric 1 and the string "1" both
                            // match. DBNull converts to an empty string and leaves the row alone.
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[nLoopCounter]["Flag"]) == "1")
                            {
                                for (int nLoopCounter1 = 0; nLoopCounter1 < m_dgvGridViewTDLI.Columns.Count; nLoopCounter1++)
                                {
                                    // sMonth is skipped so that the month label keeps its normal
                                    // font even on flagged rows.
                                    if (m_dgvGridViewTDLI.Columns[nLoopCounter1].Name != "sMonth")
                                    {
                                        Font objCellFont = m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font;
                                        // The font is replaced only when the cell has none yet or
                                        // differs in style, size or family name. Without this
                                        // check, every paint event would build and assign a new
                                        // Font for each flagged cell. Example: for an Arial 9
                                        // Regular grid the wanted font is Arial 9 Underline, and a
                                        // cell that already holds it is skipped.
                                        if (objCellFont == null || objCellFont.Style != objFontStyleBold || objCellFont.Size != m_nFontSizePaintingMulti || objCellFont.Name != m_dgvGridViewTDLI.Font.FontFamily.Name)
                                        {
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                        }
                                    }
                                }
                            }
                        }
                        // RowIndex is -1 for the column header row, which has no dataset row to
                        // read. This test uses the painted row, not the loop row, so the same
                        // Total check repeats on every pass of the loop.
                        if (e.RowIndex != -1)
                        {
                            // MultiColor
                            if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                            {
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"]) == "Total")
                                {
                                    m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                    // The row font size is m_nCurrentFont when it is nonzero,
                                    // otherwise the grid font size. With m_nCurrentFont at 0 and a
                                    // 9 pt grid, the Total row gets 9 pt with Bold added to the
                                    // grid style. A cell's own Style.Font, such as one set in the
                                    // Flag step, still takes precedence over this row default.
                                    m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily, (m_nCurrentFont == 0 ? m_dgvGridViewTDLI.Font.Size : m_nCurrentFont), m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                }
                            }
                        }
                    }
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    // In this branch the cached size is filled from m_dgvGridViewNSA's font, not
                    // this grid's, whenever the cache is empty.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    // Highligting the value colmns in all rows.
                    for (int nRowIndex = 0; nRowIndex < m_dgvGridViewTDLI.Rows.Count; nRowIndex++)
                    {
                        // changing the font type for the cell values.
                        for (int nCellIndex = 0; nCellIndex < m_dgvGridViewTDLI.Columns.Count; nCellIndex++)
                        {
                            // changing the font type for the cell values to underline and bold.
                            if (m_dgvGridViewTDLI.Columns[nCellIndex].Name == "nIndexValue" || m_dgvGridViewTDLI.Columns[nCellIndex].Name == "%ChngM"
                                || m_dgvGridViewTDLI.Columns[nCellIndex].Name == "nPercentChange")
                            {
                                // The != and == tests on sDescription exclude each other, so each
                                // value cell gets exactly one of the two fonts. A grid without an
                                // sDescription column throws on this lookup, and the pass ends in
                                // the catch block.
                                if (Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) != "Total Exports")
                                {
                                    m_dgvGridViewTDLI.Rows[nRowIndex].Cells[nCellIndex].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                }

                                if (Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) == "Total Exports")
                                {
                                    // On the Total Exports row, the value columns show bold and
                                    // underlined and the whole row turns light blue. Other rows
                                    // show these columns with objFontStyleBold.
                                    m_dgvGridViewTDLI.Rows[nRowIndex].Cells[nCellIndex].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, FontStyle.Bold | FontStyle.Underline);
                                    m_dgvGridViewTDLI.Rows[nRowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                }
                            }
                            else if (m_dgvGridViewTDLI.Columns[nCellIndex].Name == "sDescription" || m_dgvGridViewTDLI.Columns[nCellIndex].Name == "MoAgo" || m_dgvGridViewTDLI.Columns[nCellIndex].Name == "YrAgo")
                            {
                                if (Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) != "Total Exports")
                                {
                                    // Label and prior-period columns stay Regular on ordinary rows
                                    // and become plain Bold on the Total Exports row. Columns not
                                    // named in either test keep whatever font they already had.
                                    m_dgvGridViewTDLI.Rows[nRowIndex].Cells[nCellIndex].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, FontStyle.Regular);
                                }

                                if (Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) == "Total Exports")
                                {
                                    m_dgvGridViewTDLI.Rows[nRowIndex].Cells[nCellIndex].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, FontStyle.Bold);
                                    m_dgvGridViewTDLI.Rows[nRowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                }

                            }
                        }
                    }
                }
                else if (m_strReportType == "Auto Industry Output(SIAM)")
                {
                    // m_bAutoIndustryOutputCellPaintTDLI makes the SIAM styling run once each time
                    // the flag is set, not on every cell paint. The flag is cleared before the
                    // work, so if a column lookup below throws, the styling is not tried again
                    // until the flag is set true again.
                    if (m_bAutoIndustryOutputCellPaintTDLI)
                    {
                        m_bAutoIndustryOutputCellPaintTDLI = false;

                        if (m_nFontSizePaintingMulti == 0)
                        {
                            m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                        }

                        // Column default fonts give every row of the nine production, domestic
                        // sales and export columns the underlined style. These are the value
                        // columns and their month-ago and year-ago percent changes. Cell-level
                        // fonts set below for the last row take precedence over these defaults.
                        m_dgvGridViewTDLI.Columns["Production"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);

                        // This guards the last-row index: with no rows, Rows.Count - 1 would be -1
                        // and the indexer would throw.
                        if (m_dgvGridViewTDLI.Rows.Count > 0)
                        {
                            // A row counts as the total only when it is the last row and its item
                            // cell reads "Grand Total". A Grand Total row in any other position
                            // gets no special style.
                            if (Convert.ToString(m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) == "Grand Total")
                            {
                                // objFontStyleBold | Bold | Underline always yields at least Bold
                                // | Underline, plus any other style the grid font carries.
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_ITEM].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells["Production"].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold | FontStyle.Underline);
                                // The six month-ago and year-ago value cells of the total row get
                                // the grid style plus Bold, without the added underline. This sets
                                // them apart from the underlined percent-change and current-value
                                // cells above.
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                                m_dgvGridViewTDLI.Rows[(m_dgvGridViewTDLI.Rows.Count) - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);

                                // The light blue fore colour goes on the row default, so it
                                // applies to every total-row cell that has no fore colour of its
                                // own.
                                m_dgvGridViewTDLI.Rows[m_dgvGridViewTDLI.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.LightBlue;
                            }
                        }
                    }
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based"))
                {
                    // This REER & NEER branch is chosen by m_strCurrencyRateRBI and fills the
                    // cached size from this grid's font when the cache is empty.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                    }

                    // Rows whose xShowChart reads "1" get the underlined style on every column
                    // except sMonth and sYearAgoDescription. Rows are matched to Tables[0] by the
                    // same index rule as above. The font is assigned again on every paint, without
                    // the change check used in the first branch.
                    for (int nLoopCounter = 0; nLoopCounter < m_dgvGridViewTDLI.Rows.Count; nLoopCounter++)
                    {
                        // Bold.
                        if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[nLoopCounter]["xShowChart"]) == "1")
                            {
                                for (int nLoopCounter1 = 0; nLoopCounter1 < m_dgvGridViewTDLI.Columns.Count; nLoopCounter1++)
                                {
                                    if (m_dgvGridViewTDLI.Columns[nLoopCounter1].Name != "sMonth" && m_dgvGridViewTDLI.Columns[nLoopCounter1].Name != "sYearAgoDescription")
                                    {
                                        m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                    }
                                }
                            }

                        }
                    }

                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_TPComboBoxRBICurrencyRates1.Text == "External Commercial Borrowings")
                {
                    // In this branch External Commercial Borrowings is recognised from the combo
                    // box text, while the REER branch above reads m_strCurrencyRateRBI. If both
                    // conditions held, the REER branch would win because it comes first in the
                    // else-if chain.
                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sBorrowerName"))
                        {
                            // The "Automatic Route Total" row gets light blue text and the grid
                            // style plus Bold. Its size is m_nCurrentFont when nonzero, otherwise
                            // the grid font size.
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sBorrowerName"]) == "Automatic Route Total")
                            {
                                m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily, (m_nCurrentFont == 0 ? m_dgvGridViewTDLI.Font.Size : m_nCurrentFont), m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                            }
                        }
                    }
                }
                else if ((m_strReportType == "India's Index of Industrial Production(IIP)" || m_strReportType == "IIP Core Industry Output") && m_TPComboBoxTypeForIIP.Text == "Yearly")
                {
                    // For the two IIP reports this branch runs only when Yearly is selected. Any
                    // other type falls through to the default branch at the end.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("OneYrBeforePerChg"))
                    {
                        // The header cell keeps the grid's own style while the column's cells take
                        // the underlined style, so only the values stand out.
                        m_dgvGridViewTDLI.Columns["OneYrBeforePerChg"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewTDLI.Columns["OneYrBeforePerChg"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                    }
                }
                else if (m_strReportType == "Indian government's finances")
                {
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        // As in the Gems & Jewellery branch, the cached size comes from
                        // m_dgvGridViewNSA's font when it is zero.
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    // The Contains guard leaves a grid without nIndexValue untouched instead of
                    // throwing on the column lookup.
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewTDLI.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                    }
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                    }

                    // The Total Wireless Subscribers row is found through the painted row's
                    // dataset entry. It gets light blue text and the grid style plus Bold on its
                    // row default.
                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"]) == "Total Wireless Subscribers")
                            {
                                m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewTDLI.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily, (m_nCurrentFont == 0 ? m_dgvGridViewTDLI.Font.Size : m_nCurrentFont), m_dgvGridViewTDLI.Font.Style | FontStyle.Bold);
                            }
                        }
                    }
                    // Rows whose xShowChart converts to true get the nIndexValue, nPercentChange
                    // and %ChngM cells underlined. On the Total Wireless Subscribers row those
                    // cells are bold as well. Other columns are left as they are.
                    for (int nLoopCounter = 0; nLoopCounter < m_dgvGridViewTDLI.Rows.Count; nLoopCounter++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                        {
                            // Convert.ToBoolean needs a bool or a number here, where any nonzero
                            // number is true. A string such as "1", or DBNull, throws, and the
                            // pass ends in the catch block.
                            if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nLoopCounter]["xShowChart"]) == true)
                            {
                                for (int nLoopCounter1 = 0; nLoopCounter1 < m_dgvGridViewTDLI.Columns.Count; nLoopCounter1++)
                                {
                                    if (m_dgvGridViewTDLI.Columns[nLoopCounter1].Name == "nIndexValue") // Telecome Subscribers will have this column highlighted.
                                    {
                                        // The total row is additionally bold.
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nLoopCounter]["sDescription"]) == "Total Wireless Subscribers")
                                        {
                                            // For a Regular grid font the total row's cell becomes
                                            // Bold | Underline, while other shown rows get
                                            // Underline only.
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold);
                                        }
                                        else
                                        {
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                        }
                                    }
                                    else if (m_dgvGridViewTDLI.Columns[nLoopCounter1].Name == "nPercentChange") // Telecome Subscribers will have this column highlighted.
                                    {
                                        // The total row is additionally bold.
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nLoopCounter]["sDescription"]) == "Total Wireless Subscribers")
                                        {
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold);
                                        }
                                        else
                                        {
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                        }
                                    }
                                    else if (m_dgvGridViewTDLI.Columns[nLoopCounter1].Name == "%ChngM")
                                    {
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nLoopCounter]["sDescription"]) == "Total Wireless Subscribers")
                                        {
                                            // As with the two columns above, %ChngM on the total
                                            // row adds Bold to the underlined style.
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold | FontStyle.Bold);
                                        }
                                        else
                                        {
                                            m_dgvGridViewTDLI.Rows[nLoopCounter].Cells[nLoopCounter1].Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This default branch covers every report type not matched above, including
                    // the IIP reports when a type other than Yearly is selected.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewTDLI.Font.Size;
                    }
                    // Each highlighted column is guarded by Contains, so a report may have any
                    // subset of them. Headers keep the grid style and values get the underlined
                    // style.
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewTDLI.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                    {
                        m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewTDLI.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                    }


                    if (m_dgvGridViewTDLI.Columns.Contains("%ChngW"))
                    {
                        m_dgvGridViewTDLI.Columns["%ChngW"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewTDLI.Columns["%ChngW"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                    }

                    // %ChngM is highlighted here only for Indian Foreign Merchandise Trade. Other
                    // reports that reach the default branch leave that column's font unchanged.
                    if (m_strReportType == "Indian Foreign Merchandise Trade")
                    {
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                        {
                            m_dgvGridViewTDLI.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                            m_dgvGridViewTDLI.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridViewTDLI.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleBold);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // The form name, the handler name and the exception message are logged, and the
                // exception goes no further. Painting continues, and the next paint event runs the
                // branch again from the start.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_CellPainting()", objException.Message, (short)ErrorLogType.Error);
            }
        }

        /// <summary>
        /// When ever there is change in display index of any of the
        /// columns in the grid, this method is called.
        /// </summary>
        private void m_dgvGridViewTDLI_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Every branch follows the same three steps. First, m_objColumnInfo is pointed at the
            // report's saved profile. Next, FillColumnProfile fills a fresh CUIColumnInfo from the
            // grid through its ref parameter. Last, that object replaces the report's saved
            // profile, so each report keeps its layout in its own field.
            try
            {
                if (m_strReportType == "Indian government's finances")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultGOI;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultGOI = objCUIColumnInfo;

                }
                else if (m_strReportType == "Gross Domestic Products(GDP)" || m_strReportType == "Foreign Tourist Arrivals & Earnings")
                {
                    // GDP and Foreign Tourist Arrivals & Earnings share m_objColumnInfoDefaultGDP,
                    // so moving a column in either report changes the saved profile used by both.
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultGDP;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultGDP = objCUIColumnInfo;

                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultIFMT;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultIFMT = objCUIColumnInfo;
                }
                else if (m_strReportType == "IIP Core Industry Output")
                {
                    // Only IIP Core Industry Output is listed here. India's Index of Industrial
                    // Production reaches the final else and calls SetDisplayIndex.
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoMulti;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoMulti = objCUIColumnInfo;

                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoFDIEquityInflows;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoFDIEquityInflows = objCUIColumnInfo;

                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && (m_strCurrencyRateRBI == "External Commercial Borrowings" || m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based"))
                {
                    // Here External Commercial Borrowings is matched through m_strCurrencyRateRBI,
                    // not the combo box the paint handler reads. All three RBI selections share
                    // m_objColumnInfoDefaultRBI, and any other RBI selection falls to
                    // SetDisplayIndex.
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultRBI;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultRBI = objCUIColumnInfo;
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultEdibleOilImport;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultEdibleOilImport = objCUIColumnInfo;
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultEdibleOilExport;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultEdibleOilExport = objCUIColumnInfo;
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultTelecomSubscribers;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoDefaultTelecomSubscribers = objCUIColumnInfo;
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                    // The Gems & Jewellery layout is kept in its own field,
                    // m_objColumnInfoIndiaExportOfGemsAndJelellery, separate from every other
                    // report.
                    m_objColumnInfo = m_objColumnInfoIndiaExportOfGemsAndJelellery;
                    FillColumnProfile(m_dgvGridViewTDLI, ref objCUIColumnInfo);
                    m_objColumnInfoIndiaExportOfGemsAndJelellery = objCUIColumnInfo;
                }
                else
                {
                    // Report types without a profile field of their own fall back to
                    // SetDisplayIndex.
                    SetDisplayIndex();
                }
            }
            catch (Exception objException)
            {
                // Any failure while saving the layout is logged with the handler name and does not
                // leave the handler, so the column move itself still stands.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_ColumnDisplayIndexChanged()", objException.Message, (short)ErrorLogType.Error);
            }
        }
    
        #endregion Event Handlers
    }
}
