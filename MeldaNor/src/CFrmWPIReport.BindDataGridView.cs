/*
 * Fills the report grid from the tables in m_objDataSet, chosen by the entries in
 * m_ArrayListCheck. GetDescription joins those entries into one quoted string, which
 * BindDataGridView reformats into m_stFilterCriteria. It then merges either the first four tables
 * (when the select-all entry is listed) or just those whose TableName is listed into one table,
 * and binds it. Headers and hidden columns follow the report type: monthly names the index column
 * by the chosen month and year and puts a post time from a fifth table into the title text and
 * Tag, while yearly names year-range columns. Enter in the description combo box runs the Apply
 * click handler, and exceptions are logged as warnings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Linq;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Constants

        // TERMINAL_DESCR_COMBOBOX_SELECT_ALL: declared in CFrmWPIReport.cs

        #endregion

        #region Variable(s) Declaration

        // m_dgvGridView: declared in CFrmWPIReport.cs
        // m_PanelBody: declared in CFrmWPIReport.cs
        // m_RichTextBoxWPIFootNotes: declared in CFrmWPIReport.cs
        // m_LabelDescr: declared in CFrmWPIReport.cs
        // m_PanelBody2: declared in CFrmWPIReport.cs
        // m_TPComboBoxTypeforWPI: declared in CFrmWPIReport.cs
        // m_TPComboBoxSelectYearforWPI: declared in CFrmWPIReport.cs
        // m_TPComboBoxMonthForWPI: declared in CFrmWPIReport.cs
        // m_BtnApply: declared in CFrmWPIReport.cs
        // m_objDataSet: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strLastUpdateTime: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_objArrayListMonthNames: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_ArrayListCheck: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strDescription: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strReportTitle: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strFooterText: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strReportType: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        #endregion
        #region m_dgvGridView Event(s)
        /// <summary>
        /// This method Binds m_dgvGridView
        /// </summary>
        private void BindDataGridView()
        {
            // The grid is rebound only for the two WPI report types and only when m_ArrayListCheck
            // has entries. In every other case the grid keeps its earlier binding, while the
            // label, filter description and panel order are still updated. The method returns
            // nothing, so callers see a failure only through the warning the catch block writes.
            try
            {

                // Set before anything can throw, so the label reads Index even when binding fails
                // further down.
                m_LabelDescr.Text = "Index";
                m_strDescription = "";
                // With an empty m_ArrayListCheck, GetDescription returns an empty string and the
                // filter description below is left as it was.
                m_strDescription = GetDescription();
                if (m_strDescription != "")
                {
                    // Worked example: entries A and B give '''''~''A''~''B'''. Removing each '''
                    // strips the outer wrapping to ''~''A''~''B, and swapping ~ for ^ stores
                    // ''^''A''^''B.
                    m_stFilterCriteria.m_strDescr = m_strDescription.Replace("'''", "").Replace("~", "^");
                }
                // Raising m_PanelBody above m_PanelBody2 in z-order makes it the one that shows
                // where the two overlap.
                m_PanelBody.BringToFront();
                m_PanelBody2.SendToBack();

                DataSet objDataSet = new DataSet();
                // Copy takes both schema and rows, so nothing done to objDataSet or its view
                // touches m_objDataSet. An m_objDataSet with no tables makes the Tables[0] read
                // below throw into the catch before any grid work.
                objDataSet = m_objDataSet.Copy();
                DataView dView = objDataSet.Tables[0].DefaultView;
                string strDBColumnName = "";
                // For any other report type nothing below runs, and the grid keeps its current
                // data.
                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly" || m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    // sMax is the table count that must be exceeded before the select-all path is
                    // tried, and sCount is how many leading tables the selective merge scans. Both
                    // report types use 3 and 4.
                    short sMax = 0;
                    short sCount = 0;
                    if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                    {
                        sMax = 3;
                        sCount = 4;
                    }
                    else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                    {
                        sMax = 3;
                        sCount = 4;
                    }
                    // dsCurrent receives the merged table the grid binds to; merging copies rows
                    // in, so m_objDataSet's own tables stay unchanged.
                    DataSet dsCurrent = new DataSet();
                   
                    // With four or more tables the select-all path may run. With three or fewer,
                    // control falls to the selective merge below.
                    if (m_objDataSet.Tables.Count > sMax)
                    {

                        // When the select-all entry is among the selections, the other entries
                        // make no difference and all four tables are merged.
                        if (m_ArrayListCheck.Contains(TERMINAL_DESCR_COMBOBOX_SELECT_ALL) == true)
                        {
                            // Clearing the source first makes the grid drop the earlier binding
                            // before the merged table is attached.
                            m_dgvGridView.DataSource = null;
                            // Clone copies table 0's schema, including any primary key, but no
                            // rows, so the merges below supply every row.
                            dsCurrent.Tables.Add(m_objDataSet.Tables[0].Clone());

                            // Merge with default arguments appends rows and adds any columns the
                            // target lacks. Where a primary key is set, a row sharing a key with
                            // an existing row updates it instead of being added.
                            dsCurrent.Tables[0].Merge(m_objDataSet.Tables[0]);
                            dsCurrent.Tables[0].Merge(m_objDataSet.Tables[1]);

                            // Both report types that reach this point pass this test, so tables 2
                            // and 3 are always merged on this path.
                            if (m_strReportType == "Wholesale Price Index (WPI) - Monthly" || m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                            {
                                dsCurrent.Tables[0].Merge(m_objDataSet.Tables[2]);
                                dsCurrent.Tables[0].Merge(m_objDataSet.Tables[3]); 
                            }

                            // The header and visibility changes below come after this assignment
                            // because they act on the columns the grid holds once bound, looked up
                            // by name.
                            m_dgvGridView.DataSource = dsCurrent.Tables[0];

                            // Monthly layout; the else branch sets up the yearly one.
                            if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                            {
                                int i32YearCell;
                                string strCurrentYear = "";
                                // The footnote text is also kept in m_strFooterText.
                                // m_strCurrentFinancialYear takes the raw year combo text even
                                // when no month is chosen.
                                m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";
                                m_strFooterText = m_RichTextBoxWPIFootNotes.Text;
                                m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;
                               
                                
                                // Both combos must have text; otherwise nIndexValue keeps its
                                // previous header while the other renames still run.
                                if (m_TPComboBoxMonthForWPI.Text != "" && m_TPComboBoxSelectYearforWPI.Text != "")
                                {
                                    string strCurrentFinancialYear = Convert.ToString(m_TPComboBoxSelectYearforWPI.Text);
                                    m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonthForWPI.Text);
                                    // The year text is split on '-' with empty parts dropped, so
                                    // 2023-24 gives 2023 and 24, and only the first part is read.
                                    string[] strYears = strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    // Months at index 3 or later in m_objArrayListMonthNames take
                                    // the first year of the range, and months at index 0 to 2 take
                                    // the next. A month text not in the list gives IndexOf -1, so
                                    // it also takes the next year.
                                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                                    {
                                        // A first part that is not a whole number makes ToInt32
                                        // throw, and the catch then skips every step still left,
                                        // including the column hiding below.
                                        i32YearCell = Convert.ToInt32(strYears[0]);
                                    }
                                    else
                                    {
                                        // Example: range 2023-24 with a month at index 1 gives
                                        // 2024 here, while a month at index 5 gives 2023 on the
                                        // branch above.
                                        i32YearCell = Convert.ToInt32(strYears[0]) + 1;
                                    }
                                    // The header becomes month text, '-', then the year, so a
                                    // month M at index 1 with range 2023-24 reads M-2024 before
                                    // the * is prefixed.
                                    strCurrentYear = m_TPComboBoxMonthForWPI.Text + "-" + Convert.ToString(i32YearCell);
                                    // Every rename and hide here is guarded by Contains, because
                                    // which columns exist depends on the tables merged into the
                                    // bound table.
                                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                    {
                                        // The leading * ties this header to the * Provisional line
                                        // of the footnote set above.
                                        m_dgvGridView.Columns["nIndexValue"].HeaderText = "*" + strCurrentYear;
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
                                // These key, symbol, code and type columns are hidden from view
                                // while their values stay in the bound rows.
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
                                

                                // The post time comes from the fifth table, which this method
                                // never merges into the grid. Each nested test covers one way it
                                // can be absent: too few tables, no rows, no such column, or an
                                // empty value.
                                if (m_objDataSet.Tables.Count > 4)
                                {
                                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp"))
                                        {
                                            // A database null is not a C# null, but its ToString
                                            // is empty, so the second test is the one that skips a
                                            // DBNull value.
                                            if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString() != "")
                                            {
                                                // Parsing and formatting use the current culture,
                                                // giving a two-digit day, the full month name, a
                                                // four-digit year and 24-hour time, followed by IST.
                                                // An unparsable value throws into the catch.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                // The form's Text changes only when IsTitleVisible
                                                // is true. Tag receives the same string either way:
                                                // report title, type combo text in brackets, four
                                                // spaces, then LUT and the time.
                                                if (this.IsTitleVisible)
                                                {
                                                    this.Text = m_strReportTitle + "(" + this.m_TPComboBoxTypeforWPI.Text + ")" + "    LUT : " + m_strLastUpdateTime; ;
                                                }
                                                this.Tag = m_strReportTitle + "(" + this.m_TPComboBoxTypeforWPI.Text + ")" + "    LUT : " + m_strLastUpdateTime;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Yearly layout: any of the five change columns that are present
                                // all get the same *ChgYoY(%) header, and the year-range headers
                                // are set further down.
                                if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg"))
                                {
                                    m_dgvGridView.Columns["OneYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                                }
                                if (m_dgvGridView.Columns.Contains("TwoYrBeforePerChg"))
                                {
                                    m_dgvGridView.Columns["TwoYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                                }
                                if (m_dgvGridView.Columns.Contains("ThreeYrBeforePerChg"))
                                {
                                    m_dgvGridView.Columns["ThreeYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                                }
                                if (m_dgvGridView.Columns.Contains("FourYrBeforePerChg"))
                                {
                                    m_dgvGridView.Columns["FourYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                                }
                                if (m_dgvGridView.Columns.Contains("FiveYrBeforePerChg"))
                                {
                                    m_dgvGridView.Columns["FiveYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                                }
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

                                // As in the monthly layout, the footnote and year text are stored,
                                // but no month is read and no post time is taken from a fifth
                                // table.
                                m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";
                                m_strFooterText = m_RichTextBoxWPIFootNotes.Text;
                                m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;

                                // An empty year combo leaves every year header as it was; only the
                                // Item rename below still runs.
                                if (m_strCurrentFinancialYear != "")
                                {
                                   
                                    string[] strYears = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    // Only the first part of the split range is used; the second
                                    // year is recomputed as i32Year rather than read from the
                                    // text.
                                    int i32YearCell = Convert.ToInt32(strYears[0]);
                                   
                                    int i32Year = i32YearCell + 1;
                                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                    {
                                        m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strCurrentFinancialYear;
                                    }
                                    if (m_dgvGridView.Columns.Contains("1YrBeforeColumn"))
                                    {
                                        // Worked example: range 2023-24 gives i32YearCell 2023 and
                                        // i32Year 2024, so this header reads 2022-23. Substring(2,
                                        // 2) keeps the last two digits of a four-digit year and
                                        // throws for a shorter one.
                                        m_dgvGridView.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 1) + "-" + Convert.ToString(i32Year - 1).Substring(2, 2);
                                    }
                                    if (m_dgvGridView.Columns.Contains("2YrBeforeColumn"))
                                    {
                                        // Continuing the 2023-24 example, the headers for two,
                                        // three and four years back read 2021-22, 2020-21 and
                                        // 2019-20.
                                        m_dgvGridView.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 2) + "-" + Convert.ToString(i32Year - 2).Substring(2, 2);
                                    }
                                    if (m_dgvGridView.Columns.Contains("3YrBeforeColumn"))
                                    {
                                        m_dgvGridView.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 3) + "-" + Convert.ToString(i32Year - 3).Substring(2, 2);
                                    }
                                    if (m_dgvGridView.Columns.Contains("4YrBeforeColumn"))
                                    {
                                        m_dgvGridView.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 4) + "-" + Convert.ToString(i32Year - 4).Substring(2, 2);
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                                }
                            }
                          
                            // Returning here keeps the selective merge below from running on top
                            // of the select-all result.
                            return;
                        }
                    }
                   
                    // Reached when there are three or fewer tables or the select-all entry is
                    // absent. With no selections at all, nothing is rebound and the method ends.
                    if (m_ArrayListCheck.Count > 0)
                    {
                        // The same schema-only start as the select-all path, so only the tables
                        // chosen below contribute rows.
                        dsCurrent.Tables.Add(m_objDataSet.Tables[0].Clone());

                        // Tables 0 to 3 are read by index, so this loop needs at least four
                        // tables. With fewer, the indexer throws at the first missing one and the
                        // catch logs it before the grid is rebound.
                        for (short s = 0; s < sCount; s++)
                        {
                            
                            // A table is kept when its TableName equals one of the selected
                            // entries, so the selections must match table names exactly, case
                            // included.
                            if (m_ArrayListCheck.Contains(Convert.ToString(m_objDataSet.Tables[s].TableName)) == true)
                            {
                                dsCurrent.Tables[0].Merge(m_objDataSet.Tables[s]);
                            }
                        }


                        // Rebinding happens only after the merge loop finishes, so a failure in
                        // the loop leaves the previous data on screen.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = dsCurrent.Tables[0];

                        // The layout below repeats the select-all path's set-up for the selective
                        // result, so a change to headers or hidden columns has to be made in both
                        // places.
                        if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                        {
                            int i32YearCell;
                            string strCurrentYear = "";
                            m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";
                            m_strFooterText = m_RichTextBoxWPIFootNotes.Text;
                            m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;


                            if (m_TPComboBoxMonthForWPI.Text != "" && m_TPComboBoxSelectYearforWPI.Text != "")
                            {
                                string strCurrentFinancialYear = Convert.ToString(m_TPComboBoxSelectYearforWPI.Text);
                                m_strCurrentMonth = Convert.ToString(m_TPComboBoxMonthForWPI.Text);
                                string[] strYears = strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                // Same month rule as on the select-all path: for range 2022-23, a
                                // month at index 4 yields 2022 and one at index 0 yields 2023.
                                if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                                {
                                    i32YearCell = Convert.ToInt32(strYears[0]);
                                }
                                else
                                {
                                    i32YearCell = Convert.ToInt32(strYears[0]) + 1;
                                }
                                strCurrentYear = m_TPComboBoxMonthForWPI.Text + "-" + Convert.ToString(i32YearCell);
                                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                {
                                    m_dgvGridView.Columns["nIndexValue"].HeaderText = "*" + strCurrentYear;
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
                            // Hides the same twelve columns as the select-all path.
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

                            // As on the select-all path, the fifth table's first row gives the
                            // last update time. When any test fails, the title and Tag keep their
                            // earlier values.
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                if (m_objDataSet.Tables[4].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[4].Columns.Contains("nPostTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString() != "")
                                        {
                                            // A missing or empty timestamp leaves
                                            // m_strLastUpdateTime from an earlier call in place,
                                            // so the value shown can come from a previous binding.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                            if (this.IsTitleVisible)
                                            {
                                                this.Text = m_strReportTitle + "(" + this.m_TPComboBoxTypeforWPI.Text + ")" + "    LUT : " + m_strLastUpdateTime; ;
                                            }
                                            this.Tag = m_strReportTitle + "(" + this.m_TPComboBoxTypeforWPI.Text + ")" + "    LUT : " + m_strLastUpdateTime;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Yearly layout for the selective result: whichever of the five change
                            // columns the merged tables bring get *ChgYoY(%).
                            if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg"))
                            {
                                m_dgvGridView.Columns["OneYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                            }
                            if (m_dgvGridView.Columns.Contains("TwoYrBeforePerChg"))
                            {
                                m_dgvGridView.Columns["TwoYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                            }
                            if (m_dgvGridView.Columns.Contains("ThreeYrBeforePerChg"))
                            {
                                m_dgvGridView.Columns["ThreeYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                            }
                            if (m_dgvGridView.Columns.Contains("FourYrBeforePerChg"))
                            {
                                m_dgvGridView.Columns["FourYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                            }
                            if (m_dgvGridView.Columns.Contains("FiveYrBeforePerChg"))
                            {
                                m_dgvGridView.Columns["FiveYrBeforePerChg"].HeaderText = "*ChgYoY(%)";
                            }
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
                            
                           
                            m_RichTextBoxWPIFootNotes.Text = "* Provisional\n(#NR#) : Data Yet To Be Released.\nSource : Ministry of Commerce & Industry.";
                            m_strFooterText = m_RichTextBoxWPIFootNotes.Text;
                            m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;

                            // Example: range 2021-22 gives i32YearCell 2021 and i32Year 2022, so
                            // nIndexValue shows 2021-22 and the four earlier columns read 2020-21,
                            // 2019-20, 2018-19 and 2017-18.
                            if (m_strCurrentFinancialYear != "")
                            {
                              
                                // Split drops empty parts, so text such as 2021- still yields one
                                // part and the headers are built from it alone. Text whose first
                                // part has no number makes ToInt32 throw into the catch.
                                string[] strYears = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                int i32YearCell = Convert.ToInt32(strYears[0]);
                                
                                int i32Year = i32YearCell + 1;
                                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                                {
                                    m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strCurrentFinancialYear;
                                }
                                if (m_dgvGridView.Columns.Contains("1YrBeforeColumn"))
                                {
                                    m_dgvGridView.Columns["1YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 1) + "-" + Convert.ToString(i32Year - 1).Substring(2, 2);
                                }
                                if (m_dgvGridView.Columns.Contains("2YrBeforeColumn"))
                                {
                                    m_dgvGridView.Columns["2YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 2) + "-" + Convert.ToString(i32Year - 2).Substring(2, 2);
                                }
                                if (m_dgvGridView.Columns.Contains("3YrBeforeColumn"))
                                {
                                    m_dgvGridView.Columns["3YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 3) + "-" + Convert.ToString(i32Year - 3).Substring(2, 2);
                                }
                                if (m_dgvGridView.Columns.Contains("4YrBeforeColumn"))
                                {
                                    m_dgvGridView.Columns["4YrBeforeColumn"].HeaderText = Convert.ToString(i32YearCell - 4) + "-" + Convert.ToString(i32Year - 4).Substring(2, 2);
                                }
                            }
                            // Runs even when the year combo is empty, as on the select-all path.
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                            }

                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Every failure above ends here. The message is logged as a warning under this
                // form and method name, and the grid, label and headers stay as far as the steps
                // got.
                CErrorLog.WriteLog(m_strFormName, "BindDataGridView()", ex.Message, TickerPlant_Common.Enums.GENERATE_ERROR_LOG.WARNING);
            }
        }
        /// <summary>
        /// This method Gets Description
        /// </summary>
        /// <returns></returns>
        private string GetDescription()
        {
            // Builds the filter string from m_ArrayListCheck by putting ''~'' before each entry
            // and wrapping the whole in triple quotes. A single entry X gives '''''~''X''', and no
            // entries give an empty string.
            string strDescriptions = "";
            try
            {
                if (m_ArrayListCheck.Count != 0)
                {
                    for (int i = 0; i < m_ArrayListCheck.Count; i++)
                    {
                        // Entries are taken in list order, and Convert.ToString turns a null entry
                        // into an empty string, so it still adds a separator.
                        strDescriptions = strDescriptions + "''~''" + Convert.ToString(m_ArrayListCheck[i]);
                    }
                }
                // Wrapping is skipped for an empty list, which lets BindDataGridView test the
                // result against an empty string.
                if (strDescriptions != "")
                {
                    strDescriptions = "'''" + strDescriptions + "'''";
                }
            }
            catch (Exception ex)
            {
                // After the warning is logged, the string built so far is still returned.
                CErrorLog.WriteLog(m_strFormName, "GetDescription()", ex.Message, TickerPlant_Common.Enums.GENERATE_ERROR_LOG.WARNING);
            }
            return strDescriptions;
        }
        private void m_TPComboBoxDescr_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts; every other key is ignored here.
            if (e.KeyCode == Keys.Enter)
            {
                // Without an Apply button, Enter does nothing.
                if (m_BtnApply != null)
                {
                    // The combo box and the KeyEventArgs are passed on as sender and event args,
                    // so the Apply handler runs as if clicked but receives these objects rather
                    // than the button's.
                    m_BtnApply_Click(sender, e);
                }
            }
        }
        #endregion
    }
}
