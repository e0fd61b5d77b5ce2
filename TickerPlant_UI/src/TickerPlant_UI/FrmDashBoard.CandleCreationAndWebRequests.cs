/*
 * Builds period candles from a downloaded data set and fills a dashboard grid with moving-average
 * arrows, along with screen settings and window-state menu handling. FormAndProcessRequest packs
 * the segment, instrument type, index, time-zone offset and delay into a '|'-separated filter
 * stored in m_stRequestStructure and sets m_strStartTime. ProcessFunctionAsync later sends that
 * field through RaiseBaseEvent into a fresh m_objDataSet. CandleCreation then clones table 0's
 * columns into seven candle tables and starts CreateCandle on each in the background.
 * CreateCandleRowWise folds one source row at a time into a pending candle row that the caller
 * holds, using m_strStartTime and the session-end table. CalculateEMA and CalculateWMA share
 * m_objLock and pass each candle table with its duration to the matching results method.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI.Properties;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Runs only when f_strIndicator is in m_ArrayListCheck, then passes the same grid row to
        /// CalculateEMAResults once per period, shortest first. The lock is m_objLock, which
        /// CalculateWMA also takes, so an EMA pass and a WMA pass on this form never overlap. The
        /// sleep happens while the lock is held, so it also delays any caller waiting on it.
        /// </summary>
        public void CalculateEMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        Thread.Sleep(110);
                        CalculateEMAResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        // The daily and weekly durations come from m_nHourDuration. With a value
                        // of 60 they are 1440 and 10080, the same minute counts CandleCreation
                        // uses for those tables.
                        CalculateEMAResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateEMAResults(ref f_DataRow, m_dtWeeklyCandle, m_nHourDuration * 24 * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateEMA", ex.Message.ToString(), 1);
                }
            }
        }

        /// <summary>
        /// Same flow as CalculateEMA, using CalculateWMAResults and a longer sleep. It takes the
        /// same m_objLock, so EMA and WMA passes queue behind each other.
        /// </summary>
        public void CalculateWMA(int f_nMovAvg1, int f_nMovAvg2, string f_strIndicator, DataGridViewRow f_DataRow)
        {
            lock (m_objLock)
            {
                try
                {
                    if (m_ArrayListCheck.Contains(f_strIndicator))
                    {
                        Thread.Sleep(230);
                        CalculateWMAResults(ref f_DataRow, m_dt5MinsCandle, 5, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dt10MinsCandle, 10, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dt15MinsCandle, 15, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dt30MinsCandle, 30, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dt1HourCandle, 60, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dtDailyCandle, m_nHourDuration * 24, f_nMovAvg1, f_nMovAvg2);
                        CalculateWMAResults(ref f_DataRow, m_dtWeeklyCandle, m_nHourDuration * 24 * 7, f_nMovAvg1, f_nMovAvg2);
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog("Exception", "CalculateEMA", ex.Message.ToString(), 1);
                }
            }
        }

        /// <summary>
        /// Shows an up or down arrow in the period column. When the averages are equal, no arrow is
        /// set; the cell's value and null display are cleared.
        /// </summary>
        public void SetImage(string f_strPeriod, DataGridViewRow f_DataRow, bool f_bIsBullish, bool f_bisEqual)
        {
            // The equal flag wins over f_bIsBullish: when both are set, the cell is cleared rather
            // than given an up arrow.
            if (!f_bisEqual)
            {
                if (f_bIsBullish)
                {
                    f_DataRow.Cells[f_strPeriod].Value = Resources.Up_Arrow1;
                }
                else
                {
                    f_DataRow.Cells[f_strPeriod].Value = Resources.Down_Arrow1;
                }
            }
            else
            {
                f_DataRow.Cells[f_strPeriod].Style.NullValue = null;
                f_DataRow.Cells[f_strPeriod].Value = null;
            }
        }
        /// <summary>
        /// Must run after ProcessFunctionAsync has filled m_objDataSet, since it reads tables 0 and
        /// 2 from it. DataTable.Clone copies only the columns, so each of the seven candle tables
        /// starts empty with the source schema.
        /// </summary>
        public void CandleCreation()
        {
            // Reset here, before the background jobs below are started.
            m_nCandleProcessCount = 0;
            m_dt5MinsCandle = m_objDataSet.Tables[0].Clone();
            m_dt10MinsCandle = m_objDataSet.Tables[0].Clone();
            m_dt15MinsCandle = m_objDataSet.Tables[0].Clone();
            m_dt30MinsCandle = m_objDataSet.Tables[0].Clone();
            m_dt1HourCandle = m_objDataSet.Tables[0].Clone();
            m_dtDailyCandle = m_objDataSet.Tables[0].Clone();
            m_dtWeeklyCandle = m_objDataSet.Tables[0].Clone();
            m_DelMinsCreatePeriodCandle = CreateCandle;

            // Table 2, when present and not empty, maps each trading day to its session end. The
            // key is the row's date formatted as "dd MMM yyyy", which matches the key
            // CreateCandleRowWise builds from a source row. The first row seen for a date wins,
            // and later rows for the same date are ignored.
            if ((m_objDataSet.Tables.Count > 2) && (m_objDataSet.Tables[2].Rows.Count > 0))
            {
                for (int LCount = 0; LCount < m_objDataSet.Tables[2].Rows.Count; LCount++)
                {
                    string l_dtKey = Convert.ToString(m_objDataSet.Tables[2].Rows[LCount]["dtDateTime"]);
                    l_dtKey = DateTime.Parse(l_dtKey).ToString("dd MMM yyyy");

                    if (!m_objSessionHashTable.ContainsKey(l_dtKey))
                    {
                        m_objSessionHashTable.Add(l_dtKey, m_objDataSet.Tables[2].Rows[LCount]["nSessionEndTime1"]);
                    }
                }
            }

            // Each BeginInvoke runs CreateCandle on a thread-pool thread with its own output
            // table, so the seven periods build concurrently while sharing m_objDataSet and
            // m_objSessionHashTable. That is why the session table is filled before any job
            // starts. 1440 and 10080 are one day and one week in minutes.
            m_DelMinsCreatePeriodCandle.BeginInvoke(5, m_dt5MinsCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(10, m_dt10MinsCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(15, m_dt15MinsCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(30, m_dt30MinsCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(60, m_dt1HourCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(1440, m_dtDailyCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
            m_DelMinsCreatePeriodCandle.BeginInvoke(10080, m_dtWeeklyCandle, new AsyncCallback(CallBackAsyncOnCandleCreation), null);
        }
        /// <summary>
        /// Applies one scroll-bar mode to both grids and to the ScrollBars member, then keeps the
        /// menu to a single tick. Every drop-down item is unchecked first, and only the item
        /// matching the mode is checked again; a mode outside the four cases leaves none checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                m_dgvGridViewBearish_Bullish.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objToolStriptemMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objToolStriptemMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "SetScrollBars()", ex.Message,1);
            }
        }
        
        #region Visual Settings Setting
        /// <summary>
        /// Applies the chosen colours, grid lines and font identically to both grids and the label.
        /// It then stores the settings, closes m_objVisualSettings and, when f_bSave is set, writes
        /// them under this form's Name. An exception at any step is logged and skips the remaining
        /// steps, including the save.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // l_objFont is shared as the Font of both grids, while each cell style and header
                // style gets its own Font built from the same name, size and style.
                Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                m_dgvGridViewBearish_Bullish.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewBearish_Bullish.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewBearish_Bullish.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewBearish_Bullish.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewBearish_Bullish.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewBearish_Bullish.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewBearish_Bullish.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewBearish_Bullish.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewBearish_Bullish.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvGridViewBearish_Bullish.Font = l_objFont;
                m_dgvGridViewBearish_Bullish.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewBearish_Bullish.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // Runs after the label font is set, so the panel takes the text box's height for
                // the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_objVisualSettings_SetNewVisualSettings()", ex.Message,1);
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Minimising always clears m_bMaximize, so a later Restore takes the branch that
        /// re-maximises the form from the minimised state.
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
        /// m_bMaximize is cleared before the test, so a click clears the minimised flag, sets
        /// m_bMaximize and calls Maximise.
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns the form to its default size and
        /// position and clears m_bCheckWorkSpaceLoad. Otherwise a minimised, not maximised form is
        /// maximised again, and a maximised form goes back to m_objRestoreSize and m_objLocation. A
        /// form in neither state is left as it is.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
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
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Records the form's size each time the context menu opens, so m_objWindowSize holds the
        /// size as of the last menu use.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_objWindowSize = this.Size;
            }
            catch (Exception ex){
                CErrorLog.WriteLog("FrmDashBoard", "m_ContextMenuStrip_Opening()", ex.Message,1);
            }
        }

        #endregion

        #region Web/Data Methods
        /// <summary>
        /// Builds the dashboard request and hands it to ProcessWebRequest. Errors, including a
        /// non-numeric prefix before "@@", are logged, and no request is sent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Defaults to midnight; a start time registered for m_nSegmentId in
                // CUIFunctions.m_objHashTableChartStartTime replaces it. CreateCandleRowWise reads
                // this value as six digits: hours, minutes and seconds.
                m_strStartTime = "000000";
                string l_strcriteria = "";
                String l_strindex = m_strActualKeyInfo.Replace('|', '#');
                if (CUIFunctions.m_objHashTableChartStartTime.Contains(m_nSegmentId))
                {
                    m_strStartTime = ((string)(CUIFunctions.m_objHashTableChartStartTime[m_nSegmentId]));
                    // Removes the character at index 2 and appends seconds, so a value such as
                    // "09:15" becomes "091500".
                    m_strStartTime = m_strStartTime.Remove(2, 1) + "00";
                }
                if (m_strActualKeyInfo.Contains("@@".ToString()))
                {
                    // The part before "@@" is converted to an integer, which throws if it is not
                    // numeric. The index becomes the part after "@@".
                    Convert.ToInt32(m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    l_strindex = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                // The replacement is repeated because the split text comes from the raw key, not
                // from the already-replaced copy. '|' separates the fields in the criteria below,
                // so it must not appear inside the index.
                l_strindex = l_strindex.Replace('|', '#');
                this.m_stRequestStructure = new tagInfoFeedRequestStructure();
                this.m_stRequestStructure.l_btUserId = null;
                this.m_stRequestStructure.l_btUserKey = null;
                this.m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DASHBOARD);
                // The struct's segment and instrument fields are fixed at 1. The real m_nSegmentId
                // and m_nInstrumentType travel as tags 1182 and 1015 in the filter text.
                this.m_stRequestStructure.l_nSegmentId = 1;
                this.m_stRequestStructure.l_nInstrumentType = 1;
                Int32 l_nDelay = CCommonFunctions.GetDelay(m_nSegmentId, m_nInstrumentType);
                // Produces tag=value pairs wrapped in '|'. For segment 2, type 1, index A#B and
                // delay 0, the text is |1182=2|1015=1|1242=A#B|1183=, then the offset constant,
                // then |1193=0|.
                l_strcriteria = '|' + "1182=" + m_nSegmentId + '|' + "1015=" + m_nInstrumentType + '|' + "1242=" + l_strindex + '|' +
                                   "1183=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET + '|' + "1193=" + l_nDelay + '|';
                // Encoded as ASCII, so any character outside ASCII in the index is replaced before
                // sending.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strcriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "FormAndProcessRequest()", ex.Message,1);
            }
        }

        /// <summary>
        /// Starts the base class's asynchronous processing. The request sent is the
        /// m_stRequestStructure field, which ProcessFunctionAsync reads.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "ProcessWebRequest()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Replaces m_objDataSet with a new empty DataSet and lets RaiseBaseEvent fill it by
        /// reference from m_stRequestStructure. m_bIsFromDashBoard is set only after that call
        /// returns without throwing.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            m_objDataSet = new DataSet();
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                m_bIsFromDashBoard = true;
            }

        }
        #endregion

        /// <summary>
        /// Folds the source row at index f_nRowCount into the candle being built for f_nDuration
        /// minutes. The caller keeps the state between calls, because the first-row flag, the
        /// session start, the candle start and the pending row are all passed by ref. A call with
        /// f_nRowCount equal to the source row count writes the pending candle to the top of
        /// f_dtCandle. Later rows in a candle overwrite its open and widen its high and low, while
        /// the close stays from the opening row; this fits rows that arrive newest first, with
        /// finished candles inserted at index 0.
        /// </summary>
        public void CreateCandleRowWise(int f_nDuration, ref bool f_bIsFirstRow, int f_nRowCount, ref DateTime f_objrefStartDate, ref DateTime f_objrefDate, DataTable f_dtCandle, ref DataRow f_drCandleRow)
        {
            // Gives the start of the period that contains the present moment, counting whole
            // periods since f_objrefStartDate with integer division. For a start of 09:15:00, a
            // time of 10:47:30 and 15 minutes, 5550 / 900 = 6, which gives 10:45:00. Only rows
            // earlier than this are processed below, so the period still in progress is left out.
            DateTime l_currentDate = DateTime.Now;
            DateTime l_objrefDate = new DateTime();
            TimeSpan l_objTimespan = l_currentDate.Subtract(f_objrefStartDate);
            Int64 l_nTotalSeconds = Convert.ToInt64(l_objTimespan.TotalSeconds);
            Int64 l_tSessionMultiplier = l_nTotalSeconds / (f_nDuration * 60);
            l_objrefDate = f_objrefStartDate.AddSeconds(l_tSessionMultiplier * f_nDuration * 60);

            // Periods longer than an hour, daily and weekly, read table 1 of the data set; the
            // rest read table 0.
            int l_numer = 0;
            if (f_nDuration > 60)
            {
                l_numer = 1;
            }

            if (f_nRowCount == m_objDataSet.Tables[l_numer].Rows.Count)
            {
                f_dtCandle.Rows.InsertAt(f_drCandleRow, 0);
            }
            else
            {
                string l_strdtTime = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["dtDateTime"]);

                DateTime l_currentTime = DateTime.Parse(l_strdtTime);
                if (l_currentTime.CompareTo(l_objrefDate) < 0)
                {
                    int l_nDayOfWeek = (int)l_currentTime.DayOfWeek;
                    // Applies to intraday periods only. When session ends are known, a row at or
                    // after its day's session end is dropped. A day with no entry falls back to
                    // the row's own time stamp, which makes the test true as well, so such a row
                    // is also dropped.
                    if (f_nDuration <= 60)
                    {
                        if (m_objSessionHashTable.Count > 0)
                        {
                            string l_dtKey = l_currentTime.ToString("dd MMM yyyy");
                            // The time stamp always comes from table 0, which is the table in use
                            // here because this branch runs only for periods of an hour or less.
                            int l_tLTT = Convert.ToInt32(m_objDataSet.Tables[0].Rows[f_nRowCount][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                            int l_nSessionEndDataTable = l_tLTT;
                            if (m_objSessionHashTable.ContainsKey(l_dtKey))
                            {
                                l_nSessionEndDataTable = Convert.ToInt32(m_objSessionHashTable[l_dtKey]);
                            }
                            if (l_tLTT >= l_nSessionEndDataTable)
                            {
                                return;
                            }
                        }
                    }
                    double l_dHighPrice = 0.00;
                    double l_dLowPrice = 0.00;

                    // Joins the row's calendar day with m_strStartTime as HH:mm:ss; with "091500"
                    // this gives that day at 09:15:00.
                    string l_strObjrefStartDate = l_currentTime.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                    try
                    {
                        // The first processed row opens a candle and fixes the period boundaries.
                        // For weekly periods (over 1440 minutes), the boundary is the Sunday on or
                        // before the row at midnight, since DayOfWeek counts Sunday as 0; a
                        // Wednesday row steps back 3 days. Otherwise the session starts at
                        // m_strStartTime on the row's day, and the candle starts after the whole
                        // number of periods since then.
                        if (f_bIsFirstRow)
                        {
                            f_bIsFirstRow = false;
                            f_objrefDate = new DateTime();
                            f_objrefStartDate = new DateTime();
                            l_dHighPrice = 0.00;
                            l_dLowPrice = 0.00;
                            if (f_nDuration > 1440)
                            {
                                f_objrefDate = l_currentTime.AddDays((-1 * (double)l_nDayOfWeek));
                                l_strObjrefStartDate = f_objrefDate.ToString("dd MMM yyyy");
                                f_objrefDate = DateTime.Parse(l_strObjrefStartDate);
                            }
                            else
                            {
                                if (DateTime.Compare(l_currentTime, f_objrefStartDate) < 0)
                                {
                                    f_objrefStartDate = f_objrefStartDate.AddDays(-1);
                                }
                                f_objrefStartDate = DateTime.Parse(l_strObjrefStartDate);
                                f_drCandleRow = f_dtCandle.NewRow();
                                // A row before the session start gives a negative span. Integer
                                // division truncates toward zero, so a gap smaller than one period
                                // places the candle at the session start.
                                TimeSpan l_objSpan = l_currentTime.Subtract(f_objrefStartDate);
                                Int64 l_nSeconds = Convert.ToInt64(l_objSpan.TotalSeconds);
                                Int64 l_nNewSecond = l_nSeconds / (f_nDuration * 60);
                                f_objrefDate = f_objrefStartDate.AddSeconds(l_nNewSecond * f_nDuration * 60);
                            }

                            // The opening row supplies every price. The close is never updated
                            // afterwards, so it keeps this row's value.
                            f_drCandleRow["dtDateTime"] = f_objrefDate.ToString("dd MMM yyyy HH:mm:ss");
                            f_drCandleRow[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NOPENING_PRICE]);
                            f_drCandleRow["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                            f_drCandleRow["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                            f_drCandleRow[TERMINAL_COLUMN_NFTCODE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NFTCODE]);
                            f_drCandleRow[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NCLOSING_PRICE]);
                            l_dHighPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                            l_dLowPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                        }
                        else
                        {
                            // A row before the current session start belongs to an earlier
                            // session, so the pending candle is stored at index 0 and a new one is
                            // opened. The new session start is the row's day at m_strStartTime,
                            // moved back one day when the row falls before that time, so such a
                            // row counts toward the previous day's session.
                            if (DateTime.Compare(l_currentTime, f_objrefStartDate) < 0)
                            {
                                f_dtCandle.Rows.InsertAt(f_drCandleRow, 0);
                                if (f_nDuration > 1440)
                                {
                                    f_objrefDate = l_currentTime.AddDays((-1 * (double)l_nDayOfWeek));
                                    l_strObjrefStartDate = f_objrefDate.ToString("dd MMM yyyy");
                                    f_objrefDate = DateTime.Parse(l_strObjrefStartDate);
                                }
                                else
                                {
                                    l_strObjrefStartDate = l_currentTime.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                                    f_objrefStartDate = DateTime.Parse(l_strObjrefStartDate);
                                    if (DateTime.Compare(l_currentTime, f_objrefStartDate) < 0)
                                    {
                                        f_objrefStartDate = f_objrefStartDate.AddDays(-1);
                                    }
                                    TimeSpan l_objSpan = l_currentTime.Subtract(f_objrefStartDate);
                                    Int64 l_nSeconds = Convert.ToInt64(l_objSpan.TotalSeconds);
                                    Int64 l_nNewSecond = l_nSeconds / (f_nDuration * 60);
                                    f_objrefDate = f_objrefStartDate.AddSeconds(l_nNewSecond * f_nDuration * 60);
                                }
                                f_drCandleRow = f_dtCandle.NewRow();
                                f_drCandleRow["dtDateTime"] = f_objrefDate.ToString("dd MMM yyyy HH:mm:ss");
                                f_drCandleRow[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NOPENING_PRICE]);
                                f_drCandleRow["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                f_drCandleRow["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                                f_drCandleRow[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                f_drCandleRow[TERMINAL_COLUMN_NFTCODE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NFTCODE]);
                                l_dHighPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                l_dLowPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                            }
                            else if (DateTime.Compare(l_currentTime, f_objrefDate) < 0)
                            {
                                f_dtCandle.Rows.InsertAt(f_drCandleRow, 0);
                                if (f_nDuration > 1440)
                                {
                                    f_objrefDate = l_currentTime.AddDays((-1 * (double)l_nDayOfWeek));
                                    l_strObjrefStartDate = f_objrefDate.ToString("dd MMM yyyy");
                                    f_objrefDate = DateTime.Parse(l_strObjrefStartDate);
                                }
                                else
                                {
                                    TimeSpan l_objSpan = l_currentTime.Subtract(f_objrefStartDate);
                                    Int64 l_nSeconds = Convert.ToInt64(l_objSpan.TotalSeconds);
                                    Int64 l_nNewSecond = l_nSeconds / (f_nDuration * 60);
                                    f_objrefDate = f_objrefStartDate.AddSeconds(l_nNewSecond * f_nDuration * 60);
                                }
                                f_drCandleRow = f_dtCandle.NewRow();
                                f_drCandleRow["dtDateTime"] = f_objrefDate.ToString("dd MMM yyyy HH:mm:ss");
                                f_drCandleRow[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NOPENING_PRICE]);
                                f_drCandleRow["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                f_drCandleRow["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                                f_drCandleRow[TERMINAL_COLUMN_NCLOSING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NCLOSING_PRICE]);
                                f_drCandleRow[TERMINAL_COLUMN_NFTCODE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NFTCODE]);
                                f_drCandleRow[TERMINAL_COLUMN_TOTALVOLUME] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_TOTALVOLUME]);
                                l_dHighPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                l_dLowPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                            }
                            else
                            {
                                // Same candle: each row overwrites the opening price, so the last
                                // row processed sets it, while the high and low only move outward.
                                f_drCandleRow[TERMINAL_COLUMN_NOPENING_PRICE] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount][TERMINAL_COLUMN_NOPENING_PRICE]);
                                // l_dHighPrice and l_dLowPrice are loaded from the candle's stored
                                // extremes before these comparisons.
                                l_dHighPrice = Convert.ToDouble(f_drCandleRow["nHighPrice"]);
                                l_dLowPrice = Convert.ToDouble(f_drCandleRow["nLowPrice"]);
                                if (Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]) > l_dHighPrice)
                                {
                                    l_dHighPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                    f_drCandleRow["nHighPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nHighPrice"]);
                                }
                                if (Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]) < l_dLowPrice)
                                {
                                    l_dLowPrice = Convert.ToDouble(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                                    f_drCandleRow["nLowPrice"] = Convert.ToString(m_objDataSet.Tables[l_numer].Rows[f_nRowCount]["nLowPrice"]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while building the candle are logged, and the call returns
                        // normally. The row's time is parsed before this try, so a bad dtDateTime
                        // throws to the caller instead.
                        CErrorLog.WriteLog("FrmDashBoard", "CreateCandleRowWise()", ex.Message, 1);
                    }
                }
            }
        }
    }
}
