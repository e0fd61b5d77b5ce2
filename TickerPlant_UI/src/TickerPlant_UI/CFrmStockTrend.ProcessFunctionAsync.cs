/*
 * Code-behind for a stock-trend screen that fetches a screener result off the UI thread, then
 * reshapes and shows it in a grid on the main thread. ProcessFunctionAsync fills the shared
 * m_objDataSet through the base event. CallBackOnMainThread then takes the same lock, builds a
 * display timestamp per row from the column that suits the selected combo entry, and copies at
 * most the requested number of rows into l_datasetStockTrend for binding. It then optionally
 * filters by the portfolio key collection, refreshes the title's last-update text, reapplies the
 * user's sort and finally calls ab.Start(). The menu and key handlers switch the window between
 * default, maximized and saved sizes and route Ctrl+plus/minus to the zoom buttons.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Data;
using FennoRel;
using TickerPlant_Global;
using TorveZo;
using TPxl = Microsoft.Office.Interop.Excel;
using ZedGraph;
using System.Drawing;


namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// Handles the Maximize menu item by updating the maximize and minimize flags before
        /// resizing through Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // With the flag cleared here, the if test that follows is true on every click, so each
            // click clears the minimized flag, marks the form maximized and calls Maximise.
            this.m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                // Puts back the size and location saved in m_objRestoreSize and m_objLocation and
                // marks the form as not maximized.
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Restores the window, choosing between the workspace default, the maximized layout and
        /// the saved layout according to three flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first restore after a workspace load applies the default size and location once;
            // clearing the flag sends later restores down the other branch.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When not maximized, a restore only has an effect if the form is flagged
                // minimized, in which case it is maximized; with neither flag set nothing changes.
                if (!m_bMaximize)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {

                    // When maximized, the saved size and location are reapplied and both flags end
                    // cleared.
                    if (m_bMinimize == true)
                        m_bMinimize = false;
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Closes the form on Escape and maps Ctrl with plus or minus to the zoom buttons; any
        /// exception is written to the error log instead of propagating.
        /// </summary>
        private void CFrmStockTrend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Both the numeric-keypad key (Add/Subtract) and the main-keyboard key
                // (Oemplus/OemMinus) are accepted, so either plus or minus key works with Ctrl.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }


            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "CFrmTopLosers_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Background step: holds the lock on m_objDataSet while the base event fills it, so the
        /// main-thread callback, which takes the same lock, cannot read a half-filled set.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // m_objDataSet is passed by ref, so the handler may fill it in place or hand back
                // another DataSet.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // The chart key is built only when the request returned at least one table.
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// Main-thread step after ProcessFunctionAsync: formats, trims, filters, titles and sorts
        /// the fetched data under the shared lock, and calls ab.Start() both when it finishes and
        /// in the catch.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        
                        if (m_objDataSet.Tables.Count > 0)
                        {

                            // The display date column is added and filled only when the table
                            // lacks it, so a table that already carries the column is not
                            // converted again and the time-zone offset is not added twice.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_DATE_TIME) == false)
                            {
                                m_objDataSet.Tables[0].Columns.Add(new DataColumn(TERMINAL_COLUMN_DATE_TIME));
                                if (m_objDataSet.Tables[0].Columns.Count > 0 && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_DATE_TIME))
                                {
                                    // Each row picks its source timestamp column from the combo
                                    // text; 52-week, month and week entries each read their own
                                    // high or low timestamp column pair.
                                    for (int nIndex = 0; nIndex < m_objDataSet.Tables[0].Rows.Count; nIndex++)
                                    {
                                        try
                                        {                                          
                                            // Both "At" and "Near To" variants of a range read the
                                            // same columns. The text column is first normalised to
                                            // "dd-MMM-yyyy HH:mm" and the numeric column is copied
                                            // as Int64 for sorting.
                                            if (m_TPStockTrendCombo.Text == "At 52 Week High" || m_TPStockTrendCombo.Text == "Near To 52 Week High")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_52WEEK_HIGH_TIMESTAMP].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndt52WeekHighTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "At 52 Week Low" || m_TPStockTrendCombo.Text == "Near To 52 Week Low")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_52WEEK_LOW_TIMESTAMP].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndt52WeekLowTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "At Month High" || m_TPStockTrendCombo.Text == "Near To Month High")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex]["dtMonthHighTimeStamp"].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndtMonthHighTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "At Month Low" || m_TPStockTrendCombo.Text == "Near To Month Low")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex]["dtMonthLowTimeStamp"].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndtMonthLowTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "At Week High" || m_TPStockTrendCombo.Text == "Near To Week High")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex]["dtWeekHighTimeStamp"].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndtWeekHighTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "At Week Low" || m_TPStockTrendCombo.Text == "Near To Week Low")
                                            {
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex]["dtWeekLowTimeStamp"].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex]["ndtWeekLowTimeStamp"]);
                                            }
                                            else if (m_TPStockTrendCombo.Text == "Open At High" || m_TPStockTrendCombo.Text == "Open At Low" || m_TPStockTrendCombo.Text == "Open = Low & LTP > Prev. Close" || m_TPStockTrendCombo.Text == "LTP > Today's Low By X %" || m_TPStockTrendCombo.Text == "LTP < Today's High By X %" || m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % " || m_TPStockTrendCombo.Text == "High >= X % Open & reversal by X % ")
                                            {                                                
                                                // The open-based and X % entries take their display
                                                // time from the generic date-time column; the
                                                // numeric column is re-read and written back as
                                                // Int64 in place.
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DISPLAY_NAME_DATETIME].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME]);             
                                            }
                                            else if (m_TPStockTrendCombo.Text == "Open Near to Low & NetChg Positive" || m_TPStockTrendCombo.Text == "Open = High & LTP < Prev. Close" || m_TPStockTrendCombo.Text == "Open = Low & LTP > Prev. Close" || m_TPStockTrendCombo.Text == "Open Near to High & NetChg Negative" || m_TPStockTrendCombo.Text == "Open = Low & Open > Prev. High" || m_TPStockTrendCombo.Text == "Open = High & Open < Prev. Low" || m_TPStockTrendCombo.Text == "Near to Prev. Low " || m_TPStockTrendCombo.Text == "Near to Prev. High" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Down with High < Prev. Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = High" || m_TPStockTrendCombo.Text == "Gap Down with Open = Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = High" || m_TPStockTrendCombo.Text == "Open < Prev. Close & LTP > Open" || m_TPStockTrendCombo.Text == "Open > Prev. Close & LTP < Open")
                                            {
                                                // Gap and previous-day entries use the same generic
                                                // columns. A combo entry matched by no branch leaves
                                                // the display column empty for that row.
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = DateTime.Parse(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DISPLAY_NAME_DATETIME].ToString()).ToString("dd-MMM-yyyy HH:mm");
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME] = Convert.ToInt64(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_N_DATE_TIME]);                                               
                                            }
                                            // Second pass over the freshly written value: it is
                                            // parsed again, shifted by the time-zone offset in
                                            // seconds and rewritten with the full month name. An
                                            // offset of 3600 would turn a 10:15 stamp into 11:15.
                                            if (m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] != null)
                                            {
                                                DateTime objDateTime = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME]);
                                                // Any parse or conversion failure in this row is
                                                // swallowed by the empty catch below, and the loop
                                                // moves on to the next row.
                                                m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_DATE_TIME] = objDateTime.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            }
                                          
                                        }
                                        catch (Exception)
                                        {
                                        }

                                    }
                                }
                            }
                                                   
                            // Row limit typed by the user; a non-numeric entry throws here and
                            // ends the callback in the outer catch.
                            int nLastRecord = Convert.ToInt32(m_TPTextBoxNoOfRecords.Text);

                            DataView dataview = new DataView();
                            l_datasetStockTrend = new DataSet();
                            // Clone copies only the schema, so the trimmed table starts empty and
                            // receives rows through ImportRow below.
                            l_datasetStockTrend.Tables.Add(m_objDataSet.Tables[0].Clone());
                            dataview = m_objDataSet.Tables[0].DefaultView;

                            // Caps the copied row count at the view's size. A limit of 50 with 120
                            // rows copies 50; with 30 rows it copies all 30.
                            if (dataview.Count > nLastRecord)
                            {
                                nLastRecord = Convert.ToInt32(m_TPTextBoxNoOfRecords.Text);
                            }
                            else
                            {
                                nLastRecord = dataview.Count;
                            }

                            // Rows are taken in DefaultView order, which follows any sort or
                            // filter already set on that view.
                            for (int k = 0; k < nLastRecord; k++)
                            {
                                l_datasetStockTrend.Tables[0].ImportRow(dataview[k].Row);
                            }




                            // The grid shows the trimmed copy, not m_objDataSet itself, so the
                            // full result stays available for the portfolio filter further down.
                            m_dgvGridView.DataSource = l_datasetStockTrend.Tables[0];

                            SetZeroToBlank();



                            // Key, the chart symbol and series, and the numeric date-time column
                            // stay in the table for lookups and sorting but are hidden; Key is
                            // read by the portfolio filter and the numeric date-time column by the
                            // date-time sort.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_DATE_TIME))
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].Visible = false;
                            }

                            // Runs after the fixed columns above have been hidden.
                            ShowColumnsInGridView();

                            // Reads the second table's single summary row for the last-update
                            // stamp, but only when the main table has rows.
                            if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                {
                                    // Numeric stamp of the newest record; kept in
                                    // m_nLastUpdateTime.
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }

                                if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                    {
                                        // The text stamp gets the same offset shift and full-month
                                        // format as the row times, then the "   LUT : " prefix
                                        // that is appended to the window title.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        // With a zero offset the time is left as received and
                                        // labelled IST; with a non-zero offset no zone label is
                                        // added.
                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                        }
                                    }
                                    else
                                    {
                                        // An empty MaxDateTime clears the label; when the column
                                        // is absent the previous label is kept.
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No tables returned: only the fixed columns are hidden and the grid
                            // keeps its current data source.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }

                            ShowColumnsInGridView();
                        }

                        // Portfolio filter: m_objDataSet's table is emptied and refilled from a
                        // full copy with only the rows whose Key is in m_objProfileKeyCollection.
                        if (m_bIsPortfolioApplied)
                        {
                            DataSet objDataSetManager;
                            DataView objDataViewNew;

                            // Copy takes schema and data, so clearing m_objDataSet's rows next
                            // does not touch the rows being iterated.
                            objDataSetManager = m_objDataSet.Copy();
                            objDataViewNew = objDataSetManager.Tables[0].DefaultView;
                            m_objDataSet.Tables[0].Rows.Clear();
                            l_datasetStockTrend.Tables[0].Rows.Clear();

                            // With an empty key collection no row is imported and the grid ends up
                            // empty.
                            if (m_objProfileKeyCollection.Count > 0)
                            {
                                for (int i = 0; i < objDataViewNew.Table.Rows.Count; i++)
                                {
                                    String strKey = Convert.ToString(objDataViewNew[i]["Key"]);

                                    if (m_objProfileKeyCollection.ContainsKey(strKey))
                                    {
                                        m_objDataSet.Tables[0].ImportRow(objDataViewNew[i].Row);
                                    }
                                }
                            }
                            // On this path the grid binds to the filtered full table, so the row
                            // limit from the text box does not apply.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        }

                        // The window caption is set only when IsTitleVisible is true, while Tag
                        // always receives the same title text.
                        if (IsTitleVisible)
                            this.Text = "Equity" + " - " + "Stock Trends" + m_strLastUpdateTime;
                        this.Tag = "Equity " + " - " + "Stock Trends" + m_strLastUpdateTime;                        

                        // Reads MaxTimeStamp again, here skipping DBNull and empty values, so
                        // m_nLastUpdateTime is refreshed whether or not the main table has rows.
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != System.DBNull.Value && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                            {
                                m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                            }

                        }

                        // After rebinding, the new table's view carries no sort, so the user's
                        // last sort column and direction are reapplied unless the combo entry is
                        // one of the listed gap or open-versus-previous entries, or the sort
                        // column is missing from the grid.
                        if (m_bIsSortApply && m_TPStockTrendCombo.Text != "Gap Up with Low > Prev. High" && m_TPStockTrendCombo.Text != "Gap Down with High < Prev. Low" && m_TPStockTrendCombo.Text != "Gap Up with Open = Low" && m_TPStockTrendCombo.Text != "Gap Up with Open = High" && m_TPStockTrendCombo.Text != "Gap Down with Open = Low" && m_TPStockTrendCombo.Text != "Gap Down with Open = High" && m_TPStockTrendCombo.Text != "Open = Low & LTP > Prev. Close" && m_TPStockTrendCombo.Text != "Open = High & LTP < Prev. Close" && m_TPStockTrendCombo.Text != "Open Near to High & NetChg Negative" && m_TPStockTrendCombo.Text != "Open Near to Low & NetChg Positive" && m_TPStockTrendCombo.Text != "Open = Low & Open > Prev. High" && m_TPStockTrendCombo.Text != "Open = High & Open < Prev. Low" && m_TPStockTrendCombo.Text != "Near to Prev. High" && m_TPStockTrendCombo.Text != "Near to Prev. Low " && m_TPStockTrendCombo.Text != "Open > Prev. Close & LTP < Open" && m_TPStockTrendCombo.Text != "Open < Prev. Close & LTP > Open" && m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && m_dgvGridView.Columns.Contains(m_strSortColName))
                        {
                            // The visible date column holds text like "dd-MMMM-yyyy HH:mm", which
                            // would order by day number first, so a date-time sort runs on the
                            // hidden Int64 column instead.
                            if (m_bIsDateTimeClicked)
                            {
                                // The glyph is set by hand on the visible column, because the sort
                                // ran on the hidden one.
                                m_dgvGridView.Sort(m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME], m_objSortDirection);
                                if (m_objSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                                {
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_DATE_TIME].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                                }
                                else if (m_objSortDirection == (System.ComponentModel.ListSortDirection.Descending))
                                {
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_DATE_TIME].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                                }
                            }
                            else
                            {
                                // Any other column is sorted directly by its own values.
                                m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                            }
                        }
                        // For gap entries the shared open-gap column gets a header that says
                        // whether the gap is up or down, and only if the column is present.
                        if (m_TPStockTrendCombo.Text == "Open Gap Up" || m_TPStockTrendCombo.Text == "Open Gap Down" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Down with High < Prev. Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = High" || m_TPStockTrendCombo.Text == "Gap Down with Open = Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = High")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                            {
                                if (m_TPStockTrendCombo.Text == "Open Gap Up" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Up with Open = Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = High")
                                {
                                    // "Open Gap Up" and the three "Gap Up with" entries use the
                                    // gap-up header; the matching down entries below use the
                                    // gap-down header.
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_UP;
                                }
                                else if (m_TPStockTrendCombo.Text == "Open Gap Down" || m_TPStockTrendCombo.Text == "Gap Down with High < Prev. Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = High")
                                {
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_DOWN;
                                }
                            }
                        }

                        // Called as the last step on success; the catch below calls it too, so it
                        // runs even when the processing above fails.
                        ab.Start();
                    }
                }

            }   
            catch (Exception objException)
            {
                // Errors from any step above are logged with the form and method names, after
                // which the same final call is made.
                CErrorLog.WriteLog("CFrmStockTrend", "CallBackOnMainThread()", objException.Message, 1);
                ab.Start();
            }  
        }
               

    }
}
