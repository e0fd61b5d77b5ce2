/*
 * Fills the report form's grids, labels and year pickers from the shared DataSet m_objDataSet for
 * three reports: telecom subscriber counts, the yearly core-industry index and the yearly
 * wholesale price index. Each method assumes a fixed table order in that DataSet. The three grid
 * fillers share one sequence: reset labels, read release and post timestamps from a status table,
 * unbind and prepare the grids, create chart keys, bind the data tables and blank zero cells, then
 * rename column headers, each rename guarded by Columns.Contains. The post timestamp becomes
 * m_strLastUpdateTime, the window title when IsTitleVisible is set, and Tag, while header texts
 * and footnotes are also copied into static frmUIBase fields. Every method catches any exception
 * and logs it under its own name, so a malformed table or date string skips the remaining steps
 * without reaching the caller.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using System.Linq;


namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {

        #region Telecom Subscribers Report Functions

        /// <summary>
        /// Shows wireline subscribers from table 0 in m_dgvGridViewTDLI and wireless subscribers
        /// from table 1 in m_dgvGridViewNSA. Table 2 supplies sMaxDate, table 3 the post and
        /// message timestamps, and table 4 the footnote. Column headers are built from
        /// m_strCurrentMonth and m_nCurrentYear, which the caller must set before this runs.
        /// </summary>
        private void FillTelecomSubscribersGridViews() {

            int nYear = 0, nMonth = 0, nPrevMonth = 0, nNextMon = 0;
            try {

                // Clears every label and footnote first, so nothing from a previous report or
                // selection remains when a branch below does not overwrite it.
                m_LabelSeasonallyAdjusted.Text = "";
                m_strLastUpdateTime = "";
                m_RichTextBoxCPIFootNotes.Text = "";
                frmUIBase.m_strTelecomSubscribersFootNote = "";

                m_LabelNotSeasonallyAdjusted.Text = "Telecom Wireline Subscribers in India as on " + m_TPComboBoxMonth.Text;

                // Copies the header text into the static frmUIBase field so other code can reuse
                // it without reading this form's label.
                frmUIBase.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;

                if (m_objDataSet.Tables.Count > 0) {

                    if (m_objDataSet.Tables.Count > 3) {
                        // The timestamp header is written only when at least one subscriber table
                        // has rows and the status table (index 3) has a first row to read.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0) {
                            if (m_objDataSet.Tables[3].Rows.Count > 0) {
                                if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp") == true) {
                                    // A database null in a DataRow converts to an empty string
                                    // through ToString, so the "" test also catches a missing
                                    // timestamp.
                                    if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "") {

                                        m_LabelCPITopNotes.Text = "Telecom Wireless Subscribers in India as on " + m_TPComboBoxMonth.Text + "                     Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");

                                    } else {

                                        m_LabelCPITopNotes.Text = "Telecom Wireless Subscribers in India as on " + m_TPComboBoxMonth.Text;
                                    }
                                }

                                // An empty nMsgTimeStamp marks the month as not yet released. The
                                // top label gets the #NR# suffix in place of the Updated On text
                                // set just above, and the footnote explains the marker.
                                if (m_objDataSet.Tables[3].Columns.Contains("nMsgTimeStamp") == true) {
                                    if (m_objDataSet.Tables[3].Rows[0]["nMsgTimeStamp"] == null || m_objDataSet.Tables[3].Rows[0]["nMsgTimeStamp"].ToString() == "") {
                                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                                        m_LabelCPITopNotes.Text = "Telecom Wireless Subscribers in India as on " + m_TPComboBoxMonth.Text + " - #NR#";
                                        frmUIBase.m_strTelecomSubscribersFootNote = "";
                                    }
                                }
                            }
                        }
                    }


                } else {
                    // With no tables at all, the three labels are blanked, and the later steps
                    // guarded by table counts are skipped.
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelCPITopNotes.Text = "";
                }

                //Gsm
                m_dgvGridViewTDLI.DataSource = null;
                // Each grid is unbound before DisableKeysAndSymbolsColumns runs. The header
                // renames that follow are applied only to columns the grid still has.
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                if (m_dgvGridViewTDLI.Columns.Contains("MoAgo") == true) {
                    m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "MoAgo";
                }

                if (m_dgvGridViewTDLI.Columns.Contains("%ChngM") == true) {
                    m_dgvGridViewTDLI.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }

                if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange") == true) {
                    m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }

                //Nsa
                m_dgvGridViewNSA.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
                if (m_dgvGridViewNSA.Columns.Contains("MoAgo") == true) {
                    m_dgvGridViewNSA.Columns["MoAgo"].HeaderText = "MoAgo";
                }

                if (m_dgvGridViewNSA.Columns.Contains("%ChngM") == true) {
                    m_dgvGridViewNSA.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }

                if (m_dgvGridViewNSA.Columns.Contains("nPercentChange") == true) {
                    m_dgvGridViewNSA.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }


                //Read foot Notes
                if (m_objDataSet.Tables.Count > 4) {
                    // The footnote from table 4 replaces the #NR# explanation set earlier, and it
                    // also refills the shared static footnote.
                    if (m_objDataSet.Tables[4].Rows.Count > 0) {
                        m_RichTextBoxCPIFootNotes.Text = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                        frmUIBase.m_strTelecomSubscribersFootNote = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                    }
                }


                if (m_objDataSet.Tables.Count > 1) {

                    // Table 2 is read here only when it exists and has a row; otherwise nMonth
                    // and nYear stay 0 and the header steps below still run.
                    if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0) {
                        // sMaxDate is split on '-' and the second and third parts are parsed as
                        // month and year. For example, "01-06-2024" gives nMonth 6 and nYear 2024.
                        // A value with fewer than three parts, or with non-numeric parts, throws,
                        // and the catch block logs it.
                        string sMaxDateOne = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);

                        String[] InitialDate = sMaxDateOne.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        nMonth = Convert.ToInt32(InitialDate[1]);
                        nYear = Convert.ToInt32(InitialDate[2]);
                    }

                    int nForCurrentYear = 0;

                    // With January at index 0, an index above 2 means April to December. In that
                    // case the financial year starts in m_nCurrentYear; January to March gives the
                    // following year.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2) {
                        nForCurrentYear = m_nCurrentYear;
                    } else {
                        nForCurrentYear = m_nCurrentYear + 1; //3 bcz jan month value is 0 here,
                    }

                    // An empty wireline table resets the top label to its plain text. This
                    // overrides any Updated On or #NR# text set from table 3.
                    if (m_objDataSet.Tables[0].Rows.Count == 0) {
                        m_LabelCPITopNotes.Text = "Telecom Wireless Subscribers in India as on " + m_TPComboBoxMonth.Text;
                    }

                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0) {

                        // The chart key for each table is created before that table is bound. Both
                        // grids are bound together as soon as either table has rows, so one grid
                        // can be bound to an empty table.
                        CreateChartKeyForTelecomSubscribers(0);
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        TelecomSubscribersSetZeroToBlank(m_dgvGridViewTDLI);

                        CreateChartKeyForTelecomSubscribers(1);
                        m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                        TelecomSubscribersSetZeroToBlank(m_dgvGridViewNSA);

                    }


                    int nBaseYear = 0;
                    string sPreviousMonth = "";

                    // For April to December, all headers use m_nCurrentYear, and the year-ago
                    // column uses the year before it. Month and year are joined with no space
                    // between them. For example, June with m_nCurrentYear 2023 gives "As on
                    // June2023", "As on May2023" and "As on June2022", assuming the list holds
                    // full month names.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2) {


                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue")) {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "As on " + m_strCurrentMonth + m_nCurrentYear.ToString();
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue")) {
                            m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = "As on " + m_strCurrentMonth + m_nCurrentYear.ToString();
                        }

                        // Index minus 1 is at least 2 in this branch, so the previous month always
                        // falls within the same calendar year.
                        sPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) - 1]);

                        if (m_dgvGridViewTDLI.Columns.Contains("MoAgo")) {
                            m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "As on " + sPreviousMonth + m_nCurrentYear.ToString();
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("MoAgo")) {
                            m_dgvGridViewNSA.Columns["MoAgo"].HeaderText = "As on " + sPreviousMonth + m_nCurrentYear.ToString();
                        }

                        nBaseYear = m_nCurrentYear - 1;

                        if (m_dgvGridViewTDLI.Columns.Contains("YrAgo")) {
                            m_dgvGridViewTDLI.Columns["YrAgo"].HeaderText = "As on " + m_strCurrentMonth + nBaseYear;
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("YrAgo")) {
                            m_dgvGridViewNSA.Columns["YrAgo"].HeaderText = "As on " + m_strCurrentMonth + nBaseYear;
                        }

                    } else {
                        // For January to March, the current month falls in the year after
                        // m_nCurrentYear. For example, February with m_nCurrentYear 2023 gives "As
                        // on February2024", "As on January2024" and, for the year-ago column, "As
                        // on February2023".
                        nBaseYear = m_nCurrentYear + 1;

                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue")) {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "As on " + m_strCurrentMonth + nBaseYear;
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("nIndexValue")) {
                            m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = "As on " + m_strCurrentMonth + nBaseYear;
                        }

                        // January wraps to December (index 11) of m_nCurrentYear itself. If
                        // m_strCurrentMonth is missing from the list, IndexOf returns -1, so the
                        // other branch indexes -2 and throws, and the catch block logs it.
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) == 0) {
                            sPreviousMonth = Convert.ToString(m_objArrayListMonthNames[11]);
                            nBaseYear = m_nCurrentYear;    //should be a year back 
                        } else {
                            sPreviousMonth = Convert.ToString(m_objArrayListMonthNames[m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) - 1]);
                        }

                        if (m_dgvGridViewTDLI.Columns.Contains("MoAgo")) {
                            m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "As on " + sPreviousMonth + nBaseYear;
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("MoAgo")) {
                            m_dgvGridViewNSA.Columns["MoAgo"].HeaderText = "As on " + sPreviousMonth + nBaseYear;
                        }

                        if (m_dgvGridViewTDLI.Columns.Contains("YrAgo")) {
                            m_dgvGridViewTDLI.Columns["YrAgo"].HeaderText = "As on " + m_strCurrentMonth + m_nCurrentYear;
                        }

                        if (m_dgvGridViewNSA.Columns.Contains("YrAgo")) {
                            m_dgvGridViewNSA.Columns["YrAgo"].HeaderText = "As on " + m_strCurrentMonth + m_nCurrentYear;
                        }

                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription")) {
                        m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "Operator";
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("sDescription")) {
                        m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "Operator";
                    }

                    // The last-update time uses a longer format than the label, with the full
                    // month name and the time, followed by " IST".
                    if (m_objDataSet.Tables.Count > 3) {
                        if (m_objDataSet.Tables[3].Rows.Count > 0) {
                            if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp") == true) {
                                if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "") {

                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                                    // The window caption changes only when the title is visible,
                                    // but Tag always receives the same text so it can be read
                                    // while the caption is hidden.
                                    if (IsTitleVisible == true) {
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;

                                }
                            }
                        }
                    }
                }


            } catch (Exception ex) {
                // Any failure above ends up here. Labels and grids keep whatever state the steps
                // before the failure left them in.
                CErrorLog.WriteLog(m_strFormName, "FillTelecomSubscribersGridViews()", ex.Message, 3);
            }
        }

        #endregion

        #region Other FDI Functions
        /// <summary>
        /// Fills the GSM subscribers year picker with whole years, newest first, from the nMaxYear
        /// and nMinYear values in the first row of table 1.
        /// </summary>
        private void FillYearComboBoxForFDI() {
            int i, nMaxYear, nMinYear;

            try {

                if (m_objDataSet.Tables.Count > 0) {
                    // Only Tables.Count > 0 is checked before Tables[1] is read. With a single
                    // table, or an empty table 1, the read throws before Items.Clear, so the
                    // picker keeps its old items.
                    nMaxYear = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nMaxYear"].ToString());
                    nMinYear = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nMinYear"].ToString());
                    m_TPComboBoxYearGSMSubscribers.Items.Clear();

                    // Years are added as int items, descending. If nMinYear is greater than
                    // nMaxYear, nothing is added and no selection is made. For example, 2024 and
                    // 2020 give 2024, 2023, 2022, 2021 and 2020.
                    for (i = nMaxYear; i >= nMinYear; i--) {
                        m_TPComboBoxYearGSMSubscribers.Items.Add(i);
                    }
                    if (m_TPComboBoxYearGSMSubscribers.Items.Count != 0) {
                        // Picks the newest year. Setting SelectedIndex raises SelectedIndexChanged
                        // when the index changes.
                        m_TPComboBoxYearGSMSubscribers.SelectedIndex = 0;
                    }
                }
            } catch (Exception ex) {
                CErrorLog.WriteLog(m_strFormName, "FillYearComboBoxForFDI()", ex.Message, 3);
            }
        }
        #endregion

        #region WPI Report Functions

        /// <summary>
        /// Fills the WPI year picker with financial-year labels in the form "2023-24", newest
        /// first. The range is taken from the sMaxDate and sFirstDate values in the first row of
        /// table 4. Both dates are split on '-', with the month in the second part and a four-digit
        /// year in the third.
        /// </summary>
        private void FillYearComboBoxForWPI() {
            int i, nWpiMaximumYear, nWpiMinimumYear, nBaseYear;

            try {
                if (m_objDataSet.Tables.Count > 4) {
                    string sMaxDate = m_objDataSet.Tables[4].Rows[0]["sMaxDate"].ToString();
                    string sFirstdates = m_objDataSet.Tables[4].Rows[0]["sFirstDate"].ToString();

                    String[] strMaxDate = sMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    String[] strFirstDate = sFirstdates.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    nWpiMaximumYear = Convert.ToInt32(strMaxDate[2]);
                    nWpiMinimumYear = Convert.ToInt32(strFirstDate[2]);

                    nBaseYear = 0;
                    int nWpiMaximumMonth = Convert.ToInt32(strMaxDate[1]);
                    int nWpiMinimumMonth = Convert.ToInt32(strFirstDate[1]);

                    // nBaseYear is one below the lowest start year to list, which allows for
                    // financial years running April to March. A month above 3 means April or
                    // later. For example, a first date in May 2012 with a latest date in June 2024
                    // gives base 2011. A first date in February 2012 with a latest date in June
                    // gives base 2010, so the 2011-12 year containing that February is still
                    // listed.
                    if (nWpiMaximumMonth > 3 && nWpiMinimumMonth > 3) {
                        nBaseYear = nWpiMinimumYear - 1;
                    } else if (nWpiMaximumMonth > 3 && nWpiMinimumMonth <= 3) {
                        nBaseYear = nWpiMinimumYear - 2;
                    } else if (nWpiMaximumMonth <= 3 && nWpiMinimumMonth > 3) {
                        nBaseYear = nWpiMinimumYear;
                    } else if (nWpiMaximumMonth <= 3 && nWpiMinimumMonth <= 3) {
                        nBaseYear = nWpiMinimumYear - 1;
                    }


                    m_TPComboBoxSelectYearforWPI.Items.Clear();

                    // The label style depends only on the latest month, and each style is
                    // consistent with its base year. If the latest month is April or later, each i
                    // is a start year: 2024 gives "2024-25". Otherwise each i is an end year: 2024
                    // gives "2023-24". Latest June 2024 and first May 2012 produce 13 items, from
                    // "2024-25" down to "2012-13".
                    for (i = nWpiMaximumYear; i > nBaseYear; i--) {
                        if (nWpiMaximumMonth >= 4 && nWpiMaximumMonth <= 12) {
                            int nForAddingOne = i + 1;
                            string sForAddingOne = nForAddingOne.ToString();
                            // Substring(2, 2) keeps the last two digits of a four-digit year, so
                            // 2025 becomes "25". A shorter year string throws.
                            string SLastTwoDigit = sForAddingOne.Substring(2, 2);

                            m_TPComboBoxSelectYearforWPI.Items.Add(i.ToString() + "-" + SLastTwoDigit);
                        } else {
                            // Here i is treated as the year the financial year ends, so the label
                            // starts at i - 1 and the suffix is taken from i itself.
                            int nForAddingOne = i - 1;
                            string sForAddingOne = i.ToString();
                            string SLastTwoDigit = sForAddingOne.Substring(2, 2);

                            m_TPComboBoxSelectYearforWPI.Items.Add(nForAddingOne.ToString() + "-" + SLastTwoDigit);
                        }
                    }

                    // Selecting index 0 chooses the newest financial year. An empty range leaves
                    // the picker with no selection.
                    if (m_TPComboBoxSelectYearforWPI.Items.Count != 0) {
                        m_TPComboBoxSelectYearforWPI.SelectedIndex = 0;
                    }
                }
            } catch (Exception ex) {
                CErrorLog.WriteLog(m_strFormName, "FillYearComboBoxForWPI()", ex.Message, 3);
            }
        }

        #region IIP Core Product Functions
        /// <summary>
        /// Shows the yearly core-industry index from table 0 in m_dgvGridViewTDLI and production
        /// volumes from table 1 in m_dgvGridViewNSA. Table 2 supplies the release and post
        /// timestamps. Year headers are derived from the financial year selected in
        /// m_TPComboBoxYearForIIP.
        /// </summary>
        private void FillIIPCoreGridViewYearly() {

            try {
                m_LabelCPITopNotes.Text = "";
                m_LabelSeasonallyAdjusted.Text = "India Infrastructure 'Core' Industry Output Index - Yearly";
                m_LabelNotSeasonallyAdjusted.Text = "Eight 'Core' Industries production (in million tonnes) - Yearly";


                if (m_objDataSet.Tables.Count > 2) {
                    if (m_objDataSet.Tables[2].Rows.Count > 0) {
                        // m_bDataFlag is changed only when table 2 has a row and an
                        // nReleaseTimeStamp column. Otherwise it keeps the value set by an earlier
                        // call, and that value decides the #NR# labels below.
                        if (m_objDataSet.Tables[2].Columns.Contains("nReleaseTimeStamp") == true) {

                            if (m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"].ToString() != "") {
                                m_bDataFlag = true;
                            } else {
                                m_bDataFlag = false;
                            }
                        }

                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp") == true) {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "") {

                                // The Updated On date uses the short dd-MMM-yyyy format. If the
                                // data is flagged as unreleased, the next step replaces this label
                                // completely.
                                m_LabelSeasonallyAdjusted.Text = "India Infrastructure 'Core' Industry Output Index - Yearly            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                            }
                        }

                    }
                }

                // When the data is not released, both labels get the #NR# suffix, which also
                // removes any Updated On text.
                if (m_bDataFlag == false) {
                    m_LabelSeasonallyAdjusted.Text = "India Infrastructure 'Core' Industry Output Index - Yearly - (#NR#)";
                    m_LabelNotSeasonallyAdjusted.Text = "Eight 'Core' Industries production (in million tonnes) - Yearly - (#NR#)";
                }

                // The shared header fields are copied only after the final label text is decided,
                // so they match what the form shows.
                frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                frmUIBase.m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                // The #NR# legend is written whether or not the data is released.
                m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";

                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                m_dgvGridViewNSA.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);

                // Both grids are bound only when tables 0 and 1 exist. CreateChartKey runs before
                // binding, and zero cells are blanked after it.
                if (m_objDataSet.Tables.Count > 1) {
                    CreateChartKey();
                    m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                    m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                    SetZeroToBlank(m_dgvGridViewTDLI);
                    SetZeroToBlank(m_dgvGridViewNSA);

                    if (m_objDataSet.Tables.Count > 2) {
                        if (m_objDataSet.Tables[2].Rows.Count > 0) {
                            if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp") == true) {
                                if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "") {

                                    // This shows the same post timestamp as the label above, but
                                    // in the longer format with time and " IST". The title and Tag
                                    // add " - Yearly" to the report title.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                                    if (IsTitleVisible == true) {
                                        this.Text = m_strReportTitle + " - Yearly    LUT : " + m_strLastUpdateTime;
                                    }
                                    Tag = m_strReportTitle + " - Yearly    LUT : " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }
                }

                // The selected financial year is stored in m_strCurrentFinancialYear. If it is
                // empty, the year-based header renames are skipped and the grids keep their bound
                // column names.
                m_strCurrentFinancialYear = m_TPComboBoxYearForIIP.Text;

                if (m_strCurrentFinancialYear != "") {

                    String[] Year = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int nFirstYearInString = Convert.ToInt32(Year[0]);
                    // Only the part before '-' is parsed. The second year is recalculated as first
                    // + 1, not read from the text, so "2023-24" gives 2023 and 2024.
                    int nSecondYearInString = nFirstYearInString + 1;

                    if (m_dgvGridViewTDLI.Columns.Contains("Weight") == true) {
                        m_dgvGridViewTDLI.Columns["Weight"].HeaderText = "Weight*";
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue") == true) {
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentFinancialYear;
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("1YrBeforeColumn") == true) {

                        // The column N years back is labelled (first - N) followed by the last two
                        // digits of (second - N). For "2023-24", that gives "2022-23" here and
                        // "2019-20" for the 4-year column.
                        m_dgvGridViewTDLI.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 1) + "-" + Convert.ToString(nSecondYearInString - 1).Substring(2, 2);
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("2YrBeforeColumn") == true) {
                        m_dgvGridViewTDLI.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 2) + "-" + Convert.ToString(nSecondYearInString - 2).Substring(2, 2);
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("3YrBeforeColumn") == true) {
                        m_dgvGridViewTDLI.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 3) + "-" + Convert.ToString(nSecondYearInString - 3).Substring(2, 2);
                    }

                    if (m_dgvGridViewTDLI.Columns.Contains("4YrBeforeColumn") == true) {
                        m_dgvGridViewTDLI.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 4) + "-" + Convert.ToString(nSecondYearInString - 4).Substring(2, 2);
                    }

                    // Only the production grid renames sDescription to "Industry". The index grid
                    // keeps whatever header it already has.
                    if (m_dgvGridViewNSA.Columns.Contains("sDescription") == true) {
                        m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "Industry";
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("Weight") == true) {
                        m_dgvGridViewNSA.Columns["Weight"].HeaderText = "Weight*";
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("nIndexValue") == true) {
                        m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strCurrentFinancialYear;
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn") == true) {

                        m_dgvGridViewNSA.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 1) + "-" + Convert.ToString(nSecondYearInString - 1).Substring(2, 2);
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("2YrBeforeColumn") == true) {
                        m_dgvGridViewNSA.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 2) + "-" + Convert.ToString(nSecondYearInString - 2).Substring(2, 2);
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("3YrBeforeColumn") == true) {
                        m_dgvGridViewNSA.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 3) + "-" + Convert.ToString(nSecondYearInString - 3).Substring(2, 2);
                    }

                    if (m_dgvGridViewNSA.Columns.Contains("4YrBeforeColumn") == true) {
                        m_dgvGridViewNSA.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 4) + "-" + Convert.ToString(nSecondYearInString - 4).Substring(2, 2);
                    }
                }

            } catch (Exception ex) {
                CErrorLog.WriteLog(m_strFormName, "FillIIPCoreGridViewYearly()", ex.Message, 3);
            }
        }
        #endregion

        /// <summary>
        /// Shows the yearly wholesale price index in the single grid m_dgvGridView. The series
        /// title follows m_TPComboBoxTypeforWPI, table 4 supplies the release and post timestamps,
        /// and year headers come from m_TPComboBoxSelectYearforWPI.
        /// </summary>
        private void FillWPIGridViewYearly() {
            const string sBase2UTitle = "India Wholesale Price Index - Yearly (New Series) Base  : 2011-12  = 100";
            const string sBase2004Title = "India Wholesale Price Index - Yearly (old Series) Base  : 2004-05 = 100";

            try {
                m_strIndexValueHeaderText = "";
                string sTitle = "";
                // Only the exact text "2004-05" selects the old-series title. Any other value,
                // including empty, selects the new series.
                if (m_TPComboBoxTypeforWPI.Text == "2004-05") {
                    sTitle = sBase2004Title;
                } else {
                    sTitle = sBase2UTitle;
                }

                m_LabelWPITopNotes.Text = sTitle;

                if (m_objDataSet.Tables.Count > 4) {
                    if (m_objDataSet.Tables[4].Rows.Count > 0) {
                        if (m_objDataSet.Tables[4].Columns.Contains("nReleaseTimeStamp") == true) {
                            // The Updated On date is added only when the release timestamp is
                            // present. An empty release timestamp sets the #NR# suffix and clears
                            // m_bDataFlag. If table 4 or the release column is missing, the plain
                            // title stays and m_bDataFlag keeps its previous value.
                            if (m_objDataSet.Tables[4].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nReleaseTimeStamp"].ToString() != "") {
                                m_bDataFlag = true;

                                if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp") == true) {
                                    if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && Convert.ToString(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"]) != "") {

                                        m_LabelWPITopNotes.Text = sTitle + "            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                }

                            } else {
                                m_bDataFlag = false;
                                m_LabelWPITopNotes.Text = sTitle + " - (#NR#)";
                            }
                        }
                    }
                }

                // The grid is unbound and DisableKeysAndSymbolsColumns runs before the chart keys
                // are created and before BindDataGridView rebinds it.
                m_dgvGridView.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridView);


                // Chart keys are created for tables 0 to 3, but only when at least four tables
                // exist. With fewer tables, no keys are created at all.
                if (m_objDataSet.Tables.Count > 3) {

                    CreateChartKeyForINCPI(0);
                    CreateChartKeyForINCPI(1);
                    CreateChartKeyForINCPI(2);
                    CreateChartKeyForINCPI(3);

                }

                // FillDescrComboBox runs before BindDataGridView. All the column renames and hides
                // below depend on the columns present after that binding.
                FillDescrComboBox();

                BindDataGridView();
                SetZeroToBlank(m_dgvGridView);
                // All five year-back change columns receive the same header text. Each one is
                // renamed only if the bound data contains that column.
                if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg") == true) {
                    m_dgvGridView.Columns["OneYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                }
                if (m_dgvGridView.Columns.Contains("TwoYrBeforePerChg") == true) {
                    m_dgvGridView.Columns["TwoYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                }
                if (m_dgvGridView.Columns.Contains("ThreeYrBeforePerChg") == true) {
                    m_dgvGridView.Columns["ThreeYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                }
                if (m_dgvGridView.Columns.Contains("FourYrBeforePerChg") == true) {
                    m_dgvGridView.Columns["FourYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                }
                if (m_dgvGridView.Columns.Contains("FiveYrBeforePerChg") == true) {
                    m_dgvGridView.Columns["FiveYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                }
                // Key, symbol and code columns are hidden, but each stays in the grid so its
                // values can still be read.
                if (m_dgvGridView.Columns.Contains("Key") == true) {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart") == true) {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("KeyForIndex") == true) {
                    m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForIndex") == true) {
                    m_dgvGridView.Columns["SymbolForChartForIndex"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("KeyForMonth") == true) {
                    m_dgvGridView.Columns["KeyForMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForMonth") == true) {
                    m_dgvGridView.Columns["SymbolForChartForMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbol") == true) {
                    m_dgvGridView.Columns["sSymbol"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbolforMonth") == true) {
                    m_dgvGridView.Columns["sSymbolforMonth"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sSymbolforYear") == true) {
                    m_dgvGridView.Columns["sSymbolforYear"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nFTCode") == true) {
                    m_dgvGridView.Columns["nFTCode"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nInstrumentType") == true) {
                    m_dgvGridView.Columns["nInstrumentType"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nSegmentId") == true) {
                    m_dgvGridView.Columns["nSegmentId"].Visible = false;
                }

                // The footnote is fixed text. It is copied to m_strFooterText so the same text can
                // be reused outside the rich text box.
                m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";
                m_strFooterText = m_RichTextBoxWPIFootNotes.Text;
                m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;

                // Year headers follow the same derivation as the core-industry report. For
                // example, "2023-24" labels the 1-year column "2022-23" and the 4-year column
                // "2019-20". An empty selection skips them.
                if (m_strCurrentFinancialYear != "") {

                    String[] Year = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    int nFirstYearInString = Convert.ToInt32(Year[0]);
                    int nSecondYearInString = nFirstYearInString + 1;

                    if (m_dgvGridView.Columns.Contains("nIndexValue") == true) {
                        m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strCurrentFinancialYear;
                    }

                    if (m_dgvGridView.Columns.Contains("1YrBeforeColumn") == true) {

                        m_dgvGridView.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 1) + "-" + Convert.ToString(nSecondYearInString - 1).Substring(2, 2);
                    }

                    if (m_dgvGridView.Columns.Contains("2YrBeforeColumn") == true) {
                        m_dgvGridView.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 2) + "-" + Convert.ToString(nSecondYearInString - 2).Substring(2, 2);
                    }

                    if (m_dgvGridView.Columns.Contains("3YrBeforeColumn") == true) {
                        m_dgvGridView.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 3) + "-" + Convert.ToString(nSecondYearInString - 3).Substring(2, 2);
                    }

                    if (m_dgvGridView.Columns.Contains("4YrBeforeColumn") == true) {
                        m_dgvGridView.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(nFirstYearInString - 4) + "-" + Convert.ToString(nSecondYearInString - 4).Substring(2, 2);
                    }
                }

                if (m_dgvGridView.Columns.Contains("sDescription") == true) {
                    m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                }


                // The last-update time is taken from table 4 even when the release timestamp is
                // empty. The title and Tag include the selected series type in brackets.
                if (m_objDataSet.Tables.Count > 4) {
                    if (m_objDataSet.Tables[4].Rows.Count > 0) {
                        if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp") == true) {
                            if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString() != "") {

                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                                if (IsTitleVisible == true) {
                                    this.Text = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime;
                                }
                                Tag = m_strReportTitle + "(" + m_TPComboBoxTypeforWPI.Text + ")    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                }

            } catch (Exception ex) {
                // Failures are logged with this method's name. The grid and labels keep whatever
                // state the steps before the failure left them in.
                CErrorLog.WriteLog(m_strFormName, "FillWPIGridViewYearly()", ex.Message, 3);
            }
        }
        #endregion
    }
}
