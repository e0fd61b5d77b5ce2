/*
 * Turns a double-click on a cell of the NSA grid into a call to fireApplychartevent with
 * m_nMsgType, m_strViewType, a series key and a title. The handler first drops header-row clicks,
 * empty cells and the two SEA reports. It then picks one branch by m_strReportType, and for the
 * two IIP reports also by the text of m_TPComboBoxTypeForIIP. Inside a branch the clicked column
 * index is compared with the index of each chartable column, looked up by name. For the matching
 * column the key comes from a paired source: one of the grid's own key columns, a row of
 * m_objDataSet.Tables[1] or Tables[2], or a "key@prefix" cell split at '@'. Titles join the row's
 * description with a fixed suffix or the column header, and any exception is written to CErrorLog
 * rather than passed back to the grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml.Xsl;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        #region Protected Variables
        /// <summary>
        /// These are suffixes appended to a row description to form a chart title, for example
        /// "Cement - IndexValue".
        /// </summary>
        // TERMINAL_CHART_TITLE_SECTOR: declared in CFrmWPIReport.cs
        // TERMINAL_CHART_TITLE_INDEX: declared in CFrmWPIReport.cs
        // TERMINAL_CHART_TITLE_PERCENT: declared in CFrmWPIReport.cs
        // TERMINAL_CHART_TITLE_MONTH: declared in CFrmWPIReport.cs
        /// <summary>
        /// Column names in the SIAM auto report layout. The value and percent columns each pair
        /// with one symbol column below.
        /// </summary>
        // TERMINAL_COLUMN_SIAM_ITEM: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_MAR_EXPORTS: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS: declared in CFrmWPIReport.cs
        /// <summary>
        /// Each of these columns holds a "key@prefix" string that is split when its paired column
        /// is double-clicked.
        /// </summary>
        // TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS: declared in CFrmWPIReport.cs
        // m_dgvGridViewNSA: declared in CFrmWPIReport.cs
        // m_dgvGridViewTDLI: declared in CFrmWPIReport.cs
        // m_TPComboBoxTypeForIIP: declared in CFrmWPIReport.cs
        // m_objDataSet: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_nMsgType: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strViewType: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_bFlag: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrencyRateRBI: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strSubReport: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strReportType: declared in CFrmWPIReport.FieldsAndConstructor.cs
        #endregion


        #region Protected Events
        private void m_dgvGridViewNSA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every lookup below sits inside this try, including reads by column name or by row
            // index into a dataset table. A missing column or a row index past a table's end
            // therefore ends in the catch at the bottom, where it is logged, and no chart call is
            // made.
            try
            {
                // m_bFlag is cleared on every double-click, before any early return. It is false
                // afterwards even when the click is ignored for a SEA report or an empty cell.
                m_bFlag = false;
                // For these two SEA report types no cell of this grid leads to a chart. The
                // handler returns before any cell or table is read.
                if ((m_strReportType == "Import of Edible Oils - SEA") || (m_strReportType == "Export of Oilmeals - SEA"))
                {
                    return;
                }
                // The title starts empty. Branches that find no sDescription column pass it on
                // empty, for example the Foreign Tourist and Telecom branches.
                String sChartTitle = "";
                // A RowIndex of -1 is the column header row, so double-clicking a header never
                // reaches the branches below.
                if (e.RowIndex != -1)
                {
                    // Convert.ToString yields "" for both null and DBNull. A blank clicked cell in
                    // any column, not only a chartable one, stops the handler here.
                    if (Convert.ToString(m_dgvGridViewNSA[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }
                    // Foreign Tourist Arrivals reads its keys from m_objDataSet.Tables[1] at the
                    // grid's row index. A click on grid row 3 uses Tables[1].Rows[3], so the
                    // grid's row order must match that table's.
                    if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                    {
                        // Each column test below is a separate if, not an else-if. A column index
                        // belongs to exactly one column, so at most one block matches a given
                        // click. Columns.Contains comes first because the by-name indexer gives no
                        // column for an unknown name, and reading .Index from it would throw.
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value);
                                }
                                // Here nIndexValue charts the KeyForIndex series and
                                // nPercentChange charts the Key series. Both use the bare
                                // description as title, with no suffix.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["KeyForIndex"]), sChartTitle);
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value);
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["Key"]), sChartTitle);
                            }
                        }
                    }
                    else if ((m_strReportType == "Reserve Bank of India(RBI)") && (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based") && (m_strSubReport == "Monthly"))
                    {
                        // This branch runs only for the RBI report when the currency rate is the
                        // 36-currency REER & NEER set and the sub-report is Monthly. Its six value
                        // columns each pair with their own key column in m_objDataSet.Tables[2],
                        // read at the grid's row index.
                        if (m_dgvGridViewNSA.Columns.Contains("REERValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["REERValue"].Index)
                            {

                                // The xShowChart column is checked on Tables[2] first, since
                                // reading a missing column from a DataRow throws. A row is charted
                                // only when its xShowChart text is exactly "1"; "0", empty or any
                                // other value leaves the click without effect.
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // The plain REER value column uses the description alone
                                        // as title. The M and Y columns below append "-" and the
                                        // clicked column's header text.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sREERDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["REERKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("REERMValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["REERMValue"].Index)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        // The title joins the REER description, a dash and the
                                        // header text. A description "REER" under header "M Chg"
                                        // gives "REER-M Chg", charted with the REERMKey series.
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sREERDescription"]) + "-" + m_dgvGridViewNSA.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["REERMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        // The Y column repeats the M column's pattern, using the REERYKey series
                        // and the same description-dash-header title.
                        if (m_dgvGridViewNSA.Columns.Contains("REERYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["REERYValue"].Index)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sREERDescription"]) + "-" + m_dgvGridViewNSA.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["REERYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }

                        // The NEER columns mirror the three REER ones. They take sNEERDescription
                        // for the title and the NEERKey, NEERMKey and NEERYKey columns of
                        // Tables[2] for the series.
                        if (m_dgvGridViewNSA.Columns.Contains("NEERValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["NEERValue"].Index)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sNEERDescription"]);
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["NEERKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("NEERMValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["NEERMValue"].Index)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewNSA.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["NEERMKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("NEERYValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["NEERYValue"].Index)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["xShowChart"]) == "1")
                                    {
                                        sChartTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewNSA.Columns[e.ColumnIndex].HeaderText;
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[e.RowIndex]["NEERYKey"]), sChartTitle);
                                    }
                                }
                            }
                        }
                    }
                    else if (m_strReportType == "Indian government's finances")
                    {
                        // For the government finances report only nYearBE is chartable. Its key is
                        // read from the grid's own Key column rather than from a dataset table,
                        // and its title is the bare description.
                        if (m_dgvGridViewNSA.Columns.Contains("nYearBE"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nYearBE"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value);
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "Gross Domestic Products(GDP)")
                    {
                        // For GDP only 1YrBeforeColumn charts. The title is the description plus "
                        // - " and the sector suffix, or the sector suffix alone when the grid has
                        // no sDescription column.
                        if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["1YrBeforeColumn"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_SECTOR;
                                }
                                else
                                {
                                    sChartTitle = TERMINAL_CHART_TITLE_SECTOR;
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "Telecom Subscribers in India")
                    {
                        // Telecom pairs three columns with their own key columns: nIndexValue with
                        // KeyForIndex, nPercentChange with Key, and %ChngM with KeyForMonth. All
                        // three tests sit inside this nIndexValue presence check, so a grid
                        // without nIndexValue charts none of them.
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                            {
                                if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                {
                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                    {
                                        sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_INDEX;
                                    }
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", e.RowIndex].Value), sChartTitle);
                                }
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                            {
                                if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                {
                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                    {
                                        sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_PERCENT;
                                    }
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), sChartTitle);
                                }
                            }
                            // %ChngM takes the month suffix, and its series key comes from the
                            // KeyForMonth column of the same grid row.
                            if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                            {
                                if (e.ColumnIndex == m_dgvGridViewNSA.Columns["%ChngM"].Index)
                                {
                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                    {
                                        sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_MONTH;
                                    }
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", e.RowIndex].Value), sChartTitle);
                                }
                            }
                        }
                    }
                    else if (((m_strReportType == "India's Index of Industrial Production(IIP)") || (m_strReportType == "IIP Core Industry Output")) && m_TPComboBoxTypeForIIP.Text == "Yearly")
                    {
                        // This branch needs both an IIP report type and the "Yearly" combo choice.
                        // With any other combo text these report types match no branch before the
                        // final else, and the default columns there apply to them.
                        if (m_dgvGridViewNSA.Columns.Contains("OneYrBeforePerChg"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["OneYrBeforePerChg"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_PERCENT;
                                }
                                else
                                {
                                    sChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                                }
                                // The percent-change series for the yearly IIP view uses the row's
                                // Key column. If there is no description the title falls back to
                                // the percent suffix alone.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                    else if (m_strReportType == "India Exports of Gems & Jewellery")
                    {
                        // Gems & Jewellery resets the title and uses literal suffixes " - Value"
                        // and " - Chg YoY(%)" in place of the shared title constants.
                        sChartTitle = "";
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                            {
                                // The guard checks the key column on Tables[1], not on the grid.
                                // When Tables[1] lacks KeyForIndex the click is silently ignored.
                                if (m_objDataSet.Tables[1].Columns.Contains("KeyForIndex"))
                                {
                                    // The description is read from this grid's row. Keys come
                                    // from Tables[1], the table this grid shows.
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells["sDescription"].Value) + " - Value";
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["KeyForIndex"]), sChartTitle);
                                }
                            }
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {

                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                            {
                                // The same rule holds for the percent column: no Key column in
                                // Tables[1] means no call. Otherwise the key is read from
                                // Tables[1] at the grid row index.
                                if (m_objDataSet.Tables[1].Columns.Contains("Key"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells["sDescription"].Value) + " - Chg YoY(%)";
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[e.RowIndex]["Key"]), sChartTitle);
                                }
                            }
                        }
                    }
                    else if (m_strReportType == "Auto Industry Output(SIAM)")
                    {
                        // For the SIAM report each value or percent column pairs with a symbol
                        // column whose cell holds "key@prefix". The part before '@' becomes the
                        // series key. The title is the part after it, then the row's item text,
                        // then a suffix.
                        sChartTitle = "";
                        if (m_dgvGridViewNSA.Columns.Contains("Production"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["Production"].Index)
                            {
                                // The three locals start empty and the array null. They only get
                                // values when the symbol cell splits into at least two parts.
                                string sSymbolForProduction = "";
                                string[] arySymbolForProduction = null;
                                string xSymbol = "";

                                sSymbolForProduction = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Value);
                                // With no '@' the array stays null and both key and title stay "".
                                // The call below still goes out, with an empty key and an empty
                                // title.
                                if (sSymbolForProduction.Contains("@"))
                                {
                                    arySymbolForProduction = sSymbolForProduction.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                // "A@" splits into ["A", ""], which passes this test with key "A"
                                // and an empty prefix. Pieces after a second '@' are never read.
                                if (arySymbolForProduction != null && arySymbolForProduction.Length > 1)
                                {
                                    // Example: a symbol cell "K1@P " on a row whose item is
                                    // "Total" gives title "P Total- Value" and key "K1".
                                    sChartTitle = arySymbolForProduction[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                    xSymbol = arySymbolForProduction[0];
                                }
                                // The call sits outside the split test, so it fires for every
                                // double-click on this column, whatever the symbol cell held.
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                        // Domestic sales follows the Production pattern exactly, taking its
                        // "key@prefix" text from the domestic-sales symbol column.
                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Index)
                            {
                                string sSymbolForDomesticSales = "";
                                string[] arySymbolForDomesticSales = null;
                                string xSymbol = "";

                                sSymbolForDomesticSales = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Value);
                                if (sSymbolForDomesticSales.Contains("@"))
                                {
                                    arySymbolForDomesticSales = sSymbolForDomesticSales.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                if (arySymbolForDomesticSales != null && arySymbolForDomesticSales.Length > 1)
                                {
                                    sChartTitle = arySymbolForDomesticSales[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                    xSymbol = arySymbolForDomesticSales[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                        // Exports follows the same pattern, taking its "key@prefix" text from the
                        // export symbol column.
                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Index)
                            {
                                string sSymbolForExport = "";
                                string[] arySymbolForExport = null;
                                string xSymbol = "";

                                sSymbolForExport = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Value);
                                if (sSymbolForExport.Contains("@"))
                                {
                                    arySymbolForExport = sSymbolForExport.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                if (arySymbolForExport != null && arySymbolForExport.Length > 1)
                                {
                                    sChartTitle = arySymbolForExport[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                    xSymbol = arySymbolForExport[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                        // The year-ago production percent column reads its own symbol column. Its
                        // title ends in "- Value", while the two year-ago columns after it end in
                        // " - Chg YoY(%)".
                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                            {
                                string sSymbolForYearPercentChangeProduction = "";
                                string[] arySymbolForYearPercentChangeProduction = null;
                                string xSymbol = "";

                                sSymbolForYearPercentChangeProduction = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                if (sSymbolForYearPercentChangeProduction.Contains("@"))
                                {
                                    arySymbolForYearPercentChangeProduction = sSymbolForYearPercentChangeProduction.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                if (arySymbolForYearPercentChangeProduction != null && arySymbolForYearPercentChangeProduction.Length > 1)
                                {
                                    sChartTitle = arySymbolForYearPercentChangeProduction[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                    xSymbol = arySymbolForYearPercentChangeProduction[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                        // The year-ago domestic sales percent column splits its symbol cell the
                        // same way. The title ends in " - Chg YoY(%)".
                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                            {
                                string sSymbolForYearPercentChangeDomesticSales = "";
                                string[] arySymbolForYearPercentChangeDomesticSales = null;
                                string xSymbol = "";

                                sSymbolForYearPercentChangeDomesticSales = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                if (sSymbolForYearPercentChangeDomesticSales.Contains("@"))
                                {
                                    arySymbolForYearPercentChangeDomesticSales = sSymbolForYearPercentChangeDomesticSales.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                if (arySymbolForYearPercentChangeDomesticSales != null && arySymbolForYearPercentChangeDomesticSales.Length > 1)
                                {
                                    sChartTitle = arySymbolForYearPercentChangeDomesticSales[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Chg YoY(%)";
                                    xSymbol = arySymbolForYearPercentChangeDomesticSales[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                        // The year-ago exports percent column uses the same split and the same " -
                        // Chg YoY(%)" ending.
                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Index)
                            {
                                string sSymbolForYearPercentChangeExports = "";
                                string[] arySymbolForYearPercentChangeExports = null;
                                string xSymbol = "";

                                sSymbolForYearPercentChangeExports = Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                if (sSymbolForYearPercentChangeExports.Contains("@"))
                                {
                                    arySymbolForYearPercentChangeExports = sSymbolForYearPercentChangeExports.Split(new string[] { "@" }, StringSplitOptions.None);
                                }
                                if (arySymbolForYearPercentChangeExports != null && arySymbolForYearPercentChangeExports.Length > 1)
                                {
                                    sChartTitle = arySymbolForYearPercentChangeExports[1] + Convert.ToString(m_dgvGridViewNSA.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Chg YoY(%)";
                                    xSymbol = arySymbolForYearPercentChangeExports[0];
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, xSymbol, sChartTitle);
                            }
                        }
                    }
                    else
                    {
                        // Every report type not matched above lands here, including the two IIP
                        // types when the combo is not "Yearly". Three columns are chartable:
                        // nIndexValue with KeyForIndex, nPercentChange with Key, and %ChngW with
                        // KeyForMonth.
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                            {
                                // For merchandise trade the title is the trimmed description with
                                // no suffix. Every other report here gets the index suffix.
                                if (m_strReportType == "Indian Foreign Merchandise Trade")
                                {
                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                                    {
                                        // Contains("-") only decides whether trimming runs. Trim
                                        // and Trim('-') touch only the ends, so a value like
                                        // "Iron-Ore" comes out unchanged.
                                        if (Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value).Contains("-"))
                                        {
                                            // Whitespace is trimmed first, then leading and
                                            // trailing dashes. " -Exports- " becomes "-Exports-"
                                            // and then "Exports". Spaces left inside after the
                                            // dashes go are kept.
                                            sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value).Trim().Trim(new char[] { '-' });
                                        }
                                        else
                                        {
                                            sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value);
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                    {
                                        if (Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value).Contains("-"))
                                        {
                                            // The same trim runs before the suffix is added.
                                            // "-Cement" becomes "Cement - " followed by the index
                                            // suffix.
                                            sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value).Trim().Trim(new char[] { '-' }) + " - " + TERMINAL_CHART_TITLE_INDEX;
                                        }
                                        else
                                        {
                                            sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_INDEX;
                                        }
                                    }
                                    else
                                    {
                                        // Without a description column the title is just the index
                                        // suffix.
                                        sChartTitle = TERMINAL_CHART_TITLE_INDEX;
                                    }
                                }
                                // The key comes from the grid's KeyForIndex column in the clicked
                                // row, not from a dataset table as in the tourist and gems
                                // branches.
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    // The percent column title is the untrimmed description plus
                                    // the percent suffix. Only the nIndexValue column above trims
                                    // dashes.
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_PERCENT;
                                }
                                else
                                {
                                    sChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", e.RowIndex].Value), sChartTitle);
                            }
                        }
                        // The weekly-named %ChngW column takes the month title suffix. Its key is
                        // read from the KeyForMonth column.
                        if (m_dgvGridViewNSA.Columns.Contains("%ChngW"))
                        {
                            if (e.ColumnIndex == m_dgvGridViewNSA.Columns["%ChngW"].Index)
                            {
                                if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                {
                                    sChartTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_MONTH;
                                }
                                else
                                {
                                    sChartTitle = TERMINAL_CHART_TITLE_MONTH;
                                }
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", e.RowIndex].Value), sChartTitle);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e1)
            {
                // Only the exception message is logged, at LOG_LOW, with the form and handler
                // names. The exception is not rethrown, so the grid sees a normal return and no
                // chart call is made for that click.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_CellDoubleClick()", e1.Message, EN_LOG_LEVEL.LOG_LOW);
            }
        }
        #endregion
    }
}
