/*
 * Fills the CPI report's four grids and their header labels from the tables in m_objDataSet, with
 * the layout chosen by the area combo box. In the labour-wise view, tables 0 to 3 feed the four
 * grids in order. Table 4 only decides whether the month-year column header is built, and table 5
 * supplies the last-update timestamp. In the area-wise view only the first grid is bound, to table
 * 0; table 2 gates the header and table 1 supplies the timestamp. Each caption is copied into a
 * static splitter header field on frmUIBase, and any exception is logged rather than rethrown, so
 * whatever was filled before it stays.
 */
using System;
using TickerPlant_Common;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;



namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        #region Methods
        /// <summary>
        /// Reads the year, month, area and area-type combo boxes and m_objDataSet, so it must run
        /// after the dataset is loaded and the combos hold their selections. It returns nothing and
        /// reports only through the grids, the labels, m_bDataFlag, m_strLastUpdateTime and the
        /// form's Text and Tag.
        /// </summary>
        private void FillINCPIGridViews()
        {
            // One try covers every step, so an exception part-way through leaves the earlier grids
            // bound and the later ones untouched, with only a log entry to show it.
            try
            {
                // Stays empty unless the gating table has rows. In that case the nIndexValue
                // header ends up blank in the labour-wise view and just "*" in the area-wise view.
                string strDateMonth = "";
                string strDateYear = "";
                // Cleared so that a dataset without a usable timestamp leaves no stale update time
                // behind. The form's Text and Tag are not cleared here, so in that case they keep
                // whatever they held before.
                m_strLastUpdateTime = "";
                // Clearing these matters because the area-wise view never sets the second, third
                // and fourth captions, and any combo text other than the two handled values leaves
                // every caption blank; m_LabelCPITopNotes is not cleared.
                m_LabelSeasonallyAdjusted.Text = "";

                m_labelCPIFourthGridHeader.Text = "";
                m_labelCPISecondGridHeader.Text = "";
                m_LabelNotSeasonallyAdjusted.Text = "";

                // Exact, case-sensitive comparison with the combo's displayed text, so renaming a
                // combo item means changing this literal as well.
                if (m_TPComboBoxAreawise.Text == "Labourwise")
                {
                    m_LabelCPITopNotes.Text = "India's Consumer Price Index";
                    m_RichTextBoxCPIFootNotes.Text = "Notes :\n" +
                    "(#NR#) : Data Yet To Be Released.\n" +
                    "--Each month's CPI-IW is updated on the last day of the succeeding month.\n" +
                    "--Each month's CPI-AL & CPI-RL are updated on the 20th day of the next month.\n\n" +
                    "Source : Central Statistical Organisation";
                    // Each of the four grids gets this call before any binding below, in both
                    // views.
                    DisableKeysAndSymbolsColumns(m_dgvCPIFirstGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPISecondGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPIThirdGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPIFourthGridView);

                    // Table 4's contents are never read; its having rows only decides whether
                    // strDateMonth is built from the year and month combos.
                    if (m_objDataSet.Tables.Count > 4)
                    {
                        if (m_objDataSet.Tables[4].Rows.Count > 0)
                        {
                            string strResultString = Convert.ToString(m_TPComboBoxYear.Text);
                            m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonth.Text);
                            // The year text must split into at least two parts on '-', and the
                            // first part must have at least four characters, or the indexing and
                            // Substring below throw and the catch ends the whole fill before any
                            // grid is bound.
                            string[] strArrYear = strResultString.Split(new char[1]{'-'},StringSplitOptions.RemoveEmptyEntries);
                            // With a year text of the form "YYYY-yy", a month found at index 3 or
                            // later in m_objArrayListMonthNames takes characters 2 and 3 of
                            // "YYYY", while index 0 to 2 takes "yy". A month missing from the list
                            // gives IndexOf -1, so it also takes "yy".
                            if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                                strDateYear = strArrYear[0].Trim().Substring(2, 2);
                            else
                                strDateYear = strArrYear[1].Trim();
                            // For example, month text "M" with year part "yy" gives "M-yy", which
                            // becomes the nIndexValue header of every grid in this view.
                            strDateMonth = m_strCurrentMonth + "-" + strDateYear;
                        }
                    }
                    // These renames test the columns the grid holds at this moment, before the
                    // rebinding further down, whereas the nIndexValue header is set only after
                    // binding.
                    if (m_dgvCPIFirstGridView.Columns.Contains("MoAgo")) m_dgvCPIFirstGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM")) m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange")) m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    m_LabelSeasonallyAdjusted.Text = "CPI for Industrial Workers (Base 2001=100)";

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // A table without an nIndicatorDate column skips the check entirely,
                            // leaving the plain caption and m_bDataFlag as it was.
                            if (m_objDataSet.Tables[0].Columns.Contains("nIndicatorDate"))
                            {
                                // A DataRow indexer yields DBNull.Value for a database null, and
                                // Convert.ToString turns that into an empty string, so it is the
                                // second test that catches a null date in practice. Only row 0 is
                                // inspected.
                                if (m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"]) == "")
                                {
                                    // The "(#NR#)" suffix is the marker the footnote explains as
                                    // data not yet released.
                                    m_LabelSeasonallyAdjusted.Text = "CPI for Industrial Workers (Base 2001=100) - (#NR#)";
                                    // m_bDataFlag is one field shared by all tables. Each later
                                    // table that has rows and the column overwrites it, so after
                                    // the method it reflects only the last such table.
                                    m_bDataFlag = false;
                                }
                                else
                                {
                                    m_bDataFlag = true;
                                }
                            }
                            // Called with the same table index that is bound to the grid on the
                            // next line, before the binding happens.
                            CreateChartKeyForINCPI(0); // To Make Chart Access More Readily
                            m_dgvCPIFirstGridView.DataSource = m_objDataSet.Tables[0];
                            // Runs after binding so it works on the rows just loaded from table 0.
                            SetZeroToBlank(m_dgvCPIFirstGridView);
                            // Set after binding, so it applies to the column generated from the
                            // new data source; with an empty strDateMonth the header is blank.
                            if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue")) m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = strDateMonth;
                        }
                    }
                    // A static field on frmUIBase, so the value belongs to the type rather than
                    // this form. It is assigned even when table 0 is missing, in which case it
                    // carries the plain caption.
                    TickerPlant_UI.frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                    if (m_dgvCPISecondGridView.Columns.Contains("MoAgo")) m_dgvCPISecondGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPISecondGridView.Columns.Contains("%ChngM")) m_dgvCPISecondGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange")) m_dgvCPISecondGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    // The second grid repeats the first grid's steps with table 1 and its own
                    // caption; the double space in the caption text is kept as is.
                    m_labelCPISecondGridHeader.Text = "CPI for Agricultural  Labourers (Base 1986-87=100)";
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                            {
                                // Same null-or-empty rule as for table 0, and it again overwrites
                                // m_bDataFlag.
                                if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]) == "")
                                {
                                    m_labelCPISecondGridHeader.Text = "CPI for Agricultural  Labourers (Base 1986-87=100) - (#NR#)";
                                    m_bDataFlag = false;
                                }
                                else
                                {
                                    m_bDataFlag = true;
                                }
                            }
                            // Index 1 matches the table bound to the second grid below.
                            CreateChartKeyForINCPI(1);
                            m_dgvCPISecondGridView.DataSource = m_objDataSet.Tables[1];
                            SetZeroToBlank(m_dgvCPISecondGridView);
                            if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue")) m_dgvCPISecondGridView.Columns["nIndexValue"].HeaderText = strDateMonth;
                        }
                    }
                    // Copied whether or not table 1 existed, mirroring the first splitter header.
                    TickerPlant_UI.frmUIBase.m_strSplitter2HeaderText = m_labelCPISecondGridHeader.Text;
                    if (m_dgvCPIThirdGridView.Columns.Contains("MoAgo")) m_dgvCPIThirdGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPIThirdGridView.Columns.Contains("%ChngM")) m_dgvCPIThirdGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPIThirdGridView.Columns.Contains("nPercentChange")) m_dgvCPIThirdGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    // The third grid follows the same pattern with table 2 and
                    // m_LabelNotSeasonallyAdjusted as its caption.
                    m_LabelNotSeasonallyAdjusted.Text = "CPI for Rural Labourers (Base 1986-87=100)";
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("nIndicatorDate"))
                            {
                                // A missing or empty date on row 0 of table 2 adds "(#NR#)" and
                                // clears m_bDataFlag.
                                if (m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]) == "")
                                {
                                    m_LabelNotSeasonallyAdjusted.Text = "CPI for Rural Labourers (Base 1986-87=100) - (#NR#)";
                                    m_bDataFlag = false;
                                }
                                else
                                {
                                    m_bDataFlag = true;
                                }
                            }
                            // Index 2 pairs with the third grid's data source below.
                            CreateChartKeyForINCPI(2);
                            m_dgvCPIThirdGridView.DataSource = m_objDataSet.Tables[2];
                            SetZeroToBlank(m_dgvCPIThirdGridView);
                            if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue")) m_dgvCPIThirdGridView.Columns["nIndexValue"].HeaderText = strDateMonth;
                        }
                    }
                    // Third splitter header copied from the label, whatever state it ended in.
                    TickerPlant_UI.frmUIBase.m_strSplitter3HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                    if (m_dgvCPIFourthGridView.Columns.Contains("MoAgo")) m_dgvCPIFourthGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                    if (m_dgvCPIFourthGridView.Columns.Contains("%ChngM")) m_dgvCPIFourthGridView.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange")) m_dgvCPIFourthGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    // The fourth grid uses table 3; after this block m_bDataFlag reflects table 3
                    // whenever that table has rows and the column.
                    m_labelCPIFourthGridHeader.Text = "CPI for Urban  Non-Manual Employees (UNME) (Base 1984-85=100)";
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Columns.Contains("nIndicatorDate"))
                            {
                                // Same null-or-empty test on row 0 of table 3.
                                if (m_objDataSet.Tables[3].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[3].Rows[0]["nIndicatorDate"]) == "")
                                {
                                    m_labelCPIFourthGridHeader.Text = "CPI for Urban  Non-Manual Employees (UNME) (Base 1984-85=100) - (#NR#)";
                                    m_bDataFlag = false;
                                }
                                else
                                {
                                    m_bDataFlag = true;
                                }
                            }
                            // Index 3 pairs with the fourth grid's data source below.
                            CreateChartKeyForINCPI(3);
                            m_dgvCPIFourthGridView.DataSource = m_objDataSet.Tables[3];
                            SetZeroToBlank(m_dgvCPIFourthGridView);
                            if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue")) m_dgvCPIFourthGridView.Columns["nIndexValue"].HeaderText = strDateMonth;
                        }
                    }
                    // Fourth splitter header copied last, after all four captions are final.
                    TickerPlant_UI.frmUIBase.m_strSplitter4HeaderText = m_labelCPIFourthGridHeader.Text;
                    // In this view, table 5 alone carries the post timestamp; without it the top
                    // notes keep the plain text set above.
                    if (m_objDataSet.Tables.Count > 5)
                    {
                        if (m_objDataSet.Tables[5].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[5].Columns.Contains("nPostTimeStamp"))
                            {
                                // DataRow.ToString of DBNull.Value gives an empty string, so a
                                // database null fails the second test and nothing is updated.
                                if (m_objDataSet.Tables[5].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[5].Rows[0]["nPostTimeStamp"].ToString() != "")
                                {
                                    // Convert.ToDateTime parses the text with the current culture.
                                    // Text that does not parse throws FormatException, which the
                                    // catch logs after all four grids are already filled.
                                    // "dd-MMM-yyyy" shows the abbreviated month name.
                                    m_LabelCPITopNotes.Text = "India's Consumer Price Index            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[5].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy"); ;
                                    // "dd-MMMM-yyyy HH:mm" gives the full month name and 24-hour
                                    // time. " IST" is a fixed suffix added to the parsed value; no
                                    // time-zone conversion is done.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[5].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    // The window title changes only when IsTitleVisible is set,
                                    // but the Tag below is written either way, so it always
                                    // carries the update time when one was found.
                                    if (IsTitleVisible)
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; //Header Text
                                    this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;//Bookmark Text
                                }
                            }
                        }
                    }
                }
                else if (m_TPComboBoxAreawise.Text == "Areawise")
                {
                    // Area-wise view: only the first grid is bound here, so the other three keep
                    // any data source they already had.
                    m_LabelCPITopNotes.Text = "India's Consumer Price Indices Areawise (Base : 2012=100)";
                    DisableKeysAndSymbolsColumns(m_dgvCPIFirstGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPISecondGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPIThirdGridView);
                    DisableKeysAndSymbolsColumns(m_dgvCPIFourthGridView);
                    // The footnote's "*provisonal data" line explains the asterisks added to the
                    // headers below; the text is kept exactly as written.
                    m_RichTextBoxCPIFootNotes.Text = "Notes :\n" +
                                "Source : The Central Statistics Office (CSO) and Ministry of Statistics and Programme Implementation\n" +
                                "*provisonal data";

                    // Three exact literals are matched. Any other area type binds nothing and
                    // leaves the first caption blank from the reset above.
                    if (m_TPComboBoxAreawiseType.Text == "Combined(Rural-Urban)")
                    {
                        // Same text as set just above, so this assignment changes nothing.
                        m_LabelCPITopNotes.Text = "India's Consumer Price Indices Areawise (Base : 2012=100)";
                        // Table 2 is only checked for rows here; it gates the month-year header
                        // just as table 4 does in the labour-wise view.
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                string strResultString = Convert.ToString(m_TPComboBoxYear.Text);
                                m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonth.Text);
                                string[] strArrYear = strResultString.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                // Unlike the labour-wise view, the whole first part is used
                                // whatever the month. With year text "YYYY-yy" and month "M", the
                                // header becomes "M-YYYY".
                                strDateYear = strArrYear[0].Trim();
                                strDateMonth = m_strCurrentMonth + "-" + strDateYear;
                            }
                        }
                        if (m_dgvCPIFirstGridView.Columns.Contains("MoAgo")) m_dgvCPIFirstGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                        // The asterisk prefix ties these headers to the provisional-data footnote.
                        if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM")) m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderText = "*ChgMoM(%)";
                        if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange")) m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderText = "*ChgYoY(%)";
                        m_LabelSeasonallyAdjusted.Text = "CPI Combined (Rural + Urban)";
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nIndicatorDate"))
                                {
                                    // Here a missing date leaves the caption unchanged and only
                                    // clears m_bDataFlag; no "(#NR#)" suffix is added.
                                    if (m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"]) == "")
                                    {
                                        m_LabelSeasonallyAdjusted.Text = "CPI Combined (Rural + Urban)";
                                        m_bDataFlag = false;
                                    }
                                    else
                                    {
                                        m_bDataFlag = true;
                                    }
                                }
                                // Only table 0 gets a chart key in this view.
                                CreateChartKeyForINCPI(0); // To Make Chart Access More Readily
                                m_dgvCPIFirstGridView.DataSource = m_objDataSet.Tables[0];
                                SetZeroToBlank(m_dgvCPIFirstGridView);
                                // The "*" marks the month as provisional; if table 2 lacked rows,
                                // the header is just "*".
                                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue")) m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = "*" + strDateMonth;
                            }
                        }
                        // Only the first splitter header is refreshed in this view; the other
                        // three static fields keep earlier values.
                        TickerPlant_UI.frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                        // In this view the timestamp comes from table 1 instead of table 5.
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                {
                                    // The empty-string test again filters out DBNull values before
                                    // parsing.
                                    if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        // Same parsing and formatting as the labour-wise
                                        // timestamp, with the area-wise caption in front.
                                        m_LabelCPITopNotes.Text = "India's Consumer Price Indices Areawise (Base : 2012=100)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy"); ;
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        if (IsTitleVisible)
                                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; //Header Text
                                        // The Tag is written even when the title is hidden.
                                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;//Bookmark Text
                                    }
                                }
                            }
                        }

                    }
                    else if (m_TPComboBoxAreawiseType.Text == "Rural")
                    {
                        // The Rural view repeats the combined steps with the caption "CPI Rural";
                        // the top notes keep the text already set for the area-wise view.
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                string strResultString = Convert.ToString(m_TPComboBoxYear.Text);
                                m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonth.Text);
                                string[] strArrYear = strResultString.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                // Same whole-first-part year rule as the combined view.
                                strDateYear = strArrYear[0].Trim();
                                strDateMonth = m_strCurrentMonth + "-" + strDateYear;
                            }
                        }
                        if (m_dgvCPIFirstGridView.Columns.Contains("MoAgo")) m_dgvCPIFirstGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                        if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM")) m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderText = "*ChgMoM(%)";
                        if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange")) m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderText = "*ChgYoY(%)";
                        m_LabelSeasonallyAdjusted.Text = "CPI Rural";
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nIndicatorDate"))
                                {
                                    // An empty date clears only m_bDataFlag; the caption stays
                                    // "CPI Rural".
                                    if (m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"]) == "")
                                    {
                                        m_LabelSeasonallyAdjusted.Text = "CPI Rural";
                                        m_bDataFlag = false;
                                    }
                                    else
                                    {
                                        m_bDataFlag = true;
                                    }
                                }
                                CreateChartKeyForINCPI(0); // To Make Chart Access More Readily
                                m_dgvCPIFirstGridView.DataSource = m_objDataSet.Tables[0];
                                SetZeroToBlank(m_dgvCPIFirstGridView);
                                // The header is the "*" prefix plus the month-year text, or "*"
                                // alone when table 2 had no rows.
                                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue")) m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = "*" + strDateMonth;
                            }
                        }
                        TickerPlant_UI.frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                {
                                    // Table 1's row 0 supplies the update time for the Rural view
                                    // too.
                                    if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        m_LabelCPITopNotes.Text = "India's Consumer Price Indices Areawise (Base : 2012=100)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy"); ;
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        if (IsTitleVisible)
                                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; //Header Text
                                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;//Bookmark Text
                                    }
                                }
                            }
                        }

                    }
                    else if (m_TPComboBoxAreawiseType.Text == "Urban")
                    {
                        // The Urban view is the same sequence again with the caption "CPI Urban".
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                string strResultString = Convert.ToString(m_TPComboBoxYear.Text);
                                m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonth.Text);
                                string[] strArrYear = strResultString.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                strDateYear = strArrYear[0].Trim();
                                strDateMonth = m_strCurrentMonth + "-" + strDateYear;
                            }
                        }
                        if (m_dgvCPIFirstGridView.Columns.Contains("MoAgo")) m_dgvCPIFirstGridView.Columns["MoAgo"].HeaderText = "MoAgo";
                        if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM")) m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderText = "*ChgMoM(%)";
                        if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange")) m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderText = "*ChgYoY(%)";
                        m_LabelSeasonallyAdjusted.Text = "CPI Urban";
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nIndicatorDate"))
                                {
                                    // A null or empty date leaves the "CPI Urban" caption
                                    // unchanged and sets m_bDataFlag to false.
                                    if (m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"] == null || Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nIndicatorDate"]) == "")
                                    {
                                        m_LabelSeasonallyAdjusted.Text = "CPI Urban";
                                        m_bDataFlag = false;
                                    }
                                    else
                                    {
                                        m_bDataFlag = true;
                                    }
                                }
                                CreateChartKeyForINCPI(0); // To Make Chart Access More Readily
                                m_dgvCPIFirstGridView.DataSource = m_objDataSet.Tables[0];
                                SetZeroToBlank(m_dgvCPIFirstGridView);
                                // Set after binding so it applies to the freshly generated
                                // nIndexValue column.
                                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue")) m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderText = "*" + strDateMonth;
                            }
                        }
                        TickerPlant_UI.frmUIBase.m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                {
                                    // The timestamp is parsed only when row 0 of table 1 holds
                                    // non-empty text.
                                    if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        m_LabelCPITopNotes.Text = "India's Consumer Price Indices Areawise (Base : 2012=100)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy"); ;
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        if (IsTitleVisible)
                                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime; //Header Text
                                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;//Bookmark Text
                                    }
                                }
                            }
                        }
                    }
                }               
            }
            catch (Exception Ex)
            {
                // The error is logged with the form name, method name and message under a fixed
                // error ID cast to short. Nothing is rethrown, so the caller cannot tell the fill
                // stopped part-way.
                CErrorLog.WriteLog(m_strFormName, "FillINCPIGridViews()", Ex.Message, (short)eErrorID.ILF_CheckLogicalBuildingFailed);
            }
        }
        #endregion
    }
}
