/*
 * Loads a GDP report into two grids from m_objDataSet, a dataset of up to four tables, and handles
 * mouse, paint, layout and double-click events for the first and fourth CPI grids of the same
 * form. FillGDPGridViews binds table 0 to m_dgvGridViewTDLI and table 1 to m_dgvGridViewNSA, takes
 * label notes and the last-update time from table 2, and builds the NSA year headers from a date
 * in table 3. A double-click on a value column builds a chart title from the row's sDescription
 * and passes a hidden key column to fireApplychartevent. Several fields are shared across
 * handlers: m_bFlag is cleared by double-clicks and read on mouse-up, the four m_bIs...Grid flags
 * record which grid was right-clicked, m_objColumnInfoDefaultINCPI holds the column widths and
 * order for both grids, and m_nFontSizePaintingMulti caches the paint font size.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using System.Xml.XPath;
namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        # region GUI

        #region Private Methods
        /// <summary>
        /// Method For Filling Gdp GridViews
        /// </summary>
        private void FillGDPGridViews()
        {
            try
            {
                // The label texts and the top note are reset before the checks below, so an early
                // return still leaves the default GDP headings in place rather than text from a
                // previous report.
                m_LabelSeasonallyAdjusted.Text = "Quarterly Estimates (in billion rupees)";
                m_LabelNotSeasonallyAdjusted.Text = "Annual GDP and its components-growth (in per cent)";
                string strDesc = "";
                m_LabelCPITopNotes.Text = "";
                // When both of the first two tables are empty, the method stops here. The grids
                // keep whatever DataSource they had, because they are only unbound further down.
                if (m_objDataSet.Tables.Count > 1)
                {
                    if ((m_objDataSet.Tables[0].Rows.Count == 0) && (m_objDataSet.Tables[1].Rows.Count == 0))
                        return;
                }
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            // The top note appears only when table 2 has both a non-empty
                            // sYearAgoDescription and an nPostTimeStamp column. Convert.ToString
                            // turns a DBNull cell into an empty string, so a DBNull description
                            // leaves strDesc empty and the note blank.
                            if (m_objDataSet.Tables[2].Columns.Contains("sYearAgoDescription") == true)
                            {
                                if (m_objDataSet.Tables[2].Rows[0]["sYearAgoDescription"] != null && Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sYearAgoDescription"]) != "")
                                    strDesc = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sYearAgoDescription"]);
                            }
                            if (strDesc != "")
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp") == true)
                                {
                                    // The timestamp is parsed with Convert.ToDateTime under the
                                    // current culture and shown as a short date, for example
                                    // 05-Mar-2014. If the column exists but the cell is empty, the
                                    // note is shown without the date.
                                    if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                                        m_LabelCPITopNotes.Text = "India’s Gross Domestic Product at Factor Cost (at " + strDesc + " prices)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                    else
                                        m_LabelCPITopNotes.Text = "India’s Gross Domestic Product at Factor Cost (at " + strDesc + " prices)";
                                }
                            }
                        }
                        m_LabelSeasonallyAdjusted.Text = "Quarterly Estimates (in billion rupees)";
                        m_LabelNotSeasonallyAdjusted.Text = "Annual GDP and its components-growth (in per cent)";
                        m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                    }
                }
                else
                {
                    // This branch runs when the dataset has no tables, and it clears all three
                    // labels.
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelCPITopNotes.Text = "";
                }
                // Both grids are unbound first, so a table that turns out to be empty below leaves
                // its grid blank instead of showing rows from the previous load.
                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                m_dgvGridViewNSA.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);

                // The fixed footnote explains the markers that appear in the headers built later:
                // *, ** and # in the year columns, # in the quarter columns, and (#NR#) in the
                // labels of empty sections.
                m_RichTextBoxCPIFootNotes.Text = "* Revised Estimate\n** Quick Estimate\n# Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Central Statistical Organisation";

                // An empty table keeps its heading but has the (#NR#) marker appended, so the user
                // sees that the section exists but has no data yet.
                if (m_objDataSet.Tables[0].Rows.Count == 0)
                    m_LabelSeasonallyAdjusted.Text = "Quarterly Estimates (in billion rupees) - (#NR#)";
                if (m_objDataSet.Tables[1].Rows.Count == 0)
                    m_LabelNotSeasonallyAdjusted.Text = "Annual GDP and its components-growth (in per cent) - (#NR#)";

                // The splitter header texts are copied after the (#NR#) suffix has been applied,
                // so they carry the marker as well.
                m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;

                // This is called after the headings are final and before either table is bound to
                // its grid.
                CreateChartKeyForGDP();

                // Each grid is bound only when its table has rows. SetZeroToBlank runs right after
                // binding because it works on the bound grid.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank(m_dgvGridViewTDLI);
                }

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                        SetZeroToBlank(m_dgvGridViewNSA);
                    }
                }
                // The quarter header text comes from nReleaseQQDate in the first row of table 2.
                // It stays empty when that table or column is missing, and in that case the index
                // column gets a blank header.
                string str=""; //to be shown as ~Quarters of someyear
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                         if (m_objDataSet.Tables[2].Columns.Contains("nReleaseQQDate") == true)
                         {
                             str = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nReleaseQQDate"]);
                         }
                    }
                }

                // The grid's columns are generated from the table's column names, so each rename
                // is guarded by Contains and any column that is absent is skipped. The columns
                // named WkAgo and %ChngW carry quarter-on-quarter values here and are relabelled
                // to match.
                if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                    m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "Sector";
                if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                {
                    if (str == "")
                    {
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "";
                    }
                    else
                    {
                        // The # prefix is the provisional marker from the footnote. For example, a
                        // release value of Q3 gives the header #Q3.
                        m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = "#" + str;
                    }
                }
                if (m_dgvGridViewTDLI.Columns.Contains("WkAgo"))
                    m_dgvGridViewTDLI.Columns["WkAgo"].HeaderText = "*QtrAgo";
                if (m_dgvGridViewTDLI.Columns.Contains("YrAgo"))
                    m_dgvGridViewTDLI.Columns["YrAgo"].HeaderText = "*YrAgo";
                if (m_dgvGridViewTDLI.Columns.Contains("%ChngW"))
                    m_dgvGridViewTDLI.Columns["%ChngW"].HeaderText = "#ChgQoQ(%)";
                if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                    m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderText = "#ChgYoY(%)";

                // These strings hold the year labels for the five NSA columns. They stay empty
                // unless table 3 supplies sCurrentMaxDate, and in that case the columns get blank
                // headers.
                string strBot = "";
                string strThr = "";
                string strTwo = "";
                string strOne = "";
                string strCurr = "";
                string strBef1 = "";
                string strCurrent = "";
                string strBefore1 = "";
                string strBefore2 = "";
                string strBefore3 = "";
                string strBefore4="";
                string strYearDate="";
                int nStart = 0;
                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[3].Columns.Contains("sCurrentMaxDate") == true)
                        {
                            // Only the first row of table 3 is read, and the value is converted to
                            // a string before any parsing.
                            strYearDate = Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sCurrentMaxDate"]);
                        }
                    }
                }

                if (strYearDate != "")
                {
                    // Characters 6 to 9 of the date are read as the year. A string such as
                    // 31/03/2014 therefore gives 2014. A shorter or non-numeric value throws,
                    // which sends control to the catch block and skips all remaining header and
                    // title work.
                    nStart = Convert.ToInt32(strYearDate.Substring(6, 4));
                    // Counting down from the parsed year gives six consecutive years. Starting
                    // from 2014, strCurr is 2014, strThr 2013, strTwo 2012, strOne 2011, strBot
                    // 2010 and strBef1 2009.
                    strCurr = Convert.ToString(nStart);
                    nStart--;
                    strThr = Convert.ToString(nStart);
                    nStart--;
                    strTwo = Convert.ToString(nStart);
                    nStart--;
                    strOne = Convert.ToString(nStart);
                    nStart--;
                    strBot = Convert.ToString(nStart);
                    nStart--;
                    strBef1 = Convert.ToString(nStart);

                    // Each label pairs a year with the last two digits of the next year. With 2014
                    // the results are 2013-14*, 2012-13**, 2011-12#, 2010-11 and 2009-10. The
                    // suffixes use the same markers as the footnote text.
                    strCurrent = (strThr ) + "-" + strCurr.Substring(2,2) + "*";
                    strBefore1 = (strTwo) + "-" + strThr.Substring(2,2) + "**";
                    strBefore2 = (strOne) + "-" + strTwo.Substring(2,2) + "#";
                    strBefore3 = strBot + "-" + strOne.Substring(2,2);
                    strBefore4 = strBef1 + "-" + strBot.Substring(2,2);
                }
                // The newest fiscal-year label goes to 1YrBeforeColumn and each older label to the
                // next numbered column. Any column the table lacks is skipped.
                if (m_dgvGridViewNSA.Columns.Contains("1YrBeforeColumn"))
                    m_dgvGridViewNSA.Columns["1YrBeforeColumn"].HeaderText = strCurrent;
                if (m_dgvGridViewNSA.Columns.Contains("2YrBeforeColumn"))
                    m_dgvGridViewNSA.Columns["2YrBeforeColumn"].HeaderText = strBefore1;
                if (m_dgvGridViewNSA.Columns.Contains("3YrBeforeColumn"))
                    m_dgvGridViewNSA.Columns["3YrBeforeColumn"].HeaderText = strBefore2;
                if (m_dgvGridViewNSA.Columns.Contains("4YrBeforeColumn"))
                    m_dgvGridViewNSA.Columns["4YrBeforeColumn"].HeaderText = strBefore3;
                if (m_dgvGridViewNSA.Columns.Contains("5YrBeforeColumn"))
                    m_dgvGridViewNSA.Columns["5YrBeforeColumn"].HeaderText = strBefore4;

                // The last-update time is taken from the same nPostTimeStamp cell as the top note,
                // but in a longer format with the full month name and time, for example
                // 05-March-2014 14:30 IST.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp") == true)
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                this.m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST");
                                // The window caption gets the LUT suffix only when the title is
                                // visible, while Tag always receives the same text.
                                if (this.IsTitleVisible)
                                    this.Text = this.m_strReportTitle + "    LUT : " + this.m_strLastUpdateTime;
                                Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception is logged with the method name and not rethrown. Labels and grids
                // stay in whatever state they had reached when the failure happened.
                CErrorLog.WriteLog(m_strFormName, "FillGDPGridViews()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Method For Filling Gdp ComboBox
        /// </summary>
        private void FillMonthComboBoxForGDP()
        {
            try
            {
                // The list is cleared first, so calling this again does not duplicate entries. The
                // quarters are added in fiscal-year order, starting with Apr-Jun.
                m_TPComboBoxMonth.Items.Clear();
                m_TPComboBoxMonth.Items.Add("Apr-Jun");
                m_TPComboBoxMonth.Items.Add("Jul-Sep");
                m_TPComboBoxMonth.Items.Add("Oct-Dec");
                m_TPComboBoxMonth.Items.Add("Jan-Mar");
                // Selecting index 0 makes Apr-Jun the default, and setting it in code raises the
                // combo box's selection-change event like a user pick would.
                m_TPComboBoxMonth.SelectedIndex = 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMonthComboBoxForGDP()", objException.Message, 3);
            }
        }

        /// <summary>
        /// DisableKeysAndSymbolsColumns
        /// </summary>
        /// <param name="f_dgvdataGridView"></param>
        private void DisableKeysAndSymbolsColumns(DataGridView f_dgvdataGridView)
        {
            try
            {
                // These key and symbol columns are hidden but stay in the bound data. The
                // double-click handlers read Key, KeyForIndex and KeyForMonth by name from the
                // same rows. Each column is checked with Contains, so a grid that lacks some of
                // them is handled without error.
                if (f_dgvdataGridView.Columns.Contains("Key"))
                    f_dgvdataGridView.Columns["Key"].Visible = false;
                if (f_dgvdataGridView.Columns.Contains("SymbolForChart"))
                    f_dgvdataGridView.Columns["SymbolForChart"].Visible = false;
                if (f_dgvdataGridView.Columns.Contains("KeyForIndex"))
                    f_dgvdataGridView.Columns["KeyForIndex"].Visible = false;
                if (f_dgvdataGridView.Columns.Contains("SymbolForChartForIndex"))
                    f_dgvdataGridView.Columns["SymbolForChartForIndex"].Visible = false;
                if (f_dgvdataGridView.Columns.Contains("KeyForMonth"))
                    f_dgvdataGridView.Columns["KeyForMonth"].Visible = false;
                if (f_dgvdataGridView.Columns.Contains("SymbolForChartForMonth"))
                    f_dgvdataGridView.Columns["SymbolForChartForMonth"].Visible = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "DisableKeysAndSymbolsColumns()", objException.Message, 3);
            }
        }

        /// <summary>
        /// CellDoubleClick Event Handler For dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void m_dgvCPIFirstGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clearing m_bFlag here means the MouseUp that follows this double-click will not
                // bring the form to the front.
                m_bFlag = false;
                String l_sTerminalChartTitle = "";
                // A row index of -1 is the column header row, and double-clicks there are ignored.
                if (e.RowIndex != -1)
                {
                    // An empty cell has no value to chart, so no event is fired for it.
                    if (Convert.ToString(m_dgvCPIFirstGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                        return;

                    // The branches below are separate ifs, but each column has its own index, so
                    // at most one of them matches the clicked column. Each branch sends a
                    // different hidden key column: KeyForIndex for nIndexValue, Key for
                    // nPercentChange, and KeyForMonth for %ChngM and %ChngW.
                    if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvCPIFirstGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvCPIFirstGridView.Columns.Contains("sDescription"))
                                l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_INDEX;
                            else
                                l_sTerminalChartTitle = TERMINAL_CHART_TITLE_INDEX;

                            // The title is tidied in two steps. TrimStart(null) removes leading
                            // white space, TrimStart('-') then removes leading dashes, and Trim
                            // cleans up both ends. For example, "-Mining - X" becomes "Mining -
                            // X". After that, any remaining "--" is replaced by a space, so
                            // "Food--Drinks - X" becomes "Food Drinks - X".
                            if (l_sTerminalChartTitle.Contains("-"))
                            {
                                string l_sStr = l_sTerminalChartTitle;
                                l_sStr = l_sStr.TrimStart(null);
                                l_sStr = l_sStr.TrimStart('-');
                                l_sTerminalChartTitle = l_sStr.Trim();
                            }
                            if (l_sTerminalChartTitle.Contains("--"))
                            {
                                string l_sStr = l_sTerminalChartTitle;
                                l_sStr = l_sStr.Replace("--", " ");
                                l_sTerminalChartTitle = l_sStr.Trim();
                            }

                            // If the grid has no KeyForIndex column, the name indexer throws. That
                            // is caught and logged, and no chart event is fired.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForIndex", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }
                    if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange"))
                    {

                        if (e.ColumnIndex == m_dgvCPIFirstGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvCPIFirstGridView.Columns.Contains("sDescription"))
                                l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_PERCENT;
                            else
                                l_sTerminalChartTitle = TERMINAL_CHART_TITLE_PERCENT;

                            // For percent and month columns the title is tidied only when the area
                            // combo box shows Areawise. In every other mode the description is
                            // used exactly as stored.
                            if (m_TPComboBoxAreawise.Text == "Areawise")
                            {
                                if (l_sTerminalChartTitle.Contains("-"))
                                {
                                    string l_sStr = l_sTerminalChartTitle;
                                    l_sStr = l_sStr.TrimStart(null);
                                    l_sStr = l_sStr.TrimStart('-');
                                    l_sTerminalChartTitle = l_sStr.Trim();
                                }
                                if (l_sTerminalChartTitle.Contains("--"))
                                {
                                    string l_sStr = l_sTerminalChartTitle;
                                    l_sStr = l_sStr.Replace("--", " ");
                                    l_sTerminalChartTitle = l_sStr.Trim();
                                }
                            }

                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["Key", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM"))
                    {

                        if (e.ColumnIndex == m_dgvCPIFirstGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvCPIFirstGridView.Columns.Contains("sDescription"))
                                l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_MONTH;
                            else
                                l_sTerminalChartTitle = TERMINAL_CHART_TITLE_MONTH;

                            if (m_TPComboBoxAreawise.Text == "Areawise")
                            {
                                if (l_sTerminalChartTitle.Contains("-"))
                                {
                                    string l_sStr = l_sTerminalChartTitle;
                                    l_sStr = l_sStr.TrimStart(null);
                                    l_sStr = l_sStr.TrimStart('-');
                                    l_sTerminalChartTitle = l_sStr.Trim();
                                }
                                if (l_sTerminalChartTitle.Contains("--"))
                                {
                                    string l_sStr = l_sTerminalChartTitle;
                                    l_sStr = l_sStr.Replace("--", " ");
                                    l_sTerminalChartTitle = l_sStr.Trim();
                                }
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForMonth", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }

                    // The %ChngW column is chartable only for the IIP report. Its title uses the
                    // month constant, it is not tidied, and it sends the same KeyForMonth key as
                    // %ChngM.
                    if (m_strReportType == "India's Index of Industrial Production(IIP)")
                    {
                        if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW"))
                        {
                            if (e.ColumnIndex == m_dgvCPIFirstGridView.Columns["%ChngW"].Index)
                            {
                                if (m_dgvCPIFirstGridView.Columns.Contains("sDescription"))
                                    l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFirstGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_MONTH;
                                else
                                    l_sTerminalChartTitle = TERMINAL_CHART_TITLE_MONTH;
                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFirstGridView["KeyForMonth", e.RowIndex].Value), l_sTerminalChartTitle);
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // Failures are logged and swallowed, so a bad cell or a missing key column never
                // leaves this handler with an exception.
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_CellDoubleClick()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Cell Painting Event Handler of m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellPaintingEventArgs</param>
        private void m_dgvCPIFirstGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // This runs on every cell paint. The data cells of chartable columns get the
                // grid's font style plus Underline, which marks them as clickable.
                // Convert.ToString on a FontStyle gives the flag names, such as "Bold, Underline",
                // so Contains tests whether the flag is already set.
                FontStyle l_fnFontStyle = m_dgvCPIFirstGridView.Font.Style;
                if (!Convert.ToString(l_fnFontStyle).Contains("Underline"))
                    l_fnFontStyle = m_dgvCPIFirstGridView.Font.Style | FontStyle.Underline;
                // Header cells use the grid's own style without the added underline.
                FontStyle l_fnFontStyleH = m_dgvCPIFirstGridView.Font.Style;
                if (!Convert.ToString(l_fnFontStyleH).Contains("Regular"))
                    l_fnFontStyleH = m_dgvCPIFirstGridView.Font.Style;

                // The font size is captured once, the first time it is 0. Because the field is
                // shared with the fourth grid's painter, whichever grid paints first fixes the
                // size for both.
                if (m_nFontSizePaintingMulti == 0)
                    m_nFontSizePaintingMulti = m_dgvCPIFirstGridView.Font.Size;
                if (m_dgvCPIFirstGridView.Columns.Contains("nIndexValue"))
                {
                    // Both the header style and the default cell style of each chartable column
                    // are set through SetPaintFont. That avoids building a new Font on every paint
                    // when nothing has changed.
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["nIndexValue"].HeaderCell.Style, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["nIndexValue"].DefaultCellStyle, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_dgvCPIFirstGridView.Columns.Contains("nPercentChange"))
                {
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["nPercentChange"].HeaderCell.Style, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["nPercentChange"].DefaultCellStyle, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_dgvCPIFirstGridView.Columns.Contains("%ChngM"))
                {
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngM"].HeaderCell.Style, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngM"].DefaultCellStyle, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                {
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW"))
                    {
                        SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].HeaderCell.Style, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                        SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].DefaultCellStyle, m_dgvCPIFirstGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_CellPainting()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Sets a style font only when the current one differs
        /// </summary>
        private static void SetPaintFont(DataGridViewCellStyle f_objStyle, string f_sFamily, float f_fSize, FontStyle f_fsStyle)
        {
            // The method compares family name, size and style with the style's current font and
            // returns early when all three match. Assigning a style's Font makes the grid lay out
            // and repaint again, so skipping identical assignments stops repeated paint cycles.
            Font l_fnCurrent = f_objStyle.Font;
            if (l_fnCurrent != null && l_fnCurrent.Name == f_sFamily && l_fnCurrent.Size == f_fSize && l_fnCurrent.Style == f_fsStyle)
                return;
            // A new Font is created only when one of the three values differs, or when the style
            // has no font yet.
            f_objStyle.Font = new Font(f_sFamily, f_fSize, f_fsStyle);
        }

        /// <summary>
        /// ColumnDisplayIndexChanged Event Handler For m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        private void m_dgvCPIFirstGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // m_objColumnInfo is pointed at the current profile before FillColumnProfile reads
                // the grid into a fresh CUIColumnInfo. The shared profile is replaced only after
                // that call returns, so an exception inside it keeps the old profile.
                CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoDefaultINCPI;
                FillColumnProfile(m_dgvCPIFirstGridView, ref l_objColumnInfoTemp);
                m_objColumnInfoDefaultINCPI = l_objColumnInfoTemp;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_ColumnDisplayIndexChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// ColumnWidthChanged Event Handler For m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        private void m_dgvCPIFirstGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Width entries are indexed by display position, not by column index. This relies
                // on the profile having been rebuilt in display order whenever columns were
                // reordered. A position past the end throws, and that exception is logged.
                m_objColumnInfoDefaultINCPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_ColumnWidthChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// KeyDown Event Handler For m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void m_dgvCPIFirstGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // No key handling is done here, so key presses keep the grid's default behaviour.
            try
            {
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_KeyDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// MouseDown Event Handler For m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void m_dgvCPIFirstGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The context menu handler is called directly with null sender and arguments,
                    // not through the menu's own event, before the cell under the pointer is
                    // selected.
                    m_ContextMenuStrip_Opening(null, null);
                    // The hit test returns -1 for the row or column when the pointer is over a
                    // header or empty space. In that case no cell is selected.
                    DataGridView.HitTestInfo l_htiObj = m_dgvCPIFirstGridView.HitTest(e.X, e.Y);
                    if (l_htiObj.RowIndex >= 0 && l_htiObj.ColumnIndex >= 0)
                        m_dgvCPIFirstGridView[l_htiObj.ColumnIndex, l_htiObj.RowIndex].Selected = true;
                    // After this, exactly one of the four grid flags is true, and it marks the
                    // first grid as the one that was right-clicked.
                    m_bIsFirstGrid = true;
                    m_bIsSecondGrid = false;
                    m_bIsThirdGrid = false;
                    m_bIsFourthGrid = false;
              
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFirstGridView_MouseDown()", objException.Message, 3);
            }
        }


        /// <summary>
        /// MouseUp Event Handler For m_dgvCPIFirstGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void m_dgvCPIFirstGridView_MouseUp(Object sender, MouseEventArgs e)
        {
            // The form is brought to the front only when m_bFlag is set. A double-click clears the
            // flag, so the mouse-up of that double-click leaves the window order unchanged.
            if (m_bFlag )
                base.BringToFront();
            
        }

        #region Events
        #region " MouseUp and Down Events Handlers - "

        private void m_dgvCPIFourthGridView_MouseUp(Object sender, MouseEventArgs e)
        {
            // This mirrors the first grid's MouseUp and uses the same shared m_bFlag.
            if (m_bFlag)
                BringToFront();
            
        }
        private void m_dgvCPIFourthGridView_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                // This works like the first grid's right-click handler, but afterwards only
                // m_bIsFourthGrid is true.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_htiObj = m_dgvCPIFourthGridView.HitTest(e.X, e.Y);
                    if (l_htiObj.RowIndex >= 0 && l_htiObj.ColumnIndex >= 0)
                        m_dgvCPIFourthGridView[l_htiObj.ColumnIndex, l_htiObj.RowIndex].Selected = true;
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = false;
                    m_bIsThirdGrid = false;
                    m_bIsFourthGrid = true;

                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_MouseDown()", objException.Message, 3);
            }
        }
        
        #endregion
        /// <summary>
        /// KeyDown Event Handler For m_dgvCPIFourthGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void m_dgvCPIFourthGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // No key handling is done here, so key presses keep the grid's default behaviour.
            try
            {
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_KeyDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// ColumnWidthChanged Event Handler For m_dgvCPIFourthGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        private void m_dgvCPIFourthGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The fourth grid writes its widths into the same m_objColumnInfoDefaultINCPI
                // profile as the first grid, again indexed by display position.
                m_objColumnInfoDefaultINCPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_ColumnWidthChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// ColumnDisplayIndexChanged Event Handler For m_dgvCPIFourthGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        private void m_dgvCPIFourthGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // As with the first grid, the shared profile is rebuilt from this grid, and it is
                // swapped in only after FillColumnProfile succeeds.
                CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoDefaultINCPI;
                FillColumnProfile(m_dgvCPIFourthGridView, ref l_objColumnInfoTemp);
                m_objColumnInfoDefaultINCPI = l_objColumnInfoTemp;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_ColumnDisplayIndexChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Cell Painting Event Handler of m_dgvCPIFourthGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellPaintingEventArgs</param>
        private void m_dgvCPIFourthGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // The painting rules match the first grid's: underlined data cells and plain
                // headers for the chartable columns, with the size taken from the shared cached
                // value.
                FontStyle l_fnFontStyle = m_dgvCPIFourthGridView.Font.Style;
                if (!Convert.ToString(l_fnFontStyle).Contains("Underline"))
                    l_fnFontStyle = m_dgvCPIFourthGridView.Font.Style | FontStyle.Underline;
                FontStyle l_fnFontStyleH = m_dgvCPIFourthGridView.Font.Style;
                if (!Convert.ToString(l_fnFontStyleH).Contains("Regular"))
                    l_fnFontStyleH = m_dgvCPIFourthGridView.Font.Style;

                if (m_nFontSizePaintingMulti == 0)
                    m_nFontSizePaintingMulti = m_dgvCPIFourthGridView.Font.Size;

                if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue"))
                {
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["nIndexValue"].HeaderCell.Style, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["nIndexValue"].DefaultCellStyle, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange"))
                {
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["nPercentChange"].HeaderCell.Style, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["nPercentChange"].DefaultCellStyle, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_dgvCPIFourthGridView.Columns.Contains("%ChngM"))
                {
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["%ChngM"].HeaderCell.Style, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                    SetPaintFont(m_dgvCPIFourthGridView.Columns["%ChngM"].DefaultCellStyle, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                }
                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                {
                    // For the IIP report this block styles the %ChngW column of
                    // m_dgvCPIFirstGridView, using the fourth grid's font family.
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW"))
                    {
                        SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].HeaderCell.Style, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyleH);
                        SetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].DefaultCellStyle, m_dgvCPIFourthGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, l_fnFontStyle);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_CellPainting()", objException.Message, 3);
            }
        }

        /// <summary>
        /// CellDoubleClick Event Handler For m_dgvCPIFourthGridView
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void m_dgvCPIFourthGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This handler follows the same rules as the first grid's double-click: header
                // rows and empty cells are ignored, and the key column depends on the clicked
                // column. Unlike the first grid, it never tidies the title.
                m_bFlag = false;
                String l_sTerminalChartTitle = "";
                if (e.RowIndex != -1)
                {
                    if (Convert.ToString(m_dgvCPIFourthGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                        return;
                    if (m_dgvCPIFourthGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvCPIFourthGridView.Columns["nIndexValue"].Index)
                        {
                            // For the IIP Core Industry Output report, the description comes from
                            // m_dgvCPIThirdGridView at the same row index and is paired with the
                            // industry title constant. The key is still read from this grid's
                            // KeyForIndex column.
                            if (m_strReportType == "IIP Core Industry Output")
                            {
                                if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                                    l_sTerminalChartTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_INDUSTRY;
                                else
                                    l_sTerminalChartTitle = TERMINAL_CHART_TITLE_INDUSTRY;
                            }
                            else
                            {
                                if (m_dgvCPIFourthGridView.Columns.Contains("sDescription"))
                                    l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_INDEX;
                                else
                                    l_sTerminalChartTitle = TERMINAL_CHART_TITLE_INDEX;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["KeyForIndex", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }
                    if (m_dgvCPIFourthGridView.Columns.Contains("nPercentChange"))
                    {

                        // A click on the percent-change column sends the hidden Key column, and a
                        // click on %ChngM sends KeyForMonth. Each title is the row description
                        // plus the matching constant.
                        if (e.ColumnIndex == m_dgvCPIFourthGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvCPIFourthGridView.Columns.Contains("sDescription"))
                                l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_PERCENT;
                            else
                                l_sTerminalChartTitle = TERMINAL_CHART_TITLE_PERCENT;

                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["Key", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }
                    if (m_dgvCPIFourthGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvCPIFourthGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvCPIFourthGridView.Columns.Contains("sDescription"))
                                l_sTerminalChartTitle = Convert.ToString(m_dgvCPIFourthGridView["sDescription", e.RowIndex].Value) + " - " + TERMINAL_CHART_TITLE_MONTH;
                            else
                                l_sTerminalChartTitle = TERMINAL_CHART_TITLE_MONTH;
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIFourthGridView["KeyForMonth", e.RowIndex].Value), l_sTerminalChartTitle);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // Exceptions are logged and not rethrown, so a missing key column only stops the
                // chart request.
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIFourthGridView_CellDoubleClick()", objException.Message, 3);
            }
        }
        #endregion
        #endregion Private Methods
        #endregion
    }
}
