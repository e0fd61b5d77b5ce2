/*
 * Builds info-feed requests for several economic-indicator reports and fills the form's combo
 * boxes and grids from the replies. Each DefaultFormAndProcess method sets up a
 * tagInfoFeedRequestStructure with a pipe-delimited ASCII filter string, clears the shared
 * m_objDataSet and passes it by ref to RaiseBaseEvent. It then reads a date-range row from a fixed
 * table index to build month and financial-year combo entries and the derived month/year fields,
 * and finally calls a grid-filling method. The grid and chart-key methods only read from
 * m_objDataSet, so the request must have filled it first. Exceptions are caught and written to
 * CErrorLog.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;


namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Private Member Functions

        /// <summary>
        /// Rebuilds the SIAM category checklist with four entries, ALL first and then three
        /// categories, and checks every one. m_ArraylistCategory gets the same strings in the same
        /// order, so position i in the list matches item i in the combo.
        /// </summary>
        private void FillSIAMCategoryComboCheckbox()
        {
            // Both collections are cleared first so a repeat call does not append duplicates or
            // let the list and the combo drift out of step.
            m_ArraylistCategory.Clear();
            m_TPComboboxSIAMCategory.Items.Clear();
            // The second constructor argument is Items.Count before the Add, which is the position
            // the new item will take: 0 here, then 1, 2 and 3 for the items below.
            CTPCheckComboBoxItemMVT objItem = new CTPCheckComboBoxItemMVT("ALL", m_TPComboboxSIAMCategory.Items.Count);
            objItem.Tag = Convert.ToString("ALL");
            m_TPComboboxSIAMCategory.Items.Add(objItem);
            m_ArraylistCategory.Add("ALL");
            // ALL always lands at index 0, because the combo was cleared just above.
            m_TPComboboxSIAMCategory.SetItemChecked(0, true);

            objItem = new CTPCheckComboBoxItemMVT("Production", m_TPComboboxSIAMCategory.Items.Count);
            objItem.Tag = Convert.ToString("Production");
            m_TPComboboxSIAMCategory.Items.Add(objItem);
            m_ArraylistCategory.Add("Production");
            // The item's Value is used as the index to check, so it must stay equal to the
            // position passed to the constructor.
            m_TPComboboxSIAMCategory.SetItemChecked(objItem.Value, true);

            objItem = new CTPCheckComboBoxItemMVT(TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT, m_TPComboboxSIAMCategory.Items.Count);
            objItem.Tag = Convert.ToString(TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT);
            m_TPComboboxSIAMCategory.Items.Add(objItem);
            m_ArraylistCategory.Add(TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT);
            m_TPComboboxSIAMCategory.SetItemChecked(objItem.Value, true);

            objItem = new CTPCheckComboBoxItemMVT(TERMINAL_SIAM_Exports_CONSTANT, m_TPComboboxSIAMCategory.Items.Count);
            objItem.Tag = Convert.ToString(TERMINAL_SIAM_Exports_CONSTANT);
            m_TPComboboxSIAMCategory.Items.Add(objItem);
            m_ArraylistCategory.Add(TERMINAL_SIAM_Exports_CONSTANT);
            m_TPComboboxSIAMCategory.SetItemChecked(objItem.Value, true);
        }
        /// <summary>
        /// Requests WPI report data, fills the RBI month and year combos when the first returned
        /// table has rows, and then always calls FormAndProcessRequest to build the report.
        /// </summary>
        private void DefaultFormAndProcessOnRBIECBReport()
        {
            try
            {
                String strFilterCriteria = "";
                int m_nFilterCriteriaType = 0;
                int m_nSegmentId = 38;
                int m_nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.InfoFeed_ECOIND_Today_Data);

                tagInfoFeedRequestStructure objInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                objInfoFeedRequestStructure.l_btUserId = null;
                objInfoFeedRequestStructure.l_btUserKey = null;
                // User id and key are left null; only the message code, segment, instrument type
                // and filter bytes are set for this request.
                objInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.InfoFeedRequest);
                objInfoFeedRequestStructure.l_nSegmentId = m_nSegmentId;
                objInfoFeedRequestStructure.l_nInstrumentType = m_nInstrumentType;
                m_nFilterCriteriaType = (int)CCommonConstants.InfoFeedECOINDFilterCriteriaType.FTCodeWiseINDDetails;

                // The filter has the shape "|field=value|field=value|field=value|", where each
                // field is an enum cast to its integer: feature type (FT-code-wise details), FT
                // code (WPI) and report id (WPI). The leading and trailing pipes delimit every
                // pair.
                strFilterCriteria = Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.FeatureType)
                                     + "=" + m_nFilterCriteriaType + Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.FTCode)
                                     + "=" + (int)CCommonConstants.InfoFeedECOINDFTCode.WPI + Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.ReportId)
                                     + "=" + (int)CCommonConstants.InfoFeedECOINDReportId.WPI + Convert.ToString('|');

                // The filter goes out as ASCII bytes; the string is built only from digits, '='
                // and '|', so nothing is lost in the encoding.
                objInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                // The last-update time is reset so a value from an earlier report is not shown for
                // this one.
                m_strLastUpdateTime = "";

                // The window caption is set only when the base form shows titles, but Tag always
                // gets the title.
                if (base.IsTitleVisible)
                {
                    this.Text = m_strReportTitle;
                }
                base.Tag = m_strReportTitle;

                // DataSet.Clear removes the rows of every table before the new reply is loaded.
                // Because the set is passed by ref, RaiseBaseEvent may hand back a different
                // instance, which is why it is checked for null just below.
                m_objDataSet.Clear();
                base.RaiseBaseEvent(this, objInfoFeedRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Rows[0] is read only when the first table has rows; an empty first
                        // table skips the combos and FormAndProcessRequest still runs.
                        int _Year1 = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nMaxYear"].ToString());
                        int _Year2 = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nMinYear"].ToString());
                        int _Month2 = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nMaxMonth"].ToString());

                        // If any of the three Convert.ToInt32 calls above gets a non-numeric cell
                        // it throws into the catch, and neither these fills nor
                        // FormAndProcessRequest runs.
                        FillRBIMonthCombo();
                        FillRBIYearCombo();
                    }
                }
                // This runs whether or not the reply had rows, so the report is processed even
                // when the combos were left as they were.
                FormAndProcessRequest();

            }
            catch (Exception exp)
            {
                // Any failure in building the request, the call or the fills is only logged at
                // level 3; the form is left in whatever state it had reached.
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnEdibleOilImport()", exp.Message, 3);
            }

        }
        /// <summary>
        /// Requests telecom subscriber data, derives the current month, the financial-year list and
        /// the current and previous month and year strings from table 2, and then fills the telecom
        /// grids.
        /// </summary>
        private void DefaultFormAndProcessOnTelecomSubscribers()
        {

            try
            {
                String strFilterCriteria = "";
                int m_nFilterCriteriaType = 0;
                int m_nSegmentId = 38;
                int m_nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.InfoFeed_ECOIND_Today_Data);
                int intMaxYear; int intMinYear;
                int intMonth; int intMinMonth;
                string _strMaxDate; string _strFirstDate;
                string[] strMaxYearMonth; string[] strfirstDateMonth;

                tagInfoFeedRequestStructure objInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                objInfoFeedRequestStructure.l_btUserId = null;
                objInfoFeedRequestStructure.l_btUserKey = null;
                objInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.InfoFeedRequest);
                objInfoFeedRequestStructure.l_nSegmentId = m_nSegmentId;
                objInfoFeedRequestStructure.l_nInstrumentType = m_nInstrumentType;
                // Unlike the WPI request, this filter carries only the feature type, giving
                // "|field=value|".
                m_nFilterCriteriaType = (int)CCommonConstants.InfoFeedECOINDFilterCriteriaType.TelecomSubscribers;

                strFilterCriteria = Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.FeatureType)
                                     + "=" + m_nFilterCriteriaType + Convert.ToString('|');

                objInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                m_strLastUpdateTime = "";

                if (base.IsTitleVisible)
                {
                    this.Text = m_strReportTitle;
                }
                base.Tag = m_strReportTitle;

                m_objDataSet.Clear();
                base.RaiseBaseEvent(this, objInfoFeedRequestStructure, ref m_objDataSet);
                // Only the table count is checked; Rows[0] is read without a row check, so an
                // empty table 2 throws into the catch and FillTelecomSubscribersGridViews is
                // skipped.
                if (m_objDataSet.Tables.Count > 2)
                {
                    int _intYear = 0;
                    _strMaxDate = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    _strFirstDate = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();
                    // Need to Split the strDateTime based on Year and month

                    strMaxYearMonth = _strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    strfirstDateMonth = _strFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // Dates are split on '-' with index 1 taken as the month and index 2 as the
                    // year, so a string like "15-06-2023" gives month 6 and year 2023. Fewer than
                    // three parts throws into the catch.
                    intMonth = Convert.ToInt32(strMaxYearMonth[1]);
                    m_nCurrentMonth = intMonth;

                    intMaxYear = Convert.ToInt32(strMaxYearMonth[2]);

                    intMinMonth = Convert.ToInt32(strfirstDateMonth[1]);

                    intMinYear = Convert.ToInt32(strfirstDateMonth[2]);

                    // m_objArrayListMonthNames is indexed from 0, so month 1 maps to index 0; a
                    // month outside 1 to 12 throws.
                    m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[intMonth - 1]);

                    // Sets the lower bound (exclusive) of the financial-year loop, where a year
                    // runs from April to March. Example: latest data June 2023 and first data
                    // February 2019; June is after March and February is not, so the second branch
                    // gives 2019 - 2 = 2017, and the loop below covers 2023 down to 2018. The four
                    // branches cover every combination, so _intYear is always assigned.
                    if (intMonth > 3 && intMinMonth > 3)
                    {
                        _intYear = intMinYear - 1;
                    }
                    else if (intMonth > 3 && intMinMonth <= 3)
                    {
                        _intYear = intMinYear - 2;
                    }
                    else if (intMonth <= 3 && intMinMonth > 3)
                    {
                        _intYear = intMinYear;
                    }
                    else if (intMonth <= 3 && intMinMonth <= 3)
                    {
                        _intYear = intMinYear - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Entries are added newest first. With the example above this gives six
                    // entries, 2023 down to 2018.
                    for (int year = intMaxYear; year > _intYear; year--)
                    {
                        // When the latest month is April or later, year Y is labelled "Y-(Y+1)",
                        // so 2023 gives "2023-24". Otherwise it is labelled "(Y-1)-Y", so February
                        // 2024 gives "2023-24". Substring(2, 2) takes the last two digits of a
                        // four-digit year.
                        if ((intMonth >= 4 && intMonth <= 12))
                        {
                            int intCount = year + 1;
                            m_TPComboBoxYear.Items.Add(Convert.ToString(year) + '-' + Convert.ToString(intCount).Substring(2, 2));
                        }
                        else
                        {
                            int intCount = year - 1;
                            m_TPComboBoxYear.Items.Add(Convert.ToString(intCount) + '-' + Convert.ToString(year).Substring(2, 2));
                        }
                    }
                    // Selecting index 0 picks the newest financial year; if the loop added nothing
                    // this throws into the catch.
                    m_TPComboBoxYear.SelectedIndex = 0;

                    m_strCurrentMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    // January wraps to index 11, the last month name, so the previous month is
                    // never read from index -1.
                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    // This holds "Apr-" followed by the current month name, the span from the
                    // start of the financial year to the latest month.
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;

                    // The previous financial year comes from the selected label. For "2023-24",
                    // m_nCurrentYear is 2023, m_nPreviousYear is 2022 and the result is "2022-23".
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    string[] strArrayYear = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(strArrayYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);
                }

                // This is inside the try, so any exception above skips the grid fill.
                FillTelecomSubscribersGridViews();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnEdibleOilExport()", exp.Message, 3);
            }
        }


        
        /// <summary>
        /// Binds the FDI monthly table to the grid, builds the footer from fixed text plus
        /// footnotes in table 3, sets the last-update time from table 2, renames the year columns
        /// from the GSM year combo, and then blanks zeros, adds totals, creates chart keys and sets
        /// which past-year columns are visible.
        /// </summary>
        private void FillFDIMonthlyReportGridView()
        {
            try
            {
                m_strLastUpdateTime = "";
                String strFooterText = "";
                string _strFNotes = "";

                // Table 0 is bound only when it has rows; otherwise the grid keeps its previous
                // source.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
                // Footnotes are read from table 3 only when that table exists, has rows and has a
                // non-empty sFootNotes; otherwise _strFNotes stays empty.
                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[3].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[3].Rows[0]["sFootNotes"].ToString() != "")
                        {
                            _strFNotes = Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFootNotes"]) + "\n";
                        }
                    }
                }
                // Trailing '\0' characters are trimmed first and whitespace second, so padding
                // from the reply does not show in the footer.
                strFooterText = "(#NR#) : Data Yet To Be Released.\n" + "Source : Department of Industrial Policy & Promotion & Ministry of Commerce & Industry\n" + _strFNotes.Trim(new char[] { '\0' }).Trim();
                // The footer is also stored in the base-class field reached through frmUIBase, so
                // it can be read from outside this form instance.
                frmUIBase.m_strECOINDReportsFootNotes = strFooterText;
                m_strFooterText = strFooterText;
                // Each line is appended with its own newline, so the rich text box keeps the same
                // line breaks as the footer string.
                string[] strArrayFooterText = strFooterText.Split(new char[] { '\n' });
                m_RichTextBoxWPIFootNotes.Text = "";
                for (int i = 0; i < strArrayFooterText.Length; i++)
                {
                    m_RichTextBoxWPIFootNotes.AppendText(strArrayFooterText[i] + "\n");
                }


                // The timestamp is read only when table 2 has rows and an nMsgTimeStamp column;
                // otherwise the title, Tag and top label are left unchanged.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                            {
                                m_bDataFlag = true;                               
                                // Formatted as day, full month name, year and 24-hour time
                                // followed by " IST"; a value that Convert.ToDateTime cannot parse
                                // throws into the catch.
                                m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST");
                                if (base.IsTitleVisible)
                                {
                                    this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                                base.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                            else
                            {
                                m_bDataFlag = false;
                            }

                            // The label shows the date only when a timestamp was found above;
                            // otherwise it ends after "Reported on: ".
                            if (m_strLastUpdateTime != "")
                            {
                                m_LabelWPITopNotes.Text = "Foreign Direct Investment - Monthly (in U.S $ million)                    Reported on: " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                m_LabelWPITopNotes.Text = "Foreign Direct Investment - Monthly (in U.S $ million)                    Reported on: ";
                            }
                        }
                    }
                }

                // Headers are renamed only for columns that exist, using the GSM year combo text
                // as the current year.
                if (m_dgvGridView.Columns.Contains("nCurrentYear"))
                {
                    m_dgvGridView.Columns["nCurrentYear"].HeaderText = Convert.ToString(m_TPComboBoxYearGSMSubscribers.Text);
                }

                if (m_dgvGridView.Columns.Contains("nPrevYear"))
                {
                    // This needs the combo text to be a plain integer: "2023" gives headers 2022
                    // here and 2021 below, while text such as "2023-24" throws and skips
                    // everything after it.
                    m_dgvGridView.Columns["nPrevYear"].HeaderText = Convert.ToString(Convert.ToInt32(m_TPComboBoxYearGSMSubscribers.Text) - 1);
                }
                if (m_dgvGridView.Columns.Contains("nSecPrevYear"))
                {
                    m_dgvGridView.Columns["nSecPrevYear"].HeaderText = Convert.ToString(Convert.ToInt32(m_TPComboBoxYearGSMSubscribers.Text) - 2);
                }
                m_bDataFlag = false;
                // Zeros are blanked before totals are computed, and chart keys are created only
                // after both, and only when table 0 has rows.
                SetZeroToBlankForFDIMonthly(m_dgvGridView);
                CalculateTotalForFDIMonthly(m_dgvGridView);
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        CreateChartKeyForFDIMonthly();
                    }
                }

                

                // When the selected year is the last entry in the combo, every previous-year and
                // second-previous-year column is hidden. The second-last entry shows previous-year
                // columns but hides second-previous ones. Any other selection shows them all.
                if (m_TPComboBoxYearGSMSubscribers.SelectedIndex == m_TPComboBoxYearGSMSubscribers.Items.Count - 1)
                {
                    m_dgvGridView.Columns["nPrevYear"].Visible = false;
                    m_dgvGridView.Columns["nPrevYrPercentChngM"].Visible = false;
                    m_dgvGridView.Columns["nPrevYrPercentChngY"].Visible = false;
                    m_dgvGridView.Columns["nSecPrevYear"].Visible = false;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngM"].Visible = false;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngY"].Visible = false;
                }
                else if (m_TPComboBoxYearGSMSubscribers.SelectedIndex == m_TPComboBoxYearGSMSubscribers.Items.Count - 2)
                {
                    m_dgvGridView.Columns["nPrevYear"].Visible = true;
                    m_dgvGridView.Columns["nPrevYrPercentChngM"].Visible = true;
                    m_dgvGridView.Columns["nPrevYrPercentChngY"].Visible = true;
                    m_dgvGridView.Columns["nSecPrevYear"].Visible = false;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngM"].Visible = false;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngY"].Visible = false;
                }
                else
                {
                    m_dgvGridView.Columns["nPrevYear"].Visible = true;
                    m_dgvGridView.Columns["nPrevYrPercentChngM"].Visible = true;
                    m_dgvGridView.Columns["nPrevYrPercentChngY"].Visible = true;
                    m_dgvGridView.Columns["nSecPrevYear"].Visible = true;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngM"].Visible = true;
                    m_dgvGridView.Columns["nSecPrevYrPercentChngY"].Visible = true;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFDIMonthlyReportGridView()", exp.Message, 3);
            }
        }
        /// <summary>
        /// This Function is used to create key for chart control
        /// </summary>
        private void CreateChartKeyForFDIMonthly()
        {
            try
            {
                int intInstType = 0;
                int nFTCd = 0;
                string strInstType = "";
                int intFTCd = 0;
                string strFTCd = "";
                string strPeriodType = "";
                string strPeriodTypeYear = "";
                string strSymbol = "";
                string strKeyForYear = "";
                string strKeyForChart = "";
                string strPeriodTypeForMonth = "";
                string strKeyForMonth = "";
                string strKeyForMonthIndex = "";
                string strKeyForYearIndex = "";
                m_objArrayKeyCollection.Clear();

                // Table 0 must exist here; callers only call this after checking that it has rows.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Each extra column is added only if it is missing, so a repeat call on the
                    // same table does not throw on a duplicate column name.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForYear"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForYear");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForIndex"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForIndex");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForMonth");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForMonth");
                    }
                    // The loop stops at Rows.Count - 1, so the final row of the table never gets
                    // keys.
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count - 1; i++)
                    {
                        // Segment, FT code and instrument type update only from non-empty cells,
                        // so an empty cell reuses the value from an earlier row, and the segment
                        // also stays in the m_nSegmentID field after the method ends.
                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            if (m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString() != "")
                            {
                                m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                            }
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            if (m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString() != "")
                            {
                                strFTCd = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                                intFTCd = Convert.ToInt32(strFTCd);
                            }
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            if (m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString() != "")
                            {
                                strInstType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                                intInstType = Convert.ToInt32(strInstType);
                            }
                        }

                        // Keys are written only for rows whose segment is 38 and whose sSymbol is
                        // non-empty; other rows keep empty key cells.
                        if (m_nSegmentID == 38)
                        {
                            if (m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString() != "")
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                // The chart key is segment|instrument|FT code|symbol|1. With
                                // segment "S", instrument "I", code "F" and symbol "X" this gives
                                // "S|I|F|X|1". The month and year keys below use fixed symbols and
                                // end in 2.
                                strKeyForChart = m_strSegmentId + '|' + strInstType + '|' + strFTCd + '|' + strSymbol + Convert.ToString('|') + 1;
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKeyForChart;
                                strKeyForMonth = m_strSegmentId + '|' + strInstType + '|' + strFTCd + '|' + "IN!FDIM" + Convert.ToString('|') + 2;
                                m_objDataSet.Tables[0].Rows[i]["KeyForMonth"] = strKeyForMonth;
                                strKeyForYear = m_strSegmentId + '|' + strInstType + '|' + strFTCd + '|' + "IN!FDIY" + Convert.ToString('|') + 2;
                                m_objDataSet.Tables[0].Rows[i]["KeyForYear"] = strKeyForYear;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForFDIMonthly()", exp.Message, 3);
            }
        }


        /// <summary>
        /// Refills the IIP year combo, and in monthly mode the month combo, from the date-range row
        /// of the table that belongs to the selected report type. It then selects the newest year
        /// and stores it as the current financial year.
        /// </summary>
        private void FillMonthYearComboBoxForIIPCore()
        {
            try
            {
                int _tableNumber = 0;

                // The date-range row is read from table 3 in Yearly mode and from table 5
                // otherwise.
                if (m_TPComboBoxTypeForIIP.Text == "Yearly")
                {
                    _tableNumber = 3;
                }
                else
                {
                    _tableNumber = 5;
                }

                // Only the table count is checked; an empty table makes Rows[0] throw into the
                // catch, after the year combo has already been cleared.
                if (m_objDataSet.Tables.Count > _tableNumber)
                {
                    int _intMonth; int _intMaxYear; int _intMinYear; int _intMinMonth;
                    string _strMaxDate; string _strFirstDate;
                    string[] strMaxYearMonth; string[] strfirstDateMonth;
                    int _Increment = 0;

                    m_TPComboBoxYearForIIP.Items.Clear();
                    _strMaxDate = m_objDataSet.Tables[_tableNumber].Rows[0]["sMaxDate"].ToString();
                    _strFirstDate = m_objDataSet.Tables[_tableNumber].Rows[0]["sFirstDate"].ToString();

                    // If either date is empty the combo stays cleared and nothing is selected.
                    if (_strMaxDate != "" && _strFirstDate != "")
                    {
                        // Need to Split the strDateTime based on Year and month

                        strMaxYearMonth = _strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        strfirstDateMonth = _strFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                        // As in the telecom method, split index 1 is the month and index 2 the
                        // year.
                        _intMonth = Convert.ToInt32(strMaxYearMonth[1]);
                        m_nCurrentMonth = _intMonth;
                        _intMaxYear = Convert.ToInt32(strMaxYearMonth[2]);
                        _intMinMonth = Convert.ToInt32(strfirstDateMonth[1]);
                        _intMinYear = Convert.ToInt32(strfirstDateMonth[2]);

                        if (m_TPComboBoxTypeForIIP.Text == "Yearly")
                        {
                            // Yearly mode lists years from the latest down to the first year plus
                            // 4, inclusive, each as "(Y-1)-YY". Example: max 2024 and min 2015
                            // give 2024 down to 2019, that is "2023-24" through "2018-19". If max
                            // is below min + 4, nothing is added and SelectedIndex = 0 below
                            // throws into the catch.
                            for (int year = _intMaxYear; year >= _intMinYear + 4; year--)
                            {
                                _Increment = year - 1;
                                m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(_Increment) + '-' + Convert.ToString(year).Substring(2, 2));
                            }
                        }
                        else
                        {
                            m_TPComboBoxMonthForIIP.Text = Convert.ToString(m_objArrayListMonthNames[_intMonth - 1]);

                            // This is the same April-to-March lower-bound rule as in the telecom
                            // method: a June max with a February first date of 2019 gives 2017, so
                            // the years run from the max down to 2018.
                            if (_intMonth > 3 && _intMinMonth > 3)
                            {
                                _Increment = _intMinYear - 1;
                            }
                            else if (_intMonth > 3 && _intMinMonth <= 3)
                            {
                                _Increment = _intMinYear - 2;
                            }
                            else if (_intMonth <= 3 && _intMinMonth > 3)
                            {
                                _Increment = _intMinYear;
                            }
                            else if (_intMonth <= 3 && _intMinMonth <= 3)
                            {
                                _Increment = _intMinYear - 1;
                            }

                            // Labels follow the telecom rule: "Y-(Y+1)" when the latest month is
                            // April or later, otherwise "(Y-1)-Y".
                            for (int year = _intMaxYear; year > _Increment; year--)
                            {
                                if ((_intMonth >= 4 && _intMonth <= 12))
                                {
                                    int intCount = year + 1;
                                    string tempString = intCount.ToString();
                                    string strCurrYear = tempString.Substring(2, 2);
                                    m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(year) + '-' + strCurrYear);
                                }
                                else
                                {
                                    int intCount = year - 1;
                                    string tempString = year.ToString();
                                    string strCurrYear = tempString.Substring(2, 2);
                                    m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(intCount) + '-' + strCurrYear);
                                }

                            }
                            // m_strCurrentMonth is updated only in monthly mode; in Yearly mode it
                            // keeps its earlier value.
                            m_strCurrentMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                        }
                        m_TPComboBoxYearForIIP.SelectedIndex = 0;
                        m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthYearComboBoxForIIPCore()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Requests IIP data for the selected period type, refills the IIP year and month combos
        /// from table 3, and then fills the yearly or monthly grid even if the request or the combo
        /// fill failed.
        /// </summary>
        private void DefaultFormAndProcessOnIIP()
        {
            try
            {
                // The inner try logs failures, and the outer finally makes sure one of the grid
                // fills always runs afterwards. An exception thrown by the grid fill itself is not
                // caught here.
                try
                {
                    String strFilterCriteria = "";
                    int m_nFilterCriteriaType = 0;
                    int nPeriodType = 0;
                    // The period type is 1 for Yearly and 0 for any other combo text.
                    if (m_TPComboBoxTypeForIIP.Text == "Yearly")
                    {
                        nPeriodType = 1;
                    }
                    int m_nSegmentId = 38;
                    int m_nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.InfoFeed_ECOIND_Today_Data);

                    tagInfoFeedRequestStructure objInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                    objInfoFeedRequestStructure.l_btUserId = null;
                    objInfoFeedRequestStructure.l_btUserKey = null;
                    objInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.InfoFeedRequest);
                    objInfoFeedRequestStructure.l_nSegmentId = m_nSegmentId;
                    objInfoFeedRequestStructure.l_nInstrumentType = m_nInstrumentType;
                    m_nFilterCriteriaType = (int)CCommonConstants.InfoFeedECOINDFilterCriteriaType.ReportIdWise;

                    // The filter is "|field=value|field=value|" with the report-id-wise feature
                    // type and the period type.
                    strFilterCriteria = Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.FeatureType)
                                         + "=" + m_nFilterCriteriaType + Convert.ToString('|') + Convert.ToString((int)CCommonConstants.InfoFeedECOINDInfoFeedField.PeriodType)
                                         + "=" + nPeriodType + Convert.ToString('|');

                    objInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                    m_strLastUpdateTime = "";

                    m_objDataSet.Clear();
                    base.RaiseBaseEvent(this, objInfoFeedRequestStructure, ref m_objDataSet);
                    // Unlike FillMonthYearComboBoxForIIPCore, this reads table 3 for both Yearly
                    // and monthly mode.
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        int _intMaxYear = 0;
                        m_TPComboBoxYearForIIP.Items.Clear();
                        // Both dates must be non-null and non-empty; otherwise the year combo
                        // stays cleared, nothing is selected and the grid fill still runs.
                        if (m_objDataSet.Tables[3].Rows[0]["sMaxDate"] != null && Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sMaxDate"]) != "" && m_objDataSet.Tables[3].Rows[0]["sFirstDate"] != null && Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFirstDate"]) != "")
                        {
                            string _strMaxDate = m_objDataSet.Tables[3].Rows[0]["sMaxDate"].ToString();
                            string _strFirstDate = m_objDataSet.Tables[3].Rows[0]["sFirstDate"].ToString();
                            if (_strMaxDate != "" && _strFirstDate != "")
                            {
                                // Need to Split the strDateTime based on Year and month
                                string m_objArrayMaxDate = _strMaxDate;
                                string[] strMaxYearMonth = m_objArrayMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                string m_objArrayFirstDate = _strFirstDate;
                                string[] strfirstDateMonth = m_objArrayFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                                // Here _intMinYear takes the month part (index 1) of the first
                                // date and _intMinYear2 its year part. _intMaxYear, set below, is
                                // the exclusive lower bound of the monthly loop.
                                int _intMonth = Convert.ToInt32(strMaxYearMonth[1]);
                                m_nCurrentMonth = _intMonth;
                                int _intMaxYear2 = Convert.ToInt32(strMaxYearMonth[2]);
                                int _intMinYear = Convert.ToInt32(strfirstDateMonth[1]);
                                int _intMinYear2 = Convert.ToInt32(strfirstDateMonth[2]);

                                // Yearly mode uses the same range as the Core helper: max down to
                                // first year + 4, each labelled "(Y-1)-YY".
                                if (m_TPComboBoxTypeForIIP.Text == "Yearly")
                                {
                                    for (int year = _intMaxYear2; year >= _intMinYear2 + 4; year--)
                                    {
                                        int _Increment = year - 1;
                                        m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(_Increment) + '-' + Convert.ToString(year).Substring(2, 2));
                                    }
                                }
                                else
                                {
                                    m_TPComboBoxMonthForIIP.Text = Convert.ToString(m_objArrayListMonthNames[_intMonth - 1]);

                                    // This is the April-to-March bound from the telecom method,
                                    // with _intMinYear as the first month. Example: max month 2
                                    // and first month 5 with first year 2019 take the third
                                    // branch, giving 2019, so the years run from the max down to
                                    // 2020.
                                    if (_intMonth > 3 && _intMinYear > 3)
                                    {
                                        _intMaxYear = _intMinYear2 - 1;
                                    }
                                    else if (_intMonth > 3 && _intMinYear <= 3)
                                    {
                                        _intMaxYear = _intMinYear2 - 2;
                                    }
                                    else if (_intMonth <= 3 && _intMinYear > 3)
                                    {
                                        _intMaxYear = _intMinYear2;
                                    }
                                    else if (_intMonth <= 3 && _intMinYear <= 3)
                                    {
                                        _intMaxYear = _intMinYear2 - 1;
                                    }

                                    // In the example above, with month 2, each year Y becomes
                                    // "(Y-1)-YY", so 2024 gives "2023-24" and the last entry,
                                    // 2020, gives "2019-20".
                                    for (int year = _intMaxYear2; year > _intMaxYear; year--)
                                    {
                                        if ((_intMonth >= 4 && _intMonth <= 12))
                                        {
                                            int intCount = year + 1;
                                            string tempString = intCount.ToString();
                                            string strCurrYear = tempString.Substring(2, 2);
                                            m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(year) + '-' + strCurrYear);
                                        }
                                        else
                                        {
                                            int intCount = year - 1;
                                            string tempString = year.ToString();
                                            string strCurrYear = tempString.Substring(2, 2);
                                            m_TPComboBoxYearForIIP.Items.Add(Convert.ToString(intCount) + '-' + strCurrYear);
                                        }
                                    }
                                }
                                // Index 0 is the newest year; an empty list makes this throw into
                                // the inner catch, and the grid still fills from the finally.
                                m_TPComboBoxYearForIIP.SelectedIndex = 0;
                                m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnGOI()", exp.Message, 3);
                }
            }
            finally
            {
                // The same combo text that chose the period type chooses the grid, so the yearly
                // grid is used only with the yearly request.
                if (m_TPComboBoxTypeForIIP.Text == "Yearly")
                {
                    FillIIPGridViewYearly();
                }
                else
                {
                    FillIIPGridView();
                }
            }
        }
        #endregion

    }
}
