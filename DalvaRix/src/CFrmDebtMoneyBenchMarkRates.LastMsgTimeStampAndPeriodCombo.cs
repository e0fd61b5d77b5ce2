/*
 * Fills the period, tenor or category drop-down of the benchmark-rates form to match the index
 * name in m_ComboBoxCurrency, and records the date of the last received message. FillPeriodCombo
 * copies m_objDataSet into m_objDataSetFillPeriodCombo and picks a branch by exact text match.
 * Each branch shows or hides the period label and combo, seeds "ALL" at index 0, and adds values
 * read from table 0, 4 or 5 of the copy. Most branches then call GetLastMsgTimeStamp, which reads
 * table 1 of m_objDataSet itself, not the copy, and updates the last-update date fields, the date
 * text boxes, the two calendar forms and the date flags. Both methods log any exception through
 * CErrorLog at level 3 and return normally.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;

namespace DalvaRix
{
    /// <summary>
    /// This class provides functionality for Debt and money market Benchmark Rates
    /// </summary>
    public partial class CFrmDebtMoneyBenchMarkRates :frmUIBaseAsync
    {

        #region GetLastMsgTimeStamp()
        /// <summary>
        /// This Will  be used to get the time stamp of the Last received message before processing the request.
        /// </summary>
        /// <returns></returns>
        private void GetLastMsgTimeStamp()
        {
            // Any exception, such as a timestamp that Convert.ToDateTime cannot parse, is logged
            // below. Fields assigned before the throw keep their new values, and the later flag
            // updates are skipped.
            try
            {
                // These nested guards need at least two tables, at least one row in table 1, and
                // an nMsgTimeStamp column. If any guard fails, the method changes nothing at all,
                // including the flags at its end.
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp") == true)
                            {
                                // A DBNull value prints as an empty string, so a null timestamp
                                // skips the reparse and m_strDate keeps whatever value it held
                                // before.
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    m_strDate = "";
                                    // The value is parsed with the current culture and rewritten
                                    // as a two-digit day, an abbreviated month name and a
                                    // four-digit year, all upper-cased. This string is what the
                                    // date text boxes and calendars receive.
                                    m_strDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("ddMMMyyyy").ToUpper();
                                }
                                // A historical request updates only the history date. A daily
                                // request updates both the daily date and m_strLUT, so the two
                                // streams are tracked separately.
                                if (m_bIsHistoricalData)
                                {
                                    m_strLUTHistory = m_strDate;
                                }
                                else
                                {
                                    m_strLUTDaily = m_strDate;
                                    m_strLUT = m_strDate;
                                }
                                // The comparison runs only after both dates are known. Both
                                // strings are parsed back to DateTime, so a value that cannot be
                                // reparsed ends in the catch block.
                                if (m_strLUTHistory != "" && m_strLUTDaily != "")
                                {
                                    if (Convert.ToDateTime(m_strLUTHistory) < Convert.ToDateTime(m_strLUTDaily))
                                    {
                                        // The text boxes are overwritten only for forms opened
                                        // from a workspace, and only when history lags daily. Both
                                        // boxes then get the daily date, which makes the range a
                                        // single day.
                                        if (m_bIsComingFromWorkSpace)
                                        {
                                            m_TPTextBoxFromDate.Text = m_strLUTDaily;
                                            m_TPTextBoxToDate.Text = m_strLUTDaily;
                                        }
                                    }
                                }
                                // Taken together, the assignments below always leave
                                // m_bIsGetLastUpdateRequest and m_bIsDateFirstCheck true and
                                // m_bIsDateChecked false, because the if on the flag just set to
                                // true always runs.
                                m_bIsDateChecked = true;
                                if (m_strDate != "") // added condition to avoid erroneous value
                                {
                                    // Both calendars are rebuilt so they open on the last-update
                                    // date. Because of the earlier empty-stamp case, this can be a
                                    // date kept from a previous call.
                                    m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strDate.ToString()));
                                    m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strDate.ToString()));
                                }
                                m_bIsGetLastUpdateRequest = true;
                                if (m_bIsGetLastUpdateRequest == true)
                                {
                                    m_bIsDateFirstCheck = true;
                                    m_bIsDateChecked = false;
                                }
                            }//end of ifTable has colm of subject
                        }//end of if TableRows > 0
                    }//end of if Dataset has Tables 
                }//end of if dataset is not null
            }//end of try
            catch (Exception objException)
            {
                // The form name and method name identify the source of the error in the log. The
                // exception is not rethrown.
                CErrorLog.WriteLog(m_strFormName, "GetLastMsgTimeStamp()", objException.Message, 3);
            }//end of catch

        }//end of GetLastMsgTimeStamp()

        #endregion


        #region FillPeriodCombo()
        /// <summary>
        /// This will be used to fill the Period Combo.
        /// </summary>
        private void FillPeriodCombo()
        {

            // A missing m_objDataSet throws here and is only logged, so the combos keep their
            // previous contents.
            try
            {
                // m_objDataSetFillPeriodCombo must already exist, because it is cleared before
                // being replaced. Copy gives new tables, so the RowFilter values set on their
                // DefaultViews below never filter the tables of m_objDataSet.
                m_objDataSetFillPeriodCombo.Clear();
                m_objDataSetFillPeriodCombo = m_objDataSet.Copy();
                ArrayList MaturityArr; // This will used to store the distinct Maturity Period.
                // The daily yield-curve names share one path: maturities from table 0 go into
                // m_TPComboBoxPeriod, which is labelled "Maturity Period".
                if (m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(D)" || m_ComboBoxCurrency.Text == "ZCYCSA(D)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(D)" || m_ComboBoxCurrency.Text == "ZCYCAN(D)")
                {
                   
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Maturity Period";
                    
                    MaturityArr = new ArrayList();
                    // Clearing first makes the count check always true, so "ALL" is always entry 0
                    // and selected. The same pattern repeats in the branches below.
                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            {
                                // Without an nMaturityPeriod column the combo holds only "ALL",
                                // but the timestamp is still read.
                                if (m_objDataSetFillPeriodCombo.Tables[0].Columns.Contains("nMaturityPeriod"))
                                {
                                    MaturityArr.Clear();
                                    for (int i = 0; i < m_objDataSetFillPeriodCombo.Tables[0].Rows.Count; i++)
                                    {
                                        // Every row adds one entry and nothing removes repeats, so
                                        // a period found in three rows appears three times. A
                                        // DBNull or non-numeric value throws and is logged.
                                        MaturityArr.Add(Convert.ToSingle(m_objDataSetFillPeriodCombo.Tables[0].Rows[i]["nMaturityPeriod"]));
                                    }

                                    // The values are floats, so they sort numerically. For
                                    // example, rows 5, 0.5 and 10 give ALL, 0.5, 5, 10 rather than
                                    // a text order.
                                    MaturityArr.Sort();
                                    // This holds whenever only "ALL" is present, which the clear
                                    // above guarantees, so the sorted values follow "ALL".
                                    if (m_TPComboBoxPeriod.Items.Count == 1)
                                    {
                                        for (int i = 0; i < MaturityArr.Count; i++)
                                        {
                                            m_TPComboBoxPeriod.Items.Add(MaturityArr[i]);
                                        }
                                    }
                                }


                            }//if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            // Runs whenever the copy has at least one table, even if table 0 is
                            // empty.
                            GetLastMsgTimeStamp();

                        }//if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                    }//if (m_objDataSetFillPeriodCombo != null)
                }//end of daily yield curves
                else if (m_ComboBoxCurrency.Text == "GOI Prices-Daily" || m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily" || m_ComboBoxCurrency.Text == "SDL Prices-Daily" || m_ComboBoxCurrency.Text == "SPL Prices-Daily")
                {
                    // The daily price series have no period filter, so the label and combo are
                    // hidden and only the timestamp is read.
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;

                    GetLastMsgTimeStamp();
                }

                else if (m_ComboBoxCurrency.Text == "MIOIS" || m_ComboBoxCurrency.Text == "MIOCS")
                {
                    // MIOIS and MIOCS share table 4 and differ only in the row filter and in how
                    // sTenor is stored.
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Tenor(in months)";

                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    DataView objDataView = new DataView();
                    ArrayList TenorPeriod = new ArrayList();
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        // Table 4 is read, but the check needs more than five tables. With five or
                        // fewer, nothing is added and GetLastMsgTimeStamp is not called.
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 5)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[4].Rows.Count > 0)
                            {
                                objDataView = m_objDataSetFillPeriodCombo.Tables[4].DefaultView;
                                if (m_ComboBoxCurrency.Text == "MIOIS")
                                {
                                    // If sIndexName is missing, no filter is set and every row of
                                    // table 4 counts as a MIOIS tenor.
                                    if (objDataView.Table.Columns.Contains("sIndexName"))
                                    {
                                        objDataView.RowFilter = "[sIndexName]='MIOIS'";
                                    }
                                    if (objDataView.Count > 0)
                                    {
                                        if (objDataView.Table.Columns.Contains("sTenor"))
                                        {
                                            for (int i = 0; i < objDataView.Count; i++)
                                            {
                                                // MIOIS tenors stay strings, in view order, unsorted
                                                // and with repeats kept.
                                                TenorPeriod.Add(objDataView[i]["sTenor"].ToString());
                                            }
                                        }
                                        for (int i = 0; i < TenorPeriod.Count; i++)
                                        {
                                            m_TPComboBoxPeriod.Items.Add(TenorPeriod[i]);
                                        }

                                    }//if (objDataView.Count>0)

                                }//if (m_ComboBoxCurrency.Text == "MIOIS")
                                else if (m_ComboBoxCurrency.Text == "MIOCS")
                                {
                                    if (objDataView.Table.Columns.Contains("sIndexName"))
                                    {
                                        objDataView.RowFilter = "[sIndexName]='MIOCS'";
                                    }
                                    if (objDataView.Count > 0)
                                    {
                                        // MIOCS tenors are converted to Int32, so a non-numeric
                                        // sTenor throws. The combo then holds only the "ALL" added
                                        // above.
                                        TenorPeriod.Clear();
                                        for (int i = 0; i < objDataView.Count; i++)
                                        {
                                            if (objDataView.Table.Columns.Contains("sTenor"))
                                            {
                                                TenorPeriod.Add(Convert.ToInt32(objDataView[i]["sTenor"].ToString()));
                                            }
                                        }
                                    }

                                    // Clearing again and re-adding "ALL" gives the same start as
                                    // before, so the list ends as "ALL" followed by the integer
                                    // tenors in view order, unsorted.
                                    m_TPComboBoxPeriod.Items.Clear();
                                    if (m_TPComboBoxPeriod.Items.Count == 0)
                                    {
                                        m_TPComboBoxPeriod.Items.Add("ALL");
                                        m_TPComboBoxPeriod.SelectedIndex = 0;

                                    }
                                    for (int i = 0; i < TenorPeriod.Count; i++)
                                    {
                                        m_TPComboBoxPeriod.Items.Add(TenorPeriod[i]);
                                    }
                                }

                                // Called only when table 4 has rows, whichever of the two names is
                                // chosen.
                                GetLastMsgTimeStamp();
                            }
                        }
                    }//if(m_objDataSetFillPeriodCombo!= null)
                }//if(m_ComboBoxCurrency.Text == "MIOIS" || m_ComboBoxCurrency.Text == "MIOCS")
                else if (m_ComboBoxCurrency.Text == "MIFOR")
                {
                    // MIFOR reads nPeriodMths from table 5, which the more-than-five-tables check
                    // is exactly enough to index.
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Period(in months)";

                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    DataView objDataView = new DataView();
                    ArrayList TenorPeriod = new ArrayList();
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 5)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[5].Rows.Count > 0)
                            {
                                objDataView = m_objDataSetFillPeriodCombo.Tables[5].DefaultView;
                                if (objDataView.Table.Columns.Contains("sIndexName"))
                                {
                                    // The filter is applied only if sIndexName exists. Otherwise
                                    // every row of table 5 is used.
                                    objDataView.RowFilter = "[sIndexName]='MIFOR'";
                                }
                                if (objDataView.Count > 0)
                                {
                                    if (objDataView.Table.Columns.Contains("nPeriodMths"))
                                    {
                                        for (int i = 0; i < objDataView.Count; i++)
                                        {
                                            // Each value must parse as Int32, or the exception is
                                            // logged and the combo keeps only "ALL".
                                            TenorPeriod.Add(Convert.ToInt32(objDataView[i]["nPeriodMths"].ToString()));
                                        }
                                        // Integer sort, so months 12, 1 and 6 are listed as ALL,
                                        // 1, 6, 12. Without the nPeriodMths column, TenorPeriod
                                        // stays empty and only "ALL" remains.
                                        TenorPeriod.Sort();
                                    }
                                    for (int i = 0; i < TenorPeriod.Count; i++)
                                    {
                                        m_TPComboBoxPeriod.Items.Add(TenorPeriod[i]);
                                    }

                                }//if(objDataView.Count>0)

                                GetLastMsgTimeStamp();
                            }
                        }

                    }//if(m_objDataSetFillPeriodCombo != null)
                }//if (m_ComboBoxCurrency.Text == "MIFOR")
                else if (m_ComboBoxCurrency.Text == "MITOR")
                {

                    // MITOR has no period choice, so the controls are hidden and only the
                    // timestamp is read.
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    GetLastMsgTimeStamp();
                }
                else if (m_ComboBoxCurrency.Text == "MIBID-MIBOR")
                {
                    // Holds each category while it is checked against the combo's current items.
                    string strCategory = "";
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Select Category";

                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    DataView objDataView = new DataView();
                    // The only guard in this branch: with no tables, the method returns with just
                    // "ALL" listed and no timestamp read.
                    if (m_objDataSetFillPeriodCombo.Tables.Count == 0)
                    {
                        return;
                    }
                    objDataView = m_objDataSetFillPeriodCombo.Tables[0].DefaultView;
                    // The filter keeps rows where either index column matches. It is set without
                    // checking that both columns exist, so a missing column makes the assignment
                    // throw, and the exception is logged.
                    objDataView.RowFilter = "sMIBIDIndexName = 'MIBID' or sMIBORIndexName = 'MIBOR'";
                    if (objDataView != null)
                    {
                        // This tests the unfiltered table. If the filter leaves no rows, the loop
                        // adds nothing, but the timestamp is still read.
                        if (objDataView.Table.Rows.Count > 0)
                        {
                            if (objDataView.Table.Columns.Contains("sCategory"))
                            {
                                for (int i = 0; i < objDataView.Count; i++)
                                {
                                    strCategory = objDataView[i]["sCategory"].ToString();
                                    // Only first occurrences are added. Categories X, Y, X give
                                    // ALL, X, Y in row order.
                                    if (m_TPComboBoxPeriod.Items.Contains(strCategory) == false)
                                    {
                                        m_TPComboBoxPeriod.Items.Add(strCategory);
                                    }
                                }
                            }
                            GetLastMsgTimeStamp();
                        }
                    }

                }
                else if (m_ComboBoxCurrency.Text == "CP Benchmark")
                {
                    // The CP branch lists the leading word of each sCategory from table 0 rows
                    // filtered to index CP.
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Tenor(Days)";

                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    DataView objDataView = new DataView();
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            {
                                objDataView = m_objDataSetFillPeriodCombo.Tables[0].DefaultView;
                                if (objDataView.Table.Columns.Contains("sIndexName"))
                                {
                                    objDataView.RowFilter = "[sIndexName]='CP'";
                                }
                                if (objDataView.Count > 0)
                                {
                                    if (objDataView.Table.Columns.Contains("sCategory"))
                                    {
                                        for (int i = 0; i < objDataView.Count; i++)
                                        {
                                            // The text before the first space is kept, so "91
                                            // Days" becomes "91". A category with no space makes
                                            // IndexOf return -1 and Substring throw, so entries
                                            // already added remain and the timestamp is skipped.
                                            // Values stay strings, unsorted, with repeats kept.
                                            m_TPComboBoxPeriod.Items.Add(objDataView[i]["sCategory"].ToString().Substring(0, objDataView[i]["sCategory"].ToString().IndexOf(" ")));
                                        }
                                    }                                    
                                }
                                GetLastMsgTimeStamp();
                            }
                        }
                    }
                }
                else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Daily")
                {
                    // Same steps as the CP branch, but the filter uses TB(D).
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelPeriod.Text = "Tenor(Days)";

                    m_TPComboBoxPeriod.Items.Clear();
                    if (m_TPComboBoxPeriod.Items.Count == 0)
                    {
                        m_TPComboBoxPeriod.Items.Add("ALL");
                        m_TPComboBoxPeriod.SelectedIndex = 0;

                    }
                    DataView objDataView = new DataView();
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            {
                                objDataView = m_objDataSetFillPeriodCombo.Tables[0].DefaultView;
                                if (objDataView.Table.Columns.Contains("sIndexName"))
                                {
                                    objDataView.RowFilter = "[sIndexName]='TB(D)'";
                                }
                                if (objDataView.Count > 0)
                                {
                                    if (objDataView.Table.Columns.Contains("sCategory"))
                                    {
                                        for (int i = 0; i < objDataView.Count; i++)
                                        {
                                            // Same first-word rule as CP: a value without a space
                                            // throws and stops the loop.
                                            m_TPComboBoxPeriod.Items.Add(objDataView[i]["sCategory"].ToString().Substring(0, objDataView[i]["sCategory"].ToString().IndexOf(" ")));
                                        }
                                    }
                                }
                                GetLastMsgTimeStamp();
                            }
                        }
                    }
                }
                else if (m_ComboBoxCurrency.Text == "ZCYCSA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || m_ComboBoxCurrency.Text == "ZCYCAN(M)")
                {
                    // The monthly yield curves use the separate m_LabelMonthlyPeriod and
                    // m_ComboMonthlyPeriod. That combo is never cleared here, so its contents
                    // carry over between calls.
                    m_LabelMonthlyPeriod.Visible = true;
                    m_ComboMonthlyPeriod.Visible = true;
                    m_LabelMonthlyPeriod.Text = "Maturity Period";
                    MaturityArr = new ArrayList();
                    // "ALL" is added only when the monthly combo is empty, so repeated calls do
                    // not duplicate it.
                    if (m_ComboMonthlyPeriod.Items.Count == 0)
                    {
                        m_ComboMonthlyPeriod.Items.Add("ALL");
                        m_ComboMonthlyPeriod.SelectedIndex = 0;

                    }
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSetFillPeriodCombo.Tables[0].Columns.Contains("nMaturityPeriod"))
                                {
                                    MaturityArr.Clear();
                                    for (int i = 0; i < m_objDataSetFillPeriodCombo.Tables[0].Rows.Count; i++)
                                    {
                                        // Same float conversion and sort as the daily curves. Rows
                                        // 10, 1, 5 become ALL, 1, 5, 10.
                                        MaturityArr.Add(Convert.ToSingle(m_objDataSetFillPeriodCombo.Tables[0].Rows[i]["nMaturityPeriod"]));
                                    }

                                    MaturityArr.Sort();
                                    // Values are appended only while "ALL" is the sole item. Once
                                    // the combo is filled, later calls leave the earlier list in
                                    // place, even for a different monthly index.
                                    if (m_ComboMonthlyPeriod.Items.Count == 1)
                                    {
                                        for (int i = 0; i < MaturityArr.Count; i++)
                                        {
                                            m_ComboMonthlyPeriod.Items.Add(MaturityArr[i]);
                                        }
                                    }
                                }
                            }
                            // Read whenever the copy has a table, even when table 0 has no rows.
                            GetLastMsgTimeStamp();
                        }
                    }
                }
                else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly")
                {
                    // TB monthly shares the monthly combo and its fill-once rule, but reads
                    // sCategory from table 0 without any index filter.
                    m_LabelMonthlyPeriod.Visible = true;
                    m_ComboMonthlyPeriod.Visible = true;
                    m_LabelMonthlyPeriod.Text = "Tenor(Days)";
                    if (m_ComboMonthlyPeriod.Items.Count == 0)
                    {
                        m_ComboMonthlyPeriod.Items.Add("ALL");
                        m_ComboMonthlyPeriod.SelectedIndex = 0;

                    }
                    MaturityArr = new ArrayList();
                    if (m_objDataSetFillPeriodCombo != null)
                    {
                        if (m_objDataSetFillPeriodCombo.Tables.Count > 0)
                        {
                            if (m_objDataSetFillPeriodCombo.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSetFillPeriodCombo.Tables[0].Columns.Contains("sCategory"))
                                {
                                    MaturityArr.Clear();
                                    for (int i = 0; i < m_objDataSetFillPeriodCombo.Tables[0].Rows.Count; i++)
                                    {
                                        // Here sCategory must be plain numeric text. "91" becomes
                                        // 91, while text such as "91 Days" throws a
                                        // FormatException, which is logged.
                                        MaturityArr.Add(Convert.ToSingle(m_objDataSetFillPeriodCombo.Tables[0].Rows[i]["sCategory"]));
                                    }

                                    MaturityArr.Sort();
                                    if (m_ComboMonthlyPeriod.Items.Count == 1)
                                    {
                                        for (int i = 0; i < MaturityArr.Count; i++)
                                        {
                                            m_ComboMonthlyPeriod.Items.Add(MaturityArr[i]);
                                        }
                                    }
                                }
                            }
                            GetLastMsgTimeStamp();
                        }
                    }
                }
                
                else
                {
                    // Any other index name leaves the combo items and the visibility as they are,
                    // and only decides which entry is shown.
                    if (m_TPComboBoxPeriod.Items.Count > 0)
                    {
                        // A saved Period is applied only for the FIMMDA exchange when the current
                        // index equals IndexName. A saved Period with another exchange leaves the
                        // selection unchanged.
                        if (this.Period != "" && this.Period != null)
                        {
                            if (m_TPComboBoxExchange.Text == "FIMMDA")
                            {
                                if (m_ComboBoxCurrency.Text == this.IndexName)
                                {
                                    m_TPComboBoxPeriod.Text = this.Period;
                                }

                                else
                                {
                                    // The index differs from the one Period belongs to, so the
                                    // selection falls back to the first entry.
                                    m_TPComboBoxPeriod.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // With no saved Period, the first entry, normally "ALL", is selected.
                            m_TPComboBoxPeriod.SelectedIndex = 0;
                        }
                    }
                   
                }//end of else
                
            }
            catch (Exception objException)
            {
                // Logged at the same level as in GetLastMsgTimeStamp. The combos keep whatever was
                // added before the exception.
                CErrorLog.WriteLog(m_strFormName, "FillPeriodCombo()", objException.Message, 3);
            }

        }
        #endregion

    }//end of Debt Money Benchmark Rates
}//end of namespace
