/*
 * Turns a double-click on a cell of the grid m_dgvGridViewTDLI into a chart request. The handler
 * reads the active report from m_strReportType and finds which data column was hit. It then works
 * out a series key and a chart title, and passes both, with m_nMsgType and m_strViewType, to
 * fireApplychartevent. Depending on the report, the key comes either from the first table of
 * m_objDataSet at the clicked row index or from key columns held in the grid itself. The title is
 * built from the column header, the row's sDescription cell, a description field of the table or a
 * fixed TERMINAL_CHART_TITLE constant. Any exception is logged through CErrorLog and swallowed, so
 * a failed click simply produces no chart.
 */
using System;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Windows.Forms;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Each report branch below is a chain of independent if blocks, one per chartable column.
        /// Every block compares e.ColumnIndex with a different named column's index, so at most one
        /// block fires per click. Each block calls Columns.Contains before reading
        /// Columns[name].Index, because the name indexer of a DataGridViewColumnCollection returns
        /// null for an absent name and reading Index from it would throw.
        /// </summary>
        private void m_dgvGridViewTDLI_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The guard covers the whole body. A key column missing from the grid, a DataSet with
            // fewer rows than the grid or a column-name typo all end in the catch at the bottom
            // instead of reaching the UI thread's unhandled-exception path.
            try
            {
                // These two report types have no chartable cells. They leave before anything else
                // runs, so m_bFlag keeps its previous value for them.
                if (m_strReportType == "Import of Edible Oils - SEA"
                    || m_strReportType == "Export of Oilmeals - SEA")
                    return;

                // For every other report, m_bFlag is cleared on each double-click, including
                // clicks on the header row or on an empty cell that return a moment later without
                // charting.
                m_bFlag = false;
                // The title starts empty. In any block that does not assign it, for example
                // Telecom or merchandise trade without an sDescription column, or a SIAM symbol
                // without an @, the chart event still fires with this empty title.
                string sChartTitle = "";

                // e.RowIndex is -1 when the column header is double-clicked. Only data rows can be
                // charted, so header clicks skip every branch and the method ends quietly.
                if (e.RowIndex != -1)
                {
                    // Convert.ToString(object) returns an empty string for both null and DBNull.
                    // Blank cells of either kind therefore stop the handler here, before any key
                    // lookup.
                    if (Convert.ToString(m_dgvGridViewTDLI[e.ColumnIndex, e.RowIndex].Value) == "")
                        return;

                    // Foreign tourist report. Six columns chart: arrivals and earnings values plus
                    // their monthly (M) and yearly (Y) percent changes. Each charts only when the
                    // DataSet row's Flag is "1". The key comes from the table column named after
                    // the clicked column with Key appended, e.g. FTAValue gives FTAValueKey. The
                    // title is the clicked column's header text.
                    if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                    {
                        if (m_dgvGridViewTDLI.Columns.Contains("FTAValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FTAValue"].Index)
                            {
                                // This lookup, like the others that use
                                // Tables[0].Rows[e.RowIndex], needs grid row n to show table row
                                // n. The flag and key are taken by position, not matched by
                                // content.
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    // Flag is compared as text. A numeric 1 also converts to "1",
                                    // while 0, DBNull or any other value suppresses the chart for
                                    // this row silently.
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FTAValueKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // Earnings value column: same flag gate, key from FEEValueKey, title from
                        // the FEEValue column header.
                        if (m_dgvGridViewTDLI.Columns.Contains("FEEValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FEEValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FEEValueKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // Monthly change of arrivals. The key column FTAPercentChngMKey is the
                        // column name plus Key, following the rule above.
                        if (m_dgvGridViewTDLI.Columns.Contains("FTAPercentChngM"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FTAPercentChngM"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FTAPercentChngMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // Yearly change of arrivals, charted from FTAPercentChngYKey under the
                        // same Flag gate.
                        if (m_dgvGridViewTDLI.Columns.Contains("FTAPercentChngY"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FTAPercentChngY"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FTAPercentChngYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // Monthly change of earnings, charted from FEEPercentChngMKey.
                        if (m_dgvGridViewTDLI.Columns.Contains("FEEPercentChngM"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FEEPercentChngM"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FEEPercentChngMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // Yearly change of earnings, the last of the six tourist blocks; key from
                        // FEEPercentChngYKey.
                        if (m_dgvGridViewTDLI.Columns.Contains("FEEPercentChngY"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["FEEPercentChngY"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Flag"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Flag"]) == "1")
                                    {
                                        sChartTitle = m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["FEEPercentChngYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                    }
                    else if (m_strReportType == "India Exports of Gems & Jewellery")
                    {
                        // Gems and jewellery report. Keys come from the DataSet row, and only the
                        // existence of the key column is checked; no flag gates the chart. The
                        // title is the grid row's sDescription cell plus a suffix naming the
                        // measure.
                        sChartTitle = "";
                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("KeyForIndex"))
                                {
                                    // The sDescription cell is read by name without a Contains
                                    // test, so this report's grid must carry that column. For a
                                    // description X the title becomes "X - Value".
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells["sDescription"].Value) + " - Value";
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["KeyForIndex"]), sChartTitle);
                                }
                            }
                        }
                        // Year-on-year change charts the table's plain Key column, with the title
                        // suffix " - Chg YoY(%)".
                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells["sDescription"].Value) + " - Chg YoY(%)";
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Key"]), sChartTitle);
                                }
                            }
                        }
                        // Month-on-month change. The grid column is literally named "%ChngM" and
                        // charts the table's KeyForMonth.
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("KeyForMonth"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells["sDescription"].Value) + " - Chg MoM(%)";
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["KeyForMonth"]), sChartTitle);
                                }
                            }
                        }
                    }
                    else if (m_strReportType == "Auto Industry Output(SIAM)")
                    {
                        // Auto output report. Each chartable column has a paired symbol column in
                        // the grid whose text packs the series key and a title prefix as
                        // key@prefix. Nine blocks cover production, domestic sales and exports,
                        // each for the value, the month-ago change and the year-ago change. The
                        // clicked column's block chooses which symbol column to read.
                        if (m_dgvGridViewTDLI.Columns.Contains("Production"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["Production"].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                // The symbol is read from the production symbol column of the
                                // clicked row. Convert.ToString maps a null or DBNull cell to an
                                // empty string, so sSymbol is never null when Contains runs.
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Value);
                                // Split with StringSplitOptions.None keeps empty parts. "K@P"
                                // gives ["K","P"], "@P" gives ["","P"], and "K@P@Q" gives three
                                // parts, of which only the first two are used.
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                // Without an @ the array stays null, so the key and title keep
                                // their empty values. Length > 1 always holds once the text
                                // contains an @, since splitting on it yields at least two parts.
                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    // Worked example: symbol "K@P " with item cell "Cars" gives
                                    // key "K" and title "P Cars - Value". The prefix is joined
                                    // straight to the item text, so any space between them must
                                    // already be in the prefix.
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                    sSymbolKey = arrSymbol[0];
                                }
                                // The call sits outside the parse test, so it runs even when no
                                // key was parsed, passing an empty key and title.
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Domestic sales value column. It differs from the production block only
                        // in the symbol column it reads.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Exports value column, read through the export symbol column; same
                        // key@prefix parsing and " - Value" suffix.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // The three month-ago change blocks append "- Chg MoM(%)" directly after
                        // the item text, with no space before the dash, unlike the " - Value"
                        // suffix of the value blocks.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    // Example: symbol "K@P " and item "Cars" give the title "P
                                    // Cars- Chg MoM(%)" and key "K".
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Month-ago change of domestic sales, using its own symbol column for the
                        // key and prefix.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Month-ago change of exports; the last month-based SIAM block.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // The three year-ago change blocks follow the same parsing and end the
                        // title with "- Chg YoY(%)".
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    // Example: symbol "K@P " and item "Cars" give "P Cars- Chg
                                    // YoY(%)".
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Year-ago change of domestic sales, keyed from the domestic-sales year
                        // symbol column.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                        // Year-ago change of exports, the final SIAM block.
                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Index)
                            {
                                string[] arrSymbol = null;
                                string sSymbolKey = "";
                                string sSymbol = Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                if (sSymbol.Contains("@"))
                                    arrSymbol = sSymbol.Split(new string[] { "@" }, StringSplitOptions.None);

                                if (arrSymbol != null && arrSymbol.Length > 1)
                                {
                                    sChartTitle = arrSymbol[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                    sSymbolKey = arrSymbol[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, sSymbolKey, sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "Reserve Bank of India(RBI)"
                        && (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based"))
                    {
                        // RBI report, but only for the two REER and NEER currency views. Other RBI
                        // selections fail this test and fall through to the generic branch at the
                        // end. Ten blocks cover the REER and NEER values, their M and Y changes,
                        // and the REERExport and NEERExport values with their Y changes. Each is
                        // gated by the table's xShowChart being "1", and each key column is the
                        // clicked name with Value replaced by Key, e.g. REERMValue gives REERMKey.
                        if (m_dgvGridViewTDLI.Columns.Contains("REERValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["REERValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    // The gate text must be exactly "1". DBNull converts to an
                                    // empty string, so a row without the flag never charts.
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // Base value columns use only the row's description field
                                        // from the table as the title, with no header appended.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sREERDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["REERKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("REERMValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["REERMValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // Change columns append a dash and the clicked column's
                                        // header. Description D with header H gives the title
                                        // "D-H", with no spaces around the dash.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sREERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["REERMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("REERYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["REERYValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sREERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["REERYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // NEER blocks mirror the REER ones but take their description from
                        // sNEERDescription.
                        if (m_dgvGridViewTDLI.Columns.Contains("NEERValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["NEERValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sNEERDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["NEERKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("NEERMValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["NEERMValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // NEER monthly change: title is the NEER description, a
                                        // dash and the header; key from NEERMKey.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["NEERMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("NEERYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["NEERYValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // NEER yearly change, keyed from NEERYKey under the same
                                        // xShowChart gate.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["NEERYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // The export group has a value and a Y change for each index but no
                        // monthly column. Its titles come from the sREERExportDescription and
                        // sNEERExportDescription fields.
                        if (m_dgvGridViewTDLI.Columns.Contains("REERExportValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["REERExportValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sREERExportDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["REERExportKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("REERExportYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["REERExportYValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sREERExportDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["REERExportYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // NEER export value column: title is the bare sNEERExportDescription, key
                        // from NEERExportKey.
                        if (m_dgvGridViewTDLI.Columns.Contains("NEERExportValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["NEERExportValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sNEERExportDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["NEERExportKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // NEER export yearly change: description, dash and header; this is the
                        // last RBI block.
                        if (m_dgvGridViewTDLI.Columns.Contains("NEERExportYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["NEERExportYValue"].Index)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sNEERExportDescription"]) + "-" + m_dgvGridViewTDLI.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["NEERExportYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                    }
                    else if ((m_strReportType == "India's Index of Industrial Production(IIP)"
                        || m_strReportType == "IIP Core Industry Output") && m_TPComboBoxTypeForIIP.Text == "Yearly")
                    {
                        // IIP and core-industry reports, only while the IIP combo box text is
                        // "Yearly". With any other selection these reports reach the generic
                        // branch instead. In the yearly view, only the OneYrBeforePerChg column
                        // charts.
                        if (m_dgvGridViewTDLI.Columns.Contains("OneYrBeforePerChg"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["OneYrBeforePerChg"].Index)
                            {
                                // With an sDescription column the title is "<description> -
                                // ChgYoY(%)". Without one it falls back to the
                                // TERMINAL_CHART_TITLE_PERCENT constant.
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                                else
                                    sChartTitle = TERMINAL_CHART_TITLE_PERCENT;

                                // The key is taken from the grid's own Key column in the clicked
                                // row, not from the DataSet, so this grid must contain a column
                                // named Key.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "Telecom Subscribers in India")
                    {
                        // Telecom report. Keys come from the grid: KeyForIndex for the index
                        // value, Key for the yearly change and KeyForMonth for the monthly change.
                        // If sDescription is absent no fallback is assigned, so the title stays
                        // empty.
                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                            {
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                {
                                    // For description X the index title reads "X - IndexValue".
                                    // The separator is a space, dash and space, unlike the RBI
                                    // change titles.
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - IndexValue";
                                }

                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForIndex", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                            {
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                                }

                                // The yearly change charts the grid's Key column; the title ends
                                // in " - ChgYoY(%)" when a description exists.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                            {
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                                }

                                // The monthly change charts the grid's KeyForMonth column.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "Indian government's finances")
                    {
                        // Government finances report. Only the index value column charts. The
                        // title is the bare description without a suffix, and the key comes from
                        // the grid's Key column rather than KeyForIndex, unlike the generic branch
                        // below.
                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                            {
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value);
                                }

                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else
                    {
                        // Generic branch for every report not matched above, including RBI views
                        // other than REER/NEER and IIP reports outside the Yearly view.
                        // nIndexValue charts via KeyForIndex and nPercentChange via Key. One
                        // further change column, chosen by report, charts via KeyForMonth.
                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                            {
                                if (m_strReportType == "Gross Domestic Products(GDP)")
                                {
                                    // GDP index titles end in " - SectorValue", or use
                                    // TERMINAL_CHART_TITLE_SECTOR when the grid has no description
                                    // column.
                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                        sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - SectorValue";
                                    else
                                        sChartTitle = TERMINAL_CHART_TITLE_SECTOR;
                                }
                                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                                {
                                    // Merchandise trade index titles carry no suffix. With no
                                    // sDescription column no fallback constant is assigned and the
                                    // title stays empty.
                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                    {
                                        // Trim() first removes surrounding whitespace, then
                                        // Trim('-') strips dashes only at the two ends. "-
                                        // Exports" becomes " Exports", with the inner space kept.
                                        // "Crude - Oil" passes the Contains test but comes out
                                        // unchanged, because its dash is interior.
                                        if (Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Contains("-"))
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Trim().Trim('-');
                                        else
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value);
                                    }
                                }
                                else
                                {
                                    // All other reports: the same dash trimming, then " -
                                    // IndexValue" is appended. TERMINAL_CHART_TITLE_INDEX is used
                                    // when the grid lacks a description column.
                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                    {
                                        if (Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Contains("-"))
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                        else
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - IndexValue";
                                    }
                                    else
                                        sChartTitle = TERMINAL_CHART_TITLE_INDEX;
                                }

                                // All three title paths share one key: the grid's KeyForIndex cell
                                // in the clicked row.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForIndex", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                            {
                                // Year-on-year titles use the same dash trimming with " -
                                // ChgYoY(%)". For example, " -Steel " trims to "Steel" and yields
                                // "Steel - ChgYoY(%)".
                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                {
                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Contains("-"))
                                        sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                    else
                                        sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                                }
                                else
                                    sChartTitle = TERMINAL_CHART_TITLE_PERCENT;

                                // The percent-change column charts the grid's Key cell for every
                                // report in this branch.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        // The third chartable column depends on the report. Merchandise trade uses
                        // the monthly column %ChngM; every other report in this branch uses %ChngW
                        // instead.
                        if (m_strReportType == "Indian Foreign Merchandise Trade")
                        {
                            if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                            {
                                if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                                {
                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                    {
                                        // Merchandise monthly titles get the dash trimming and " -
                                        // ChgMoM(%)", or TERMINAL_CHART_TITLE_MONTH without a
                                        // description column.
                                        if (Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Contains("-"))
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                        else
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                                    }
                                    else
                                        sChartTitle = TERMINAL_CHART_TITLE_MONTH;

                                    // The key is the grid's KeyForMonth cell in the clicked row.
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", e.RowIndex].Value), sChartTitle);
                                }
                            }
                        }
                        else
                        {
                            // %ChngW also charts KeyForMonth. Only the title wording changes with
                            // the report, while the key column stays the same.
                            if (m_dgvGridViewTDLI.Columns.Contains("%ChngW"))
                            {
                                if (e.ColumnIndex == m_dgvGridViewTDLI.Columns["%ChngW"].Index)
                                {
                                    // GDP labels this column as a quarter-on-quarter change,
                                    // falling back to TERMINAL_CHART_TITLE_QUATER. Other reports
                                    // label it month on month and fall back to
                                    // TERMINAL_CHART_TITLE_MONTH. No dash trimming is applied
                                    // here.
                                    if (m_strReportType == "Gross Domestic Products(GDP)")
                                    {
                                        if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgQoQ(%)";
                                        else
                                            sChartTitle = TERMINAL_CHART_TITLE_QUATER;
                                    }
                                    else
                                    {
                                        if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                            sChartTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                                        else
                                            sChartTitle = TERMINAL_CHART_TITLE_MONTH;
                                    }

                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", e.RowIndex].Value), sChartTitle);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the exception message, at MSG_CRITICAL, under the form name and the
                // handler's name. Nothing is rethrown, so no chart event follows the failure point
                // for this click, and the next double-click starts fresh.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_CellDoubleClick()", ex.Message, (short)MESSAGE.MSG_CRITICAL);
            }
        }
    }
}
