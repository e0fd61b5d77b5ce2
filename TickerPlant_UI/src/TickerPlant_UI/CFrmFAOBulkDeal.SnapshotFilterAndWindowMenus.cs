/*
 * Part of the bulk-deal grid form that covers the context-menu actions, grid mouse and key
 * handling, window state, linking, snapshot loading and the filter and event-tracker settings.
 * ProcessFunctionAsync fills m_objDataSet under a lock, and CallBackOnMainThread takes the same
 * lock to bind its first table to m_dgvGridView and build the title with the last-update time. The
 * expiry filter combo and m_ArrReqFilterList are kept in step, and m_strFilters serialises that
 * list as '^'-joined codes so FillFilter can restore it when a workspace loads. The configuration
 * dialog hands values back through m_objEventTrackerConfiguration_m_EventConfApply, which clears
 * the grid and picks exactly one filter-mode flag from them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI.Properties;
using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    {
        #region Code related to display right click menu

        #region Time And Sales
        /// <summary>
        /// Opens Time and Sales for the row of the first selected cell. The row is identified by
        /// its hidden "Key" column value.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is attempted on an empty grid or one with three or fewer columns, which
                // is also the state before a snapshot has been bound.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                // The exchange argument stays 0 here, so only the key identifies the instrument.
                int f_nExchange = 0;
                string key = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // A right-click has already selected a cell in the clicked row (see
                    // m_dgvGridView_MouseDown), so SelectedCells[0] points at that row.
                    int rowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        key = m_dgvGridView.Rows[rowIndex].Cells["Key"].Value.ToString();
                    }
                }
                // An empty key happens when no cell is selected or the grid has no "Key" column,
                // and then no Time and Sales request is made.
                if (key == "" || key == null)
                {
                    return;
                }
                AttachTimeAndSalesEvent(key, f_nExchange);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, 3);
            }
        }
        #endregion

        #endregion

        #region DataGrid Events and functions
        /// <summary>
        /// Only drags with the left button held are passed on to the shared grid mouse-move
        /// handler. Plain pointer movement is ignored.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }
        /// <summary>
        /// On a right-click, runs the context-menu opening logic and selects a cell in the clicked
        /// row, so menu actions such as Time and Sales act on that row.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                    // RowIndex is -1 over the column headers or empty space, and then the
                    // selection is left unchanged.
                    if (hit.RowIndex >= 0)
                    {
                        // Over the row header ColumnIndex is -1, so the first visible column is
                        // used instead. Selecting an invisible cell such as "Key" would not be
                        // possible.
                        int l_nColumnIndex = hit.ColumnIndex >= 0 ? hit.ColumnIndex : m_dgvGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                        m_dgvGridView[l_nColumnIndex, hit.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Re-maps the fore colours of the price and quantity cells after the tick colours change.
        /// A cell still painted with the previous up colour gets the new up colour, a cell with the
        /// previous down colour gets the new down colour, and every other cell, including one with
        /// an unset (empty) style colour, falls back to m_RowForeColor.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Each of the five columns is checked per row because a bound table may lack
                    // any of them. Missing columns are skipped rather than throwing.
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Escape closes the form. Ctrl with either the keypad or the main-keyboard plus/minus key
        /// zooms, so both keyboard layouts work.
        /// </summary>
        private void CFrmFAOBulkDeal_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();

                // The zoom handlers are called directly, with the key event passed as their
                // EventArgs.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFAOBulkDeal", "CFrmFAOBulkDeal_KeyDown()", ex.Message, 1);
            }
        }
        #endregion

        #region Close,Maximize,Minimize and Restore events and functions
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Minimising records m_bMinimize and clears m_bMaximize, so a later Restore knows it is
        /// coming back from the minimised state.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!this.m_bMinimize) this.m_bMinimize = true;
            this.m_bMaximize = false;
        }
        /// <summary>
        /// The flag is cleared first, so every click clears the minimised flag, marks the form as
        /// maximised and calls Maximise(this), even if it was already maximised.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            this.m_bMaximize = false;
            if (!this.m_bMaximize)
            {
                if (m_bMinimize)
                    this.m_bMinimize = false;
                this.m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                this.m_bMaximize = false;
            }
        }
        /// <summary>
        /// Restore has three outcomes. The first restore after a workspace load returns to the
        /// default size and location. A maximised form returns to its saved restore size and
        /// location. A minimised, non-maximised form is maximised instead. When neither flag is set
        /// it does nothing.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                // Clearing the workspace flag makes only the first restore after a load use the
                // defaults. Later restores follow the saved restore size.
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!this.m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        this.m_bMinimize = false;
                        this.m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                        this.m_bMinimize = false;
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    this.m_bMaximize = false;
                }
            }
        }
        #endregion

        #region Copy Cut Paste Events and functions
        /// <summary>
        /// Raises the copy-object event with this form as the object being copied. Any failure is
        /// logged rather than shown.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFAOBulkDeal", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Raises the cut-object event with this form as the object. Errors are logged the same way
        /// as for copy.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFAOBulkDeal", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Resets the title and Tag to the base title, dropping any appended LUT text. Then it
        /// empties the rows of the bound table and the key list together so they stay consistent.
        /// </summary>
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.Tag = m_strTitle;
                this.Text = m_strTitle;
                // Only rows are cleared, so the columns and the grid binding survive and new data
                // can flow into the same table.
                m_objDataSet.Tables[0].Rows.Clear();
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFAOBulkDeal", "m_BtnClear_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region Link and Unlink functions
        /// <summary>
        /// The menu item shares the toolbar button's toggle logic by calling it with null
        /// arguments.
        /// </summary>
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }
        /// <summary>
        /// Toggles IsLinkFAOBulkDeal and raises the matching link or unlink event for this form.
        /// The button image and tooltip then show the action the next click will perform, so a
        /// linked form shows "Unlink".
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            if (!IsLinkFAOBulkDeal)
            {
                IsLinkFAOBulkDeal = true;
                AttachLinkEvent(this);
                this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
            }
            else if (IsLinkFAOBulkDeal)
            {
                IsLinkFAOBulkDeal = false;
                AttachUnLinkEvent(this);
                this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }
        }
        #endregion

        #region Double Click on Grid
        /// <summary>
        /// A double-click on the grid is forwarded to the shared handler only while the form is
        /// linked. An unlinked form ignores double-clicks.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkFAOBulkDeal)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFAOBulkDeal", "m_dgvGridView_DoubleClick()", ex.Message, 1);
            }
        }
        #endregion


        #region Data On Snapshot
        /// <summary>
        /// Fetches the snapshot for m_stRequestStructure into m_objDataSet while holding the
        /// data-set lock. The data set is passed by ref, so the callee can fill or replace it.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // Chart keys are only built when the request produced at least one table. A null
                // or empty result skips that step.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// Binds the snapshot table to the grid and rebuilds the window title. When no table came
        /// back, it binds an empty placeholder table with the expected columns, so the grid still
        /// shows headers.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                DataTable l_objEmptyDataTable;
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Resetting DataSource to null before rebinding makes the grid regenerate
                        // its columns even when the same table object is assigned again.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            // "Key" is kept in the table for lookups such as Time and Sales, but
                            // it is hidden from view.
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        SetGridColor();
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle;
                        }
                        // Tag always receives the plain title, even when the title is not shown in
                        // the caption.
                        this.Tag = m_strTitle;
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // The timestamp comes from the first row of a second table, and only
                            // when that table exists, has rows and has the timestamp column.
                            if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                            {
                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != "")
                                {
                                    // The stored time is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                    // seconds and formatted as day, full month name, four-digit
                                    // year and 24-hour time. Convert.ToDateTime needs the stored
                                    // value to parse as a date.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                    m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                    // The " IST" suffix is added only when the configured offset
                                    // equals the Indian time-zone constant. Other offsets show the
                                    // time with no zone label.
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == (int)eTP_Time_Zone.TP_INDIAN_TIME)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                    if (IsTitleVisible)
                                    {
                                        this.Text += m_strLastUpdateTime;
                                    }
                                    // When the title is visible, Tag now holds the full caption
                                    // including the LUT suffix.
                                    this.Tag = this.Text;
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
                        // The placeholder table has 17 text columns in the same order as the
                        // snapshot columns, including "Key" and the chart columns. Unlike the
                        // normal path, "Key" stays visible here.
                        m_objDataSet.Clear();
                        l_objEmptyDataTable = new DataTable();
                        l_objEmptyDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE);
                        l_objEmptyDataTable.Columns.Add("sSymbol");
                        l_objEmptyDataTable.Columns.Add(TERMINAL_COLUMN_SSYMBOL_INFO);
                        l_objEmptyDataTable.Columns.Add(TERMINAL_COLUMN_BUY_SELL_INDICATOR);
                        l_objEmptyDataTable.Columns.Add("nLastTradedPrice");
                        l_objEmptyDataTable.Columns.Add("%Change");
                        l_objEmptyDataTable.Columns.Add(TERMINAL_COLUMN_NDIFF_VOLUME);
                        l_objEmptyDataTable.Columns.Add(TERMINAL_COLUMN_NTRADED_VALUE);
                        l_objEmptyDataTable.Columns.Add("nAverage");
                        l_objEmptyDataTable.Columns.Add("nContractsTraded");
                        l_objEmptyDataTable.Columns.Add("Key");
                        l_objEmptyDataTable.Columns.Add("SymbolForChart");
                        l_objEmptyDataTable.Columns.Add("SeriesForChart");
                        l_objEmptyDataTable.Columns.Add("dtDateTime");
                        l_objEmptyDataTable.Columns.Add("nHighPrice");
                        l_objEmptyDataTable.Columns.Add("nLowPrice");
                        l_objEmptyDataTable.Columns.Add("Volume");
                        m_objDataSet.Tables.Add(l_objEmptyDataTable);
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle;
                        }
                        this.Tag = m_strTitle;
                    }
                }
                // The front panel is hidden after either branch once binding succeeds.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Keeps m_ArrayListCheck in step with the exchange check list. It maps each item's display
        /// name to an exchange index and adds it on check or removes it on uncheck.
        /// </summary>
        private void m_TPComboBoxExchange_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    // ItemCheck fires before the state changes, so e.NewValue, not the list's
                    // current state, gives the new check state.
                    if (l_objCheckedListBox.Items[e.Index] != null)
                    {
                        CTPCheckComboBoxItemMVT l_objItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.Items[e.Index];
                        string Exchange = l_objItem.Name;
                        int nExchangeIndex = -1;
                        // Names not listed leave the index at -1 and are ignored. Two names map to
                        // the literal indexes 4 and 5 rather than enum members.
                        switch (Exchange)
                        {
                            case "NSE":
                                nExchangeIndex = (int)CCommonConstants.eTP_Generic_Exchanges.TP_NSE;
                                break;
                            case "MCX":
                                nExchangeIndex = (int)CCommonConstants.eTP_Generic_Exchanges.TP_MCX;
                                break;
                            case "MCX-SX CDS":
                                nExchangeIndex = 4;
                                break;
                            case "MCX-SX F&O":
                                nExchangeIndex = 5;
                                break;
                            case "NCDEX":
                                nExchangeIndex = (int)CCommonConstants.eTP_Generic_Exchanges.TP_NCDEX;
                                break;
                            case "NSE-CUR":
                                nExchangeIndex = (int)CCommonConstants.eTP_Generic_Exchanges.TP_NSE_CURRENCY;
                                break;
                        }
                        if (nExchangeIndex != -1)
                        {
                            // The Indeterminate state neither adds nor removes. ArrayList.Remove
                            // drops only the first matching entry.
                            if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                            {
                                m_ArrayListCheck.Add(nExchangeIndex);
                            }
                            else if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                            {
                                m_ArrayListCheck.Remove(nExchangeIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxSelectScheme_CheckStateChanged()", E.Message, 1);
            }
        }
        /// <summary>
        /// Raises the broadcast-delete event once for each exchange present in m_objHashRequest.
        /// Each call passes a message type, a second argument and 1. Exchanges without a pending
        /// request raise nothing.
        /// </summary>
        private void SendDelBCastRequest()
        {
            if (m_objHashRequest.ContainsKey((int)eExchange.eNSE))
            {
                SendEventDelBCastRequestEvnt.Invoke((int)TPINFOFEED_MSG_TYPES.TI_INSTRUMENT_MSG, 2, 1);
            }
            if (m_objHashRequest.ContainsKey((int)eExchange.eMCX))
            {
                SendEventDelBCastRequestEvnt.Invoke((int)TPINFOFEED_MSG_TYPES.TI_SYMBOL_MSG, (int)FUNCTION_CALL.TP_SUBSCRIBE, 1);
            }
            if (m_objHashRequest.ContainsKey((int)eExchange.eNCDEX))
            {
                SendEventDelBCastRequestEvnt.Invoke((int)TPINFOFEED_MSG_TYPES.TI_CONTRACT_MSG, (int)FUNCTION_CALL.TP_SUBSCRIBE, 1);
            }
            // Each exchange releases the segment and instrument FormAndProcessRequest subscribed it with.
            if (m_objHashRequest.ContainsKey((int)eExchange.eMCX_SX_F))
            {
                SendEventDelBCastRequestEvnt.Invoke((int)TPINFOFEED_MSG_TYPES.TI_EXCHANGE_MSG, 4, 1);
            }
            if (m_objHashRequest.ContainsKey((int)eExchange.eMCX_SX_CDS))
            {
                SendEventDelBCastRequestEvnt.Invoke((int)TPINFOFEED_MSG_TYPES.TI_EXCHANGE_MSG, (int)FUNCTION_CALL.TP_SUBSCRIBE, 1);
            }
            if (m_objHashRequest.ContainsKey((int)eExchange.eNSE_CURRENCY))
            {
                SendEventDelBCastRequestEvnt.Invoke(35, (int)FUNCTION_CALL.TP_SUBSCRIBE, 1);
            }
        }
        /// <summary>
        /// Fills the expiry filter combo with five items in a fixed order: futures-all, near, next,
        /// far and options. The second constructor argument is the item count at the time of
        /// adding, so it equals each item's position, and that Value is later used as the list
        /// index in SetItemChecked.
        /// </summary>
        private void FillFilter()
        {
            CTPCheckComboBoxItemMVT l_objComboBoxItemNear = new CTPCheckComboBoxItemMVT("FUTURE", m_TPComboBoxFilter.Items.Count);
            l_objComboBoxItemNear.Name = "FUTURES-ALL";
            l_objComboBoxItemNear.Tag = "FUTURE";
            m_TPComboBoxFilter.Items.Add(l_objComboBoxItemNear);

            CTPCheckComboBoxItemMVT l_objComboBoxItemNext = new CTPCheckComboBoxItemMVT("NEAR", m_TPComboBoxFilter.Items.Count);
            l_objComboBoxItemNext.Name = "NEAR";
            l_objComboBoxItemNext.Tag = "NEAR";
            m_TPComboBoxFilter.Items.Add(l_objComboBoxItemNext);

            CTPCheckComboBoxItemMVT l_objComboBoxItemFar = new CTPCheckComboBoxItemMVT("NEXT", m_TPComboBoxFilter.Items.Count);
            l_objComboBoxItemFar.Name = "NEXT";
            l_objComboBoxItemFar.Tag = "NEXT";
            m_TPComboBoxFilter.Items.Add(l_objComboBoxItemFar);

            CTPCheckComboBoxItemMVT l_objComboBoxItemFuture = new CTPCheckComboBoxItemMVT("FAR", m_TPComboBoxFilter.Items.Count);
            l_objComboBoxItemFuture.Name = "FAR";
            l_objComboBoxItemFuture.Tag = "FAR";
            m_TPComboBoxFilter.Items.Add(l_objComboBoxItemFuture);

            CTPCheckComboBoxItemMVT l_objComboBoxItemOption = new CTPCheckComboBoxItemMVT("OPTION", m_TPComboBoxFilter.Items.Count);
            l_objComboBoxItemOption.Name = "OPTIONS";
            l_objComboBoxItemOption.Tag = "OPTION";
            m_TPComboBoxFilter.Items.Add(l_objComboBoxItemOption);

            // On a workspace load with saved filters, the saved '^'-joined expiry codes are
            // replayed. Without saved filters, or outside a workspace load, every item is checked
            // and the list and string are rebuilt from the combo.
            if (CheckWorkSpaceLoad)
            {
                if (m_strFilters != "" && m_strFilters != null)
                {
                    string[] FilterItem = m_strFilters.Split(new char[] { '^' });
                    string FilterString = "";
                    foreach (string Scripset in FilterItem)
                    {
                        // Each token must parse as an integer. Each recognised expiry code is
                        // added to m_ArrReqFilterList, and its combo item is found by Tag and
                        // checked.
                        switch (Convert.ToInt32(Scripset))
                        {
                            case (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEAR:
                                FilterString = "NEAR";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEAR);
                                break;
                            case (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEXT:
                                FilterString = "NEXT";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEXT);
                                break;
                            case (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FAR:
                                FilterString = "FAR";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FAR);
                                break;
                            case (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FUTURE:
                                FilterString = "FUTURE";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FUTURE);
                                break;
                            case (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_OPTION:
                                FilterString = "OPTION";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_OPTION);
                                break;
                        }
                        // The search stops at the first item whose Tag matches, so each token
                        // checks at most one item.
                        for (int i = 0; i < m_TPComboBoxFilter.Items.Count; i++)
                        {
                            CTPCheckComboBoxItemMVT l_objCompFigItem = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[i];
                            if (FilterString == l_objCompFigItem.Tag.ToString())
                            {
                                m_TPComboBoxFilter.SetItemChecked(l_objCompFigItem.Value, true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    m_TPComboBoxFilter.selectAllItems();
                    FillFilterArray();
                }
            }
            else
            {
                m_TPComboBoxFilter.selectAllItems();
                FillFilterArray();
            }
        }
        /// <summary>
        /// Rebuilds m_ArrReqFilterList from the checked combo items in list order, then serialises
        /// it as codes joined with '^' into m_strFilters. That is the format FillFilter splits on
        /// restore. For example, checking only NEAR and OPTION yields "&lt;near code&gt;^&lt;option
        /// code&gt;", and checking nothing yields an empty string.
        /// </summary>
        private void FillFilterArray()
        {
            m_ArrReqFilterList.Clear();
            StringBuilder sb = new StringBuilder();
            // Items whose Tag matches none of the five strings add nothing.
            foreach (CTPCheckComboBoxItemMVT cbItem in m_TPComboBoxFilter.CheckedItems)
            {
                if (cbItem.Tag.ToString() == "NEAR")
                {
                    m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEAR);
                }
                else if (cbItem.Tag.ToString() == "NEXT")
                {
                    m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEXT);
                }
                else if (cbItem.Tag.ToString() == "FAR")
                {
                    m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FAR);
                }
                else if (cbItem.Tag.ToString() == "FUTURE")
                {
                    m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FUTURE);
                }
                else if (cbItem.Tag.ToString() == "OPTION")
                {
                    m_ArrReqFilterList.Add((int)CCommonConstants.eExpiry_Type.TP_EXPIRY_OPTION);
                }
            }
            // Separators go only between entries, so a single entry produces no '^'.
            for (int i = 0; i < m_ArrReqFilterList.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append('^');
                }
                sb.Append(m_ArrReqFilterList[i].ToString());
            }
            m_strFilters = sb.ToString();
        }
        /// <summary>
        /// Enforces the rule between the futures-all item and the individual expiries. Touching
        /// NEAR, NEXT or FAR unchecks futures-all. Checking futures-all checks every unchecked
        /// expiry except OPTION.
        /// </summary>
        private void m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // The handler detaches itself while it calls SetItemChecked, because each of
                    // those calls raises ItemCheck again and would re-enter this method. It
                    // reattaches before returning.
                    m_TPComboBoxFilter.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                    CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                    // The item acted on is taken from SelectedItem, not e.Index, so the rule
                    // applies to the currently selected row.
                    if (l_objCheckedListBox.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT l_objItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;
                        // This branch runs for both checking and unchecking an individual expiry,
                        // since e.NewValue is not tested here.
                        if (l_objItem.Tag.ToString() != "FUTURE" && l_objItem.Tag.ToString() != "OPTION")
                        {
                            for (int i = 0; i < m_TPComboBoxFilter.Items.Count; i++)
                            {
                                CTPCheckComboBoxItemMVT l_objExchangeItem = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[i];
                                if (l_objExchangeItem.Tag.ToString() == "FUTURE")
                                {
                                    // CheckedIndices still reflects the state before the pending
                                    // change, so it shows whether futures-all is currently
                                    // checked.
                                    if (m_TPComboBoxFilter.CheckedIndices.Contains(l_objExchangeItem.Value))
                                    {
                                        m_TPComboBoxFilter.SetItemChecked(l_objExchangeItem.Value, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unchecking futures-all, or touching OPTION, changes no other item.
                            if (l_objItem.Tag.ToString() == "FUTURE" && e.NewValue == CheckState.Checked)
                            {
                                for (int i = 0; i < m_TPComboBoxFilter.Items.Count; i++)
                                {
                                    CTPCheckComboBoxItemMVT l_objExchangeItem = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[i];
                                    if (!m_TPComboBoxFilter.CheckedIndices.Contains(l_objExchangeItem.Value) && l_objExchangeItem.Tag.ToString() != "OPTION" && l_objExchangeItem.Tag.ToString() != "FUTURE")
                                    {
                                        m_TPComboBoxFilter.SetItemChecked(l_objExchangeItem.Value, true);
                                    }
                                }
                            }
                        }
                    }
                    m_TPComboBoxFilter.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                }
            }
            catch (Exception E)
            {
                CErrorLog.WriteLog("CFrmEventTracker", "m_TPComboBoxExchange_CheckStateChanged()", E.Message, 1);
            }
        }
        /// <summary>
        /// Start and Stop swap visibility so only one shows at a time, and focus moves to the
        /// visible one. m_bStartStopTracker is false after Start and true after Stop.
        /// </summary>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            m_bStartStopTracker = false;
        }
        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            m_bStartStopTracker = true;
        }

        /// <summary>
        /// Opens the event-tracker configuration dialog modally on top of this form, seeded with
        /// the current configuration. Its apply event is wired to
        /// m_objEventTrackerConfiguration_m_EventConfApply before the dialog is shown, and the
        /// dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                m_objFrmEventTrackerConfiguration.ShowDialog();
                m_objFrmEventTrackerConfiguration.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Applies new tracker settings. It clears the grid rows, copies the settings into fields,
        /// parses the volume, LTP bounds and contract value, then resets all 16 mode flags and sets
        /// exactly one. A zero value means that criterion is unused.
        /// </summary>
        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            try
            {
                // Rows are cleared so only data matching the new criteria appears afterwards.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_objDataSet.Tables[0].Rows.Clear();
                }
                m_strFilterVolume = f_objEventTrackerConfiguration.m_strVolume;
                m_strFilterLTPMoreThan = f_objEventTrackerConfiguration.m_strLTPMoreThan;
                m_strFilterLTPLessThan = f_objEventTrackerConfiguration.m_strLTPLessThan;
                f_objEventTrackerConfiguration.m_strPercentChangeLessThan = f_objEventTrackerConfiguration.m_strVolume;
                m_strFilterStrikePriceMoreThan = f_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan;
                l_strFilter = "";
                // These Convert calls turn null strings into 0 but throw on text that is not a
                // number. The catch then logs the error, and the flags below are left unchanged.
                m_nFilterVolume = Convert.ToInt32(f_objEventTrackerConfiguration.m_strVolume);
                m_dFilterLTPMoreThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPMoreThan);
                m_dFilterLTPLessThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPLessThan);
                m_nFilterContractPrice = Convert.ToInt32(f_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan);
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bOnlyVolGreater = false;
                m_bVolLTPGreater = false;
                m_bVolLTPLesser = false;
                m_bBothLTP = false;
                m_bVolBothLTP = false;
                m_bNone = false;
                m_bBothVolContractTraded = false;
                m_bOnlyContractTradedGreater = false;
                m_bContractTradedLTPGreater = false;
                m_bContractTradedLTPLesser = false;
                m_bContractTradedBothLTP = false;
                m_bvolContractTradedLTPGreater = false;
                m_bvolContractTradedLTPLesser = false;
                // The chain goes from the most criteria to the fewest, and the first match wins.
                // For example, volume 500, LTP-more-than 100, LTP-less-than 0 and contract 0 fail
                // every earlier test and set m_bVolLTPGreater. All four zero reaches m_bNone.
                if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0 && m_nFilterContractPrice != 0)
                {
                    m_bAll = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bVolBothLTP = true;
                }
                else if (m_bAll == false && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bContractTradedBothLTP = true;
                }
                else if (m_bAll == false && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bvolContractTradedLTPLesser = true;
                }
                else if (m_bAll == false && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    m_bvolContractTradedLTPGreater = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_nFilterContractPrice != 0)
                {
                    m_bBothVolContractTraded = true;
                }
                else if (m_bAll == false && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bBothLTP = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    m_bVolLTPGreater = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bVolLTPLesser = true;
                }
                else if (m_bAll == false && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0)
                {
                    m_bContractTradedLTPGreater = true;
                }
                else if (m_bAll == false && m_nFilterContractPrice != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bContractTradedLTPLesser = true;
                }
                else if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPMoreThan != 0)
                {
                    m_bOnlyLTPGreater = true;
                }
                else if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPLessThan != 0)
                {
                    m_bOnlyLTPLesser = true;
                }
                else if (m_bAll == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_nFilterVolume != 0)
                {
                    m_bOnlyVolGreater = true;
                }
                else if (m_bAll == false && m_bBothLTP == false && m_nFilterContractPrice != 0)
                {
                    m_bOnlyContractTradedGreater = true;
                }
                else
                {
                    m_bNone = true;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", ex.Message, 47);
            }
        }
    }
}
