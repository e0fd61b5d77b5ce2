/*
 * Exports a scrip's market history to a new Excel worksheet, pages the form's grid 100 rows at a
 * time, and starts loading when a list-view item is dropped on the form or grid. OpenExcel fills
 * the shared m_objWorkSheet from GetNewWorkbookExcelWorkSheet, builds a title and a key string
 * from the dropped item's key, and then takes one of two paths. In online mode it writes one RTD
 * array formula per visible column across row 2. Otherwise it passes the key to wt.Invoke and
 * pastes the returned text at A4 through the clipboard. The paging handlers share m_nCurrentPage
 * and m_nTotalPageCount and call FillDataGrid, which copies a slice of m_objDataSet's first table
 * into the grid. The drop handler parses the dragged item's Name and Tag, sets contract or
 * continuous mode, and calls StartProcessing only for the segment and instrument pairs it lists.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;

using TickerPlant_Global;

using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Public Methods"
        /// <summary>
        /// f_strKeyInfo is "segment|instrument|token…", optionally prefixed with "N@@". Any
        /// exception is logged and not rethrown, so a failure after the sheet is created leaves a
        /// partly built sheet open.
        /// </summary>
        public void OpenExcel(string f_strTitle, DataGridView f_dgvGridView, string f_strKeyInfo)
        {
            int l_nMinutesCalFlag = 0;
            try
            {
                // The helper fills the shared m_objWorkSheet field by ref, and every later step
                // writes to that field. A result of -1 aborts before any formatting is done.
                if (GetNewWorkbookExcelWorkSheet(ref m_objWorkSheet) == -1)
                {
                    return;
                }

                // These whole-sheet defaults are set first, so the title, headers and pasted data
                // that follow inherit them.
                m_objWorkSheet.Cells.Font.Name = "Verdana";
                m_objWorkSheet.Cells.Font.Size = 8;
                m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
                m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
                m_objWorkSheet.Cells.Borders.Color = ColorTranslator.ToOle(Color.Gray);

                // The sheet name is built from the hour, minute, second and millisecond, each
                // zero-padded to a fixed width. At 9:05:07.040 it becomes "090507040".
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");

                // The record count placed in the formula or key is zeroed when it would not fit
                // below the three top rows, which hold the title, the formula row and the header
                // row.
                if ((m_objWorkSheet.Rows.Count - 3) < m_TEXTBOXNOOFRECORDS)
                    m_TEXTBOXNOOFRECORDS = 0;

                string l_strStartDate = string.Empty;
                string l_strEndDate = string.Empty;
                // The Excel-filter dates take priority, then the main pickers for form type 1;
                // otherwise both dates are "-1". The dates are plain DateTime.ToString() text in
                // the current culture.
                if (m_ChkExcelFilter)
                {
                    l_strStartDate = this.m_TPDateTimePickerFilterFromDate.Value.ToString();
                    l_strEndDate = this.m_TPDateTimePickerFilterToDate.Value.ToString();
                }
                else if (m_nFormType == 1)
                {
                    l_strStartDate = this.m_TPDateTimePickerFromDate.Value.ToString();
                    l_strEndDate = this.m_TPDateTimePickerToDate.Value.ToString();
                }
                else
                {
                    l_strStartDate = "-1";
                    l_strEndDate = "-1";
                }

                string[] l_Values;
                // The numeric prefix before "@@" becomes the minute-calculation flag and the rest
                // becomes the key, so "3@@2|1|ABC" gives flag 3 and key "2|1|ABC". A non-numeric
                // prefix throws and ends in the catch below.
                if (f_strKeyInfo.Contains("@@".ToString()))
                {
                    l_nMinutesCalFlag = Convert.ToInt32(f_strKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    f_strKeyInfo = f_strKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                l_Values = f_strKeyInfo.Split('|');
                string l_strSegmentId = "";
                string l_strInstrumentType = "";
                string l_strToken = "";

                // Part 0 is the segment and part 1 the instrument type. Every later part is
                // appended with a leading bar, so "2|1|ABC|X" gives the token "|ABC|X".
                for (int l_nIndex = 0; l_nIndex < l_Values.Length; l_nIndex++)
                {
                    if (l_nIndex == 0)
                    {
                        l_strSegmentId = l_Values[l_nIndex];
                    }
                    else if (l_nIndex == 1)
                    {
                        l_strInstrumentType = l_Values[l_nIndex];
                    }
                    else
                    {
                        l_strToken = l_strToken + "|" + l_Values[l_nIndex];
                    }

                }
                int l_nMsgCode = 0;

                // The message code is looked up from the segment, the instrument and m_nMsgType.
                // An empty or non-numeric segment or instrument throws here.
                CUIFunctions.GetMsgCode(Convert.ToInt32(l_strSegmentId), Convert.ToInt32(l_strInstrumentType), m_nMsgType, ref l_nMsgCode);

                // The token already begins with a bar, so no separator is added after the message
                // code: segment 2, instrument 1, code 7 and token "|ABC" give "2|1|7|ABC".
                string l_strFormulaField = l_strSegmentId + "|" + l_strInstrumentType + "|" + Convert.ToString(l_nMsgCode) + l_strToken; ;

                // The field is rewritten by ref only for a positive flag, that is, only when the
                // key carried an "@@" prefix with a number above zero.
                if (l_nMinutesCalFlag > 0)
                {
                    CUIFunctions.GenerateExcelRowId(l_nMinutesCalFlag, ref l_strFormulaField);
                }
                // data_type is 1 for minute data and 2 for any other duration. It stays 0 when the
                // form type is not 1.
                int data_type = 0;

                // For form type 1 the title grows with the duration, then a CONTRACT or CONTINUOUS
                // suffix for the three listed segment and instrument pairs, then the date range.
                // Online mode shows only the From date.
                if (m_nFormType == 1)
                {
                    switch (m_strDurationString)
                    {
                        case MINUTES_STRING:
                            data_type = 1;
                            // For minute data m_NOOFDAYS carries the minute interval itself, so a
                            // 5-minute duration sets it to 5 and adds " >> 5 MINUTES" to the
                            // title; a value of 1 gives the singular " Minute".
                            m_NOOFDAYS = m_nDurationValue;
                            if (m_nDurationValue == 1)
                            {
                                f_strTitle = f_strTitle + " >> " + m_nDurationValue + " Minute";
                            }
                            else
                            {
                                f_strTitle = f_strTitle + " >> " + m_nDurationValue + " MINUTES";
                            }
                            if ((m_nSegmentId == 2 && m_nInstrumentType == 2) || (m_nSegmentId == 4 && m_nInstrumentType == 2) || (m_nSegmentId == 9 && m_nInstrumentType == 2))
                            {
                                    if (ContinuousContractType == 0)
                                    {
                                        f_strTitle = f_strTitle + " >> CONTRACT";
                                    }
                                    else
                                    {
                                        f_strTitle = f_strTitle + " >> CONTINUOUS";
                                    }
                            }

                            if (!m_bIsOnlineCheckBoxChecked)
                            {
                                f_strTitle = f_strTitle + ">> From:" + l_strStartDate + ">> To:" + l_strEndDate;
                            }
                            else
                            {
                                f_strTitle = f_strTitle + ">> From:" + l_strStartDate;
                            }

                            break;
                        default:
                            data_type = 2;
                            f_strTitle = f_strTitle + " >> " + m_strDurationString;
                            if ((m_nSegmentId == 2 && m_nInstrumentType == 2) || (m_nSegmentId == 4 && m_nInstrumentType == 2) || (m_nSegmentId == 9 && m_nInstrumentType == 2))
                            {

                                if (ContinuousContractType == 0)
                                {
                                    f_strTitle = f_strTitle + " >> CONTRACT";
                                }
                                else
                                {
                                    f_strTitle = f_strTitle + " >> CONTINUOUS";
                                }
                            }
                            if (!m_bIsOnlineCheckBoxChecked)
                            {
                                f_strTitle = f_strTitle + ">> From:" + l_strStartDate + ">> To:" + l_strEndDate;
                            }
                            else
                            {
                                f_strTitle = f_strTitle + ">> From:" + l_strStartDate;
                            }
                            // Daily, weekly and monthly map to 1001, 1002 and 1003. Any other
                            // duration string leaves m_NOOFDAYS at whatever value an earlier call
                            // left in it.
                            switch (m_strDurationString)
                            {
                                case DAILY_STRING:
                                    m_NOOFDAYS = 1001;
                                    break;
                                case WEEKLY_STRING:
                                    m_NOOFDAYS = 1002;
                                    break;
                                case MONTHLY_STRING:
                                    m_NOOFDAYS = 1003;
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                }
                else if (m_nFormType == 0)
                {
                    // Form type 0 sets m_NOOFDAYS from the day combo: 2 for the previous-day text,
                    // and 1 for the current-day text or any unrecognised text.
                    switch (m_ComboBoxDays.Text)
                    {
                        case CURRENTDAY_STRING:
                            m_NOOFDAYS = 1;
                            break;
                        case PREVIOUSDAY_STRING:
                            m_NOOFDAYS = 2;
                            break;
                        default:
                            m_NOOFDAYS = 1;
                            break;
                    }
                }
                // Both modes put the title in A1.
                m_objWorkSheet.get_Range("A1", Type.Missing).Value2 = f_strTitle;
                m_objWorkSheet.get_Range("A1", Type.Missing).Font.Bold = false;
                m_objWorkSheet.get_Range("A1", Type.Missing).Font.Size = 10;
                m_objWorkSheet.get_Range("A1", Type.Missing).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

                // Online mode: instead of static data, each visible column gets an RTD formula
                // that carries the whole request in its topic string.
                if (m_bIsOnlineCheckBoxChecked)
                {
                    int l_nColCount = 0;
                    int l_nColVisibleCount = 0;
                    String l_sHeaderInfo = "";

                    // The visible column names are joined with "^", so visible Open and High
                    // columns give "Open^High". The count of visible columns sizes the formula
                    // array.
                    for (l_nColCount = 0; l_nColCount < f_dgvGridView.Columns.Count; l_nColCount++)
                    {
                        if (f_dgvGridView.Columns[l_nColCount].Visible == true)
                        {
                            l_nColVisibleCount = l_nColVisibleCount + 1;
                            if (l_sHeaderInfo == "")
                            {
                                l_sHeaderInfo = f_dgvGridView.Columns[l_nColCount].Name;
                            }
                            else
                            {
                                l_sHeaderInfo = l_sHeaderInfo + "^" + f_dgvGridView.Columns[l_nColCount].Name;
                            }
                        }
                    }
                    // In online mode form type 1 appends only the start date, because the To date
                    // is not used while online. Form type 0 appends both dates.
                    if (m_nFormType == 1)
                    {
                        l_sHeaderInfo = l_sHeaderInfo + "|" + l_strStartDate;
                    }
                    if (m_nFormType == 0)
                    {
                        l_sHeaderInfo = l_sHeaderInfo + "|" + l_strStartDate + "|" + l_strEndDate;
                    }
                    // The array has one row and one cell per visible column, so it matches the
                    // row-2 range it is assigned to below.
                    string[,] FormulaArray = new string[1, l_nColVisibleCount];

                    string l_strActiveScripInfo = "";
                    int l_randomNumber = 0;
                    int l_nFormulaIndex = 0;

                    // Next(1, 999) draws from 1 to 998. The loop keeps the first number not
                    // already in m_objExcelIdList and stops after at most 999 draws.
                    for(int l_nExArrayCount=1;l_nExArrayCount<1000;l_nExArrayCount++)
                    {
                        l_randomNumber = m_objRand.Next(1, 999);
                        if (!m_objExcelIdList.Contains(l_randomNumber))
                        {
                            m_objExcelIdList.Add(l_randomNumber);
                            break;
                        }
                    }

                    // With id 42 the property name is "TICKERMINUTEDATA42" and the short id
                    // embedded in the formula is "T42".
                    string l_strCustomName = "TICKERMINUTEDATA" + l_randomNumber;

                    m_objWorkSheet.CustomProperties.Add(l_strCustomName, l_strCustomName);

                    l_strActiveScripInfo = l_strCustomName.Replace("TICKERMINUTEDATA", "T");

                    // The topic uses '#' as its separator, so the bars in the key are switched:
                    // "2|1|7|ABC" becomes "2#1#7#ABC".
                    l_strFormulaField = l_strFormulaField.Replace('|', '#');
                    
                    // The template is left open. Each column appends "#S#<column name>" and the
                    // closing quote and bracket, giving for example
                    // =RTD("…",,"MINUTE_DATA#T42#2#1#5#1#0#5#2#1#7#ABC#S#Open"). The fields are
                    // the short id, 2, 1, the visible column count, data_type, the record count,
                    // m_NOOFDAYS and the key.
                    string l_strTemplate = "=RTD(\"LorvadexRTDServer\",," +
                                                                "\"MINUTE_DATA#"+
                                                                l_strActiveScripInfo + "#" +
                                                                "2#1#"+
                                                                l_nColVisibleCount+"#"+
                                                                data_type+"#"+
                                                                m_TEXTBOXNOOFRECORDS+"#"+
                                                                m_NOOFDAYS+"#"+
                                                                l_strFormulaField + "";
                    

                    for (l_nColCount = 0; l_nColCount < f_dgvGridView.Columns.Count; l_nColCount++)
                    {
                        if (f_dgvGridView.Columns[l_nColCount].Visible == true)
                        {
                            switch (f_dgvGridView.Columns[l_nColCount].Name)
                            {
                                case "dtDateTime":
                                    // The date-time format is applied to the entire column at the
                                    // visible-column position, so it covers the formula results
                                    // under row 2 as well as row 3.
                                    Excel.Range l_objRange = (Excel.Range)m_objWorkSheet.Cells[3, l_nFormulaIndex + 1];
                                    l_objRange.EntireColumn.NumberFormat = "dd MMM yyyy hh:mm:ss";
                                    break;
                            }


                            // The array index counts visible columns only, matching the array,
                            // which is sized by visible columns, so hidden columns leave no gaps.
                            FormulaArray.SetValue(l_strTemplate + "#S#" + f_dgvGridView.Columns[l_nColCount].Name + "\")", 0, l_nFormulaIndex);
                            l_nFormulaIndex = l_nFormulaIndex + 1;
                        }
                    }

                    // The same topic is rebuilt without the RTD wrapper and with every '#' turned
                    // into '|', including those inside the key. It is stored as a sheet custom
                    // property whose value is the header info, "$" and the contract type, for
                    // example "Open^High|<start>$1".
                    l_strTemplate = "MINUTE_DATA#" + l_strActiveScripInfo + "#" + "2#1#" + l_nColVisibleCount + "#" + data_type + "#" + m_TEXTBOXNOOFRECORDS + "#" + m_NOOFDAYS + "#" + l_strFormulaField ;
                    l_strTemplate = l_strTemplate.Replace('#', '|');
                    m_objWorkSheet.CustomProperties.Add(l_strTemplate, l_sHeaderInfo + "$" + this.ContinuousContractType);

                    // The target range is row 2 from column 1 to the visible-column count, so it
                    // has the same shape as FormulaArray.
                    Excel.Range l_objRange1 = m_objWorkSheet.get_Range(m_objWorkSheet.Cells[2, 1], m_objWorkSheet.Cells[2, l_nColVisibleCount]);
                    // The only effect of these conditions is the early return below; on every
                    // other path the array formula is written.
                    if (m_nFormType == 0)
                    {
                        if (m_CheckBoxFilter.Checked == true)
                        {

                            if ((m_nSegmentId == 2 || m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 7))
                            {

                                // When the filter From date is after the To date, the method
                                // returns with the title and custom properties in place but no
                                // formulas, and the chosen id stays in m_objExcelIdList.
                                if (DateTime.Compare(this.m_TPDateTimePickerFilterFromDate.Value, this.m_TPDateTimePickerFilterToDate.Value) > 0)
                                {
                                    return;
                                }

                                if (DateTime.Compare(DateTime.Now, this.m_TPDateTimePickerFilterToDate.Value) > 0)
                                {
                                    l_objRange1.FormulaArray = FormulaArray;
                                }
                                else
                                {

                                    l_objRange1.FormulaArray = FormulaArray;
                                }
                            }
                            else
                            {
                                l_objRange1.FormulaArray = FormulaArray;
                            }
                        }
                        else
                        {
                            l_objRange1.FormulaArray = FormulaArray;
                        }
                    }
                    else
                    {
                        l_objRange1.FormulaArray = FormulaArray;
                    }
                }
                else
                {
                    // Offline mode: the header texts go into row 3 and the data is pasted from A4
                    // down, with the same column order as the grid's visible columns.
                    int l_nColCount = 0;
                    int l_nColIndex = 1;
                    string l_sHeaderInfo = "";

                    for (l_nColCount = 0; l_nColCount < f_dgvGridView.Columns.Count; l_nColCount++)
                    {
                        if (f_dgvGridView.Columns[l_nColCount].Visible == true)
                        {
                            switch (f_dgvGridView.Columns[l_nColCount].Name)
                            {
                                case "dtDateTime":
                                    Excel.Range l_objRange = (Excel.Range)m_objWorkSheet.Cells[3, l_nColIndex];
                                    l_objRange.EntireColumn.NumberFormat = "dd MMM yyyy hh:mm:ss";
                                    break;
                            }
                            // l_nColIndex counts only visible columns, starting at 1, so the third
                            // visible column writes to A3 offset by two columns, which is C3.
                            m_objWorkSheet.get_Range("A3", Type.Missing).Offset[0, l_nColIndex - 1].Value2 = f_dgvGridView.Columns[l_nColCount].HeaderText;
                            m_objWorkSheet.get_Range("A3", Type.Missing).Offset[0, l_nColIndex - 1].ColumnWidth = 20;

                            m_objWorkSheet.get_Range("A3", Type.Missing).Offset[0, l_nColIndex - 1].Font.Bold = false;
                            l_nColIndex = l_nColIndex + 1;
                            if (l_sHeaderInfo == "")
                            {
                                l_sHeaderInfo = f_dgvGridView.Columns[l_nColCount].Name;
                            }
                            else
                            {
                                l_sHeaderInfo = l_sHeaderInfo + "^" + f_dgvGridView.Columns[l_nColCount].Name;
                            }
                        }
                    }
                    // Unlike online mode, both form types here append the start and end dates.
                    if (m_nFormType == 1)
                    {
                        l_sHeaderInfo = l_sHeaderInfo + "|" + l_strStartDate + "|" + l_strEndDate;
                    }
                    if (m_nFormType == 0)
                    {
                        l_sHeaderInfo = l_sHeaderInfo + "|" + l_strStartDate + "|" + l_strEndDate;
                    }

                    m_objWorkSheet.get_Range("A3", Type.Missing).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    m_objWorkSheet.get_Range("A3", Type.Missing).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);

                    // The base key is "T1|0|0|0|data_type|records|days", so data_type 2, 0 records
                    // and daily data give "T1|0|0|0|2|0|1001".
                    String l_sVFormulaInputKeyInfo = "T1|0|0|0|" + data_type + "|" + Convert.ToString(m_TEXTBOXNOOFRECORDS) + "|" + Convert.ToString(m_NOOFDAYS);

                    if (this.m_nFormType == 0)
                    {
                        if (m_ChkExcelFilter)
                        {
                            // For form type 0 with the Excel filter on, the filter bounds are
                            // appended as whole seconds since 1980-01-01 00:00. For example,
                            // 1980-01-02 00:00 gives 86400, and any fractional second is truncated
                            // by the cast.
                            DateTime origin = new DateTime(1980, 1, 1, 0, 0, 0, 0);
                            System.TimeSpan diff = this.m_TPDateTimePickerFilterFromDate.Value.Subtract(origin);
                            int l_nStartTime = (Int32)diff.TotalSeconds;

                            origin = new DateTime(1980, 1, 1, 0, 0, 0, 0);
                            diff = this.m_TPDateTimePickerFilterToDate.Value.Subtract(origin);
                            int l_nEndTime = (Int32)diff.TotalSeconds;
                            l_sVFormulaInputKeyInfo = l_sVFormulaInputKeyInfo + "|" + l_nStartTime + "|" + l_nEndTime;
                        }
                    }

                    string l_strScripData = "";
                    int l_nTimeFlag = 0;
                    // The object array carries the key info, the formula field, the header info, a
                    // time flag of 0 and the contract type. The result text comes back through
                    // l_strScripData.
                    wt.Invoke(new object[] { l_sVFormulaInputKeyInfo, l_strFormulaField, l_sHeaderInfo, l_nTimeFlag, this.ContinuousContractType }, ref l_strScripData, new CMarketWatchDataInfo());

                    // Only a non-empty result is pasted. The clipboard text replaces whatever the
                    // user had copied, and the clipboard is cleared after the paste.
                    if (l_strScripData != "")
                    {
                        Clipboard.SetText(l_strScripData);
                        m_objWorkSheet.Paste(m_objWorkSheet.get_Range("A4", Type.Missing), false);
                        Clipboard.Clear();
                    }

                    // The footer rows come from the number of newline-separated parts in the
                    // result: 3 parts put the version on row 8 and the name on row 9, and an empty
                    // result puts them on rows 6 and 7.
                    string l_strVersionInfo = "Version  9.0.1.0";

                    ((Excel.Range)m_objWorkSheet.Cells[(l_strScripData.Split('\n').Length + 5), 1]).Value2 = l_strVersionInfo;
                    ((Excel.Range)m_objWorkSheet.Cells[(l_strScripData.Split('\n').Length + 6), 1]).Value2 = "LorvaDex Ltd";

                }
            }
            catch (Exception l_oException)
            {
                // Only the exception message is logged. The sheet stays open with whatever was
                // written before the failure.
                CErrorLog.WriteLog("CFrmScripWatch", "OpenExcel()", l_oException.Message, LogType.ErrorLog);

            }
        }
        /// <summary>
        /// The first page ends at row 100, or at the row count when there are fewer rows. The grid
        /// is reloaded only when it is not already on page 1.
        /// </summary>
        private void m_BtnFirstPosition_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    int l_nStartCount = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > 100)
                    {
                        l_nStartCount = 100;
                    }
                    else
                    {
                        l_nStartCount = m_objDataSet.Tables[0].Rows.Count;

                    }
                    if (l_nStartCount > 0)
                    {

                        if (m_nCurrentPage != 1)
                        {
                            m_nCurrentPage = 1;
                            FillDataGrid(0, l_nStartCount);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_BtnFirstPosition_Click()", exc.Message, LogType.ErrorLog);
            }
        }
        /// <summary>
        /// Moving back from page 3 shows rows 200 to 299 with the exclusive end at page*100;
        /// earlier pages are always full, so that end never passes the row count.
        /// </summary>
        private void m_BtnPrevious_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_nCurrentPage > 1)
                {
                    m_nCurrentPage = m_nCurrentPage - 1;
                    FillDataGrid((m_nCurrentPage - 1) * 100, m_nCurrentPage * 100);
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_BtnPrevious_Click()", exc.Message, LogType.ErrorLog);
            }
        }
        /// <summary>
        /// Next runs only while rows remain past the current page and the page is below
        /// m_nTotalPageCount. With 250 rows on page 2 it moves to page 3 and shows rows 200 to 249,
        /// and the counter reads "201 To 250 Of 250".
        /// </summary>
        private void m_BtnNext_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 100 * m_nCurrentPage)
                    {
                        int l_nLastCount = 0;
                        if (m_objDataSet.Tables[0].Rows.Count > 100 * (m_nCurrentPage + 1))
                        {
                            l_nLastCount = 100 * (m_nCurrentPage + 1);
                        }
                        else
                        {
                            l_nLastCount = m_objDataSet.Tables[0].Rows.Count;
                        }
                        if (m_nCurrentPage < m_nTotalPageCount)
                        {
                            m_nCurrentPage = m_nCurrentPage + 1;
                            FillDataGrid((m_nCurrentPage - 1) * 100, l_nLastCount);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_BtnNext_Click()", exc.Message, LogType.ErrorLog);
            }
        }
        /// <summary>
        /// The last page runs from (total pages - 1)*100 to the row count. That relies on
        /// m_nTotalPageCount, which is set elsewhere, matching the row count.
        /// </summary>
        private void m_BtnLastPosition_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_nCurrentPage != m_nTotalPageCount)
                        {
                            m_nCurrentPage = m_nTotalPageCount;
                            FillDataGrid((m_nTotalPageCount - 1) * 100, m_objDataSet.Tables[0].Rows.Count);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_BtnLastPosition_Click()", exc.Message, LogType.ErrorLog);
            }
        }
        /// <summary>
        /// The start index is inclusive and the end index exclusive. Rows are read through
        /// DefaultView, so the current sort and filter order decides which rows each page holds. An
        /// index past the view throws, the error is logged, and the grid keeps its previous rows.
        /// </summary>
        private void FillDataGrid(int l_nStartCount, int l_nLastCount)
        {
            try
            {
                DataView objView = new DataView();
                objView = m_objDataSet.Tables[0].DefaultView;
                DataSet objDset = new DataSet();
                // Clone copies only the table schema, so the new table starts empty and holds just
                // the page's rows, leaving m_objDataSet untouched.
                objDset = m_objDataSet.Clone();
                for (int i = l_nStartCount; i < l_nLastCount; i++)
                {
                    objDset.Tables[0].Rows.Add(objView[i].Row.ItemArray);
                }
                m_dgvGridView.DataSource = objDset.Tables[0];
                // Start 0 and end 100 of 250 rows display as "1 To 100 Of 250", because the start
                // is shown 1-based and the exclusive end equals the last 1-based row.
                string str = Convert.ToString(l_nStartCount + 1) + " To " + Convert.ToString(l_nLastCount) + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);
                m_TxtBoxCounter.Text = str;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "FillDataGrid()", exc.Message, LogType.ErrorLog);
            }
        }
        #endregion
        #region "Event Handler"
        /// <summary>
        /// The drop is ignored while a web-service request is running. Otherwise the data comes
        /// from the first item in the shared CListViewControl.m_objDragItemData, not from e.Data.
        /// </summary>
        private void CFrmScripWatch_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (m_bIsRunningWebServiceReq)
                {
                    return;
                }
                
                string l_strSegIdType;
                int l_nMinCalculationFlag = 0;

                // The item's Name is "segment|instrument|…". Its Tag is "flag" or "flag:prefix",
                // and the first part is read as the minute-calculation flag.
                l_strSegIdType = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;
                
                // The shared handle is reset before the Name is validated, so it is cleared even
                // when the drop is then rejected.
                CListViewControl.m_objHandle = (IntPtr)0;

                if ((l_strSegIdType == null) || (l_strSegIdType == ""))
                {
                    return;
                }

                string l_strMinCalculationFlag = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();

                l_nMinCalculationFlag = Convert.ToInt32(l_strMinCalculationFlag.Split(':')[0].ToString());
                

                string[] arrayScripData = l_strSegIdType.Split('|');
                
                int l_nSegmentId = Convert.ToInt32(arrayScripData[0]);
                int l_nInstrumentType = Convert.ToInt32(arrayScripData[1]);

                int        l_nBhavCopyFlag=0;


                // Form type 0 rejects flag 2 for segments 3 and 4 before any mode is changed.
                if (m_nFormType == 0 && l_nMinCalculationFlag == 2)
                {
                    if (l_nSegmentId == 4 || l_nSegmentId == 3)
                    {
                        return;
                    }
                }

                // A positive second Tag part is put in front as "N@@", the prefix OpenExcel later
                // splits off. Tag "2:3" with Name "2|1|X" gives "3@@2|1|X".
                if (l_strMinCalculationFlag.Split(':').Length > 1)
                {
                    l_nBhavCopyFlag = Convert.ToInt32(l_strMinCalculationFlag.Split(':')[1].ToString());
                    if (l_nBhavCopyFlag > 0)
                    {
                        l_strSegIdType = l_nBhavCopyFlag.ToString() + "@@" + l_strSegIdType;
                    }
                }
                
                // The presence of "@@" alone decides the mode: it selects the continuous radio
                // button and sets ContinuousContractType to 1; otherwise contract mode and 0.
                if (l_strSegIdType.Contains("@@".ToString()))
                {
                    this.m_RadioBtnContinuousData.Checked = true;
                    this.ContinuousContractType = 1;
                }
                else
                {
                    this.m_RadioBtnContractData.Checked = true;
                    this.ContinuousContractType = 0;
                }

                // Only the listed segment and instrument pairs reach StartProcessing, which
                // receives the possibly prefixed key. Any other pair is dropped without a message,
                // although the radio button and contract type have already been set.
                switch (l_nSegmentId)
                {
                    case 2:
                    case 4:
                    case 12:
                    case 48:
                    case 49:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 2:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 3:
                    case 5:
                    case 8:
                    case 28:
                    case 35:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 7:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 3:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 9:
                    {
                        // The instrument check comes first, so only instrument 1 reads part 3 of
                        // the Name. A Name with fewer than four parts throws, and the error is
                        // logged.
                        if (l_nInstrumentType == 1 && !arrayScripData[3].Contains("OPTFUT"))
                        {
                            StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                        }
                        break;
                    }
                    case 10:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 2:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 17:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 34:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 3:
                            case 4:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    case 50:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            {
                                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMinCalculationFlag, l_strSegIdType);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }
                        break;
                    }
                    default:
                    {

                        break;
                    }
                }
            }
            catch (Exception l_oEx)
            {
                
                CErrorLog.WriteLog("CFrmScripWatch", "CFrmBondCalculator_DragDrop()", l_oEx.Message, LogType.ErrorLog);              
            }
        }
        /// <summary>
        /// Every drag is accepted as a Move without looking at its data; the drop handler does the
        /// checking.
        /// </summary>
        private void CFrmScripWatch_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Drops on the grid run the form's drop handler, so both targets behave the same.
        /// </summary>
        private void m_dgvGridView_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            CFrmScripWatch_DragDrop(sender, e);
        }
        private void m_dgvGridView_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Online mode disables the To picker and unchecks and disables the filter, which matches
        /// OpenExcel showing only the From date while online. Unchecking re-enables both controls
        /// but leaves the filter unchecked.
        /// </summary>
        private void m_CheckBoxIsOnline_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_CheckBoxIsOnline.Checked)
            {
                m_bIsOnlineCheckBoxChecked = true;
                m_TPDateTimePickerToDate.Enabled = false;
                m_CheckBoxFilter.Checked = false;
                m_CheckBoxFilter.Enabled = false;
            }
            else
            {
                m_bIsOnlineCheckBoxChecked = false;
                m_TPDateTimePickerToDate.Enabled = true;
                m_CheckBoxFilter.Enabled = true;
            }
        }
        /// <summary>
        /// A header click reports -1, which leaves the previously stored column or row in place, so
        /// these fields always hold the last real cell index.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1)
            {
                m_nColumnIndex = e.ColumnIndex;
            }
            if (e.RowIndex != -1)
            {
                m_nRowIndex = e.RowIndex;
            }
        }
        /// <summary>
        /// On top sets tab index 0 and selects the first grid row when the grid has rows and
        /// columns; otherwise the tab index is 1.
        /// </summary>
        private void m_toolstrimMenuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (m_toolstrimMenuItemAlwaysOnTop.Checked == true)
            {
                m_bAlwaysOnTopStatusFlag = true;
                m_stFilterCriteria.m_nTabIndex = 0;

                if (this.m_dgvGridView.Rows.Count > 0 && this.m_dgvGridView.Columns.Count > 0)
                {
                    this.m_dgvGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
                m_stFilterCriteria.m_nTabIndex = 1;
            }

        }
        /// <summary>
        /// Runs the same logic as the CheckedChanged handler, based on the item's current Checked
        /// state.
        /// </summary>
        private void m_toolstrimMenuItemAlwaysOnTop_Click(object sender, EventArgs e)
        {
            if (m_toolstrimMenuItemAlwaysOnTop.Checked == true)
            {
                m_bAlwaysOnTopStatusFlag = true;
                m_stFilterCriteria.m_nTabIndex = 0;
                if (this.m_dgvGridView.Rows.Count > 0 && this.m_dgvGridView.Columns.Count > 0)
                {
                    this.m_dgvGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
                m_stFilterCriteria.m_nTabIndex = 1;
            }

        }
        #endregion
    }
}
