/*
 * Shows commodity market statistics in a grid. ProcessFunctionAsync fills m_objDataSet through the
 * base form, and CallBackOnMainThread then rebuilds the symbol list, shows table 0, keeps copies
 * for filtering and builds a last-update caption. Changing the expiry combo re-filters the backup
 * copy by expiry and by symbol name or contract code, depending on the exchange. After each change
 * of grid data, FillKeyInArrayList gathers the row keys for CUIFunctions.InsertMsgCode. Visibility
 * starts and stops the refresh timer, and the menu handlers track the minimised and maximised
 * state and raise the copy and cut events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        #region Events

        /// <summary>
        /// Re-filters the backup of the last received data and shows the result with TPNoOfRecords
        /// set to 50. A copy of the filtered rows is kept in m_objDataSetFilter.
        /// </summary>
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With expiry "ALL", only the symbol filter applies, and only when no workspace is
                // loading and a single symbol is chosen. In every other case the grid keeps what
                // it already shows.
                if (m_TPComboBoxExpiry.Text == "ALL")
                {
                    if (!m_bCheckWorkSpaceLoad)
                    {
                        if (m_TPComboBoxSymbol.Text != "ALL")
                        {
                            DataView objDataView = new DataView();

                            // RowFilter is set on the backup table's own DefaultView, so the
                            // filter stays on that view until it is set again.
                            objDataView = m_ObjDataSetBKP.Tables[0].DefaultView;
                            // These five exchanges filter on sSymbolName and all others on
                            // sContractCode. For example, DGCX with symbol GOLD gives
                            // [sSymbolName] = 'GOLD'. Single quotes are doubled, so O'NEIL becomes
                            // 'O''NEIL' inside the filter string.
                            if (m_TPComboBoxExchange.Text == "DGCX" || m_TPComboBoxExchange.Text == "SMX" || m_TPComboBoxExchange.Text == "LIFFE" || m_TPComboBoxExchange.Text == "GBOT" || m_TPComboBoxExchange.Text == "BFX")
                            {
                                objDataView.RowFilter = "[sSymbolName] = " + "'" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                objDataView.RowFilter = "[sContractCode] = " + "'" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                            }

                            m_dgvGridView.TPNoOfRecords = 50;
                            // ToTable copies only the rows that pass the filter. It is called
                            // twice, so the grid and m_objDataSetFilter each get their own table.
                            m_dgvGridView.TPDataSource = objDataView.ToTable();
                            m_objDataSetFilter.Tables.Clear();
                            DataTable objData = objDataView.ToTable();
                            m_objDataSetFilter.Tables.Add(objData);
                            // The keys are rebuilt after the grid changes because they are read
                            // from the grid rows.
                            FillKeyInArrayList();
                        }
                    }
                }
                else
                {
                    DataView objDataView = new DataView();

                    objDataView = m_ObjDataSetBKP.Tables[0].DefaultView;
                    if (m_TPComboBoxExchange.Text == "DGCX" || m_TPComboBoxExchange.Text == "SMX" || m_TPComboBoxExchange.Text == "LIFFE" || m_TPComboBoxExchange.Text == "GBOT" || m_TPComboBoxExchange.Text == "BFX")
                    {
                        // Here a row is shown only when both the expiry and the symbol or contract
                        // code match.
                        objDataView.RowFilter = "[sExpiryDate] = " + "'" + m_TPComboBoxExpiry.Text.Trim().Replace("'", "''") + "'" + "AND " + "[sSymbolName] = " + "'" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        objDataView.RowFilter = "[sExpiryDate] = " + "'" + m_TPComboBoxExpiry.Text.Trim().Replace("'", "''") + "'" + "AND " + "[sContractCode] = " + "'" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                    }
                    m_objDataSetFilter.Tables.Clear();
                    DataTable objData = objDataView.ToTable();
                    m_objDataSetFilter.Tables.Add(objData);
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.TPDataSource = objDataView.ToTable();
                    FillKeyInArrayList();
                }
                // The selected expiry is stored whether or not a filter was applied.
                m_strSelectedExpiry = m_TPComboBoxExpiry.Text;
            }
            catch (Exception exc)
            {
                // Failures are logged as minor, and steps already done before the error are not
                // undone.
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExpiry_SelectedIndexChanged()", exc.Message, (Int16)TP_ERROR_LEVEL.ERROR_LEVEL_MINOR);
            }
        }

        private void m_LabelSymbol_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Userdefined Functions

        /// <summary>
        /// Collects the distinct values of the Key column from the grid rows. If there are any, the
        /// list is passed by reference to CUIFunctions.InsertMsgCode. The list is cleared first, so
        /// it holds keys from the current grid only.
        /// </summary>
        private void FillKeyInArrayList()
        {

            // The lock keeps this rebuild from overlapping any other block that locks
            // m_objKeyArrayList.
            lock (m_objKeyArrayList)
            {
                try
                {
                    m_objKeyArrayList.Clear();
                    for (int i = 0; i < m_dgvGridView.m_dgvGridView.Rows.Count; i++)
                    {
                        // Contains scans the whole list, so skipping duplicate keys costs time
                        // that grows with the square of the row count.
                        if (!m_objKeyArrayList.Contains(Convert.ToString(m_dgvGridView.m_dgvGridView["Key", Convert.ToInt32(i)].Value)))
                        {
                            m_objKeyArrayList.Add(Convert.ToString(m_dgvGridView.m_dgvGridView["Key", Convert.ToInt32(i)].Value));
                        }
                    }
                    // An empty grid leaves the list empty, and InsertMsgCode is not called.
                    if (m_objKeyArrayList.Count > 0)
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);

                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Form Menu Events

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimising sets m_bMinimize and clears m_bMaximize; the restore handler decides what to
        /// do from these two flags.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;

            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears any minimised flag, marks the form as maximised and calls Maximise on it.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// During a workspace load, restore puts back the default size and location once and clears
        /// the load flag. Otherwise, a form that is minimised and not maximised is maximised, and a
        /// maximised form goes back to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Copies the data in the form to the internal clipboard, for use in pasting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The form passes itself to fireEventCopyObject, and any error is logged as major.
                fireEventCopyObject(this);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemCopyObject_Click()", exc.Message, (Int16)TP_ERROR_LEVEL.ERROR_LEVEL_MAJOR);
            }

        }


        /// <summary>
        /// Cuts the internal data of the form to the clipboard 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The form passes itself to fireEventCutObject, and any error is logged as major.
                fireEventCutObject(this);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemCutObject_Click()", exc.Message, (Int16)TP_ERROR_LEVEL.ERROR_LEVEL_MAJOR);
            }

        }

        #endregion

        #region frmBaseAsync functions

        /// <summary>
        /// Function to request current data through the base form
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // RaiseBaseEvent fills m_objDataSet by reference for m_stRequestStructure.
            // CallBackOnMainThread takes a lock on m_objDataSet before it reads the data.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }


        }

        /// <summary>
        /// Function to update UI with current data
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // When data is present, the symbol list is rebuilt with "ALL" first, and table 0 is
            // shown and copied for later filtering. Table 1 supplies the last-update time.
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    try
                    {
                        m_dgvGridView.TPNoOfRecords = 50;
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            m_TPComboBoxSymbol.Items.Clear();
                            m_TPComboBoxExpiry.Items.Clear();
                            if (!m_TPComboBoxSymbol.Items.Contains("ALL"))
                            {
                                m_TPComboBoxSymbol.Items.Add("ALL");
                            }
                            // For DGCX, LIFFE, GBOT and BFX, the symbols come from the contract
                            // code column of table 2. Every other exchange, SMX included, goes
                            // through CreateChartKey instead.
                            if (m_TPComboBoxExchange.Text != "DGCX" && m_TPComboBoxExchange.Text != "LIFFE" && m_TPComboBoxExchange.Text != "GBOT" && m_TPComboBoxExchange.Text != "BFX")
                            {



                                CreateChartKey();


                            }
                            else
                            {
                                if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0)
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[2].Rows.Count; i++)
                                    {
                                        m_TPComboBoxSymbol.Items.Add(Convert.ToString(m_objDataSet.Tables[2].Rows[i][TERMINAL_COLUMN_SCONTRACT_CODE]));
                                    }
                                }

                                if (m_TPComboBoxSymbol.Items.Count == 0)
                                {
                                    return;
                                }
                                // The earlier selection is kept if the new list still contains it;
                                // otherwise item 0, which is "ALL", is selected.
                                if (m_strSymbolSelected != "" && m_strSymbolSelected != null)
                                {
                                    if (m_TPComboBoxSymbol.Items.Contains(m_strSymbolSelected))
                                    {
                                        m_TPComboBoxSymbol.Text = m_strSymbolSelected;
                                    }
                                    else
                                    {
                                        m_TPComboBoxSymbol.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    m_TPComboBoxSymbol.SelectedIndex = 0;
                                }

                            }

                            DataView objDataView = new DataView();
                            objDataView = m_objDataSet.Tables[0].DefaultView;
                            m_dgvGridView.TPNoOfRecords = 50;
                            // DataSet.Copy copies both structure and data, so the expiry filter
                            // and m_objDataSetFilter work on snapshots that are separate from
                            // m_objDataSet.
                            m_ObjDataSetBKP = m_objDataSet.Copy();
                            m_dgvGridView.TPDataSource = objDataView.ToTable();
                            m_objDataSetFilter = m_objDataSet.Copy();
                            FillKeyInArrayList();
                            // Last-update values are read only when table 0 has rows and table 1
                            // has at least one row and one column. Otherwise m_strLastUpdateTime
                            // keeps its earlier value, and the caption below still uses it.
                            if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                {
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }
                                if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                    {

                                        // The time stamp text is parsed as a date, formatted with
                                        // LUT_DATE_FORMAT and prefixed with three spaces and "LUT
                                        // : ", so it can be appended straight to the caption.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).ToString(LUT_DATE_FORMAT);
                                        m_strLastUpdateTime = "   " + "LUT : " + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no tables, only the internal key and chart columns are hidden.
                            // The title and tag below then fall back to the plain caption before
                            // tmrTimer.Start.
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                            {
                                m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                            }
                        }

                        // The title is set only when IsTitleVisible, but Tag always gets the same
                        // caption. The update time is appended only when table 0 has rows.
                        if (IsTitleVisible)
                        {
                            if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                this.Text = "Commodity - Market Statistics" + m_strLastUpdateTime;
                            }
                            else
                            {
                                this.Text = "Commodity - Market Statistics";
                            }
                        }
                        if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            Tag = "Commodity - Market Statistics" + m_strLastUpdateTime;
                        }
                        else
                        {
                            Tag = "Commodity - Market Statistics";
                        }
                        // The timer is started only here, so an exception earlier in the try skips
                        // it.
                        tmrTimer.Start();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }


        #endregion

        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {

            // m_nLastUpdateTime is reset to -1 before a new request is built for the changed
            // instrument.
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Showing the form requests data and starts the timer unless m_bSkipNextVisibleRefresh is
        /// set. Hiding the form stops the timer.
        /// </summary>
        private void CFrmCommodityMarketStatistics_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (!m_bSkipNextVisibleRefresh)
                    {
                        FormAndProcessRequest();
                        tmrTimer.Start();
                    }
                }
                else
                {
                    tmrTimer.Stop();
                }
                // The flag is cleared on every visibility change, so it suppresses at most one
                // refresh.
                m_bSkipNextVisibleRefresh = false;
            }
            catch (Exception)
            {
            }
        }
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Key presses in the grid are passed to SearchSymbolInGrid together with the
                // contract code column.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView.m_dgvGridView, e, TERMINAL_COLUMN_SCONTRACT_CODE);
            }
            catch (Exception)
            {
            }
        }
    }

    // CArbitrageWatchAttribute: moved to CArbitrageWatchAttribute.cs (the arbitrage watch needs it)

}
