/*
 * Turns a Chart menu click on the report form into one chart request. The handler picks a grid
 * from m_bShowDefault, the report type, m_TPComboBoxTypeForIIP and the layout flags
 * (m_bIsFirstGrid to m_bIsFourthGrid, m_bIsNotSeasonally), then reads that grid's first selected
 * cell. The report type and the cell's column choose a key column and a title, read from the grid
 * row or from an m_objDataSet table at the same row index. A match ends in
 * base.fireApplychartevent with m_nMsgType and m_strViewType; the key column names (Key,
 * KeyForIndex, KeyForMonth) are the ones CreateChartKeyForINCPI and
 * CreateChartKeyForTelecomSubscribers add. In the multi-grid layouts the handler clears the flags
 * it read, so they must be set again before the next click.
 */
using System;
using System.Windows.Forms;
using TP = TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport: TickerPlant_UI.frmUIBase
    {
        
        #region MToolStripMenuItemChart_Click
        /// <summary>
        /// This handles the grid "Chart" menu command. It picks the active grid for the current
        /// layout and reads the selected cell. It maps that cell's column to a key column and a
        /// title, then passes both with m_nMsgType and m_strViewType to base.fireApplychartevent.
        /// Report types are matched by exact display strings, so a report whose name matches no
        /// branch uses the generic mapping at the end of its grid section. All failures are logged
        /// and swallowed, and the menu click never throws.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // This outer try makes sure nothing escapes the event handler. The tourist, REER/NEER
            // and SIAM blocks have their own inner catches, so their failures are logged there
            // instead.
            try
            {
                // strKeyForChart is filled only by the RBI default-grid branch. The other branches
                // read their keys inline.
                string strKeyForChart = "";
                // The RBI and SIAM paths pass this value as the title in place of strTitle. It
                // starts empty. A SIAM symbol cell without '@' never assigns it, so that request
                // goes out with an empty title.
                string strSymbolForChart = "";
                // strTitle is shared by every branch of one click. A branch that assigns it only
                // under a condition passes on whatever an earlier step stored.
                string strTitle = "";
                // Both indices are taken from the chosen grid's selection before any lookup. They
                // keep their zero start values only on paths that return early or chart nothing.
                int nColIndex = 0;
                int nRowIndex = 0;
                // strFirstTitle is only a scratch value for the Areawise title cleanup.
                string strFirstTitle;
                // m_bShowDefault selects the single m_dgvGridView layout. When it is false, the
                // report draws its data in the CPI four-grid set or in the NSA and TDLI grids.
                if (m_bShowDefault)
                {

                    // An empty grid returns at once. Nothing is selected, and indexing
                    // SelectedCells[0] would fail.
                    if (m_dgvGridView.RowCount <= 0)
                        return;

                    // With several cells selected, only SelectedCells[0] decides the row and
                    // column. With none selected, the click does nothing.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        // RowIndex is the row's position in the grid's Rows collection. Branches
                        // that index m_objDataSet.Tables[...].Rows with it treat grid position and
                        // table position as the same row.
                        nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        // ColumnIndex is a position in the Columns collection, and each test below
                        // compares it with a column's Index. The match therefore follows
                        // collection order, not the order in which columns are displayed.
                        nColIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;

                        // Null and DBNull cells convert to "", so a blank cell never produces a
                        // chart request, whatever its column.
                        if (Convert.ToString(m_dgvGridView[nColIndex, nRowIndex].Value) == "")
                        {
                            // The default layout resets no flags, so returning here leaves no form
                            // state changed.
                            return;
                        }

                        // The GSM subscriber and domestic airline reports share the same column
                        // mapping. nIndexValue maps to KeyForIndex, nPercentChange to Key, and
                        // %ChngM to KeyForMonth. Only the title suffix differs by column.
                        if (m_strReportType == "India GSM Cell Subscribers")
                        {
                            // Contains is checked first so that .Index is read only from a column
                            // that exists. Each report shows a different subset of these columns.
                            if (m_dgvGridView.Columns.Contains("nIndexValue") == true)
                            {
                                // Each column test is a separate if, not an else-if. A cell has
                                // one column index, so at most one of them fires per click.
                                if (nColIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                                {
                                    // sDescription is read by name on the clicked row, so the
                                    // title follows the row whichever data column was clicked.
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // A DBNull or null description converts to "", so the
                                        // value chart can be requested with an empty title.
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value);
                                    }
                                    else
                                    {
                                        strTitle = "";
                                    }

                                    // Value charts in this report are titled with the bare
                                    // description. If the grid has no sDescription column, the
                                    // title is empty rather than a default constant.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                }
                            }

                            // This test is independent of the nIndexValue test. A grid that lacks
                            // one of the three columns still charts the other two.
                            if (m_dgvGridView.Columns.Contains("nPercentChange") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // A null or DBNull description converts to "", so the
                                        // title then starts with the suffix itself, as in " -
                                        // ChgYoY(%)".
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                    }
                                    else
                                    {
                                        // This constant is used only when the grid has no
                                        // description column. The request still carries the row's
                                        // Key cell.
                                        strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                    }

                                    // Year-on-year change charts take their series key from the
                                    // "Key" column, not from KeyForIndex.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nRowIndex].Value), strTitle);
                                }
                            }

                            // If the grid has no %ChngM column, this report has no month-change
                            // chart, and a click on any other column sends nothing.
                            if (m_dgvGridView.Columns.Contains("%ChngM") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["%ChngM"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // Example: a description "GSM Subscribers" gives the title
                                        // "GSM Subscribers - ChgMoM(%)".
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                    }
                                    else
                                    {
                                        // TERMINAL_CHART_TITLE_MONTH is the month-change fallback
                                        // title throughout this handler.
                                        strTitle = TERMINAL_CHART_TITLE_MONTH;
                                    }

                                    // Month-on-month change charts take their series key from the
                                    // KeyForMonth column.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                }
                            }

                        }

                        else if (m_strReportType == "Passengers Carried by Airlines on Domestic Route")
                        {
                            // This repeats the GSM mapping for airline passenger data. A column
                            // added to one of the two reports has to be added to both if they are
                            // to stay alike.
                            if (m_dgvGridView.Columns.Contains("nIndexValue") == true)
                            {
                                // This test runs against this report's own nIndexValue column.
                                // Because the report has its own else-if, its mapping can be
                                // changed without touching GSM.
                                if (nColIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // As in the GSM branch, the value chart's title is the
                                        // bare description, with no suffix.
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value);
                                    }
                                    else
                                    {
                                        strTitle = "";
                                    }

                                    // This reads the KeyForIndex cell of the clicked row. The grid
                                    // indexer throws when the grid has no such column, and the
                                    // outer catch logs the failure.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("nPercentChange") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // Example: "Domestic" gives "Domestic - ChgYoY(%)".
                                        // Hyphens in the description are not trimmed in this
                                        // report.
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                    }
                                    else
                                    {
                                        strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                    }

                                    // Year change sends the Key cell, the same key column the GSM
                                    // branch uses for this column.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nRowIndex].Value), strTitle);
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("%ChngM") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["%ChngM"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // The month title keeps the description as it stands and
                                        // appends " - ChgMoM(%)".
                                        strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                    }
                                    else
                                    {
                                        strTitle = TERMINAL_CHART_TITLE_MONTH;
                                    }

                                    // Month change sends KeyForMonth from the grid row.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                }
                            }

                        }
                        else if (m_strReportType == "Foreign Direct Investment(FDI) - Monthly")
                        {
                            // FDI has three chartable columns, nCurrentYear,
                            // nCurrentYrPercentChngM and nCurrentYrPercentChngY. Each is gated on
                            // the latest month.
                            if (m_dgvGridView.Columns.Contains("nCurrentYear") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nCurrentYear"].Index)
                                {
                                    // Three guards must all pass before Tables[4] is read: the
                                    // table exists, it has an sMaxMonth column, and it has at
                                    // least one row. If any fails, the click does nothing for this
                                    // column.
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        // Tables[4] is touched only after the count check above. A
                                        // data set with four or fewer tables skips the block
                                        // without an error.
                                        if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth") == true)
                                        {
                                            if (m_objDataSet.Tables[4].Rows.Count > 0)
                                            {
                                                // Only row 0 of Tables[4] is read. A DBNull
                                                // sMaxMonth converts to "", which then matches only
                                                // grid rows whose sMonth cell also converts to "".
                                                string sMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                                // The title and the key come from Tables[0] at the
                                                // grid's row index, not from grid cells. The grid
                                                // rows must keep the same order and count as
                                                // Tables[0]. Sorting or filtering the grid would
                                                // pair the clicked cell with another row's series.
                                                string symbolforchart = m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"].ToString();
                                                // The FDI report charts only rows whose sMonth cell
                                                // equals sMaxMonth from the first row of Tables[4].
                                                // Rows for earlier months show values but raise no
                                                // chart request, and nothing tells the user why.
                                                if (m_dgvGridView.Rows[nRowIndex].Cells["sMonth"].Value.ToString() == sMonth)
                                                {
                                                    // Example: a sSymbolDescription of "Equity Inflows"
                                                    // gives the title "Equity Inflows - IndexValue".
                                                    strTitle = symbolforchart + " - IndexValue";
                                                    // The FDI index chart sends Tables[0]'s Key column,
                                                    // not KeyForIndex, which the value columns of the
                                                    // other reports use.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Key"]), strTitle);
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                            // The same latest-month gate as the index column applies here. The
                            // month-on-month column charts the series in Tables[0]'s KeyForMonth
                            // column under a " - ChgMoM(%)" title.
                            if (m_dgvGridView.Columns.Contains("nCurrentYrPercentChngM") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nCurrentYrPercentChngM"].Index)
                                {
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth") == true)
                                        {
                                            if (m_objDataSet.Tables[4].Rows.Count > 0)
                                            {
                                                string sMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                                // sSymbolDescription is read before the month test.
                                                // A missing column, or a row index beyond the end of
                                                // Tables[0], therefore throws even for rows that
                                                // would not be charted, and the outer catch logs it.
                                                string symbolforchart = m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"].ToString();
                                                // Cells["sMonth"] is read without a Contains check,
                                                // so a grid without an sMonth column throws here. A
                                                // null cell value makes ToString throw, while DBNull
                                                // gives "".
                                                if (m_dgvGridView.Rows[nRowIndex].Cells["sMonth"].Value.ToString() == sMonth)
                                                {
                                                    // Example: "Equity Inflows" becomes "Equity Inflows
                                                    // - ChgMoM(%)".
                                                    strTitle = symbolforchart + " - ChgMoM(%)";
                                                    // KeyForMonth is taken from Tables[0] at the grid's
                                                    // row index, not from the grid cell.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyForMonth"]), strTitle);
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                            // The year-on-year FDI column is the only place that reads a
                            // KeyForYear column. Every other year-on-year path in this handler
                            // uses "Key".
                            if (m_dgvGridView.Columns.Contains("nCurrentYrPercentChngY") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nCurrentYrPercentChngY"].Index)
                                {
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth") == true)
                                        {
                                            if (m_objDataSet.Tables[4].Rows.Count > 0)
                                            {
                                                string sMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                                string symbolforchart = m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"].ToString();
                                                // The gate is a plain string comparison. The grid's
                                                // sMonth text and Tables[4]'s sMaxMonth text must
                                                // therefore be formatted alike, or no row ever
                                                // charts.
                                                if (m_dgvGridView.Rows[nRowIndex].Cells["sMonth"].Value.ToString() == sMonth)
                                                {
                                                    // Example: "Equity Inflows" becomes "Equity Inflows
                                                    // - ChgYoY(%)".
                                                    strTitle = symbolforchart + " - ChgYoY(%)";
                                                    // If Tables[0] has no KeyForYear column, the DataRow
                                                    // lookup throws and the outer catch ends the click.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyForYear"]), strTitle);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else if (m_strReportType == "Reserve Bank of India(RBI)")
                        {
                            // In this report, a click on any column other than nIndexValue matches
                            // nothing and sends no request.
                            if (m_dgvGridView.Columns.Contains("nIndexValue") == true)
                            {
                                // For RBI in the default grid, only the nIndexValue column is
                                // chartable. Both the flagged index path and the rate path read
                                // the same Key cell.
                                if (m_dgvGridView.Columns["nIndexValue"].Index == nColIndex)
                                {
                                    // This inner try catches a failure while building the RBI
                                    // title or key. It logs the failure under the same method name
                                    // as the outer catch, so log entries cannot tell the two
                                    // apart.
                                    try
                                    {
                                        // DBNull is not null, so a DBNull Key cell passes this
                                        // check and its ToString() gives an empty key. A null cell
                                        // leaves strKeyForChart at its initial empty value.
                                        if (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null)
                                        {
                                            strKeyForChart = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                                        }
                                        // These five RBI selections are charted only for rows
                                        // flagged through the xShowChart grid cell, and they get
                                        // an " - IndexValue" title. Every other selection of
                                        // m_TPComboBoxRBICurrencyRates charts any row with a " -
                                        // Rate(%)" title. The names are compared exactly against
                                        // the combo's Text, so renaming an entry in the combo
                                        // moves it into the rate path.
                                        if (m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves" || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments" || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo")
                                        {
                                            // A DBNull xShowChart cell means no chart. The check
                                            // comes before Convert.ToBoolean because that call
                                            // fails on DBNull. Numeric cell values other than zero
                                            // and the string "True" convert to true.
                                            if (m_dgvGridView["xShowChart", nRowIndex].Value != DBNull.Value)
                                            {
                                                // Convert.ToBoolean accepts bool, numeric values and
                                                // the strings "True" or "False" in any case. A
                                                // string such as "1" or "Y" throws, and the inner
                                                // catch logs it without charting.
                                                if (Convert.ToBoolean(m_dgvGridView["xShowChart", nRowIndex].Value) == true)
                                                {
                                                    // The title comes from the SymbolForChart cell, not
                                                    // from sDescription.
                                                    strSymbolForChart = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString() + " - IndexValue";
                                                    // The flagged path sends strSymbolForChart as the
                                                    // title. strTitle plays no part in this RBI path.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForChart, strSymbolForChart);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A null SymbolForChart cell makes ToString throw, and
                                            // the inner catch logs it with no request sent. A
                                            // DBNull cell gives the title " - Rate(%)".
                                            strSymbolForChart = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString() + " - Rate(%)";
                                            // This sends the key read before the combo test. If
                                            // the Key cell was null, strKeyForChart is still "".
                                            base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForChart, strSymbolForChart);
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // The error is logged at level 3 with the form name, and
                                        // the handler continues. Nothing further runs after this
                                        // block because the remaining branches are else-ifs.
                                        TP.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exc.Message, 3);
                                    }

                                }
                            }
                        }
                        else if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                        {
                            // WPI monthly trims the end hyphens from descriptions on all three
                            // columns before adding the suffix. This is unlike GSM and airlines,
                            // which use the description as it stands.
                            if (m_dgvGridView.Columns.Contains("nIndexValue") == true)
                            {
                                // WPI monthly maps nIndexValue to KeyForIndex, nPercentChange to
                                // Key and %ChngM to KeyForMonth, the same key columns as GSM.
                                if (nColIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // The Contains("-") test only decides whether the end
                                        // trimming runs. A description made of hyphens alone, such
                                        // as "-", trims to empty and yields a title of " -
                                        // IndexValue".
                                        if (Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Contains("-") == true)
                                        {
                                            // Trim() drops surrounding whitespace first. Trim('-')
                                            // then drops hyphens at both ends only. "--Food
                                            // Articles" becomes "Food Articles - IndexValue". " --
                                            // Food" becomes " Food - IndexValue", because spaces
                                            // after the hyphens are not removed a second time. A
                                            // hyphen inside the text, as in "Non-food", passes
                                            // through unchanged, since Trim('-') touches only the
                                            // ends.
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                        }
                                        else
                                        {
                                            // A description without a hyphen is used untrimmed, so
                                            // any surrounding spaces reach the title.
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - IndexValue";
                                        }
                                        
                                    }
                                    else
                                    {
                                        // TERMINAL_CHART_TITLE_INDEX is used only when the grid
                                        // has no sDescription column.
                                        strTitle = TERMINAL_CHART_TITLE_INDEX;
                                    }

                                    // The value chart sends the clicked row's KeyForIndex cell.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("nPercentChange") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        // The hyphen test is repeated for each column. Each column
                                        // builds its title from the description cell afresh.
                                        if (Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Contains("-") == true)
                                        {
                                            // Example: "-Primary Articles" trims to "Primary
                                            // Articles" and gives "Primary Articles - ChgYoY(%)".
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        
                                    }
                                    else
                                    {
                                        strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                    }

                                    // Year change in WPI monthly sends the Key cell.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nRowIndex].Value), strTitle);
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("%ChngM") == true)
                            {
                                if (nColIndex == m_dgvGridView.Columns["%ChngM"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        if (Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Contains("-") == true)
                                        {
                                            // Example: "Fuel & Power--" gives "Fuel & Power -
                                            // ChgMoM(%)". Only hyphens at the ends are removed.
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                       
                                    }
                                    else
                                    {
                                        strTitle = TERMINAL_CHART_TITLE_MONTH;
                                    }

                                    // Month change in WPI monthly sends the KeyForMonth cell.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                }
                            }
                        }
                        else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                        {
                            // The yearly WPI view has a single chartable column. Its year change
                            // maps to the "Key" series.
                            if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg") == true)
                            {
                                // Any other column of the yearly grid, value columns included,
                                // produces no request.
                                if (nColIndex == m_dgvGridView.Columns["OneYrBeforePerChg"].Index)
                                {
                                    if (m_dgvGridView.Columns.Contains("sDescription") == true)
                                    {
                                        if (Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Contains("-") == true)
                                        {
                                            // Example: " --Manufactured Products" trims first to
                                            // "--Manufactured Products" and then to "Manufactured
                                            // Products", giving "Manufactured Products -
                                            // ChgYoY(%)".
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = Convert.ToString(m_dgvGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                    }
                                    else
                                    {
                                        strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                    }

                                    // The yearly change sends the row's Key cell from the grid.
                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nRowIndex].Value), strTitle);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // CPI always uses the four-grid layout. IIP and IIP Core use it only when
                    // m_TPComboBoxTypeForIIP shows "Monthly". Their yearly views fall to the else
                    // branch below. The combo text must match exactly.
                    if (m_strReportType == "Consumer Price Index(CPI)" || (m_strReportType == "IIP Core Industry Output" && m_TPComboBoxTypeForIIP.Text == "Monthly") || (m_strReportType == "India's Index of Industrial Production(IIP)" && m_TPComboBoxTypeForIIP.Text == "Monthly"))
                    {
                        // Only one grid is handled per click. The flags are tested in the order
                        // first, second, third, fourth, so if several are set, the earliest one
                        // wins. If none is set, nothing is charted, but the reset below still
                        // runs.
                        if (m_bIsFirstGrid)
                        {
                            // Each CPI grid has its own empty-grid guard. An empty second grid
                            // returns even if the first grid holds data.
                            if (m_dgvCPIFirstGridView.RowCount <= 0)
                                return;

                            // With no cell selected, nothing is charted, but control still reaches
                            // the grid-flag reset below. The returns just above and below skip
                            // that reset.
                            if (m_dgvCPIFirstGridView.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvCPIFirstGridView.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvCPIFirstGridView.SelectedCells[0].ColumnIndex;

                                // The same blank-cell rule applies per grid, using that grid's own
                                // row and column.
                                if (Convert.ToString(m_dgvCPIFirstGridView[nColIndex, nRowIndex].Value) == "")
                                {
                                    return;
                                }

                                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue") == true)
                                {
                                    // Only this first grid runs the Areawise cleanup. Each of its
                                    // three main column blocks repeats the cleanup after building
                                    // its own title.
                                    if (nColIndex == m_dgvCPIFirstGridView.Columns["nIndexValue"].Index)
                                    {
                                        if (m_dgvCPIFirstGridView.Columns.Contains("sDescription") == true)
                                        {
                                            // Example: "Food and Beverages" gives "Food and
                                            // Beverages - IndexValue" before any Areawise cleanup.
                                            strTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", nRowIndex].Value) + " - IndexValue";
                                        }
                                        else
                                        {
                                            // The constant title also passes through the Areawise
                                            // cleanup below. That cleanup changes it only if it
                                            // has leading or trailing whitespace, leading hyphens
                                            // or a "--".
                                            strTitle = TERMINAL_CHART_TITLE_INDEX;
                                        }
                                        // The Areawise title cleanup applies only to the first
                                        // grid, and only to its index, year change and month
                                        // change columns. The %ChngW column and the other three
                                        // grids send titles unchanged.
                                        if (m_TPComboBoxAreawise.Text == "Areawise")
                                        {
                                            // The suffix " - IndexValue" itself contains a hyphen.
                                            // So whenever sDescription exists this test is true
                                            // and the leading-hyphen strip always runs. Only
                                            // TrimStart is used, so the suffix at the end
                                            // survives.
                                            if (strTitle.Contains("-") == true)
                                            {
                                                // In Areawise mode the first grid's titles go
                                                // through a two-stage cleanup. Example: a
                                                // description "---Urban" becomes "---Urban -
                                                // IndexValue". The leading whitespace is trimmed,
                                                // then all leading hyphens, giving "Urban -
                                                // IndexValue". The order matters. Running the "--"
                                                // replace first would turn "---Urban" into " -Urban"
                                                // and leave a stray "-Urban" after trimming.
                                                strFirstTitle = strTitle.TrimStart();
                                                // TrimStart('-') stops at the first character that
                                                // is not a hyphen. "- -Urban - IndexValue" becomes "
                                                // -Urban - IndexValue", and after the Trim below it
                                                // becomes "-Urban - IndexValue".
                                                strFirstTitle = strFirstTitle.TrimStart('-');
                                                // The Trim also drops a space left behind by the
                                                // removed hyphens. "-- Urban - IndexValue" becomes "
                                                // Urban - IndexValue" and then "Urban - IndexValue".
                                                strTitle = strFirstTitle.Trim();
                                            }
                                            // Inner double hyphens become one space. "Rural--Food
                                            // - IndexValue" becomes "Rural Food - IndexValue". The
                                            // replace runs after the leading strip, so only hyphen
                                            // pairs inside the text are left for it to change.
                                            if (strTitle.Contains("--") == true)
                                            {
                                                // Replace works left to right without overlap, so
                                                // "Rural---Food" becomes "Rural -Food" and keeps one
                                                // hyphen.
                                                strFirstTitle = strTitle.Replace("--", " ");
                                                // The Trim after the replace removes a space left at
                                                // either end. That happens when "--" sat at the very
                                                // start or end of the text after the leading strip.
                                                strTitle = strFirstTitle.Trim();
                                            }
                                        }
                                        // The value column sends the KeyForIndex series, after any
                                        // Areawise cleanup of the title.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange") == true)
                                {
                                    if (nColIndex == m_dgvCPIFirstGridView.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvCPIFirstGridView.Columns.Contains("sDescription") == true)
                                        {
                                            // Example: "--Rural" gives "--Rural - ChgYoY(%)". When
                                            // Areawise is selected, the cleanup below turns it
                                            // into "Rural - ChgYoY(%)".
                                            strTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                        }

                                        // Outside Areawise, the title keeps any leading hyphens
                                        // and double hyphens from the description.
                                        if (m_TPComboBoxAreawise.Text == "Areawise")
                                        {
                                            if (strTitle.Contains("-") == true)
                                            {
                                                strFirstTitle = strTitle.TrimStart();
                                                strFirstTitle = strFirstTitle.TrimStart('-');
                                                strTitle = strFirstTitle.Trim();
                                            }
                                            if (strTitle.Contains("--") == true)
                                            {
                                                strFirstTitle = strTitle.Replace("--", " ");
                                                strTitle = strFirstTitle.Trim();
                                            }
                                        }

                                        // Year change uses the "Key" series, the same as in the
                                        // default layout.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["Key", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM") == true)
                                {
                                    if (nColIndex == m_dgvCPIFirstGridView.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvCPIFirstGridView.Columns.Contains("sDescription") == true)
                                        {
                                            // The month title gets the same Areawise steps as the
                                            // value and year titles before it is sent.
                                            strTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_MONTH;
                                        }

                                        if (m_TPComboBoxAreawise.Text == "Areawise")
                                        {
                                            if (strTitle.Contains("-") == true)
                                            {
                                                strFirstTitle = strTitle.TrimStart();
                                                strFirstTitle = strFirstTitle.TrimStart('-');
                                                strTitle = strFirstTitle.Trim();
                                            }
                                            if (strTitle.Contains("--") == true)
                                            {
                                                strFirstTitle = strTitle.Replace("--", " ");
                                                strTitle = strFirstTitle.Trim();
                                            }
                                        }

                                        // Month change uses the KeyForMonth series.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                    }
                                }

                                // Only IIP gets a %ChngW column in the first grid. It is charted
                                // as a month-on-month series from the KeyForMonth column.
                                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                                {
                                    // For CPI and IIP Core this block is skipped, so a %ChngW
                                    // column in their first grid cannot be charted.
                                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW") == true)
                                    {
                                        if (nColIndex == m_dgvCPIFirstGridView.Columns["%ChngW"].Index)
                                        {
                                            if (m_dgvCPIFirstGridView.Columns.Contains("sDescription") == true)
                                            {
                                                // %ChngW gets the same " - ChgMoM(%)" suffix as
                                                // %ChngM, but no Areawise cleanup.
                                                strTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                            }
                                            else
                                            {
                                                strTitle = TERMINAL_CHART_TITLE_MONTH;
                                            }

                                            // This sends KeyForMonth, the same key as the %ChngM
                                            // block, so both columns chart one series.
                                            base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                        }
                                    }
                                }

                            }

                        }
                        else if (m_bIsSecondGrid)
                        {
                            // The second grid has no report-specific title variants. Its three
                            // columns always use the IndexValue, ChgYoY and ChgMoM suffixes or the
                            // matching title constants.
                            if (m_dgvCPISecondGridView.RowCount <= 0)
                                return;

                            // With no selection the second grid charts nothing, and the grid-flag
                            // reset still runs.
                            if (m_dgvCPISecondGridView.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvCPISecondGridView.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvCPISecondGridView.SelectedCells[0].ColumnIndex;

                                // A blank clicked cell ends the click here with m_bIsSecondGrid
                                // still set, so the next Chart click reaches this grid again.
                                if (Convert.ToString(m_dgvCPISecondGridView[nColIndex, nRowIndex].Value) == "")
                                {
                                    return;
                                }

                                if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue") == true)
                                {
                                    if (nColIndex == m_dgvCPISecondGridView.Columns["nIndexValue"].Index)
                                    {
                                        if (m_dgvCPISecondGridView.Columns.Contains("sDescription") == true)
                                        {
                                            // Second-grid titles keep the description as it
                                            // stands. Leading hyphens are not stripped, even in
                                            // Areawise mode.
                                            strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", nRowIndex].Value) + " - IndexValue";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_INDEX;
                                        }

                                        // The value column sends KeyForIndex from this grid's
                                        // clicked row.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange") == true)
                                {
                                    if (nColIndex == m_dgvCPISecondGridView.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvCPISecondGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                        }

                                        // Year change sends the Key cell of the second grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["Key", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPISecondGridView.Columns.Contains("%ChngM") == true)
                                {
                                    if (nColIndex == m_dgvCPISecondGridView.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvCPISecondGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_MONTH;
                                        }

                                        // Month change sends the KeyForMonth cell of the second
                                        // grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                    }
                                }
                            }

                        }
                        else if (m_bIsThirdGrid)
                        {
                            // The third grid is used when m_bIsThirdGrid is the first flag set.
                            if (m_dgvCPIThirdGridView.RowCount <= 0)
                                return;

                            // Reached only when the first two grid flags are false.
                            if (m_dgvCPIThirdGridView.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvCPIThirdGridView.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvCPIThirdGridView.SelectedCells[0].ColumnIndex;

                                if (Convert.ToString(m_dgvCPIThirdGridView[nColIndex, nRowIndex].Value) == "")
                                {
                                    return;
                                }

                                if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue") == true)
                                {
                                    if (nColIndex == m_dgvCPIThirdGridView.Columns["nIndexValue"].Index)
                                    {
                                        // In the third and fourth grids IIP Core titles its value
                                        // charts " - IndustryValue". CPI and IIP keep " -
                                        // IndexValue". The first and second grids use " -
                                        // IndexValue" for every report.
                                        if (m_strReportType == "IIP Core Industry Output")
                                        {
                                            if (m_dgvCPIThirdGridView.Columns.Contains("sDescription") == true)
                                            {
                                                // Example: "Coal" gives "Coal - IndustryValue".
                                                strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", nRowIndex].Value) + " - IndustryValue";
                                            }
                                            else
                                            {
                                                // TERMINAL_CHART_TITLE_INDUSTRY is used only here
                                                // and in the fourth grid, for IIP Core when there is
                                                // no description column.
                                                strTitle = TERMINAL_CHART_TITLE_INDUSTRY;
                                            }
                                        }
                                        else
                                        {
                                            if (m_dgvCPIThirdGridView.Columns.Contains("sDescription") == true)
                                            {
                                                strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", nRowIndex].Value) + " - IndexValue";
                                            }
                                            else
                                            {
                                                strTitle = TERMINAL_CHART_TITLE_INDEX;
                                            }
                                        }

                                        // The key column does not depend on the report. CPI, IIP
                                        // and IIP Core all send KeyForIndex for the value column.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIThirdGridView.Columns.Contains("nPercentChange") == true)
                                {
                                    if (nColIndex == m_dgvCPIThirdGridView.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvCPIThirdGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                        }

                                        // Year change sends the Key cell of the third grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["Key", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIThirdGridView.Columns.Contains("%ChngM") == true)
                                {
                                    if (nColIndex == m_dgvCPIThirdGridView.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvCPIThirdGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_MONTH;
                                        }

                                        // Month change sends KeyForMonth from the third grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                    }
                                }

                                // The third grid repeats the first grid's IIP-only %ChngW mapping,
                                // without the Areawise cleanup.
                                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                                {
                                    if (m_dgvCPIThirdGridView.Columns.Contains("%ChngW") == true)
                                    {
                                        if (nColIndex == m_dgvCPIThirdGridView.Columns["%ChngW"].Index)
                                        {
                                            if (m_dgvCPIThirdGridView.Columns.Contains("sDescription") == true)
                                            {
                                                // As in the first grid, %ChngW is titled
                                                // month-on-month.
                                                strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                            }
                                            else
                                            {
                                                strTitle = TERMINAL_CHART_TITLE_MONTH;
                                            }

                                            // %ChngW and %ChngM in this grid both send
                                            // KeyForMonth.
                                            base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                        }
                                    }
                                }
                            }

                        }
                        else if (m_bIsFourthGrid)
                        {
                            // The fourth grid has no %ChngW column handling, even for IIP.
                            if (m_dgvCPIFourthGridView.RowCount <= 0)
                                return;

                            // Reached only when the first three grid flags are all false.
                            if (m_dgvCPIFourthGridView.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvCPIFourthGridView.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvCPIFourthGridView.SelectedCells[0].ColumnIndex;

                                if (Convert.ToString(m_dgvCPIFourthGridView[nColIndex, nRowIndex].Value) == "")
                                {
                                    return;
                                }

                                if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue") == true)
                                {
                                    if (nColIndex == m_dgvCPIFourthGridView.Columns["nIndexValue"].Index)
                                    {
                                        // The same IIP Core title choice as in the third grid: " -
                                        // IndustryValue" for IIP Core and " - IndexValue" for the
                                        // others.
                                        if (m_strReportType == "IIP Core Industry Output")
                                        {
                                            if (m_dgvCPIFourthGridView.Columns.Contains("sDescription") == true)
                                            {
                                                strTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", nRowIndex].Value) + " - IndustryValue";
                                            }
                                            else
                                            {
                                                strTitle = TERMINAL_CHART_TITLE_INDUSTRY;
                                            }
                                        }
                                        else
                                        {
                                            if (m_dgvCPIFourthGridView.Columns.Contains("sDescription") == true)
                                            {
                                                strTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", nRowIndex].Value) + " - IndexValue";
                                            }
                                            else
                                            {
                                                strTitle = TERMINAL_CHART_TITLE_INDEX;
                                            }
                                        }


                                        // The fourth grid's value column sends KeyForIndex.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["KeyForIndex", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange") == true)
                                {
                                    if (nColIndex == m_dgvCPIFourthGridView.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvCPIFourthGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                        }

                                        // Year change sends the Key cell of the fourth grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["Key", nRowIndex].Value), strTitle);
                                    }
                                }

                                if (m_dgvCPIFourthGridView.Columns.Contains("%ChngM") == true)
                                {
                                    if (nColIndex == m_dgvCPIFourthGridView.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvCPIFourthGridView.Columns.Contains("sDescription") == true)
                                        {
                                            strTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strTitle = TERMINAL_CHART_TITLE_MONTH;
                                        }
                                        // Month change sends KeyForMonth of the fourth grid.
                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["KeyForMonth", nRowIndex].Value), strTitle);
                                    }
                                }
                            }

                        }
                        // All four grid flags are cleared after every click that reaches this
                        // point. A later Chart click in this layout does nothing until one of the
                        // flags is set again. The early returns above exit before this reset and
                        // leave the flags as they were.
                        m_bIsFirstGrid = false;
                        // The grid flags are cleared only in the CPI and IIP layout. The NSA and
                        // TDLI paths below never touch them.
                        m_bIsSecondGrid = false;
                        m_bIsThirdGrid = false;
                        m_bIsFourthGrid = false;

                    }
                    else
                    {
                        // m_bIsNotSeasonally picks the NSA grid. Otherwise the TDLI grid is read.
                        // No other flag is consulted here.
                        if (m_bIsNotSeasonally)
                        {
                            // This guard covers only the NSA grid. The TDLI grid has its own guard
                            // below.
                            if (m_dgvGridViewNSA.RowCount <= 0)
                                return;

                            // With no selection the NSA grid charts nothing, but the seasonal
                            // flags are still cleared below.
                            if (m_dgvGridViewNSA.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvGridViewNSA.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvGridViewNSA.SelectedCells[0].ColumnIndex;

                                if (Convert.ToString(m_dgvGridViewNSA[nColIndex, nRowIndex].Value) == "")
                                {
                                    // This return also skips the seasonal flag reset.
                                    // m_bIsNotSeasonally stays true, so the next click reads the
                                    // NSA grid again.
                                    return;
                                }
                                // This try wraps every report branch for the NSA grid. A failed
                                // lookup in any of them is logged and ends this click without a
                                // chart.
                                try
                                {
                                    // This is not read from the clicked row. It is the form field
                                    // that CreateChartKeyForINCPI and
                                    // CreateChartKeyForTelecomSubscribers overwrite row by row, so
                                    // after they run it holds the last segment they parsed.
                                    int segmentID = m_nSegmentID;
                                    // For segment 38 a default title of description plus " -
                                    // IndexValue" is prepared before the report-specific branches
                                    // run. Branches that assign strTitle replace it. Branches that
                                    // assign it only when sDescription exists may keep it.
                                    switch (segmentID)
                                    {
                                        // Segment 38 is also the only segment for which the
                                        // chart-key methods build keys. Any other value leaves
                                        // strTitle at "" until a branch sets it.
                                        case 38:
                                            if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                            {
                                                // A null sDescription cell makes ToString throw. The
                                                // catch below then ends the click before any report
                                                // branch runs.
                                                strTitle = m_dgvGridViewNSA.Rows[nRowIndex].Cells["sDescription"].Value.ToString() + " - IndexValue";
                                            }
                                            // After the switch, strTitle is either the segment
                                            // default or "". The branches below decide whether to
                                            // keep or replace it.
                                            break;

                                    }

                                    // The tourist branch in this grid takes its keys from
                                    // Tables[1] at the grid's row index. That table's rows must
                                    // line up with the grid's rows. The title is the bare
                                    // description with no suffix.
                                    if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                                    {
                                        // nIndexValue and nPercentChange are the only tourist
                                        // columns charted from this grid.
                                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    // If the grid has no sDescription column, strTitle
                                                    // is not assigned here. It keeps whatever an earlier
                                                    // step set, such as the segment default or the empty
                                                    // initial value.
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value);
                                                }
                                                // The tourist index column reads KeyForIndex from
                                                // Tables[1]. The change column below reads "Key"
                                                // from the same table.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[nRowIndex]["KeyForIndex"]), strTitle);
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    // The change title is the plain description as well,
                                                    // so a row's value chart and change chart carry the
                                                    // same title.
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value);
                                                }
                                                // Tables[1] must have a Key column and at least
                                                // nRowIndex + 1 rows. Otherwise the read throws and
                                                // the NSA catch logs it.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[nRowIndex]["Key"]), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" && m_strSubReport == "Monthly")
                                    {
                                        // The REER/NEER report names are compared exactly, and
                                        // they contain an en dash (–), not a hyphen. A string
                                        // typed with '-' would never match, and the click would
                                        // fall through to the generic branch below.
                                        if (m_dgvGridViewNSA.Columns.Contains("REERValue") == true)
                                        {
                                            // Tables[2] is not counted before it is used. A data
                                            // set with fewer than three tables throws on the
                                            // access below, and the NSA catch logs it.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["REERValue"].Index)
                                            {
                                                // In the not-seasonally-adjusted grid, the REER/NEER
                                                // show-chart flag, descriptions and keys all come
                                                // from Tables[2] at the grid's row index. This
                                                // branch runs only for the 36-currency monthly
                                                // sub-report. The other REER/NEER layouts go through
                                                // the other grid and read Tables[0].
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    // The flag is compared as text, so only a value
                                                    // whose string form is exactly "1" enables the
                                                    // chart. A boolean true converts to "True" and does
                                                    // not match.
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // The level columns (REERValue, NEERValue) use the
                                                        // description alone. Only their month and year
                                                        // change columns carry the header suffix.
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sREERDescription"]);
                                                        // The REER level series is the REERKey cell of the
                                                        // Tables[2] row.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["REERKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        // REERMValue and REERYValue each map to their own key
                                        // column: REERMKey and REERYKey.
                                        if (m_dgvGridViewNSA.Columns.Contains("REERMValue") == true)
                                        {
                                            // This is the REER month-change column. It is gated by
                                            // the same Tables[2] flag as the level column.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["REERMValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    // Example: an integer 1 converts to "1" and passes.
                                                    // The text "01" or " 1" does not match, and the row
                                                    // is skipped.
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // Change columns append the grid header to the
                                                        // description with a bare "-". With a description
                                                        // "REER" and a header "% Chg", the title is "REER-%
                                                        // Chg". Renaming the column header therefore changes
                                                        // the chart title.
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sREERDescription"]) + "-" + m_dgvGridViewNSA.Columns[nColIndex].HeaderText;
                                                        // The month change sends REERMKey from Tables[2].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["REERMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("REERYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["REERYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sREERDescription"]) + "-" + m_dgvGridViewNSA.Columns[nColIndex].HeaderText;
                                                        // The year change sends REERYKey, under the same
                                                        // description-plus-header title form.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["REERYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        // The NEER columns mirror the REER ones. Their
                                        // descriptions come from sNEERDescription and their keys
                                        // from the NEER* key columns.
                                        if (m_dgvGridViewNSA.Columns.Contains("NEERValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["NEERValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // The NEER level title is the bare sNEERDescription,
                                                        // with no header text.
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sNEERDescription"]);
                                                        // The NEER level series is NEERKey from Tables[2].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["NEERKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewNSA.Columns.Contains("NEERMValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["NEERMValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewNSA.Columns[nColIndex].HeaderText;
                                                        // The NEER month change sends NEERMKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["NEERMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("NEERYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["NEERYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewNSA.Columns[nColIndex].HeaderText;
                                                        // The NEER year change sends NEERYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[2].Rows[nRowIndex]["NEERYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else if ((m_strReportType == "India's Index of Industrial Production(IIP)" || m_strReportType == "IIP Core Industry Output") && m_TPComboBoxTypeForIIP.Text == "Yearly")
                                    {
                                        // Yearly IIP and IIP Core reach this grid and not the
                                        // four-grid layout above. There, only the
                                        // OneYrBeforePerChg column is chartable, with the "Key"
                                        // series.
                                        if (m_dgvGridViewNSA.Columns.Contains("OneYrBeforePerChg") == true)
                                        {
                                            // The Key here is read from the NSA grid row, not from
                                            // a data set table.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["OneYrBeforePerChg"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                }
                                                else
                                                {
                                                    // The percent constant is used when the yearly grid
                                                    // has no description column.
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                                }
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "Indian government's finances")
                                    {
                                        // For government finances in this grid, only the nYearBE
                                        // column is chartable. Its series key comes from "Key".
                                        if (m_dgvGridViewNSA.Columns.Contains("nYearBE") == true)
                                        {
                                            // nYearBE is the only chartable column in this grid
                                            // for this report, and its title has no suffix.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nYearBE"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    // Without sDescription, strTitle keeps the
                                                    // segment-38 default or its initial "".
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value);
                                                }
                                                // The government finance chart sends the grid's Key
                                                // cell.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "Gross Domestic Products(GDP)")
                                    {
                                        // GDP in this grid charts only the 1YrBeforeColumn column,
                                        // using "Key" and a " - SectorValue" title.
                                        if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["1YrBeforeColumn"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - SectorValue";
                                                }
                                                else
                                                {
                                                    // TERMINAL_CHART_TITLE_SECTOR is the GDP fallback
                                                    // title when the description column is absent.
                                                    strTitle = TERMINAL_CHART_TITLE_SECTOR;
                                                }
                                                // GDP sends the Key cell for the 1YrBeforeColumn
                                                // column.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "India Exports of Gems & Jewellery")
                                    {
                                        // The title is cleared here so that a default set by the
                                        // segment switch above cannot carry into this report's
                                        // requests.
                                        strTitle = "";
                                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                            {
                                                // Each column is charted only if Tables[1] has the
                                                // matching key column. KeyForIndex serves the value
                                                // column and Key serves the year-on-year column.
                                                if (m_objDataSet.Tables[1].Columns.Contains("KeyForIndex") == true)
                                                {
                                                    // Cells["sDescription"] is read without a Contains
                                                    // check, so a grid without it throws into the NSA
                                                    // catch. A DBNull description gives the title " -
                                                    // Value".
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells["sDescription"].Value) + " - Value";
                                                    // The key comes from Tables[1] at the grid's row, so
                                                    // Tables[1] needs at least as many rows as the grid.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[nRowIndex]["KeyForIndex"]), strTitle);
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Contains("Key") == true)
                                                {
                                                    // The suffix is " - Chg YoY(%)", with a space
                                                    // inside, the same spelling this report uses in the
                                                    // TDLI grid.
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells["sDescription"].Value) + " - Chg YoY(%)";
                                                    // The year change sends Tables[1]'s Key column.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[1].Rows[nRowIndex]["Key"]), strTitle);
                                                }
                                            }
                                        }
                                    }

                                    else if (m_strReportType == "Telecom Subscribers in India")
                                    {
                                        // Telecom handling is the same in both grids. All three
                                        // columns trim the end hyphens from the description when
                                        // it contains one.
                                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange") == true)
                                        {
                                            // Telecom checks nPercentChange before nIndexValue.
                                            // The order has no effect, because a click matches
                                            // only one column.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // Example: "-- Prepaid" trims to " Prepaid", keeping
                                                        // the space after the hyphens, and gives " Prepaid -
                                                        // ChgYoY(%)".
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";

                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                    }
                                                   
                                                }
                                                else
                                                {
                                                    // The percent constant is used only when there is no
                                                    // description column.
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;

                                                }
                                                // The year-on-year telecom chart uses the "Key"
                                                // series.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nRowIndex].Value), strTitle);
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // Example: "Wireless-" becomes "Wireless -
                                                        // IndexValue".
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - IndexValue";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_INDEX;

                                                }
                                                // The telecom value chart uses the KeyForIndex
                                                // series.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", nRowIndex].Value), strTitle);
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("%ChngM") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["%ChngM"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // Example: "--Wireline" becomes "Wireline -
                                                        // ChgMoM(%)".
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_MONTH;

                                                }
                                                // Telecom month change uses %ChngM and the
                                                // KeyForMonth series.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", nRowIndex].Value), strTitle);
                                            }
                                        }

                                    }
                                    else if (m_strReportType == "Auto Industry Output(SIAM)")
                                    {
                                        // No SIAM request passes strTitle. They all send
                                        // strSymbolForChart.
                                        strTitle = "";
                                        // SIAM columns other than Production are looked up through
                                        // TERMINAL_COLUMN_SIAM_* names. The matching symbol column
                                        // for each holds its own key@prefix string.
                                        if (m_dgvGridViewNSA.Columns.Contains("Production") == true)
                                        {
                                            // Production is found by its literal name. The other
                                            // SIAM columns are found through
                                            // TERMINAL_COLUMN_SIAM_* constants.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["Production"].Index)
                                            {
                                                string sSymbolForChartProduction = "";
                                                // This stays null when the symbol has no '@'. The
                                                // null check below then skips both assignments, so
                                                // the request goes out with key "" and an empty
                                                // title.
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                // Convert.ToString turns a null or DBNull symbol
                                                // cell into "", which has no '@' and takes the
                                                // empty-key path.
                                                sSymbolForChartProduction = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Value);
                                                // The symbol cell packs the chart key and a title
                                                // prefix into one string joined by '@'. Everything
                                                // before the first '@' is the series key, and the
                                                // text after it starts the title. With "K1@Prod "
                                                // and an item of "Cars", the request goes out with
                                                // key "K1" and title "Prod Cars- Value".
                                                if (sSymbolForChartProduction.Contains("@"))
                                                {
                                                    // Split keeps empty parts. "K1@" gives ["K1", ""],
                                                    // so the title becomes the item text followed by "-
                                                    // Value".
                                                    strSplitTitleChart = sSymbolForChartProduction.Split('@');
                                                }
                                                // Only elements [0] and [1] of the split are used.
                                                // For "K@A@B" the key is "K", the prefix is "A", and
                                                // "B" is dropped. A symbol string must therefore not
                                                // rely on text after a second '@' reaching the
                                                // title.
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // In this grid the "- Value" suffix has no space
                                                    // before the hyphen. The item name is appended
                                                    // straight after the prefix, so any separator
                                                    // between the two has to be part of the prefix text
                                                    // itself.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                                    // Element [0] is the key. With "@Prod" it is "", and
                                                    // the request is still sent with that empty key.
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The request is sent whether or not a key was found
                                                // in the symbol cell.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Domestic sales read their key and prefix from the
                                        // domestic sales symbol column, not from the production
                                        // one.
                                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES) == true)
                                        {
                                            // The clicked column holds the figure. The key and
                                            // title prefix come from the separate domestic sales
                                            // symbol column read below.
                                            if (nColIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Index)
                                            {
                                                string sSymbolForChartDomesticSales = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolForChartDomesticSales = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Value);
                                                if (sSymbolForChartDomesticSales.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolForChartDomesticSales.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K2@Dom " with item "Cars" gives the
                                                    // title "Dom Cars- Value" and the key "K2".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The domestic sales request is sent with whatever
                                                // key the split produced, "" included.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Exports read from the export symbol column and use the
                                        // same "- Value" title form.
                                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Index)
                                            {
                                                string sSymbolForChartExport = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                // Exports read
                                                // TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT for
                                                // their key and prefix.
                                                sSymbolForChartExport = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Value);
                                                if (sSymbolForChartExport.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolForChartExport.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K3@Exp " with item "Bikes" gives "Exp
                                                    // Bikes- Value".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The export request is sent even when no '@' was
                                                // found.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Year-ago production change reads the production
                                        // year-change symbol column. Its title still ends in "-
                                        // Value".
                                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                                            {
                                                string sSymbolYrChngPerForChartProduction = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                // The year-change production symbol column is
                                                // separate from the production value one, so the two
                                                // columns can point at different series.
                                                sSymbolYrChngPerForChartProduction = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                                if (sSymbolYrChngPerForChartProduction.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPerForChartProduction.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Value";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The year-ago production request is sent with the
                                                // split key, or "" when there was no '@'.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Year-ago domestic sales read their own symbol column
                                        // through
                                        // TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES.
                                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                                            {
                                                string sSymbolYrChngPercForChartSales = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolYrChngPercForChartSales = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                                if (sSymbolYrChngPercForChartSales.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPercForChartSales.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // The year-ago sales and export columns in this grid
                                                    // use " - Chg YoY(%)" with a leading space. The
                                                    // year-ago production column above uses "- Value".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Chg YoY(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Year-ago exports follow the same split-and-send steps as
                                        // the other SIAM columns.
                                        if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Index)
                                            {
                                                string sSymbolYrChngPercForChartExports = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolYrChngPercForChartExports = Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                                if (sSymbolYrChngPercForChartExports.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPercForChartExports.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K6@Exp " with item "Bikes" gives "Exp
                                                    // Bikes - Chg YoY(%)".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewNSA.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Chg YoY(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // This is the fallback for any report not named above. It
                                        // handles the nIndexValue, nPercentChange and %ChngW
                                        // columns.
                                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue") == true)
                                        {
                                            // The fallback matches only on column names, so any
                                            // unnamed report whose grid has these columns is
                                            // charted through them.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                            {
                                                // Merchandise trade value charts carry the bare
                                                // description with its end hyphens trimmed. Other
                                                // reports in this branch add " - IndexValue".
                                                if (m_strReportType == "Indian Foreign Merchandise Trade")
                                                {
                                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                    {
                                                        if (Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Contains("-") == true)
                                                        {
                                                            // Example: "- Exports" trims to " Exports", keeping
                                                            // the space after the hyphen, and that is the whole
                                                            // title.
                                                            strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Trim().Trim('-');
                                                        }
                                                        else
                                                        {
                                                            // Without a hyphen, the merchandise trade
                                                            // description is sent as it stands.
                                                            strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value);
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                    {
                                                        if (Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Contains("-") == true)
                                                        {
                                                            // Example: "Imports-" becomes "Imports -
                                                            // IndexValue".
                                                            strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                                        }
                                                        else
                                                        {
                                                            // Outside merchandise trade, value titles get " -
                                                            // IndexValue" after the end hyphens are trimmed.
                                                            strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - IndexValue";
                                                        }
                                                        
                                                    }
                                                    else
                                                    {
                                                        // The index constant is used only for reports other
                                                        // than merchandise trade that have no description
                                                        // column.
                                                        strTitle = TERMINAL_CHART_TITLE_INDEX;
                                                    }
                                                }

                                                // Every report in this fallback, merchandise trade
                                                // included, sends KeyForIndex for the value column.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", nRowIndex].Value), strTitle);
                                            }
                                        }

                                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    // In this fallback, year change titles add the
                                                    // suffix to the description as it stands, without
                                                    // trimming hyphens.
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                }
                                                else
                                                {
                                                    // The percent constant is the year-change fallback
                                                    // title here.
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                                }

                                                // Year change in this fallback sends the grid's Key
                                                // cell.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nRowIndex].Value), strTitle);
                                            }
                                        }

                                        // In this grid %ChngW is titled month-on-month and sends
                                        // the KeyForMonth series.
                                        if (m_dgvGridViewNSA.Columns.Contains("%ChngW") == true)
                                        {
                                            // %ChngM is not handled in this fallback. Only %ChngW
                                            // carries a month change here.
                                            if (nColIndex == m_dgvGridViewNSA.Columns["%ChngW"].Index)
                                            {
                                                if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true)
                                                {
                                                    strTitle = Convert.ToString(m_dgvGridViewNSA["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_MONTH;
                                                }
                                                // %ChngW sends the KeyForMonth cell of the NSA grid.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }

                                }
                                catch (Exception exc)
                                {

                                    // Errors in the NSA grid are logged and stop this click. The
                                    // seasonal flags are still reset afterwards.
                                    TP.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exc.Message, 3);

                                }
                            }
                        }
                        else
                        {
                            // The TDLI grid is the default when m_bIsNotSeasonally is false.
                            if (m_dgvGridViewTDLI.RowCount <= 0)
                                return;

                            // Without a selection the TDLI grid charts nothing, and the seasonal
                            // flags are still cleared.
                            if (m_dgvGridViewTDLI.SelectedCells.Count > 0)
                            {
                                nRowIndex = m_dgvGridViewTDLI.SelectedCells[0].RowIndex;
                                nColIndex = m_dgvGridViewTDLI.SelectedCells[0].ColumnIndex;

                                if (Convert.ToString(m_dgvGridViewTDLI[nColIndex, nRowIndex].Value) == "")
                                {
                                    // This return skips the seasonal flag reset as well.
                                    return;
                                }
                                // This try covers every report branch for the TDLI grid and keeps
                                // failures out of the outer catch.
                                try
                                {
                                    if (m_strReportType == "Foreign Tourist Arrivals & Earnings")
                                    {
                                        // Tourist charts in this grid take everything except the
                                        // title from Tables[0].
                                        if (m_dgvGridViewTDLI.Columns.Contains("FTAValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FTAValue"].Index)
                                            {
                                                // In the tourist layout of this grid, the Flag
                                                // column of Tables[0] gates each row, and only the
                                                // text "1" enables a chart. The title is the clicked
                                                // column's header, so all rows of one column share
                                                // the same title.
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    // Tables[0].Rows[nRowIndex] throws when the grid has
                                                    // more rows than Tables[0], and the TDLI catch logs
                                                    // it. A DBNull Flag converts to "" and charts
                                                    // nothing.
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        // HeaderText is used instead of a description, so
                                                        // the chart title follows any header renaming.
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // FTAValueKey holds the arrivals series key for the
                                                        // clicked row.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FTAValueKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        // Foreign exchange earnings columns use the FEE* key
                                        // columns of Tables[0], under the same Flag rule as the
                                        // arrivals columns.
                                        if (m_dgvGridViewTDLI.Columns.Contains("FEEValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FEEValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // FEEValueKey holds the earnings series key.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FEEValueKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        // Each tourist change column has its own key column, whose
                                        // name is the column name plus "Key".
                                        if (m_dgvGridViewTDLI.Columns.Contains("FTAPercentChngM") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FTAPercentChngM"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The arrivals month change sends
                                                        // FTAPercentChngMKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FTAPercentChngMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("FTAPercentChngY") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FTAPercentChngY"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The arrivals year change sends FTAPercentChngYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FTAPercentChngYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains("FEEPercentChngM") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FEEPercentChngM"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The earnings month change sends
                                                        // FEEPercentChngMKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FEEPercentChngMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("FEEPercentChngY") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["FEEPercentChngY"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Flag") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Flag"]) == "1")
                                                    {
                                                        strTitle = m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The earnings year change sends FEEPercentChngYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["FEEPercentChngYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }


                                    }
                                    else if (m_strReportType == "India Exports of Gems & Jewellery")
                                    {
                                        // The Gems & Jewellery titles use a space inside "Chg
                                        // YoY(%)" and "Chg MoM(%)". They are spelled differently
                                        // from the "ChgYoY(%)" form used elsewhere in this
                                        // handler. Any code that matches on chart titles must
                                        // allow for both forms.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue") == true)
                                        {
                                            // KeyForIndex, Key and KeyForMonth are each checked in
                                            // Tables[0] before use. A missing key column leaves
                                            // that grid column without a chart and raises no
                                            // error.
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                                            {
                                                // Keys for this report come from Tables[0] at the
                                                // grid's row index. Each request is raised only when
                                                // the named key column exists in that table.
                                                if (m_objDataSet.Tables[0].Columns.Contains("KeyForIndex") == true)
                                                {
                                                    // sDescription is read without a Contains check. A
                                                    // grid without it throws, and the TDLI catch logs
                                                    // it.
                                                    strTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) + " - Value";
                                                    // The value series is KeyForIndex from Tables[0] at
                                                    // the grid's row index.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyForIndex"]), strTitle);
                                                }
                                            }
                                        }

                                        // The year change column needs a "Key" column in Tables[0]
                                        // before it is charted.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("Key") == true)
                                                {
                                                    // The year change title uses " - Chg YoY(%)" with an
                                                    // inner space.
                                                    strTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) + " - Chg YoY(%)";
                                                    // The year change sends Tables[0]'s Key column.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["Key"]), strTitle);
                                                }
                                            }
                                        }

                                        // The month change column needs a KeyForMonth column in
                                        // Tables[0].
                                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("KeyForMonth") == true)
                                                {
                                                    // The month change title uses " - Chg MoM(%)" with
                                                    // an inner space.
                                                    strTitle = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells["sDescription"].Value) + " - Chg MoM(%)";
                                                    // The month change sends Tables[0]'s KeyForMonth
                                                    // column.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyForMonth"]), strTitle);
                                                }
                                            }
                                        }

                                    }
                                    else if (m_strReportType == "Auto Industry Output(SIAM)")
                                    {
                                        // SIAM in this grid covers month-ago change columns as
                                        // well as year-ago ones. The other grid's SIAM branch
                                        // handles only the value and year-ago columns.
                                        if (m_dgvGridViewTDLI.Columns.Contains("Production") == true)
                                        {
                                            // Production here reads the same key@prefix cell as in
                                            // the NSA grid. Only the title suffix differs.
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["Production"].Index)
                                            {
                                                string sSymbolForChartProduction = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolForChartProduction = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Value);
                                                if (sSymbolForChartProduction.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolForChartProduction.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // In this grid the value columns use " - Value" with
                                                    // a leading space. The change columns below use "-
                                                    // Chg MoM(%)" and "- Chg YoY(%)" without one. The
                                                    // item text sits directly against whichever suffix
                                                    // is used.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                                    // Element [0] becomes the key. A symbol without '@'
                                                    // leaves both the key and the title empty.
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The production request is sent even when the key
                                                // is "".
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Domestic sales in this grid read the same kind of symbol
                                        // cell as in the other grid. Only the leading space in the
                                        // title suffix differs.
                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Index)
                                            {
                                                string sSymbolForChartDomesticSales = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolForChartDomesticSales = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Value);
                                                if (sSymbolForChartDomesticSales.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolForChartDomesticSales.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K2@Dom " with item "Cars" gives "Dom
                                                    // Cars - Value" here, against "Dom Cars- Value" in
                                                    // the NSA grid.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The domestic sales request carries key "K2" for
                                                // that example.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Index)
                                            {
                                                string sSymbolForChartExport = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolForChartExport = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Value);
                                                if (sSymbolForChartExport.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolForChartExport.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Exports in this grid also use " - Value" with a
                                                    // leading space.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + " - Value";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The export request is sent with the split key or
                                                // "".
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Month-ago change columns read their own symbol cells,
                                        // which hold the same key@prefix format, and title the
                                        // chart "- Chg MoM(%)".
                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                                            {
                                                string sSymbolMonthChngPerForChartProduction = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolMonthChngPerForChartProduction = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                                if (sSymbolMonthChngPerForChartProduction.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolMonthChngPerForChartProduction.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K4@Prod " with item "Cars" gives "Prod
                                                    // Cars- Chg MoM(%)" and the key "K4".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The month-ago production request is sent even when
                                                // the symbol had no '@'.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Month-ago domestic sales change uses its own symbol
                                        // column and the "- Chg MoM(%)" title.
                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                                            {
                                                string sSymbolMonthChngPercForChartSales = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolMonthChngPercForChartSales = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                                if (sSymbolMonthChngPercForChartSales.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolMonthChngPercForChartSales.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Same " - Chg MoM(%)" form without a leading space,
                                                    // using the item text from
                                                    // TERMINAL_COLUMN_SIAM_ITEM.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The month-ago domestic sales request goes out with
                                                // the split key.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Month-ago export change follows the same key@prefix
                                        // rule.
                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Index)
                                            {
                                                string sSymbolMonthChngPercForChartExport = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolMonthChngPercForChartExport = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                                if (sSymbolMonthChngPercForChartExport.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolMonthChngPercForChartExport.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // The month-ago export title is built the same way
                                                    // from its own symbol cell.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg MoM(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The month-ago export request goes out with the
                                                // split key or "".
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        // Year-ago production change in this grid is titled "- Chg
                                        // YoY(%)", not "- Value".
                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Index)
                                            {
                                                string sSymbolYrChngPerForChartProduction = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolYrChngPerForChartProduction = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Value);
                                                if (sSymbolYrChngPerForChartProduction.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPerForChartProduction.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Example: "K7@Prod " with item "Cars" gives "Prod
                                                    // Cars- Chg YoY(%)". The same column in the NSA grid
                                                    // gives "Prod Cars- Value".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The year-ago production request is sent with the
                                                // split key.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Index)
                                            {
                                                string sSymbolYrChngPercForChartSales = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolYrChngPercForChartSales = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Value);
                                                if (sSymbolYrChngPercForChartSales.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPercForChartSales.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Year-ago domestic sales in this grid use "- Chg
                                                    // YoY(%)" without a leading space. The NSA grid uses
                                                    // " - Chg YoY(%)".
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The year-ago domestic sales request goes out with
                                                // the split key.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS) == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Index)
                                            {
                                                string sSymbolYrChngPercForChartExports = "";
                                                string[] strSplitTitleChart = null;
                                                string strKeyForGraph = "";
                                                sSymbolYrChngPercForChartExports = Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Value);
                                                if (sSymbolYrChngPercForChartExports.Contains("@"))
                                                {
                                                    strSplitTitleChart = sSymbolYrChngPercForChartExports.Split('@');
                                                }
                                                if (strSplitTitleChart != null && strSplitTitleChart.Length > 1)
                                                {
                                                    // Year-ago exports use the same "- Chg YoY(%)" form
                                                    // as the other year-ago columns in this grid.
                                                    strSymbolForChart = strSplitTitleChart[1] + Convert.ToString(m_dgvGridViewTDLI.Rows[nRowIndex].Cells[TERMINAL_COLUMN_SIAM_ITEM].Value) + "- Chg YoY(%)";
                                                    strKeyForGraph = strSplitTitleChart[0];
                                                }
                                                // The year-ago export request goes out with the
                                                // split key or "".
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, strKeyForGraph, strSymbolForChart);
                                            }
                                        }

                                    }
                                    else if (m_strReportType == "Reserve Bank of India(RBI)" && (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based"))
                                    {
                                        // In this grid the REER/NEER branch accepts both the 36-
                                        // and the 6-currency selections and reads everything from
                                        // Tables[0]. Unlike the other grid's branch, it does not
                                        // check m_strSubReport.
                                        if (m_dgvGridViewTDLI.Columns.Contains("REERValue") == true)
                                        {
                                            // Both currency selections read xShowChart,
                                            // descriptions and keys from Tables[0]. Tables[0] must
                                            // hold a row at the grid's index.
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["REERValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    // Only the text "1" passes. A DBNull flag converts
                                                    // to "", and the row is skipped without a message.
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // The REER level column uses the REER description
                                                        // alone, with the REERKey series from Tables[0].
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sREERDescription"]);
                                                        // The REER level in this grid sends REERKey from
                                                        // Tables[0].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["REERKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("REERMValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["REERMValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sREERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The REER month change sends REERMKey from
                                                        // Tables[0].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["REERMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains("REERYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["REERYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sREERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The REER year change sends REERYKey from
                                                        // Tables[0].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["REERYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        // The NEER level and change columns read sNEERDescription
                                        // and the NEER* key columns from Tables[0].
                                        if (m_dgvGridViewTDLI.Columns.Contains("NEERValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["NEERValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // The NEER level title is the bare sNEERDescription.
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sNEERDescription"]);
                                                        // The NEER level sends NEERKey from Tables[0].
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["NEERKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("NEERMValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["NEERMValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The NEER month change sends NEERMKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["NEERMKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains("NEERYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["NEERYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sNEERDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The NEER year change sends NEERYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["NEERYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                        // The export-weighted REER/NEER columns exist only in this
                                        // grid. Each has a level column and a year change column
                                        // with their own description and key columns in Tables[0].
                                        // There is no month-change variant.
                                        if (m_dgvGridViewTDLI.Columns.Contains("REERExportValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["REERExportValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // The export level columns use the export
                                                        // description alone. The year change column below
                                                        // adds the header text, following the same pattern
                                                        // as the main REER/NEER columns.
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sREERExportDescription"]);
                                                        // The export-weighted REER level sends
                                                        // REERExportKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["REERExportKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("REERExportYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["REERExportYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        // Example: a description "REER Export" with header
                                                        // "% Chg Y" gives "REER Export-% Chg Y".
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sREERExportDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The export-weighted REER year change sends
                                                        // REERExportYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["REERExportYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }


                                        if (m_dgvGridViewTDLI.Columns.Contains("NEERExportValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["NEERExportValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sNEERExportDescription"]);
                                                        // The export-weighted NEER level sends NEERExportKey
                                                        // under the bare sNEERExportDescription title.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["NEERExportKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("NEERExportYValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["NEERExportYValue"].Index)
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("xShowChart") == true)
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChart"]) == "1")
                                                    {
                                                        strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sNEERExportDescription"]) + "-" + m_dgvGridViewTDLI.Columns[nColIndex].HeaderText;
                                                        // The export-weighted NEER year change sends
                                                        // NEERExportYKey.
                                                        base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["NEERExportYKey"]), strTitle);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else if ((m_strReportType == "India's Index of Industrial Production(IIP)" || m_strReportType == "IIP Core Industry Output") && m_TPComboBoxTypeForIIP.Text == "Yearly")
                                    {
                                        // This is the same yearly IIP mapping as in the other
                                        // grid. OneYrBeforePerChg maps to "Key" with a " -
                                        // ChgYoY(%)" title.
                                        if (m_dgvGridViewTDLI.Columns.Contains("OneYrBeforePerChg") == true)
                                        {
                                            // Other columns of the yearly IIP grid produce no
                                            // request.
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["OneYrBeforePerChg"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                                }

                                                // The yearly change sends the TDLI grid's own Key
                                                // cell.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "Indian government's finances")
                                    {
                                        // For government finances in this grid, the nIndexValue
                                        // column charts the series in "Key", not "KeyForIndex".
                                        // The title is the plain description.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue") == true)
                                        {
                                            // Here government finances chart nIndexValue. In the
                                            // NSA grid the chartable column is nYearBE.
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    // Without sDescription, strTitle stays "", because
                                                    // this grid has no segment default step.
                                                    strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value);
                                                }
                                                // The government finance value is charted from the
                                                // Key cell.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else if (m_strReportType == "Telecom Subscribers in India")
                                    {
                                        // Telecom in this grid matches the other grid's mapping
                                        // column for column.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // Example: "-- Prepaid" trims to " Prepaid" and
                                                        // gives " Prepaid - ChgYoY(%)".
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";

                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;

                                                }
                                                // Telecom year change sends the Key cell of the TDLI
                                                // grid.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - IndexValue";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_INDEX;

                                                }
                                                // Telecom value sends KeyForIndex.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForIndex", nRowIndex].Value), strTitle);
                                            }
                                        }

                                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    strTitle = TERMINAL_CHART_TITLE_MONTH;

                                                }
                                                // Telecom month change sends KeyForMonth.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This is the fallback for this grid. It covers GDP,
                                        // merchandise trade and any unnamed report through
                                        // nIndexValue, a month or quarter change column, and
                                        // nPercentChange.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nIndexValue"].Index)
                                            {
                                                // GDP value cells are titled " - SectorValue" rather
                                                // than " - IndexValue". They use the same
                                                // KeyForIndex key as the other reports.
                                                if (m_strReportType == "Gross Domestic Products(GDP)")
                                                {
                                                    // Example: "Agriculture" gives "Agriculture -
                                                    // SectorValue".
                                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - SectorValue";
                                                    }
                                                    else
                                                    {
                                                        strTitle = TERMINAL_CHART_TITLE_SECTOR;
                                                    }
                                                }
                                                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                                                {
                                                    // For merchandise trade, the title is the bare
                                                    // description. When it contains a hyphen, the ends
                                                    // are trimmed. No suffix is added.
                                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // sDescription is read without a Contains check in
                                                        // this branch. A grid without it throws, and the
                                                        // TDLI catch logs it.
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-');
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value);
                                                    }
                                                }
                                                else
                                                {
                                                    // For reports other than GDP and trade, value titles
                                                    // trim the end hyphens and add " - IndexValue". If
                                                    // sDescription is missing, the index title constant
                                                    // is used.
                                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                    {
                                                        if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                        {
                                                            // Example: "-Services" becomes "Services -
                                                            // IndexValue".
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                                        }
                                                        else
                                                        {
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - IndexValue";
                                                        }
                                                        
                                                    }
                                                    else
                                                    {
                                                        // The index constant is used for reports other than
                                                        // GDP and trade that have no description column.
                                                        strTitle = TERMINAL_CHART_TITLE_INDEX;
                                                    }
                                                }
                                                // Every report in this fallback, GDP included, sends
                                                // the KeyForIndex series for the value column.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForIndex", nRowIndex].Value), strTitle);

                                            }
                                        }

                                        // Merchandise trade charts its month change from the
                                        // %ChngM column. Every other report in this fallback uses
                                        // %ChngW, and both paths send the KeyForMonth key.
                                        if (m_strReportType == "Indian Foreign Merchandise Trade")
                                        {
                                            // For merchandise trade, %ChngW is not charted in this
                                            // grid. Only %ChngM is.
                                            if (m_dgvGridViewTDLI.Columns.Contains("%ChngM") == true)
                                            {
                                                if (nColIndex == m_dgvGridViewTDLI.Columns["%ChngM"].Index)
                                                {
                                                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                    {
                                                        if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                        {
                                                            // Example: "--Oil Imports" becomes "Oil Imports -
                                                            // ChgMoM(%)".
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                                        }
                                                        else
                                                        {
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                                        }
                                                       
                                                    }
                                                    else
                                                    {
                                                        strTitle = TERMINAL_CHART_TITLE_MONTH;
                                                    }

                                                    // Merchandise trade month change sends KeyForMonth.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", nRowIndex].Value), strTitle);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Outside merchandise trade, the change column is
                                            // %ChngW. GDP titles it quarter-on-quarter, and all
                                            // other reports title it month-on-month.
                                            if (m_dgvGridViewTDLI.Columns.Contains("%ChngW") == true)
                                            {
                                                if (nColIndex == m_dgvGridViewTDLI.Columns["%ChngW"].Index)
                                                {
                                                    // For GDP the %ChngW column is labelled
                                                    // quarter-on-quarter, yet its key still comes from
                                                    // KeyForMonth, the same column the month-on-month
                                                    // reports use.
                                                    if (m_strReportType == "Gross Domestic Products(GDP)")
                                                    {
                                                        if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                        {
                                                            // Example: "Agriculture" gives "Agriculture -
                                                            // ChgQoQ(%)".
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgQoQ(%)";
                                                        }
                                                        else
                                                        {
                                                            // TERMINAL_CHART_TITLE_QUATER is the GDP fallback
                                                            // title. Other reports use
                                                            // TERMINAL_CHART_TITLE_MONTH.
                                                            strTitle = TERMINAL_CHART_TITLE_QUATER;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                        {
                                                            strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgMoM(%)";
                                                        }
                                                        else
                                                        {
                                                            strTitle = TERMINAL_CHART_TITLE_MONTH;
                                                        }
                                                    }



                                                    // Whichever title is chosen, %ChngW sends the
                                                    // KeyForMonth cell.
                                                    base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["KeyForMonth", nRowIndex].Value), strTitle);
                                                }
                                            }
                                        }
                                        // The year change column is handled for every fallback
                                        // report. The end hyphens are trimmed before " -
                                        // ChgYoY(%)" is added.
                                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange") == true)
                                        {
                                            if (nColIndex == m_dgvGridViewTDLI.Columns["nPercentChange"].Index)
                                            {
                                                if (m_dgvGridViewTDLI.Columns.Contains("sDescription") == true)
                                                {
                                                    if (Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Contains("-") == true)
                                                    {
                                                        // Example: "Mining-" becomes "Mining - ChgYoY(%)".
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                                    }
                                                    else
                                                    {
                                                        strTitle = Convert.ToString(m_dgvGridViewTDLI["sDescription", nRowIndex].Value) + " - ChgYoY(%)";
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    // The percent constant is used when the grid has no
                                                    // description column.
                                                    strTitle = TERMINAL_CHART_TITLE_PERCENT;
                                                }

                                                // The year change charts use the "Key" series.
                                                base.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewTDLI["Key", nRowIndex].Value), strTitle);
                                            }
                                        }
                                    }

                                }
                                catch (Exception exc)
                                {

                                    // Failures in the TDLI grid are logged with the same form and
                                    // method names as the other catches.
                                    TP.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exc.Message, 3);

                                }
                            }
                        }
                    }

                    // Both seasonal flags are cleared after each click in the multi-grid layouts.
                    // m_bIsNotSeasonally decides which grid is read, so it must be set again
                    // before the next Chart click to reach the same grid. An early return above
                    // skips this reset.
                    m_bIsSeasonally = false;
                    // This reset also runs after CPI and IIP clicks, which never read these two
                    // flags. They are cleared even when no seasonal grid was used.
                    m_bIsNotSeasonally = false;
                }
            }
            catch (Exception exc)
            {

                // This catch logs anything that escaped the inner blocks at level 3 and ends the
                // click. The seasonal flag reset is skipped when the exception is thrown before
                // it.
                TP.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exc.Message, 3);

            }
        }

        #endregion
    }
}
