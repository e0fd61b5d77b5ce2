/*
 * Handles the report form's chart and export menu actions, its periodic refresh, and the column
 * layout of its three grids: m_dgvSingleGridView for the default view, and m_dgvGridView and
 * m_dgvGridViewNSA for the multi view. UpdateColumnProfileInGridView builds each grid's columns
 * from a column profile. The chart handler finds the selected column by those same column names
 * and calls fireApplychartevent with a key from the same row and a chart title. Export collects
 * every Key cell of m_dgvGridView into the shared m_objKeyArrayList and raises an export event.
 * Once StartRefreshTimer has run, the timer calls FormAndProcessRequest every 90 seconds, and each
 * method logs its own exceptions to CErrorLog at critical level.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {

        #region "Ticker Functions..."

        /// <summary>
        /// Raises a chart request for the selected cell. The grid and the set of columns checked
        /// depend on m_bShowDefault, m_bIsNotSeasonally, m_strReportTitle and the Yearly combo
        /// boxes. Each column check that matches calls fireApplychartevent with m_nMsgType,
        /// m_strViewType, a key read from a key column of the selected row, and a title. A
        /// selection that matches none of the checked columns raises nothing.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // strClickedCellValue only feeds the empty-cell test below. The chart key is read
                // from a key column of the same row, not from the clicked cell.
                string strClickedCellValue = "";
                string strKeyForChart = "";
                string strTitle = "";
                string strDescription = "";
                int nSelectedColumnIndex = 0;
                // The first selected cell of the grid used by the current view is read before the
                // view branches run. With no selection, or an empty cell value, this returns early.
                DataGridView objActiveGrid = m_bShowDefault ? m_dgvSingleGridView : (m_bIsNotSeasonally ? m_dgvGridViewNSA : m_dgvGridView);
                if (objActiveGrid.SelectedCells.Count <= 0)
                {
                    return;
                }
                strClickedCellValue = Convert.ToString(objActiveGrid.SelectedCells[0].Value);
                // Convert.ToString turns a null or DBNull cell value into an empty string, so
                // blank cells also stop here.
                if (String.IsNullOrEmpty(strClickedCellValue))
                {
                    return;
                }
                // Multi view: the m_bIsNotSeasonally flag chooses between m_dgvGridViewNSA and
                // m_dgvGridView.
                if (m_bShowDefault == false)
                {
                    int i = 0;
                    if (m_bIsNotSeasonally == true)
                    {
                        if (m_dgvGridViewNSA.RowCount <= 0)
                        {
                            return;
                        }
                        // This always holds here, because the active-grid test above was made on
                        // this same grid and returned when nothing was selected.
                        if (m_dgvGridViewNSA.SelectedCells.Count > 0)
                        {

                            int nSelectedRowIndex = m_dgvGridViewNSA.SelectedCells[0].RowIndex;
                            nSelectedColumnIndex = m_dgvGridViewNSA.SelectedCells[0].ColumnIndex;
                            // Only these report titles are charted from this grid. Any other title
                            // leaves the click without effect.
                            if (m_strReportTitle == "US-CPI" || m_strReportTitle == "US-PPI" || m_strReportTitle == "CA-CPI" || m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI" || m_strReportTitle == "JAPAN-CPI" || m_strReportTitle == "US-GDP")
                            {
                                // The four column checks below are independent and all compare the
                                // same selected column index. A column name that the profile did
                                // not create is skipped. nIndexValue charts by the row's
                                // KeyForIndex cell.
                                if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridViewNSA.Columns["nIndexValue"].Index)
                                    {
                                        // The title is the row's sDescription plus a suffix naming
                                        // the series. When the grid has no sDescription column, a
                                        // fixed title constant is used instead.
                                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridViewNSA["sDescription", nSelectedRowIndex].Value) + " - FrequencyValue";
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_INDEX;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForIndex", nSelectedRowIndex].Value), strDescription);
                                    }
                                }

                                // nPercentChange charts by the row's Key cell.
                                if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridViewNSA.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridViewNSA["sDescription", nSelectedRowIndex].Value) + " - ChgYoY(%)";
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_PERCENT;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["Key", nSelectedRowIndex].Value), strDescription);
                                    }
                                }
                                // %ChngM charts by the row's KeyForMonth cell.
                                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridViewNSA.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridViewNSA["sDescription", nSelectedRowIndex].Value) + " - ChgMoM(%)";
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_MONTH;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", nSelectedRowIndex].Value), strDescription);

                                    }
                                }
                                // %ChngQ also reads the KeyForMonth cell as its chart key.
                                if (m_dgvGridViewNSA.Columns.Contains("%ChngQ"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridViewNSA.Columns["%ChngQ"].Index)
                                    {
                                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridViewNSA["sDescription", nSelectedRowIndex].Value) + " - ChgQoQ(%)";
                                            // Example with an empty sDescription: the text is " -
                                            // ChgQoQ(%)". Trim gives "- ChgQoQ(%)", TrimStart('-')
                                            // gives " ChgQoQ(%)", and the last Trim leaves
                                            // "ChgQoQ(%)". No leading dash remains in the title.
                                            // In this block, only the quarterly title gets this
                                            // cleanup.
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_QUATER;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridViewNSA["KeyForMonth", nSelectedRowIndex].Value), strDescription);

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // m_dgvGridView branch: yearly checks come first, then the general column
                        // checks run in every mode.
                        if (m_dgvGridView.RowCount <= 0)
                        {
                            return;
                        }
                        // Either combo box on Yearly enters this block. The pairing test inside
                        // then narrows it to the report that combo belongs to.
                        if (m_TPComboBoxReportMY.Text == "Yearly" || m_TPComboBoxReportGDP.Text == "Yearly")
                        {
                            // No selection count check is needed here, since the active-grid test
                            // at the top already used m_dgvGridView and returned when nothing was
                            // selected.
                            int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                            nSelectedColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
                            // && binds tighter than ||, so each title is paired with its own combo
                            // box: the CPI titles need m_TPComboBoxReportMY on Yearly, and US-GDP
                            // needs m_TPComboBoxReportGDP. Example: US-GDP with only the MY combo
                            // on Yearly passes the outer test but fails this one.
                            if (m_strReportTitle == "CA-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "UK-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "ITALY-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "FRANCE-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "GERMANY-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "JAPAN-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                                m_strReportTitle == "US-GDP" && m_TPComboBoxReportGDP.Text == "Yearly")
                            {
                                // In the yearly layout, columns may be named after years. Each
                                // item of m_TPComboBoxYear is unboxed as int and turned back into
                                // text to find such a column. A match charts FrequencyValue by
                                // KeyForIndex. An item that is not a boxed int throws
                                // InvalidCastException, which the catch below logs.
                                foreach (int y in m_TPComboBoxYear.Items)
                                {
                                    if (m_dgvGridView.Columns.Contains(y.ToString()))
                                    {
                                        if (nSelectedColumnIndex == m_dgvGridView.Columns[y.ToString()].Index)
                                        {

                                            if (m_dgvGridView.Columns.Contains("sDescription"))
                                            {
                                                strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - FrequencyValue";
                                                strDescription = strDescription.Trim();
                                                strDescription = strDescription.TrimStart('-').Trim();
                                            }
                                            else
                                            {
                                                strDescription = TERMINAL_CHART_TITLE_INDEX;
                                            }
                                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", nSelectedRowIndex].Value), strDescription);
                                        }
                                    }
                                }

                                // Columns whose name contains a dash are the ones
                                // UpdateColumnProfileInGridView relabels with
                                // TERMINAL_CHART_TITLE_PERCENT in yearly mode. Selecting one
                                // charts the year-on-year series by the row's Key.
                                for (i = 0; i < m_dgvGridView.Columns.Count; i++)
                                {
                                    if (m_dgvGridView.Columns[i].Name.Contains("-"))
                                    {
                                        if (nSelectedColumnIndex == m_dgvGridView.Columns[i].Index)
                                        {
                                            if (m_dgvGridView.Columns.Contains("sDescription"))
                                            {
                                                strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - ChgYoY(%)";
                                                strDescription = strDescription.Trim();
                                                strDescription = strDescription.TrimStart('-').Trim();
                                            }
                                            else
                                            {
                                                strDescription = TERMINAL_CHART_TITLE_PERCENT;
                                            }
                                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nSelectedRowIndex].Value), strDescription);
                                        }
                                    }
                                }
                                // Also handles a column whose name is exactly
                                // TERMINAL_CHART_TITLE_PERCENT, with the same title and key as the
                                // dash columns.
                                if (m_dgvGridView.Columns.Contains(TERMINAL_CHART_TITLE_PERCENT))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridView.Columns[TERMINAL_CHART_TITLE_PERCENT].Index)
                                    {
                                        if (m_dgvGridView.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - ChgYoY(%)";
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_PERCENT;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nSelectedRowIndex].Value), strDescription);
                                    }
                                }
                            }
                        }
                        // This general block also runs in yearly mode, after the yearly checks. A
                        // selected column matched by both sets therefore calls fireApplychartevent
                        // more than once for one click.
                        if (m_dgvGridView.SelectedCells.Count > 0)
                        {
                            int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                            nSelectedColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
                            if (m_strReportTitle == "US-CPI" || m_strReportTitle == "US-PPI" || m_strReportTitle == "CA-CPI" || m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI" || m_strReportTitle == "JAPAN-CPI" || m_strReportTitle == "US-GDP")
                            {
                                // Same four checks and the same key columns as the
                                // m_dgvGridViewNSA block: nIndexValue to KeyForIndex,
                                // nPercentChange to Key, and %ChngM and %ChngQ to KeyForMonth.
                                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                                    {
                                        if (m_dgvGridView.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - FrequencyValue";
                                            // Unlike the m_dgvGridViewNSA block, every title here
                                            // is trimmed and loses a leading dash, so an empty
                                            // description still yields a title such as
                                            // "FrequencyValue".
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_INDEX;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", nSelectedRowIndex].Value), strDescription);
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("nPercentChange"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                                    {
                                        if (m_dgvGridView.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - ChgYoY(%)";
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_PERCENT;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", nSelectedRowIndex].Value), strDescription);
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("%ChngM"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridView.Columns["%ChngM"].Index)
                                    {
                                        if (m_dgvGridView.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - ChgMoM(%)";
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_MONTH;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", nSelectedRowIndex].Value), strDescription);

                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("%ChngQ"))
                                {
                                    if (nSelectedColumnIndex == m_dgvGridView.Columns["%ChngQ"].Index)
                                    {
                                        if (m_dgvGridView.Columns.Contains("sDescription"))
                                        {
                                            strDescription = Convert.ToString(m_dgvGridView["sDescription", nSelectedRowIndex].Value) + " - ChgQoQ(%)";
                                            strDescription = strDescription.Trim();
                                            strDescription = strDescription.TrimStart('-').Trim();
                                        }
                                        else
                                        {
                                            strDescription = TERMINAL_CHART_TITLE_QUATER;
                                        }
                                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", nSelectedRowIndex].Value), strDescription);

                                    }
                                }
                            }
                        }
                    }

                    // Both season flags are cleared after any multi-view click. Unless they are
                    // set again elsewhere, the next click treats m_dgvGridView as the active grid.
                    m_bIsSeasonally = false;
                    m_bIsNotSeasonally = false;
                }
                else
                {
                    // Default view: only m_dgvSingleGridView is read.
                    if (m_dgvSingleGridView.RowCount > 0)
                    {
                        if (m_dgvSingleGridView.SelectedCells.Count > 0)
                        {
                            int nSelectedRowIndex = m_dgvSingleGridView.SelectedCells[0].RowIndex;
                            nSelectedColumnIndex = m_dgvSingleGridView.SelectedCells[0].ColumnIndex;
                            // The title is built before the column test, from the row's
                            // SymbolForChart cell plus " - Rate(%)", or just "Rate(%)" when that
                            // column is absent.
                            if (m_dgvSingleGridView.Columns.Contains("SymbolForChart"))
                            {
                                strDescription = Convert.ToString(m_dgvSingleGridView["SymbolForChart", nSelectedRowIndex].Value) + " - Rate(%)";
                            }
                            else
                            {
                                strDescription = "Rate(%)";
                            }
                            // Only a click on the nIndexValue column charts, and the key comes
                            // from the row's Key cell. Any other column does nothing.
                            if (m_dgvSingleGridView.Columns.Contains("nIndexValue"))
                            {
                                if (nSelectedColumnIndex == m_dgvSingleGridView.Columns["nIndexValue"].Index)
                                {
                                    fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvSingleGridView["Key", nSelectedRowIndex].Value), strDescription);

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches the ArgumentException the grid indexer throws when a named key or
                // description column is missing. Only the message is logged, and no chart is
                // raised.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, Convert.ToInt16(enumLogLevel.CRITICAL));
            }
        }

        /// <summary>
        /// Sends the keys of all rows in m_dgvGridView, whatever view is showing, to the export
        /// event.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount > 0)
                {
                    // The list is a shared field, so it is emptied first to drop keys left from
                    // any earlier use.
                    m_objKeyArrayList.Clear();
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        // Each row's Key cell value is added as is, including null. A grid with no
                        // Key column throws here, and the catch logs the error.
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                    // The list is passed by ref, so the call may change its contents or replace
                    // the reference. The event receives whatever the call leaves.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                    // The list is cleared right after the event returns. A handler that keeps the
                    // list reference instead of copying it will later find it empty.
                    m_objKeyArrayList.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, Convert.ToInt16(enumLogLevel.CRITICAL));
            }
        }

        /// <summary>
        /// Each call adds another Tick handler to the same timer. Calling this twice would run
        /// FormAndProcessRequest twice per tick, so it should be called only once per timer.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // 1000 * 90 = 90,000 milliseconds, so the timer ticks every 90 seconds.
                // Convert.ToInt32 leaves the int value unchanged.
                m_objRefreshTimer.Interval = Convert.ToInt32(1000 * 90);
                m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, Convert.ToInt16(enumLogLevel.CRITICAL));
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Re-issues the report request on each tick. A failure is logged and the tick
                // returns normally, and nothing here stops the timer, so it keeps ticking.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, Convert.ToInt16(enumLogLevel.CRITICAL));
            }
        }
        /// <summary>
        /// This method will update the Columns of GridView depends on Column Profile
        /// </summary>
        /// <param name="f_strGridName">This value will define which Grid to be updated</param>
        /// <param name="f_objColumnInfo">This parameter will hold the Column Profile Values</param>
        private void UpdateColumnProfileInGridView(string f_strGridName, CUIColumnInfo f_objColumnInfo, string f_strReportType)
        {
            // f_strReportType chooses the yearly layout and decides which reports end with an
            // empty m_dgvGridViewNSA. The Yearly and Monthly choices are read from the combo boxes
            // at call time, so those must be set before this runs.
            try
            {
                int i = 0;
                // Only "Default" and "Multi" rebuild columns. Any other grid name changes nothing.
                switch (f_strGridName)
                {
                    case "Default":
                        // Existing columns are removed first. Turning off AutoGenerateColumns
                        // keeps a bound data source from adding columns beyond the profile.
                        m_dgvSingleGridView.Columns.Clear();
                        m_dgvSingleGridView.AutoGenerateColumns = false;
                        // Reads the first m_nNoOfSelectedColumns entries of m_objColumnAttr. A
                        // shorter array throws IndexOutOfRangeException, which is logged, and the
                        // grid keeps only the columns added so far.
                        for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            // The ASCII-decoded name bytes become the column Name, the lookup key,
                            // and the DataPropertyName. The chart handler and other code find
                            // columns by that name, so the profile names must match what they look
                            // up.
                            m_dgvSingleGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvSingleGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvSingleGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvSingleGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvSingleGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            // Header clicks do not reorder rows in this grid.
                            m_dgvSingleGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                        }
                        break;

                    case "Multi":
                        // The multi view rebuilds m_dgvGridView. Depending on the report and the
                        // Yearly choice, m_dgvGridViewNSA is rebuilt too, or later left without
                        // columns.
                        m_dgvGridView.Columns.Clear();
                        m_dgvGridView.AutoGenerateColumns = false;
                        // Same pairing of each title with its own combo box as in the chart
                        // handler: CPI titles with m_TPComboBoxReportMY and US-GDP with
                        // m_TPComboBoxReportGDP, each required to be on Yearly.
                        if (f_strReportType == "CA-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            f_strReportType == "UK-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            f_strReportType == "ITALY-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            f_strReportType == "FRANCE-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            m_strReportTitle == "GERMANY-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            f_strReportType == "JAPAN-CPI" && m_TPComboBoxReportMY.Text == "Yearly" ||
                            f_strReportType == "US-GDP" && m_TPComboBoxReportGDP.Text == "Yearly")
                        {
                            // The yearly layout builds only m_dgvGridView. m_dgvGridViewNSA is
                            // neither cleared nor rebuilt in this branch, so it keeps whatever
                            // columns it held before.
                            for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                            {
                                // nIndexValue always gets the TERMINAL_CHART_TITLE_INDEX header in
                                // place of the profile's display name.
                                if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nIndexValue")
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_CHART_TITLE_INDEX);
                                }
                                else
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                                }
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                            }
                            // Dash-named columns get the percent header. The chart handler's
                            // dash-column loop charts these columns as year-on-year.
                            for (i = 0; i < m_dgvGridView.Columns.Count; i++)
                            {
                                if (m_dgvGridView.Columns[i].Name.Contains("-"))
                                {
                                    m_dgvGridView.Columns[i].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                                }
                            }

                        }
                        else
                        {
                            // Outside the yearly layout, m_dgvGridView and m_dgvGridViewNSA get
                            // identical columns from the same profile entries.
                            for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                            {
                                if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nIndexValue")
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_CHART_TITLE_INDEX);
                                }
                                else
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                                }
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                            }


                            // m_dgvGridViewNSA is cleared and stops auto-generating columns, just
                            // like m_dgvGridView above.
                            m_dgvGridViewNSA.Columns.Clear();
                            m_dgvGridViewNSA.AutoGenerateColumns = false;
                            for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                            {
                                if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nIndexValue")
                                {
                                    m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_CHART_TITLE_INDEX);
                                }
                                else
                                {
                                    m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                                }
                                m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                                m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                                m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                                m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                            }
                        }
                        // Header overrides run after either branch and apply only to columns that
                        // exist: QAgo is shown as "QtrAgo", and the change columns get the title
                        // constants. m_dgvGridViewNSA gets only the MoAgo and nPercentChange
                        // overrides.
                        if (m_dgvGridView.Columns.Contains("MoAgo"))
                        {
                            m_dgvGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                        }
                        if (m_dgvGridView.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                        }
                        if (m_dgvGridView.Columns.Contains("QAgo"))
                        {
                            m_dgvGridView.Columns["QAgo"].HeaderText = "QtrAgo";
                        }
                        if (m_dgvGridView.Columns.Contains("%ChngQ"))
                        {
                            m_dgvGridView.Columns["%ChngQ"].HeaderText = TERMINAL_CHART_TITLE_QUATER;
                        }
                        if (m_dgvGridView.Columns.Contains("%ChngM"))
                        {
                            m_dgvGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("MoAgo"))
                        {
                            m_dgvGridViewNSA.Columns["MoAgo"].HeaderText = "MoAgo";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                        }


                        // Some reports end with no m_dgvGridViewNSA columns. Example: UK-CPI on
                        // Monthly first builds m_dgvGridViewNSA in the branch above, and the check
                        // below clears it again. CA-CPI on Yearly skips that build, and this check
                        // clears whatever the grid held before.
                        if (f_strReportType == "CA-CPI" || f_strReportType == "JAPAN-CPI")
                        {
                            if (m_TPComboBoxReportMY.Text == "Yearly")
                            {
                                m_dgvGridViewNSA.Columns.Clear();
                            }
                        }
                        if (f_strReportType == "UK-CPI" || f_strReportType == "ITALY-CPI" || f_strReportType == "FRANCE-CPI" || f_strReportType == "GERMANY-CPI")
                        {
                            if (m_TPComboBoxReportMY.Text == "Monthly")
                            {
                                m_dgvGridViewNSA.Columns.Clear();
                            }
                        }

                        break;

                    // Unrecognised grid names are ignored and nothing is changed.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with only its message. The grid keeps the columns built up
                // to the failing step.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, Convert.ToInt16(enumLogLevel.CRITICAL));
            }

        }

        #endregion
    }
}
