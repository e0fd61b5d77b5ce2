/*
 * Turns the month and year picked on the form into request dates and period fields, then fills the
 * two grids and their labels from the returned data set. Each apply method first checks that the
 * needed combo boxes hold text. It then derives shared fields such as m_strSelectedDate or
 * m_strRequestDate, the current and previous month names, and the current and previous financial
 * years, and calls FormAndProcessRequest. FillIFMTGridViews reads those same fields together with
 * m_objDataSet, so they must be set before the grids are filled. Every method catches any
 * exception and writes its message to CErrorLog with level 3 instead of passing it to the caller.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Lists the months starting at April, so the last three entries are January to March.
        /// Items.Clear runs first so that calling this again does not double the list.
        /// </summary>
        private void FillMonthForIIPComboBox()
        {
            try
            {
                m_TPComboBoxMonthForIIP.Items.Clear();
                m_TPComboBoxMonthForIIP.Items.Add("Apr");
                m_TPComboBoxMonthForIIP.Items.Add("May");
                m_TPComboBoxMonthForIIP.Items.Add("Jun");
                m_TPComboBoxMonthForIIP.Items.Add("Jul");
                m_TPComboBoxMonthForIIP.Items.Add("Aug");
                m_TPComboBoxMonthForIIP.Items.Add("Sep");
                m_TPComboBoxMonthForIIP.Items.Add("Oct");
                m_TPComboBoxMonthForIIP.Items.Add("Nov");
                m_TPComboBoxMonthForIIP.Items.Add("Dec");
                m_TPComboBoxMonthForIIP.Items.Add("Jan");
                m_TPComboBoxMonthForIIP.Items.Add("Feb");
                m_TPComboBoxMonthForIIP.Items.Add("Mar");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBox()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Lists the months in calendar order from January, unlike the April-first list above.
        /// Clearing first keeps repeated calls from adding duplicates.
        /// </summary>
        private void FillMonthGSMSubscribersComboBox()
        {
            try
            {
                m_TPComboBoxMonthGSMSubscribers.Items.Clear();
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Jan");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Feb");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Mar");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Apr");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("May");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Jun");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Jul");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Aug");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Sep");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Oct");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Nov");
                m_TPComboBoxMonthGSMSubscribers.Items.Add("Dec");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBox()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Builds the selected date as the first of January of the year box text exactly as it
        /// stands, e.g. "2023" gives "01-Jan-2023", then sends the request. An empty year box does
        /// nothing.
        /// </summary>
        private void GetFTADataOnApply()
        {
            string strYear = "";

            try
            {
                if (m_TPComboBoxYear.Text != "")
                {
                    strYear = m_TPComboBoxYear.Text;
                    m_strSelectedDate = "01-Jan-" + strYear;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFTADataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Takes the part of the year text before the first dash, adds one and dates the request on
        /// the 31st of March of that year. For example, "2023-24" gives 2023 + 1 = 2024 and
        /// "31-Mar-2024".
        /// </summary>
        private void GetFDIYearlyDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxYear.Text != "")
                {
                    strYear = m_TPComboBoxYear.Text;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Convert.ToInt32 throws on non-numeric text, and the catch below logs it, so
                    // no request is sent in that case.
                    nYear = Convert.ToInt32(arrstrYear[0]) + 1;
                    m_strSelectedDate = "31-Mar-" + nYear.ToString();
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFTADataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Derives every month and year field that the trade grids read, then sends the request.
        /// Nothing happens unless both the month box and the year box hold text.
        /// </summary>
        private void GetIFMTDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    // The month number is the position of the chosen text in
                    // m_objArrayListMonthNames plus one. Text not in the list gives IndexOf -1 and
                    // number 0, so the index read in the else branch below throws and is logged.
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    // Month number 1 wraps to the twelfth list entry for the previous month. Any
                    // other month takes the entry before it, at index number minus two because the
                    // list is zero-based.
                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    // Label for the running span from April up to the chosen month, e.g. "Apr-Jun"
                    // when "Jun" is chosen; the grid headers reuse it.
                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // For "2023-24" the current year is 2023 and the previous year is 2022. The
                    // previous financial year becomes "2022-" plus characters 2 and 3 of "2023",
                    // i.e. "2022-23".
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    // Months numbered 1 to 3 take the year after the first year of the range. With
                    // "2023-24", month number 2 gives "01-<month>-2024", while month number 6
                    // gives "01-<month>-2023".
                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetIFMTDataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Runs the same derivation as GetIFMTDataOnApply step for step, writing the same shared
        /// month, year and request date fields before calling FormAndProcessRequest.
        /// </summary>
        private void GetEdibleOilImportDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    // Same split as above: month numbers below 4 are dated in the year after the
                    // first year of the range.
                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetEdibleOilImportDataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Fills the shared period fields exactly as the import variant does, so any report that
        /// reads m_strRequestDate or the financial-year fields sees the same values for the same
        /// selection.
        /// </summary>
        private void GetEdibleOilExportDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    // Month numbers 1 to 3 move to the following calendar year; April onward stays
                    // in the first year of the range.
                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetEdibleOilExportDataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Uses the same month and financial-year derivation as the methods above, and requires
        /// both combo boxes to be filled before anything changes.
        /// </summary>
        private void GetIndiaExportGemsAndJewelleryOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetIndiaExportGemsAndJewelleryOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Sets the same shared fields from the month and year boxes as the methods above, then
        /// calls FormAndProcessRequest; an unknown month name or a non-numeric year ends in the
        /// catch block.
        /// </summary>
        private void GetGOIDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetGOIDataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Uses the month-and-financial-year derivation again, reading the month from
        /// m_TPComboBoxMonth rather than from the separate subscriber month box filled above.
        /// </summary>
        private void GetTelecomSubscribersDataOnApply()
        {
            string strYear = "";
            string[] arrstrYear;
            int nYear = 0;

            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    if (m_nCurrentMonth == 1)
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                    }
                    else
                    {
                        m_strPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 2]);
                    }

                    m_strAprToActMonth = "Apr-" + m_strCurrentMonth;
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    strYear = m_strCurrentFinancialYear;
                    arrstrYear = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(arrstrYear[0]);
                    m_nPreviousYear = m_nCurrentYear - 1;
                    m_strPreviousFinancialYear = m_nPreviousYear.ToString() + "-" + m_nCurrentYear.ToString().Substring(2, 2);

                    if (m_nCurrentMonth < 4)
                    {
                        nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetEdibleOilExportDataOnApply()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Fills the monthly grid from table 0 and the cumulative grid from table 1 of
        /// m_objDataSet. Table 2's sMaxDate is used to drop cumulative rows beyond the latest
        /// available month, and table 3's nPostTimeStamp supplies the update date for labels and
        /// the title.
        /// </summary>
        private void FillIFMTGridViews()
        {
            int nYear = 0;
            int nIndexYear = 0;
            int nCount = 0;
            string strDate = "";
            string[] arrstrDate;
            int nMasterMonth = 0;
            int nMasterYear = 0;

            try
            {
                // Cleared at the start so an update time from an earlier fill is not kept when
                // table 3 has no timestamp.
                m_LabelSeasonallyAdjusted.Text = "";
                m_strLastUpdateTime = "";

                // The month at list position 3 gets no cumulative header; later checks treat that
                // month the same way and blank the cumulative grid's headers instead of binding
                // it.
                if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                {
                    m_LabelNotSeasonallyAdjusted.Text = "India's Foreign Merchandise Trade cumulative in Apr-" + m_TPComboBoxMonth.Text + " (in U.S $ million)";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                else
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        // The top note is set here only when at least four tables came back, one
                        // of the first two has rows, and table 3 has rows with an nPostTimeStamp
                        // column. A non-empty stamp adds an "Updated On" date in dd-MMM-yyyy form.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        m_LabelCPITopNotes.Text = "India's Foreign Merchandise Trade in " + m_TPComboBoxMonth.Text + " (in U.S $ million)                Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                    else
                                    {
                                        m_LabelCPITopNotes.Text = "India's Foreign Merchandise Trade in " + m_TPComboBoxMonth.Text + " (in U.S $ million)";
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no tables at all, all three labels are blanked, and the binding block
                    // below is skipped because it needs at least two tables.
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelCPITopNotes.Text = "";
                }

                // Unbinding first means a grid shows no stale data when its table is empty, since
                // binding below happens only conditionally.
                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                m_dgvGridViewNSA.DataSource = null;

                // Hides these columns only if columns of those names are still present on the
                // grid.
                if (m_dgvGridViewNSA.Columns.Contains("MoAgo"))
                {
                    m_dgvGridViewNSA.Columns["MoAgo"].Visible = false;
                }

                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewNSA.Columns["%ChngM"].Visible = false;
                }

                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);

                // The "#NR#" marker explained in this footnote is appended to the labels below
                // when a table comes back empty.
                m_RichTextBoxCPIFootNotes.Text = "* Provisional" + "\n" + "(#NR#) : Data Yet To Be Released." + "\n" + "Source : Commerce & Industry Ministry";

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        // sMaxDate is read as dash-separated text with a numeric month second and
                        // a year third, e.g. "01-03-2024" gives month 3 and year 2024. An empty
                        // table 2 or any other format throws and is logged, leaving both grids
                        // unbound.
                        strDate = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);
                        arrstrDate = strDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        nMasterMonth = Convert.ToInt32(arrstrDate[1]);
                        nMasterYear = Convert.ToInt32(arrstrDate[2]);
                        nIndexYear = 0;

                        // Gives the chosen month its calendar year: positions above 2 keep the
                        // first year of the range, and positions 0 to 2 use the next year.
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            nIndexYear = m_nCurrentYear;
                        }
                        else
                        {
                            nIndexYear = m_nCurrentYear + 1;
                        }

                        // Clears the cumulative rows when the chosen month is later than the
                        // latest available month. With month 3 and year 2024, position 3 in
                        // "2024-25" gives 2024, and since 3 > 2 and 2024 >= 2024, the rows are
                        // cleared. Position 4 in "2023-24" gives 2023, where neither test holds,
                        // so the rows stay.
                        if (((m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > nMasterMonth - 1) && (nIndexYear >= nMasterYear)) || (nIndexYear > nMasterYear))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[1].Rows.Clear();
                            }
                        }
                    }

                    // An empty monthly table marks the top note as not released, replacing any
                    // dated note set above.
                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        m_LabelCPITopNotes.Text = "India's Foreign Merchandise Trade in " + m_TPComboBoxMonth.Text + " (in U.S $ million) - (#NR#)";
                    }

                    // Also catches rows cleared just above. "Apr" is excluded because that month
                    // has no cumulative header to mark.
                    if (m_objDataSet.Tables[1].Rows.Count == 0 && m_strCurrentMonth != "Apr")
                    {
                        m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                        m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                    }

                    // Binding happens only when either table has rows. The cumulative grid is
                    // bound only for months other than position 3, and only if table 1 still has
                    // rows after the clearing step.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        CreateChartKeyForINCPI(0);
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank(m_dgvGridViewTDLI);

                        if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                CreateChartKeyForINCPI(1);
                                m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                                SetZeroToBlank(m_dgvGridViewNSA);
                            }
                        }
                        else
                        {
                            // For the month at position 3, the cumulative grid keeps any columns
                            // it still has, but all their headers are blanked.
                            for (nCount = 0; nCount < m_dgvGridViewNSA.Columns.Count; nCount++)
                            {
                                m_dgvGridViewNSA.Columns[nCount].HeaderText = "";
                            }
                        }
                    }

                    // The fifth row (index 4) has its percent-change cells set to DBNull so they
                    // show empty. Grids with four rows or fewer are left as they are.
                    if (m_dgvGridViewTDLI.Rows.Count > 4)
                    {
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                        {
                            m_dgvGridViewTDLI.Rows[4].Cells["%ChngM"].Value = DBNull.Value;
                        }

                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewTDLI.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                        }
                    }

                    if (m_dgvGridViewNSA.Rows.Count > 4)
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                        }
                    }

                    nYear = 0;

                    // The header starts with an asterisk, matching "* Provisional" in the
                    // footnote, then the month and its calendar year. A month at position 1 with
                    // "2023-24" gives "*" + month + "-2024".
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "*" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            nYear = m_nCurrentYear + 1;
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "*" + m_strCurrentMonth + "-" + nYear.ToString();
                        }
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                    {
                        m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "";
                    }

                    // For "Jun" in "2023-24", the cumulative headers become "Apr-Jun(2023-24)" for
                    // the current span and "Apr-Jun(2022-23)" for the year-ago column.
                    if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "";
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = "%Chg";
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")";
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("YrAgo"))
                        {
                            m_dgvGridViewNSA.Columns["YrAgo"].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                        }
                    }

                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                {
                                    // The timestamp uses the full month name and 24-hour time
                                    // followed by " IST". Tag always receives the title with this
                                    // time, while the window caption changes only when
                                    // IsTitleVisible is true.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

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
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIFMTGridViews()", objException.Message, 3);
            }
        }
    }
}
