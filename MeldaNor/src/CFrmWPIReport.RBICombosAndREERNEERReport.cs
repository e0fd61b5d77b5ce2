/*
 * Builds the month, year and report-type choices for the Reserve Bank of India reports on this
 * form, and sends report requests when those choices change or when Apply is clicked. Choosing a
 * report in the currency-rates combo sets filter codes, arranges the header panels and either
 * calls a report routine or refills the month combo. For the two REER & NEER reports, refilling
 * the month combo triggers its SelectedIndexChanged handler, which loads column profiles and calls
 * DefaultFormAndProcessOnRBIREERAndNEERReport. That method builds a pipe-delimited criteria
 * string, fills m_objDataSet through RaiseBaseEvent, rebuilds the financial-year combo from the
 * returned date range and then fills the matching grids. The handlers share m_strCurrencyRateRBI,
 * m_strSubReport, m_stFilterCriteria and m_objDataSet, so the report choice must be stored before
 * the month combo fires.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
//Added for Event Handling
using TickerPlant_UI;
using TickerPlant_Common;
using System.Timers;

using System.Data;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Binds m_ComboBoxRBIMonth to a fresh twelve-row table that shows short month names and
        /// uses zero-padded two-digit strings as values, then preselects the month in nMaxMonth of
        /// the first row of m_objDataSet's first table. It always returns 0.
        /// </summary>
        short FillRBIMonthCombo()
        {
            DataSet MonthDataSet = new DataSet();
            System.Data.DataTable MonthlisDataTable = new System.Data.DataTable();
            DataColumn MonthNameDataColumn = new DataColumn("sMonthName");
            DataColumn MonthValueDataColumn = new DataColumn("nMonthValue");
            MonthlisDataTable.Columns.AddRange(new DataColumn[] { MonthNameDataColumn, MonthValueDataColumn });

            DataRow MonthdataRow;
            MonthdataRow = MonthlisDataTable.NewRow();
            // Values are strings such as "01", so SelectedValue only matches an nMaxMonth that
            // converts to the same two-digit text.
            MonthdataRow["nMonthValue"] = "01";
            MonthdataRow["sMonthName"] = "Jan";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "02";
            MonthdataRow["sMonthName"] = "Feb";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "03";
            MonthdataRow["sMonthName"] = "Mar";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "04";
            MonthdataRow["sMonthName"] = "Apr";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "05";
            MonthdataRow["sMonthName"] = "May";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "06";
            MonthdataRow["sMonthName"] = "Jun";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "07";
            MonthdataRow["sMonthName"] = "Jul";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "08";
            MonthdataRow["sMonthName"] = "Aug";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "09";
            MonthdataRow["sMonthName"] = "Sep";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "10";
            MonthdataRow["sMonthName"] = "Oct";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "11";
            MonthdataRow["sMonthName"] = "Nov";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthdataRow = MonthlisDataTable.NewRow();
            MonthdataRow["nMonthValue"] = "12";
            MonthdataRow["sMonthName"] = "Dec";
            MonthlisDataTable.Rows.Add(MonthdataRow);

            MonthDataSet.Tables.Add(MonthlisDataTable);

            // DisplayMember and ValueMember are set before DataSource so the combo binds straight
            // to the named columns.
            m_ComboBoxRBIMonth.DisplayMember = "sMonthName";
            m_ComboBoxRBIMonth.ValueMember = "nMonthValue";
            m_ComboBoxRBIMonth.DataSource = MonthDataSet.Tables[0];

            String sMaxMonth;
            // If m_objDataSet has no tables or no nMaxMonth column, the combo keeps its default
            // selection; a table with that column but no rows would throw on Rows[0].
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_objDataSet.Tables[0].Columns.Contains("nMaxMonth") == true)
                {
                    sMaxMonth = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nMaxMonth"]);
                    m_ComboBoxRBIMonth.SelectedValue = sMaxMonth;
                }
            }

            return 0;
        }
        /// <summary>
        /// Refills m_ComboBoxRBIYear with every year from nMinYear to nMaxYear of the first row of
        /// m_objDataSet's first table, newest first, and shows the newest. It always returns 0.
        /// </summary>
        short FillRBIYearCombo()
        {
            m_ComboBoxRBIYear.Items.Clear();
            Int32 iMaxYear = 0;
            Int32 iMinYear = 0;
            if (m_objDataSet.Tables.Count > 0)
            {
                // The test passes when either column exists, but both columns are then read from
                // Rows[0].
                if (m_objDataSet.Tables[0].Columns.Contains("nMaxYear") == true || m_objDataSet.Tables[0].Columns.Contains("nMinYear") == true)
                {
                    iMaxYear = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nMaxYear"]);
                    iMinYear = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nMinYear"]);

                    // Each year is inserted at index 0, so the list ends newest first: min 2019
                    // and max 2021 give 2021, 2020, 2019. If max is below min, nothing is added
                    // but the text is still set to max.
                    for(int i=iMinYear; i<=iMaxYear; i++)
                    {
                        m_ComboBoxRBIYear.Items.Insert(0, i);
                    }
                     m_ComboBoxRBIYear.Text= Convert.ToString(iMaxYear);
                }
            }

            return 0;
        }
        /// <summary>
        /// Reacts to a new choice in the RBI report combo. It mirrors the choice into
        /// m_TPComboBoxRBICurrencyRates, sets the filter index code and header layout, and then
        /// starts the matching report or refills the month combo.
        /// </summary>
        void m_TPComboBoxRBICurrencyRates1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the same text again leaves the report as it is, so no request is sent twice
            // for one choice.
            if (m_strCurrencyRateRBI == m_TPComboBoxRBICurrencyRates1.Text)
            {
                return;
            }
            else
            {
                // The stored name is the key that m_BtnRBIECBApply_Click,
                // m_ComboBoxRBIMonth_SelectedIndexChanged and
                // DefaultFormAndProcessOnRBIREERAndNEERReport switch on, and the switch below
                // reads the mirrored combo text.
                m_strCurrencyRateRBI = m_TPComboBoxRBICurrencyRates1.Text;
                m_TPComboBoxRBICurrencyRates.Text = m_strCurrencyRateRBI;
                // The second splitter panel is shown for every choice; the REER & NEER grid fill
                // also sets it.
                m_SplitContainerCPIReport.Panel2Collapsed = false;
                if (m_strCurrencyRateRBI == "External Commercial Borrowings")
                {
                    m_LabelRBIMonth.Text = "Month :";

                    m_LabelCPITopNotes.Text = "";
                    m_bShowDefault  = false; //Show this 
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();

                    m_PanelBody2.BringToFront(); //Showing Report
                    m_PanelBody.SendToBack(); //Hide Menu

                    // Index code 11 goes into the shared filter criteria before
                    // ProcessRBIECBReport runs.
                    m_stFilterCriteria.m_nIndexCode = 11;

                    m_LabelWPITopNotes.Text = "ECB Header";
                    m_strRBITopNote = "ECB Header";
                    ProcessRBIECBReport();
                }
                else if (m_strCurrencyRateRBI == "REER & NEER – 6 Currency based")
                {
                    // For both REER & NEER reports the month combo holds Monthly or Yearly instead
                    // of months, so its label reads Type.
                    m_LabelRBIMonth.Text = " Type :";
                    //Initializing For New Report
                    m_stFilterCriteria.m_nIndexCode = 12;
                    // Refilling the month combo sets its SelectedIndex or Text, which fires
                    // m_ComboBoxRBIMonth_SelectedIndexChanged and sends the request; the index
                    // code must be set before this call.
                    FillREERAndNEERMonthCombo();
                }
                else if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based")
                {
                    m_LabelRBIMonth.Text = " Type :";
                    //Initializing For New Report
                    m_stFilterCriteria.m_nIndexCode = 13;
                    FillREERAndNEERMonthCombo();
                }
                else
                {
                    //Added For REER & NEER Header
                    m_PanelRBIMonthYearHeader.Visible = false;
                    // Every other choice uses the date-range header, so the month/year panel is
                    // hidden and paging controls are turned off.
                    m_PanelRBIMonthYearHeader.SendToBack();

                    m_PanelHeaderGOI.Visible = true;
                    m_PanelHeaderGOI.BringToFront();
                    m_PanelRBIHeader.Visible = true;
                    m_PanelRBIHeader.BringToFront();
                    m_btnPreviousPage.Visible = false;
                    m_btnNextPage.Visible = false;
                    m_TPTextBoxCurrentPage.Visible = false;
                    m_LabelCurrentPage.Visible=false;
                    m_btnGo.Visible = false;
                    // Saved RBI column settings are only read when no workspace is loading, so
                    // column settings restored from a workspace are not replaced.
                    if (CheckWorkSpaceLoad == false)
                    {
                        ReadECOINDUISettings("Reserve Bank of India(RBI)", m_dgvGridView.Name, ref m_objColumnInfoDefaultRBI);
                    }
                    UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridView.Name);
                    //Added For REER & NEER Header

                    m_LabelFrom.Text = "From";
                    m_LabelRBICurrencyRates.Text = "Select : ";
                    m_LabelTo.Visible = true;
                    m_TPTextBoxToDate.Visible = true;
                    m_TPBtnToDate.Visible = true;
                    // Fixed pixel positions lay the selector, From/To date boxes and their buttons
                    // along the header; the Apply button ends up at x = 452 because its last
                    // assignment wins.
                    m_TPComboBoxRBICurrencyRates.Location = new Point(44, 3);
                    m_LabelFrom.Location = new Point(228, 8);
                    m_TPTextBoxFromDate.Location = new Point(260, 3);
                    m_TPBtnFromDate.Location = new Point(324, 5);
                    m_btnApplyForRBI.Location = new Point(506, 2);
                    m_LabelTo.Location = new Point(346, 8);
                    m_TPTextBoxToDate.Location = new Point(366, 3);
                    m_TPBtnToDate.Location = new Point(430, 5);
                    m_btnApplyForRBI.Location = new Point(452, 2);
                    // Clearing both date boxes and the stored from/to dates makes the next request
                    // use no user date range.
                    m_bDataFlag = true;
                    m_TPTextBoxFromDate.Text = "";
                    m_TPTextBoxToDate.Text = "";

                    m_strSelectedToDate = "";
                    m_strSelectedFromDate = "";

                    // The five policy-rate and ratio reports each set the same number as index
                    // code and op code, set the top note and go through FormAndProcessRequest. The
                    // other reports set m_bShowChartLinkInRBIReport and call their own routines.
                    switch (m_TPComboBoxRBICurrencyRates.Text)
                    {
                        case "Policy Rate-Bank Rate":
                            m_stFilterCriteria.m_nIndexCode = 1;
                            m_nRBICurrencyRateOpCode = 1;
                            m_LabelWPITopNotes.Text = "RBI's Bank Rate";
                            m_strRBITopNote = "RBI's Bank Rate";
                            FormAndProcessRequest();
                            break;
                        case "Reserve Ratio-CRR":
                            m_stFilterCriteria.m_nIndexCode = 4;
                            m_nRBICurrencyRateOpCode = 4;
                            m_LabelWPITopNotes.Text = "RBI's Cash Reserve Ratio";
                            m_strRBITopNote = "RBI's Cash Reserve Ratio";
                            FormAndProcessRequest();
                            break;
                        case "Policy Rate-Repo Rate":
                            m_stFilterCriteria.m_nIndexCode = 2;
                            m_nRBICurrencyRateOpCode = 2;
                            m_LabelWPITopNotes.Text = "RBI's Repo Rate";
                            m_strRBITopNote = "RBI's Repo Rate";
                            FormAndProcessRequest();
                            break;
                        case "Policy Rate-Reverse Repo Rate":
                            m_stFilterCriteria.m_nIndexCode = 3;
                            m_nRBICurrencyRateOpCode = 3;
                            m_LabelWPITopNotes.Text = "RBI's Reverse Repo Rate";
                            m_strRBITopNote = "RBI's Reverse Repo Rate";
                            FormAndProcessRequest();
                            break;
                        case "Reserve Ratio-SLR":
                            m_stFilterCriteria.m_nIndexCode = 5;
                            m_nRBICurrencyRateOpCode = 5;
                            m_LabelWPITopNotes.Text = "RBI's Statutory Liquidity Ratio";
                            m_strRBITopNote = "RBI's Statutory Liquidity Ratio";
                            FormAndProcessRequest();
                            break;
                        case "Foreign Exchange Reserves":
                            m_bShowChartLinkInRBIReport = true;
                            ProcessRBIIFXRReport();
                            break;
                        case "Reserve Money":
                            m_bShowChartLinkInRBIReport = true;
                            ProcessRBIIRMCSReport();
                            break;
                        case "Broad Money Stock (M3)":
                            m_bShowChartLinkInRBIReport = true;
                            ProcessRBIIBMSM3Report();
                            break;
                        case "SCB Credit, Deposits & Investments":
                            m_bShowChartLinkInRBIReport = true;
                            ProcessRBIISCBCReport();
                            break;
                        case "LAF Repo & Reverse Repo":
                            m_bShowChartLinkInRBIReport = true;
                            ProcessRBILAFRRRARReport();
                            break;
                        case "External Commercial Borrowings"://For Month & Year
                            m_PanelRBIMonthYearHeader.Visible = true;
                            m_PanelRBIMonthYearHeader.BringToFront();
                            m_stFilterCriteria.m_nIndexCode = 11;
                            m_LabelWPITopNotes.Text = "ECB Header";
                            m_strRBITopNote = "ECB Header";
                            ProcessRBIECBReport();
                            break;
                      
                    }
                }
            }
        }
        /// <summary>
        /// Sends the request for the current month/year choice. For External Commercial Borrowings
        /// it calls FormAndProcessRequest directly; for the REER &amp; NEER reports it first turns
        /// the selected financial year into a request date.
        /// </summary>
        void m_BtnRBIECBApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToString(m_TPComboBoxRBICurrencyRates1.Text) == "External Commercial Borrowings")
                {
                    string sMonth = Convert.ToString(m_ComboBoxRBIMonth.SelectedValue);
                    string sYear = Convert.ToString(m_ComboBoxRBIYear.Text);

                    FormAndProcessRequest();
                }

                //REER & NEER - 6 AND 36 Currency
                else if (m_strCurrencyRateRBI == "REER & NEER – 6 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 36 Currency based")
                {
                    // An empty year combo sends no REER & NEER request.
                    if (m_ComboBoxRBIYear.Text.Trim() != "")
                    {
                        m_strCurrentFinancialYear = m_ComboBoxRBIYear.Text;
                        string strYear = m_strCurrentFinancialYear;
                        // The year text looks like "2023-24", and the part before the dash is the
                        // start year: "2023-24" gives m_nCurrentYear 2023 and m_strRequestDate
                        // "01-Apr-2023". A year text that does not start with digits throws, and
                        // the catch below logs it.
                        string[] strYearArr = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        m_nCurrentYear = System.Convert.ToInt32(strYearArr[0]);
                        m_strRequestDate = "01-Apr-" + m_nCurrentYear.ToString();
                        m_strSelectedDate = m_strRequestDate;

                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnRBIECBApply_Click()", ex.Message, (short)emErrorType.RUN_TIME_ERROR);
            }
        }
        /// <summary>
        /// Replaces the month combo's bound list with the two items Monthly and Yearly and selects
        /// one. That selection fires m_ComboBoxRBIMonth_SelectedIndexChanged, which starts the REER
        /// &amp; NEER request.
        /// </summary>
        void FillREERAndNEERMonthCombo()
        {
            //Fill Month Combo Dynamically
            try
            {
                // DataSource must be cleared first, because Items cannot be changed while the
                // combo is bound to the month table.
                m_ComboBoxRBIMonth.DataSource = null;
                m_ComboBoxRBIMonth.Items.Clear();
                m_ComboBoxRBIMonth.Items.Add("Monthly");
                m_ComboBoxRBIMonth.Items.Add("Yearly");
                // Outside a workspace load the combo always starts on Monthly; during a load,
                // base.MonthYear picks Monthly or Yearly, and empty, null, "~" or any other value
                // falls back to Monthly.
                if (CheckWorkSpaceLoad == false)
                {
                    m_ComboBoxRBIMonth.SelectedIndex = 0;
                }
                else
                {
                    if (base.MonthYear != "" && base.MonthYear != null && base.MonthYear != "~") //DATA LINK CHANGES
                    {
                        if (base.MonthYear == "Monthly")//DATA LINK CHANGES
                        {
                            m_ComboBoxRBIMonth.Text = "Monthly";
                        }
                        else if (base.MonthYear == "Yearly")//DATA LINK CHANGES
                        {
                            m_ComboBoxRBIMonth.Text = "Yearly";
                        }
                        else
                        {
                            m_ComboBoxRBIMonth.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_ComboBoxRBIMonth.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillREERAndNEERMonthCombo()", ex.Message, (short)emErrorType.RUN_TIME_ERROR);
            }
        }
        /// <summary>
        /// Runs when the Monthly/Yearly type changes under the RBI report. For the 6-currency and
        /// 36-currency REER &amp; NEER reports it stores the type, shows the report panel, loads
        /// column profiles and calls DefaultFormAndProcessOnRBIREERAndNEERReport.
        /// </summary>
        void m_ComboBoxRBIMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            //REER & NEER - 6 Currency
            if (m_strReportType == "Reserve Bank of India(RBI)")
            {
                
                if (m_strCurrencyRateRBI == "REER & NEER – 6 Currency based")
                {
                    // The type goes into both this form's m_strSubReport and the static
                    // frmUIBase.m_strSubReportType, so every frmUIBase instance sees the latest
                    // choice.
                    m_strSubReport = m_ComboBoxRBIMonth.Text;
                    TickerPlant_UI.frmUIBase.m_strSubReportType = m_ComboBoxRBIMonth.Text;
                    m_LabelCPITopNotes.Text = "";
                    m_bShowDefault = false; //Show this 
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();

                    m_PanelBody2.BringToFront(); //Showing Report
                    m_PanelBody.SendToBack(); //Hide Menu

                    // Copying the type into m_stFilterCriteria.m_strMonthYear keeps the chosen
                    // type in the shared filter criteria.
                    m_stFilterCriteria.m_strMonthYear = m_strSubReport;

                    // Default column profiles are rebuilt only outside a workspace load; during a
                    // load the profile already in m_objColumnInfoDefaultRBI is applied to the TDLI
                    // grid unchanged.
                    if (CheckWorkSpaceLoad == false)
                    {
                        ReturnDefaultProfileForAllRBISubReports("REER & NEER – 6 Currency based", ref m_objColumnInfoDefaultRBI);
                    }
                    UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridViewTDLI.Name);
                    DefaultFormAndProcessOnRBIREERAndNEERReport();
                }
                //REER & NEER - 36 Currency
                else if (m_strCurrencyRateRBI == "REER & NEER – 36 Currency based")
                {
                    m_strSubReport = m_ComboBoxRBIMonth.Text;
                    TickerPlant_UI.frmUIBase.m_strSubReportType = m_ComboBoxRBIMonth.Text;
                   m_LabelCPITopNotes.Text = "";
                    m_bShowDefault = false; //Show this 
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();

                    m_PanelBody2.BringToFront(); //Showing Report
                    m_PanelBody.SendToBack(); //Hide Menu

                    m_stFilterCriteria.m_strMonthYear = m_strSubReport;

                    // The 36-currency monthly view fills two grids, so it also loads a profile
                    // into m_objColumnInfoMulti for the NSA grid; the yearly view fills only the
                    // TDLI grid. Any other text sends no request.
                    if (m_strSubReport == "Monthly")
                    {
                    if (CheckWorkSpaceLoad == false)
                    {
                            ReturnDefaultProfileForAllRBISubReports("REER & NEER – 36 Currency based", ref m_objColumnInfoDefaultRBI);
                            ReturnDefaultProfileForAllRBISubReports("REER & NEER – 36 Currency based", ref m_objColumnInfoMulti);
                    }
                    UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridViewTDLI.Name);
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoMulti, "Reserve Bank of India(RBI)", m_dgvGridViewNSA.Name);
                    DefaultFormAndProcessOnRBIREERAndNEERReport();
                }
                    else if (m_strSubReport == "Yearly")
                    {
                        if (CheckWorkSpaceLoad == false)
                        {
                            ReturnDefaultProfileForAllRBISubReports("REER & NEER – 36 Currency based", ref m_objColumnInfoDefaultRBI);
                        }
                        UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridViewTDLI.Name);
                        DefaultFormAndProcessOnRBIREERAndNEERReport();
                    }

                    
                }
            }
        }
      
        /// <summary>
        /// Requests the REER &amp; NEER report chosen by m_strCurrencyRateRBI and m_strSubReport,
        /// refills m_objDataSet with the reply and rebuilds the financial-year combo from the
        /// returned first and latest dates. Then it calls the grid-fill method for that report and
        /// type.
        /// </summary>
        void DefaultFormAndProcessOnRBIREERAndNEERReport()
        {
            try
            {
                String SessionCrit = "";

                int nInstrumentType = System.Convert.ToInt16((int)(CCommonConstants.InfoFeedECOINDInstrumentTypes.INSTRUMENT_REPORT));

                int nSegmentId = (int)CCommonConstants1.InfoFeedNSECommoditySegmentSegmentID.CO_MARKET_REPLICA_MARKET_SEGMENTID;
                // User id and key are left null, and message code, segment and instrument type say
                // that this is a report request.
                tagInfoFeedRequestStructure l_stInfoFeedRequest = new tagInfoFeedRequestStructure() { l_btUserId = null, l_btUserKey = null };

                // The value 5 is sent as the PERIODICITY criterion for every REER & NEER request.
                int nNoOfMonthsToPull = 5;

                l_stInfoFeedRequest.l_nMsgCode = Convert.ToInt16((int)CPortFolio.CInfoFeedRequests.REQUEST_ECONINDUI);

                l_stInfoFeedRequest.l_nSegmentId = nSegmentId;
                l_stInfoFeedRequest.l_nInstrumentType = nInstrumentType;

                //NoOfMonth To Pull
                nNoOfMonthsToPull = 5;

                // Each branch appends "|" + PERIODICITY id + "=5|" + REPORTID id + "=" + report id
                // + "|". Four report ids cover 6 or 36 currencies, each Monthly or Yearly; any
                // other type leaves SessionCrit empty.
                switch (m_strCurrencyRateRBI)
                {
                    //REER & NEER - 6 Currency
                    case "REER & NEER – 6 Currency based":
                        switch (m_strSubReport)
                        {
                            case "Yearly":
                                SessionCrit = SessionCrit + Convert.ToString('|') + Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.PERIODICITY) + "=" + nNoOfMonthsToPull + "|" +
                                                       Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.REPORTID) + "=" + (int)WebServiceConstant.ReportIdentifier.RBI_REER_AND_NEER_YEARLY_REPORT_REPORT + "|";
                                break;
                            case "Monthly":
                                SessionCrit = SessionCrit + Convert.ToString('|') + Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.PERIODICITY) + "=" + nNoOfMonthsToPull + "|" +
                                                        Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.REPORTID) + "=" + (int)WebServiceConstant.ReportIdentifier.RBI_REER_AND_NEER_MONTHLY_REPORT + "|";
                                break;
                            default:
                                break;
                        }
                        break;
                    //REER & NEER - 36 Currency
                    case "REER & NEER – 36 Currency based":
                        switch (m_strSubReport)
                        {
                            case "Yearly":
                                SessionCrit = SessionCrit + Convert.ToString('|') + Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.PERIODICITY) + "=" + nNoOfMonthsToPull + "|" +
                                                       Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.REPORTID) + "=" + (int)WebServiceConstant.ReportIdentifier.RBI_REER_AND_NEER_36_YEARLY_REPORT + "|";
                                break;
                            case "Monthly":
                                SessionCrit = SessionCrit + Convert.ToString('|') + Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.PERIODICITY) + "=" + nNoOfMonthsToPull + "|" +
                                                      Convert.ToString((int)CCommonConstants1.Filter_SessionCriteria.REPORTID) + "=" + (int)WebServiceConstant.ReportIdentifier.RBI_REER_AND_NEER_36_MONTHLY_REPORT + "|";
                                break;
                            default:
                                break;
                        }
                        break;
                }


                // The criteria string is sent as ASCII bytes, so it has to stay plain ASCII.
                l_stInfoFeedRequest.l_btFilterCriteria = System.Text.UTF8Encoding.ASCII.GetBytes(SessionCrit);
                //Clearing The LUT
                m_strLastUpdateTime = "";
                // The title and Tag are reset to the bare report title here; the grid-fill methods
                // add the LUT once the reply gives a timestamp.
                if (IsTitleVisible == true)
                {
                    this.Text = m_strReportTitle;
                }

                Tag = m_strReportTitle;

                // Clearing m_objDataSet first keeps rows from an earlier report out of the reply.
                m_objDataSet.Clear();

                // RaiseBaseEvent takes the request and fills m_objDataSet by reference; the table
                // positions read below depend on the report type.
                RaiseBaseEvent(this, l_stInfoFeedRequest, ref m_objDataSet);
                int nGetFinancialYearRange = 0;
                string strMaxDate = "";
                string strMinDate = "";

                if (m_objDataSet != null)
                {
                
                    // The date range comes from table 1 for every 6-currency reply and for the
                    // 36-currency yearly reply, and from table 4 for the 36-currency monthly
                    // reply. Both date fields come from the first row.
                    switch (m_strCurrencyRateRBI)
                    {
                        //REER & NEER - 36 Currency
                        case "REER & NEER – 36 Currency based":
                            switch (m_strSubReport)
                            {
                                case "Yearly":
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            strMaxDate = m_objDataSet.Tables[1].Rows[0]["sMaxDate"].ToString();//latest year for which data avail
                                            strMinDate = m_objDataSet.Tables[1].Rows[0]["sFirstDate"].ToString();//last year for which data avail
                                        }
                                    }
                                    break;
                                case "Monthly":
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        if (m_objDataSet.Tables[4].Rows.Count > 0)
                                        {
                                            strMaxDate = m_objDataSet.Tables[4].Rows[0]["sMaxDate"].ToString();//latest year for which data avail
                                            strMinDate = m_objDataSet.Tables[4].Rows[0]["sFirstDate"].ToString();//last year for which data avail
                                        }
                                    }  
                                    break;
                            }
                            break;
                        case "REER & NEER – 6 Currency based":
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    strMaxDate = m_objDataSet.Tables[1].Rows[0]["sMaxDate"].ToString();//latest year for which data avail
                                    strMinDate = m_objDataSet.Tables[1].Rows[0]["sFirstDate"].ToString();//last year for which data avail
                                }
                            }
                            break;

                    }
                    // If either date is missing, the year combo keeps its old items and
                    // m_strCurrentFinancialYear is not changed.
                    if (strMaxDate != "" && strMinDate != "")
                    {
                        // Dates are split on '-' and parts 1 and 2 are read as month and year, so
                        // the numeric dash form with month in the middle is required; other forms
                        // throw and are logged.
                        string[] strMaxDaresArr = strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] strMinDaresArr = strMinDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        int nMaxMonth = System.Convert.ToInt32(strMaxDaresArr[1]);//Latest Month
                        int nMaxYear = System.Convert.ToInt32(strMaxDaresArr[2]);//Latest Year
                      

                        int nMinMonth = System.Convert.ToInt32(strMinDaresArr[1]);//oldest Month
                        int nMinYear = System.Convert.ToInt32(strMinDaresArr[2]);//oldest Year
                       
                        // The lower bound is exclusive, and it moves one year earlier when the
                        // first date falls in January to March, because those months belong to the
                        // financial year that began the April before. Example: latest 08-2023 and
                        // first 05-2019 give bound 2018.
                        if (nMaxMonth>3 && nMinMonth>3)
                        {
                            nGetFinancialYearRange = nMinYear - 1;
                        }
                        else if (nMaxMonth > 3 && nMinMonth <= 3)
                        {
                            nGetFinancialYearRange = nMinYear - 2;
                        }
                        else if (nMaxMonth <= 3 && nMinMonth > 3)
                        {
                            nGetFinancialYearRange = nMinYear;
                        }
                        else if (nMaxMonth <= 3 && nMinMonth <= 3)
                        {
                            nGetFinancialYearRange = nMinYear - 1;
                        }

                        //if latest month is less than equal to three newFY starts from(latest year - 1)
                        m_ComboBoxRBIYear.Items.Clear();
                        // From latest 08-2023 and bound 2018 this adds "2023-24", "2022-23",
                        // "2021-22", "2020-21" and "2019-20", newest first.
                        for (int i = nMaxYear; i > nGetFinancialYearRange; i--)
                        {
                            // When the latest month is April or later, year i starts the financial
                            // year labelled i and (i+1)'s last two digits; otherwise i ends it.
                            // Latest 02-2024 gives "2023-24" first.
                            if (nMaxMonth >= 4 && nMaxMonth <= 12)
                            {
                                int nValue = i + 1;
                                String sValue = Convert.ToString(nValue);
                                // Substring(2, 2) takes the last two digits of a four-digit year,
                                // so 2024 becomes "24".
                                String sFinalValue = sValue.Substring(2, 2);
                                m_ComboBoxRBIYear.Items.Add(Convert.ToString(i) + "-" + sFinalValue);
                            }
                            else
                            {
                                int nValue = i - 1;
                                String sValue = Convert.ToString(i);
                                String sFinalValue = sValue.Substring(2, 2);
                                m_ComboBoxRBIYear.Items.Add(Convert.ToString(nValue) + "-" + sFinalValue);
                            }
                        }

                        // Selecting index 0 picks the newest financial year, and its text becomes
                        // m_strCurrentFinancialYear, which m_BtnRBIECBApply_Click later overwrites
                        // from the combo.
                        m_ComboBoxRBIYear.SelectedIndex = 0;

                        m_strCurrentFinancialYear = m_ComboBoxRBIYear.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "DefaultFormAndProcessOnRBIREERAndNEERReport()", ex.Message, (short)emErrorType.RUN_TIME_ERROR);
            }

            //For 6 Currency
            switch (m_strCurrencyRateRBI)
            {
                // The grid fill runs after the try/catch, so it also runs when the request or the
                // date handling threw, using whatever m_objDataSet then holds.
                case "REER & NEER – 6 Currency based":
                    switch (m_strSubReport)
                    {
                        case "Yearly":
                            FillRBIREERAndNEER6CurrencyYearlyReportGridViews();
                            break;
                        case "Monthly":
                            FillRBIREERAndNEER6CurrencyMonthlyReportGridViews();
                            break;
                    }
                    break;
                //REER & NEER - 36 Currency
                case "REER & NEER – 36 Currency based":
                    switch (m_strSubReport)
                    {
                        case "Yearly":
                            FillRBIREERAndNEER36CurrencyYearlyReportGridViews();
                            break;
                        case "Monthly":
                            FillRBIREERAndNEER36CurrencyMonthlyReportGridViews();
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Shows the 36-currency monthly REER &amp; NEER reply in two grids and sets headers,
        /// footnotes, title and LUT from it. It needs at least six tables: 0 trade-weight data, 1
        /// its description, 2 export-weight data, 3 its description, 4 post timestamp and 5
        /// footnotes.
        /// </summary>
        void FillRBIREERAndNEER36CurrencyMonthlyReportGridViews()
        {
            try
            {
                // The LUT, the seasonally-adjusted label and the footnotes are cleared first, so
                // values from an earlier report never remain when the reply lacks them.
                m_strLastUpdateTime = "";
                m_LabelSeasonallyAdjusted.Text = "";
                string strFDesMonthlyNSA = "";
                string strFDesMonthlyTDLI = "";

                m_RichTextBoxCPIFootNotes.Text = "";
                m_bShowDefault = false;

                if (m_objDataSet.Tables.Count > 0)
                {
                    // A reply with six tables or fewer leaves grids, labels and title unchanged,
                    // apart from the fields cleared above.
                    if (m_objDataSet.Tables.Count > 5)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // An empty table 0 or table 2 leaves that grid bound to its earlier
                            // source.
                            m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                            // SetZeroToBlankForREERAndNEERMonthly runs on each grid after it is
                            // bound to its new table.
                            SetZeroToBlankForREERAndNEERMonthly(m_dgvGridViewTDLI);
                        }

                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[2];
                            SetZeroToBlankForREERAndNEERMonthly(m_dgvGridViewNSA);
                        }

                        if (m_objDataSet.Tables[5].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[5].Rows[0]["sFootNotes"] != null)
                            {
                                m_RichTextBoxCPIFootNotes.Text = Convert.ToString(m_objDataSet.Tables[5].Rows[0]["sFootNotes"]);
                            }
                        }
                        else
                        {
                            // When table 5 has no rows the footnote becomes the "(#NR#)" marker;
                            // the header code below compares against this exact text.
                            m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                        }

                        // The trade-weight header is always rebuilt, and an empty table 1 leaves
                        // its description part empty.
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            strFDesMonthlyTDLI = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sFrequencyBasedDescription"]);
                        }
                        m_LabelCPITopNotes.Text = "Indices of REER and NEER of the Indian Rupee (36-Currency Trade Based Weights." + strFDesMonthlyTDLI + ")";

                        //For NotSeasonally Adjusted
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            strFDesMonthlyNSA = Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFrequencyBasedDescription"]);
                            // If table 3 is empty, the export-weight label keeps its earlier text.
                            m_LabelNotSeasonallyAdjusted.Text = "Indices of REER and NEER of the Indian Rupee (36-Currency Export Based Weights." + strFDesMonthlyNSA + ")";
                        }

                        //For Showing Footnotes
                        if (m_RichTextBoxCPIFootNotes.Text == "(#NR#) : Data Yet To Be Released.")
                        {
                            // Both headers get "-(#NR#)" and no report date, so the LUT stays
                            // empty when no footnote row came back.
                            m_LabelCPITopNotes.Text = m_LabelCPITopNotes.Text + "-(#NR#)";
                            m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + "-(#NR#)";
                        }
                        else
                        {
                            // The timestamp is only used when the footnote is not the marker; an
                            // empty nPostTimeStamp leaves the LUT empty.
                            if (m_objDataSet.Tables[4].Rows.Count > 0)
                            {
                                if (Convert.ToString(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"]) != "")
                                {
                                    // The header shows the date as "dd-MMM-yyyy", while the LUT
                                    // keeps a full month name, hour and minute with " IST" added.
                                    m_LabelCPITopNotes.Text = m_LabelCPITopNotes.Text + "              Reported On : " + Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                }
                            }
                        }

                        // The window title changes only when IsTitleVisible is set, while Tag
                        // always gets the title and, when known, the LUT.
                        if (IsTitleVisible == true)
                        {
                            if (m_strLastUpdateTime == "")
                            {
                                this.Text = m_strReportTitle; //Title
                            }
                            else
                            {
                                this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; //Title
                            }
                        }

                        if (m_strLastUpdateTime == "")
                        {
                            Tag = m_strReportTitle;
                        }
                        else
                        {
                            Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                        }
                        //Set Splitter 1's Recent Header
                        m_strSplitter1HeaderText = m_LabelCPITopNotes.Text;
                        //Set Splitter 2's Recent Header.
                        m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                        // The header texts are saved for the two splitter panels, and the current
                        // splitter distance is stored in the filter criteria so the layout can be
                        // restored later.
                        m_SplitContainerCPIReport.Panel2Collapsed = false;
                        m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerCPIReport.SplitterDistance;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRBIREERAndNEER36CurrencyMonthlyReportGridViews()", ex.Message, (short)emErrorType.RUN_TIME_ERROR);
            }
        }

     
    }
}
