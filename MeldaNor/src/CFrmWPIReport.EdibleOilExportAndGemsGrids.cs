/*
 * Fills the two grids of the form for the India oilmeal export and the gems and jewellery export
 * reports from m_objDataSet, which both methods read as five tables. Table 0 holds the month's
 * rows for m_dgvGridViewTDLI, table 1 the cumulative rows for m_dgvGridViewNSA, table 2 the
 * sMaxDate of the latest released data, table 3 the nPostTimeStamp used for the update time, and
 * table 4 the sFootNotes text. Each method sets the labels, window title and footnote, unbinds
 * both grids, and empties the cumulative table when the selected month lies past the latest
 * released date. It then binds and relabels the grid columns. The selected month and year are read
 * from m_strCurrentMonth and m_nCurrentYear, and labels ending in (#NR#) mark data not yet
 * released; any exception is logged rather than rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        // m_LabelSeasonallyAdjusted: declared in CFrmWPIReport.cs
        // m_dgvGridViewNSA: declared in CFrmWPIReport.cs
        // m_LabelNotSeasonallyAdjusted: declared in CFrmWPIReport.cs
        // m_RichTextBoxCPIFootNotes: declared in CFrmWPIReport.cs
        // m_LabelCPITopNotes: declared in CFrmWPIReport.cs
        // m_dgvGridViewTDLI: declared in CFrmWPIReport.cs
        // m_TPComboBoxMonth: declared in CFrmWPIReport.cs
        // m_objDataSet: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strLastUpdateTime: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_objArrayListMonthNames: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strReportTitle: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_nCurrentYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strAprToActMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strPreviousFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // TERMINAL_CHART_TITLE_PERCENT: declared in CFrmWPIReport.cs
        // TERMINAL_CHART_TITLE_MONTH: declared in CFrmWPIReport.cs
        // TERMINAL_COLUMN_SIAM_ITEM: declared in CFrmWPIReport.cs

        private void FillEdibleOilExportGridViews()
        {
            // nMonth and nYear come from sMaxDate, nYear1 is the calendar year of the selected
            // month, and nAsOfYear is the year shown in the value column header.
            string[] strArr;
            int nMonth = 0;
            int nYear = 0;
            int nYear1 = 0;
            int nAsOfYear = 0;
            int nIndex1 = 0;


            try
            {
                // The labels and the last-update time are reset first, so text from a previous
                // report does not remain when this data set has no timestamp.
                m_LabelSeasonallyAdjusted.Text = "";
                m_strLastUpdateTime = "";
                // The cumulative label is filled for every month except the one at index 3 of
                // m_objArrayListMonthNames, where it is left empty. m_strSplitter2HeaderText
                // always mirrors this label.
                if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                {
                    m_LabelNotSeasonallyAdjusted.Text = "India Export of Oilmeals (Extractions) cumulative in Apr-" + m_TPComboBoxMonth.Text + " (Qty in tonne)";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                else
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                if (m_objDataSet.Tables.Count > 0)
                {
                    // The top note and update time need all of tables 0 to 3, at least one row in
                    // table 0 or 1, and a non-empty timestamp in table 3's first row. An empty
                    // timestamp gives the top note without a date; the other cases leave the
                    // labels as set above.
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        // The top note shows the timestamp as day, short month
                                        // name and year. m_strLastUpdateTime keeps the full month
                                        // name plus hour and minute, with an IST suffix.
                                        m_LabelCPITopNotes.Text = "India: Export of Oilmeals (Extractions)in  " + m_TPComboBoxMonth.Text + " (Qty in tonne)                " + "Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        // The window title shows the update time only when
                                        // IsTitleVisible, while Tag always receives the same text.
                                        if (IsTitleVisible)
                                        {
                                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                        }
                                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                    }
                                    else
                                        m_LabelCPITopNotes.Text = "India: Export of Oilmeals (Extractions)in  " + m_TPComboBoxMonth.Text + " (Qty in tonne)";
                                }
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
                // Both grids are unbound before any rebinding below, so a grid whose table ends up
                // without rows stays empty. The month grid's change columns receive their shared
                // chart titles as headers.
                m_dgvGridViewTDLI.DataSource = null;
                DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                if (m_dgvGridViewTDLI.Columns.Contains("MoAgo"))
                {
                    m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "MoAgo";
                }
                if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewTDLI.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                }
                if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                {
                    m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                }
                m_dgvGridViewNSA.DataSource = null;
                // On the cumulative grid the month-ago and month-change columns are hidden.
                if (m_dgvGridViewNSA.Columns.Contains("MoAgo"))
                {
                    m_dgvGridViewNSA.Columns["MoAgo"].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                {
                    m_dgvGridViewNSA.Columns["%ChngM"].Visible = false;
                }
                DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
                // With more than four tables, the footnote box always starts with the not-released
                // marker line and the data source line. Table 4's first sFootNotes value is
                // appended when present and also kept in m_strEdibleOilExportFootNote. With four
                // tables or fewer the footnote is left as it was.
                if (m_objDataSet.Tables.Count > 4)
                {
                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                    {
                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource: The Solvent Extractors Association of India (SEA).\n" + Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                        m_strEdibleOilExportFootNote = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);

                    }
                    else
                    {
                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\nSource: The Solvent Extractors Association of India (SEA).\n";
                        m_strEdibleOilExportFootNote = "";
                    }
                }
                string strMaxDate;
                // The guard checks for more than 1 table. Tables[2] is read only when it exists and
                // has a row; otherwise nMonth and nYear stay 0 and no rows are cleared. sMaxDate is
                // expected in d-M-yyyy form, so strArr[1] is the month and strArr[2] the year; for
                // example "31-08-2024" gives nMonth 8 and nYear 2024. Any other shape throws, and
                // the catch logs it.
                if (m_objDataSet.Tables.Count > 1)
                {
                    strMaxDate = (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0) ? Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]) : "";
                    strArr = strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    nMonth = strArr.Length > 0 ? Convert.ToInt32(strArr[1]) : 0;
                    nYear = strArr.Length > 0 ? Convert.ToInt32(strArr[2]) : 0;

                    nYear1 = 0;
                    // Positions above 2 in m_objArrayListMonthNames use m_nCurrentYear, and
                    // positions 0 to 2 use the following year. With m_nCurrentYear 2015, position
                    // 1 gives nYear1 2016 and position 5 gives 2015.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        nYear1 = m_nCurrentYear;
                    }
                    else
                    {
                        nYear1 = m_nCurrentYear + 1;
                    }

                    // The cumulative table is emptied when the selected month lies beyond the
                    // latest released month. With nMonth 8 and nYear 2024, a selection at position
                    // 8 with nYear1 2024 passes 8 > 7 and 2024 >= 2024, so table 1 is cleared.
                    // Position 7 in the same year fails both tests and keeps its rows. An empty
                    // sMaxDate leaves nYear 0, so nothing is cleared.
                    if (nYear > 0 && ((m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > (nMonth - 1) && nYear1 >= nYear) || (nYear1 > nYear)))
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            m_objDataSet.Tables[1].Rows.Clear();
                        }
                    }
                    // An empty month table replaces the top note with the not-released form,
                    // overwriting any timestamped text set above.
                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        m_LabelCPITopNotes.Text = "India: Export of Oilmeals (Extractions)in  " + m_TPComboBoxMonth.Text + " (Qty in tonne) - (#NR#)";
                    }
                    // An empty cumulative table, including one just cleared above, appends (#NR#)
                    // to the cumulative label, except when the month is the literal "Apr".
                    if (m_objDataSet.Tables[1].Rows.Count == 0 && m_strCurrentMonth != "Apr")
                    {
                        m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                        m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                    }
                    // The grids are bound only if either table has rows. CreateChartKeyForINCPI is
                    // called with the table index before each grid is bound, and zeros are blanked
                    // after binding.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        CreateChartKeyForINCPI(0);
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                        EdibleOilImportExportSetZeroToBlank(m_dgvGridViewTDLI);
                        // For the month at index 3 the cumulative grid stays unbound and any
                        // remaining column headers are blanked.
                        if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                CreateChartKeyForINCPI(1);
                                m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                                EdibleOilImportExportSetZeroToBlank(m_dgvGridViewNSA);
                            }
                        }
                        else
                        {
                            for (nIndex1 = 0; nIndex1 < m_dgvGridViewNSA.Columns.Count; nIndex1++)
                            {
                                m_dgvGridViewNSA.Columns[nIndex1].HeaderText = "";
                            }
                        }
                    }
                    // When the month grid has a fifth row, its month-change and percent-change
                    // cells are blanked; on the cumulative grid only the percent-change cell is.
                    if (m_dgvGridViewTDLI.Rows.Count > 4)
                    {
                        if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                            m_dgvGridViewTDLI.Rows[4].Cells["%ChngM"].Value = DBNull.Value;
                        if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                            m_dgvGridViewTDLI.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                    }
                    if (m_dgvGridViewNSA.Rows.Count > 4)
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("nPercentChange"))
                            m_dgvGridViewNSA.Rows[4].Cells["nPercentChange"].Value = DBNull.Value;
                    }
                    nAsOfYear = 0;
                    // The value column header names the selected month and its calendar year,
                    // derived as for nYear1. With m_nCurrentYear 2015, a month at position 1 gives
                    // a header ending in "-2016" and one at position 5 a header ending in "-2015".
                    if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                    {
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                        }
                        else
                        {
                            nAsOfYear = m_nCurrentYear + 1;
                            m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + nAsOfYear.ToString();
                        }
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                    {
                        m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = "Commodities";
                    }
                    // The cumulative grid's value column and year-ago column are headed with
                    // m_strAprToActMonth followed by m_strCurrentFinancialYear or
                    // m_strPreviousFinancialYear in parentheses. Its description and percent
                    // columns are renamed as well.
                    if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                    {
                        if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewNSA.Columns["sDescription"].HeaderText = "Commodities";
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
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "FillEdibleOilExportGridViews()", objEx.Message, EN_ERROR_LOG_LEVEL.LEVEL_3);
            }
        }
        /// <summary>
        /// Uses the same table layout and steps as the oilmeal fill, but takes the update time from
        /// table 3 whenever there are more than three tables. It does nothing beyond the label
        /// reset when there are three or fewer, and it blanks no fifth-row cells.
        /// </summary>
        private void FillIndiaExportGemsAndJewelleryGridViews()
        {
            string[] strArr;
            int nMonth = 0;
            int nYear = 0;
            int nYear1 = 0;
            int nAsOfYear = 0;
            int nIndex1 = 0;
            try
            {
                // The same reset as in the oilmeal fill clears stale label text and the update
                // time before the tables are read.
                m_LabelSeasonallyAdjusted.Text = "";
                m_strLastUpdateTime = "";

                // As in the oilmeal fill, the cumulative label is filled for every month except
                // the one at index 3, and the splitter header mirrors it.
                if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                {
                    m_LabelNotSeasonallyAdjusted.Text = "India Exports of Gems and Jewellery cumulative in Apr-" + m_TPComboBoxMonth.Text + " (figures in USD million) ";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                else
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                // Everything after this check needs at least four tables. With fewer tables the
                // labels keep the values set above and the grids keep their earlier binding.
                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                        {
                            if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                            {
                                // m_strLastUpdateTime is set even when tables 0 and 1 have no
                                // rows. The top note below embeds this already formatted text, so
                                // it shows the full month name and time.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                if (IsTitleVisible)
                                {
                                    this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                                this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables.Count > 3)
                        {
                            // With rows in table 0 or 1 and a non-empty timestamp, the top note
                            // carries the update time. With an empty timestamp, both the top note
                            // and the cumulative label are marked (#NR#).
                            if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[3].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[3].Columns.Contains("nPostTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[3].Rows[0]["nPostTimeStamp"].ToString() != "")
                                        {
                                            m_LabelCPITopNotes.Text = "India Exports of Gems and Jewellery in " + m_TPComboBoxMonth.Text + " (Figures in USD million)                " + "Updated On : " + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            m_LabelCPITopNotes.Text = "India Exports of Gems and Jewellery in " + m_TPComboBoxMonth.Text + " (Figures in USD million) - (#NR#)";
                                            m_LabelNotSeasonallyAdjusted.Text = "India Exports of Gems and Jewellery cumulative in Apr-" + m_TPComboBoxMonth.Text + " (figures in USD million) - (#NR#) ";
                                            m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                                        }

                                    }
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
                    // The grid reset matches the oilmeal fill: change headers are set on the month
                    // grid, and the month-ago columns are hidden on the cumulative grid.
                    m_dgvGridViewTDLI.DataSource = null;
                    DisableKeysAndSymbolsColumns(m_dgvGridViewTDLI);
                    if (m_dgvGridViewTDLI.Columns.Contains("MoAgo"))
                    {
                        m_dgvGridViewTDLI.Columns["MoAgo"].HeaderText = "MoAgo";
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("%ChngM"))
                    {
                        m_dgvGridViewTDLI.Columns["%ChngM"].HeaderText = TERMINAL_CHART_TITLE_MONTH;
                    }
                    if (m_dgvGridViewTDLI.Columns.Contains("nPercentChange"))
                    {
                        m_dgvGridViewTDLI.Columns["nPercentChange"].HeaderText = TERMINAL_CHART_TITLE_PERCENT;
                    }
                    m_dgvGridViewNSA.DataSource = null;
                    if (m_dgvGridViewNSA.Columns.Contains("MoAgo"))
                    {
                        m_dgvGridViewNSA.Columns["MoAgo"].Visible = false;
                    }
                    if (m_dgvGridViewNSA.Columns.Contains("%ChngM"))
                    {
                        m_dgvGridViewNSA.Columns["%ChngM"].Visible = false;
                    }
                    DisableKeysAndSymbolsColumns(m_dgvGridViewNSA);
                    
                    // Unlike the oilmeal fill, no source line is added. The footnote is table 4's
                    // first sFootNotes value when tables 3 and 4 both have rows, empty text when
                    // table 4 is empty, and only the not-released line when table 3 has no rows.
                    // Each result is also kept in m_strIndiaExportGemsAndJewelleryFootNote.
                    if (m_objDataSet.Tables.Count > 4)
                    {
                        if (m_objDataSet.Tables[3].Rows.Count > 0 && Convert.ToString(m_objDataSet.Tables[3].Rows[0]["nMsgTimeStamp"]) != null)
                        {
                            if (m_objDataSet.Tables[4].Rows.Count > 0)
                            {
                                m_RichTextBoxCPIFootNotes.Text = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                                m_strIndiaExportGemsAndJewelleryFootNote = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sFootNotes"]);
                            }
                            else
                            {
                                m_RichTextBoxCPIFootNotes.Text = "";
                                m_strIndiaExportGemsAndJewelleryFootNote = m_RichTextBoxCPIFootNotes.Text;
                            }
                        }
                        else
                        {
                            m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.\n";
                            m_strIndiaExportGemsAndJewelleryFootNote = m_RichTextBoxCPIFootNotes.Text;
                        }
                    }
                    string strMaxDate;
                    // As in the oilmeal fill, Tables[2] is read only when it has a row; otherwise
                    // nMonth and nYear stay 0 and no rows are cleared. The outer block already
                    // ensures at least 4 tables.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        strMaxDate = m_objDataSet.Tables[2].Rows.Count > 0 ? Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]) : "";
                        strArr = strMaxDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        nMonth = strArr.Length > 0 ? Convert.ToInt32(strArr[1]) : 0;
                        nYear = strArr.Length > 0 ? Convert.ToInt32(strArr[2]) : 0;

                        // nYear1 is derived exactly as in the oilmeal fill: positions above 2 keep
                        // m_nCurrentYear, and earlier positions use the next year.
                        nYear1 = 0;
                        if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                        {
                            nYear1 = m_nCurrentYear;
                        }
                        else
                        {
                            nYear1 = m_nCurrentYear + 1;
                        }

                        // The clearing rule matches the oilmeal fill: table 1 is emptied once the
                        // selected month's position and calendar year lie past nMonth and nYear
                        // taken from sMaxDate.
                        if (nYear > 0 && ((m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > (nMonth - 1) && nYear1 >= nYear) || (nYear1 > nYear)))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[1].Rows.Clear();
                            }
                        }
                        if (m_objDataSet.Tables[0].Rows.Count == 0)
                        {
                            // This label says USD million, like the other labels on this
                            // screen.
                            m_LabelCPITopNotes.Text = "India: Export of Gems and Jewellery  " + m_TPComboBoxMonth.Text + " (Figures in USD million) - (#NR#)";
                        }
                        // The Contains check keeps (#NR#) from being appended a second time when
                        // the timestamp branch above has already marked the label.
                        if (m_objDataSet.Tables[1].Rows.Count == 0 && m_strCurrentMonth != "Apr" && !m_LabelNotSeasonallyAdjusted.Text.Contains("#NR#"))
                        {
                            m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + " - (#NR#)";
                            m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                        }
                        // Binding follows the oilmeal fill: a chart key is created per table index
                        // before each grid is bound, zeros are blanked afterwards, and the month
                        // at index 3 leaves the cumulative grid unbound with blank headers.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            CreateChartKeyForINCPI(0);
                            m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];
                            EdibleOilImportExportSetZeroToBlank(m_dgvGridViewTDLI);
                            if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    CreateChartKeyForINCPI(1);
                                    m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                                    EdibleOilImportExportSetZeroToBlank(m_dgvGridViewNSA);
                                }
                            }
                            else
                            {
                                for (nIndex1 = 0; nIndex1 < m_dgvGridViewNSA.Columns.Count; nIndex1++)
                                {
                                    m_dgvGridViewNSA.Columns[nIndex1].HeaderText = "";
                                }
                            }
                        }
                        // The value column header is the selected month plus its calendar year,
                        // computed as for nYear1. With m_nCurrentYear 2015 and position 0 the
                        // header ends in "-2016".
                        nAsOfYear = 0;
                        if (m_dgvGridViewTDLI.Columns.Contains("nIndexValue"))
                        {
                            if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                            {
                                m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString();
                            }
                            else
                            {
                                nAsOfYear = m_nCurrentYear + 1;
                                m_dgvGridViewTDLI.Columns["nIndexValue"].HeaderText = m_strCurrentMonth + "-" + nAsOfYear.ToString();
                            }
                        }
                        // The description columns on both grids take TERMINAL_COLUMN_SIAM_ITEM as
                        // their header, where the oilmeal fill uses "Commodities".
                        if (m_dgvGridViewTDLI.Columns.Contains("sDescription"))
                        {
                            m_dgvGridViewTDLI.Columns["sDescription"].HeaderText = TERMINAL_COLUMN_SIAM_ITEM;
                        }
                        // The cumulative headers use the same m_strAprToActMonth and
                        // financial-year labels as the oilmeal fill, and they are set only for
                        // months other than the one at index 3.
                        if (m_strCurrentMonth != Convert.ToString(m_objArrayListMonthNames[3]))
                        {
                            if (m_dgvGridViewNSA.Columns.Contains("sDescription"))
                            {
                                m_dgvGridViewNSA.Columns["sDescription"].HeaderText = TERMINAL_COLUMN_SIAM_ITEM;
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
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIndiaExportGemsAndJewelleryGridViews()", objEx.Message, EN_ERROR_LOG_LEVEL.LEVEL_3);
            }
        }

    }
}
