/*
 * Pivot point report window logic: exporting grid rows to a market watch, opening a chart for the
 * selected row, editing the heading text box, zooming the grid font, and building and sending the
 * report request. FormAndProcessRequest fills m_stRequestStructure and a new m_objDataSet, then
 * gets its filter text from FillFilterCriteria and passes control to ProcessWebRequest.
 * ProcessWebRequest hides the helper columns and calls StartAsyncProcess. ProcessFunctionAsync
 * raises the base event with the same structure and DataSet, so FormAndProcessRequest must run
 * before it. The export and chart handlers read the hidden Key, SymbolForChart and SeriesForChart
 * cells that ProcessWebRequest keeps in the grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Text;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool IsNormal;
        private System.Windows.Forms.Timer m_TimerRefresh = new System.Windows.Forms.Timer();
        private bool m_bHStripVisible;
        private Point m_objFloatLocation;
        private Size m_objFormSize;
        private Size m_objSavedSize;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Starts as an empty string, so reading it never yields null before it is assigned.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region Mouse
        /// <summary>
        /// Collects one market watch key per grid row into m_objKeyArrayList and raises the export
        /// event with the whole list.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
        {
            try{
                // With an empty grid no event is raised, and the key lists keep whatever they
                // already hold.
                if(m_dgvGridView.RowCount <= 0)
                    return;

                // This clears the collected key list as well as the key collection.
                m_objArrayKeyCollection.Clear();
                // Both collections are emptied first, so one export never carries keys left over
                // from an earlier one.
                m_objKeyArrayList.Clear();

                for(int nIndex = 0; nIndex < m_dgvGridView.Rows.Count; nIndex++)
                {
                    // A row whose Volume and nScripCode are both empty has its key cut to its
                    // first three pipe-separated fields. For example, "a|b|c|d" becomes "a|b|c". A
                    // key with fewer than three fields throws here, and the catch logs it, so
                    // nothing is exported.
                    if(string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[nIndex].Cells["Volume"].Value)) && string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[nIndex].Cells["nScripCode"].Value)))
                    {
                        if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value))
                        {
                            string[] strSplit = (Convert.ToString(m_dgvGridView.Rows[nIndex].Cells["Key"].Value)).Split('|');
                            string strMWExportKey = strSplit[0] + "|" + strSplit[1] + "|" + strSplit[2];

                            // A cut key that starts with "3" gets "|INDEX" added, so "3|b|c"
                            // becomes "3|b|c|INDEX".
                            if(strMWExportKey.StartsWith("3"))
                                strMWExportKey += "|INDEX";

                            m_objKeyArrayList.Add(strMWExportKey);
                        }
                        continue;
                    }
                    // Every row that reaches this point adds its full key unchanged, and only if
                    // the list does not already hold it.
                    if(m_TPComboBoxPeriod.Text == "Weekly")
                    {
                        if(string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[nIndex].Cells["nScripCode"].Value)))
                        {
                            if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value))
                            {
                                m_objKeyArrayList.Add(m_dgvGridView.Rows[nIndex].Cells["Key"].Value);  
                            }
                        }
                        else
                        {
                            if(Convert.ToString(m_dgvGridView.Rows[nIndex].Cells["Volume"].Value) != "")
                            {
                                if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value))
                                {
                                    m_objKeyArrayList.Add(m_dgvGridView.Rows[nIndex].Cells["Key"].Value);  
                                }
                            }
                            else
                            {
                                if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value))
                                {
                                    m_objKeyArrayList.Add(m_dgvGridView.Rows[nIndex].Cells["Key"].Value);  
                                }
                            }
                        }
                    }
                    else
                    {
                        if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[nIndex].Cells["Key"].Value);  
                        }
                    }
                }

                // The list is passed by reference, so after this call it may hold changed content
                // before the event receives it.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);        

                fireEventExportToMarketWatch(m_objKeyArrayList);

                // The list is emptied after the event returns, so the next export starts from
                // nothing.
                m_objKeyArrayList.Clear();
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Raises a chart event for the row of the first selected cell. It needs rows and more than
        /// three columns to do anything.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Grids with three or fewer columns are skipped before any cell is read by name.
                if(m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                string strSeriesValue = "";
                string strKeyForChart = "";
                string strSymbolValue = "";
                string strChartSymbol = "";

                if(m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the first selected cell decides the row, even when several rows are
                    // selected.
                    int nCurrentRow = m_dgvGridView.SelectedCells[0].RowIndex;

                    // Empty cells leave the key, symbol and series strings as "", so an incomplete
                    // row still raises an event with blank parts.
                    if(m_dgvGridView.Rows[nCurrentRow].Cells["Key"].Value != null && m_dgvGridView.Rows[nCurrentRow].Cells["Key"].Value != "")
                        strKeyForChart = m_dgvGridView.Rows[nCurrentRow].Cells["Key"].Value.ToString();

                    if(m_dgvGridView.Rows[nCurrentRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nCurrentRow].Cells["SymbolForChart"].Value != "")
                        strSymbolValue = m_dgvGridView.Rows[nCurrentRow].Cells["SymbolForChart"].Value.ToString();

                    if(m_dgvGridView.Rows[nCurrentRow].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[nCurrentRow].Cells["SeriesForChart"].Value != "")
                        strSeriesValue = m_dgvGridView.Rows[nCurrentRow].Cells["SeriesForChart"].Value.ToString();

                    string strScripCode = Convert.ToString(m_dgvGridView.Rows[nCurrentRow].Cells["nScripCode"].Value);

                    // m_nMsgType becomes 2 for a symbol containing "S&P" or an empty Volume, and
                    // also in Weekly mode when Volume is 0. Otherwise it is 1. A weekly row with
                    // Volume "0" therefore gets 2, and a daily row with Volume "0" gets 1. A null
                    // Volume cell makes ToString throw, the catch logs it, and no chart is raised.
                    if(strSymbolValue.Contains("S&P") || string.IsNullOrEmpty(m_dgvGridView.Rows[nCurrentRow].Cells["Volume"].Value.ToString()))
                        m_nMsgType = 2;
                    else if(m_TPComboBoxPeriod.Text == "Weekly")
                    {
                        if(Convert.ToString(m_dgvGridView.Rows[nCurrentRow].Cells["Volume"].Value) != "")
                        {
                            if(Convert.ToInt32(m_dgvGridView.Rows[nCurrentRow].Cells["Volume"].Value) == 0)
                                m_nMsgType = 2;
                            else
                                m_nMsgType = 1;
                        }
                        else
                            m_nMsgType = 1;
                    }
                    else
                        m_nMsgType = 1;
                }

                // Builds the chart symbol as the exchange name, the trimmed symbol and, in most
                // cases, the series. For example, BSE with symbol " ABC " and series "EQ" gives
                // "BSE ABC EQ". An exchange type that matches no case leaves the symbol empty.
                switch(m_strExchangeType)
                {
                    case "BSE": 
                        {
                            // The selection is read again without the count check above, so with
                            // no selected cell this throws and the catch logs it.
                            int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                            string strScripCode = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["nScripCode"].Value);

                            // Same test as the message type: "S&P" symbols and rows with an empty
                            // Volume drop the series.
                            if(strSymbolValue.Contains("S&P") || string.IsNullOrEmpty(m_dgvGridView.Rows[nSelectedRow].Cells["Volume"].Value.ToString()))
                                strChartSymbol = "BSE " + strSymbolValue.Trim();
                            else
                                strChartSymbol = "BSE " + strSymbolValue.Trim() + " " + strSeriesValue;
                        }
                        break;
                    case "NSE": 
                        {
                            int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                            // NSE drops the series when Volume is empty, or in Weekly mode when
                            // Volume is 0. In every other case it appends the series.
                            if(!string.IsNullOrEmpty(m_dgvGridView.Rows[nSelectedRow].Cells["Volume"].Value.ToString()))
                            {
                                if(m_TPComboBoxPeriod.Text == "Weekly")
                                {
                                    if(Convert.ToInt32(m_dgvGridView.Rows[nSelectedRow].Cells["Volume"].Value.ToString()) == 0)
                                        strChartSymbol = "NSE " + strSymbolValue.Trim();
                                    else
                                        strChartSymbol = "NSE " + strSymbolValue.Trim() + " " + strSeriesValue;
                                }
                                else
                                    strChartSymbol = "NSE " + strSymbolValue.Trim() + " " + strSeriesValue;
                            }
                            else
                                strChartSymbol = "NSE " + strSymbolValue.Trim();
                        }
                        break;
                    case "MCX-SX": 
                        // MCX-SX always appends the series, even when that series is empty.
                        strChartSymbol = "MCX-SX " + strSymbolValue.Trim() + " " + strSeriesValue;
                        break;
                }

                // The event is raised with m_nMsgType, so without a selection it carries whatever
                // value was set by an earlier call.
                fireApplychartevent(m_nMsgType, m_strViewType, strKeyForChart, strChartSymbol);
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemChart_Click()", objException.Message, 1);
            }
        }
        #endregion

        #region Control events
        /// <summary>
        /// Enter leaves the heading box by moving focus to the body panel, which brings the
        /// LostFocus colour reset into play.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if(e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return ;
                }

                // Clears the placeholder heading on the first key, so the typed character starts a
                // fresh heading instead of being added to the placeholder.
                if(m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_TxtBoxLabel_KeyDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Selecting the whole placeholder on click means typing replaces it. Text is
                // trimmed here but not in the key handler.
                if(m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu colours mark the box as being edited until LostFocus restores the workspace
                // label colours.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps m_strLabel equal to the box text after every edit, placeholder included.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_TxtBoxLabel_TextChanged()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Restores the label colours held in the workspace visual settings. A null
                // m_objVisualSettingWorkSpace throws here, and the catch logs it.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_TxtBoxLabel_LostFocus()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Enlarges the grid cell and header fonts by 2 points at a time.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The font size is rounded to an integer first. With a size of 20, the grid goes
                // to 22 and stops there. Because only sizes up to 20 grow, an odd size such as 21
                // can reach 23.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if(m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new font takes its name and style from the grid's own Font, not from the
                    // current cell style font.
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if(m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                
                // The workspace font size is written even when no growth happened, so it always
                // holds the rounded current size.
                if(m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_btnZoomIn_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Shrinks the grid cell and header fonts by 2 points. Only sizes of 10 or more shrink, so
        /// 10 becomes 8 and 9 stays 9.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if(m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if(m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                
                // As in zoom in, the rounded size is saved even when it did not change.
                if(m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_btnZoomOut_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Clicking the header raises this window above sibling windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_PanelHeader_MouseUp()", objException.Message, 1);
            }
        }
        #endregion

        #region Process Functions
        /// <summary>
        /// Builds the pivot point request for the chosen exchange and starts the asynchronous
        /// fetch.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // A fresh DataSet is made for each request. ProcessFunctionAsync locks on it and
                // fills it, so it must exist before the async work starts.
                m_objDataSet = new System.Data.DataSet();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PIVOT_POINT_REPORT);
                string strFilterCriteria = "";

                // BSE and NSE are chosen from m_strExchangeType, but MCX-SX is chosen from the
                // exchange combo box text. When none match, segment and instrument stay as the new
                // structure sets them.
                if(m_strExchangeType == "BSE")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.BSE_CASH);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_BSE.CBSEEQConstants.BSEInstrumentType.EQUITY);
                }
                else if(m_strExchangeType == "NSE")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSE_CASH);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.OTHER_EQ_RELATED); //1
                }
                else if(m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.MCX_SX_CDS);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX_SE.CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.CURRENCY_FUTURES); //3
                }

                // If FillFilterCriteria fails, it returns -1 without assigning its reference
                // argument, and the request goes out with the filter as it was before the call.
                FillFilterCriteria(ref strFilterCriteria);
                // ASCII encoding turns any non-ASCII character typed in the scrip name filter into
                // '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                // The front panel is shown before the async work starts.
                m_PanelFront.Visible = true;
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "FormAndProcessRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Builds the filter as pipe-separated tag=value pairs and returns 0 on success or -1 after
        /// logging an error. For example, with formula value F, volume 1000, price 50, no
        /// historical date, period value P and name "abc", the result is
        /// "|1228=F|1203=1000|1202=50|1040=P|10066=ABC|".
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string strFormulaFilter;
            string strTypeFilter;
            int nPeriodType;

            try
            {
                strFormulaFilter = "";
                strTypeFilter = "";
                nPeriodType = 0;

                // A formula text that matches no case leaves the formula part empty, so the filter
                // then begins with "1203=" and has no leading pipe.
                switch(m_strFormulaType)
                {
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT: strFormulaFilter = '|' + 1228.ToString() + "=" + ((int)CPreferences.eFormulaType.H_PLUS_L_PLUS_C_DIVIDED_BY_3).ToString() + '|';
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT: strFormulaFilter = '|' + 1228.ToString() + "=" + ((int)CPreferences.eFormulaType.H_PLUS_L_PLUS_C_PLUS_O_DIVIDED_BY_4).ToString() + '|';
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT: strFormulaFilter = '|' + 1228.ToString() + "=" + ((int)CPreferences.eFormulaType.H_PLUS_L_PLUS_O_DIVIDED_BY_3).ToString() + '|';
                        break;
                }

                // An enabled historical date picker adds the date pair and switches the period to
                // the end-of-day or end-of-week form. Otherwise the period is the plain Daily or
                // Weekly form.
                if(m_DateTimePickerHistoricalDate.Enabled)
                {
                    // The "dd-MMM-yyyy" month name comes from the current culture, and the pair
                    // has no closing pipe because the next part of the final string supplies it.
                    strTypeFilter = '|' + 1128.ToString() + "=" + m_nHistoricalDateTimeStamp.ToString("dd-MMM-yyyy");
                    // Any period text other than "Daily" is treated as weekly.
                    if(m_strPeriodType == "Daily")
                    {
                        nPeriodType = (int)CPreferences.ePivotPointPeriod.EOD;
                    }
                    else
                    {
                        nPeriodType = (int)CPreferences.ePivotPointPeriod.EOW;
                    }
                }
                else
                {
                    if(m_strPeriodType == "Daily")
                    {
                        nPeriodType = (int)CPreferences.ePivotPointPeriod.Daily;
                    }
                    else
                    {
                        nPeriodType = (int)CPreferences.ePivotPointPeriod.Weekly;
                    }
                }

                // The volume and price values are converted with current culture formatting. The
                // scrip name is upper-cased, so the filter is case-insensitive from the user's
                // side.
                f_strFilter = strFormulaFilter + 1203.ToString() + "=" + m_nVolumeFilter + '|' + 1202.ToString() + "=" + m_dPriceFilter + strTypeFilter + '|' + 1040.ToString() + "=" + nPeriodType + '|' 
                    + 10066.ToString() + "=" +  m_TextBoxScripNameFilter.Text.ToUpper()+ '|';
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "FillFilterCriteria()", objException.Message, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Prepares the grid columns for the new result and then starts the async work. The two
        /// parameters are not read here.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The column profile is applied first, so the hide steps below act on the columns
                // it leaves in place.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Key, SymbolForChart and SeriesForChart are hidden but not removed, because the
                // export and chart handlers read them by name.
                if(m_dgvGridView.Columns.Contains("Key"))
                    m_dgvGridView.Columns["Key"].Visible = false;

                if(m_dgvGridView.Columns.Contains("SymbolForChart"))
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                if(m_dgvGridView.Columns.Contains("SeriesForChart"))
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                StartAsyncProcess();
            }
            catch(Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEQPivotPointReport", "ProcessWebRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Runs the request through the base class event, passing the DataSet by reference so the
        /// handler can fill or replace it.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The lock uses the DataSet instance created in FormAndProcessRequest. With
            // m_objDataSet null it throws ArgumentNullException, and this method has no catch. If
            // the handler replaces m_objDataSet, the lock still belongs to the old instance.
            lock(m_objDataSet) 
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                int nRecordCount = m_objDataSet.Tables.Count;
            }                              
        }

        #endregion
    };
}
