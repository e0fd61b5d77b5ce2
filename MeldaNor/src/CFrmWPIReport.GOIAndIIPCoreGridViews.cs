/*
 * Fills the report form's labels and grids from m_objDataSet for two report types: Indian
 * government finances (GOI) and core industry output (IIP core). FillGOIGridViews binds table 0 to
 * m_dgvGridViewTDLI and table 1 to the cumulative grid m_dgvGridViewNSA. It reads the update time
 * from table 2 and the budget-estimate month and year from table 3. FillIIPCoreGridView binds
 * tables 0–3 to the four CPI grids and reads its timestamps from table 4. Both methods unbind the
 * grids, build headers from the shared month and year fields, copy label texts into the static
 * m_strSplitterNHeaderText fields, and log any exception instead of rethrowing it.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using MeldaNor;

namespace MeldaNor
{
   public partial class CFrmWPIReport : frmUIBase
    {
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strLastUpdateTime: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_bDataFlag: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // TERMINAL_CHART_TITLE_PERCENT: declared in CFrmWPIReport.cs
        // TERMINAL_CHART_TITLE_MONTH: declared in CFrmWPIReport.cs

        // m_objArrayListMonthNames: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strReportTitle: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_nCurrentYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_nPreviousYear: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strAprToActMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strPreviousFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strPreviousMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs

        private void FillGOIGridViews()
        {
            //Applied for GOI
            int nCurrBudgetYear = 0;
            // Month number and year from the budget-estimate date in table 3. They stay 0 unless
            // the data set has more than three tables.
            int nBEMonth = 0;
            int nBEYear = 0;


            // Any exception stops the method at that point and is only logged. Labels and grids
            // set before the failure keep their new values.
            try
            {
                // Cleared first, so a failed or timestamp-less load does not leave the previous
                // load's update time in the window title.
                m_strLastUpdateTime = "";

                m_LabelCPITopNotes.Text = "Indian government's finances in " + m_TPComboBoxMonth.Text + " (in billion rupees)";
                m_LabelSeasonallyAdjusted.Text = "";
                // When the data set has no tables, all three labels are blanked. When it has one
                // or two tables, the labels keep the defaults set just above.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                {
                                    // A DataRow field holding DBNull is not null, but its
                                    // ToString() is empty, so the second test is what catches a
                                    // missing timestamp.
                                    if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                    {
                                        // The date is parsed with the current culture's rules and
                                        // shown as day, abbreviated month and year, for example
                                        // "05-Mar-2024".
                                        m_LabelCPITopNotes.Text = "Indian government's finances in " + m_TPComboBoxMonth.Text + " (in billion rupees)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        m_LabelSeasonallyAdjusted.Text = "";
                                    }
                                    else
                                    {
                                        m_LabelCPITopNotes.Text = "Indian government's finances in " + m_TPComboBoxMonth.Text + " (in billion rupees)";
                                        m_LabelSeasonallyAdjusted.Text = "";
                                    }
                                }

                            }
                            if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                            {
                                m_LabelNotSeasonallyAdjusted.Text = "Indian government's finances cumulative in Apr-" + m_TPComboBoxMonth.Text + " (in billion rupees)";
                                // The splitter header is set through the class name, so it is a
                                // static field shared by every instance of this form.
                                CFrmWPIReport.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                            }
                            else
                            {
                                m_LabelNotSeasonallyAdjusted.Text = "";
                                CFrmWPIReport.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                            }
                        }
                    }
                }
                else
                {
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelCPITopNotes.Text = "";
                }
                m_dgvGridViewTDLI.DataSource = null;
                if (m_dgvGridViewTDLI.Columns.Contains("Weight"))
                {
                    m_dgvGridViewTDLI.Columns["Weight"].Visible = false;
                }
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                m_dgvGridViewNSA.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
                // The "*" and "#" markers explained here are the prefixes and suffixes added to
                // column headers below, for example "*" on nIndexValue and "#" on
                // %YearAgoActToFullBE.
                m_RichTextBoxCPIFootNotes.Text = "* Unaudited provisional figures" + "\n" +
                                                 "# Corresponding period of the previous year's revised Budget estimates" + "\n" +
                                                 "^ Includes STT, Banking CTT, FBT,Wealth Tax etc." + "\n" +
                                                 "(#NR#) : Data Yet To Be Released." + "\n" +
                                                 "Source : GOI Controller General Accounts";

                // Budget filtering, binding and header setup all need at least tables 0 and 1.
                if (m_objDataSet.Tables.Count > 1)
                {

                    if (m_objDataSet.Tables.Count > 3)
                    {
                        // sMaxDate is split on '-' with empty parts dropped, so part 1 becomes the
                        // month number and part 2 the year. A value like "x-5-2024" gives nBEMonth
                        // 5 and nBEYear 2024.
                        string strBudgetEstimationMonthYear = Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sMaxDate"]);
                        string[] sBudgetEstimations = strBudgetEstimationMonthYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        nBEMonth = Convert.ToInt32(sBudgetEstimations[1]);
                        nBEYear = Convert.ToInt32(sBudgetEstimations[2]);
                        nCurrBudgetYear = 0;
                        // Months at index 3 or later of the month list belong to m_nCurrentYear,
                        // and earlier months to the following year. With m_nCurrentYear 2023, a
                        // month at index 1 gives nCurrBudgetYear 2024.
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            nCurrBudgetYear = m_nCurrentYear;
                        }
                        else
                        {
                            nCurrBudgetYear = m_nCurrentYear + 1;
                        }
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > (nBEMonth - 1))
                        {
                            if (nCurrBudgetYear >= nBEYear)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    m_objDataSet.Tables[1].Rows.Clear();
                                }
                            }
                        }
                        else if (nCurrBudgetYear > nBEYear)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[1].Rows.Clear();
                            }
                        }
                    }

                    // Both grids are bound only if at least one table has rows. The chart key is
                    // built before binding.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        CreateChartKeyForGOI();
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank(m_dgvGridViewTDLI);

                        // For the month at index 3, the NSA grid stays unbound and every remaining
                        // column header is blanked instead.
                        if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                        {
                            m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                            SetZeroToBlank(m_dgvGridViewNSA);
                        }
                        else
                        {
                            for (int gridViewColumns = 0; gridViewColumns < m_dgvGridViewNSA.Columns.Count; gridViewColumns++)
                            {
                                m_dgvGridViewNSA.Columns[gridViewColumns].HeaderText = "";
                            }
                        }

                    }
                    
                    // Holds m_nCurrentYear + 1 for months before index 3 of the list. It is reused
                    // for both the nIndexValue and WkAgo headers.
                    int Nextyear = 0;

                    
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "*" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            Nextyear = m_nCurrentYear + 1;
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "*" + m_strCurrentMonth + "-" + Nextyear.ToString();
                        }
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("WkAgo"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strPreviousMonth) > 1)
                        {
                            m_dgvGridViewTDLI.Columns["WkAgo"].HeaderText = m_strPreviousMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            Nextyear = m_nCurrentYear + 1;
                            m_dgvGridViewTDLI.Columns["WkAgo"].HeaderText = m_strPreviousMonth + "-" + Nextyear.ToString();
                        }
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("YrAgo"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            m_dgvGridViewTDLI.Columns["YrAgo"].HeaderText = m_strCurrentMonth + "-" + m_nPreviousYear.ToString();
                        }
                        else
                        {
                            m_dgvGridViewTDLI.Columns["YrAgo"].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("%ChngW"))
                    {
                        m_dgvGridViewTDLI.Columns["%ChngW"].HeaderText = "*" + TERMINAL_CHART_TITLE_MONTH;
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                    {
                        m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "";
                    }

                    if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = "*" + TERMINAL_CHART_TITLE_PERCENT;
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nYearTotal"))
                        {
                            // Both cumulative totals share the m_strAprToActMonth range and differ
                            // only in the financial-year text in brackets.
                            m_dgvGridViewNSA.Columns["nYearTotal"].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nYearAgoTotal"))
                        {
                            m_dgvGridViewNSA.Columns["nYearAgoTotal"].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nYearBE"))
                        {
                            m_dgvGridViewNSA.Columns["nYearBE"].HeaderText = "BudgetEstimate(" + m_strCurrentFinancialYear + ")";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("%YearActToFullBE"))
                        {
                            m_dgvGridViewNSA.Columns["%YearActToFullBE"].HeaderText = "%BudgetEstimate(" + m_strCurrentFinancialYear + ")";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("%YearAgoActToFullBE"))
                        {
                            m_dgvGridViewNSA.Columns["%YearAgoActToFullBE"].HeaderText = "%BudgetEstimate(" + m_strPreviousFinancialYear + ")#";
                        }
                    }

                    // Table 2's timestamp is read again, this time with the full month name and
                    // time, for the window title.
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                            {
                                if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    // The title bar changes only when IsTitleVisible is true. Tag
                                    // always gets the same text.
                                    if (this.IsTitleVisible)
                                    {
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                            }

                        }
                    }
                }
                // Runs after all binding and replaces any "Updated On" heading with the
                // not-released marker whenever table 0 has no rows.
                if (m_objDataSet.Tables[0].Rows.Count == 0)
                {
                    m_LabelCPITopNotes.Text = "Indian government's finances in " + m_TPComboBoxMonth.Text + " (in billion rupees) - (#NR#)";
                }

                // Also fires when table 1 was emptied by the budget-estimate check above. For the
                // index-3 month the label is blank, so it becomes just " - (#NR#)".
                if (m_objDataSet.Tables[1].Rows.Count == 0)
                {
                    m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                    CFrmWPIReport.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged with the INFORMATION type and not rethrown, so the caller
                // cannot tell a failed fill from a successful one.
                CErrorLog.WriteLog(m_strFormName, "FillGOIGridViews()", ex.Message, (short)ERROR_TYPE.INFORMATION);
            }
        }

        /// <summary>
        /// for IIP (core)
        /// </summary>
        private void FillIIPCoreGridView()
        {
            try
            {
                int nCurrentIIPYear;
                // The header strings start empty. If either IIP combo box is blank, the grid
                // headers built from them stay blank.
                string strFirstGridNIV = "", strThirdGridNIV = "", strThirdGridPrevious = "", strTillNow = "";

                m_strLastUpdateTime = "";

                // All five labels are reset first so nothing from the previous report remains.
                m_LabelSeasonallyAdjusted.Text = "";
                m_labelCPIFourthGridHeader.Text = "";
                m_labelCPISecondGridHeader.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = "";
                m_LabelCPITopNotes.Text = "";

                // "*" marks the "Weight*" column headers set below, and "#" marks electricity rows
                // in the data.
                m_RichTextBoxCPIFootNotes.Text = "Notes :" + "\n"  + "(#NR#) : Data Yet To Be Released." + "\n" + "*Weight in the Index of Industrial Production (IIP - CORE)" + "\n" + "# Electricity generation in billion kilowatt hours; data also includes imports from Bhutan."
                    + "\n" + "Figures are provisional" + "\n" + "Cumulative total may not tally with monthly total on account of revision in monthly figures." + "\n" + "Source: Central Statistical Organisation & Ministry of Commerce & Industry.";
                DisableKeysAndSymbolsColumns(m_dgvCPIFirstGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPISecondGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPIThirdGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPIFourthGridView);
                m_labelCPIFourthGridHeader.Text = "Eight 'Core' Industries production cumulative";
                m_labelCPISecondGridHeader.Text = "India Infrastructure 'Core' Industry Output Index cumulative";
                m_LabelNotSeasonallyAdjusted.Text = "Eight 'Core' Industries production (in million tonnes)";

                // Month and year are read from the IIP combo boxes only when both have text.
                // Otherwise m_strCurrentMonth keeps whatever value it had before this call.
                if (m_TPComboBoxMonthForIIP.Text != "" && m_TPComboBoxYearForIIP.Text != "")
                {
                    string strFinancialYear = Convert.ToString(m_TPComboBoxYearForIIP.Text);
                    m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonthForIIP.Text);
                    // The year combo is split on '-', so "2023-24" gives part 0 "2023", the
                    // financial year's starting year.
                    string[] sFinancialYear = strFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // Same rule as in the GOI report. With "2023-24", a month at index 3 or later
                    // gives nCurrentIIPYear 2023 and an earlier month gives 2024, so
                    // strFirstGridNIV reads "<month>-2023" or "<month>-2024".
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        nCurrentIIPYear = Convert.ToInt32(sFinancialYear[0]);
                    }
                    else
                    {
                        nCurrentIIPYear = Convert.ToInt32(sFinancialYear[0]) + 1;
                    }
                    strFirstGridNIV = m_TPComboBoxMonthForIIP.Text + "-" + Convert.ToString(nCurrentIIPYear);
                  
					// The index base in the heading is chosen from the financial year's starting
					// year: 2004 or later uses the 2004-05 base, earlier years the 1993-94 base.
					if(Convert.ToInt32(sFinancialYear[0]) >= 2004)
					{
						m_LabelSeasonallyAdjusted.Text = "India Infrastructure 'Core' Industry Output Index (Base : 2004-05=100)";

					}
					else
					{
						m_LabelSeasonallyAdjusted.Text = "India Infrastructure 'Core' Industry Output Index (Base : 1993-94=100)";

					}
                    
                    // For "2023-24" and month "Jun", strThirdGridPrevious becomes
                    // "Apr-Jun(2022-23)" and strTillNow becomes "Apr-Jun(2023-24)". Substring(2,
                    // 2) takes the last two digits of a four-digit starting year.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) != 3)
                    {
                        strThirdGridPrevious = "Apr-" + m_TPComboBoxMonthForIIP.Text + "(" + (Convert.ToInt32(sFinancialYear[0]) - 1) + "-" + Convert.ToString(sFinancialYear[0]).Substring(2, 2) + ")";
                        strTillNow = "Apr-" + m_TPComboBoxMonthForIIP.Text + "(" + m_TPComboBoxYearForIIP.Text + ")";
                        m_labelCPISecondGridHeader.Text = m_labelCPISecondGridHeader.Text + " (Apr-" + m_TPComboBoxMonthForIIP.Text + ")";
                        m_labelCPIFourthGridHeader.Text = m_labelCPIFourthGridHeader.Text + " Apr-" + m_TPComboBoxMonthForIIP.Text + " (in million tonnes)";
                    }
                    else
                    {
                        m_labelCPISecondGridHeader.Text = "";
                        m_labelCPIFourthGridHeader.Text = "";
                    }
                    
                }
                // Table 4 holds no grid rows for this report, only the post and message
                // timestamps.
                if (m_objDataSet.Tables.Count > 4)
                {
                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && Convert.ToString(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"]) != "")
                            {
                                m_LabelSeasonallyAdjusted.Text = m_LabelSeasonallyAdjusted.Text + "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                if (this.IsTitleVisible)
                                {
                                    // Unlike the GOI title, this title includes the selected IIP
                                    // type between the report title and the update time.
                                    this.Text = m_strReportTitle + "-" + m_TPComboBoxTypeForIIP.Text + "    LUT : " + m_strLastUpdateTime;
                                }
                                this.Tag = m_strReportTitle + "-" + m_TPComboBoxTypeForIIP.Text + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                        // A non-empty nMsgTimeStamp sets m_bDataFlag to true. An empty one sets it
                        // to false and marks all four headings "(#NR#)".
                        if (m_objDataSet.Tables[4].Columns.Contains("nMsgTimeStamp"))
                        {
                            if (m_objDataSet.Tables[4].Rows[0]["nMsgTimeStamp"] != null && Convert.ToString(m_objDataSet.Tables[4].Rows[0]["nMsgTimeStamp"]) != "")
                            {
                                m_bDataFlag = true;
                            }
                            else
                            {
                                m_bDataFlag = false;
                                m_LabelSeasonallyAdjusted.Text = m_LabelSeasonallyAdjusted.Text + " - (#NR#)";
                                m_labelCPISecondGridHeader.Text = m_labelCPISecondGridHeader.Text + " - (#NR#)";
                                m_labelCPIFourthGridHeader.Text = m_labelCPIFourthGridHeader.Text + " - (#NR#)";
                                m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                            }
                        }
                    }
                }
                // Copied only after every label change above, so the splitter headers include the
                // date and "(#NR#)" suffixes.
                CFrmWPIReport.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                CFrmWPIReport.m_strSplitter2HeaderText = m_labelCPISecondGridHeader.Text;
                CFrmWPIReport.m_strSplitter3HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                CFrmWPIReport.m_strSplitter4HeaderText = m_labelCPIFourthGridHeader.Text;

                m_dgvCPIFirstGridView.DataSource = null;
                m_dgvCPISecondGridView.DataSource = null;
                m_dgvCPIThirdGridView.DataSource = null;
                m_dgvCPIFourthGridView.DataSource = null;

                // MoAgo and %ChngM are hidden in the second and fourth grids, which hold the
                // cumulative figures.
                if (m_dgvCPISecondGridView.Columns.Contains("MoAgo"))
                    m_dgvCPISecondGridView.Columns["MoAgo"].Visible = false;
                if (m_dgvCPISecondGridView.Columns.Contains("%ChngM"))
                    m_dgvCPISecondGridView.Columns["%ChngM"].Visible = false;
                if (m_dgvCPIFourthGridView.Columns.Contains("MoAgo"))
                    m_dgvCPIFourthGridView.Columns["MoAgo"].Visible = false;
                if (m_dgvCPIFourthGridView.Columns.Contains("%ChngM"))
                    m_dgvCPIFourthGridView.Columns["%ChngM"].Visible = false;
                
                    if (m_dgvCPIFirstGridView.Columns.Contains("Weight"))
                        m_dgvCPIFirstGridView.Columns["Weight"].HeaderText = "Weight*";
                    if (m_dgvCPIFirstGridView.Columns.Contains("MoAgo"))
                        m_dgvCPIFirstGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM"))
                        m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange"))
                        m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue"))
                        m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = strFirstGridNIV;

                    // The cumulative grids get header texts only when the selected month is not at
                    // index 3. Their YrAgo and nIndexValue columns show the previous and current
                    // April-to-month ranges.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) != 3)
                    {
                        if (m_dgvCPISecondGridView.Columns.Contains("Weight"))
                            m_dgvCPISecondGridView.Columns["Weight"].HeaderText = "Weight*";
                        if (m_dgvCPISecondGridView.Columns.Contains("YrAgo"))
                            m_dgvCPISecondGridView.Columns["YrAgo"].HeaderText = strThirdGridPrevious;
                        if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange"))
                            m_dgvCPISecondGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                        if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue"))
                            m_dgvCPISecondGridView.Columns["nIndexValue"].HeaderText = strTillNow;
                        if (m_dgvCPIFourthGridView.Columns.Contains("sDescription"))
                            m_dgvCPIFourthGridView.Columns["sDescription"].HeaderText = "Industry";
                        if (m_dgvCPIFourthGridView.Columns.Contains("Weight"))
                            m_dgvCPIFourthGridView.Columns["Weight"].HeaderText = "Weight*";
                        if (m_dgvCPIFourthGridView.Columns.Contains("YrAgo"))
                            m_dgvCPIFourthGridView.Columns["YrAgo"].HeaderText = strThirdGridPrevious;
                        if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange"))
                            m_dgvCPIFourthGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                        if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue"))
                            m_dgvCPIFourthGridView.Columns["nIndexValue"].HeaderText = strTillNow;
                    }
                    else
                    {
                        // The loop runs over the second grid's column count and blanks the header
                        // at the same position in both the second and fourth grids.
                        for (int gridViewColumns = 0; gridViewColumns < m_dgvCPISecondGridView.Columns.Count; gridViewColumns++)
                        {
                            m_dgvCPISecondGridView.Columns[gridViewColumns].HeaderText = "";
                            m_dgvCPIFourthGridView.Columns[gridViewColumns].HeaderText = "";
                        }

                    }

                    // The third grid uses the same header scheme as the first, labelling the
                    // description column "Industry" and nIndexValue with strFirstGridNIV.
                    if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                        m_dgvCPIThirdGridView.Columns["sDescription"].HeaderText = "Industry";
                    if (m_dgvCPIThirdGridView.Columns.Contains("Weight"))
                        m_dgvCPIThirdGridView.Columns["Weight"].HeaderText = "Weight*";
                    if (m_dgvCPIThirdGridView.Columns.Contains("MoAgo"))
                        m_dgvCPIThirdGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPIThirdGridView.Columns.Contains("%ChngM"))
                        m_dgvCPIThirdGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPIThirdGridView.Columns.Contains("nPercentChange"))
                        m_dgvCPIThirdGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue"))
                        m_dgvCPIThirdGridView.Columns["nIndexValue"].HeaderText = strFirstGridNIV;

               
                // Binding needs tables 0–3. Each chart key is built with its table index just
                // before that table is bound.
                if (m_objDataSet.Tables.Count > 3)
                {
                    CreateChartKeyForINCPI(0);
                    m_dgvCPIFirstGridView.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank(m_dgvCPIFirstGridView);

                    CreateChartKeyForINCPI(2);
                    m_dgvCPIThirdGridView.DataSource = m_objDataSet.Tables[2];
                    SetZeroToBlank(m_dgvCPIThirdGridView);

                    // For the index-3 month, the second and fourth grids stay unbound and show
                    // only the blanked headers.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) != 3)
                    {
                        CreateChartKeyForINCPI(1);
                        m_dgvCPISecondGridView.DataSource = m_objDataSet.Tables[1];
                        SetZeroToBlank(m_dgvCPISecondGridView);

                        CreateChartKeyForINCPI(3);
                        m_dgvCPIFourthGridView.DataSource = m_objDataSet.Tables[3];
                        SetZeroToBlank(m_dgvCPIFourthGridView);
                    }

                }

            }
            catch (Exception ex)
            {
                // As in the GOI fill, the error is logged as INFORMATION and not rethrown. Grids
                // bound before the failure stay bound.
                CErrorLog.WriteLog(m_strFormName, "FillIIPCoreGridView()", ex.Message, (short)ERROR_TYPE.INFORMATION);
            }

        }


        // m_objDataSet: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_LabelSeasonallyAdjusted: declared in CFrmWPIReport.cs
        // m_dgvGridViewNSA: declared in CFrmWPIReport.cs
        // m_LabelNotSeasonallyAdjusted: declared in CFrmWPIReport.cs
        // m_RichTextBoxCPIFootNotes: declared in CFrmWPIReport.cs

        // m_LabelCPITopNotes: declared in CFrmWPIReport.cs
        // m_dgvGridViewTDLI: declared in CFrmWPIReport.cs

        // m_labelCPISecondGridHeader: declared in CFrmWPIReport.cs
        // m_dgvCPIFirstGridView: declared in CFrmWPIReport.cs
        // m_dgvCPISecondGridView: declared in CFrmWPIReport.cs
        // m_dgvCPIThirdGridView: declared in CFrmWPIReport.cs
        // m_dgvCPIFourthGridView: declared in CFrmWPIReport.cs
        // m_labelCPIFourthGridHeader: declared in CFrmWPIReport.cs
        // m_TPComboBoxYearForIIP: declared in CFrmWPIReport.cs
        // m_TPComboBoxMonthForIIP: declared in CFrmWPIReport.cs
        // m_TPComboBoxMonth: declared in CFrmWPIReport.cs
        // m_TPComboBoxTypeForIIP: declared in CFrmWPIReport.cs
        
      

    }
}
