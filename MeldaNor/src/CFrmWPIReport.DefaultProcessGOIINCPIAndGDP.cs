/*
 * Loads several report views of this form from an info-feed request and manages its window chrome.
 * Each Default...On method builds a request for segment 38 with a pipe-delimited ASCII filter and
 * clears the shared m_objDataSet. It fills the data set through base.RaiseBaseEvent, then reads
 * the latest and earliest dates from one result table to set the month combo and a newest-first
 * year list before calling its grid-fill method. The GOI path also stores current and previous
 * month and financial-year strings in form fields. The rate-combo fillers load fixed label lists
 * and restore a saved choice from IndexCode, and the menu handlers toggle floating, title and
 * header state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Requests the data set for data-opted flag 4. When result table 3 has a row, it derives
        /// the month and financial-year selections from its sMaxDate and sFirstDate columns, then
        /// fills the GOI grids. Any error is logged under this method's name and swallowed, and
        /// FillGOIGridViews is then not reached. One example is a date string with fewer than three
        /// '-' parts.
        /// </summary>
        private void DefaultFormAndProcessOnGOI()
        {
            try
            {
                string l_strFilterString = "";
                int l_nDataOptedFlag = 2;
                int l_nFormId = 38; //for WPI
                short l_nTempInstType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.ECOIND_GOI);

                tagInfoFeedRequestStructure l_objReq = new tagInfoFeedRequestStructure();
                l_objReq.l_btUserId = null;
                l_objReq.l_btUserKey = null;
                l_objReq.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INFOMSG_ECO_REQ);
                l_nDataOptedFlag = 4;
                l_objReq.l_nSegmentId = l_nFormId;
                l_objReq.l_nInstrumentType = l_nTempInstType;
                // The filter is a single tag=value pair framed by pipes, such as "|<tag>=4|", and
                // is sent as ASCII bytes in l_btFilterCriteria.
                l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|'; 
                l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);
                
                // Reset before the request so no last-update time from a previous view survives.
                // Tag keeps a copy of the report title, which the title menu handler reads back
                // when the title is turned on.
                m_strLastUpdateTime = "";
                if (this.IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;
                // Cleared first so tables from an earlier request do not mix with the new result;
                // RaiseBaseEvent fills this same data set by reference.
                m_objDataSet.Clear();
                base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);

                // Table index 3 carries the date range for this request. Without it, the month and
                // year fields keep their previous values, but the grids are still filled.
                if (m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count > 0)
                {
                    int l_nMaxYear = 0;
                    string l_sMaxDate = m_objDataSet.Tables[3].Rows[0]["sMaxDate"].ToString();
                    string l_sFirstDate = m_objDataSet.Tables[3].Rows[0]["sFirstDate"].ToString();

                    // Dates are split on '-' and parts 1 and 2 are read as month and year, so a
                    // value like 15-06-2012 gives month 6 and year 2012.
                    string[] l_strMaxDateArray = l_sMaxDate.Split(new char[] { '-' },StringSplitOptions.RemoveEmptyEntries);
                    string[] l_strFirstDateArray = l_sFirstDate.Split(new char[] { '-' },StringSplitOptions.RemoveEmptyEntries);

                    int l_nMaxMonth = Convert.ToInt32(l_strMaxDateArray[1]);
                    m_nCurrentMonth = l_nMaxMonth;
                    int l_nMaxYear1 = Convert.ToInt32(l_strMaxDateArray[2]);
                    int l_nMinMonth = Convert.ToInt32(l_strFirstDateArray[1]);
                    int l_nMinYear1 = Convert.ToInt32(l_strFirstDateArray[2]);
                    // The month name list is zero-based, so month 6 is looked up at index 5.
                    m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nMaxMonth - 1]);
                   
                    // Picks an exclusive lower bound for the year loop from the earliest date, so
                    // the list reaches back to the April-to-March year that holds the first date.
                    // First date May 2010 with latest June 2012 gives bound 2009 and years 2012,
                    // 2011, 2010. A first date of February 2010 gives bound 2008 and adds 2009.
                    if (l_nMaxMonth > 3 && l_nMinMonth > 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 1;
                    }
                    else if (l_nMaxMonth > 3 && l_nMinMonth <= 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 2;
                    }
                    else if (l_nMaxMonth <= 3 && l_nMinMonth > 3)
                    {
                        l_nMaxYear = l_nMinYear1;
                    }
                    else if (l_nMaxMonth <= 3 && l_nMinMonth <= 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Counts down from the latest year to just above the bound. Latest February
                    // 2013 with first May 2010 gives bound 2010 and loop years 2013, 2012, 2011,
                    // labelled "2012-13", "2011-12", "2010-11".
                    for (int l_nLopTemp = l_nMaxYear1; l_nLopTemp > l_nMaxYear; l_nLopTemp--)
                    {
                        // The label form depends only on the latest month. From April on, the loop
                        // year starts the pair (2012 gives "2012-13"); in January to March it ends
                        // it (2013 gives "2012-13"). Substring(2, 2) takes the last two digits of
                        // a four-digit year.
                        if (l_nMaxMonth >= 4 && l_nMaxMonth <= 12)
                        {
                            int l_nTempIntegerYear = l_nLopTemp + 1;
                            string l_sTempYear = l_nTempIntegerYear.ToString();
                            string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                            m_TPComboBoxYear.Items.Add(l_nLopTemp.ToString() + "-" + l_sTempSubYear);
                        }
                        else
                        {
                            int l_nTempIntegerYear = l_nLopTemp - 1;
                            string l_sTempYear = l_nLopTemp.ToString();
                            string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                            m_TPComboBoxYear.Items.Add(l_nTempIntegerYear.ToString() + "-" + l_sTempSubYear);
                        }
                    }
                    // Index 0 is the newest financial year, since the loop counts down.
                    m_TPComboBoxYear.SelectedIndex = 0;
                    m_strCurrentMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                    // January wraps to index 11 for the previous month name; other months use
                    // index m_nCurrentMonth - 2, one before the current month's index.
                    if (m_nCurrentMonth == 1)
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    else
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    // Prefixes the current month name with the literal "Apr-".
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;

                    // Reads back the selected label, for example "2012-13". Part 0 gives
                    // m_nCurrentYear 2012, so m_nPreviousYear is 2011 and
                    // m_strPreviousFinancialYear becomes "2011-12".
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    string[] l_strFinancialYearArray = m_strCurrentFinancialYear.Split(new char[] { '-' },StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(l_strFinancialYearArray[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" +
                    m_nCurrentYear.ToString().Substring(2, 2);
                }
                // Reached whether or not the date table was present.
                FillGOIGridViews();
                }
            catch (Exception p_objExcep)
            {
                // Only the exception message is logged; nothing is rethrown, so callers see no
                // failure.
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnGOI()",
                     p_objExcep.Message, (short)CErrorLog.ELogLevel.ERROR);
            }
        }
        /// <summary>
        /// Shows the area selector and requests data-opted flag 6 with an area code taken from the
        /// area combos, rearranging split containers and control positions to match. Labourwise
        /// sends code 0 and reads its dates from table 4, producing financial-year labels like the
        /// GOI path. The other mode sends 1, 2 or 3 for Combined(Rural-Urban), Rural or Urban, and
        /// lists plain calendar years from table 2. Then it fills the INCPI grids.
        /// </summary>
        private void DefaultFormAndProcessOnINCPI()
        {
            try
            {
                string l_strFilterString = "";
                int l_nDataOptedFlag = 2;
                int l_nAreawiseOpted = 0;
                // The area combo is shown on every call; its text decides both the layout and the
                // request below.
                m_TPComboBoxAreawise.Visible = true;
                int l_nFormId = 38;
                short l_nTempInstType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.ECOIND_GOI);

                tagInfoFeedRequestStructure l_objReq = new tagInfoFeedRequestStructure();
                l_objReq.l_btUserId = null;
                l_objReq.l_btUserKey = null;
                l_objReq.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INFOMSG_ECO_REQ);
                l_objReq.l_nSegmentId = l_nFormId;
                l_objReq.l_nInstrumentType = l_nTempInstType;
                l_nDataOptedFlag = 6;
                // Compared on exact combo text; any other value takes the area-type layout.
                if (m_TPComboBoxAreawise.Text == "Labourwise")
                {
                    // Shows the second panel of all three split containers and sets fixed splitter
                    // distances and control positions for the labour-wise layout.
                    m_SplitContainerCPIReport.Panel2Collapsed = false;
                    m_splitContainerCPIUpperPart.Panel2Collapsed = false;
                    m_splitContainerCPILowerPart.Panel2Collapsed = false;
                    m_SplitContainerCPIReport.SplitterDistance = 251;
                    m_splitContainerCPIUpperPart.SplitterDistance = 62;
                    m_splitContainerCPILowerPart.SplitterDistance = 152;
                    m_TPComboBoxAreawise.Location = new System.Drawing.Point(70, 1);
                    m_LabelYear.Location = new System.Drawing.Point(300, 6);
                    m_LabelMonth.Location = new System.Drawing.Point(160, 6);
                    m_TPComboBoxMonth.Location = new System.Drawing.Point(200, 1);
                    m_TPComboBoxYear.Location = new System.Drawing.Point(330, 1);
                    m_btnApplyForGOI.Location = new System.Drawing.Point(430, 1);
                    l_nAreawiseOpted = 0;
                    // Two pipe-framed pairs, the segment flag and the area code, such as
                    // "|<tag>=6|<tag>=0|".
                    l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|' + Convert.ToString((int)WebServiceConstant.ECOINDTags.INFOMSG_AREAWISE_LABOURWISE) + "=" + Convert.ToString(l_nAreawiseOpted) + '|';
                    l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);

                    m_strLastUpdateTime = "";
                    if (this.IsTitleVisible)
                        this.Text = m_strReportTitle;
                    this.Tag = m_strReportTitle;
                    m_objDataSet.Clear();
                    base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);
                }
                else
                {
                    // Hides the second panels and shifts the controls right to make room for the
                    // area-type combo and its label.
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_splitContainerCPIUpperPart.Panel2Collapsed = true;
                    m_splitContainerCPILowerPart.Panel2Collapsed = true;
                    m_TPComboBoxAreawiseType.Visible = true;
                    m_TPLabelAreawise.Location = new System.Drawing.Point(16, 6);
                    m_TPLabelAreawiseType.Location = new System.Drawing.Point(165, 6);
                    m_TPComboBoxAreawise.Location = new System.Drawing.Point(80, 1);
                    m_TPComboBoxAreawiseType.Location = new System.Drawing.Point(220, 1);
                    m_LabelYear.Location = new System.Drawing.Point(490, 6);
                    m_LabelMonth.Location = new System.Drawing.Point(360, 6);
                    m_TPComboBoxMonth.Location = new System.Drawing.Point(400, 1);
                    m_TPComboBoxYear.Location = new System.Drawing.Point(530, 1);
                    m_btnApplyForGOI.Location = new System.Drawing.Point(620, 1);
                    // If the area-type text matches none of the three labels, no request is sent,
                    // and m_objDataSet keeps its earlier contents, which the date logic below then
                    // reads.
                    if (m_TPComboBoxAreawiseType.Text == "Combined(Rural-Urban)")
                    {
                        l_nAreawiseOpted = 1;
                        l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|' + Convert.ToString((int)WebServiceConstant.ECOINDTags.INFOMSG_AREAWISE_LABOURWISE) + "=" + Convert.ToString(l_nAreawiseOpted) + '|';
                        l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);

                        m_strLastUpdateTime = "";
                        if (this.IsTitleVisible)
                            this.Text = m_strReportTitle;
                        this.Tag = m_strReportTitle;
                        m_objDataSet.Clear();
                        base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);
                    }
                    else if (m_TPComboBoxAreawiseType.Text == "Rural")
                    {
                        l_nAreawiseOpted = 2;
                        l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|' + Convert.ToString((int)WebServiceConstant.ECOINDTags.INFOMSG_AREAWISE_LABOURWISE) + "=" + Convert.ToString(l_nAreawiseOpted) + '|';
                        l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);

                        m_strLastUpdateTime = "";
                        if (this.IsTitleVisible)
                            this.Text = m_strReportTitle;
                        this.Tag = m_strReportTitle;
                        m_objDataSet.Clear();
                        base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);
                    }
                    else if (m_TPComboBoxAreawiseType.Text == "Urban")
                    {
                        l_nAreawiseOpted = 3;
                        l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|' + Convert.ToString((int)WebServiceConstant.ECOINDTags.INFOMSG_AREAWISE_LABOURWISE) + "=" + Convert.ToString(l_nAreawiseOpted) + '|';
                        l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);

                        m_strLastUpdateTime = "";
                        if (this.IsTitleVisible)
                            this.Text = m_strReportTitle;
                        this.Tag = m_strReportTitle;
                        m_objDataSet.Clear();
                        base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);
                    }
                }

                // The same combo text decides which result table holds the date range: table 4 for
                // Labourwise, table 2 otherwise.
                if (m_TPComboBoxAreawise.Text == "Labourwise")
                {
                    if (m_objDataSet.Tables.Count > 4 && m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                        int l_nMaxYear = 0;
                        string l_sMaxDate = m_objDataSet.Tables[4].Rows[0]["sMaxDate"].ToString();
                        string l_sFirstDate = m_objDataSet.Tables[4].Rows[0]["sFirstDate"].ToString();
                        string[] l_strMaxDateArray = l_sMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] l_strFirstDateArray = l_sFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                        int l_nMaxMonth = Convert.ToInt32(l_strMaxDateArray[1]);
                        m_nCurrentMonth = l_nMaxMonth;
                        int l_nMaxYear1 = Convert.ToInt32(l_strMaxDateArray[2]);
                        int l_nMinMonth = Convert.ToInt32(l_strFirstDateArray[1]);
                        int l_nMinYear1 = Convert.ToInt32(l_strFirstDateArray[2]);

                        m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nMaxMonth - 1]);

                        // Same lower-bound rule and label format as the GOI path. The current and
                        // previous month and year fields are not updated here.
                        if (l_nMaxMonth > 3 && l_nMinMonth > 3)
                        {
                            l_nMaxYear = l_nMinYear1 - 1;
                        }
                        else if (l_nMaxMonth > 3 && l_nMinMonth <= 3)
                        {
                            l_nMaxYear = l_nMinYear1 - 2;
                        }
                        else if (l_nMaxMonth <= 3 && l_nMinMonth > 3)
                        {
                            l_nMaxYear = l_nMinYear1;
                        }
                        else if (l_nMaxMonth <= 3 && l_nMinMonth <= 3)
                        {
                            l_nMaxYear = l_nMinYear1 - 1;
                        }
                        m_TPComboBoxYear.Items.Clear();

                        for (int l_nLopTemp = l_nMaxYear1; l_nLopTemp > l_nMaxYear; l_nLopTemp--)
                        {
                            if (l_nMaxMonth >= 4 && l_nMaxMonth <= 12)
                            {
                                int l_nTempIntegerYear = l_nLopTemp + 1;
                                string l_sTempYear = l_nTempIntegerYear.ToString();
                                string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                                m_TPComboBoxYear.Items.Add(l_nLopTemp.ToString() + "-" + l_sTempSubYear);
                            }
                            else
                            {
                                int l_nTempIntegerYear = l_nLopTemp - 1;
                                string l_sTempYear = l_nLopTemp.ToString();
                                string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                                m_TPComboBoxYear.Items.Add(l_nTempIntegerYear.ToString() + "-" + l_sTempSubYear);
                            }
                        }
                        m_TPComboBoxYear.SelectedIndex = 0;
                    }
                }
                else
                {
                    // For the area-type mode, the date range comes from table 2, and the year list
                    // holds calendar years rather than financial-year pairs.
                    if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        int l_nMaxYear = 0;
                        string l_sMaxDate = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                        string l_sFirstDate = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();
                        string[] l_strMaxDateArray = l_sMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] l_strFirstDateArray = l_sFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                        int l_nMaxMonth = Convert.ToInt32(l_strMaxDateArray[1]);
                        m_nCurrentMonth = l_nMaxMonth;
                        int l_nMaxYear1 = Convert.ToInt32(l_strMaxDateArray[2]);
                        int l_nMinMonth = Convert.ToInt32(l_strFirstDateArray[1]);
                        int l_nMinYear1 = Convert.ToInt32(l_strFirstDateArray[2]);

                        m_TPComboBoxMonth.Text = Convert.ToString(m_objArrayListMonthNames[l_nMaxMonth - 1]);

                        m_TPComboBoxYear.Items.Clear();

                        // Lists years from the latest down to the earliest inclusive, added as
                        // ints. Dates spanning 2010 to 2013 give 2013, 2012, 2011, 2010.
                        for (int l_nLopTemp = l_nMaxYear1; l_nLopTemp >= l_nMinYear1; l_nLopTemp--)
                        {
                            m_TPComboBoxYear.Items.Add(l_nLopTemp);
                        }
                        m_TPComboBoxYear.SelectedIndex = 0;
                    }
                }
                // Reached even when no date table came back or no request was sent.
                FillINCPIGridViews();
            }
            catch (Exception p_objExcep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnINCPI()",
                     p_objExcep.Message, (short)CErrorLog.ELogLevel.ERROR);
            }
        }
        /// <summary>
        /// Requests data-opted flag 3 and builds the financial-year list from table 3's date range
        /// with the same rule as the GOI path. Unlike the GOI path, the month combo is set from a
        /// release value in table 2 instead of a month name. The current and previous month and
        /// year fields are left as they were. Then it fills the GDP grids.
        /// </summary>
        private void DefaultFormAndProcessOnGDP()
        {
            try
            {
                string l_strFilterString = "";
                int l_nDataOptedFlag = 2;
                int l_nFormId = 38; //for WPI
                short l_nTempInstType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.ECOIND_GOI);

                tagInfoFeedRequestStructure l_objReq = new tagInfoFeedRequestStructure();
                l_objReq.l_btUserId = null;
                l_objReq.l_btUserKey = null;
                l_objReq.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INFOMSG_ECO_REQ);
                l_objReq.l_nSegmentId = l_nFormId;
                l_objReq.l_nInstrumentType = l_nTempInstType;
                l_nDataOptedFlag = 3;
                l_strFilterString = Convert.ToString('|') + Convert.ToString((int)WebServiceConstant.ECOINDTags.ECOIND_SEGMENTID) + "=" + Convert.ToString(l_nDataOptedFlag) + '|';
                l_objReq.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterString);

                m_strLastUpdateTime = "";
                if (this.IsTitleVisible)
                    this.Text = m_strReportTitle;
                this.Tag = m_strReportTitle;
                m_objDataSet.Clear();
                base.RaiseBaseEvent(this, l_objReq, ref m_objDataSet);

                // Only table 3's presence and rows are checked here; table 2 is read further down
                // for the release value.
                if (m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count > 0)
                {
                    string l_sMaxMonth = "";
                    int l_nMaxYear = 0;
                    string l_sMaxDate = m_objDataSet.Tables[3].Rows[0]["sMaxDate"].ToString();
                    string l_sFirstDate = m_objDataSet.Tables[3].Rows[0]["sFirstDate"].ToString();

                    string[] l_strMaxDateArray = l_sMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] l_strFirstDateArray = l_sFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    int l_nMaxMonth = Convert.ToInt32(l_strMaxDateArray[1]);
                    m_nCurrentMonth = l_nMaxMonth;
                    int l_nMaxYear1 = Convert.ToInt32(l_strMaxDateArray[2]);
                    int l_nMinMonth = Convert.ToInt32(l_strFirstDateArray[1]);
                    int l_nMinYear1 = Convert.ToInt32(l_strFirstDateArray[2]);

                    // The month combo gets the first seven characters of nReleaseQQDate from table
                    // 2's first row when that column exists and is non-empty, and an empty string
                    // otherwise. A shorter non-empty value throws and is logged, and the grid fill
                    // is then skipped.
                    if (m_objDataSet.Tables[2].Columns.Contains("nReleaseQQDate"))
                    {
                        if (Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseQQDate"]) != "")
                        {
                            l_sMaxMonth = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseQQDate"]).Substring(0, 7);
                        }
                    }
                    m_TPComboBoxMonth.Text = l_sMaxMonth;

                    if (l_nMaxMonth > 3 && l_nMinMonth > 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 1;
                    }
                    else if (l_nMaxMonth > 3 && l_nMinMonth <= 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 2;
                    }
                    else if (l_nMaxMonth <= 3 && l_nMinMonth > 3)
                    {
                        l_nMaxYear = l_nMinYear1;
                    }
                    else if (l_nMaxMonth <= 3 && l_nMinMonth <= 3)
                    {
                        l_nMaxYear = l_nMinYear1 - 1;
                    }

                    m_TPComboBoxYear.Items.Clear();

                    // Same exclusive-bound countdown as the GOI path. Latest June 2012 with first
                    // May 2010 gives "2012-13", "2011-12", "2010-11".
                    for (int l_nLopTemp = l_nMaxYear1; l_nLopTemp > l_nMaxYear; l_nLopTemp--)
                    {
                        if (l_nMaxMonth >= 4 && l_nMaxMonth <= 12)
                        {
                            int l_nTempIntegerYear = l_nLopTemp + 1;
                            string l_sTempYear = l_nTempIntegerYear.ToString();
                            string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                            m_TPComboBoxYear.Items.Add(l_nLopTemp.ToString() + "-" + l_sTempSubYear);
                        }
                        else
                        {
                            int l_nTempIntegerYear = l_nLopTemp - 1;
                            string l_sTempYear = l_nLopTemp.ToString();
                            string l_sTempSubYear = l_sTempYear.Substring(2, 2);
                            m_TPComboBoxYear.Items.Add(l_nTempIntegerYear.ToString() + "-" + l_sTempSubYear);
                        }
                    }
                    // Selects the newest financial year, which is first in the list.
                    m_TPComboBoxYear.SelectedIndex = 0;
                }
                // Reached whether or not table 3 had a date row.
                FillGDPGridViews();
            }
            catch (Exception p_objExcep)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnGDP()",
                     p_objExcep.Message, (short)CErrorLog.ELogLevel.ERROR);
            }
        }
        /// <summary>
        /// Loads a fixed list of 13 rate labels into the first rate combo and selects one. A fresh
        /// open takes the first sorted item; a workspace load takes the label mapped from
        /// IndexCode.
        /// </summary>
        private void FillCurrencyRateComboBox()
        {
            try
            {
                m_TPComboBoxRBICurrencyRates.Items.Clear();
                m_TPComboBoxRBICurrencyRates.Items.Add("Policy Rate-Bank Rate");
                m_TPComboBoxRBICurrencyRates.Items.Add("Policy Rate-Repo Rate");
                m_TPComboBoxRBICurrencyRates.Items.Add("Policy Rate-Reverse Repo Rate");
                m_TPComboBoxRBICurrencyRates.Items.Add("Reserve Ratio-CRR");
                m_TPComboBoxRBICurrencyRates.Items.Add("Reserve Ratio-SLR");
                m_TPComboBoxRBICurrencyRates.Items.Add("Foreign Exchange Reserves");
                m_TPComboBoxRBICurrencyRates.Items.Add("Reserve Money");
                m_TPComboBoxRBICurrencyRates.Items.Add("Broad Money Stock (M3)");
                m_TPComboBoxRBICurrencyRates.Items.Add("SCB Credit, Deposits & Investments");
                m_TPComboBoxRBICurrencyRates.Items.Add("LAF Repo & Reverse Repo");
                m_TPComboBoxRBICurrencyRates.Items.Add("External Commercial Borrowings");
                m_TPComboBoxRBICurrencyRates.Items.Add("REER & NEER – 6 Currency based");
                m_TPComboBoxRBICurrencyRates.Items.Add("REER & NEER – 36 Currency based");
                // Sorted reorders the items alphabetically, so index 0 below is "Broad Money Stock
                // (M3)", not the first label added.
                m_TPComboBoxRBICurrencyRates.Sorted = true;
                // CheckWorkSpaceLoad chooses between the default first item and restoring the
                // saved IndexCode.
                if (!this.CheckWorkSpaceLoad)
                    m_TPComboBoxRBICurrencyRates.SelectedIndex = 0;
                else
                {
                    // Selection is by text, so sorting does not disturb the mapping. IndexCode 1
                    // to 13 follows the order the labels were added, and any other value falls
                    // back to the bank-rate label. The text must match an item exactly, including
                    // the dash character in the REER labels.
                    switch (this.IndexCode)
                    {
                        case 1: m_TPComboBoxRBICurrencyRates.Text = "Policy Rate-Bank Rate";
                            break;
                        case 2: m_TPComboBoxRBICurrencyRates.Text = "Policy Rate-Repo Rate";
                            break;
                        case 3: m_TPComboBoxRBICurrencyRates.Text = "Policy Rate-Reverse Repo Rate";
                            break;
                        case 4: m_TPComboBoxRBICurrencyRates.Text = "Reserve Ratio-CRR";
                            break;
                        case 5: m_TPComboBoxRBICurrencyRates.Text = "Reserve Ratio-SLR";
                            break;
                        case 6: m_TPComboBoxRBICurrencyRates.Text = "Foreign Exchange Reserves";
                            break;
                        case 7: m_TPComboBoxRBICurrencyRates.Text = "Reserve Money";
                            break;
                        case 8: m_TPComboBoxRBICurrencyRates.Text = "Broad Money Stock (M3)";
                            break;
                        case 9: m_TPComboBoxRBICurrencyRates.Text = "SCB Credit, Deposits & Investments";
                            break;
                        case 10: m_TPComboBoxRBICurrencyRates.Text = "LAF Repo & Reverse Repo";
                            break;
                        case 11: m_TPComboBoxRBICurrencyRates.Text = "External Commercial Borrowings";
                            break;
                        case 12: m_TPComboBoxRBICurrencyRates.Text = "REER & NEER – 6 Currency based";
                            break;
                        case 13: m_TPComboBoxRBICurrencyRates.Text = "REER & NEER – 36 Currency based";
                            break;
                        default:
                            m_TPComboBoxRBICurrencyRates.Text = "Policy Rate-Bank Rate";
                            break;
                    }
                }
            }
            catch (Exception p_objExcep)
            {
                CErrorLog.WriteLog(m_strFormName, "FillCurrencyRateComboBox()",
                    p_objExcep.Message, (short)CErrorLog.ELogLevel.ERROR);
            }
        }
        /// <summary>
        /// Same list, sorting and IndexCode mapping as FillCurrencyRateComboBox, applied to the
        /// second rate combo. Both read the same IndexCode, so a workspace load selects the same
        /// label in each.
        /// </summary>
        private void FillCurrencyRateComboBox1()
        {
            try
            {
                m_TPComboBoxRBICurrencyRates1.Items.Clear();
                m_TPComboBoxRBICurrencyRates1.Items.Add("Policy Rate-Bank Rate");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Policy Rate-Repo Rate");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Policy Rate-Reverse Repo Rate");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Reserve Ratio-CRR");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Reserve Ratio-SLR");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Foreign Exchange Reserves");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Reserve Money");
                m_TPComboBoxRBICurrencyRates1.Items.Add("Broad Money Stock (M3)");
                m_TPComboBoxRBICurrencyRates1.Items.Add("SCB Credit, Deposits & Investments");
                m_TPComboBoxRBICurrencyRates1.Items.Add("LAF Repo & Reverse Repo");
                m_TPComboBoxRBICurrencyRates1.Items.Add("External Commercial Borrowings");
                m_TPComboBoxRBICurrencyRates1.Items.Add("REER & NEER – 6 Currency based");
                m_TPComboBoxRBICurrencyRates1.Items.Add("REER & NEER – 36 Currency based");
                m_TPComboBoxRBICurrencyRates1.Sorted = true;
                if (!this.CheckWorkSpaceLoad)
                    m_TPComboBoxRBICurrencyRates1.SelectedIndex = 0;
                else
                {
                    switch (this.IndexCode)
                    {
                        case 1: m_TPComboBoxRBICurrencyRates1.Text = "Policy Rate-Bank Rate";
                            break;
                        case 2: m_TPComboBoxRBICurrencyRates1.Text = "Policy Rate-Repo Rate";
                            break;
                        case 3: m_TPComboBoxRBICurrencyRates1.Text = "Policy Rate-Reverse Repo Rate";
                            break;
                        case 4: m_TPComboBoxRBICurrencyRates1.Text = "Reserve Ratio-CRR";
                            break;
                        case 5: m_TPComboBoxRBICurrencyRates1.Text = "Reserve Ratio-SLR";
                            break;
                        case 6: m_TPComboBoxRBICurrencyRates1.Text = "Foreign Exchange Reserves";
                            break;
                        case 7: m_TPComboBoxRBICurrencyRates1.Text = "Reserve Money";
                            break;
                        case 8: m_TPComboBoxRBICurrencyRates1.Text = "Broad Money Stock (M3)";
                            break;
                        case 9: m_TPComboBoxRBICurrencyRates1.Text = "SCB Credit, Deposits & Investments";
                            break;
                        case 10: m_TPComboBoxRBICurrencyRates1.Text = "LAF Repo & Reverse Repo";
                            break;
                        case 11: m_TPComboBoxRBICurrencyRates1.Text = "External Commercial Borrowings";
                            break;
                        case 12: m_TPComboBoxRBICurrencyRates1.Text = "REER & NEER – 6 Currency based";
                            break;
                        case 13: m_TPComboBoxRBICurrencyRates1.Text = "REER & NEER – 36 Currency based";
                            break;
                        default:
                            m_TPComboBoxRBICurrencyRates1.Text = "Policy Rate-Bank Rate";
                            break;
                    }
                }
            }
            catch (Exception p_objExcep)
            {
                CErrorLog.WriteLog(m_strFormName, "FillCurrencyRateComboBox1()",
                    p_objExcep.Message, (short)CErrorLog.ELogLevel.ERROR);
            }
        }
        /// <summary>
        /// Floats or re-docks the window when the Float menu item is toggled, and records the mode
        /// in m_bIsFloatWindow.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                // The docked position is saved before detaching from the MDI parent, so unchecking
                // can put the window back there.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                this.FloatChildWindow(true);
            }
            else
            {
                // Restores the position saved when the item was last checked, before
                // FloatChildWindow(false) runs.
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                this.FloatChildWindow(false);
            }
            // Both flags are set to true in either branch, whichever way the item was toggled.
            m_bAutoIndustryOutputCellPaintTDLI = true;
            m_bAutoIndustryOutputCellPaintNSA = true;
        }
        /// <summary>
        /// Shows or hides the title text and control box, and records the choice in
        /// m_bIsTitileVisible. The checked branch reads Tag, which the Default...On methods set to
        /// m_strReportTitle, so Tag must hold a value before the item is checked.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The window is resized to m_objWindowTitleSize in both branches.
            this.Size = m_objWindowTitleSize;
        }
        /// <summary>
        /// Shows or hides both header panels together and records the choice in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_PanelIIPHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_PanelIIPHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
    }
}
