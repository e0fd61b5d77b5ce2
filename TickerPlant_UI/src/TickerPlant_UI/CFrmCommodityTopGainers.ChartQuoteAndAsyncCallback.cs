/*
 * Drives the commodity top gainers/losers grid: it binds refreshed data, handles context-menu,
 * mouse, keyboard and window commands, and raises chart, quote, time-and-sales and export events
 * for the chosen row. ProcessFunctionAsync fills the shared m_objDataSet under a lock, and
 * CallBackOnMainThread takes the same lock to bind its first table, hide the helper columns, read
 * the last-update stamp from the second table and restart m_objRefreshTimer. The row-level menu
 * handlers read the hidden "Key" column of the row at SelectedCells[0], which a right-click
 * selects in m_dgvGridView_MouseDown. Showing the form or changing the commodity list starts a new
 * request through FormAndProcessRequest.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTopGainers:frmUIBaseAsync
    {
        /// <summary>
        /// Delegate signature for applying a chart: message type, view type, the selected row's
        /// "|"-separated key and the title text, in the same order m_ToolStripMenuItemChart_Click
        /// passes them to fireApplychartevent.
        /// </summary>
        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);

        /// <summary>
        /// Builds a chart title for the selected row from its hidden key and helper columns, then
        /// raises the chart event. The first "|"-separated key field is an exchange code that picks
        /// which fields hold the symbol, scrip name, expiry or session; the exchange combo box text
        /// then picks the title layout.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;

                if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    if (m_dgvGridView.RowCount <= 0)
                        return;

                    string strKeyValue = "";
                    string strSymbol, strChartTitle, strSessionType, strExpiryDate, strScripName, strTradingType,strLmeSeries;
                    strSymbol = strChartTitle = strSessionType = strExpiryDate = strScripName = strTradingType =strLmeSeries= "";
                    int expiry_date = 0;
                    int nSessionIndicator = 0;
                    int nRowNumber = 0;

                    // Nothing is read when no cell is selected, so the event still fires below
                    // with an empty key and an exchange-prefixed title built from empty parts.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        nRowNumber = m_dgvGridView.SelectedCells[0].RowIndex;

                        try
                        {
                            if (m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value != null && m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value != "")
                            {
                                strKeyValue = m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value.ToString();
                            }
                            // Convert.ToString turns a missing value into an empty string, so LME
                            // rows without a series give an empty title rather than an exception.
                            strLmeSeries = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["SeriesForChart"].Value);

                            // The key is split positionally: field 0 is the exchange code, and the
                            // cases below read field 3 as a scrip name and field 4 or 6 as an
                            // expiry in seconds; a key with too few fields throws and is caught
                            // below.
                            string[] strCi = strKeyValue.Split('|');
                            int exchCode = 0;
                            // An empty key splits into a single empty field, which Convert.ToInt32
                            // cannot parse, so control drops to the inner catch.
                            exchCode = Convert.ToInt32(strCi[0]);

                            switch (exchCode)
                            {
                                // Code 5: the symbol comes from the visible sSymbol column and the
                                // scrip name from key field 3; the session text is the
                                // trading-type combo box text, left unchanged by the switch for
                                // "ETH" and "RTH".
                                case 5:
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["sSymbol"].Value);
                                    strScripName = strCi[3].ToString();
                                    // Keeps only the text after the last ':' and turns backslashes
                                    // into spaces, e.g. "X:CL\F" gives "CL F"; with no ':'
                                    // LastIndexOf returns -1, so the whole string is kept.
                                    strScripName = strScripName.Substring(strScripName.LastIndexOf(':') + 1).Replace("\\", " ");
                                    strTradingType = m_TPcomboBoxTradingTypePanelTrading.Text;
                                    switch (strTradingType)
                                    {
                                        case "ETH":
                                            strTradingType = "ETH";
                                            break;
                                        case "RTH":
                                            strTradingType = "RTH";
                                            break;
                                    }
                                    break;

                                // Code 8 reads sSymbol only when the hidden SymbolForChart cell
                                // holds a value; otherwise the symbol stays empty.
                                case 8:
                                    if (m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != "")
                                        strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["sSymbol"].Value);
                                    strScripName = strCi[3].ToString();
                                    strScripName = strScripName.Substring(strScripName.LastIndexOf(':') + 1).Replace("\\", " ");
                                    strTradingType = m_TPcomboBoxTradingTypePanelTrading.Text;
                                    switch (strTradingType)
                                    {
                                        case "ETH":
                                            strTradingType = "ETH";
                                            break;
                                        case "RTH":
                                            strTradingType = "RTH";
                                            break;
                                    }
                                    break;

                                // Code 2 stores its expiry in key field 4 as seconds counted from
                                // 1970-01-01; "", null and "0" leave the raw text as it is.
                                case 2:
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value);
                                    strExpiryDate = strCi[4].ToString();
                                    if (strExpiryDate != "" && strExpiryDate != null && strExpiryDate != "0")
                                    {
                                        expiry_date = Convert.ToInt32(strExpiryDate);
                                        // Day and month are both 01, so the parse gives the first
                                        // of January whichever day/month order the current culture
                                        // uses.
                                        DateTime dt = Convert.ToDateTime("01/01/1970");
                                        dt = dt.AddSeconds(expiry_date);
                                        // E.g. 86400 seconds gives the day after the base date,
                                        // formatted as two-digit day, abbreviated month and
                                        // four-digit year in upper case, such as "02JAN1970" under
                                        // an English culture.
                                        strExpiryDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                    }
                                    break;

                                // Code 48 reads expiry and exchange symbol from grid columns
                                // rather than the key, and takes its session label from the
                                // session-indicator column.
                                case 48:
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value);
                                    strExpiryDate = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);
                                    strScripName = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Value);
                                    // Unlike the cases above, this cuts at the first ':' instead
                                    // of the last, so "A:B:C" gives "B:C" before backslashes are
                                    // replaced.
                                    strScripName = strScripName.Substring(strScripName.IndexOf(':') + 1);
                                    strScripName = strScripName.Replace("\\", " ");
                                    // The indicator stays 0 when the column is absent, and any
                                    // value other than the ETH or RTH enum value is labelled
                                    // "COMP".
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                        nSessionIndicator = Convert.ToInt32(m_dgvGridView.Rows[nRowNumber].Cells[TERMINAL_COLUMN_SESSIONINDICATOR].Value);
                                    if (nSessionIndicator == (int)CCommonStructures.TAGSESSIONINDICATORS.ETH)
                                        strSessionType = "ETH";
                                    else if (nSessionIndicator == (int)CCommonStructures.TAGSESSIONINDICATORS.RTH)
                                        strSessionType = "RTH";
                                    else
                                        strSessionType = "COMP";
                                    break;

                                // Codes 9, 69 and 15 count expiry seconds from 1980-01-01 rather
                                // than 1970, so the same number of seconds gives a date ten years
                                // later than under code 2.
                                case 9:
                                    if (m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != "")
                                        strSymbol = m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value.ToString();
                                    strExpiryDate = strCi[4].ToString();

                                    if (strExpiryDate != "" && strExpiryDate != null && strExpiryDate != "0")
                                    {
                                        expiry_date = Convert.ToInt32(strExpiryDate);
                                        DateTime dt = Convert.ToDateTime("01/01/1980");
                                        dt = dt.AddSeconds(expiry_date);
                                        strExpiryDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                    }
                                    break;

                                case 69:
                                    if (m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != "")
                                        strSymbol = m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value.ToString();
                                    // Code 69 keeps its expiry in key field 6 instead of field 4.
                                    strExpiryDate = strCi[6].ToString();

                                    if (strExpiryDate != "" && strExpiryDate != null && strExpiryDate != "0")
                                    {
                                        expiry_date = Convert.ToInt32(strExpiryDate);
                                        DateTime dt = Convert.ToDateTime("01/01/1980");
                                        dt = dt.AddSeconds(expiry_date);
                                        strExpiryDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                    }

                                    break;

                                // Code 7 sets no expiry or session; its title parts are the
                                // sSymbol value and the raw key field 3.
                                case 7:
                                    if (m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != "")
                                        strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowNumber].Cells["sSymbol"].Value);
                                    strScripName = strCi[3].ToString();
                                    break;

                                case 15:
                                    // Code 15 calls ToString on the SymbolForChart value without a
                                    // null check, so an empty cell throws and is handled by the
                                    // catch below.
                                    strSymbol = m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value.ToString();
                                    strExpiryDate = strCi[6].ToString();

                                    if (strExpiryDate != "" && strExpiryDate != null && strExpiryDate != "0")
                                    {
                                        expiry_date = Convert.ToInt32(strExpiryDate);
                                        DateTime dt = Convert.ToDateTime("01/01/1980");
                                        dt = dt.AddSeconds(expiry_date);
                                        strExpiryDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                    }

                                    break;
                            }

                        }

                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTopGainers()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.ERROR));
                        }
                    }

                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        nRowNumber = m_dgvGridView.SelectedCells[0].RowIndex;
                    }

                    // The title layout depends on the exchange combo box text, not on the key's
                    // exchange code; any text not listed leaves the title empty. MCX, NCDEX,
                    // BSECOM and NMCE add the expiry date, CBOT adds scrip name and session, COMEX
                    // and NYMEX add scrip name and trading type, and LME uses only the series
                    // column.
                    switch (m_TPComboBoxExchange.Text)
                    {
                        case "MCX": strChartTitle = "MCX  " + strSymbol.Trim() + " " + strExpiryDate; break;
                        case "CBOT": strChartTitle = "CBOT  " + strSymbol.Trim() + " " + strScripName + " " + strSessionType; break;
                        case "COMEX": strChartTitle = "COMEX  " + strSymbol.Trim() + " " + strScripName + " " + strTradingType; break;
                        case "NYMEX": strChartTitle = "NYMEX  " + strSymbol.Trim() + " " + strScripName + " " + strTradingType; break;
                        case "NCDEX": strChartTitle = "NCDEX " + strSymbol.Trim() + " " + strExpiryDate; break;
                        case "BSECOM": strChartTitle = "BSECOM " + strSymbol.Trim() + " " + strExpiryDate; break;
                        case "LME": strChartTitle = strLmeSeries; break;
                        case "NMCE": strChartTitle = "NMCE  " + strSymbol.Trim() + " " + strExpiryDate; break;                        
                    }

                    // Raised even when the inner read failed, with the key and title as far as
                    // they were built.
                    fireApplychartevent(m_nMsgType, m_strViewType, strKeyValue, strChartTitle);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.ERROR));
            }
        }

        /// <summary>
        /// Gathers every distinct non-empty key in the grid, in row order, and hands the list to
        /// the market watch export event.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;

                // The shared collection is emptied first so keys from an earlier export are not
                // sent again.
                m_objArrayKeyCollection.Clear();

                string strKeyValue;
                for (int nLoop = 0; nLoop < m_dgvGridView.Rows.Count; nLoop++)
                {
                    strKeyValue = Convert.ToString(m_dgvGridView.Rows[nLoop].Cells["Key"].Value);

                    // Contains makes duplicate keys count once; Convert.ToString turns a null cell
                    // into "", which is skipped.
                    if (!m_objArrayKeyCollection.Contains(strKeyValue) && strKeyValue != "" && strKeyValue != null)
                    {
                        m_objArrayKeyCollection.Add(strKeyValue);
                    }
                }

                // The list is passed by reference and may be changed by InsertMsgCode before it is
                // raised with the export event.
                CUIFunctions.InsertMsgCode(ref m_objArrayKeyCollection);
                fireEventExportToMarketWatch(m_objArrayKeyCollection);
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.ERROR));
            }
        }

        /// <summary>
        /// A right-click first runs the context-menu opening handler, then marks the cell under the
        /// pointer as selected, so menu commands that read SelectedCells[0] can act on that row.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo some = m_dgvGridView.HitTest(e.X, e.Y);

                    // HitTest returns -1 indexes for headers and empty space, so clicks there
                    // change no selection.
                    if (some.RowIndex >= 0 && some.ColumnIndex >= 0)
                    {
                        m_dgvGridView[some.ColumnIndex, some.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.ERROR));
            }
        }

        /// <summary>
        /// Only drags with the left button held are forwarded to the shared grid mouse-move
        /// handling; other moves are ignored.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Raises the quote request for the selected row's key with a security id of 0; it returns
        /// without raising anything when the grid is empty, has three or fewer columns, or no key
        /// was found.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0)
                return;

            if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
            {
                int nSecurityId = 0;
                string strKeyValue = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowNumber = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKeyValue = m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value.ToString();
                    }
                }

                if (strKeyValue == "" || strKeyValue == null)
                    return;

                AttachGetQuoteEvent(this, strKeyValue, nSecurityId);
            }
        }

        /// <summary>
        /// Same key lookup as the quote command, raising the time-and-sales event instead, again
        /// with a security id of 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0)
                return;

            if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
            {
                int nSecurityId = 0;
                string strKeyValue = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowNumber = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKeyValue = m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value.ToString();
                    }
                }

                if (strKeyValue == "" || strKeyValue == null)
                    return;

                AttachTimeAndSalesEvent(strKeyValue, nSecurityId);
            }
        }

        /// <summary>
        /// Escape closes the form; Ctrl with either the keypad plus or the main-keyboard plus zooms
        /// in, and Ctrl with either minus key zooms out.
        /// </summary>
        private void CFrmCommodityTopGainers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                    m_btnZoomIn_Click(sender, e);
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                    m_btnZoomOut_Click(sender, e);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityTopGainers", "CFrmCommodityTopGainers_KeyDown()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.WARNING));

            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records it as minimized and not maximized, so the restore
        /// command below knows to maximise it again.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag, marks the form maximized and calls Maximise on it.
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
        /// After a workspace load the first restore returns the form to its default size and
        /// location and clears that flag; later restores go back and forth between maximised and
        /// the saved restore size and location, depending on the flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            // Not maximized but minimized means the form was minimized through the menu, so it is
            // brought back maximized.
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
        /// Copy and cut only raise events carrying this form; failures there are logged as warnings
        /// rather than errors.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityTopGainers", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.WARNING));
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityTopGainers", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.WARNING));
            }
        }

        //This fuction is used for  combobox for commodity
        private void m_ComboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored last-update stamp was taken from the previous list's data, so it is set
            // to -1 before the request for the new choice is built.
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        //This fuction is used for fill Combobox for Commodity
        private void FillCommodityComboBox()
        {
            m_ComboBoxCommodity.Items.Add("Commodity Top Gainers");
            m_ComboBoxCommodity.Items.Add("Commodity Top Losers");
            m_ComboBoxCommodity.Items.Add("Commodity Top Gainers in OI");
            m_ComboBoxCommodity.Items.Add("Commodity Top Losers in OI");

            if (IndexName != null && IndexName != "")
            {
                m_ComboBoxCommodity.Text = IndexName;
            }
            else
            {
                // Setting SelectedIndex raises SelectedIndexChanged, so if the handler above is
                // attached this also starts the first request.
                m_ComboBoxCommodity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent while holding a lock on it, the same lock
        /// CallBackOnMainThread takes, so binding never reads a half-filled data set.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                // Chart keys are created only when the fill returned at least one table.
                if (m_objDataSet.Tables.Count != 0)
                {
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// Binds the first table to the grid, hides the helper columns used by the chart handler,
        /// refreshes the last-update text from the second table and restarts the refresh timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                            // Key, SymbolForChart, SeriesForChart, exchange symbol and session
                            // indicator stay in the data source because the menu handlers read
                            // them, but they are hidden from the user.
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

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;

                            // The stamps are refreshed only when the first table has rows and a
                            // second table exists; otherwise the previous m_nLastUpdateTime and
                            // m_strLastUpdateTime are kept.
                            if ((m_objDataSet.Tables[0].Rows.Count > 0) && (m_objDataSet.Tables.Count > 1))
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    // MaxTimeStamp is stored as a long in m_nLastUpdateTime; an
                                    // empty value leaves the previous stamp in place.
                                    if ((m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp")) && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);

                                    if (m_objDataSet.Tables[1].Columns.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                            {
                                                // MaxDateTime is moved by
                                                // TICKERPLANT_TIME_ZONE_OFFSET seconds and formatted
                                                // with the full month name and 24-hour time.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                // An offset of 0 means the time is shown unchanged,
                                                // and it is then labelled " IST".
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
                                    }
                                }
                            }
                        }
                        else
                        {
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

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                        }


                        // The window caption is updated only when the title is set to be visible,
                        // but Tag always gets the title plus the last-update text; when that text
                        // is empty both end in a single trailing space.
                        if (IsTitleVisible)
                        {
                            if (m_strLastUpdateTime != "")
                            {
                                this.Text = m_strTitle + " " + m_strLastUpdateTime;
                            }
                            else
                            {
                                this.Text = m_strTitle + " " + m_strLastUpdateTime;
                            }
                        }

                        if (m_strLastUpdateTime != "")
                        {
                            this.Tag = m_strTitle + " " + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Tag = m_strTitle + " " + m_strLastUpdateTime;
                        }

                        // The timer is restarted here and again in the catch, so a failed bind
                        // does not stop later refreshes.
                        m_objRefreshTimer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (int)(CErrorLog.TICKERPLANT_ERROR_LOG.ERROR));
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Typing in the grid searches for a matching sSymbol value; any error in the search is
        /// ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Showing the form starts a request and the refresh timer unless m_bSkipVisibleRequest is
        /// set; hiding it stops the timer.
        /// </summary>
        private void CFrmCommodityTopGainers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (!m_bSkipVisibleRequest)
                    {
                        this.FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }

                // The skip flag is cleared after each change, so it suppresses only one show.
                m_bSkipVisibleRequest = false;
            }
            catch (Exception)
            {
            }
        }
    }

}
