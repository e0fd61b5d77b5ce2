/*
 * Builds and fills the grids for three RBI weekly sub-reports on the WPI report form. The
 * column-profile methods rebuild a grid's columns from a CUIColumnInfo. Each column's name and
 * caption are decoded from ASCII bytes, and each column is bound to the data column of the same
 * name. The fill methods expect those columns to exist: they caption them, bind table 0 of
 * m_objDataSet, and read table 1 for dates and table 2 for footnotes. They share form state: the
 * footnote and footer strings, the top-notes label, the last-update text, and the window title and
 * Tag. Every method logs exceptions through CErrorLog and returns without rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    /// <summary>
    /// This class is to display the WPIReport. 
    /// </summary>
    public partial class CFrmWPIReport : frmUIBase
    {
        #region private Methods Implementation
        /// <summary>
        /// This function changes the column Profile for all RBI sub reports.
        /// </summary>
        /// <param name="f_objColumnInfo">Column Information</param>
        private void UpdateColumnProfileForAllRBISubReports(CUIColumnInfo f_objColumnInfo, string f_strReportType)
        {
            // Rebuilds m_dgvGridView's columns from the column info so the fill methods below can
            // caption them and bind a DataTable to them.
            try
            {
                // Every existing column is removed first, so the new profile replaces the previous
                // report's columns instead of adding to them.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a DataTable later shows only the columns built
                // here, matched through DataPropertyName; other columns in the table do not appear
                // in the grid.
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, and a
                // count of zero leaves the grid with no columns. If the count exceeds the array
                // length, the out-of-range exception is caught below and the columns added so far
                // remain.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The decoded m_btName is both the grid column's Name and its
                    // DataPropertyName, so it must equal the column name in the bound DataTable.
                    // The decoded m_btDisplayName becomes the header caption. Each following line
                    // looks the column up again by the same decoded string.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                              Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                    // Width is taken directly from m_nWidth in the attribute entry.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    // The same alignment is applied to the cells and to the header cell, so
                    // captions line up with their values.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Sorting is switched off for each column, so clicking a header does not
                    // reorder the rows.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode =
                        DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (System.Exception Ex)
            {
                // The error is only logged and the method returns normally, so a caller cannot
                // tell a partial column set from a complete one.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileForAllRBISubReports()", Ex.Message, (short)ALERT_TYPE.MSG_ERROR);
            }
        }

        /// <summary>
        /// This function updates the column profile for the ECB Report of RBI.
        /// </summary>
        /// <param name="f_objColumnInfo">Column Information</param>
        /// <param name="f_strGridViewName">Name of the grid view to update</param>
        private void UpdateColumnProfileForRBIECBReport(CUIColumnInfo f_objColumnInfo, string f_strGridViewName)
        {
            // Rebuilds the columns of one of the two ECB grids, chosen by name, using the same
            // per-column steps as UpdateColumnProfileForAllRBISubReports.
            try
            {
                // The target grid is chosen by comparing the given name with each grid's Name
                // property. A name that matches neither grid changes nothing. The two checks are
                // separate ifs, not else-if.
                if (f_strGridViewName == m_dgvGridViewTDLI.Name)
                {
                    // The TDLI grid is cleared and its auto-generation turned off before the
                    // columns are added. Each column gets a name-based DataPropertyName, a width,
                    // cell and header alignment, and no sorting.
                    m_dgvGridViewTDLI.Columns.Clear();
                    m_dgvGridViewTDLI.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvGridViewTDLI.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                                  Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                            Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width =
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment =
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment =
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode =
                            DataGridViewColumnSortMode.NotSortable;
                    }
                }

                // The NSA grid is built with the identical steps from the same column info.
                if (f_strGridViewName == m_dgvGridViewNSA.Name)
                {
                    m_dgvGridViewNSA.Columns.Clear();
                    m_dgvGridViewNSA.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                                  Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                            Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width =
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment =
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment =
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode =
                            DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileForRBIECBReport()", Ex.Message, (short)ALERT_TYPE.MSG_ERROR);
            }
        }

        /// <summary>
        /// Function to Fill RBI IFXR In Grid View.
        /// </summary>
        private void FillRBIIFXRReportGridView()
        {
            // Shows the foreign exchange reserves sub-report. Defaults are set first, then rows
            // come from table 0, dates from table 1 and footnotes from table 2. Each stage is
            // skipped when its table is missing or empty.
            try
            {
                // Footnotes start from the fixed two-line text, so a previous report's footnote
                // does not stay on screen when table 2 supplies none.
                m_strFootNotesForRBISubReports = "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                m_RichTextBoxWPIFootNotes.Text = m_strFootNotesForRBISubReports;

                // m_strFooterText is kept equal to the footnote text, and both are reassigned
                // together if table 2 supplies a footnote.
                m_strFooterText = m_strFootNotesForRBISubReports;


                // These captions are defaults that table 1 may override below. Each named column
                // must already exist from the column profile. The string indexer returns null for
                // a missing name, and the resulting exception ends the method in the catch,
                // skipping binding and dates.
                m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                m_dgvGridView.Columns["nIndexValue"].HeaderText = "FrequencyValue";
                m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgOverEnd-Mar";
                m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgOverEnd-Dec";
                m_dgvGridView.Columns["nPercentChange"].HeaderText = "ChgWoW";
                // The (#NR#) marker stays in the label text only until a post timestamp is found
                // in table 1.
                m_LabelWPITopNotes.Text = "India's Foreign Exchange Reserves (in US$ million)" + " - " + "(#NR#)";

                // Tables are read by position: 0 holds the grid rows, 1 the timestamps in its
                // first row, 2 the footnotes in its first row. An empty DataSet leaves only the
                // default captions and footnotes.
                if (m_objDataSet.Tables.Count != 0)
                {
                    // An empty row table leaves the grid's previous data source in place, while
                    // dates and footnotes are still read.
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        CreateChartKeyForRBI();
                        // Clearing DataSource first makes the grid rebind even when the same
                        // DataTable instance is assigned again. With auto-generation off, table
                        // columns map onto the profile's grid columns through DataPropertyName.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // Key, SymbolForChart and xShowChart are hidden only when present, because
                        // the column profile decides whether they exist.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("xShowChart"))
                        {
                            m_dgvGridView.Columns["xShowChart"].Visible = false;
                        }
                        SetZeroToBlank(m_dgvGridView);
                    }

                    // Table 1 is optional, and only its first row is consulted.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            // The post timestamp drives the Reported On date and the last-update
                            // text. For example, 05-Jan-2024 14:30 gives "Reported On
                            // :05-Jan-2024" in the label and "05-January-2024 14:30 IST" as the
                            // LUT.
                            if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != string.Empty)
                                {
                                    m_LabelWPITopNotes.Text = "India's Foreign Exchange Reserves (in US$ million)" +
                                        "                        " + "Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                    m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).
                                         ToString("dd-MMMM-yyyy HH:mm")).ToString() + " IST";
                                    // The window caption changes only when the title is visible,
                                    // but Tag always receives the same text.
                                    if (IsTitleVisible)
                                    {
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                            }

                            // nMsgTimeStamp is read without a Columns.Contains check, so a table 1
                            // lacking it throws here. The catch logs the error, and the footnotes
                            // from table 2 are then not applied.
                            if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != string.Empty)
                            {
                                // The from-date box receives the message date in compact form,
                                // e.g. 15Jan2024.
                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                // The message month, and March and December of the message year,
                                // are each written as a month/year string and converted back to a
                                // date. This makes the comparisons below month-by-month within the
                                // message year.
                                string strDateToCheck = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("M/yyyy");
                                string strDateToCheckWithMinYear = "3/" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy");
                                string strDateToCheckWithMaxYear = "12/" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy");
                                // Strictly after March selects the current year's March, otherwise
                                // the previous year's. A message dated 15-Apr-2024 gives
                                // ChgOverEnd-Mar2024, while 10-Mar-2024 or 15-Jan-2024 gives
                                // ChgOverEnd-Mar2023.
                                if (Convert.ToDateTime(strDateToCheck) > Convert.ToDateTime(strDateToCheckWithMinYear))
                                {
                                    m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgOverEnd-Mar" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy"));
                                }
                                else
                                {
                                    m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgOverEnd-Mar" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1);
                                }

                                // The same test is made against December of the message year; a
                                // message dated 15-Jan-2024 gives ChgOverEnd-Dec2023.
                                if (Convert.ToDateTime(strDateToCheck) > Convert.ToDateTime(strDateToCheckWithMaxYear))
                                {
                                    m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgOverEnd-Dec" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy"));
                                }
                                else
                                {
                                    m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgOverEnd-Dec" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1);
                                }

                                // The value column is captioned with the message date itself, e.g.
                                // 15-Jan-24.
                                m_dgvGridView.Columns["nIndexValue"].HeaderText = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yy");
                            }
                        }
                    }

                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count != 0)
                        {
                            // A non-empty sFootNotes in table 2's first row is placed ahead of the
                            // two fixed lines.
                            if (m_objDataSet.Tables[2].Columns.Contains("sFootNotes"))
                            {
                                if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != string.Empty)
                                {
                                    m_strFootNotesForRBISubReports = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]) + "\n" + "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                                    // new char[1] is an array holding one '\0'. The first Trim
                                    // strips leading and trailing null characters, and the second
                                    // strips whitespace.
                                    m_strFootNotesForRBISubReports = m_strFootNotesForRBISubReports.Trim(new char[1]).Trim();

                                    m_strFooterText = m_strFootNotesForRBISubReports;

                                    // SetFootnotesAndSource is called only on this path; otherwise
                                    // the default text written to the rich text box at the top
                                    // remains.
                                    SetFootnotesAndSource();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRBIIFXRReportGridView()", Ex.Message, (short)ALERT_TYPE.MSG_ERROR);
            }
        }

        /// <summary>
        /// Function to Fill RBI ISCBC In Grid View.
        /// </summary>
        private void FillRBIISCBCReportGridView()
        {
            // Shows the scheduled commercial banks sub-report. It follows the reserves report's
            // flow, but the dated caption names a financial year and goes on nYearAgoValue.
            try
            {
                m_strFootNotesForRBISubReports = "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                m_RichTextBoxWPIFootNotes.Text = m_strFootNotesForRBISubReports;

                m_strFooterText = m_strFootNotesForRBISubReports;


                // This report relabels nYearAgoNetChange rather than nPercentChange, so that
                // column must be in the grid's profile or the method stops in the catch.
                m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                m_dgvGridView.Columns["nIndexValue"].HeaderText = "FrequencyValue";
                m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgOverFortnight";
                m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgFY";
                m_dgvGridView.Columns["nYearAgoNetChange"].HeaderText = "ChgYoY";
                m_LabelWPITopNotes.Text = "India's Scheduled Commercial Banks Credit, Deposits And Investments (in billion rupees)" + " - " + "(#NR#)";

                // Table positions and the binding steps match FillRBIIFXRReportGridView.
                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        CreateChartKeyForRBI();
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("xShowChart"))
                        {
                            m_dgvGridView.Columns["xShowChart"].Visible = false;
                        }
                        SetZeroToBlank(m_dgvGridView);
                    }

                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            // Here both timestamps are guarded by Columns.Contains. The message
                            // date is handled before the post date, so a failure on the message
                            // date skips the title update.
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != string.Empty)
                                {
                                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                    string strDateToCheck = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("M/yyyy");
                                    string strDateToCheckWithMinYear = "3/" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy");
                                    // Months after March label the financial year that starts in
                                    // the message year; other months label the one that ends in
                                    // it. 15-Jun-2024 gives ChgFY2024-25, and 15-Feb-2024 gives
                                    // ChgFY2023-24.
                                    if (Convert.ToDateTime(strDateToCheck) > Convert.ToDateTime(strDateToCheckWithMinYear))
                                    {
                                        // The end year is the two-digit yy plus one. This test
                                        // catches the wrap from 99, so a message in Jun-2099 gives
                                        // ChgFY2099-00 instead of ChgFY2099-100.
                                        if (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1 != 100)
                                        {
                                            m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).
                                                ToString("yyyy")) + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1);
                                        }
                                        else
                                        {
                                            m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-00";
                                        }
                                    }
                                    else
                                    {
                                        m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgFY" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).
                                               ToString("yyyy")) - 1) + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")));
                                    }

                                    // The value column is captioned with the message date followed
                                    // by '#', e.g. 14-Jun-24#.
                                    m_dgvGridView.Columns["nIndexValue"].HeaderText = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yy") + "#";
                                }
                            }

                            // The post timestamp sets the Reported On label, the LUT text, the
                            // window caption and Tag as in the reserves report.
                            if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != string.Empty)
                                {
                                    m_LabelWPITopNotes.Text = "India's Scheduled Commercial Banks Credit, Deposits And Investments (in billion rupees)" +
                                        "                        " + "Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                    m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm")).ToString() + " IST";
                                    if (IsTitleVisible)
                                    {
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }

                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count != 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("sFootNotes"))
                            {
                                if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != string.Empty)
                                {
                                    // Footnote assembly, null and whitespace trimming, and the
                                    // call to SetFootnotesAndSource match the reserves report.
                                    m_strFootNotesForRBISubReports = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]) + "\n" + "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                                    m_strFootNotesForRBISubReports = m_strFootNotesForRBISubReports.Trim(new char[1]).Trim();

                                    m_strFooterText = m_strFootNotesForRBISubReports;

                                    SetFootnotesAndSource();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRBIISCBCReportGridView()", Ex.Message, (short)ALERT_TYPE.MSG_ERROR);
            }
        }

        /// <summary>
        /// Function to Fill RBI IRMCS In Grid View.
        /// </summary>
        private void FillRBIIRMCSReportGridView()
        {
            // Shows the reserve money sub-report. It follows the banks report's flow, with the
            // financial-year caption applied to nFrequencyBasedValue and its percent column.
            try
            {
                m_strFootNotesForRBISubReports = "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                m_RichTextBoxWPIFootNotes.Text = m_strFootNotesForRBISubReports;

                m_strFooterText = m_strFootNotesForRBISubReports;


                // Eight columns are relabelled here, two of them from TERMINAL_CHART_TITLE_WEEK
                // and TERMINAL_CHART_TITLE_PERCENT. All eight must exist in the grid's profile, or
                // the missing-column exception ends the method before any binding.
                m_dgvGridView.Columns["sDescription"].HeaderText = "Item";
                m_dgvGridView.Columns["nNetChange"].HeaderText = "ChgWoW";
                m_dgvGridView.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_WEEK;
                m_dgvGridView.Columns["nIndexValue"].HeaderText = "FrequencyValue";
                m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY";
                m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY(%)";
                m_dgvGridView.Columns["nYearAgoValue"].HeaderText = "ChgYoY";
                m_dgvGridView.Columns["nYearAgoPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                m_LabelWPITopNotes.Text = "India's Reserve Money : Components and Sources (in rupees billion)" + " - " + "(#NR#)";

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        CreateChartKeyForRBI();
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("xShowChart"))
                        {
                            m_dgvGridView.Columns["xShowChart"].Visible = false;
                        }
                        SetZeroToBlank(m_dgvGridView);
                    }

                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            // As in the banks report, both timestamps are checked for presence and
                            // the message date is processed first.
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != string.Empty)
                                {
                                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                    string strDateToCheck = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("M/yyyy");
                                    string strDateToCheckWithMinYear = "3/" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy");
                                    // The same financial-year rule as the banks report is written
                                    // to both the change column and the percent-change column.
                                    // 15-Jun-2024 gives ChgFY2024-25 and ChgFY2024-25(%);
                                    // 15-Feb-2024 gives ChgFY2023-24 and ChgFY2023-24(%).
                                    if (Convert.ToDateTime(strDateToCheck) > Convert.ToDateTime(strDateToCheckWithMinYear))
                                    {
                                        // The wrap from 99 is handled as before; a message in
                                        // Jun-2099 gives ChgFY2099-00 and ChgFY2099-00(%).
                                        if (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1 != 100)
                                        {
                                            m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).
                                                ToString("yyyy")) + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1);
                                            m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).
                                                ToString("yyyy")) + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")) + 1) + "(%)";
                                        }
                                        else
                                        {
                                            m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-00";
                                            m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) + "-00(%)";
                                        }
                                    }
                                    else
                                    {
                                        m_dgvGridView.Columns["nFrequencyBasedValue"].HeaderText = "ChgFY" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1)
                                            + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy")));

                                        m_dgvGridView.Columns["nFrequencyBasedPercentChange"].HeaderText = "ChgFY" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yyyy")) - 1)
                                            + "-" + (Convert.ToInt32(Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("yy"))) + "(%)";
                                    }

                                    // The value column shows the message date with a trailing '#',
                                    // e.g. 14-Jun-24#.
                                    m_dgvGridView.Columns["nIndexValue"].HeaderText = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yy") + "#";
                                }
                            }

                            // The post timestamp replaces the (#NR#) marker in the label and sets
                            // the LUT text used for the caption and Tag.
                            if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != string.Empty)
                                {
                                    m_LabelWPITopNotes.Text = "India's Reserve Money : Components and Sources (in rupees billion)" +
                                        "                        " + "Reported On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMM-yyyy");
                                    m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"]).ToString("dd-MMMM-yyyy HH:mm")).ToString() + " IST";
                                    if (IsTitleVisible)
                                    {
                                        this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                            }
                        }
                    }

                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count != 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("sFootNotes"))
                            {
                                if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != string.Empty)
                                {
                                    // The footnote from table 2 leads, followed by the fixed
                                    // lines. The text is trimmed of null characters and whitespace
                                    // before it is shown.
                                    m_strFootNotesForRBISubReports = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]) + "\n" + "(#NR#) : Data Yet To Be Released" + "\n" + "Source : RBI Weekly Statistical Supplement";
                                    m_strFootNotesForRBISubReports = m_strFootNotesForRBISubReports.Trim(new char[1]).Trim();

                                    m_strFooterText = m_strFootNotesForRBISubReports;

                                    SetFootnotesAndSource();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillRBIIRMCSReportGridView()", Ex.Message, (short)ALERT_TYPE.MSG_ERROR);
            }
        }
        #endregion
    }
}
