/*
 * Handles the FAO event tracker form's grid, label, context-menu and window-state events, plus the
 * flow that applies the exchange and filter choices. SetAttributes builds the grid's backing table
 * and loads column, visual and config settings before the grid is shown, reusing workspace copies
 * when they exist. A right click selects the cell under the pointer. The Chart, Get Quote and Time
 * and Sales items then read the Key and SymbolForChart cells of the first selected row and raise
 * events for other windows. Checking exchanges fills m_ArrayListCheck, and Apply validates it,
 * deletes the current request and makes a new one. Most handlers catch their own exceptions and
 * log them through CErrorLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        #region EVENT HANDLERS
        /// <summary>
        /// Rebuilds the column profile after the user drags a column to a new position. The profile
        /// is filled into a fresh object and only then assigned to m_objColumnInfo. If
        /// FillColumnProfile throws, the previous profile stays in place and the error is only
        /// logged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Reapplies grid colours whenever the form becomes visible; hiding the form does nothing.
        /// The cast expects the sender to be this form type, and any other sender lands in the
        /// catch.
        /// </summary>
        private void CFrmEventTrackerFAO_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                CFrmEventTrackerFAO objEventTrackerFAO = (CFrmEventTrackerFAO)sender;
                if (objEventTrackerFAO.Visible == true)
                {
                    SetGridColor();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", " CFrmEventTrackerFAO_VisibleChanged()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Deletes this window's data request and then raises the unlink event for it. Closing is
        /// not cancelled if either call throws; the error is only logged.
        /// </summary>
        public void CFrmEventTrackerFAO_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DeleteRequest();
                AttachUnLinkEvent(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "CFrmEventTrackerFAO_FormClosing()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Prepares the form for display: sets the caption, builds and binds the grid's backing
        /// table, and applies column, visual and event-tracker settings. It then syncs the menu
        /// checks and label from the stored flags. Saved settings are read by form name only when
        /// no copy is held yet, so settings already supplied by a workspace are kept.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                Text = "Market EYE - FAO";
                Tag = "Market EYE - FAO";

                // Clear removes the rows of the data set. The new table is then given the eleven
                // columns that the grid and menu handlers read by name, such as Key and
                // SymbolForChart.
                m_objDataSet.Clear();
                DataTable objDataTable = new DataTable();

                objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
                objDataTable.Columns.Add("sSymbol");
                objDataTable.Columns.Add(TERMINAL_COLUMN_SMESSAGE);
                objDataTable.Columns.Add("nClosePrice");
                objDataTable.Columns.Add("PercentChange");
                objDataTable.Columns.Add(TERMINAL_COLUMN_MESSAGE_CODE);
                objDataTable.Columns.Add("Key");
                objDataTable.Columns.Add("SymbolForChart");
                objDataTable.Columns.Add("SeriesForChart");
                objDataTable.Columns.Add("Volume");
                objDataTable.Columns.Add("dtDateTime");

                m_objDataSet.Tables.Add(objDataTable);

                // The column profile is loaded from settings only on first use, so a profile
                // already captured by m_dgvGridView_ColumnDisplayIndexChanged is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // The grid is unbound while the column profile is applied, and rebound afterwards
                // to the first table of the data set.
                m_dgvGridView.DataSource = null;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                ContextMenuStrip = m_ContextMenuStrip;

                // When workspace visual settings exist, the workspace copy is applied. Otherwise
                // settings are read by form name, and the same object becomes both the current and
                // the workspace setting.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettingStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettingStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Same pattern for the event tracker config: reuse the workspace copy, or read it
                // by form name and store it as the workspace copy too.
                if (EventTrackerConfig != null)
                {
                    m_objEventTrackerConfig = m_objEventTrackerConfigWorkSpace;
                }
                else
                {
                    m_objEventTrackerConfig = new CEventTrackerConfig();
                    ReadEventTrackerConfigSettings(this.Name, ref m_objEventTrackerConfig);
                    m_objEventTrackerConfigWorkSpace = m_objEventTrackerConfig;
                }

                // The filter list and exchange combo box are filled only after the config fields
                // above are set.
                FillFilter();
                FillExchangeComboBox();

                // Menu check marks are set from the stored flags, so the context menu matches the
                // current header, title, float and label state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "SetAttributes()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Keeps the label panel's visibility and m_bIsLabelVisible equal to the menu item's check
        /// mark, so the flag that SetAttributes restores matches what is shown.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemLabel_CheckedChanged()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Leaving the label box restores the label colours from the workspace visual settings,
        /// undoing the menu colours set on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_TxtBoxLabel_LostFocus()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body panel, which lets the label box lose
        /// focus and get its colours back. Any other key clears the placeholder text first, so
        /// typing replaces it. This comparison is exact, unlike the trimmed one on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_TxtBoxLabel_KeyDown()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Clicking the label switches it to system menu colours while it is edited. It also
        /// selects the whole placeholder so the first keystroke replaces it. Because of the Trim,
        /// placeholder text with surrounding spaces still matches here.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_TxtBoxLabel_MouseDown()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Builds a chart key for the row of the first selected cell and raises the apply-chart
        /// event. The Key cell is split on '|', and its first field picks the exchange branch. An
        /// expiry count of seconds comes from the fifth field, or from the sixth when the first
        /// field is 34.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Needs at least one row and more than three columns; otherwise nothing happens
                // and no event fires.
                if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    string strSymbol = "";
                    string strKey = "";
                    string strSymbolFrmChart = "";
                    string strChartKey = "";
                    int nExpiry = 0;

                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int iRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        if (m_dgvGridView.Rows[iRowIndex].Cells["Key"].Value != null)
                        {
                            strKey = m_dgvGridView.Rows[iRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[iRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            strSymbolFrmChart = m_dgvGridView.Rows[iRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }

                        // A null Key cell leaves strKey empty, so str[0] is an empty string and
                        // Convert.ToInt32 throws into the catch. A key with too few fields throws
                        // on the index the same way, and no chart event fires.
                        string[] str = strKey.Split('|');
                        Int32 nMsgType = Convert.ToInt32(str[0]);

                        if (nMsgType == 34)
                        {
                            nExpiry = Convert.ToInt32(str[5]);
                        }
                        else
                        {
                            nExpiry = Convert.ToInt32(str[4]);
                        }

                        // The expiry is that many seconds after midnight on 1 Jan 1980, kept as a
                        // date only and formatted ddMMMyyyy in upper case. For example, 86400
                        // seconds gives 2 Jan 1980, shown as 02JAN1980 under an English culture.
                        DateTime dtNew = Convert.ToDateTime("01/01/1980");
                        dtNew = dtNew.AddSeconds(nExpiry);
                        string strNewDate = dtNew.Date.ToString("ddMMMyyyy").ToUpper();

                        switch (nMsgType)
                        {
                            // NSE chart keys hold only the exchange name and the chart symbol,
                            // with no expiry date.
                            case (int)CGlobalVariables.UPDATE_NSE_MSG_TYPE:

                                #region NSE
                                strSymbol = "NSE";
                                strChartKey = strSymbol + " " + strSymbolFrmChart.Trim();
                                #endregion
                                break;
                            // For NCDEX, the cell at column index 2 is split on spaces. With more
                            // than three parts, part three is the strike price, reformatted with
                            // TERMINAL_QUERY_MODULE_PRECISION_TWO, and part four is the option
                            // type; both follow the date. With three or fewer parts, only the date
                            // is appended. A null cell or a non-numeric strike throws and is
                            // logged.
                            case (int)CGlobalVariables.UPDATE_NCDEX_MASTER_MSG_TYPE:

                                #region NCDEX
                                string strStrikePrice_NCDEX = "";
                                string strOptionType_NCDEX = "";
                                strSymbol = "NCDEX";
                                string strValue = m_dgvGridView.Rows[iRowIndex].Cells[2].Value.ToString();
                                string[] strMessageCode = strValue.Split(' ');

                                if (strMessageCode.Length > 3)
                                {
                                    Double dbStrikePrice_NCDEX = Convert.ToDouble(strMessageCode[2]);
                                    strStrikePrice_NCDEX = dbStrikePrice_NCDEX.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    strOptionType_NCDEX = strMessageCode[3];
                                    strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate.Trim() + " " + strStrikePrice_NCDEX + " " + strOptionType_NCDEX;
                                }
                                else
                                {
                                    strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate.Trim();
                                }
                                #endregion
                                break;

                            // MCX uses the same cell layout as NCDEX but counts the expiry from 1
                            // Jan 1970. The same number of seconds therefore gives a date ten
                            // years earlier: 86400 becomes 02JAN1970.
                            case (int)CGlobalVariables.UPDATE_MCX_MSG_TYPE:

                                #region MCX

                                string strStrikePrice_MCX = "";
                                string strOptionType_MCX = "";
                                strSymbol = "MCX";
                                dtNew = Convert.ToDateTime("01/01/1970");
                                dtNew = dtNew.AddSeconds(nExpiry);
                                string strNewDate_NCDEX = dtNew.Date.ToString("ddMMMyyyy").ToUpper();
                                string strValue_MCX = m_dgvGridView.Rows[iRowIndex].Cells[2].Value.ToString();
                                string[] strMessageCode_MCX = strValue_MCX.Split(' ');

                                if (strMessageCode_MCX.Length > 3)
                                {
                                    Double dbStrikePrice_MCX = Convert.ToDouble(strMessageCode_MCX[2]);
                                    strStrikePrice_MCX = dbStrikePrice_MCX.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    strOptionType_MCX = strMessageCode_MCX[3];
                                    strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate_NCDEX.Trim() + " " + strStrikePrice_MCX + " " + strOptionType_MCX;

                                }
                                else
                                {
                                    strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate_NCDEX.Trim();
                                }

                                #endregion
                                break;
                            // NSE-CUR appends the 1980-based expiry date to the chart symbol, with
                            // no strike or option type.
                            case (int)CGlobalVariables.UPDATE_NSE_CUR_MUDPACK_MSG_TYPE:

                                #region NSE_CUR
                                strSymbol = "NSE-CUR";
                                strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate.Trim();
                                #endregion
                                break;

                            // MCX-SX overwrites strNewDate with the 1970-based date before
                            // building the key.
                            case (int)CGlobalVariables.UPDATE_MCX_SX_TS_MSG_TYPE:
                                #region MCX-SX
                                strSymbol = "MCX-SX";
                                dtNew = Convert.ToDateTime("01/01/1970");
                                dtNew = dtNew.AddSeconds(nExpiry);
                                strNewDate = dtNew.Date.ToString("ddMMMyyyy").ToUpper();
                                strChartKey = strSymbol + " " + strSymbolFrmChart.Trim() + " " + strNewDate.Trim();

                                #endregion
                                break;
                        }


                    }
                    // The event is still raised when no cell is selected or no case matches the
                    // message type. strKey and strChartKey are passed as they stand, which can be
                    // empty.
                    fireApplychartevent(m_nMsgType, m_strViewType, strKey, strChartKey);
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemChart_Click()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }
        /// <summary>
        /// Collects the distinct non-empty Key values of all grid rows into m_objKeyArrayList. A
        /// clone is passed to InsertMsgCode, which takes the list by reference, and then to the
        /// export event; the clone is cleared afterwards. m_objKeyArrayList keeps the collected
        /// keys until the next export clears it.
        /// </summary>
        private void M_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount > 0)
                {
                    m_objKeyArrayList.Clear();
                    int nRows = m_dgvGridView.Rows.Count;
                    for (int i = 0; i < nRows; i++)
                    {
                        if (m_dgvGridView.Rows[i].Cells["Key"].Value != null)
                        {
                            if (m_dgvGridView.Rows[i].Cells["Key"].Value.ToString() != "")
                            {
                                // Contains compares the cell values themselves, so a key found on
                                // several rows is added once, in first-seen order.
                                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                                {
                                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                                }
                            }
                        }
                    }
                    ArrayList objExportToMarketWatchSymbolList = new ArrayList();

                    objExportToMarketWatchSymbolList = (System.Collections.ArrayList)m_objKeyArrayList.Clone();

                    CUIFunctions.InsertMsgCode(ref objExportToMarketWatchSymbolList);

                    fireEventExportToMarketWatch(objExportToMarketWatchSymbolList);
                    objExportToMarketWatchSymbolList.Clear();
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemExportToMarketWatch_Click()", exp.Message, (short)CErrorLog.LogLevels.MEDIUM);
            }
        }
        /// <summary>
        /// Raises the get-quote event for the Key of the row holding the first selected cell, with
        /// symbol index 0. An empty key stops here, and a null Key cell throws on ToString and is
        /// only logged.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    int nSymbolIndex = 0;
                    string strKey = "";

                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int iRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            strKey = m_dgvGridView.Rows[iRowIndex].Cells["Key"].Value.ToString();
                        }
                    }

                    if (strKey == "" || strKey == null)
                    {
                        return;
                    }
                    AttachGetQuoteEvent(this, strKey, nSymbolIndex);
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemGetQuote_Click()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Same flow as Get Quote, but raises the time-and-sales event with the key and symbol
        /// index 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    int nSymbolIndex = 0;
                    string strKey = "";

                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int iRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            strKey = m_dgvGridView.Rows[iRowIndex].Cells["Key"].Value.ToString();
                        }
                    }
                    if (strKey == "" || strKey == null)
                    {
                        return;
                    }
                    AttachTimeAndSalesEvent(strKey, nSymbolIndex);

                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemTimeAndSales_Click()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Forwards mouse moves to the shared grid handler only while the left button is held. The
        /// bitwise test also accepts the left button combined with another one.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_MouseMove()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }
        /// <summary>
        /// On a right click, the context menu's opening handler runs first. Then the cell under the
        /// pointer is selected, so it joins the selection that Chart, Get Quote and Time and Sales
        /// read from. Clicks on headers or empty space give a negative index and select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (objHitTestInfo.RowIndex >= 0 && objHitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[objHitTestInfo.ColumnIndex, objHitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        #endregion

        #region PRIVATE HELPER METHODS
        /// <summary>
        /// Moves cell fore colours from the old tick colours to the current ones for each row, over
        /// seven display columns. A cell in the old up-tick colour gets m_UpTickColor, one in the
        /// old down-tick colour gets m_DownTickColor, and any other cell gets m_RowForeColor.
        /// Columns missing from the grid are skipped. The message code, Key and chart columns are
        /// not touched.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                int nCount = m_dgvGridView.Rows.Count;

                for (int i = 0; i < nCount; i++)
                {
                    // The up-tick test comes first, so if the old up and down colours are equal,
                    // those cells all take the new up-tick colour.
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("dtDateTime"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("sSymbol"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nClosePrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("Volume"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["Volume"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["Volume"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["Volume"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["Volume"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["Volume"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", exp.Message, (short)CErrorLog.LogLevels.MEDIUM);
            }
        }

        /// <summary>
        /// Flips the menu item's check state by hand, and m_contextMenuAlwaysOnTop_CheckedChanged
        /// turns the new state into m_bAlwaysOnTopFlag.
        /// </summary>
        private void m_contextMenuAlwaysOnTop_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
                }
                else
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_Click()", ex.Message, (short)CErrorLog.LogLevels.MEDIUM);
            }
        }
        /// <summary>
        /// Only Checked sets the flag; Unchecked and Indeterminate both clear it.
        /// </summary>
        private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    m_bAlwaysOnTopFlag = true;
                }
                else
                {
                    m_bAlwaysOnTopFlag = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_CheckedChanged()", ex.Message, (short)CErrorLog.LogLevels.MEDIUM);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizes the window, sets m_bMinimize and clears m_bMaximize, so the Restore item later
        /// maximises it again.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }

        /// <summary>
        /// Clears the minimize flag, marks the window maximised and calls Maximise(this).
        /// m_bMaximize is reset just before the test, so this item always takes the maximise
        /// branch.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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
        /// The first Restore after a workspace load puts the window at its default size and
        /// location and clears m_bCheckWorkSpaceLoad. After that, a minimised window that was not
        /// maximised is maximised again. A maximised one returns to m_objRestoreSize and
        /// m_objLocation, and a window in neither state is left as it is.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, System.EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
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
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }

        }

        /// <summary>
        /// Passes this form to the copy-object event; the cut handler below does the same for the
        /// cut event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemCutObject_Click()", exp.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Toggles whether this window is linked. Linking raises the link event and shows the
        /// Unlink image and tooltip, which is the action the next click performs. Unlinking raises
        /// the unlink event and shows Link. Sender and arguments are unused, so the menu item can
        /// call this with nulls.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            if (!IsLinkEventTrackerFAO)
            {
                IsLinkEventTrackerFAO = true;
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");

            }
            else
            {
                if (IsLinkEventTrackerFAO)
                {
                    IsLinkEventTrackerFAO = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }

        }

        /// <summary>
        /// The menu item reuses the button handler, so both share the same link flag and button
        /// image updates.
        /// </summary>
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, System.EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// Double clicks reach the shared grid handler only while the window is linked.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (IsLinkEventTrackerFAO)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_DoubleClick()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }
        /// <summary>
        /// Keeps m_ArrayListCheck in step with the exchange check list, and m_BtnApply_Click
        /// refuses to run while that list is empty. Each item is cast to CTPCheckComboBoxItemMVT,
        /// and its Tag text is what gets stored.
        /// </summary>
        private void m_TPComboBoxExchange_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CheckedListBox objCheckedListBox1 = (CheckedListBox)sender;
                    if (objCheckedListBox1.Items[e.Index] != null)
                    {
                        CTPCheckComboBoxItemMVT objCheckComboBoxItemMvt = (CTPCheckComboBoxItemMVT)objCheckedListBox1.Items[e.Index];
                        // ItemCheck fires before the check state changes, so e.NewValue is used
                        // instead of the item's current state. The exchange tag is read from
                        // e.Index, the item being toggled. Removing a tag that is not in the list
                        // does nothing.
                        switch (e.NewValue)
                        {
                            case CheckState.Checked:
                                m_ArrayListCheck.Add(objCheckComboBoxItemMvt.Tag.ToString());
                                break;
                            case CheckState.Unchecked:
                                m_ArrayListCheck.Remove(objCheckComboBoxItemMvt.Tag.ToString());
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTracker", "m_TPComboBoxExchange_CheckStateChanged()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }

        /// <summary>
        /// Validates the exchange and filter choices and then replaces the running request. The old
        /// request is deleted first, and a new one is made with the current selection.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // FillFilterArray runs before the checks, which read m_ArrayListCheck and
                // m_ArrReqFilterList. If either is empty, a warning is shown and the current
                // request keeps running.
                FillFilterArray();
                if (m_ArrayListCheck.Count < 1)
                {
                    CTopMostMessageBox.Show("Please select Exchange(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_ArrReqFilterList.Count < 1)
                {
                    CTopMostMessageBox.Show("Please select Filter(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DeleteRequest();

                // Grid colours are reset only while the form is visible; the VisibleChanged
                // handler applies them when it is shown later.
                if (Visible)
                {
                    SetGridColor();
                }

                RequestData();

                // The helper columns are hidden after the request, each guarded by Contains so a
                // grid without one of them does not throw. They stay in the table for the menu
                // handlers that read Key and SymbolForChart.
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
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventTracker", "m_BtnApply_Click()", ex.Message, (short)CErrorLog.LogLevels.LOW);
            }
        }
        #endregion
    }

}
