/*
 * Populates this report form's labels, footnote boxes and grids from the shared m_objDataSet for
 * four reports: GSM subscribers, domestic airline passengers, foreign tourist arrivals, and the
 * monthly wholesale price index. Each Fill method reads tables by position. Table 0 holds the main
 * grid rows, table 1 holds footnotes or a second grid, and a later table carries the post and
 * message timestamps. Those timestamps drive the "Reported On" label, the LUT suffix on the title
 * and Tag, and the shared m_bDataFlag that decides where "(#NR#)" appears. Grid headers are built
 * from the month and year combo boxes. FillWPIGridViewMonthly reads the month and financial-year
 * combo text that FillMonthYearComboBoxForWPI fills, and each method logs any exception to
 * CErrorLog instead of rethrowing.
 */
using System;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Builds the GSM subscriber grid. The footnotes come from table 1, the reported date and
        /// the data flag come from row 0 of table 2, and the three period headers are derived from
        /// the selected month and year. Table 0 is bound last.
        /// </summary>
        private void FillIndiaGSMSubscribersGridView()
        {
            // These three header texts stay empty when either GSM combo box is blank, so the
            // matching columns then get empty headers.
            string strSelctedText = "";
            string strLastMonthGsm = "";
            string strLastYrGsm = "";
            try
            {
                // Cleared first, so that when table 2 has no usable post timestamp the LUT stays
                // empty instead of keeping the previous report's value.
                m_strLastUpdateTime = "";
                string strFootNotesText = "";
                string[] strSplit;

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        // Both the null test and the empty-string test must pass; a DBNull cell
                        // converts to "" and is skipped the same way.
                        if (m_objDataSet.Tables[1].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[1].Rows[0]["sFootNotes"].ToString() != "")
                        {
                            strFootNotesText = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sFootNotes"]) + "\n";
                        }
                    }
                }

                // The fixed "(#NR#)" and source lines are always appended after any footnote from
                // table 1, so the footnote box is never empty for this report.
                strFootNotesText += "(#NR#) : Data Yet To Be Released.\nSource : Cellular Operators Association of India";
                // NUL characters are trimmed before whitespace, and the text is then split on
                // '\n'. For example, "Revised\n(#NR#) : ...\nSource : ..." yields three lines, and
                // each is appended with its own trailing newline. The joined text also goes to the
                // static frmUIBase.m_strECOINDReportsFootNotes and to m_strFooterText.
                strSplit = (strFootNotesText = strFootNotesText.Trim(new char[] { '\0' }).Trim()).Split(new char[] { '\n' });
                m_RichTextBoxWPIFootNotes.Text = "";
                TickerPlant_UI.frmUIBase.m_strECOINDReportsFootNotes = strFootNotesText;
                m_strFooterText = strFootNotesText;
                for (int nIndex = 0; nIndex < strSplit.Length; nIndex++)
                {
                    m_RichTextBoxWPIFootNotes.AppendText(strSplit[nIndex] + "\n");
                }


                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                               // The label shows the post date with a short month name. The LUT on
                               // the next line uses the full month name plus the time, followed by
                               // a literal " IST" with no time-zone conversion.
                               m_LabelWPITopNotes.Text = "India GSM Cell Subscribers  (subscribers figures are in million)                        Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    
                                // The window title changes only when IsTitleVisible is set, but
                                // Tag always receives the same title-and-LUT text.
                                if (base.IsTitleVisible) { this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; }
                                base.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }

                        // m_bDataFlag is assigned only when this column exists. Without the
                        // column, the flag keeps whatever value an earlier Fill method left in
                        // this shared field.
                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                            {
                                m_bDataFlag = true;
                            }
                            else
                            {
                                m_bDataFlag = false;    
                            }
                           
                        }
                    }
                }

                // When no message timestamp was found, this replaces the whole label, including
                // any "Reported On" date set above.
                if (!m_bDataFlag)
                {
                    m_LabelWPITopNotes.Text = "India GSM Cell Subscribers  (subscribers figures are in million)-(#NR#)";
                }

                DisableKeysAndSymbolsColumns(m_dgvGridView);

                int iYear = 0;
                
                string strSelecltedMonth = "";

                // Example: with year "2024" and the month at index 5 of m_objArrayListMonthNames,
                // the previous-month header uses entry 4 with 2024. With the month at index 0, it
                // wraps to entry 11 with 2023. Month and year are concatenated with no space
                // between them.
                if (m_TPComboBoxMonthGSMSubscribers.Text != "" && m_TPComboBoxYearGSMSubscribers.Text != "")
                {
                    strSelctedText = "As on " + m_TPComboBoxMonthGSMSubscribers.Text + m_TPComboBoxYearGSMSubscribers.Text;

                    // A month text that is not in the list gives IndexOf -1, which leads to index
                    // -2 in the else branch; that throws and is logged by the catch. A non-numeric
                    // year also throws in Convert.ToInt32.
                    if ((m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthGSMSubscribers.Text + "" )) == 0)
                    {
                        strSelecltedMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                        iYear = Convert.ToInt32(m_TPComboBoxYearGSMSubscribers.Text) - 1;
                    }
                    else 
                    {
                        iYear = Convert.ToInt32(m_TPComboBoxYearGSMSubscribers.Text);
                        strSelecltedMonth = Convert.ToString(m_objArrayListMonthNames[m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthGSMSubscribers.Text) - 1]);
                    }

                    strLastMonthGsm = "As on " + strSelecltedMonth + iYear.ToString();

                    // The year-ago header always uses the selected year minus one, independent of
                    // the month wrap above.
                    iYear = Convert.ToInt32(m_TPComboBoxYearGSMSubscribers.Text) - 1;

                    strLastYrGsm = "As on " + m_TPComboBoxMonthGSMSubscribers.Text + iYear.ToString();
                }

                // Headers are set on whichever of these columns the grid has at this moment, which
                // is before table 0 is bound below.
                if (m_dgvGridView.Columns.Contains("sDescription"))
                {
                    m_dgvGridView.Columns["sDescription"].HeaderText = "Operators";
                }

                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridView.Columns["nIndexValue"].HeaderText = strSelctedText;
                }

                if (m_dgvGridView.Columns.Contains("MoAgo"))
                {
                    m_dgvGridView.Columns["MoAgo"].HeaderText = strLastMonthGsm;
                }

                if (m_dgvGridView.Columns.Contains("YrAgo"))
                {
                    m_dgvGridView.Columns["YrAgo"].HeaderText = strLastYrGsm;
                }

                if (m_dgvGridView.Columns.Contains("%ChngM"))
                {
                    m_dgvGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }

                if (m_dgvGridView.Columns.Contains("nPercentChange"))
                {
                     m_dgvGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }

                // The grid is bound only when table 0 has rows; otherwise the grid keeps its
                // previous DataSource untouched.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        CreateChartKeyForINCPI(0);
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank(m_dgvGridView);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIndiaGSMSubscribersGridView()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Builds the domestic airline passenger grid, using the same table layout as the GSM
        /// report. It differs in three ways: the data flag follows the post timestamp, a missing
        /// message timestamp replaces the footnotes, and only the current and month-ago headers are
        /// set.
        /// </summary>
        private void FillPassengersCarriedByAirlinesReport()
        {
            try
            {
                m_strLastUpdateTime = "";
                string strFootNotesText = "";
                string[] strSplit;

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[1].Rows[0]["sFootNotes"].ToString() != "")
                        {
                            strFootNotesText = Convert.ToString(m_objDataSet.Tables[1].Rows[0]["sFootNotes"]) + "\n";
                        }
                    }
                }


                // Here m_bDataFlag is true only when table 2 has a post timestamp. If the column
                // is absent, the flag keeps its earlier value.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                m_LabelWPITopNotes.Text = "Passengers Carried by Airlines on Domestic Route In India as on "+m_TPComboBoxMonthGSMSubscribers.Text+"                        Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                m_bDataFlag = true;
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                if (base.IsTitleVisible) { this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; }
                                base.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                            else
                            {
                                m_bDataFlag = false;
                            }
                        }
                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            // This replaces, rather than appends to, any table 1 footnote, so that
                            // footnote and any source line are dropped when the message timestamp
                            // is empty.
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] == null || m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() == "")
                            {
                                strFootNotesText = "(#NR#) : Data Yet To Be Released.";
                            }
                        }
                    }
                }

                // When neither footnote source supplied text, the trimmed string is empty and
                // Split returns one empty entry, so the box receives a single newline.
                strSplit = (strFootNotesText = strFootNotesText.Trim(new char[] { '\0' }).Trim()).Split(new char[] { '\n' });
                m_RichTextBoxWPIFootNotes.Text = "";
                TickerPlant_UI.frmUIBase.m_strECOINDReportsFootNotes = strFootNotesText;
                m_strFooterText = strFootNotesText;
                for (int nIndex = 0; nIndex < strSplit.Length; nIndex++)
                {
                    m_RichTextBoxWPIFootNotes.AppendText(strSplit[nIndex] + "\n");
                }

                if (!m_bDataFlag)
                {
                    m_LabelWPITopNotes.Text = "Passengers Carried by Airlines on Domestic Route In India-(#NR#)";
                }

                DisableKeysAndSymbolsColumns(m_dgvGridView);


                // The current-period header is the month and year text run together, and it stays
                // empty if either combo is blank.
                string strSelectedMonth = "";
                if (m_TPComboBoxMonthGSMSubscribers.Text != "" && m_TPComboBoxYearGSMSubscribers.Text != "")
                {
                    strSelectedMonth = m_TPComboBoxMonthGSMSubscribers.Text+ m_TPComboBoxYearGSMSubscribers.Text;
                }

                if (m_dgvGridView.Columns.Contains("sDescription"))
                {
                    m_dgvGridView.Columns["sDescription"].HeaderText = "Airlines";
                }

                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridView.Columns["nIndexValue"].HeaderText = strSelectedMonth;
                }

                if (m_dgvGridView.Columns.Contains("MoAgo"))
                {
                    // The month-ago column is given the literal header "MoAgo"; no YrAgo header is
                    // set for this report.
                    m_dgvGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                }

                if (m_dgvGridView.Columns.Contains("%ChngM"))
                {
                    m_dgvGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }
                if (m_dgvGridView.Columns.Contains("nPercentChange"))
                {
                    m_dgvGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }


                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        CreateChartKeyForINCPI(0);
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank(m_dgvGridView);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPassengersCarriedByAirlinesReport()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Fills two grids for foreign tourist arrivals. Table 0 goes to m_dgvGridViewTDLI, and
        /// table 1 goes to the cumulative m_dgvGridViewNSA. The cumulative headers are derived from
        /// the month of table 2's message timestamp, and the data flag comes from table 3's
        /// indicator date.
        /// </summary>
        private void FillFTAGridView()
        {
            try
            {
                m_strLastUpdateTime = "";
                string strFootNotesText = "";
                int nReportMonth = 0;
                string strIndexValueHeaderText = "";
                string strYearAgoValueHeaderText = "";
                string strLastMonthCPIText = "";
                int iCurrentYear = 0;
                int iLastYear = 0;

                // Both section labels are cleared so that text from an earlier report cannot
                // linger. The first label is refilled only with "(#NR#)" when table 0 is empty.
                m_LabelSeasonallyAdjusted.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = "";

                // The footnotes are fixed text written straight into the box without splitting;
                // table 1 is not read for footnotes in this report.
                strFootNotesText = "(#NR#) : Data Yet To Be Released.\nFTA: Foreign Tourist Arrivals in India\nFEE: Foreign Exchange Earnings";

                m_strFooterText = strFootNotesText;
                m_RichTextBoxCPIFootNotes.Text = strFootNotesText;


                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                m_LabelCPITopNotes.Text = "Foreign Tourist Arrivals and Earnings                        Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                if (base.IsTitleVisible) { this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; }
                                base.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }

                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                            {
                                // Only the month number of the message timestamp is kept.
                                // nReportMonth stays 0 when the timestamp is missing, and 0 later
                                // suppresses the month range.
                                nReportMonth = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]).Month;
                            }
                        }
                    }
                }

                


                // A nonzero nIndicatorDate in row 0 of table 3 marks data as present. Without
                // table 3, or without the column, m_bDataFlag keeps its earlier value.
                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[3].Columns.Contains("nIndicatorDate"))
                        {
                            if (Convert.ToInt32(m_objDataSet.Tables[3].Rows[0]["nIndicatorDate"]) != 0)
                            {
                                m_bDataFlag = true;
                            }
                            else
                            {
                                m_bDataFlag = false;
                            }
                        }
                    }

                    // The empty-table-0 check runs only when table 3 exists, so fewer tables never
                    // set this "(#NR#)" text.
                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        m_LabelSeasonallyAdjusted.Text = "(#NR#)";

                    }
                }

                // The static splitter header takes the label text as it stands now, which is
                // either empty or "(#NR#)".
                TickerPlant_UI.frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        FTASetZeroToBlank(m_dgvGridViewTDLI);
                    }


                    
                }

                {
                    // A report month of 1 leaves no cumulative range to show, so the else branch
                    // blanks every NSA header and table 1 is not bound.
                    if (nReportMonth != 1)
                    {
                        m_LabelNotSeasonallyAdjusted.Text = "Foreign tourist arrivals in India cumulative";

                        if (nReportMonth != 0)
                        {
                            // Example: with nReportMonth 6, entry 5 of m_objArrayListMonthNames is
                            // used, giving "Jan-" plus that entry, and the label gains " in Jan-"
                            // plus the same entry.
                            strLastMonthCPIText = "Jan-" + Convert.ToString(m_objArrayListMonthNames[nReportMonth - 1]);
                            m_LabelNotSeasonallyAdjusted.Text += " in Jan-" + Convert.ToString(m_objArrayListMonthNames[nReportMonth - 1]);
                        }

                        

                        if (!m_bDataFlag)
                        {
                            m_LabelNotSeasonallyAdjusted.Text += " (#NR#)";

                        }
                        TickerPlant_UI.frmUIBase.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;


                        // The year comes from m_TPComboBoxYear, not from the GSM combos. Example:
                        // "2024" gives headers "Jan-X(2024)" and "Jan-X(2023)", where X is the
                        // month entry. If nReportMonth was 0, strLastMonthCPIText is empty and
                        // both headers stay empty.
                        if (m_TPComboBoxYear.Text != "")
                        {
                            iCurrentYear = Convert.ToInt32(m_TPComboBoxYear.Text);
                            iLastYear = iCurrentYear - 1;

                            if (strLastMonthCPIText != "")
                            {
                                strIndexValueHeaderText = strLastMonthCPIText + "(" + iCurrentYear.ToString() + ")";
                                strYearAgoValueHeaderText = strLastMonthCPIText + "(" + iLastYear.ToString() + ")";
                            }
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "Cumulative";
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                        {
                            m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = strIndexValueHeaderText;
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("YrAgo"))
                        {
                            m_dgvGridViewNSA.Columns["YrAgo"].HeaderText = strYearAgoValueHeaderText;
                        }
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                        {
                            m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = "Chg(%)";
                        }

                        // Table 1 is bound only when it has rows; otherwise the NSA grid keeps its
                        // previous DataSource.
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                                SetZeroToBlank(m_dgvGridViewNSA);
                            }
                        }
                    }
                    else
                    {
                        // Only the header texts are blanked; the grid's existing DataSource and
                        // rows are left as they were.
                        for (int i = 0; i < m_dgvGridViewNSA.Columns.Count; i++)
                        {
                            m_dgvGridViewNSA.Columns[i].HeaderText = "";
                        }
                    }
                }


                // In this report both grids go through DisableKeysAndSymbolsColumns after binding,
                // whereas the other methods call it before binding.
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIndiaGSMSubscribersGridView()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Fills the WPI month combo in April-to-March order and fills the year combo with
        /// financial-year labels. The labels are newest first, running from the year in sMaxDate
        /// back to the financial year that contains sFirstDate, both read from row 0 of table 5.
        /// This also sets the current month and current financial-year fields that
        /// FillWPIGridViewMonthly reads.
        /// </summary>
        private void FillMonthYearComboBoxForWPI()
        {
            try
            {
                // The items are cleared before adding, so repeated calls do not duplicate the
                // twelve months.
                m_TPComboBoxMonthForWPI.Items.Clear();

                m_TPComboBoxMonthForWPI.Items.Add("Apr");
                m_TPComboBoxMonthForWPI.Items.Add("May");
                m_TPComboBoxMonthForWPI.Items.Add("Jun");
                m_TPComboBoxMonthForWPI.Items.Add("Jul");
                m_TPComboBoxMonthForWPI.Items.Add("Aug");
                m_TPComboBoxMonthForWPI.Items.Add("Sep");
                m_TPComboBoxMonthForWPI.Items.Add("Oct");
                m_TPComboBoxMonthForWPI.Items.Add("Nov");
                m_TPComboBoxMonthForWPI.Items.Add("Dec");
                m_TPComboBoxMonthForWPI.Items.Add("Jan");
                m_TPComboBoxMonthForWPI.Items.Add("Feb");
                m_TPComboBoxMonthForWPI.Items.Add("Mar");
                

                int nDataSetFTCode = 5;

                if (m_objDataSet.Tables.Count > nDataSetFTCode)
                {
                    int nMaxDate;
                    int nFirstDate;
                    int nComparisionDate;
                    int nMinYear = 0;
                      m_TPComboBoxSelectYearforWPI.Items.Clear();

                    // Row 0 is read without a row-count check, so an empty table 5 throws and is
                    // logged by the catch.
                    string strMaxDate = m_objDataSet.Tables[nDataSetFTCode].Rows[0]["sMaxDate"].ToString();
                    string strFirstDate = m_objDataSet.Tables[nDataSetFTCode].Rows[0]["sFirstDate"].ToString();

                    if (strMaxDate != "" && strFirstDate != "")
                    {
                        // Each date must split on '-' into at least three parts, where part 1 is a
                        // month number and part 2 is a year. Fewer parts, or non-numeric values,
                        // throw and are logged.
                        string[] strSplitMaxDate = strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] strSplitFirstDate = strFirstDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        
                        nComparisionDate = Convert.ToInt32(strSplitMaxDate[1]);
                        m_nCurrentMonth = nComparisionDate;
                        nMaxDate = Convert.ToInt32(strSplitMaxDate[2]);
                        nFirstDate = Convert.ToInt32(strSplitFirstDate[1]);
                        nMinYear = Convert.ToInt32(strSplitFirstDate[2]);

                        // The month list is indexed by month number minus one, so the latest
                        // month's entry becomes the month combo's text.
                        m_TPComboBoxMonthForWPI.Text = Convert.ToString(m_objArrayListMonthNames[nComparisionDate - 1]);

                        // Adjusts the lower bound so the last label generated is the financial
                        // year that contains the first date. Example: latest month 6 and first
                        // date 2-2012 take the second branch, giving 2010, so the loop stops at
                        // 2011, labelled "2011-12". With latest month 2 and first date 8-2012, the
                        // bound stays 2012, and the last index 2013 is labelled "2012-13".
                        if (nComparisionDate > 3 && nFirstDate > 3)
                        {
                            nMinYear = nMinYear - 1;
                        }
                        else if (nComparisionDate > 3 && nFirstDate <= 3)
                        {
                            nMinYear = nMinYear - 2;
                        }
                        else if (nComparisionDate <= 3 && nFirstDate > 3)
                        {
                            nMinYear = nMinYear;
                        }
                        else
                        {
                            nMinYear = nMinYear - 1;
                        }

                        // Counts down from the latest year, so index 0 of the year combo is always
                        // the newest financial year.
                        for (int nIndex = nMaxDate; nIndex > nMinYear; nIndex--)
                        {
                            // When the latest month is April to December, each year starts its
                            // label ("2023" gives "2023-24"). For January to March, each year ends
                            // its label ("2023" gives "2022-23"). The rule follows the latest
                            // month, not each year.
                            if (nComparisionDate >= 4 && nComparisionDate <= 12)
                            {
                                int nSubIndex = nIndex + 1;
                                string str1 = nSubIndex.ToString();
                                // Substring(2, 2) keeps the last two digits, which assumes a
                                // four-digit year.
                                string str2 = str1.Substring(2, 2);

                                m_TPComboBoxSelectYearforWPI.Items.Add(nIndex + "-" + str2);

                            }
                            else
                            {
                                int nSubIndex = nIndex - 1;
                                string str1 = nIndex.ToString();
                                string str2 = str1.Substring(2, 2);

                                m_TPComboBoxSelectYearforWPI.Items.Add(nSubIndex + "-" + str2);
                            }
                        }

                        m_strCurrentMonth = Convert.ToString(m_objArrayListMonthNames[m_nCurrentMonth - 1]);
                        // Selecting index 0 picks the newest financial year, and its text is
                        // copied to m_strCurrentFinancialYear.
                        m_TPComboBoxSelectYearforWPI.SelectedIndex = 0;
                        this.m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthYearComboBoxForWPI()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Fills the monthly WPI grid. It sets the header by series, reads the release and post
        /// timestamps from table 4, rebuilds chart keys and bindings, then derives the selected
        /// month's calendar year for the index-value header. Finally it hides the key and symbol
        /// columns.
        /// </summary>
        private void FillWPIGridViewMonthly()
        {
            try
            {
                string strSelectedYear = "";
                this.m_strIndexValueHeaderText = "";

                string strHeadertext = "";

                // Only the exact type text "2004-05" selects the old-series heading; any other
                // text, including empty, selects the new series.
                if (m_TPComboBoxTypeforWPI.Text == "2004-05")
                {
                    strHeadertext = "India Wholesale Price Index - Monthly (old Series)  Base  : 2004-05 = 100";
                }
                else
                {
                    strHeadertext = "India Wholesale Price Index - Monthly (New Series) Base  : 2011-12  = 100";
                }

                m_LabelWPITopNotes.Text = strHeadertext;

                if (m_objDataSet.Tables.Count > 4)
                {
                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[4].Columns.Contains("nReleaseTimeStamp"))
                        {
                            // A release timestamp sets m_bDataFlag and allows the post date to be
                            // appended. Without it, the flag is cleared and "(#NR#)" is appended
                            // instead. A missing column or an empty table 4 leaves the flag
                            // unchanged.
                            if (m_objDataSet.Tables[4].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                            {
                                m_bDataFlag = true;
                                if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && Convert.ToString(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"]) != "")
                                    {
                                        m_LabelWPITopNotes.Text = strHeadertext + "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                }
                            }
                            else
                            {
                                m_bDataFlag = false;
                                m_LabelWPITopNotes.Text = strHeadertext +" - (#NR#)";
                            }
                        }
                    }
                }
                // The grid is unbound before it is rebuilt; the column settings below apply to
                // whatever columns exist after FillDescrComboBox and BindDataGridView run.
                m_dgvGridView.DataSource = null;

                DisableKeysAndSymbolsColumns(m_dgvGridView);

                // The four chart keys are created only when the data set has more than three
                // tables.
                if (m_objDataSet.Tables.Count > 3)
                {
                    CreateChartKeyForINCPI(0);
                    CreateChartKeyForINCPI(1);
                    CreateChartKeyForINCPI(2);
                    CreateChartKeyForINCPI(3);


                }
                FillDescrComboBox();
                BindDataGridView();
                SetZeroToBlank(m_dgvGridView);

                // The footnote is fixed text, and its "* Provisional" line matches the asterisks
                // put on the value and change headers below.
                m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";

                m_strFooterText = m_RichTextBoxWPIFootNotes.Text;

                m_strCurrentFinancialYear =  m_TPComboBoxSelectYearforWPI.Text;
                int nMonth;
                if (m_TPComboBoxMonthForWPI.Text != "" && m_TPComboBoxSelectYearforWPI.Text != "")
                {
                    string strYear = Convert.ToString(m_TPComboBoxSelectYearforWPI.Text);
                    m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonthForWPI.Text);

                    string[] strYearArray = strYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Months at positions 0 to 2 of m_objArrayListMonthNames, which
                    // FillMonthYearComboBoxForWPI addresses as month numbers 1 to 3, fall in the
                    // second calendar year of the financial-year label. Example: "2022-23" with a
                    // month at index 1 gives 2023, while a month at index 5 gives 2022.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        nMonth = Convert.ToInt32(strYearArray[0]);
                    }
                    else
                    {
                        nMonth = (Convert.ToInt32(strYearArray[0])) + 1;
                    }


                     // The header becomes "*" plus the month, a dash, and the derived year; it is
                     // set only when both combos have text.
                     strSelectedYear = m_TPComboBoxMonthForWPI.Text + "-" + Convert.ToString(nMonth);
                     if (m_dgvGridView.Columns.Contains("nIndexValue"))
                     {
                         m_dgvGridView.Columns["nIndexValue"].HeaderText = "*" + strSelectedYear;
                     }
                     
                }


                if (m_dgvGridView.Columns.Contains("sDescription"))
                {
                    m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                }
                if (m_dgvGridView.Columns.Contains("nPercentChange"))
                {
                    m_dgvGridView.Columns["nPercentChange"].HeaderText = "*ChgYoY(%)";
                }
                if (m_dgvGridView.Columns.Contains("%ChngM"))
                {
                    m_dgvGridView.Columns["%ChngM"].HeaderText = "*ChgMoM(%)";
                }
                // These key and symbol columns exist only to support charts and lookups, so each
                // one that is present is hidden from the user.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                {
                    m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForIndex"))
                {
                    m_dgvGridView.Columns["SymbolForChartForIndex"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("KeyForMonth"))
                {
                    m_dgvGridView.Columns["KeyForMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForMonth"))
                {
                    m_dgvGridView.Columns["SymbolForChartForMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbol"))
                {
                    m_dgvGridView.Columns["sSymbol"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbolforMonth"))
                {
                    m_dgvGridView.Columns["sSymbolforMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbolforYear"))
                {
                    m_dgvGridView.Columns["sSymbolforYear"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nFTCode"))
                {
                    m_dgvGridView.Columns["nFTCode"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nInstrumentType"))
                {
                    m_dgvGridView.Columns["nInstrumentType"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nSegmentId"))
                {
                    m_dgvGridView.Columns["nSegmentId"].Visible = false;
                }

                // The LUT is recomputed from table 4's post timestamp, and here the title and Tag
                // also include the WPI type text in parentheses.
                if (m_objDataSet.Tables.Count > 4)
                {
                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                      
                        if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                m_strLastUpdateTime=Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm")+ " IST";
                                if (base.IsTitleVisible) { this.Text = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime; }
                                base.Tag = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillWPIGridViewMonthly()", objException.Message, 3);

            }

        }
    }
}
