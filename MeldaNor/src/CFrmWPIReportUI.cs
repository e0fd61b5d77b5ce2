/*
 * Builds and loads parts of the economic-indicator report form: the FDI report's column layouts,
 * its data request and grid fill, and the sub-type selectors of the WPI and IIP reports. For FDI,
 * DefaultFormAndProcessForFDI sends one request through RaiseBaseEvent into the shared
 * m_objDataSet, fills the year combo from table 2, then calls FillFDIYearlyGridViews, which reads
 * tables 0 to 3 for grids, timestamp and footnotes. ReadFDIColumnProfile describes each FDI grid's
 * columns and records the slot each one lands in. The WPI and IIP combo fillers pick a starting
 * entry from the Range or MonthYear values, and the two selection handlers reset the date state,
 * arrange controls, apply a column profile and, for the report types they handle, send a new
 * request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using MsgCode = TickerPlant_UI.WebServiceConstant.MsgCode;

namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        //FDI report - START
        private void ReadFDIColumnProfile(string f_strReportType,
                                             string f_strDataGridName,
                                             ref CUIColumnInfo f_objColumnInfoFDI)
        {
            // The caller's reference is replaced with a new profile before anything is filled, so
            // a grid name matching neither FDI grid returns an empty profile whose selected-column
            // count is not set here.
            f_objColumnInfoFDI = new CUIColumnInfo();
            int nIndex;
            // Three columns for the TDLI grid. Each column is filled at slot nIndex and that slot
            // is then recorded in m_objColumnPos, so other code can find a column by meaning
            // rather than by a fixed index; nIndex ends at the column count.
            if (f_strDataGridName == m_dgvGridViewTDLI.Name)
            {
                nIndex = 0;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sFinYear");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1553;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Financial Year(Apr-Mar)");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 140;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_SFINYEAR = nIndex;
                nIndex++;

                // The source name nCurrentIndexValue is shown here as Including Advances with id
                // 1554, while the NSA grid shows the same name as Total FDI with id 1559.
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nCurrentIndexValue");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1554;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Including Advances(US $ Mln)");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 180;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NINCLUDING_ADVANCES = nIndex;
                nIndex++;

                // The YOY percent column lands at slot 2 in this grid but at slot 6 in the NSA
                // grid, which is why its position is stored in
                // TERMINAL_COLUMN_NNPERCENT_CHANGE_YOY rather than assumed.
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChangeYOY");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1560;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 130;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NNPERCENT_CHANGE_YOY = nIndex;
                nIndex++;

                // nIndex is 3 here, the number of columns described above.
                f_objColumnInfoFDI.ColumnProperites.m_nNoOfSelectedColumns = nIndex;
            }
            else if (f_strDataGridName == m_dgvGridViewNSA.Name)
            {
                // Seven columns for the NSA grid, built the same way; the first repeats the TDLI
                // grid's financial-year column with id 1553 and width 140.
                nIndex = 0;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sFinYear");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1553;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Financial Year(Apr-Mar)");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 140;

                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_SFINYEAR = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPreviousIndexValue");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1555;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("RBI-auto/FIBP Acquisition Route");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 170;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NRBI_AUTO_FIBP_ACQUISITION_ROUTE = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWeekAgoValue");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1556;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Unincorporated Bodies Share Capital@");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 210;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NNUNINCORPORATED_BODIES_SHARE_CAPITAL = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedNetChange");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1557;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Reinvested Earnings^^");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 130;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NREINVESTED_EARNINGS = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedPercentChange");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1558;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Other Capital^^");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 130;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NOTHER_CAPITAL = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nCurrentIndexValue");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1559;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Total FDI");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 100;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NTOTAL_FDI = nIndex;
                nIndex++;

                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChangeYOY");
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nColoumnId = 1560;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfoFDI.m_objColumnAttr[nIndex].m_nWidth = 100;
                f_objColumnInfoFDI.m_objColumnPos.TERMINAL_COLUMN_NNPERCENT_CHANGE_YOY = nIndex;
                nIndex++;

                // nIndex is 7 here.
                f_objColumnInfoFDI.ColumnProperites.m_nNoOfSelectedColumns = nIndex;
            }
        }

        /// <summary>
        /// Sends the FDI history request, refreshes the title and labels, rebuilds the year combo
        /// from the returned date range and then fills both FDI grids; any exception inside the try
        /// is logged under this method's name and ends the load.
        /// </summary>
        private void DefaultFormAndProcessForFDI()
        {

            string strMessageReq = "";
            short nCount = 0;
            short nSegmentId = (short)CCommonConstants.InfoFeedECOINDInstrumentTypes.SEGMENT_ID;
            short nInstrumentType = (short)CCommonConstants.InfoFeedECOINDInstrumentTypes.FDI;

            tagInfoFeedRequestStructure clLocalStructInfoFeedRequestMsg;
            clLocalStructInfoFeedRequestMsg = new tagInfoFeedRequestStructure();
            clLocalStructInfoFeedRequestMsg.l_btUserId = null;
            clLocalStructInfoFeedRequestMsg.l_btUserKey = null;
            // The request carries no user id or key and asks for the financial-year history chart
            // message for the FDI instrument within the economic-indicator segment.
            clLocalStructInfoFeedRequestMsg.l_nMsgCode = (short)MsgCode.MIN_INDEX_CPI_FINANCIAL_YEAR_HISTORY_CHART;
            clLocalStructInfoFeedRequestMsg.l_nSegmentId = nSegmentId;
            clLocalStructInfoFeedRequestMsg.l_nInstrumentType = nInstrumentType;
            nCount = 14;
            // The filter is a pipe-delimited tag=value pair: with nCount 14 the string is
            // |1093=14|, encoded as ASCII bytes on the next line.
            strMessageReq = Convert.ToString('|') + Convert.ToString(1093) + "=" + (nCount) + '|';
            clLocalStructInfoFeedRequestMsg.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strMessageReq);
            // The request is built before the try, so only failures from here on are caught and
            // logged.
            try
            {
                // The last update time is cleared so that a response without a post timestamp
                // leaves no stale LUT from an earlier load.
                m_strLastUpdateTime = "";
                if (IsTitleVisible == true)
                {
                    this.Text = m_strReportTitle;
                }
                else
                {
                    //do nothing
                }
                this.Tag = m_strReportTitle;
                // The shared dataset is emptied of rows first so RaiseBaseEvent fills it with only
                // this response; FillFDIYearlyGridViews then reads it by table index.
                m_objDataSet.Clear();
                RaiseBaseEvent(this, clLocalStructInfoFeedRequestMsg, ref m_objDataSet);

                m_LabelNotSeasonallyAdjusted.Text = "FDI, Financial Year Wise as per International Best Practices";
                m_RichTextBoxCPIFootNotes.Text = "";
                m_LabelCPITopNotes.Text = "FDI, Financial Year Wise Equity Inflows";
                m_LabelSeasonallyAdjusted.Text = "";

                // Table 2 holds the date range; both the table and at least one row must exist
                // before row 0 is read.
                if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0)
                {
                    string strMaxDate = m_objDataSet.Tables[2].Rows[0]["sMaxDate"].ToString();
                    string strFirstDate = m_objDataSet.Tables[2].Rows[0]["sFirstDate"].ToString();
                    string[] arrMaxDate = strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] arrFirstDate = strFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Dates are split on '-' and the third part is taken as the year, so
                    // 01-Apr-2024 gives 2024; a value with fewer than three parts throws, is
                    // logged, and leaves the grids unfilled.
                    int nLastYear = Convert.ToInt32(arrMaxDate[2]);
                    int nFirstYear = Convert.ToInt32(arrFirstDate[2]);

                    m_TPComboBoxYear.Items.Clear();
                    // Years are listed newest first, each as the previous year plus the last two
                    // digits of the year: nYear 2024 gives 2023-24. Substring(2, 2) needs at least
                    // four characters in the year text.
                    for (int nYear = nLastYear; nYear >= nFirstYear; nYear--)
                    {
                        int nPreviousYear = nYear - 1;
                        string strYear = nYear.ToString();
                        m_TPComboBoxYear.Items.Add(nPreviousYear.ToString() + "-" + strYear.Substring(2, 2));
                    }
                    // Index 0 selects the newest year; if nFirstYear is above nLastYear the list
                    // is empty, this assignment throws, and FillFDIYearlyGridViews is skipped.
                    m_TPComboBoxYear.SelectedIndex = 0;
                }
                // Runs even when table 2 is absent or empty, in which case the year combo keeps
                // whatever items it already had.
                FillFDIYearlyGridViews();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessForFDI()", ex.Message, (short)LogLevel.ERR);
            }
        }

        /// <summary>
        /// Fills the FDI labels, footnotes, title and grids from m_objDataSet as left by
        /// DefaultFormAndProcessForFDI: tables 0 and 1 feed the TDLI and NSA grids, table 2
        /// supplies the post timestamp and table 3 the footnotes.
        /// </summary>
        private void FillFDIYearlyGridViews()
        {
            try
            {
                m_strLastUpdateTime = "";
                string strFootNotes = "";

                // Labels are reset first, so the Reported On text and the -(#NR#) suffix added
                // below are rebuilt from the current tables rather than appended to the text of an
                // earlier fill.
                m_LabelNotSeasonallyAdjusted.Text = "FDI, Financial Year Wise as per International Best Practices";
                m_RichTextBoxCPIFootNotes.Text = "";
                m_LabelCPITopNotes.Text = "FDI, Financial Year Wise Equity Inflows";
                m_LabelSeasonallyAdjusted.Text = "";

                //To show Footnotes
                strFootNotes = "(#NR#) : Data Yet To Be Released.\nSource : Department of Industrial Policy & Promotion & Ministry of Commerce & Industry\n";
                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        // A DBNull value is not null, but Convert.ToString turns it into an empty
                        // string, so the second test skips it and only a non-empty footnote is
                        // appended after the fixed lines.
                        if (m_objDataSet.Tables[3].Rows[0]["sFootNotes"] != null && Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFootNotes"]) != "")
                        {
                            strFootNotes += Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFootNotes"]);
                        }
                    }
                }
                // The same footnote text is kept in both fields and shown in the footnote box.
                m_strFooterText = strFootNotes;
                m_strECOINDReportsFootNotes = strFootNotes;
                m_RichTextBoxCPIFootNotes.Text = strFootNotes;

                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        // The column check avoids an exception when table 2 has no nPostTimeStamp
                        // column; in that case the label and title keep the values set above and
                        // the LUT stays empty.
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                // The label shows only the date, e.g. 05-Jan-2024, while the LUT
                                // on the next line keeps the full month name and time with an IST
                                // suffix, e.g. 05-January-2024 14:30 IST.
                                m_LabelCPITopNotes.Text = "FDI, Financial Year Wise Equity Inflows                                    Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                                if (IsTitleVisible == true)
                                {
                                    this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                                // Tag receives the LUT title even when the title bar is hidden.
                                this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                }

                // Tables 0 and 1 are both indexed below, so more than one table is required; with
                // a single table neither the -(#NR#) marks nor the grids are set.
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        // An empty table 0 replaces the top label outright, dropping any Reported
                        // On date set above.
                        m_LabelCPITopNotes.Text = "FDI, Financial Year Wise Equity Inflows-(#NR#)";
                    }
                    if (m_objDataSet.Tables[1].Rows.Count == 0)
                    {
                        m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + "-(#NR#)";
                    }
                }

                // IMP NOTE : Please dont change below order of string as it is using in Template
                m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                // These copies are taken after the -(#NR#) suffix is applied, so the template gets
                // the marked text; for FDI the first header is empty because the seasonally
                // adjusted label was cleared.
                m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // A grid is bound only when its table has rows; an empty table leaves that
                        // grid's current DataSource in place. m_bDataFlag is cleared once either
                        // grid is bound, while the selection handlers set it back to true.
                        m_bDataFlag = false;
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                    }
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        m_bDataFlag = false;
                        m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFDIYearlyGridViews()", ex.Message, (short)LogLevel.ERR);
            }
        }
        //FDI report - END

        private void FillTypeforWPIComboBox()
        {
            try
            {
                // Two base-year choices; index 0, 2011-12, is the default.
                m_TPComboBoxTypeforWPI.Items.Clear();
                m_TPComboBoxTypeforWPI.Items.Add("2011-12");
                m_TPComboBoxTypeforWPI.Items.Add("2004-05");
                // For WPI - Extra condition is added because sometimes '~' getting passed when different report opened up and opens up this report through Intersection 
                if (Range != "" && Range != null && Range != "~")
                {
                    // The Range value New maps to the 2004-05 entry; any other usable value is set
                    // as the combo text as given.
                    if (Range == "New")
                    {
                        m_TPComboBoxTypeforWPI.Text = "2004-05";
                    }
                    else 
                    {
                        m_TPComboBoxTypeforWPI.Text = Range;
                    }
                }
                else
                {
                    // With Range empty, null or ~, the first entry, 2011-12, is selected.
                    m_TPComboBoxTypeforWPI.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillTypeforWPIComboBox()", ex.Message, (short)LogLevel.ERR);
            }
        }

        /// <summary>
        /// Handles a change of WPI base year: arranges the month and year controls for the Monthly
        /// or Yearly report, applies the column profile, clears any chosen date, updates the title
        /// and sends a new request, then records the base year and period in m_stFilterCriteria.
        /// </summary>
        private void m_TPComboBoxTypeforWPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bDataFlag is raised and the check list replaced with a new empty one before
                // the new request, so nothing from the previous selection stays in that list.
                m_bDataFlag = true;
                m_ArrayListCheck = new ArrayList();

                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    // For WPI - New Monthly Settings START
                    m_LabelSelectDateForWPI.Visible = false;
                    // Both WPI layouts hide the date picker row and use the month and year combos
                    // instead.
                    m_TPTextBoxSelectDateForWPI.Visible = false;
                    m_TPBtnSelectDateForWPI.Visible = false;

                    // The monthly layout widens the year panel to 235 so it fits the month combo,
                    // then moves the Apply panel so that Apply stands 4 px right of it, as 723 did at
                    // design scale. The yearly layout below narrows the panel to 117 and does the same (605).
                    m_PanelYearComboforWPI.Size = new Size(235, 26);
                    // The Size set on the line above must come first because this position is
                    // computed from the panel's new Right edge. Subtracting m_BtnApply.Left
                    // positions the button rather than its panel: with the year panel at Left 10
                    // and the button at 6 inside its panel, the panel goes to 10 + 235 + 4 - 6 =
                    // 243.
                    m_PanelApplyForWPI.Location = new Point(m_PanelYearComboforWPI.Right + 4 - m_BtnApply.Left, 2);
                    // Inside the 235-wide panel the month label and combo take the left part, and
                    // the year label and combo start at 120.
                    m_LabelMonthForWPI.Location = new Point(2, 8);
                    m_TPComboBoxMonthForWPI.Location = new Point(45, 3);
                    m_labelSelectYearforWPI.Location = new Point(120, 8);
                    m_TPComboBoxSelectYearforWPI.Location = new Point(155, 3);

                    //Show Month&Year Combo & Hide Date Control
                    m_PanelYearComboforWPI.Visible = true;
                    m_LabelMonthForWPI.Visible = true;                        
                    m_TPComboBoxMonthForWPI.Visible = true;                  

                    // BringToFront raises the year panel to the top of its parent's z-order so
                    // overlapping controls do not cover it.
                    m_PanelYearComboforWPI.BringToFront();
                }
                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    m_LabelSelectDateForWPI.Visible = false;
                    m_TPTextBoxSelectDateForWPI.Visible = false;
                    m_TPBtnSelectDateForWPI.Visible = false;

                    // The panel is narrowed before the Apply position is computed below, since
                    // that position relies on the new Right edge.
                    m_PanelYearComboforWPI.Size = new Size(117, 26);

                    //Reset Month Combo visibility
                    m_LabelMonthForWPI.Visible = false;
                    m_TPComboBoxMonthForWPI.Visible = false;                  

                    // With the month controls hidden, the year label and combo move to the panel's
                    // left edge.
                    m_labelSelectYearforWPI.Location = new Point(2, 8);
                    m_TPComboBoxSelectYearforWPI.Location = new Point(37, 3);
                    m_PanelApplyForWPI.Location = new Point(m_PanelYearComboforWPI.Right + 4 - m_BtnApply.Left, 2);

                    m_PanelYearComboforWPI.Visible = true;
                    m_PanelYearComboforWPI.BringToFront();
                }
                // For WPI - New Monthly Setting END

                if (CheckWorkSpaceLoad == false)
                {
                    // While CheckWorkSpaceLoad is true the profile is not re-read, so the one
                    // already held in m_objColumnInfoDefault is applied. The Monthly and Yearly
                    // reports both read and apply the Monthly settings for m_dgvGridView.
                    ReadECOINDUISettings("Wholesale Price Index (WPI) - Monthly", m_dgvGridView.Name, ref m_objColumnInfoDefault);
                }
                m_strSubReport = m_TPComboBoxTypeforWPI.Text;
                UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault,
                                              "Wholesale Price Index (WPI) - Monthly", m_dgvGridView.Name);

                // The selected date, its text box and the previous date are all cleared, so no
                // date picked under the old base year remains in these fields or on screen.
                m_strSelectedDate = "";
                m_TPTextBoxSelectDateForWPI.Text = "";
                m_strPreviousSelectedDate = "";

                if (IsTitleVisible == true)
                {
                    this.Text = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")";
                }
                this.Tag = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")";

                 // The request is sent before m_stFilterCriteria is updated below; for a report
                 // type other than the two WPI ones the layout is untouched, the request still
                 // goes out, and m_strMonthYear keeps its old value.
                 FormAndProcessRequest();                

                m_stFilterCriteria.m_strRange = m_TPComboBoxTypeforWPI.Text;
                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    m_stFilterCriteria.m_strMonthYear = "Monthly";
                }
                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    m_stFilterCriteria.m_strMonthYear = "Yearly";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxTypeforWPI_SelectedIndexChanged()", ex.Message, (short)LogLevel.ERR);
            }
        }

        /// <summary>
        /// Fills the IIP period combo with Monthly and Yearly and selects the MonthYear value when
        /// it is set and not ~, otherwise Monthly.
        /// </summary>
        private void FillTypeforIIPComboBox()       // For India's Index of Industrial Production(IIP)
        {
            try
            {
                m_TPComboBoxTypeForIIP.Items.Clear();
                m_TPComboBoxTypeForIIP.Items.Add("Monthly");
                m_TPComboBoxTypeForIIP.Items.Add("Yearly");
                if (MonthYear != "" && MonthYear != null && MonthYear !="~")
                {
                    // MonthYear is set as the combo text as given.
                    m_TPComboBoxTypeForIIP.Text = MonthYear;
                }
                else
                {
                    m_TPComboBoxTypeForIIP.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillTypeforIIPComboBox()", ex.Message, (short)LogLevel.ERR);
            }
        }

        /// <summary>
        /// Handles a switch between Monthly and Yearly for the IIP and IIP Core Industry Output
        /// reports: resets the date and check state, hides both panels, updates title and filter,
        /// then per report and period shows the panels, refills or clears the month combo, applies
        /// a Default or Multi column profile and loads data.
        /// </summary>
        private void m_TPComboBoxTypeForIIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_bDataFlag = true;
                m_ArrayListCheck = new ArrayList();
                m_strPreviousSelectedDate = "";       
                m_strSelectedDate = "";
                // Both panels start hidden and are shown again only by a Monthly branch, so Yearly
                // and any other report type leave them hidden.
                m_PanelUpperPart.Visible = false;
                m_PanelLowerPart.Visible = false;

                if (IsTitleVisible == true)
                {
                    this.Text = m_strReportTitle + " - " + m_TPComboBoxTypeForIIP.Text;
                }
                this.Tag = m_strReportTitle + " - " + m_TPComboBoxTypeForIIP.Text;
                m_strSubReport = m_TPComboBoxTypeForIIP.Text;
                m_strSubReportType = m_TPComboBoxTypeForIIP.Text;
                // The period text goes into the title, both sub-report fields and the filter
                // before any data is loaded below.
                m_stFilterCriteria.m_strMonthYear = m_TPComboBoxTypeForIIP.Text;

                // Only these two report types load data; for any other type the handler ends after
                // resetting state and hiding the panels.
                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                {
                    // Monthly uses the CPI first grid with the Default profile and refills the
                    // month combo; any other text is handled as Yearly.
                    if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                    {
                        m_PanelUpperPart.Visible = true;
                        m_PanelLowerPart.Visible = true;
                        m_LabelSeasonallyAdjusted.Text = "Two Digit Level Indices (NIC-1987)";
                        m_LabelNotSeasonallyAdjusted.Text = "USE-BASED INDEX";                    
                        m_TPComboBoxMonthForIIP.Enabled = true;
                        FillMonthForIIPComboBox();

                        if (CheckWorkSpaceLoad == false)
                        {
                            // As in the WPI handler, the profile is re-read only when no workspace
                            // is loading.
                            ReadECOINDUISettings("India's Index of Industrial Production(IIP)", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultINCPI,
                                                       "India's Index of Industrial Production(IIP)", m_dgvCPIFirstGridView.Name);
                    }
                    else
                    {
                        // Yearly has no month choice, so the month combo is emptied and disabled,
                        // and the Multi profile is applied to the TDLI grid.
                        m_TPComboBoxMonthForIIP.Items.Clear();
                        m_TPComboBoxMonthForIIP.Enabled = false;
                        if (CheckWorkSpaceLoad == false)
                        {
                            ReadECOINDUISettings("India's Index of Industrial Production(IIP)", m_dgvGridViewTDLI.Name, ref m_objColumnInfoMulti);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti,
                                                       "India's Index of Industrial Production(IIP)", m_dgvGridViewTDLI.Name);
                    }
                    // The IIP report loads through DefaultFormAndProcessOnIIP, while the core
                    // industry branch below calls FormAndProcessRequest directly.
                    DefaultFormAndProcessOnIIP();
                    
                }
                else if (m_strReportType == "IIP Core Industry Output")
                {
                    // The index combo is emptied and disabled for both periods of the core
                    // industry report.
                    m_TPIndexCombo.Items.Clear();
                    m_TPIndexCombo.Enabled = false;
                    if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                    {
                        m_PanelUpperPart.Visible = true;
                        m_PanelLowerPart.Visible = true;
                        m_TPComboBoxMonthForIIP.Enabled = true;
                        FillMonthForIIPComboBox();

                        if (CheckWorkSpaceLoad == false)
                        {
                            ReadECOINDUISettings("IIP Core Industry Output", m_dgvCPIFirstGridView.Name, ref m_objColumnInfoDefaultINCPI);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultINCPI,
                                                       "IIP Core Industry Output", m_dgvCPIFirstGridView.Name);
                    }                    
                    else
                    {
                        // Hides again the panels already hidden at the top of the handler.
                        m_PanelUpperPart.Visible = false;
                        m_PanelLowerPart.Visible = false;
                        if (CheckWorkSpaceLoad == false)
                        {
                            ReadECOINDUISettings("IIP Core Industry Output", m_dgvGridViewTDLI.Name, ref m_objColumnInfoMulti);
                        }
                        UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti,
                                                       "IIP Core Industry Output", m_dgvGridViewTDLI.Name);
                        // Here the month combo is cleared after the Multi profile is applied, the
                        // reverse of the order in the IIP branch.
                        m_TPComboBoxMonthForIIP.Items.Clear();
                        m_TPComboBoxMonthForIIP.Enabled = false;
                    }                    
                    FormAndProcessRequest();
                }                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxTypeForIIP_SelectedIndexChanged()", ex.Message, (short)LogLevel.ERR);
            }
        }
    }
}
