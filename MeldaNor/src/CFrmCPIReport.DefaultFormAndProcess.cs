/*********************************************************
 * MODULE      : UI_Econ_Data.cs
 * BASE CLASSES: TickerPlant_UI.frmUIBase
 * PURPOSE     : To Display 
 *               i) CPI Data
 *              ii) PPI Data
 *             iii) GDP Data
 **********************************************************/
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        /// <summary>
        /// Builds an economic-data report request, sends it through RaiseBaseEvent, then reads the
        /// returned date range to reset the month and year pickers before FillCPIandPPIGridViews
        /// draws the grids. The report is picked from m_strReportTitle plus the Monthly/Yearly or
        /// Quarterly/Yearly combo text. All steps share m_objDataSet and the m_n/m_str
        /// current-period fields, so their order matters: the period fields must be set before the
        /// grids are filled.
        /// </summary>
        private void DefaultFormAndProcess()
        {
            string l_strFilterCriteria = "";
            // Stays 0 when the title matches no branch below, or when the combo text is neither of
            // the expected words; the filter is then sent with code 0.
            int l_nReportCode = 0;
            try
            {
                Int32 l_nSegmentId = 38;//for economic data this should be sent.
                // The same instrument type is sent for every report title here; only the report
                // code in the filter tells the reports apart.
                Int16 l_shtInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.NON_FARM_PAYROLL);
                tagInfoFeedRequestStructure l_objInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null in this request.
                l_objInfoFeedRequestStructure.l_btUserId = null;
                l_objInfoFeedRequestStructure.l_btUserKey = null;
                l_objInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GET_ECONDATA_REPORT_REQ);
                l_objInfoFeedRequestStructure.l_nSegmentId = l_nSegmentId;
                l_objInfoFeedRequestStructure.l_nInstrumentType = l_shtInstrumentType;
                // Titles are matched by exact, case-sensitive string equality. US-CPI and US-PPI
                // map to one code each and ignore the Monthly/Yearly combo.
                if (m_strReportTitle == "US-CPI")
                    l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.US_CPI);
                else if (m_strReportTitle == "US-PPI")
                    l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.US_PPI);
                else if (m_strReportTitle == "CA-CPI")
                {
                    // For the country CPI reports the period comes from m_TPComboBoxReportMY; any
                    // text other than "Monthly" or "Yearly" leaves the report code at 0.
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.CANADA_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.CANADA_CPI_YEARLY);
                }

                else if (m_strReportTitle == "JAPAN-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.JAPAN_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.JAPAN_CPI_YEARLY);
                }
                else if (m_strReportTitle == "UK-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.UK_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.UK_CPI_YEARLY);
                }
                else if (m_strReportTitle == "ITALY-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.ITALY_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.ITALY_CPI_YEARLY);
                }
                else if (m_strReportTitle == "FRANCE-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.FRANCE_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.FRANCE_CPI_YEARLY);
                }
                else if (m_strReportTitle == "GERMANY-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.GERMANY_CPI_MONTHLY);
                    else if (m_TPComboBoxReportMY.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.GERMANY_CPI_YEARLY);
                }
                else if (m_strReportTitle == "US-GDP")
                {
                    // US-GDP uses its own combo, m_TPComboBoxReportGDP, whose choices are
                    // "Quarterly" and "Yearly".
                    if (m_TPComboBoxReportGDP.Text == "Quarterly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.US_GDP_QUARTERLY);
                    else if (m_TPComboBoxReportGDP.Text == "Yearly")
                        l_nReportCode = Convert.ToInt32(CCommonConstants.enmEconDataReports.US_GDP_YEARLY);
                }



                // The filter is a pipe-delimited field=value pair: the field list id, '=', then
                // the report code. For example, a field id of 5 and report code 12 give "|5=12|".
                // The char '|' joined to a string yields string concatenation, so no char
                // arithmetic occurs.
                l_strFilterCriteria = '|' + Convert.ToString((int)CCommonConstants.InfoFeedFieldListId.INFOFEED_ECON_DATA_REPORTCODE) +
                     '=' + l_nReportCode + '|';              
                // Sent as ASCII bytes, which holds for the digits and punctuation this string
                // contains.
                l_objInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // Cleared before each request so the time shown for the previous report is not
                // carried over.
                m_strLastUpdateTime = "";
                // The caption changes only when the title is visible, but Tag is always set to the
                // report title.
                if (IsTitleVisible)
                    this.Text = m_strReportTitle;
                Tag = m_strReportTitle;
                // Rows from the previous report are removed before the new request so they do not
                // mix with the new results.
                m_objDataSet.Clear();
                // The dataset is passed by ref and read right after this call, so the code below
                // relies on the handler having filled it by the time the call returns.
                RaiseBaseEvent(this, l_objInfoFeedRequestStructure, ref m_objDataSet);
                


                // This block runs for every title other than US-GDP, provided the GDP combo does
                // not read "Yearly". It takes the date range from the fourth table (index 3).
                if (m_strReportTitle != "US-GDP" && m_TPComboBoxReportGDP.Text != "Yearly")
                {
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        // Only the first row is read. In each date string, the second
                        // dash-separated part is the month number and the third part is the year.
                        String l_strMaxDate = m_objDataSet.Tables[3].Rows[0]["sMaxDate"].ToString();
                        String l_strMinDate = m_objDataSet.Tables[3].Rows[0]["sFirstDate"].ToString();
                        String[] l_strMaxDateSplit = l_strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        String[] l_strMinDateSplit = l_strMinDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        // A non-numeric part throws FormatException, and fewer than three parts
                        // throws IndexOutOfRangeException; both end in the catch below.
                        int l_nCurrentMonth = Convert.ToInt32(l_strMaxDateSplit[1]);
                        this.m_nCurrentMonth = l_nCurrentMonth;
                        int l_nCurrentYear = Convert.ToInt32(l_strMaxDateSplit[2]);
                        int l_nMinMonth = Convert.ToInt32(l_strMinDateSplit[1]);
                        int l_nMinYear = Convert.ToInt32(l_strMinDateSplit[2]);


                        // Month numbers start at 1 and the names list starts at 0, so month 7
                        // selects entry 6.
                        m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nCurrentMonth - 1]);
                        m_TPComboBoxYear.Items.Clear();
                        // Years are added newest first, from the latest year down to the earliest.
                        // A latest year of 10 with an earliest of 8 gives 10, 9, 8.
                        for (int l_nYearCount = l_nCurrentYear; l_nYearCount >= l_nMinYear; l_nYearCount--)
                        {
                            m_TPComboBoxYear.Items.Add(l_nYearCount);
                        }
                        // Index 0 is the newest year. If no year was added, the combo is empty and
                        // this assignment throws.
                        m_TPComboBoxYear.SelectedIndex = 0;

                        // These fields store the period that was just shown so the grid-filling
                        // code can use it.
                        m_strCurrentMonth = m_TPComboBoxMonth.Text;
                        m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                        this.m_nCurrentYear = l_nCurrentYear;
                        // The previous year is always the current year minus one.
                        this.m_nPreviousYear = m_nCurrentYear - 1;
                    }
                }

                // For these four European CPI reports in Monthly mode, the range is read again
                // from table index 2. This overwrites whatever the block above set, so table 2
                // wins for these reports.
                if (m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Monthly")
                    {
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            String l_strMaxDate = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                            String l_strMinDate = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();
                            String[] l_strMaxDateSplit = l_strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            String[] l_strMinDateSplit = l_strMinDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            int l_nCurrentMonth = Convert.ToInt32(l_strMaxDateSplit[1]);
                            this.m_nCurrentMonth = l_nCurrentMonth;
                            int l_nCurrentYear = Convert.ToInt32(l_strMaxDateSplit[2]);
                            int l_nMinMonth = Convert.ToInt32(l_strMinDateSplit[1]);
                            int l_nMinYear = Convert.ToInt32(l_strMinDateSplit[2]);


                            m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nCurrentMonth - 1]);
                            m_TPComboBoxYear.Items.Clear();
                            for (int l_nYearCount = l_nCurrentYear; l_nYearCount >= l_nMinYear; l_nYearCount--)
                            {
                                m_TPComboBoxYear.Items.Add(l_nYearCount);
                            }
                            m_TPComboBoxYear.SelectedIndex = 0;

                            m_strCurrentMonth = m_TPComboBoxMonth.Text;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            this.m_nCurrentYear = l_nCurrentYear;
                            this.m_nPreviousYear = m_nCurrentYear - 1;
                        }
                    }
                }

                // US-GDP quarterly: the date range is taken from the third table.
                if (m_strReportTitle == "US-GDP" && m_TPComboBoxReportGDP.Text != "Yearly")
                {
                    // For quarterly US-GDP the range also comes from table index 2.
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        String l_strMaxDate = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                        String l_strMinDate = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();
                        String[] l_strMaxDateSplit = l_strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        String[] l_strMinDateSplit = l_strMinDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int l_nCurrentMonth = Convert.ToInt32(l_strMaxDateSplit[1]);
                        this.m_nCurrentMonth = l_nCurrentMonth;
                        int l_nCurrentYear = Convert.ToInt32(l_strMaxDateSplit[2]);
                        int l_nMinMonth = Convert.ToInt32(l_strMinDateSplit[1]);
                        int l_nMinYear = Convert.ToInt32(l_strMinDateSplit[2]);

                        //get the appropriate quarter of the current month.

                        //if last updated month is JAN, FEB, or MAR (1,2,3), Display Q1
                        if ((l_nCurrentMonth >= 1) && (l_nCurrentMonth <= 3))
                            l_nCurrentMonth = 0;
                        //if last updated month is APR, MAY, or JUN (4,5,6), Display Q2
                        else if ((l_nCurrentMonth >= 4) && (l_nCurrentMonth <= 6))
                            l_nCurrentMonth = 1;
                        //if last updated month is JUL, AUG, or SEP (7,8,9), Display Q3
                        else if ((l_nCurrentMonth >= 7) && (l_nCurrentMonth <= 9))
                            l_nCurrentMonth = 2;
                        //if last updated month is OCT, NOV, or DEC (10,11,12), Display Q4
                        else if ((l_nCurrentMonth >= 10) && (l_nCurrentMonth <= 12))
                            l_nCurrentMonth = 3;

                        // The quarter index 0–3 picks the entry from m_objArrayListMonthNames. For
                        // example, month 8 becomes 2 and selects the third entry. A month outside
                        // 1–12 is used unchanged as the index.
                        m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nCurrentMonth]);
                        m_TPComboBoxYear.Items.Clear();
                        // The year list is built newest first, the same way as for the monthly
                        // reports.
                        for (int l_nYearCount = l_nCurrentYear; l_nYearCount >= l_nMinYear; l_nYearCount--)
                        {
                            m_TPComboBoxYear.Items.Add(l_nYearCount);
                        }
                        m_TPComboBoxYear.SelectedIndex = 0;

                        m_strCurrentMonth = m_TPComboBoxMonth.Text;
                        m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                        this.m_nCurrentYear = l_nCurrentYear;
                        // m_nCurrentMonth keeps the raw month number read above, not the quarter
                        // index.
                        this.m_nPreviousYear = m_nCurrentYear - 1;
                    }
                }

                // Yearly views need no financial year, so it is blanked even if a block above set
                // it. Either combo reading "Yearly" triggers this, including the GDP combo for
                // non-GDP reports.
                if (m_TPComboBoxReportMY.Text == "Yearly" || m_TPComboBoxReportGDP.Text == "Yearly")
                    m_strCurrentFinancialYear = "";

                // Runs last so the grids see the newly set month, year and financial-year fields.
                FillCPIandPPIGridViews();
            }
            catch (Exception l_ex)
            {
                // Any failure above is logged with the method name and message and is not
                // rethrown. In that case the grids are not refilled and the period fields may be
                // only partly updated.
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcess()", l_ex.Message, 3);
            }
        }

    }
}
