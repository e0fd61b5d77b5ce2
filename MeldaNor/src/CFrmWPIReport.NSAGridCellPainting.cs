/*
 * Applies report-specific fonts and colours to the NSA grid while it paints, and saves its column
 * layout when a column is moved. The painting handler picks one branch by m_strReportType, and for
 * some reports by a sub-type string or combo text. It caches a base font size in
 * m_nFontSizePaintingMulti, then sets fonts on cells, rows, columns or header cells, and gives
 * total rows a light blue foreground and bold text. Which rows qualify is read either from grid
 * cell values or from m_objDataSet tables, matched to grid rows by index. The column handler
 * rebuilds the stored column profile field for the same report types through FillColumnProfile and
 * falls back to SetDisplayIndex for the rest, and both handlers log any exception through
 * CErrorLog and return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using System.Net.Mail;
using System.Linq;


namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Runs for each cell the grid paints, including header cells where e.RowIndex is -1. It
        /// draws nothing itself: it only changes styles and leaves e unhandled, so the grid draws
        /// the cell normally. Several branches walk every row and column on each call instead of
        /// only the cell in e, so the same style work repeats for each painted cell. DataGridView
        /// puts a cell's own Style above its row's DefaultCellStyle, which sits above the column's
        /// DefaultCellStyle, so a cell font set here wins over any row or column font.
        /// </summary>
        private void m_dgvGridViewNSA_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // objFontStyle becomes the grid font's style with Underline added. FontStyle is a
                // flags enum whose ToString lists the set flags, so a Bold grid gives "Bold" and
                // the result is Bold | Underline, while a style already reading "Bold, Underline"
                // is kept as it is. This is the underlined style used for value cells in most
                // branches.
                FontStyle objFontStyle = m_dgvGridViewNSA.Font.Style;
                if (!Convert.ToString(objFontStyle).Contains("Underline"))
                {
                    objFontStyle = m_dgvGridViewNSA.Font.Style | FontStyle.Underline;
                }

                // objFontStyleRegular ends up as the grid font's own style. Branches use it for
                // header cells, so headers keep the grid's look while the values in their columns
                // are underlined.
                FontStyle objFontStyleRegular = m_dgvGridViewNSA.Font.Style;
                if (!Convert.ToString(objFontStyleRegular).Contains("Regular"))
                {
                    objFontStyleRegular = m_dgvGridViewNSA.Font.Style;
                }

                // Both SEA reports share one path. Rows whose Flag column in Tables[0] equals "1"
                // get the underlined font on every column except sMonth, and a painted row whose
                // sDescription in Tables[1] is "Total" is coloured and made bold.
                if (m_strReportType == "Import of Edible Oils - SEA" || m_strReportType == "Export of Oilmeals - SEA")
                {
                    int nRowIndex1;
                    int nRowIndex2;

                    // m_nFontSizePaintingMulti is filled from the grid font only while it is still
                    // zero, so a size already stored in the field is kept and reused by every
                    // branch. With the field empty and a grid font of size 9, every font built
                    // below has size 9.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    for (nRowIndex1 = 0; nRowIndex1 < m_dgvGridViewNSA.Rows.Count; nRowIndex1++)
                    {
                        // Grid row nRowIndex1 is read against Tables[0] row nRowIndex1, so the
                        // table rows must be in the same order as the grid rows. If the grid has
                        // more rows than the table, the indexer throws and the catch below logs
                        // it, which ends the styling for this paint.
                        if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex1]["Flag"]) == "1")
                            {
                                for (nRowIndex2 = 0; nRowIndex2 < m_dgvGridViewNSA.Columns.Count; nRowIndex2++)
                                {
                                    if (m_dgvGridViewNSA.Columns[nRowIndex2].Name != "sMonth")
                                    {
                                        Font objCellFont = m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font;
                                        // A new Font is assigned only when the cell has none or
                                        // when its style, size or family name differs, so repeated
                                        // paints leave already styled cells alone. With a Regular
                                        // grid font of size 9, a cell that already holds an
                                        // Underline size-9 font in the grid family is skipped.
                                        if (objCellFont == null || objCellFont.Style != objFontStyle || objCellFont.Size != m_nFontSizePaintingMulti || objCellFont.Name != m_dgvGridViewNSA.Font.FontFamily.Name)
                                        {
                                            m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                                        }
                                    }
                                }
                            }
                        }

                        // This check uses the painted cell's row, not nRowIndex1, and it sits
                        // inside the row loop, so it runs once per grid row for the same
                        // e.RowIndex. The value -1 marks the column header row and is skipped,
                        // since it is not a valid table row index.
                        if (e.RowIndex != -1)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("sDescription"))
                            {
                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["sDescription"]) == "Total")
                                {
                                    m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                    // The row size is m_nCurrentFont when that is non-zero, else
                                    // the grid font size, so with m_nCurrentFont 0 and a grid size
                                    // of 9 the Total row becomes bold at 9. Cells that were given
                                    // their own Style.Font above keep that font, because a cell
                                    // style overrides the row default.
                                    m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridViewNSA.Font.Size : m_nCurrentFont, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                                }
                            }
                        }
                    }
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    // The Gems and Jewellery path reads sDescription straight from the grid cells
                    // rather than from the data set, so the grid needs a column named
                    // sDescription. Value columns nIndexValue, %ChngM and nPercentChange are
                    // underlined, and the text columns sDescription, MoAgo and YrAgo are regular.
                    int nRowIndex1;
                    int nRowIndex2;

                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    for (nRowIndex1 = 0; nRowIndex1 < m_dgvGridViewNSA.Rows.Count; nRowIndex1++)
                    {
                        for (nRowIndex2 = 0; nRowIndex2 < m_dgvGridViewNSA.Columns.Count; nRowIndex2++)
                        {
                            if (m_dgvGridViewNSA.Columns[nRowIndex2].Name == "nIndexValue" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "%ChngM" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "nPercentChange")
                            {
                                // The two tests on "Total Exports" are exact opposites, so each
                                // value cell gets exactly one font: the underlined grid style on
                                // ordinary rows, or Bold | Underline on the total row.
                                if (Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex1].Cells["sDescription"].Value) != "Total Exports")
                                {
                                    m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                                }

                                if (Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex1].Cells["sDescription"].Value) == "Total Exports")
                                {
                                    // The total row's style is built from Bold and Underline
                                    // alone, not from objFontStyle, so any other flag in the grid
                                    // font, such as Italic, is dropped for these cells. The row's
                                    // foreground is also set to light blue.
                                    m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti,  FontStyle.Bold | FontStyle.Underline);
                                    m_dgvGridViewNSA.Rows[nRowIndex1].DefaultCellStyle.ForeColor = Color.LightBlue;
                                }
                            }
                            else if (m_dgvGridViewNSA.Columns[nRowIndex2].Name == "sDescription" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "MoAgo" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "YrAgo")
                            {
                                if (Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex1].Cells["sDescription"].Value) != "Total Exports")
                                {
                                    // Text columns on ordinary rows are forced to Regular rather
                                    // than to the grid style, and on the Total Exports row they
                                    // get Bold only, with no underline.
                                    m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, FontStyle.Regular);
                                }

                                if (Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex1].Cells["sDescription"].Value) == "Total Exports")
                                {
                                    m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, FontStyle.Bold);
                                    m_dgvGridViewNSA.Rows[nRowIndex1].DefaultCellStyle.ForeColor = Color.LightBlue;
                                }
                            }
                        }
                    }
                }
                else if (m_strReportType ==  "Auto Industry Output(SIAM)")
                {
                    // The SIAM path runs only while m_bAutoIndustryOutputCellPaintNSA is true, and
                    // it clears the flag first. The column and Grand Total styling is therefore
                    // applied once, on the first cell painted after the flag is set, and later
                    // paints skip the whole branch.
                    if (m_bAutoIndustryOutputCellPaintNSA)
                    {
                        m_bAutoIndustryOutputCellPaintNSA = false;
                        if (m_nFontSizePaintingMulti == 0)
                        {
                            m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                        }
                        // Production, domestic sales and exports each have a value column plus
                        // month-ago and year-ago percent-change columns. All nine get the
                        // underlined font through their column DefaultCellStyle, which any cell
                        // without its own font inherits. Each named column must exist in the grid;
                        // otherwise the indexer throws and the catch logs it, with the flag
                        // already cleared.
                        m_dgvGridViewNSA.Columns["Production"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);

                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);

                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);

                        // Only the last grid row is examined. The Grand Total styling applies only
                        // when its item cell reads exactly "Grand Total", and an empty grid skips
                        // it.
                        if (m_dgvGridViewNSA.Rows.Count > 0)
                        {
                            if (Convert.ToString(m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) == "Grand Total")
                            {
                                // On the Grand Total row, the item cell and the nine underlined
                                // columns get cell fonts that add Bold and Underline to
                                // objFontStyle, overriding the column defaults set above.
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_ITEM].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells["Production"].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);

                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);

                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold | FontStyle.Underline);


                                // On the Grand Total row, the month-ago and year-ago absolute
                                // columns get Bold without Underline, built from the grid's own
                                // style, since this path does not underline those columns.
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);

                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);

                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].Cells[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);

                                // The light blue foreground goes on the row default, so it reaches
                                // every cell of the row that has no foreground colour of its own.
                                m_dgvGridViewNSA.Rows[m_dgvGridViewNSA.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.LightBlue;
                            }
                        }
                    }
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" && m_strSubReport == "Monthly")
                {
                    // The monthly 36-currency REER and NEER path marks rows whose xShowChart
                    // column in Tables[2] equals "1" and underlines every column of those rows
                    // except sMonth. Unlike the SEA path, it assigns a new Font on every pass
                    // without comparing the existing one. Tables[2] rows must line up with grid
                    // rows by index.
                    int nRowIndex1;
                    int nRowIndex2;

                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    for (nRowIndex1 = 0; nRowIndex1 < m_dgvGridViewNSA.Rows.Count; nRowIndex1++)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex1]["xShowChart"]) == "1")
                            {
                                for (nRowIndex2 = 0; nRowIndex2 < m_dgvGridViewNSA.Columns.Count; nRowIndex2++)
                                {
                                    if (m_dgvGridViewNSA.Columns[nRowIndex2].Name != "sMonth")
                                    {
                                        m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_TPComboBoxRBICurrencyRates1.Text == "External Commercial Borrowings")//row color for totals
                {
                    // The External Commercial Borrowings path decides by the combo box text rather
                    // than by m_strCurrencyRateRBI, and it is reached only when the monthly REER
                    // and NEER condition above is false. A painted row whose sBorrowerName in
                    // Tables[1] is "Approval Route Total" or "Grand Total" gets a light blue, bold
                    // default style, sized as for the SEA totals.
                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("sBorrowerName"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["sBorrowerName"]) == "Approval Route Total")
                            {
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridViewNSA.Font.Size : m_nCurrentFont, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                            }
                        }

                        // The column check is repeated here, but the two sBorrowerName values
                        // exclude each other, so at most one of the two blocks restyles a given
                        // row.
                        if (m_objDataSet.Tables[1].Columns.Contains("sBorrowerName"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["sBorrowerName"]) == "Grand Total")
                            {
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridViewNSA.Font.Size : m_nCurrentFont, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                            }
                        }
                    }
                }
                else if ((m_strReportType == "India's Index of Industrial Production(IIP)" || m_strReportType == "IIP Core Industry Output") && m_TPComboBoxTypeForIIP.Text == "Yearly")
                {
                    // For yearly IIP and IIP Core Industry Output, only the OneYrBeforePerChg
                    // column is styled: its header keeps the grid style and its values are
                    // underlined. The Contains check lets the branch pass silently when that
                    // column is absent.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("OneYrBeforePerChg"))
                    {
                        m_dgvGridViewNSA.Columns["OneYrBeforePerChg"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["OneYrBeforePerChg"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }
                }
                else if (m_strReportType == "Indian government's finances")
                {
                    // This follows the same header and value pattern as the IIP path, applied to
                    // the nYearBE column.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("nYearBE"))
                    {
                        m_dgvGridViewNSA.Columns["nYearBE"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["nYearBE"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)")
                {
                    // The same pattern again, applied to the 1YrBeforeColumn column.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn"))
                    {
                        m_dgvGridViewNSA.Columns["1YrBeforeColumn"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["1YrBeforeColumn"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    // The telecom path first colours and bolds a painted row whose sDescription in
                    // Tables[1] is "Total Wireline Subscribers" or "Total Telecom Subscribers". It
                    // then walks all rows to set the value-column fonts.
                    int nRowIndex1;
                    int nRowIndex2;

                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    if (e.RowIndex != -1)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("sDescription"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["sDescription"]) == "Total Wireline Subscribers")
                            {
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridViewNSA.Font.Size : m_nCurrentFont, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                            }

                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["sDescription"]) == "Total Telecom Subscribers")
                            {
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_dgvGridViewNSA.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridViewNSA.Font.Size : m_nCurrentFont, m_dgvGridViewNSA.Font.Style | FontStyle.Bold);
                            }
                        }
                    }

                    // Rows are chosen by passing xShowChart in Tables[1] through
                    // Convert.ToBoolean, so that column must hold values convertible to Boolean. A
                    // DBNull value, or a string other than True or False, throws, and the catch
                    // logs it. Tables[1] also needs an sDescription column and rows that match the
                    // grid by index.
                    for (nRowIndex1 = 0; nRowIndex1 < m_dgvGridViewNSA.Rows.Count; nRowIndex1++)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("xShowChart"))
                        {
                            if (Convert.ToBoolean(m_objDataSet.Tables[1].Rows[nRowIndex1]["xShowChart"]) == true)
                            {
                                for (nRowIndex2 = 0; nRowIndex2 < m_dgvGridViewNSA.Columns.Count; nRowIndex2++)
                                {
                                    if (m_dgvGridViewNSA.Columns[nRowIndex2].Name == "nIndexValue" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "nPercentChange" || m_dgvGridViewNSA.Columns[nRowIndex2].Name == "%ChngM")
                                    {
                                        // Within the chosen rows, the value columns of the Total
                                        // Wireline Subscribers row get Bold added to the
                                        // underlined style, and all other chosen rows get the
                                        // plain underlined style. Total Telecom Subscribers is not
                                        // singled out here.
                                        if (Convert.ToString(m_objDataSet.Tables[1].Rows[nRowIndex1]["sDescription"]) == "Total Wireline Subscribers")
                                        {
                                            m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle | FontStyle.Bold);
                                        }
                                        else
                                        {
                                            m_dgvGridViewNSA.Rows[nRowIndex1].Cells[nRowIndex2].Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Every other report falls here. Each of nIndexValue, nPercentChange and
                    // %ChngW that exists in the grid gets a header in the grid style and
                    // underlined values through the column default.
                    if (m_nFontSizePaintingMulti == 0)
                    {
                        m_nFontSizePaintingMulti = m_dgvGridViewNSA.Font.Size;
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                    {
                        m_dgvGridViewNSA.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                    {
                        m_dgvGridViewNSA.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("%ChngW"))
                    {
                        m_dgvGridViewNSA.Columns["%ChngW"].HeaderCell.Style.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyleRegular);
                        m_dgvGridViewNSA.Columns["%ChngW"].DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.FontFamily.Name, m_nFontSizePaintingMulti, objFontStyle);
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception, such as a missing column or a data set row index past the table's
                // end, is logged with the form name and handler name and then swallowed. Painting
                // goes on with whatever styles were already set.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_CellPainting()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Runs when a column's display index changes. For the listed report types it rebuilds that
        /// report's stored column profile from the grid's current layout; other reports go to
        /// SetDisplayIndex instead.
        /// </summary>
        private void m_dgvGridViewNSA_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Each branch follows the same order. It creates an empty CUIColumnInfo, points
                // m_objColumnInfo at the report's stored profile, lets FillColumnProfile fill the
                // new object from m_dgvGridViewNSA through the ref argument, then stores that
                // object back in the same field. Because m_objColumnInfo is set before the call,
                // any read of it during FillColumnProfile sees the previous profile.
                CUIColumnInfo objColumnInfo;
                if (m_strReportType == "Indian government's finances")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoGOICalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoGOICalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)" || m_strReportType == "Foreign Tourist Arrivals & Earnings")
                {
                    // GDP and Foreign Tourist Arrivals & Earnings share one stored profile, so a
                    // column move in either report changes the layout saved for both.
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoGDPCalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoGDPCalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoIFMTCalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoIFMTCalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "IIP Core Industry Output")
                {
                    // IIP Core Industry Output and the 36-currency REER and NEER report both read
                    // and write m_objColumnInfoMulti, so they share one saved layout.
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoMulti;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoMulti = objColumnInfo;
                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoFDIIntlBestPractices;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoFDIIntlBestPractices = objColumnInfo;
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "External Commercial Borrowings")
                {
                    // Unlike the painting handler, this test reads m_strCurrencyRateRBI rather
                    // than the combo text to detect External Commercial Borrowings.
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoDefaultRBI;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoDefaultRBI = objColumnInfo;
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "REER & NEER – 36 Currency based")
                {
                    // This branch matches the 36-currency REER and NEER sub-report in any period,
                    // whereas the painting handler styles it only for Monthly.
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoMulti;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoMulti = objColumnInfo;
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    // The two SEA reports are styled together when painting, but here they keep
                    // separate stored profiles.
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoEdibleOilImportCalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoEdibleOilImportCalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoEdibleOilExportCalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoEdibleOilExportCalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoTelecomSubscribersCalculatedGrid;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoTelecomSubscribersCalculatedGrid = objColumnInfo;
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    objColumnInfo = new CUIColumnInfo();
                    m_objColumnInfo = m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative;
                    FillColumnProfile(m_dgvGridViewNSA, ref objColumnInfo);
                    m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative = objColumnInfo;
                }
                else
                {
                    // Report types not listed above take this path, including Auto Industry
                    // Output(SIAM) and India's Index of Industrial Production(IIP).
                    SetDisplayIndex();
                }
            }
            catch (Exception objException)
            {
                // Exceptions from FillColumnProfile or SetDisplayIndex are logged under this
                // handler's name and swallowed. Because the store-back step is then skipped, the
                // report's profile field keeps its earlier value, though m_objColumnInfo has
                // already been repointed.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_ColumnDisplayIndexChanged()", objException.Message, 3);
            }
        }
    }
}
