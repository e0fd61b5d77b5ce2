/*
 * Loads the default data for several monthly indicator reports on this form: IFMT, edible oil
 * import and export, gems and jewellery export, FDI and auto industry output. Each routine builds
 * an info-feed request with segment 38, the IFMT instrument group and an instrument-type filter of
 * its own. It clears the shared m_objDataSet and passes the request to RaiseBaseEvent, which fills
 * the data set through a ref argument. From the max and first dates in the response, the routines
 * rebuild an April-to-March financial-year combo, select its newest entry and set the shared month
 * and year fields, then call the report's grid-filling method. The category check-combo handler
 * keeps m_ArraylistCategory in step with the checked items and with the 'ALL' entry at index 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region * * * private methods    * * *

        /// <summary>
        /// Default load for the IFMT report: requests the data, derives the financial-year list and
        /// the current and previous month and year fields from table 2, then fills the IFMT grids.
        /// FillIFMTGridViews sits inside the try after the date parsing, so any exception skips the
        /// grid fill and is only logged. That includes a missing row or a malformed date in table
        /// 2.
        /// </summary>
        private void DefaultFormAndProcessOnIFMT()
        {
            try
            {
                string strFilterCriteria = "";
                
                // Segment 38 and the IFMT instrument group are the same in every routine here;
                // only the filter value below tells the reports apart.
                int nSegmentId = 38;
                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                // No user id or key is sent with the request.
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                // This value goes into the filter as the instrument type, not into l_nMsgCode;
                // each report uses its own value, 7 here.
                int nMsgCode = 7;

                // Builds '|' + the InstrumentType field code + '=' + 7 + '|', a pipe-delimited
                // field=value pair, which is then sent as ASCII bytes.
                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                // Resets the last-update text. The title goes into Text only when IsTitleVisible,
                // but Tag always receives it.
                m_strLastUpdateTime = "";
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;

                // DataSet.Clear empties the rows of every table, so data from an earlier report
                // does not mix with this response, which arrives through the ref argument.
                m_objDataSet.Clear();
                RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);

                // Table 2 carries the date range. With fewer than three tables, the combos and the
                // month and year fields keep their previous values, and the grids are still
                // filled.
                if (m_objDataSet.Tables.Count > 2)
                {
                    int nTempNumber1 = 0;

                    // Only the first row of table 2 is read; an empty table throws here and the
                    // exception is logged.
                    string strTemp = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    string strTemp2 = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();

                    // Both dates are split on '-'. Element 1 is read as the month number and
                    // element 2 as the year, so 15-06-2016 gives month 6 and year 2016.
                    string[] values = strTemp.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] values2 = strTemp2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // The latest month becomes the current month and picks the month combo text; a
                    // month outside 1..12 makes the month-name lookup throw.
                    int maxmonth = System.Convert.ToInt32(values[1]);
                    m_nCurrentMonth = maxmonth;

                    // nTempNumber is the latest year, nTempNumber2 the first month and
                    // nTempNumber3 the first year.
                    int nTempNumber = System.Convert.ToInt32(values[2]);
                    int nTempNumber2 = System.Convert.ToInt32(values2[1]);
                    int nTempNumber3 = System.Convert.ToInt32(values2[2]);
                    m_TPComboBoxMonth.Text = System.Convert.ToString(m_objArrayListMonthNames[maxmonth - 1]);

                    // Computes the exclusive lower bound of the year loop so that the oldest
                    // listed financial year still contains the first date. Financial years run
                    // April to March, so months 1..3 belong to the year that began the previous
                    // April. Example: latest 06-2016 and first 02-2013 take the second branch and
                    // give bound 2011. The loop then lists 2016-17 down to 2012-13, and Feb 2013
                    // falls in 2012-13.
                    if (maxmonth > 3 && nTempNumber2 > 3)
                    {
                        nTempNumber1 = nTempNumber3 - 1;
                    }
                    else if (maxmonth > 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber1 = nTempNumber3 - 2;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 > 3)
                    {
                        // Example: latest 02-2017 and first 05-2014 give bound 2014. The loop
                        // covers years 2017 down to 2015 and, with the January–March labelling,
                        // lists 2016-17 down to 2014-15.
                        nTempNumber1 = nTempNumber3;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber1 = nTempNumber3 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Walks down from the latest year, so index 0 is the newest financial year.
                    for (int i = nTempNumber; i > nTempNumber1; i--)
                    {
                        // From April on, year i opens the financial year and the label is i plus
                        // the last two digits of i+1 (2016 gives 2016-17). Otherwise i is the
                        // closing year and the label is i-1 plus the last two digits of i (2017
                        // gives 2016-17). Substring(2, 2) needs a year of at least four digits.
                        if (maxmonth >= 4 && maxmonth <= 12)
                        {
                            int Next = i + 1;
                            string xys = Next.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(i.ToString() + "-" + Var1);
                        }
                        else
                        {
                            int Prev = i - 1;
                            string xys = i.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(Prev.ToString() + "-" + Var1);
                        }
                    }
                    // Selecting index 0 makes the newest financial year current, and the Text read
                    // below reflects it; if the loop added nothing, this throws.
                    m_TPComboBoxYear.SelectedIndex = 0;
                    m_strCurrentMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    // January wraps back to December (index 11) for the previous month; otherwise
                    // the previous month sits one index below the current one.
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[12 - 1]);
                    else
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    // The April-to-date label is 'Apr-' followed by the current month name.
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;

                    // The first part of the label is the starting year. For 2016-17,
                    // m_nCurrentYear is 2016, m_nPreviousYear is 2015 and the previous financial
                    // year string is 2015-16.
                    string[] financialYear = m_strCurrentFinancialYear.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    m_nCurrentYear = System.Convert.ToInt32(financialYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);


                }

                // Runs even when table 2 was absent, using whatever month and year fields are
                // already set.
                FillIFMTGridViews();
            }
            catch (Exception excep)
            {
                // Logged with the method name and ERROR type; the exception is not rethrown.
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnIFMT()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        /// <summary>
        /// Same flow as the IFMT routine with filter value 11, ending in
        /// FillEdibleOilImportGridViews. The year and month logic is a repeated copy, so a change
        /// to it has to be made in each routine.
        /// </summary>
        private void DefaultFormAndProcessOnEdibleOilImport()
        {
            try
            {
                string strFilterCriteria = "";

                int nSegmentId = 38;
                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                // Filter value for this report; the rest of the request matches the other
                // routines.
                int nMsgCode = 11;

                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                m_strLastUpdateTime = "";
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;

                m_objDataSet.Clear();
                RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);
                // Table 2 again holds sMaxDate and sFirstDate in its first row.
                if (m_objDataSet.Tables.Count > 2)
                {
                    int nTempNumber1 = 0;

                    string strTemp = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    string strTemp2 = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();

                    string[] values = strTemp.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] values2 = strTemp2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);


                    int maxmonth = System.Convert.ToInt32(values[1]);
                    m_nCurrentMonth = maxmonth;

                    int nTempNumber = System.Convert.ToInt32(values[2]);
                    int nTempNumber2 = System.Convert.ToInt32(values2[1]);
                    int nTempNumber3 = System.Convert.ToInt32(values2[2]);
                    m_TPComboBoxMonth.Text = System.Convert.ToString(m_objArrayListMonthNames[maxmonth - 1]);

                    // The bound is one year below the first year when both months fall on the same
                    // side of April. It is two below when the latest month is April or later but
                    // the first is January–March. It is the first year itself when the latest
                    // month is January–March but the first is April or later.
                    if (maxmonth > 3 && nTempNumber2 > 3)
                    {
                        nTempNumber1 = nTempNumber3 - 1;
                    }
                    else if (maxmonth > 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber1 = nTempNumber3 - 2;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 > 3)
                    {
                        nTempNumber1 = nTempNumber3;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber1 = nTempNumber3 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Newest financial year first, labelled as in the IFMT routine.
                    for (int i = nTempNumber; i > nTempNumber1; i--)
                    {
                        if (maxmonth >= 4 && maxmonth <= 12)
                        {
                            int Next = i + 1;
                            string xys = Next.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(i.ToString() + "-" + Var1);
                        }
                        else
                        {
                            int Prev = i - 1;
                            string xys = i.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(Prev.ToString() + "-" + Var1);
                        }
                    }
                    // Index 0, the newest year, becomes the current financial year read below.
                    m_TPComboBoxYear.SelectedIndex = 0;
                    m_strCurrentMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[12 - 1]);
                    else
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;

                    string[] financialYear = m_strCurrentFinancialYear.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    m_nCurrentYear = System.Convert.ToInt32(financialYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                }

                // Grid fill runs after the try has passed all the parsing, or with the old fields
                // when table 2 was absent.
                FillEdibleOilImportGridViews();
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnEdibleOilImport()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        /// <summary>
        /// Edible oil export load with filter value 12, ending in FillEdibleOilExportGridViews.
        /// Here nTempNumber1 holds the first year and nTempNumber3 the loop bound, the reverse of
        /// the two routines above.
        /// </summary>
        private void DefaultFormAndProcessOnEdibleOilExport()
        {
            try
            {
                string strFilterCriteria = "";

                int nSegmentId = 38;
                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                int nMsgCode = 12;

                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                m_strLastUpdateTime = "";
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;

                m_objDataSet.Clear();
                RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);
                if (m_objDataSet.Tables.Count > 2)
                {
                    // Loop bound, set by the branch chain below.
                    int nTempNumber3 = 0;

                    string strTemp = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    string strTemp2 = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();

                    string[] values = strTemp.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] values2 = strTemp2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int maxmonth = System.Convert.ToInt32(values[1]);
                    m_nCurrentMonth = maxmonth;

                    int nTempNumber = System.Convert.ToInt32(values[2]);
                    int nTempNumber2 = System.Convert.ToInt32(values2[1]);
                    // First year read from sFirstDate.
                    int nTempNumber1 = System.Convert.ToInt32(values2[2]);
                    m_TPComboBoxMonth.Text = System.Convert.ToString(m_objArrayListMonthNames[maxmonth - 1]);

                    // Same four-way bound rule as the other reports, applied to the swapped
                    // variable names.
                    if (maxmonth > 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }
                    else if (maxmonth > 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 2;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // The bound is excluded, so the list ends at the financial year holding the
                    // first date.
                    for (int i = nTempNumber; i > nTempNumber3; i--)
                    {
                        if (maxmonth >= 4 && maxmonth <= 12)
                        {
                            int Next = i + 1;
                            string xys = Next.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(i.ToString() + "-" + Var1);
                        }
                        else
                        {
                            int Prev = i - 1;
                            string xys = i.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(Prev.ToString() + "-" + Var1);
                        }
                    }

                    // The newest financial year becomes the selection and the source of the year
                    // fields below.
                    m_TPComboBoxYear.SelectedIndex = 0;
                    m_strCurrentMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[12 - 1]);
                    else
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;

                    string[] financialYear = m_strCurrentFinancialYear.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    m_nCurrentYear = System.Convert.ToInt32(financialYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);
                }

                // Fills the export grids from the freshly set month and year fields.
                FillEdibleOilExportGridViews();
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnEdibleOilExport()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        /// <summary>
        /// Gems and jewellery export load with filter value 16, ending in
        /// FillIndiaExportGemsAndJewelleryGridViews. It uses the same variable naming as the edible
        /// oil export routine: nTempNumber1 is the first year and nTempNumber3 the bound.
        /// </summary>
        private void DefaultFormAndProcessOnIndiaExportGemsAndJewellery()
        {
            try
            {
                string strFilterCriteria = "";

                int nSegmentId = 38;
                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                // Filter value for this report.
                int nMsgCode = 16;

                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);


                m_strLastUpdateTime = "";
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;

                m_objDataSet.Clear();
                RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);
                // Table 2 must be present for the date row read next.
                if (m_objDataSet.Tables.Count > 2)
                {
                    int nTempNumber3 = 0;
                    string strTemp = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    string strTemp2 = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();

                    string[] values = strTemp.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] values2 = strTemp2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int maxmonth = System.Convert.ToInt32(values[1]);
                    m_nCurrentMonth = maxmonth;

                    int nTempNumber = System.Convert.ToInt32(values[2]);
                    int nTempNumber2 = System.Convert.ToInt32(values2[1]);
                    int nTempNumber1 = System.Convert.ToInt32(values2[2]);
                    m_TPComboBoxMonth.Text = System.Convert.ToString(m_objArrayListMonthNames[maxmonth - 1]);

                    if (maxmonth > 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }
                    else if (maxmonth > 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 2;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Lists financial years from the latest year down to just above the bound.
                    for (int i = nTempNumber; i > nTempNumber3; i--)
                    {
                        if (maxmonth >= 4 && maxmonth <= 12)
                        {
                            int Next = i + 1;
                            string xys = Next.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(i.ToString() + "-" + Var1);
                        }
                        else
                        {
                            int Prev = i - 1;
                            string xys = i.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_TPComboBoxYear.Items.Add(Prev.ToString() + "-" + Var1);
                        }
                    }
                    m_TPComboBoxYear.SelectedIndex = 0;

                    m_strCurrentMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[12 - 1]);
                    else
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    // The combo text after selecting index 0 feeds the current and previous
                    // financial year fields used by the grid fill.
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;

                    string[] financialYear = m_strCurrentFinancialYear.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    m_nCurrentYear = System.Convert.ToInt32(financialYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);
                }

                // Runs whether or not the date tables came back.
                FillIndiaExportGemsAndJewelleryGridViews();
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnIndiaExportGemsAndJewellery()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }
        /// <summary>
        /// FDI monthly load with filter value 13. No dates are parsed here: when any table comes
        /// back, FillYearComboBoxForFDI builds the year list, and FillFDIMonthlyReportGridView runs
        /// either way.
        /// </summary>
        private void DefaultFormAndProcessOnFDIMonthly()
        {
            try
            {
                string strFilterCriteria = "";

                int nSegmentId = 38;
                // Starts at 0 and is set to 13 before the filter is built.
                int nMsgCode = 0;

                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                nMsgCode = 13;
            
                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                // Same pipe-delimited InstrumentType filter as the other reports, encoded as
                // ASCII.
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);                
               
                    m_strLastUpdateTime = "";
                    if (IsTitleVisible)
                        this.Text = m_strReportTitle;
                    this.Tag = m_strReportTitle;

                    m_objDataSet.Clear();
                    RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);
                    // Any table at all is enough here, whereas the other reports need table 2 or
                    // table 4.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        FillYearComboBoxForFDI();
                    }

                    // Runs even when no tables were returned.
                    FillFDIMonthlyReportGridView();
                }
            
            catch (Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnFDIMonthly()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        /// <summary>
        /// Auto industry output load with filter value 18. Dates come from table 4 and the segment
        /// list from table 3, and the month and year go to the SIAM combos instead of the shared
        /// month and year combos. The category combo and grids are filled afterwards however many
        /// tables came back.
        /// </summary>
        private void DefaultFormAndProcessOnAutoIndustryOutput()
        {
            try
            {
                string strFilterCriteria = "";

                int nSegmentId = 38;
                int nInstrumentType = System.Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.Group_IFMT);
                tagInfoFeedRequestStructure tagInfoFeedReqStr = new tagInfoFeedRequestStructure();
                tagInfoFeedReqStr.l_btUserId = null;
                tagInfoFeedReqStr.l_btUserKey = null;
                tagInfoFeedReqStr.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INDICATOR);
                tagInfoFeedReqStr.l_nSegmentId = nSegmentId;
                tagInfoFeedReqStr.l_nInstrumentType = nInstrumentType;

                int nMsgCode = 18;

                strFilterCriteria = "" + System.Convert.ToString('|') + System.Convert.ToString(WebServiceConstant.PriceFieldCodes.InstrumentType) + "=" + nMsgCode + '|';
                tagInfoFeedReqStr.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                m_strLastUpdateTime = "";
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;

                m_objDataSet.Clear();
                RaiseBaseEvent(this, tagInfoFeedReqStr, ref m_objDataSet);

                // Both paint flags are raised on every load of this report, before the grids are
                // filled.
                m_bAutoIndustryOutputCellPaintTDLI = true;
                m_bAutoIndustryOutputCellPaintNSA = true;


                // Table 4 must exist for its date row; the year-range rules are the same as in the
                // other reports.
                if (m_objDataSet.Tables.Count > 4)
                {
                    int nTempNumber3 = 0;
                    string strTemp = m_objDataSet.Tables[4].Rows[0]["sMaxDate"].ToString();
                    string strTemp2 = m_objDataSet.Tables[4].Rows[0]["sFirstDate"].ToString();
                    
                    string[] values = strTemp.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] values2 = strTemp2.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int maxmonth = System.Convert.ToInt32(values[1]);
                    m_nCurrentMonth = maxmonth;

                    int nTempNumber = System.Convert.ToInt32(values[2]);
                    int nTempNumber2 = System.Convert.ToInt32(values2[1]);
                    int nTempNumber1 = System.Convert.ToInt32(values2[2]);
                    // The month name goes to the SIAM month combo.
                    m_TPComboboxSIAMMonth.Text = System.Convert.ToString(m_objArrayListMonthNames[maxmonth - 1]);

                    if (maxmonth > 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }
                    else if (maxmonth > 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 2;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 > 3)
                    {
                        nTempNumber3 = nTempNumber1;
                    }
                    else if (maxmonth <= 3 && nTempNumber2 <= 3)
                    {
                        nTempNumber3 = nTempNumber1 - 1;
                    }

                    // The SIAM year combo is rebuilt from scratch, newest financial year first.
                    m_ComboboxSIAMYear.Items.Clear();

                    for (int i = nTempNumber; i > nTempNumber3; i--)
                    {
                        if (maxmonth >= 4 && maxmonth <= 12)
                        {
                            int Next = i + 1;
                            string xys = Next.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_ComboboxSIAMYear.Items.Add(i.ToString() + "-" + Var1);
                        }
                        else
                        {
                            int Prev = i - 1;
                            string xys = i.ToString();
                            string Var1 = xys.Substring(2, 2);

                            m_ComboboxSIAMYear.Items.Add(Prev.ToString() + "-" + Var1);
                        }
                    }
                    // Index 0 selects the newest financial year in the SIAM year combo.
                    m_ComboboxSIAMYear.SelectedIndex = 0;

                    m_strCurrentMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[12 - 1]);
                    else
                        m_strPreviousMonth = System.Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    // The current financial year is read from the SIAM year combo after index 0 is
                    // selected.
                    m_strCurrentFinancialYear = m_ComboboxSIAMYear.Text;

                    string[] financialYear = m_strCurrentFinancialYear.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    m_nCurrentYear = System.Convert.ToInt32(financialYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                }

                // Rebuilds the segment check-combo from table 3: 'ALL' first at index 0, then one
                // entry per row's sSymbolDescription, with every entry checked. m_ArraylistSegment
                // is cleared and refilled in the same order, so after a load it holds 'ALL' plus
                // every segment.
                if (m_objDataSet.Tables.Count > 3)
                {
                    m_ArraylistSegment.Clear();
                    m_TPComboSIAMSegment.Items.Clear();


                    // Each item is created with the current item count, which is the index it
                    // takes when added.
                    CTPCheckComboBoxItemMVT objCheckItem2 = new CTPCheckComboBoxItemMVT("ALL", m_TPComboSIAMSegment.Items.Count);
                    objCheckItem2.Tag = System.Convert.ToString("ALL");
                    m_TPComboSIAMSegment.Items.Add(objCheckItem2);
                    m_TPComboSIAMSegment.SetItemChecked(0, true);
                    m_ArraylistSegment.Add("ALL");
                    for (int i = 0; i < m_objDataSet.Tables[3].Rows.Count; i++)
                    {
                        CTPCheckComboBoxItemMVT objCheckItem1 = new CTPCheckComboBoxItemMVT(System.Convert.ToString(m_objDataSet.Tables[3].Rows[i]["sSymbolDescription"]), m_TPComboSIAMSegment.Items.Count);
                        objCheckItem1.Tag = System.Convert.ToString(m_objDataSet.Tables[3].Rows[i]["sSymbolDescription"]);
                        m_TPComboSIAMSegment.Items.Add(objCheckItem1);
                        // The new item is checked through its Value, and its description is added
                        // to the segment list.
                        m_TPComboSIAMSegment.SetItemChecked(objCheckItem1.Value, true);
                        m_ArraylistSegment.Add(System.Convert.ToString(m_objDataSet.Tables[3].Rows[i]["sSymbolDescription"]));
                    }
                }

                // The category combo is filled before the grids, and both run even when table 3 or
                // table 4 was missing.
                FillSIAMCategoryComboCheckbox();
                FillAutoIndustryOutputGridViews();
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnAutoIndustryOutput()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        #endregion

        #region General event Handlers

        /// <summary>
        /// Keeps m_ArraylistCategory in step with the SIAM category check-combo, where index 0 is
        /// the 'ALL' entry. Checking 'ALL' checks everything, unchecking it clears the selection,
        /// and toggling one category also updates 'ALL'. WinForms raises ItemCheck before the new
        /// state is applied, so the code sets the item's state itself before counting CheckedItems.
        /// </summary>
        private void m_TPComboboxSIAMCategory_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Detached while the handler runs, so its own SetItemChecked and
                    // selectAllItems calls do not raise ItemCheck again and recurse; it is
                    // reattached at the end.
                    m_TPComboboxSIAMCategory.ItemCheck -= new ItemCheckEventHandler(m_TPComboboxSIAMCategory_CheckStateChanged);
                    // The sender is cast to CheckedListBox; any other type throws and is logged.
                    CheckedListBox checkListBox = (CheckedListBox)sender;
                    // The tag added or removed below comes from SelectedItem; when no item is
                    // selected, the switch is skipped.
                    if (checkListBox.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT tpCheckComboBoxItem = (CTPCheckComboBoxItemMVT)checkListBox.SelectedItem;
                        switch (e.NewValue)
                        {
                            case CheckState.Checked:
                                {
                                    if (e.Index == 0)
                                    {
                                        // After selecting everything, the list is rebuilt from
                                        // each checked item's Tag, so it matches the combo.
                                        this.m_TPComboboxSIAMCategory.selectAllItems();
                                        m_ArraylistCategory.Clear();
                                        foreach (object obj in this.m_TPComboboxSIAMCategory.CheckedItems)
                                        {
                                            CTPCheckComboBoxItemMVT objTemp = (CTPCheckComboBoxItemMVT)obj;
                                            m_ArraylistCategory.Add(objTemp.Tag);
                                        }
                                    }
                                    else
                                    {
                                        // Forces the check now, so CheckedItems already includes
                                        // this item when counted below.
                                        this.m_TPComboboxSIAMCategory.SetItemChecked(e.Index, true);
                                        m_ArraylistCategory.Add(tpCheckComboBoxItem.Tag);
                                        // When every item except 'ALL' is checked, 'ALL' is
                                        // checked too. Example: 'ALL' plus 4 categories gives 5
                                        // items; checking the fourth category makes CheckedItems
                                        // 4, which equals 5 - 1.
                                        if (this.m_TPComboboxSIAMCategory.Items.Count - 1 == this.m_TPComboboxSIAMCategory.CheckedItems.Count)
                                        {
                                            this.m_TPComboboxSIAMCategory.SetItemChecked(0, true);
                                            m_ArraylistCategory.Add("ALL");
                                        }
                                    }
                                }
                                break;
                            case CheckState.Unchecked:
                                {
                                    if (e.Index == 0)
                                    {
                                        // Unchecking 'ALL' clears the selection and empties the
                                        // list.
                                        this.m_TPComboboxSIAMCategory.ClearSelection();
                                        m_ArraylistCategory.Clear();
                                    }
                                    else
                                    {
                                        this.m_TPComboboxSIAMCategory.SetItemChecked(e.Index, false);
                                        // ArrayList.Remove drops only the first matching entry and
                                        // does nothing when none is found. 'ALL' is removed and
                                        // item 0 unchecked because not every category is checked
                                        // any more.
                                        m_ArraylistCategory.Remove(tpCheckComboBoxItem.Tag);
                                        m_ArraylistCategory.Remove("ALL");
                                        this.m_TPComboboxSIAMCategory.SetItemChecked(0, false);
                                    }
                                }
                                break;
                        }

                    }
                    // Reattached so that later user clicks reach this handler again.
                    m_TPComboboxSIAMCategory.ItemCheck += new ItemCheckEventHandler(m_TPComboboxSIAMCategory_CheckStateChanged);
                }


            }
            catch (Exception excep)
            {
                // Logged with ERROR type; the exception is not rethrown.
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxAction_CheckStateChanged()", excep.Message, (short)(CCommonConstants.ErrorLogReportType.ERROR));
            }
        }

        #endregion


    }
}
