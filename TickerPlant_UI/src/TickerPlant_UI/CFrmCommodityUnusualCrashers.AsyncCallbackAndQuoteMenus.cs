/*
 * Supplies the menu actions, the fetch-and-display refresh cycle and the grid column setup for the
 * commodity unusual/crasher form. ProcessFunctionAsync fills m_objDataSet through RaiseBaseEvent
 * and builds chart keys. CallBackOnMainThread then binds table 0 to m_dgvGridView, blanks zero
 * cells, switches between the previous-OI and previous-volume columns by exchange and report type,
 * builds the caption from table 1, and restarts m_objRefreshTimer. UpdateColumnProfileInGridView
 * turns off auto-generation, so only profile columns appear when a table is bound. The Get Quote
 * and market watch export handlers read the hidden Key column of the grid rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityUnusualCrashers : frmUIBaseAsync
    {
        /// <summary>
        /// Delegate signatures: one carries a message type, view type, selected key and chart
        /// title; the other carries a list of keys.
        /// </summary>
        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);
        public delegate void m_objApplyToMarketWatch(ArrayList f_objArrayKeyCollection);

        /// <summary>
        /// Moves between the maximised and restored layouts using m_bMaximize and m_bMinimize.
        /// After a workspace load it returns to the default size and location. From a minimised,
        /// non-maximised state it maximises. From a maximised state it restores the saved size and
        /// location. If the form is neither maximised nor minimised, nothing changes.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The workspace flag is checked before the min/max flags and is cleared here. Only the
            // first Restore after a workspace load uses m_objDefaultSize and m_objDefaultLocation;
            // later clicks follow the flag logic below.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    // Both flags change together, from minimised to maximised, so the next Restore
                    // takes the else branch below.
                    m_bMinimize = false;
                    m_bMaximize = true;
                    this.Maximise(this);
                    return;
                }
            }
            else
            {
                // Clearing the minimised flag here leaves both flags false after the restore, so
                // another Restore does nothing until a flag is set again.
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                // Puts back the stored restore size and location, then marks the form as not
                // maximised.
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        /// <summary>
        /// Copy only raises fireEventCopyObject with this form as the argument. Any exception is
        /// logged at level 1 and does not reach the menu.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityUnusualCrashers", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Cut works like Copy, raising fireEventCutObject and logging failures at level 1.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityUnusualCrashers", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

       
        /// <summary>
        /// Fetch half of the refresh cycle. RaiseBaseEvent receives m_stRequestStructure and
        /// m_objDataSet by reference, so it may replace the data set. CreateChartKey runs only when
        /// the result exists and has at least one table, so a null or table-less result skips chart
        /// key creation.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet); 
            if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
            {               
                CreateChartKey();
            }
        }
     
        /// <summary>
        /// Display half, paired with ProcessFunctionAsync, which filled m_objDataSet. A null data
        /// set leaves the grid, caption and timer untouched. Every exception inside the try is
        /// swallowed, so a failure partway through also leaves the refresh timer unstarted for that
        /// cycle.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            if (m_objDataSet != null)
            {
                try
                {
                    // Locks on the data set instance itself. Any other code that locks the same
                    // object waits while the table is bound and its cells are rewritten.
                    lock (m_objDataSet)
                    {
                        // The exchange text is read once. It decides which report-type combo box
                        // controls column visibility in both branches below.
                        string strSelectedExchange = m_TPExchangeComboBox.Text;
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // Only table 0 is shown. Table 1, when present, supplies the
                            // timestamps used in the caption.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // SetZeroToBlank runs after binding and rewrites cells of the bound
                            // table, so zero and "XX" values appear as empty cells.
                            SetZeroToBlank();
                            // All three exchange groups follow one rule. An "OI - Unusual" or "OI
                            // - Crasher" report shows the previous open interest column and hides
                            // previous volume; any other report does the reverse. Each group reads
                            // its own report-type combo box. An exchange outside these groups,
                            // such as CBOT, leaves both columns as they were. The Contains checks
                            // stop a profile that lacks either column from throwing.
                            if (strSelectedExchange == "MCX" || strSelectedExchange == "NMCE" || strSelectedExchange == "NCDEX" || strSelectedExchange == "BSECOM")
                            {
                                if (m_TPComboBoxReportType.Text == "OI - Unusual" || m_TPComboBoxReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true; 
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }
                            else if (strSelectedExchange == "COMEX" || strSelectedExchange == "NYMEX")
                            {
                                if (m_TPComboBoxCOMEXNYMEXReportType.Text == "OI - Unusual" || m_TPComboBoxCOMEXNYMEXReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true; 
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }
                            else if (strSelectedExchange == "LME")
                            {
                                if (m_TPComboBoxLMEReportType.Text == "OI - Unusual" || m_TPComboBoxLMEReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true; 
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }

                            // Key is read by the Get Quote and export handlers. It stays in the
                            // grid data but is hidden, as are SymbolForChart and SeriesForChart.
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
                        }

                        // A last-update suffix is added to the caption only when table 0 has rows
                        // and a second table has at least one row. Every other case falls back to
                        // the bare caption with trailing spaces.
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        // MaxTimeStamp is stored as a number in m_nLastUpdateTime.
                                        // A DBNull or empty value converts to an empty string, so
                                        // it is skipped and the earlier value is kept.
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != ""
                                            && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                        }
                                        // If table 1 has no message-timestamp column,
                                        // m_strLastUpdateTime keeps its value from the previous
                                        // refresh, and that value still feeds the caption below.
                                        if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != "")
                                            {
                                                // The timestamp is shifted by
                                                // TICKERPLANT_TIME_ZONE_OFFSET seconds and formatted as
                                                // "dd-MMMM-yyyy HH:mm". For example, an offset of
                                                // 3600 moves it one hour later.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                                // The IST suffix is added only when the configured
                                                // offset is 0, that is, when the timestamp is shown
                                                // unshifted.
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }

                                        // The window Text changes only while the title is visible,
                                        // but Tag always gets the caption. The two strings differ
                                        // only in spacing: Text has four spaces before "LUT :" and
                                        // Tag has two. With an empty update time, each ends with
                                        // the bare title and two spaces.
                                        if (IsTitleVisible == true)
                                        {
                                            if (m_strLastUpdateTime != "")
                                            {
                                                this.Text = "Commodity - Unusual/Crasher    LUT :" + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                this.Text = "Commodity - Unusual/Crasher  " + m_strLastUpdateTime;
                                            }
                                        }

                                        if (m_strLastUpdateTime != "")
                                        {
                                            this.Tag = "Commodity - Unusual/Crasher  LUT :" + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            this.Tag = "Commodity - Unusual/Crasher  " + m_strLastUpdateTime;
                                        }
                                    }
                                    else
                                    {
                                        // Table 1 exists but is empty, so any earlier last-update
                                        // time is dropped from the caption. m_strLastUpdateTime
                                        // itself is not cleared.
                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = "Commodity - Unusual/Crasher  ";
                                        }
                                        this.Tag = "Commodity - Unusual/Crasher  ";
                                    }
                                }
                                else
                                {
                                    if (IsTitleVisible == true)
                                    {
                                        this.Text = "Commodity - Unusual/Crasher  ";
                                    }
                                    this.Tag = "Commodity - Unusual/Crasher  ";
                                }
                            }
                            else
                            {
                                if (IsTitleVisible == true)
                                {
                                    this.Text = "Commodity - Unusual/Crasher  ";
                                }
                                this.Tag = "Commodity - Unusual/Crasher  ";
                            }
                        }
                        else
                        {
                            // With no tables, the previous DataSource stays bound. Only the column
                            // visibility is applied again for the current exchange and report
                            // type, and the caption is not changed.
                            if (strSelectedExchange == "MCX" || strSelectedExchange == "NMCE" || strSelectedExchange == "NCDEX" || strSelectedExchange == "BSECOM")
                            {
                                if (m_TPComboBoxReportType.Text == "OI - Unusual" || m_TPComboBoxReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }
                            else if (strSelectedExchange == "COMEX" || strSelectedExchange == "NYMEX")
                            {
                                if (m_TPComboBoxCOMEXNYMEXReportType.Text == "OI - Unusual" || m_TPComboBoxCOMEXNYMEXReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }
                            else if (strSelectedExchange == "LME")
                            {
                                if (m_TPComboBoxLMEReportType.Text == "OI - Unusual" || m_TPComboBoxLMEReportType.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = true;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPREV_OPEN_INTEREST))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_PREVIOUS_VOLUME))
                                    {
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible = true;
                                    }
                                }
                            }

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
                        }

                        // The timer restarts on both the with-tables and no-tables paths once
                        // display finishes. m_bRefreshTimer records that it was started.
                        m_objRefreshTimer.Start();
                        m_bRefreshTimer = true;
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Stops the refresh cycle through StopRefreshTimer when the form closes.
        /// </summary>
        public void CFrmCommodityUnusualCrashers_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopRefreshTimer();
        }


        /// <summary>
        /// Sends the distinct Key values of every grid row to a market watch through
        /// fireEventExportToMarketWatch. An empty grid does nothing.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                // The shared list is cleared before and after use, so it holds keys only during a
                // single export.
                m_objKeyArrayList.Clear();
                for (int nCtr = 0; nCtr < m_dgvGridView.Rows.Count; nCtr++)
                {
                    // ArrayList.Contains compares with Equals, so a key repeated across rows is
                    // sent once, at the position of its first row. A grid without a Key column
                    // throws here, and the error is logged at level 3.
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nCtr].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[nCtr].Cells["Key"].Value);
                    }
                }
                // InsertMsgCode receives the list by reference and may change or replace it before
                // it is raised.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Asks for a quote on the row of the selected cell, identified by its Key value.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid needs rows and more than three columns; otherwise nothing happens.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }

                int lnColIndex = 0;
                string lnTempKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first entry in SelectedCells is used. With a multi-cell
                    // selection, the quote is for whichever cell comes first in that collection.
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        lnTempKey = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value);
                    }
                }

                // No selection, no Key column, or an empty key all end here without a quote
                // request.
                if ((lnTempKey == "" ) || (lnTempKey == null))
                {
                    return;
                }

                // The column index passed to AttachGetQuoteEvent is always 0.
                AttachGetQuoteEvent(this, lnTempKey, lnColIndex);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Blanks cells in table 0 by setting them to DBNull, so the grid shows them empty. It
        /// applies to "XX" text and to any value that converts to decimal zero.
        /// </summary>
        private void SetZeroToBlank()
        {
            // The row count comes from the grid, but the values come from table 0. Any index past
            // the table's rows throws, and the per-cell catch absorbs it.
            for (int nRowCtr = 0; nRowCtr < m_dgvGridView.Rows.Count; nRowCtr++)
            {
                for (int nCol = 0; nCol < m_objDataSet.Tables[0].Columns.Count; nCol++)
                {
                    try
                    {
                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowCtr][nCol]) == "XX")
                        {
                            // After this assignment the zero test below converts DBNull. That
                            // throws, the exception is caught, and the loop moves on, so the cell
                            // simply stays blank.
                            m_objDataSet.Tables[0].Rows[nRowCtr][nCol] = DBNull.Value;
                        }

                        // Example: 0 or "0.00" converts to 0 and is blanked, while 12.5 is kept.
                        // Text such as a symbol name throws a FormatException, which the per-cell
                        // catch ignores, so the text stays as it is.
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowCtr][nCol]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[nRowCtr][nCol] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile: name, header text, width, alignment and
        /// sort mode come from the profile's attribute entries, decoded as ASCII.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing the columns and turning off auto-generation means only the profile's
                // columns appear when a table is bound later. Other table columns are not shown.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns attribute entries are used.
                for (int nCtrCol = 0; nCtrCol < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCtrCol++)
                {
                    // For MCX, NCDEX, NMCE, CBOT and BSECOM, a column whose display name equals
                    // the INSTRUMENT constant gets the INSTRUMENT_NAME header. The LME/NYMEX/COMEX
                    // branch below swaps them the other way. An exchange in neither list adds no
                    // columns, leaving the grid with no columns.
                    if (m_TPExchangeComboBox.Text == "MCX" || m_TPExchangeComboBox.Text == "NCDEX" || m_TPExchangeComboBox.Text == "NMCE" || m_TPExchangeComboBox.Text == "CBOT" || m_TPExchangeComboBox.Text == "BSECOM")
                    {
                        if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName),TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btDisplayName));
                        }
                        // DataPropertyName is set to the column's own name, so each grid column
                        // binds to the table column with that same name.
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_Alignment;
                        if (m_bIsSortingAllowed == false)
                        {
                            // Indexing by nCtrCol works because the two exchange lists share no
                            // entry. Each pass adds at most one column, so for a listed exchange
                            // the new column's index equals the loop counter.
                            m_dgvGridView.Columns[nCtrCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                       
                    }
                    // Mirror of the branch above with the header swap reversed: the
                    // INSTRUMENT_NAME display name is shown as INSTRUMENT.
                    if (m_TPExchangeComboBox.Text == "LME" || m_TPExchangeComboBox.Text == "NYMEX" || m_TPExchangeComboBox.Text == "COMEX")
                    {
                        if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btDisplayName));
                        }
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtrCol].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCtrCol].m_Alignment;
                        if (m_bIsSortingAllowed == false)
                        {
                            m_dgvGridView.Columns[nCtrCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Becoming visible sends a request and then calls ab.Start only while fired is false (Load
        /// sets it: the first request comes from the exchange selection). Hiding always calls ab.Stop.
        /// </summary>
        private void CFrmCommodityUnusualCrashers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible == true)
                {
                    if (fired == false)
                    {
                        // If FormAndProcessRequest throws, the catch skips both the timer start
                        // and the reset of fired below.
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                // fired is reset on every visibility change, so a true value suppresses only the next
                // show.
                fired = false;
            }
            catch (Exception)
            { } 
        }

        /// <summary>
        /// A typed character is passed to SearchSymbolInGrid only when the script-name column
        /// exists. Otherwise the key press is ignored here, and any exception from the search is
        /// swallowed.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                {
                    CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SSCRIP_NAME);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
