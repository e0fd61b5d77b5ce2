/*
 * Fills the report form's grids and labels for a yearly and a monthly industrial production view
 * and an RBI listing, and builds request dates for GDP and INCPI queries from the combo boxes. The
 * Fill methods read the shared m_objDataSet and check table 0 for rows before binding. Row 0 of a
 * later table (2 for production, 1 for RBI) supplies timestamps that drive the top notes, the
 * (#NR#) markers, the last-update text, and the window title and Tag. The Apply methods set the
 * year fields and m_strRequestDate before calling FormAndProcessRequest. Every method logs caught
 * exceptions at level 3 and keeps UI changes made before the failure.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Shows the yearly view. Labels come from the selected financial year and from the
        /// timestamps in table 2, then the two grids are bound with indexes 0 and 1 and their year
        /// columns are renamed. When table 2 lacks the nReleaseTimeStamp column, m_bDataFlag keeps
        /// whatever value an earlier call left.
        /// </summary>
        private void FillIIPGridViewYearly()
        {
            try
            {
                // Default note, which stays in place when table 2 has no usable post timestamp.
                m_LabelCPITopNotes.Text = "India's Index of Industrial Production (Base : 2004-05 = 100)";
                // Stored in the field. An empty selection leaves nYear1 and nYear2 at 0 and later
                // skips the column renaming.
                m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;
                int nYear1 = 0, nYear2 = 0;
                if (m_strCurrentFinancialYear != "")
                {
                    // Only the first part is parsed, so "2010-11" gives nYear1 2010 and nYear2
                    // 2011. A non-numeric first part throws and is logged.
                    string[] strDate = m_strCurrentFinancialYear.Split(new char[] { '-' },
                        StringSplitOptions.RemoveEmptyEntries);
                    nYear1 = Convert.ToInt32(strDate[0]);
                    nYear2 = nYear1 + 1;
                }

                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nReleaseTimeStamp"))
                        {
                            // ToString on a DBNull cell returns an empty string, so both a null
                            // cell and an empty cell count as not released.
                            if (m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != null &&
                                m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                            {
                                m_bDataFlag = true;
                            }
                            else
                            {
                                m_bDataFlag = false;
                            }
                        }
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null &&
                                m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                // nYear1 picks the printed base. 2010 gives the 2004-05 base,
                                // while 2003 or an empty selection (nYear1 is 0) gives the 1993-94
                                // base.
                                if (nYear1 > 2003)
                                {
                                    m_LabelCPITopNotes.Text = "India's Index of Industrial Production " +
                                        "(Base : 2004-05 = 100)" +
                                        "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2]
                                        .Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                }
                                else
                                {
                                    m_LabelCPITopNotes.Text = "India's Index of Industrial Production " +
                                        "(Base : 1993-94 = 100)" +
                                        "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].
                                        Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                }
                            }
                        }
                    }
                }

                // The (#NR#) suffix marks both grid captions as not yet released and matches the
                // first footnote line set below.
                if (!m_bDataFlag)
                {
                    m_LabelSeasonallyAdjusted.Text = "Two Digit Level Indices - Yearly - (#NR#)";
                    m_LabelNotSeasonallyAdjusted.Text = "USE-BASED INDEX - Yearly - (#NR#)";
                }
                else
                {
                    m_LabelSeasonallyAdjusted.Text = "Two Digit Level Indices - Yearly";
                    m_LabelNotSeasonallyAdjusted.Text = "USE-BASED INDEX - Yearly";
                }

                // The captions are copied after the (#NR#) decision, so the stored splitter
                // headers carry the same suffix.
                m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;

                m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\n" +
                   "* Provisional/Quick Estimate";
                // Data sources are cleared before any rebinding, so both grids stay unbound when
                // table 0 is missing or empty.
                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                m_dgvGridViewNSA.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The index combo and chart key are prepared before binding. The two grids
                        // are then bound with indexes 0 and 1, and zeros are blanked after each
                        // bind.
                        FillIndexComboBox();
                        CreateChartKey();
                        BindMultipleDataGridView(m_dgvGridViewTDLI, 0);
                        BindMultipleDataGridView(m_dgvGridViewNSA, 1);
                        SetZeroToBlank(m_dgvGridViewTDLI);
                        SetZeroToBlank(m_dgvGridViewNSA);

                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null &&
                                        m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        // This is the long format with month name, time and an IST
                                        // suffix, used for the title and Tag. The top note uses
                                        // the short dd-MMM-yyyy form instead.
                                        m_strLastUpdateTime = Convert.ToDateTime(
                                    m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString(
                                    "dd-MMMM-yyyy HH:mm") + " IST";

                                        // The window title changes only when IsTitleVisible is
                                        // set, but Tag always receives the same text.
                                        if (IsTitleVisible)
                                        {
                                            this.Text = m_strReportTitle + " - Yearly    LUT : " +
                                                m_strLastUpdateTime;
                                        }
                                        this.Tag = m_strReportTitle + " - Yearly    LUT : " +
                                            m_strLastUpdateTime;
                                    }
                                }
                            }
                        }
                    }
                }
                // Headers are renamed only when a year is selected. Each step looks up its column
                // by name and skips the column if it is missing.
                if (m_strCurrentFinancialYear != "")
                {
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        // The current year header gets an asterisk, matching the provisional
                        // footnote.
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText =
                            m_strCurrentFinancialYear + "*";
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("1YrBeforeColumn"))
                    {
                        // Earlier years derive from nYear1 and nYear2. For "2010-11",
                        // 1YrBeforeColumn becomes "2009-10", where "10" is Substring(2,2) of
                        // "2010", and 4YrBeforeColumn becomes "2006-07".
                        m_dgvGridViewTDLI.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 1) +
                            "-" + Convert.ToString(nYear2 - 1).Substring(2, 2);
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("2YrBeforeColumn"))
                    {
                        m_dgvGridViewTDLI.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 2) +
                            "-" + Convert.ToString(nYear2 - 2).Substring(2, 2);
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("3YrBeforeColumn"))
                    {
                        m_dgvGridViewTDLI.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 3) +
                            "-" + Convert.ToString(nYear2 - 3).Substring(2, 2);
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("4YrBeforeColumn"))
                    {
                        m_dgvGridViewTDLI.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 4) +
                            "-" + Convert.ToString(nYear2 - 4).Substring(2, 2);
                    }

                    //Grid two

                    if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                    {
                        // Same renaming as the first grid, built from the same nYear1 and nYear2.
                        m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText =
                            m_strCurrentFinancialYear + "*";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn"))
                    {
                        m_dgvGridViewNSA.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 1) +
                            "-" + Convert.ToString(nYear2 - 1).Substring(2, 2);
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("2YrBeforeColumn"))
                    {
                        m_dgvGridViewNSA.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 2) +
                            "-" + Convert.ToString(nYear2 - 2).Substring(2, 2);
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("3YrBeforeColumn"))
                    {
                        m_dgvGridViewNSA.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 3) +
                            "-" + Convert.ToString(nYear2 - 3).Substring(2, 2);
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("4YrBeforeColumn"))
                    {
                        m_dgvGridViewNSA.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(nYear1 - 4) +
                            "-" + Convert.ToString(nYear2 - 4).Substring(2, 2);
                    }
                }
            }
            catch (Exception Ex)
            {
                // A failure such as an unparsable year or timestamp is logged, and every remaining
                // step is skipped.
                CErrorLog.WriteLog(m_strFormName, "FillIIPGridViewYearly()",
                    Ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows the monthly view across four grids. The second and fourth grids carry the
        /// cumulative captions. Headers come from the month and year combos and from the timestamps
        /// in table 2. Binding needs more than five tables and uses indexes 0, 1, 4 and 5.
        /// </summary>
        private void FillIIPGridView()
        {
            try
            {
                int nYear = 0;
                string strSecondHeaderText = "";
                string strFourthHeaderText = "";
                string strCumulativeCurrentMonth = "";
                // All captions and the last-update text are reset, so nothing from a previous view
                // survives when timestamps are missing.
                m_strLastUpdateTime = ""; m_LabelSeasonallyAdjusted.Text = "";
                m_labelCPIFourthGridHeader.Text = ""; m_labelCPISecondGridHeader.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = ""; m_LabelCPITopNotes.Text = "";
                m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\n" +
                    "* Provisional/Quick Estimate\nNIC : National Industrial Classification" +
                    "\nSource : Central Statistical Organisation";

                DisableKeysAndSymbolsColumns(m_dgvCPIFirstGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPISecondGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPIThirdGridView);
                DisableKeysAndSymbolsColumns(m_dgvCPIFourthGridView);

                m_LabelSeasonallyAdjusted.Text = "Two Digit Level Indices (NIC-1987)";
                m_labelCPIFourthGridHeader.Text = "USE-BASED INDEX– Cumulative";
                m_labelCPISecondGridHeader.Text = "Two Digit Level Indices – Cumulative";
                m_LabelNotSeasonallyAdjusted.Text = "USE-BASED INDEX";

                // Without both selections, the header strings stay empty and nYear stays 0. The
                // top note then shows the 1993-94 base whenever a post timestamp exists.
                if (m_TPComboBoxMonthForIIP.Text != "" && m_TPComboBoxYearForIIP.Text != "")
                {
                    // This is declared as a local, so it hides the field of the same name, and
                    // this method leaves the field unchanged.
                    string m_strCurrentFinancialYear = Convert.ToString(m_TPComboBoxYearForIIP.Text);
                    m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonthForIIP.Text);
                    string[] strDate = m_strCurrentFinancialYear.Split(new char[] { '-' },
                        StringSplitOptions.RemoveEmptyEntries);

                    // The month's position in m_objArrayListMonthNames decides the calendar year.
                    // For "2010-11", a position above 2 gives 2010 and positions 0 to 2 give 2011.
                    // A month missing from the list returns -1 and also gives 2011.
                    if ((m_objArrayListMonthNames.IndexOf(m_strCurrentMonth)) > 2)
                    {
                        nYear = Convert.ToInt32(strDate[0]);
                    }
                    else
                    {
                        nYear = Convert.ToInt32(strDate[0]) + 1;
                    }
                    // Produces the month text plus the year, for example "<month>-2010", which
                    // becomes the starred header of the first and third grids.
                    strFourthHeaderText = m_TPComboBoxMonthForIIP.Text + "-" + Convert.ToString(nYear);

                    // Position 3 gets no cumulative range. Every other position, including -1,
                    // builds one starting at "Apr-".
                    if (!(m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) == 3))
                    {
                        // For "2010-11" this gives "Apr-<month>(2009-10)", the prior year's range
                        // used for the YrAgo column. strCumulativeCurrentMonth below gives
                        // "Apr-<month>(2010-11)".
                        strSecondHeaderText = "Apr-" + m_TPComboBoxMonthForIIP.Text + "(" +
                            Convert.ToString(Convert.ToInt32(strDate[0]) - 1) + "-" +
                            Convert.ToString(strDate[0]).Substring(2, 2) + ")";
                        strCumulativeCurrentMonth = "Apr-" + m_TPComboBoxMonthForIIP.Text + "(" +
                            m_TPComboBoxYearForIIP.Text + ")";
                        m_labelCPISecondGridHeader.Text = m_labelCPISecondGridHeader.Text + " in Apr-" +
                            m_TPComboBoxMonthForIIP.Text;
                        m_labelCPIFourthGridHeader.Text = m_labelCPIFourthGridHeader.Text + " in Apr-" +
                            m_TPComboBoxMonthForIIP.Text;
                    }
                    else
                    {
                        // The cumulative captions are cleared for position 3. The (#NR#) step
                        // below can still append its suffix to these empty texts.
                        m_labelCPISecondGridHeader.Text = "";
                        m_labelCPIFourthGridHeader.Text = "";
                    }
                }

                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null &&
                                m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                // The same base-year choice as the yearly view, but driven by the
                                // calendar year derived from the month rather than the first year.
                                if (nYear > 2003)
                                {
                                    m_LabelCPITopNotes.Text = "India's Index of Industrial Production " +
                                        "(Base : 2004-05 = 100)" +
                                        "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2]
                                        .Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                }
                                else
                                {
                                    m_LabelCPITopNotes.Text = "India's Index of Industrial Production " +
                                        "(Base : 1993-94 = 100)" +
                                        "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].
                                        Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                }

                                m_strLastUpdateTime = Convert.ToDateTime(
                                    m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString(
                                    "dd-MMMM-yyyy HH:mm") + " IST";
                                if (IsTitleVisible)
                                {
                                    this.Text = m_strReportTitle + " - Monthly    LUT : " + m_strLastUpdateTime;
                                }
                                this.Tag = m_strReportTitle + " - Monthly    LUT : " + m_strLastUpdateTime;
                            }
                            else
                            {
                                // Without a post timestamp, the note shows the 2004-05 base
                                // whatever nYear is. The title, Tag and last-update text stay as
                                // they were reset above.
                                m_LabelCPITopNotes.Text = "India's Index of Industrial Production " +
                                    "(Base : 2004-05 = 100)";
                            }
                        }

                        // An empty nMsgTimeStamp sets m_bDataFlag to false and marks all four
                        // captions (#NR#). A missing column leaves both the flag and the captions
                        // unchanged.
                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null &&
                                m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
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

                // Stored after the (#NR#) suffixes are added, so the splitter headers include
                // them.
                m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                m_strSplitter2HeaderText = m_labelCPISecondGridHeader.Text;
                m_strSplitter3HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                m_strSplitter4HeaderText = m_labelCPIFourthGridHeader.Text;

                m_dgvCPIFirstGridView.DataSource = null;
                m_dgvCPISecondGridView.DataSource = null;
                m_dgvCPIThirdGridView.DataSource = null;
                m_dgvCPIFourthGridView.DataSource = null;

                // These column edits run before the rebinding below and act on whatever columns
                // the grids hold at this point. The second and fourth grids hide WkAgo and %ChngW.
                if (m_dgvCPISecondGridView.Columns.Contains("WkAgo"))
                {
                    m_dgvCPISecondGridView.Columns["WkAgo"].Visible = false;
                }
                if (m_dgvCPISecondGridView.Columns.Contains("%ChngW"))
                {
                    m_dgvCPISecondGridView.Columns["%ChngW"].Visible = false;
                }
                if (m_dgvCPIFourthGridView.Columns.Contains("WkAgo"))
                {
                    m_dgvCPIFourthGridView.Columns["WkAgo"].Visible = false;
                }
                if (m_dgvCPIFourthGridView.Columns.Contains("%ChngW"))
                {
                    m_dgvCPIFourthGridView.Columns["%ChngW"].Visible = false;
                }

                // The first and third grids relabel value, previous and change columns with
                // starred headers that read as month ago and month-on-month change.
                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = "*" + strFourthHeaderText;
                }
                if (m_dgvCPIFirstGridView.Columns.Contains("WkAgo"))
                {
                    m_dgvCPIFirstGridView.Columns["WkAgo"].HeaderText = "*MoAgo";
                }
                if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW"))
                {
                    m_dgvCPIFirstGridView.Columns["%ChngW"].HeaderText = "*ChgMoM(%)";
                }

                if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvCPIThirdGridView.Columns["nIndexValue"].HeaderText = "*" + strFourthHeaderText;
                }
                if (m_dgvCPIThirdGridView.Columns.Contains("WkAgo"))
                {
                    m_dgvCPIThirdGridView.Columns["WkAgo"].HeaderText = "*MoAgo";
                }
                if (m_dgvCPIThirdGridView.Columns.Contains("%ChngW"))
                {
                    m_dgvCPIThirdGridView.Columns["%ChngW"].HeaderText = "*ChgMoM(%)";
                }

                // Outside position 3, the cumulative grids use strSecondHeaderText for YrAgo, the
                // shared percent title for nPercentChange, and strCumulativeCurrentMonth for
                // nIndexValue.
                if (!(m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) == 3))
                {
                    if (m_dgvCPISecondGridView.Columns.Contains("YrAgo"))
                    {
                        m_dgvCPISecondGridView.Columns["YrAgo"].HeaderText = strSecondHeaderText;
                    }
                    if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange"))
                    {
                        m_dgvCPISecondGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    }
                    if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue"))
                    {
                        m_dgvCPISecondGridView.Columns["nIndexValue"].HeaderText = strCumulativeCurrentMonth;
                    }

                    if (m_dgvCPIFourthGridView.Columns.Contains("YrAgo"))
                    {
                        m_dgvCPIFourthGridView.Columns["YrAgo"].HeaderText = strSecondHeaderText;
                    }
                    if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange"))
                    {
                        m_dgvCPIFourthGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    }
                    if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue"))
                    {
                        m_dgvCPIFourthGridView.Columns["nIndexValue"].HeaderText = strCumulativeCurrentMonth;
                    }
                }
                else
                {
                    // For position 3, every header is blanked. The loop bound comes from the
                    // second grid's column count and is applied to the fourth grid as well.
                    for (int nLoopCounter = 0; nLoopCounter < m_dgvCPISecondGridView.Columns.Count; nLoopCounter++)
                    {
                        m_dgvCPISecondGridView.Columns[nLoopCounter].HeaderText = "";
                        m_dgvCPIFourthGridView.Columns[nLoopCounter].HeaderText = "";
                    }
                }

                // Binding requires at least six tables. With fewer, the grids stay unbound even
                // though their captions were already set. Each CreateChartKeyForINCPI call
                // receives the same index as the bind that follows it.
                if (m_objDataSet.Tables.Count > 5)
                {
                    FillIndexComboBox();

                    CreateChartKeyForINCPI(0);
                    BindMultipleDataGridView(m_dgvCPIFirstGridView, 0);
                    SetZeroToBlank(m_dgvCPIFirstGridView);

                    CreateChartKeyForINCPI(1);
                    BindMultipleDataGridView(m_dgvCPIThirdGridView, 1);
                    SetZeroToBlank(m_dgvCPIThirdGridView);

                    // The second and fourth grids are bound only outside position 3, matching the
                    // blanked headers in that case.
                    if (!(m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) == 3))
                    {
                        CreateChartKeyForINCPI(4);
                        BindMultipleDataGridView(m_dgvCPISecondGridView, 4);
                        SetZeroToBlank(m_dgvCPISecondGridView);

                        CreateChartKeyForINCPI(5);
                        BindMultipleDataGridView(m_dgvCPIFourthGridView, 5);
                        SetZeroToBlank(m_dgvCPIFourthGridView);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIIPGridView()",
                    Ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows the RBI listing in one grid with paging. Row 0 of table 1 supplies the index
        /// header text and the update note, and table 0 is bound directly. The single value in
        /// table 2 is a total row count that sets up 100-row pages.
        /// </summary>
        private void FillRBIGridView()
        {
            try
            {
                // When table 0 exists but is empty, the first body panel is brought to the front
                // instead of reading table 1.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null &&
                                        m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                    {
                                        // Kept for the starred index header, formatted as a
                                        // three-letter month directly followed by a four-digit
                                        // year with no separator.
                                        m_strIndexValueHeaderText = Convert.ToDateTime(
                                            m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString()).ToString(
                                            "MMMyyyy");
                                    }
                                }

                                if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null &&
                                        m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        // The update date is appended to m_strRBITopNote. Without
                                        // a post timestamp, the top note, title and Tag are left
                                        // as they were.
                                        m_LabelWPITopNotes.Text = m_strRBITopNote +
                                            "            Updated On : " + Convert.ToDateTime(
                                            m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString(
                                            "dd-MMM-yyyy");

                                        m_strLastUpdateTime = Convert.ToDateTime(
                                    m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString(
                                    "dd-MMMM-yyyy HH:mm") + " IST";

                                        if (IsTitleVisible)
                                        {
                                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                        }
                                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        m_PanelBody.BringToFront();
                        m_PanelBody2.SendToBack();
                    }
                }

                // Cleared before rebinding, so the grid stays empty when table 0 has no rows.
                m_dgvGridView.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridView);

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Only this exact report type text builds the RBI chart key and binds
                        // table 0. For any other type the grid stays unbound, but zero blanking
                        // and the footnote still run.
                        if (m_strReportType == "Reserve Bank of India(RBI)")
                        {
                            CreateChartKeyForRBI();
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }

                        SetZeroToBlank(m_dgvGridView);
                        m_RichTextBoxWPIFootNotes.Text = "Source : Reserve Bank of India";
                        // The footnote text is also kept in m_strFooterText.
                        m_strFooterText = m_RichTextBoxWPIFootNotes.Text;

                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                // The starred header applies only when a message timestamp exists
                                // and the report type is not the RBI text. That is the opposite of
                                // the binding condition above, so the two never run in the same
                                // call.
                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp") &&
                                    m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null &&
                                    m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    if (m_strReportType != "Reserve Bank of India(RBI)")
                                    {
                                        if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                        {
                                            m_dgvGridView.Columns["nIndexValue"].HeaderText = "*" +
                                                m_strIndexValueHeaderText;
                                        }
                                    }
                                }
                            }
                        }

                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // Column 0 of the first row holds the total row count. An empty or
                                // non-numeric value makes Convert.ToInt32 throw; the error is
                                // logged and the paging controls keep their previous state.
                                string strcountvalue = Convert.ToString(m_objDataSet.Tables[2].Rows[0][0]);
                                m_nResultantRowNumber = Convert.ToInt32(strcountvalue);
                                // More than 100 rows shows the five paging controls; 100 or fewer
                                // hides them.
                                if (m_nResultantRowNumber > 100)
                                {
                                    m_btnPreviousPage.Visible = true;
                                    m_btnNextPage.Visible = true;
                                    m_TPTextBoxCurrentPage.Visible = true;
                                    m_LabelCurrentPage.Visible = true;
                                    m_btnGo.Visible = true;

                                    // The page count is the ceiling of total/100. 250 rows give 2
                                    // with remainder 50, so 3 pages; 300 rows give exactly 3.
                                    int nPageCount = m_nResultantRowNumber / 100;
                                    if (m_nResultantRowNumber % 100 == 0)
                                    {
                                        m_nResultantPageCount = nPageCount;
                                        m_LabelCurrentPage.Text = "Of " + nPageCount + " Pages";
                                    }
                                    else
                                    {
                                        nPageCount++;
                                        m_nResultantPageCount = nPageCount;
                                        m_LabelCurrentPage.Text = "Of " + nPageCount + " Pages";
                                    }

                                    if (m_objDataSet.Tables[0].Columns.Contains("Sr No"))
                                    {
                                        // The current page comes from the Sr No of the last row in
                                        // table 0. For example, 150 gives 1 with remainder 50, so
                                        // page 2, and 200 also gives page 2. A table without that
                                        // column leaves the page box unchanged.
                                        string strPageNo = Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.
                                            Tables[0].Rows.Count - 1]["Sr No"]);
                                        int nPageNo = Convert.ToInt32(strPageNo);
                                        int nText = nPageNo / 100;
                                        if (nPageNo % 100 == 0)
                                        {
                                            m_TPTextBoxCurrentPage.Text = Convert.ToString(nText);
                                        }
                                        else
                                        {
                                            nText++;
                                            m_TPTextBoxCurrentPage.Text = Convert.ToString(nText);
                                        }
                                        // m_nCurrentPageCount holds the page just shown, alongside
                                        // the total in m_nResultantPageCount.
                                        m_nCurrentPageCount = nText;
                                    }
                                }
                                else
                                {
                                    m_btnPreviousPage.Visible = false;
                                    m_btnNextPage.Visible = false;
                                    m_TPTextBoxCurrentPage.Visible = false;
                                    m_LabelCurrentPage.Visible = false;
                                    m_btnGo.Visible = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With an empty table 0, the footnote panel is hidden.
                        m_PanelWPIFootNotes.Visible = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRBIGridView()",
                    Ex.Message, 3);
            }
        }

        /// <summary>
        /// Turns the selected financial year and quarter into a first-of-quarter request date, then
        /// calls FormAndProcessRequest. Without both selections, no request is made.
        /// </summary>
        private void GetGDPDataOnApply()
        {
            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    string[] strDate = m_strCurrentFinancialYear.Split(new char[] { '-' },
                        StringSplitOptions.RemoveEmptyEntries);
                    // Only the first year is parsed, so "2010-11" sets m_nCurrentYear to 2010.
                    m_nCurrentYear = Convert.ToInt32(strDate[0]);

                    // The three named quarters use the first year with their starting month. Any
                    // other quarter text falls through to the else branch.
                    if (m_TPComboBoxMonth.Text == "Apr-Jun")
                    {
                        m_strRequestDate = "01-Apr-" + m_nCurrentYear.ToString();
                    }
                    else if (m_TPComboBoxMonth.Text == "Jul-Sep")
                    {
                        m_strRequestDate = "01-Jul-" + m_nCurrentYear.ToString();
                    }
                    else if (m_TPComboBoxMonth.Text == "Oct-Dec")
                    {
                        m_strRequestDate = "01-Oct-" + m_nCurrentYear.ToString();
                    }
                    else
                    {
                        // Any other text dates to 1 January of the following year, which is 2011
                        // for "2010-11".
                        int nYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01-Jan-" + nYear.ToString();
                    }

                    // Called only after m_strCurrentFinancialYear, m_nCurrentYear and
                    // m_strRequestDate are all set.
                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetGDPDataOnApply()",
                    Ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds a first-of-month request date from the selected month and financial year, stores
        /// the month number and text, and calls FormAndProcessRequest. Nothing happens without both
        /// selections.
        /// </summary>
        private void GetINCPIDataOnApply()
        {
            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    string[] strDate = m_strCurrentFinancialYear.Split(new char[] { '-' },
                        StringSplitOptions.RemoveEmptyEntries);
                    m_nCurrentYear = Convert.ToInt32(strDate[0]);

                    // IndexOf is 0-based, so adding 1 makes m_nCurrentMonth start from 1. A month
                    // not found in the list gives 0.
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonth.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonth.Text;

                    // Only Labourwise shifts to the following calendar year, and only for month
                    // numbers below 4, including 0. Every other area choice uses the first year.
                    if (m_TPComboBoxAreawise.Text == "Labourwise")
                    {
                        if (m_nCurrentMonth >= 4)
                        {
                            m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            // For "2010-11" with month number 2, Labourwise gives 2011 here, while
                            // other area choices give 2010.
                            int nRequestDate = m_nCurrentYear + 1;
                            m_strRequestDate = "01-" + m_strCurrentMonth + "-" + nRequestDate.ToString();
                        }
                    }
                    else
                    {
                        m_strRequestDate = "01-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                    }

                    // Called after the month fields and m_strRequestDate are set.
                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetINCPIDataOnApply()",
                    Ex.Message, 3);
            }
        }
    }
}
