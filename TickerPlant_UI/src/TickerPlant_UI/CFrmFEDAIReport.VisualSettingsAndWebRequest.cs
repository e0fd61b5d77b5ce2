/*
 * Applies one set of colours and fonts to six report grids and a label panel, keeps the scroll-bar
 * setting of the grids, the form and a menu in step, and builds the report request sent on each
 * refresh. A refresh-timer tick stops the timer and calls FormAndProcessRequest. The first call
 * sends only the report type and sets m_bIsSecondRequest; later calls get their filter from
 * FillFilterCriteria, which compares the selected date with m_strLastTradedDate to choose the live
 * or historical report. ProcessWebRequest then updates the title and Tag and calls
 * StartAsyncProcess. Every method logs its exceptions and does not rethrow them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Threading;


using TickerPlant_Common;
using FennoRel;


namespace TickerPlant_UI 
{
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        #region Events

       
        #region Visual Settings Events

        /// <summary>
        /// Gives all six grids the same styling, then styles the label and stores the settings. If
        /// any step throws, the catch logs it and assignments already made remain. For example, a
        /// font size of zero or less makes the Font constructor raise ArgumentException. Later
        /// grids keep their old look, and the settings are neither stored nor saved.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings,bool f_bSave)
        {
		    try
            {

                //Settings for m_dgvGridViewVarRateRate
                m_dgvGridViewVarRateRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                // Rows with an odd zero-based index (1, 3, 5 and so on) take the odd colour. Rows
                // 0, 2, 4 and so on use the even colour set on the line above.
                m_dgvGridViewVarRateRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewVarRateRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVarRateRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVarRateRate.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the last row also uses the even colour, so a short grid
                // blends into its first-row colour.
                m_dgvGridViewVarRateRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVarRateRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Three separate Font objects are built from the same name, size and style.
                // DefaultCellStyle.Font and ColumnHeadersDefaultCellStyle.Font are set explicitly,
                // so cells and headers do not depend on the grid's own Font.
                Font fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVarRateRate.Font = fontVal;
                m_dgvGridViewVarRateRate.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Settings for m_dgvGridViewIndicativeRate
                m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                // This block repeats the previous grid's styling in the same order. A setting
                // added to one of the six blocks must be added to all of them, or the grids will
                // differ.
                m_dgvGridViewIndicativeRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewIndicativeRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewIndicativeRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewIndicativeRate.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewIndicativeRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewIndicativeRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewIndicativeRate.Font = fontVal;
                m_dgvGridViewIndicativeRate.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                //Settings for m_dgvGridViewFEDAIFixingRate
                m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewFEDAIFixingRate.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewFEDAIFixingRate.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewFEDAIFixingRate.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewFEDAIFixingRate.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewFEDAIFixingRate.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewFEDAIFixingRate.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewFEDAIFixingRate.Font = fontVal;
                m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Settings for m_dgvGridViewCalculateUSD
                m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculateUSD.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewCalculateUSD.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculateUSD.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculateUSD.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewCalculateUSD.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculateUSD.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewCalculateUSD.Font = fontVal;
                m_dgvGridViewCalculateUSD.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Settings for m_dgvGridViewAvgATMVol
                m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAvgATMVol.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAvgATMVol.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAvgATMVol.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAvgATMVol.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAvgATMVol.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAvgATMVol.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAvgATMVol.Font = fontVal;
                m_dgvGridViewAvgATMVol.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Settings for m_dgvGridViewMidATMVol
                m_dgvGridViewMidATMVol.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewMidATMVol.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewMidATMVol.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewMidATMVol.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewMidATMVol.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewMidATMVol.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewMidATMVol.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                fontVal = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewMidATMVol.Font = fontVal;
                m_dgvGridViewMidATMVol.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                // The label takes its own colour and font fields, separate from the grid font
                // fields.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // This runs after the new font is set, so the height read here already reflects
                // that font and the panel follows the label's new size.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The applied settings are kept in m_objVisualSettingWorkSpace for later
                // restoring. This assignment is skipped if any earlier line threw.
                m_objVisualSettingWorkSpace = f_objVisualSettings;				//Assign private WorkSpace settings to private variable for later restoring
 	            // m_objVisualSettings is closed only after every setting has been applied.
 	            m_objVisualSettings.Close();

                // The settings are written out under the form's Name only when the caller asks for
                // it. Otherwise they last only for this session.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception L_excException)
            {
                // Failures are logged and swallowed, so the caller gets no sign that styling
                // stopped partway.
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", L_excException.Message, (short)3);
            }
        }

        #endregion Visual Settings Events

        /// <summary>
        /// Sets one scroll-bar mode on all six grids and on the form. It then updates the menu so
        /// that the item matching the mode is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {

                m_dgvGridViewCalculateUSD.ScrollBars = f_objScrollBar;
                m_dgvGridViewFEDAIFixingRate.ScrollBars = f_objScrollBar;
                m_dgvGridViewIndicativeRate.ScrollBars = f_objScrollBar;
                m_dgvGridViewVarRateRate.ScrollBars = f_objScrollBar;
                m_dgvGridViewAvgATMVol.ScrollBars = f_objScrollBar;
                m_dgvGridViewMidATMVol.ScrollBars = f_objScrollBar;


                // Every item is unchecked first, so at most one item ends up checked. Each
                // drop-down item is cast to ToolStripMenuItem. Any other item type throws
                // InvalidCastException, which is logged after the grids have already changed.
                foreach (System.Windows.Forms.ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                // The form's own ScrollBars value is set before the menu check, so it changes even
                // if no case below matches.
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    // The four named cases cover every defined ScrollBars value. This branch runs
                    // only for a value cast from an undefined number, and leaves no item checked.
                    default:
                        break;
                }
            }
            catch (Exception L_excException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", L_excException.Message, (short)3);
            }
        }

        #endregion Events

        #region Online Request

        #region Web Request Methods

        #region Request To Server

        /// <summary>
        /// StartRefreshTimer
        /// To set the Refresh Timer.
        /// </summary>

        private void StartRefreshTimer()
        {
            try
            {
                // The handler is attached before the interval is converted. A bad interval
                // therefore still leaves the tick handler in place. This method does not itself
                // start the timer.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Convert.ToInt32 throws on non-numeric or out-of-range text; the error is logged
                // and the interval keeps its previous value.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception L_excException)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", L_excException.Message, (short)3);
            }
        }

       

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer first makes each start fire exactly one tick and one request.
                // A slow request therefore cannot overlap with the next tick.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception L_excExcepion)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", L_excExcepion.Message, (short)3);
            }
        }
        #endregion Request To Server

        /// <summary>
        /// Fills a fresh request structure with the message code, segment, instrument type and an
        /// encoded filter, then passes it on. Any failure is logged, and the request is then not
        /// sent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                Int32 l_nSegmentId = 0;
                Int32 l_nInstrumentType = 0;
                String l_strFilterCriteria = "";

                // Only the exact text "FEDAI" sets the segment and instrument type. For any other
                // text both stay 0.
                if (m_TPComboBoxExchange.Text == "FEDAI")
                {
                    l_nSegmentId = (Int32)LorvaDexSegments.FEDAI;
                    l_nInstrumentType = (Int32)CInstrumentTypeEQ.INDICES;
                }

                // A new structure replaces the old one in m_stRequestStructure, so fields from the
                // previous request do not carry over.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FEDAI_REPORT);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;


                if (m_bIsSecondRequest == false)
                {
                    // The text starts with "|", so each later + joins strings. Without it, a short
                    // plus the char '=' would add numerically. With example values 10 and 1, the
                    // result is "|10=1|".
                    l_strFilterCriteria = "|" + (short)LorvaDexFieldNames.fldReportType + '=' + (short)WebServiceConstant.ReportType.FEDAI_REPORT + "|";
                    // The flag is set only on the first call. All later calls build their filter
                    // through FillFilterCriteria.
                    m_bIsSecondRequest = true;
                }
                else if (m_bIsSecondRequest == true)
                {
                    // If FillFilterCriteria throws inside, it leaves this string empty. Its status
                    // code is discarded here.
                    FillFilterCriteria(ref  l_strFilterCriteria);

                }
                // An empty filter leaves l_btFilterCriteria unset in the new structure. This
                // happens for any exchange other than FEDAI, and when FillFilterCriteria fails.
                if (l_strFilterCriteria != "")
                {
                    // The filter holds only "|", "=" and digits, so ASCII encoding gives one byte
                    // per character.
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                }

                // The form itself is passed as the window along with the filled structure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception L_excException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", L_excException.Message, (short)3);
            }
        }

        /// <summary>
        /// Builds the "|field=value|" filter for the selected date and writes it to f_strFilter. It
        /// returns 0 on success and -1 after logging an exception. On failure f_strFilter keeps the
        /// value it came in with.
        /// </summary>
        private Int16 FillFilterCriteria(ref String f_strFilter)
        {
            String L_strFieldIds = "";
            String L_strToday = "";
            // "01/01/1980" reads the same whether the culture puts day or month first. The date
            // works as an early default: while m_strLastTradedDate is empty, no selected date is
            // earlier than it, so the historical report is never chosen.
            DateTime L_dtSelectDate = Convert.ToDateTime("01/01/1980");
            DateTime L_dtDateTime = Convert.ToDateTime("01/01/1980");
            DateTime L_dtDateTimeToday = Convert.ToDateTime("01/01/1980");
            DateTime L_dtLastTradedDate = Convert.ToDateTime("01/01/1980");
            
            Int32 L_nQueryTimeStampStart = 0;
            Int32 L_nQueryTimeStampEnd = 0;

            Int16 L_nStatus;
            try
            {
                L_strFieldIds = "";
                L_strToday = "";
                L_dtSelectDate = Convert.ToDateTime("01/01/1980");
                L_dtDateTime = Convert.ToDateTime("01/01/1980");
                L_dtDateTimeToday = Convert.ToDateTime("01/01/1980");
                L_dtLastTradedDate = Convert.ToDateTime("01/01/1980");

                #region Reading The SYSTEM TIME

                // Today's date is written as two-digit day, abbreviated month and four-digit year.
                // It is then parsed back, which drops the time of day. Both steps use the current
                // culture, so the month names must round-trip in it.
                L_strToday = System.DateTime.Now.ToString("ddMMMyyyy").ToUpper();
                if (L_strToday != "")
                {
                    L_dtDateTimeToday = Convert.ToDateTime(L_strToday);
                }
                #endregion Reading The SYSTEM TIME

                #region Set Date In date time picker

                L_dtSelectDate = m_DTPSelectDate.Value;
                L_dtDateTime = L_dtSelectDate;

                // An empty last-traded date keeps the 1980 default. Text that does not parse
                // throws FormatException, and the method then returns -1.
                if (m_strLastTradedDate != "")
                {
                    L_dtLastTradedDate = Convert.ToDateTime(m_strLastTradedDate);
                }

                #endregion Set Date In date time picker

                #region Query Time Stamp Calculation

                L_nQueryTimeStampStart = 0;
                L_nQueryTimeStampEnd = 0;

                // L_dtDateTime still equals the selected date here, so the test amounts to
                // selected date earlier than the last traded date. For example, if that date is
                // three days after the selected day D, the query runs from D to D plus one day.
                if (L_dtSelectDate < L_dtLastTradedDate && L_dtDateTime <= L_dtLastTradedDate)
                {
                    // The flag is read in the switch below. It is cleared there only for FEDAI, so
                    // for any other exchange it stays true into the next call.
                    m_bIsHistoricalData = true;
                    if (L_dtDateTime == L_dtLastTradedDate)
                    {
                        L_dtDateTime = L_dtDateTime.AddDays(-1);
                    }
                    L_dtDateTime = L_dtDateTime.AddDays(1);
                }

                // Both bounds go through the same conversion. When the data is not historical they
                // are the same moment, so start equals end.
                L_nQueryTimeStampStart = ConvertDateTimeToMsgTimeStamp(L_dtSelectDate);
                L_nQueryTimeStampEnd = ConvertDateTimeToMsgTimeStamp(L_dtDateTime);

                #endregion Query Time Stamp Calculation

                switch (m_TPComboBoxExchange.Text)
                {
                    case "FEDAI":
                        if (m_bIsHistoricalData == true)
                        {
                            // The historical filter carries the historical report type plus the
                            // start and end timestamps as three field=value pairs. The flag is
                            // then cleared, so the next call recomputes it.
                            L_strFieldIds = "|" + (short)LorvaDexFieldNames.fldReportType + '=' + (short)WebServiceConstant.ReportType.FEDAI_REPORT_HISTORICAL + "|" + (short)LorvaDexFieldNames.fldQueryTimeStampStart + '=' + L_nQueryTimeStampStart + "|" + (short)LorvaDexFieldNames.fldQueryTimeStampEnd + '=' + L_nQueryTimeStampEnd + "|";
                            m_bIsHistoricalData = false;
                        }
                        else if (L_dtSelectDate <= L_dtDateTime && L_dtDateTime < L_dtDateTimeToday && L_dtSelectDate < L_dtLastTradedDate)
                        {
                            L_strFieldIds = "|" + (short)LorvaDexFieldNames.fldReportType + '=' + (short)WebServiceConstant.ReportType.FEDAI_REPORT + "|";
                        }
                        else
                        {
                            // This is the live report with no time range, the same filter the
                            // first request sends.
                            L_strFieldIds = "|" + (short)LorvaDexFieldNames.fldReportType + '=' + (short)WebServiceConstant.ReportType.FEDAI_REPORT + "|";
                            m_bIsHistoricalData = false;
                        }
                        break;
                    default:
                        break;
                }


                // The out value is assigned only here, after the switch. Any exception thrown
                // earlier leaves the caller's string untouched.
                f_strFilter = L_strFieldIds;
                L_nStatus = 0;
            }
            catch (Exception L_excException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", L_excException.Message, (short)3);
                L_nStatus = -1;
            }
            return L_nStatus;
        }

        /// <summary>
        /// Refreshes the window caption and Tag with the last update time, then begins the
        /// asynchronous step.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {

                // The caption changes only when the title is visible. The Tag below always gets
                // the same text, so it stays current even with the title hidden.
                if (IsTitleVisible)
                {
                    this.Text = "FOREX - FEDAI Report" + m_strLastUpdateTime;
                }

                // m_strLastUpdateTime is appended straight after the fixed text, so any separator
                // must already be part of that string.
                this.Tag = "FOREX - FEDAI Report" + m_strLastUpdateTime;

                // This is called last, after the title and Tag are updated. If either update
                // throws, StartAsyncProcess is not called.
                this.StartAsyncProcess();
            }
            catch (Exception L_excException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", L_excException.Message, (short)3);
            }
        }

        #endregion Web Request Methods

        #endregion Online Request
    
    }
}
