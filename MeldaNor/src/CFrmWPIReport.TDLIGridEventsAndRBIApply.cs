/*
 * Handles grid, splitter, date-picker and RBI selector events for a report form and supplies
 * default column profiles for each report type. Column-width changes are written back into the
 * column-info object that belongs to the active report, so saved layouts follow what the user
 * drags. Choosing an RBI sub-report resets the date filter and paging, loads and applies the RBI
 * column profile, and either issues a request at once or hands off to a sub-report processor. The
 * Apply button then checks the From/To dates against each other and against a server timestamp
 * before re-requesting data. Both date buttons open a modal calendar and read the picked date back
 * from the shared CUIFunctions.CalenderDate value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Event Handlers
        /// <summary>
        /// Stores the new width of the resized column in the column-info object that matches
        /// m_strReportType, indexing m_objColumnAttr by the column's DisplayIndex rather than its
        /// Index, so the attribute array is assumed to be in on-screen order. A DisplayIndex past
        /// the array's end throws, and the catch only logs it.
        /// </summary>
        private void m_dgvGridViewTDLI_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                // Each branch picks exactly one column-info object; the report-type strings must
                // match the combo texts character for character, or the width lands in the
                // fallback branch.
                if (m_strReportType == "Indian government's finances")
                {
                    m_objColumnInfoDefaultGOI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)" || m_strReportType == "Foreign Tourist Arrivals & Earnings")
                {
                    m_objColumnInfoDefaultGDP.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    m_objColumnInfoDefaultIFMT.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "IIP Core Industry Output")
                {
                    // IIP Core Industry Output shares m_objColumnInfoMulti with the fallback
                    // branch below, so its widths and those of unlisted reports overwrite the same
                    // slots.
                    m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
                {
                    m_objColumnInfoFDIEquityInflows.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && (m_strCurrencyRateRBI == "External Commercial Borrowings" || m_strCurrencyRateRBI == "REER & NEER – 36 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 6 Currency based"))
                {
                    m_objColumnInfoDefaultRBI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    m_objColumnInfoDefaultEdibleOilImport.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    m_objColumnInfoDefaultEdibleOilExport.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    m_objColumnInfoIndiaExportOfGemsAndJelellery.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    m_objColumnInfoDefaultTelecomSubscribers.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else
                {
                    // Unlisted report types record the width in m_objColumnInfoMulti and then also
                    // forward the same event to the NSA grid's width handler.
                    m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                    m_dgvGridViewNSA_ColumnWidthChanged(sender, e);
                }
            }

            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_ColumnWidthChanged()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }

        private void m_dgvGridViewTDLI_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_KeyDown()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }

        /// <summary>
        /// On a right click, prepares the context menu, selects the cell under the pointer and sets
        /// the seasonal flags to their seasonally-adjusted state.
        /// </summary>
        private void m_dgvGridViewTDLI_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The menu-opening handler is called directly with null sender and arguments,
                    // before the hit test, so it must not rely on either parameter.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridViewTDLI.HitTest(e.X, e.Y);
                    // HitTest returns -1 for the header row and for the row header's column, and
                    // neither selects a cell.
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0) // Skip header Row
                        m_dgvGridViewTDLI[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    // These two flags are set as a pair on every right click, whether or not a
                    // cell was hit.
                    m_bIsSeasonally = true;
                    m_bIsNotSeasonally = false;
                }
            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewTDLI_MouseDown()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }
        /// <summary>
        /// Brings this form to the front of the z-order after a mouse release whenever m_bFlag is
        /// set; unlike the other handlers it has no try/catch.
        /// </summary>
        private void m_dgvGridViewTDLI_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bFlag == true)
            {
                BringToFront();
            }
        }

        #endregion

        #region Private Functions


        /// <summary>
        /// Fills f_objColumnInfo with a built-in default column profile chosen by report name, and
        /// in some cases by which grid asked or by the IIP period combo. It returns 0 on every
        /// normal path and -1 only when an exception is caught and logged. The parameter is passed
        /// by ref so the called ReturnDefaultProfile* method can replace the caller's field, for
        /// example m_objColumnInfoDefaultRBI, with a new object.
        /// </summary>
        private Int16 ReadECOINDUISettings(string f_strName, string f_strGridName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                string strXMLTag = "";

                // The monthly WPI name picks its profile from m_strReportType: monthly uses the
                // WPI layout, yearly the yearly layout. Any other report type leaves
                // f_objColumnInfo unchanged but still returns 0.
                if (f_strName == "Wholesale Price Index (WPI) - Monthly")
                {
                    strXMLTag = "WPI";
                    if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                        ReturnDefaultProfileWPI("Wholesale Price Index (WPI) - Monthly", ref f_objColumnInfo);
                    else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                    {
                        strXMLTag = "WPI";
                        ReturnDefaultProfileYearly(ref f_objColumnInfo);
                    }
                    return 0;
                }

                if (f_strName == "India GSM Cell Subscribers")
                {
                    strXMLTag = "IGCS";
                    ReturnDefaultProfileWPI("India GSM Cell Subscribers", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Passengers Carried by Airlines on Domestic Route")
                {
                    strXMLTag = "Passengers Carried by Airlines on Domestic Route";
                    ReturnDefaultProfileWPI("Passengers Carried by Airlines on Domestic Route", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "India's Index of Industrial Production(IIP)")
                {
                    strXMLTag = "IIP";
                    // IIP and Core Industry Output follow the period combo: the exact text
                    // "Monthly" gets the WPI-style monthly layout, and any other text, including
                    // an empty one, gets the yearly layout.
                    if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                        ReturnDefaultProfileWPI("India's Index of Industrial Production(IIP)", ref f_objColumnInfo);
                    else
                        ReturnDefaultProfileYearly(ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "IIP Core Industry Output")
                {
                    strXMLTag = "CORE";
                    if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                        ReturnDefaultProfileWPI("IIP Core Industry Output", ref f_objColumnInfo);
                    else
                        ReturnDefaultProfileYearly(ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Gross Domestic Products(GDP)")
                {
                    strXMLTag = "GDP";
                    // For GDP and government finances the TDLI grid gets the WPI-style layout and
                    // any other grid gets the report's own layout; Foreign Tourist Arrivals below
                    // reverses this, giving the TDLI grid its own FTA layout.
                    if (f_strGridName == m_dgvGridViewTDLI.Name)
                        ReturnDefaultProfileWPI("Gross Domestic Products(GDP)", ref f_objColumnInfo);
                    else
                        ReturnDefaultProfileGDP(ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Foreign Tourist Arrivals & Earnings")
                {
                    strXMLTag = "FTAnE";
                    if (f_strGridName == m_dgvGridViewTDLI.Name)
                        ReturnDefaultProfileFTA(ref f_objColumnInfo);
                    else
                        ReturnDefaultProfileWPI("Foreign Tourist Arrivals & Earnings", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Indian government's finances")
                {
                    strXMLTag = "GOI";
                    if (f_strGridName == m_dgvGridViewTDLI.Name)
                        ReturnDefaultProfileWPI("Indian government's finances", ref f_objColumnInfo);
                    else
                        ReturnDefaultProfileGOI(ref f_objColumnInfo);
                    return 0;
                }

                // RBI always gets the same default profile, whichever grid or RBI sub-report is
                // involved.
                if (f_strName == "Reserve Bank of India(RBI)")
                {
                    strXMLTag = "RBI";
                    ReturnDefaultProfileRBI(ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Consumer Price Index(CPI)")
                {
                    strXMLTag = "CPI";
                    ReturnDefaultProfileWPI("Consumer Price Index(CPI)", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Indian Foreign Merchandise Trade")
                {
                    strXMLTag = "IFMT";
                    ReturnDefaultProfileWPI("Indian Foreign Merchandise Trade", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Import of Edible Oils - SEA")
                {
                    strXMLTag = "EXPORT";
                    ReturnDefaultProfileWPI("Import of Edible Oils - SEA", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "India Exports of Gems & Jewellery")
                {
                    strXMLTag = "IEGJ";
                    ReturnDefaultProfileIndiaExportGemsAndJewellery("India Exports of Gems & Jewellery", ref f_objColumnInfo);
                    return 0;
                }

                // Gems & Jewellery, Auto Industry Output and FDI Monthly use dedicated profile
                // builders, while FDI Yearly, CPI, trade, edible-oil, GSM, airline and telecom
                // reports reuse the WPI-style builder with their own name.
                if (f_strName == "Auto Industry Output(SIAM)")
                {
                    strXMLTag = "SIAM";
                    ReturnDefaultProfileAutoIndustryOutput("Auto Industry Output(SIAM)", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Export of Oilmeals - SEA")
                {
                    strXMLTag = "EXPORT";
                    ReturnDefaultProfileWPI("Export of Oilmeals - SEA", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Foreign Direct Investment(FDI) - Yearly")
                {
                    strXMLTag = "FDI";
                    ReturnDefaultProfileWPI("Foreign Direct Investment(FDI) - Yearly", ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Foreign Direct Investment(FDI) - Monthly")
                {
                    strXMLTag = "FDIMonthly";
                    ReturnDefaultProfileFDIMonthly(ref f_objColumnInfo);
                    return 0;
                }

                if (f_strName == "Telecom Subscribers in India")
                {
                    strXMLTag = "Telecom";
                    ReturnDefaultProfileWPI("Telecom Subscribers in India", ref f_objColumnInfo);
                    return 0;
                }


                // Only names that none of the checks above matched get this far. Whether or not
                // the settings file exists, the method then returns 0, and f_objColumnInfo is
                // changed only if one of the names below matches.
                if (!File.Exists(m_strColumSettingFilePath))
                {
                    if (f_strName == "Wholesale Price Index (WPI) - Monthly")
                        ReturnDefaultProfileWPI("Wholesale Price Index (WPI) - Monthly", ref f_objColumnInfo);
                    else if (f_strName == "Gross Domestic Products(GDP)")
                    {
                        if (f_strGridName == m_dgvGridViewTDLI.Name)
                            ReturnDefaultProfileWPI("Gross Domestic Products(GDP)", ref f_objColumnInfo);
                        else
                            ReturnDefaultProfileGDP(ref f_objColumnInfo);
                    }
                    else if (f_strName == "India's Index of Industrial Production(IIP)")
                        ReturnDefaultProfileWPI("India's Index of Industrial Production(IIP)", ref f_objColumnInfo);
                    else if (f_strName == "Indian Foreign Merchandise Trade")
                        ReturnDefaultProfileWPI("Indian Foreign Merchandise Trade", ref f_objColumnInfo);
                    else if (f_strName == "Import of Edible Oils - SEA")
                        ReturnDefaultProfileWPI("Import of Edible Oils - SEA", ref f_objColumnInfo);
                    else if (f_strName == "Export of Oilmeals - SEA")
                        ReturnDefaultProfileWPI("Export of Oilmeals - SEA", ref f_objColumnInfo);
                    else if (f_strName == "Indian government's finances")
                    {
                        if (f_strGridName == m_dgvGridViewTDLI.Name)
                            ReturnDefaultProfileWPI("Indian government's finances", ref f_objColumnInfo);
                        else
                            ReturnDefaultProfileGOI(ref f_objColumnInfo);
                    }
                    else if (f_strName == "Reserve Bank of India(RBI)")
                        ReturnDefaultProfileRBI(ref f_objColumnInfo);
                    else if (f_strName == "Consumer Price Index(CPI)")
                        ReturnDefaultProfileWPI("Consumer Price Index(CPI)", ref f_objColumnInfo);
                    else if (f_strName == "Telecom Subscribers in India")
                        ReturnDefaultProfileWPI("Telecom Subscribers in India", ref f_objColumnInfo);
                    return 0;
                }

            }

            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ReadECOINDUISettings()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Records the splitter position in the filter criteria while it is being dragged, so the
        /// layout saved with the criteria reflects the latest drag position.
        /// </summary>
        private void m_SplitContainerCPIReport_SplitterMoving(object sender, System.Windows.Forms.SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
        }

        /// <summary>
        /// Switches the RBI report to the chosen sub-report: it resets paging, date filter and
        /// layout, then either requests data, runs a sub-report processor, or fills the REER &amp;
        /// NEER type combo.
        /// </summary>
        private void m_TPComboBoxRBICurrencyRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_strCurrencyRateRBI is updated before the mirror combo is set, so any re-entry into
            // this handler with the same text returns here instead of reloading.
            if (m_strCurrencyRateRBI == m_TPComboBoxRBICurrencyRates.Text)
                return;
            m_strCurrencyRateRBI = m_TPComboBoxRBICurrencyRates.Text;
            m_TPComboBoxRBICurrencyRates1.Text = m_strCurrencyRateRBI;

            m_btnPreviousPage.Visible = false;
            m_btnNextPage.Visible = false;
            m_TPTextBoxCurrentPage.Visible = false;
            m_LabelCurrentPage.Visible = false;
            m_btnGo.Visible = false;
            // Making sure Panel2 is expanded keeps the lower pane available for the RBI results.
            m_SplitContainerCPIReport.Panel2Collapsed = false;

            // When a workspace is being loaded, the RBI profile it restored is kept; otherwise the
            // built-in default replaces it. Either way, it is then applied to the grid.
            if (!CheckWorkSpaceLoad)
                ReadECOINDUISettings("Reserve Bank of India(RBI)", m_dgvGridView.Name, ref m_objColumnInfoDefaultRBI);

            UpdateColumnProfileInGridView("Default", m_objColumnInfoDefaultRBI, "Reserve Bank of India(RBI)", m_dgvGridView.Name);
            m_LabelFrom.Text = "From";
            m_LabelRBICurrencyRates.Text = "Select : ";

            m_LabelTo.Visible = true;
            m_TPTextBoxToDate.Visible = true;
            m_TPBtnToDate.Visible = true;

            // The header controls are laid out left to right: selector at 44, From label and date
            // box with its button at 228 to 324, To label and date box with its button at 346 to
            // 430, then Apply.
            m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(44, 3);
            m_LabelFrom.Location = new System.Drawing.Point(228, 8);
            m_TPTextBoxFromDate.Location = new System.Drawing.Point(260, 3);
            m_TPBtnFromDate.Location = new System.Drawing.Point(324, 5);

            m_btnApplyForRBI.Location = new System.Drawing.Point(506, 2);

            m_LabelTo.Location = new System.Drawing.Point(346, 8);
            m_TPTextBoxToDate.Location = new System.Drawing.Point(366, 3);
            m_TPBtnToDate.Location = new System.Drawing.Point(430, 5);

            // This second position, just after the To-date button, is the one the Apply button
            // keeps.
            m_btnApplyForRBI.Location = new System.Drawing.Point(452, 2);

            // Clearing both date boxes and the stored dates makes each new sub-report start with
            // an unfiltered request. Later Apply clicks need the user to pick both dates again.
            m_bDataFlag = true;
            m_TPTextBoxFromDate.Text = "";
            m_TPTextBoxToDate.Text = "";
            m_strSelectedToDate = "";
            m_strSelectedFromDate = "";

            // Texts that match no case below still get the reset above but trigger no request.
            switch (m_TPComboBoxRBICurrencyRates.Text)
            {
                case "Policy Rate-Bank Rate":
                    // The five policy-rate and reserve-ratio sub-reports send the same code as
                    // both index code and op code: Bank Rate 1, Repo 2, Reverse Repo 3, CRR 4, SLR
                    // 5. This numbering does not follow the order of the cases. The other cases
                    // leave m_nRBICurrencyRateOpCode at its prior value.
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
                    // These five aggregate sub-reports turn on the chart link and delegate loading
                    // to their own processor instead of FormAndProcessRequest.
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


                case "External Commercial Borrowings":
                    // ECB and both REER & NEER variants show the month/type header panel and bring
                    // it above overlapping controls. ECB, index code 11, loads its report
                    // immediately. REER & NEER, index codes 12 and 13, only fill the type combo,
                    // so their data is requested later.
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();
                    m_stFilterCriteria.m_nIndexCode = 11;
                    m_LabelWPITopNotes.Text = "ECB Header";
                    m_strRBITopNote = "ECB Header";
                    m_LabelRBIMonth.Text = "Month :";
                    ProcessRBIECBReport();
                    break;

                case "REER & NEER – 6 Currency based":
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();
                    m_LabelRBIMonth.Text = " Type :";
                    m_stFilterCriteria.m_nIndexCode = 12;
                    FillREERAndNEERMonthCombo();
                    break;

                case "REER & NEER – 36 Currency based":
                    m_PanelRBIMonthYearHeader.Visible = true;
                    m_PanelRBIMonthYearHeader.BringToFront();
                    m_LabelRBIMonth.Text = " Type :";
                    m_stFilterCriteria.m_nIndexCode = 13;
                    FillREERAndNEERMonthCombo();
                    break;

            }
        }

        /// <summary>
        /// Opens a modal calendar at the mouse position for the From date and copies the picked
        /// date into the From box and m_strSelectedFromDate.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedFromDate = "";
                // An existing calendar is reused as is when the box is empty. When the box holds a
                // date, a new calendar opened at that date replaces it. The new one is built
                // before the old one is disposed, so if the box text fails to parse, the old
                // calendar is kept and the exception is logged.
                if (m_objFrmCalenderFrom != null)
                {
                    if (m_TPTextBoxFromDate.Text != "")
                    {
                        CFrmCalender objFrmCalenderNew = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                        m_objFrmCalenderFrom.Dispose();
                        m_objFrmCalenderFrom = objFrmCalenderNew;
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {

                    // If m_eventGetTimeStamp is null, m_nTimeStamp keeps its previous value, and on the first use
                    // the calendar may open at 01/01/1980 itself.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    }

                    // The timestamp from m_eventGetTimeStamp is a count of seconds since 01/01/1980; for example
                    // 86400 gives 02/01/1980. DateTime.Parse reads this string with the current
                    // culture, but day and month are both 01 here, so the result is the same in
                    // any culture.
                    DateTime dtRefDate = DateTime.Parse("01/01/1980");
                    // This timestamp-based date is only the calendar's starting date when the From
                    // box is empty; a typed or previously picked date takes priority.
                    DateTime dtCurrentTime = dtRefDate.AddSeconds(m_nTimeStamp);

                    if (m_TPTextBoxFromDate.Text != "")
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    else
                        m_objFrmCalenderFrom = new CFrmCalender(dtCurrentTime);
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                // CUIFunctions.CalenderDate is a shared static value rather than a result returned
                // by this dialog. If it is null after the dialog, the box keeps its old text while
                // m_strSelectedFromDate stays cleared.
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();
                }
            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }

        /// <summary>
        /// Mirror of the From-date handler for the To date: same reuse-or-replace rule for the
        /// calendar, same timestamp-based starting date, same read-back through
        /// CUIFunctions.CalenderDate into m_TPTextBoxToDate and m_strSelectedToDate.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                if (m_objFrmCalenderTo != null)
                {
                    if (m_TPTextBoxToDate.Text != "")
                    {
                        CFrmCalender objFrmCalenderNew = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                        m_objFrmCalenderTo.Dispose();
                        m_objFrmCalenderTo = objFrmCalenderNew;
                    }

                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {

                    // As in the From-date handler, the server timestamp is refreshed only when a
                    // handler is attached. It matters only when the To box is empty and this is
                    // the first calendar.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    }

                    DateTime dtRefDate = DateTime.Parse("01/01/1980");
                    DateTime dtCurrentTime = dtRefDate.AddSeconds(m_nTimeStamp);

                    if (m_TPTextBoxToDate.Text != "")
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                    else
                        m_objFrmCalenderTo = new CFrmCalender(dtCurrentTime);
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();
                }
            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }

        /// <summary>
        /// Routes Apply by sub-report. The five aggregate reports re-filter through
        /// GetFilteredInfoForAllRBISubReports with the chart link on. Policy rates, reserve ratios,
        /// ECB, REER &amp; NEER and any other text go through the date-validated
        /// GetFilteredReprtTypeInfo.
        /// </summary>
        private void m_btnApplyForRBI_Click(object sender, EventArgs e)
        {
            try
            {
                switch (m_TPComboBoxRBICurrencyRates.Text)
                {
                    case "Foreign Exchange Reserves":
                    case "Reserve Money":
                    case "Broad Money Stock (M3)":
                    case "SCB Credit, Deposits & Investments":
                    case "LAF Repo & Reverse Repo":
                        m_bShowChartLinkInRBIReport = true;
                        GetFilteredInfoForAllRBISubReports();
                        break;

                    default:
                        GetFilteredReprtTypeInfo();
                        break;
                }
            }
            catch (Exception f_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnApplyForRBI_Click()", f_ex.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }

        /// <summary>
        /// Validates the From/To dates and, only if every check passes, hides the paging controls
        /// and re-issues the request for the current filter criteria.
        /// </summary>
        private void GetFilteredReprtTypeInfo()
        {
            try
            {
                // Checks run in a fixed order: From empty, To empty, both parseable, From not
                // after today, To not before From. Each failure shows one message, focuses a box
                // and stops there.
                if (m_TPTextBoxFromDate.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select From Date", "Reserve Bank of India(RBI)");
                    m_TPTextBoxFromDate.Focus();
                    return;
                }
                if (m_TPTextBoxToDate.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select To Date", "Reserve Bank of India(RBI)");
                    m_TPTextBoxToDate.Focus();
                    return;
                }

                // Text that Convert.ToDateTime cannot parse throws a FormatException. The catch
                // below only logs it, so the user sees no message and no request is made.
                DateTime dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                DateTime dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);

                // When m_eventGetTimeStamp is null, m_nTimeStamp keeps whatever value it last had, so the
                // current-date check below runs against that older value rather than failing.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                // Today is taken from the server timestamp, not the local clock. If the timestamp
                // resolves to 15/03 and From is 16/03, Compare returns a negative value and the
                // From date is rejected; From equal to today passes. The To date is not checked
                // against today.
                if (DateTime.Compare(DateTime.Parse("01/01/1980").AddSeconds(m_nTimeStamp).Date, dtFromDate.Date) < 0)
                {
                    CTopMostMessageBox.Show("From Date Should Not Be Greater Than Current Date", "Reserve Bank of India(RBI)");
                    m_TPTextBoxFromDate.Focus();
                    return;
                }

                // Equal dates give Compare 0 and are accepted, so a single-day range such as From
                // 05/05 to 05/05 is requested. From 10/05 with To 05/05 gives a negative result
                // and shows the message.
                if (DateTime.Compare(dtToDate.Date, dtFromDate.Date) < 0)
                {
                    CTopMostMessageBox.Show("From Date Should Not Be Greater Than To Date", "Reserve Bank of India(RBI)");
                    m_TPTextBoxFromDate.Focus();


                }
                else
                {
                    m_btnPreviousPage.Visible = false;
                    m_btnNextPage.Visible = false;
                    m_TPTextBoxCurrentPage.Visible = false;
                    m_LabelCurrentPage.Visible = false;
                    m_btnGo.Visible = false;

                    // FormAndProcessRequest takes the index code and dates set earlier by the
                    // selector and the calendar handlers, so it relies on the selector handler
                    // having run first.
                    FormAndProcessRequest();
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredReprtTypeInfo()", e.Message, (short)CErrorLog.LOG_LEVEL.NORMAL);
            }
        }
        #endregion
    }
}
