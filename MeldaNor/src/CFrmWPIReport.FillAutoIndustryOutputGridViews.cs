/*
 * Fills the SIAM auto industry output part of the report form from the tables already loaded into
 * m_objDataSet. Table 2 supplies the last-update timestamp, table 5 the footnote text, table 0 the
 * rows of the TDLI grid and table 1 the rows of the NSA grid. The labels, the form's Text and Tag,
 * and the footnote box are set first, so the timestamp string built from table 2 is ready when the
 * top note is composed. The two grids are then rebound, helper columns are hidden, and headers are
 * renamed from the month, year and financial-year fields, which must be set before the call. Any
 * exception stops the work where it occurs and is logged, which can leave the form partly updated.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        #region <<< DataViews >>>

        #region <<< Helper Methods Used To Retrieve SIAM >>>
        /// <summary>
        /// Method FillAutoIndustryOutputGridViews
        /// </summary>
        private void FillAutoIndustryOutputGridViews()
        {
            // One try block covers the whole refresh, so a failure anywhere reaches the single log
            // call at the end.
            try
            {
                m_LabelSeasonallyAdjusted.Text = "";

                // The timestamp is cleared first, so a refresh whose table 2 has no timestamp does
                // not carry over the time from an earlier call into the notes built below.
                m_strLastUpdateTime = "";

                // The cumulative header is only shown when the current month differs from the
                // fourth entry (index 3) of the month-name list. m_strSplitter2HeaderText is kept
                // equal to the label in both branches, and again where "-(#NR#)" is appended
                // below.
                if (m_strCurrentMonth != System.Convert.ToString(m_objArrayListMonthNames[3]))
                {
                    m_LabelNotSeasonallyAdjusted.Text = "SIAM detailed Auto Industry Output Cumulative in Apr-" + m_TPComboboxSIAMMonth.Text;
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }
                else
                {
                    m_LabelNotSeasonallyAdjusted.Text = "";
                    m_strSplitter2HeaderText = m_LabelNotSeasonallyAdjusted.Text;
                }

                // The count check must come before Tables[2] is read, because indexing a table
                // that is not there throws. The row and column checks that follow guard Rows[0]
                // and the column lookup in the same way.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                        {
                            // A database null passes the != null test, but its ToString() is
                            // empty, so the second test is the one that filters out a missing
                            // value.
                            if (m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null &&
                                m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                            {
                                // The string is parsed with the current culture. The result is
                                // printed as a two-digit day, the full month name, a four-digit
                                // year and a 24-hour time, followed by " IST". A string that
                                // cannot be parsed throws, and the catch below logs it.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                                // The title bar only shows the update time when IsTitleVisible is
                                // set, but Tag always receives the same text.
                                if (IsTitleVisible)
                                {
                                    this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                                }
                                this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                            }
                        }
                    }
                }

                // With no tables at all, the else branch clears the three labels. With one to
                // three tables, nothing in this block runs, and the labels keep the values set
                // above.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        // Only table 1 rows matter here, because the inner test needs them, and it
                        // implies the outer one. The top note and the "#NR#" marks are therefore
                        // only written when table 1 has rows.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[2].Rows.Count > 0 &&
                                        m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null &&
                                        m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                    {
                                        // With a timestamp present, the top note shows the
                                        // selected SIAM month and the m_strLastUpdateTime built
                                        // above.
                                        m_LabelCPITopNotes.Text = "SIAM detailed Auto Industry Output  in" + "   " + m_TPComboboxSIAMMonth.Text + "                " +
                                                                  "Updated On : " + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        // With no timestamp, "-(#NR#)" marks the top note, the
                                        // cumulative label and the splitter header. For example, a
                                        // label that was empty in the current-month case becomes
                                        // just "-(#NR#)".
                                        m_LabelCPITopNotes.Text = "SIAM detailed Auto Industry Output  in" + "   " + m_TPComboboxSIAMMonth.Text + "-(#NR#)";
                                        m_LabelNotSeasonallyAdjusted.Text = m_LabelNotSeasonallyAdjusted.Text + "-(#NR#)" ;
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

                // With fewer than six tables, the footnote box and m_strAutoIndustryOutputFootNote
                // are left as an earlier call set them.
                if (m_objDataSet.Tables.Count > 5)
                {
                    if (m_objDataSet.Tables[5].Rows.Count > 0)
                    {
                        // The real footnote is only used when table 5 has rows and table 2 carries
                        // a non-empty timestamp. Either missing gives the "Data Yet To Be
                        // Released" text, and m_strAutoIndustryOutputFootNote always copies
                        // whatever the box ends up holding.
                        if (m_objDataSet.Tables[2].Rows.Count > 0 &&
                            m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp") &&
                            m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"] != null &&
                            Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]) != "")
                        {
                            if (m_objDataSet.Tables[5].Rows.Count > 0)
                            {
                                m_RichTextBoxCPIFootNotes.Text = Convert.ToString(m_objDataSet.Tables[5].Rows[0]["sFootNotes"]);
                                m_strAutoIndustryOutputFootNote = Convert.ToString(m_objDataSet.Tables[5].Rows[0]["sFootNotes"]);
                            }
                        }
                        else
                        {
                            m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                            m_strAutoIndustryOutputFootNote = m_RichTextBoxCPIFootNotes.Text;
                        }
                    }
                    else
                    {
                        m_RichTextBoxCPIFootNotes.Text = "(#NR#) : Data Yet To Be Released.";
                        m_strAutoIndustryOutputFootNote = m_RichTextBoxCPIFootNotes.Text;
                    }
                }

                // The grid is detached before table 0 is bound again, so it drops the columns and
                // rows from the previous binding.
                m_dgvGridViewTDLI.DataSource = null;

                // With no tables there is nothing to bind, so both grids are left empty.
                if (m_objDataSet.Tables.Count == 0)
                {
                    m_dgvGridViewNSA.DataSource = null;
                    return;
                }

                // Table 0 is present here, since the no-table case returned above.
                m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0];

                // The field is pointed at the default view of the table just bound, so it refers
                // to the same rows the TDLI grid shows.
                m_objDataViewSIAMTDLI = m_objDataSet.Tables[0].DefaultView;

                // Each hide is guarded by Contains, so a table 0 that lacks one of these chart
                // symbol columns is skipped instead of failing.
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Visible = false;
                }

                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS].Visible = false;
                }

                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS))
                {
                    m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Visible = false;
                }

                // This holds the year used for months early in the list. It is assigned again in
                // each of the three renames below.
                int nCurrentMonthYear = 0;


                //Rename the columns to as per requirement here

                if (m_dgvGridViewTDLI.Columns.Contains( "Production"))
                {

                    // Months after index 2 of the month-name list use m_nCurrentYear, and the rest
                    // use the next year. For example, a month at index 1 with m_nCurrentYear equal
                    // to Y gets the header "month-(Y+1)(Production)". A month not in the list
                    // gives IndexOf -1, which also takes the next-year branch.
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        m_dgvGridViewTDLI.Columns[ "Production"].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString() + "(Production)";
                    }
                    else
                    {
                        nCurrentMonthYear = m_nCurrentYear + 1;
                        m_dgvGridViewTDLI.Columns[ "Production"].HeaderText = m_strCurrentMonth + "-" + nCurrentMonthYear.ToString() + "(Production)";
                    }
                }

                // The domestic sales header follows the same month-index rule as Production,
                // ending in "(DomesticSales)".
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES))
                {
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString() + "(DomesticSales)";
                    }
                    else
                    {
                        nCurrentMonthYear = m_nCurrentYear + 1;
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].HeaderText = m_strCurrentMonth + "-" + nCurrentMonthYear.ToString() + "(DomesticSales)";
                    }
                }

                // The exports header follows the same month-index rule, ending in "(Exports)".
                if (m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS))
                {
                    if (m_objArrayListMonthNames.IndexOf(m_strCurrentMonth) > 2)
                    {
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].HeaderText = m_strCurrentMonth + "-" + m_nCurrentYear.ToString() + "(Exports)";
                    }
                    else
                    {
                        nCurrentMonthYear = m_nCurrentYear + 1;
                        m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].HeaderText = m_strCurrentMonth + "-" + nCurrentMonthYear.ToString() + "(Exports)";
                    }
                }




                // The NSA grid is detached before table 1 is bound again, in the same way as the
                // TDLI grid above.
                m_dgvGridViewNSA.DataSource = null;


                // A null SelectedItem would throw here, and the catch below logs it. The text is
                // compared in upper case, so any casing of "apr" takes the first branch.
                if (((ComboBox)m_TPComboboxSIAMMonth).SelectedItem.ToString().ToUpper() == "APR")
                {
                    // This empties table 1 inside the shared DataSet itself, so the NSA grid binds
                    // with no rows, and any later reader of Tables[1] also sees it empty.
                    m_objDataSet.Tables[1].Rows.Clear();

                    // Every column the grid still holds gets a blank header before the empty table
                    // is bound.
                    for (int nHeaderIndex = 0; nHeaderIndex < m_dgvGridViewNSA.Columns.Count; nHeaderIndex++)
                    {
                        m_dgvGridViewNSA.Columns[nHeaderIndex].HeaderText = "";
                    }

                    m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                    // In both branches the field is pointed at the default view of table 1, the
                    // same rows the NSA grid shows.
                    m_objDataViewSIAMNSA= m_objDataSet.Tables[1].DefaultView;
                }
                else
                {
                    m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1];
                    m_objDataViewSIAMNSA= m_objDataSet.Tables[1].DefaultView;


                }

                #region Rename NSA
                // The NSA headers are only renamed when the current month is not the fourth list
                // entry, the same test as the cumulative label above. Otherwise the columns keep
                // the headers they got when they were bound.
                if (m_strCurrentMonth != System.Convert.ToString(m_objArrayListMonthNames[3]))
                {

                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_ITEM))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_ITEM].HeaderText = TERMINAL_COLUMN_SIAM_ITEM;
                    }
                    if (m_dgvGridViewNSA.Columns.Contains( "Production"))
                    {
                        // The current-period headers join m_strAprToActMonth with the current
                        // financial year in brackets, plus a measure suffix. For example, the
                        // Production header becomes m_strAprToActMonth + "(" +
                        // m_strCurrentFinancialYear + ")(Production)".
                        m_dgvGridViewNSA.Columns[ "Production"].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")(Production)";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION))
                    {
                        // The year-ago columns use the same month span with
                        // m_strPreviousFinancialYear, so they can be compared with the current
                        // columns next to them.
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION))
                    {
                        // Each of the three measures has a percent-change column, and each is
                        // headed "Chg(%)".
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].HeaderText = "Chg(%)";
                    }

                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")(DomesticSales)";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].HeaderText = "Chg(%)";
                    }

                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].HeaderText = m_strAprToActMonth + "(" + m_strCurrentFinancialYear + ")(Exports)";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].HeaderText = m_strAprToActMonth + "(" + m_strPreviousFinancialYear + ")";
                    }
                    if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS))
                    {
                        m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].HeaderText = "Chg(%)";
                    }

                }


                // The month-ago and chart symbol columns of the NSA grid are hidden in every case,
                // whatever the month, once table 1 is bound. Each hide is guarded by Contains.
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT].Visible = false;
                }

                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS].Visible = false;
                }

                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES))
                {

                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS].Visible = false;
                }
                // This block hides the month-ago domestic sales and percent-change columns in the
                // same guarded way as the block above.
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = false;
                }

                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                }
                if (m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS))
                {
                    m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                }
                
                #endregion
  
            }
            catch (Exception err)
            {
                // The log entry records the form name, this method's name and the exception
                // message. Steps after the failing line do not run, so grids and labels may be
                // left from earlier steps.
                CErrorLog.WriteLog(m_strFormName, "FillAutoIndustryOutputGridViews()", err.Message, CErrorLog.LOG_INFO_SET.MessageBoxError);
            }

        }
        #endregion <<< Helper Methods Used To Retrieve SIAM >>>
        
        #endregion 
    }
}
