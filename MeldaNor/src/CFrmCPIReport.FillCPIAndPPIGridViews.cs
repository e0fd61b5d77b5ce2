/*
 * Fills the economic-indicator report form from m_objDataSet, handles its window menu toggles and
 * builds its data request. FillCPIandPPIGridViews reads m_strReportTitle and the mode combo boxes
 * to set the top note, column profile, year list, release flag, panel layout and footnotes. It
 * then binds both grids, stamps the last-update time and sets the index-value column header. Table
 * 0 holds the grid rows, table 1 the date range and some timestamps, table 2 release, post and
 * message timestamps, and table 3 the US-GDP footnote. The title menu handler restores the caption
 * from Tag, which FillCPIandPPIGridViews writes. FormAndProcessRequest packs the filter criteria
 * into a single-row request and passes it to ProcessWebRequest.
 */
#region namespaces
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using TickerPlant_UI;
using TickerPlant_Common;
#endregion namespaces

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        //Fill Data
        private void FillCPIandPPIGridViews()
        {
            // Any exception in this block is logged by the catch below, and every step after the
            // failing one is skipped, so labels, panels and grids can be left partly updated.
            try
            {
                m_strIndexValueHeaderText = "";
                if (m_strReportTitle == "US-CPI")
                {
                    m_strIndexValueHeaderText = m_strCurrentMonth+m_strCurrentFinancialYear;
                }
                m_strIndexValueHeaderText = "*" + m_strCurrentMonth + m_strCurrentFinancialYear;

                // These notes are plain base texts; the timestamp checks further down may replace
                // them with the same text plus an "Updated On" date. US-GDP gets no base note
                // here, so its label keeps its earlier text unless a post timestamp sets it.
                if (m_strReportTitle == "US-CPI")
                {
                    m_LabelCPITopNotes.Text = "US Consumer Price Index (Base : 1982-84 = 100)";
                }
                else if (m_strReportTitle == "US-PPI")
                {
                    m_LabelCPITopNotes.Text = "US Producer Price Index (Base : 1982 = 100)";
                }
                else if (m_strReportTitle == "CA-CPI")
                {
                    m_LabelCPITopNotes.Text = "Canada Consumer Price Index (Base : 2002 = 100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }
                else if (m_strReportTitle == "JAPAN-CPI")
                {
                    m_LabelCPITopNotes.Text = "Japan Consumer Price Index (Base : 2015 = 100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }
                else if (m_strReportTitle == "UK-CPI")
                {
                    m_LabelCPITopNotes.Text = "UK Consumer Price Index (Base : 2005 = 100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }

                else if (m_strReportTitle == "ITALY-CPI")
                {
                    m_LabelCPITopNotes.Text = "Italy Consumer Price Index (Base : 2010 = 100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }
                else if (m_strReportTitle == "FRANCE-CPI")
                {
                    m_LabelCPITopNotes.Text = "France Consumer Price Index (Base : 2015 = 100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }
                else if (m_strReportTitle == "GERMANY-CPI")
                {
                    m_LabelCPITopNotes.Text = "Germany Consumer Price Index (Base : 2010=100)";
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }
                else if (m_strReportTitle == "US-GDP")
                {
                    m_strIndexValueHeaderText = m_strCurrentMonth + m_strCurrentFinancialYear;
                }

                // These locals are assigned only inside the yearly branch and are not read outside
                // it.
                int nYearFrom;
                int nYearTo;
                string[] strMaxDate;
                string[] strFirstDate;
                string strMaxDateOp;
                string strFirstDateOp;

                // Only the table count is checked here; later steps index tables 1, 2 and 3
                // directly, so a missing table raises an exception that the catch logs.
                if (m_objDataSet.Tables.Count > 0)
                {
                    // Yearly mode holds when the month/year combo shows "Yearly", or when the GDP
                    // combo shows "Yearly" and the title is not US-CPI, US-PPI or US-FedRate. For
                    // example, title US-CPI with month/year "Monthly" and GDP "Yearly" does not
                    // enter this block.
                    if (m_TPComboBoxReportMY.Text == "Yearly" ||
                        (m_TPComboBoxReportGDP.Text == "Yearly" && m_strReportTitle != "US-CPI" && m_strReportTitle != "US-PPI" && m_strReportTitle != "US-FedRate"))
                    {
                        // Each branch reads a column profile into the shared
                        // m_objColumnInfoMultiCAYrly object and then applies it to the grid under
                        // the same title. The reference must be filled before
                        // UpdateColumnProfileInGridView uses it.
                        if (m_strReportTitle == "CA-CPI")
                        {
                            ReadECOINDUISettings("CA-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "CA-CPI");
                        }
                        // CA-CPI is tested with a separate if, so a CA-CPI title also runs through
                        // this chain; none of its branches match CA-CPI, so no second profile is
                        // applied.
                        if (m_strReportTitle == "JAPAN-CPI")
                        {
                            ReadECOINDUISettings("JAPAN-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "JAPAN-CPI");
                        }
                        else if (m_strReportTitle == "UK-CPI")
                        {
                            ReadECOINDUISettings("UK-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "UK-CPI");
                        }
                        else if (m_strReportTitle == "FRANCE-CPI")
                        {
                            ReadECOINDUISettings("FRANCE-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "FRANCE-CPI");
                        }
                        else if (m_strReportTitle == "GERMANY-CPI")
                        {
                            ReadECOINDUISettings("GERMANY-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "GERMANY-CPI");
                        }
                        else if (m_strReportTitle == "ITALY-CPI")
                        {
                            ReadECOINDUISettings("ITALY-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                            UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "ITALY-CPI");
                        }
                        else if (m_TPComboBoxReportGDP.Text != "Monthly")
                        {
                            if (m_strReportTitle == "US-GDP")
                            {
                                ReadECOINDUISettings("US-GDP", "Multi", ref m_objColumnInfoMultiCAYrly);
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiCAYrly, "US-GDP");
                            }

                        }

                        // The first row of table 1 must exist and hold both date strings. Each is
                        // split on '-' with empty parts dropped, and the third part is parsed as
                        // the year; a value with fewer than three parts throws and ends the method
                        // through the catch.
                        strMaxDateOp = m_objDataSet.Tables[1].Rows[0]["sMaxDate"].ToString();
                        strFirstDateOp = m_objDataSet.Tables[1].Rows[0]["sFirstDate"].ToString();
                        strMaxDate = strMaxDateOp.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        strFirstDate = strFirstDateOp.Split(new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        nYearTo = Convert.ToInt32(strMaxDate[2]);
                        nYearFrom = Convert.ToInt32(strFirstDate[2]);

                        // The year list is rebuilt newest first. For example, a last year of 2015
                        // and a first year of 2012 give the items 2015, 2014, 2013, 2012; if the
                        // first year is later than the last, the list stays empty.
                        m_TPComboBoxYear.Items.Clear();
                        for (int nYear = nYearTo; nYear >= nYearFrom; nYear--)
                            m_TPComboBoxYear.Items.Add(nYear);
                        // With no current year stored, the first item, the newest year, is
                        // selected; otherwise the stored year text is put in the box.
                        if (m_strCurrentFinancialYear == "")
                        {
                            m_TPComboBoxYear.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboBoxYear.Text = m_strCurrentFinancialYear;
                        }
                    }
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {

                        // The release flag comes first from table 2. A database null turns into an
                        // empty string through ToString, so a null timestamp clears the flag. If
                        // table 2 lacks the column, the flag keeps the value left by an earlier
                        // call.
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("nReleaseTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                    {
                                        m_bDataFlag = true;
                                    }
                                    else
                                    {
                                        m_bDataFlag = false;
                                    }
                                }
                                // && binds tighter than ||, so each title is paired with its own
                                // mode. For monthly UK, Italy, Germany and France views and
                                // quarterly US-GDP, the flag and the note date are taken from
                                // table 1 and replace what table 2 gave.
                                if (m_strReportTitle == "UK-CPI" && m_TPComboBoxReportMY.Text == "Monthly"
                                    || (m_strReportTitle == "ITALY-CPI" && m_TPComboBoxReportMY.Text == "Monthly")
                                    || (m_strReportTitle == "GERMANY-CPI" && m_TPComboBoxReportMY.Text == "Monthly")
                                    || (m_strReportTitle == "FRANCE-CPI" && m_TPComboBoxReportMY.Text == "Monthly")
                                    || (m_strReportTitle == "US-GDP" && m_TPComboBoxReportGDP.Text == "Quarterly"))
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                        {
                                            m_bDataFlag = true;
                                        }
                                        else
                                        {
                                            m_bDataFlag = false;
                                        }
                                    }
                                    // Only titles that passed the condition above reach here, so
                                    // the final else branch is reached by FRANCE-CPI alone.
                                    if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                        {
                                            if (m_strReportTitle == "UK-CPI")
                                            {
                                                m_LabelCPITopNotes.Text = "UK Consumer Price Index (Base : 2005 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                            }
                                            else if (m_strReportTitle == "ITALY-CPI")
                                            {
                                                m_LabelCPITopNotes.Text = "Italy Consumer Price Index (Base : 2010 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                            }
                                            else if (m_strReportTitle == "GERMANY-CPI")
                                            {
                                                m_LabelCPITopNotes.Text = "Germany Consumer Price Index (Base : 2010=100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                            }
                                            else if (m_strReportTitle == "US-GDP")
                                            {
                                                m_LabelCPITopNotes.Text = " US Real Gross Domestic Product, Billions of chained (2009) Dollars, Seasonally adjusted at annual rates           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                            }
                                            else
                                            {
                                                m_LabelCPITopNotes.Text = "France Consumer Price Index (Base : 2015 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                            }
                                        }
                                    }
                                }
                                // Table 2's post timestamp sets the note for every listed title.
                                // Because this block runs after the table 1 block, table 2's date
                                // replaces table 1's when both are present. The date is shown as
                                // two-digit day, abbreviated month name and four-digit year.
                                if (m_objDataSet.Tables[2].Columns.Contains("nPostTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString() != "")
                                    {
                                        if (m_strReportTitle == "US-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "US Consumer Price Index (Base : 1982-84 = 100)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }

                                        else if (m_strReportTitle == "US-PPI")
                                        {
                                            m_LabelCPITopNotes.Text = "US Producer Price Index (Base : 1982 = 100)            Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "CA-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "Canada Consumer Price Index (Base : 2002 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "JAPAN-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "Japan Consumer Price Index (Base : 2015 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "ITALY-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "Italy Consumer Price Index (Base : 2010 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "UK-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "UK Consumer Price Index (Base : 2005 = 100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "FRANCE-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "France Consumer Price Index (Base : 2015 = 100)          Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "GERMANY-CPI")
                                        {
                                            m_LabelCPITopNotes.Text = "Germany Consumer Price Index (Base : 2010=100)           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        else if (m_strReportTitle == "US-GDP")
                                        {
                                            m_LabelCPITopNotes.Text = " US Real Gross Domestic Product, Billions of chained (2009) Dollars, Seasonally adjusted at annual rates           Updated On :" + Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The flag decides whether both section labels carry the "(#NR#)" marker, which
                // the US footnotes below describe as data yet to be released.
                if (m_bDataFlag)
                {
                    m_LabelSeasonallyAdjusted.Text = "Seasonally Adjusted";
                    m_LabelNotSeasonallyAdjusted.Text = "Not Seasonally Adjusted";
                }
                else
                {
                    m_LabelSeasonallyAdjusted.Text = "Seasonally Adjusted - (#NR#)";
                    m_LabelNotSeasonallyAdjusted.Text = "Not Seasonally Adjusted - (#NR#)";
                }

                // These title overrides run after the flag-based labels, so for the titles below
                // they replace that text. In yearly CA-CPI the single remaining section is
                // labelled "Not Seasonally Adjusted" with the marker, and the second panel is
                // collapsed.
                if (m_strReportTitle == "CA-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Yearly")
                    {
                        m_LabelSeasonallyAdjusted.Text = "Not Seasonally Adjusted - (#NR#)";
                        m_LabelNotSeasonallyAdjusted.Text = "";
                        m_SplitContainerCPIReport.Panel1Collapsed = false;
                        m_SplitContainerCPIReport.Panel2Collapsed = true;
                        m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        m_SplitContainerCPIReport.Panel1Collapsed = false;
                        m_SplitContainerCPIReport.Panel2Collapsed = false;
                    }
                }

                // JAPAN-CPI follows the same yearly and monthly layout rules as CA-CPI above.
                if (m_strReportTitle == "JAPAN-CPI")
                {
                    if (m_TPComboBoxReportMY.Text == "Yearly")
                    {
                        m_LabelSeasonallyAdjusted.Text = "Not Seasonally Adjusted - (#NR#)";
                        m_LabelNotSeasonallyAdjusted.Text = "";
                        m_SplitContainerCPIReport.Panel1Collapsed = false;
                        m_SplitContainerCPIReport.Panel2Collapsed = true;
                        m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        m_SplitContainerCPIReport.Panel1Collapsed = false;
                        m_SplitContainerCPIReport.Panel2Collapsed = false;
                    }
                }
                // UK-CPI always uses one panel and a fixed not-seasonally-adjusted label with the
                // marker, whatever the mode or the flag.
                if (m_strReportTitle == "UK-CPI")
                {
                    m_LabelSeasonallyAdjusted.Text = "Not Seasonally Adjusted - (#NR#)";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                    m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                }

                // Italy, France, Germany and US-GDP blank both labels and show only the first
                // panel in every mode.
                if (m_strReportTitle == "ITALY-CPI")
                {
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                    m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                }
                if (m_strReportTitle == "FRANCE-CPI")
                {
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                    m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                }
                if (m_strReportTitle == "GERMANY-CPI")
                {
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                    m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                }
                if (m_strReportTitle == "US-GDP")
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_LabelSeasonallyAdjusted.Text = "";
                    m_SplitContainerCPIReport.Panel2Collapsed = true;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                    m_SplitContainerCPIReport.Dock = DockStyle.Fill;
                }
                // US-CPI and US-PPI show both panels. A title matched by none of these blocks
                // keeps the panel state from a previous call.
                if (m_strReportTitle == "US-CPI" || m_strReportTitle == "US-PPI")
                {
                    m_SplitContainerCPIReport.Panel2Collapsed = false;
                    m_SplitContainerCPIReport.Panel1Collapsed = false;
                }
               

                // These copies are taken only after every label override above, so they hold the
                // final texts; moving them earlier would store the flag-based texts instead.
                m_strSplitter1HeaderText = m_LabelSeasonallyAdjusted.Text;
                m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;

                // Footnotes are fixed per title, except US-GDP. A title not listed here keeps the
                // footnote text it already had.
                if (m_strReportTitle == "US-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "* Provisional\n** (Base: 1999 = 100)\n(#NR#) : Data Yet To Be Released.\nSource : Bureau of Labor Statistics";
                }
                else if (m_strReportTitle == "US-PPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "* Premilinary\nNote:: Late reports and corrections by respondents may cause some indexes to change 4 months after\noriginal publication. In addition, seasonally adjusted indexes may be revised for 5 years, due to the recalculation\nof seasonal factors each January\n(#NR#) : Data Yet To Be Released.\nSource : Bureau of Labor Statistics";
                }
                else if (m_strReportTitle == "CA-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "*  The Bank of Canada's core index excludes eight of the CPI's most volatile components (fruit, fruit preparations\n    and nuts; vegetables and vegetable preparations; mortgage interest cost; natural gas; fuel oil and other fuels;\n    gasoline; inter-city transportation; and tobacco products and smokers' supplies) as well as the effects of changes\n    in indirect taxes on the remaining components.\n** The special aggregate 'energy' includes: electricity; natural gas; fuel oil and other fuels; gasoline; and fuel,\n     parts and supplies for recreational vehicles.\nSource : Statistics Canada";
                }
                else if (m_strReportTitle == "JAPAN-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "Source : Statistics Bureau, Director-General for Policy Planning (Statistical Standards) & Statistical Research and Training Institute, Japan\t";
                }
                else if (m_strReportTitle == "UK-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "Source : Office For National Statistics UK";
                }
                else if (m_strReportTitle == "ITALY-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "Source : Italian National Institute of Statistics";
                }
                else if (m_strReportTitle == "FRANCE-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "SA = Seasonally adjusted\nSource : National Institute of Statistics and Economic Studies";
                }
                else if (m_strReportTitle == "GERMANY-CPI")
                {
                    m_RichTextBoxCPIFootNotes.Text = "Source : Federal Statistical Office, Germany";
                }
                else if (m_strReportTitle == "US-GDP")
                {
                    // The US-GDP footnote comes from the first row of table 3. The replacement
                    // turns the literal characters backslash-r-backslash-n stored in the text into
                    // real line breaks, so "A\r\nB" shows as two lines. The result is also written
                    // to a static field on frmUIBase, which is shared by all forms.
                    string strFootNote = m_objDataSet.Tables[3].Rows[0]["sFootNotes"].ToString();
                    strFootNote = strFootNote.Replace("\\r\\n", "" + Environment.NewLine + "");
                    m_RichTextBoxCPIFootNotes.Text = strFootNote;
                    TickerPlant_UI.frmUIBase.m_strUSGDPFootnote= m_RichTextBoxCPIFootNotes.Text;
                }


                // The grid is unbound before binding again below. Each helper column is hidden
                // only when it exists, so the name indexer is never used on a missing column.
                m_dgvGridView.DataSource = null;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false; ;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false; ;
                }
                if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                {
                    m_dgvGridView.Columns["KeyForIndex"].Visible = false; ;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForIndex"))
                {
                    m_dgvGridView.Columns["SymbolForChartForIndex"].Visible = false; ;
                }
                if (m_dgvGridView.Columns.Contains("KeyForMonth"))
                {
                    m_dgvGridView.Columns["KeyForMonth"].Visible = false; ;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChartForMonth"))
                {
                    m_dgvGridView.Columns["SymbolForChartForMonth"].Visible = false; ;
                }





                // The second grid gets the same unbinding and helper-column hiding as the first.
                m_dgvGridViewNSA.DataSource = null;
                if (m_dgvGridViewNSA.Columns.Contains("Key"))
                {
                    m_dgvGridViewNSA.Columns["Key"].Visible = false; ;
                }
                if (m_dgvGridViewNSA.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridViewNSA.Columns["SymbolForChart"].Visible = false; ;
                }
                if (m_dgvGridViewNSA.Columns.Contains("KeyForIndex"))
                {
                    m_dgvGridViewNSA.Columns["KeyForIndex"].Visible = false; ;
                }
                if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForIndex"))
                {
                    m_dgvGridViewNSA.Columns["SymbolForChartForIndex"].Visible = false; ;
                }
                if (m_dgvGridViewNSA.Columns.Contains("KeyForMonth"))
                {
                    m_dgvGridViewNSA.Columns["KeyForMonth"].Visible = false; ;
                }
                if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForMonth"))
                {
                    m_dgvGridViewNSA.Columns["SymbolForChartForMonth"].Visible = false; ;
                }



                // Binding runs only when table 0 has rows, and the four calls run in this fixed
                // order; with no rows the grids stay unbound.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        FillDescrComboBox();
                        CreateChartKey();
                        BindDataGridView();
                        SetZeroToBlank();
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                // For the four European titles, the last-update time comes from
                                // table 1's message timestamp, if one is present.
                                if (m_strReportTitle == "UK-CPI" || m_strReportTitle == "ITALY-CPI" || m_strReportTitle == "FRANCE-CPI" || m_strReportTitle == "GERMANY-CPI")
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            // The time is shown with a 24-hour clock and a fixed "
                                            // IST" suffix, for example "05-March-2024 14:30 IST".
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                            // The caption changes only while the title is shown.
                                            // Tag is always set, because the title menu handler
                                            // copies Tag back into the caption when the title is
                                            // turned on again.
                                            if (IsTitleVisible)
                                            {
                                                this.Text = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                            }
                                            this.Tag = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                        }
                                    }
                                }
                                // Table 2's message timestamp is applied after table 1's, so when
                                // both exist the last-update time and caption come from table 2.
                                if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                    {
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        if (IsTitleVisible)
                                        {
                                            this.Text = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                        }
                                        this.Tag = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                    }
                                }
                            }
                        }
                    }
                }

                // The header is set after binding so that the bound index-value column exists.
                // Each grid is checked separately, because either one may lack the column.
                if (m_dgvGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridView.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                }
                if (m_dgvGridViewNSA.Columns.Contains("nIndexValue"))
                {
                    m_dgvGridViewNSA.Columns["nIndexValue"].HeaderText = m_strIndexValueHeaderText;
                }
            }
            catch (Exception exp)
            {
                // The log entry records the form name, the method name, the exception message and
                // level 3; nothing is rethrown.
                CErrorLog.WriteLog(m_strFormName, "FillCPIandPPIGridViews()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Detaches the form from its MDI parent when "Float" is checked, and docks it back when
        /// unchecked.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before the MDI parent is cleared, so that
                // unchecking can put the form back where it was docked.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                this.FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                this.FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Shows or hides the title bar and control box. Turning the title on restores the caption
        /// from Tag, which FillCPIandPPIGridViews sets with the report title and last-update time.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;

            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The stored size is applied in both branches, after the caption and control box have
            // changed.
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Shows or hides the header panel and the single-grid panel together, and records the
        /// state in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_PanelForSingleGrid.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_PanelForSingleGrid.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        /// <summary>
        /// Builds a single-row economic-indicator request for this form and hands it to
        /// ProcessWebRequest, with this form passed as the first argument.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilterCriteria = "";
                // The segment id is a fixed value, and the instrument type is the ECOND enum value
                // converted to a number.
                int nSegmentId = 38;
                int nInstrumentType = Convert.ToInt16(CCommonConstants.InfoFeedECOINDInstrumentTypes.ECOND);
                TickerPlant_UI.tagInfoFeedRequestStructure objRequestInfo;
                objRequestInfo = new tagInfoFeedRequestStructure();
                // No user id or key is set on this request.
                objRequestInfo.l_btUserId = null;
                objRequestInfo.l_btUserKey = null;
                objRequestInfo.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.REQUEST_ECOIND_SINGLE_ROW);
                objRequestInfo.l_nSegmentId = nSegmentId;
                objRequestInfo.l_nInstrumentType = nInstrumentType;

                // FillFilterCriteria writes the filter text through the ref parameter. It is then
                // ASCII-encoded, so any character outside ASCII becomes '?'.
                FillFilterCriteria(ref strFilterCriteria);
                objRequestInfo.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                // Any exception while building or sending the request is logged below and not
                // rethrown.
                ProcessWebRequest(this, objRequestInfo);
            }
            catch (Exception exp)
            {
                // Logs the failure with the form name, the method name and level 3, the same as
                // the fill method.
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, 3);
            }
        }
    }
}
