/*
 * Handles a double-click on the report grid by turning the clicked cell into a chart request. The
 * report type string in m_strReportType picks the branch, and within it the clicked column decides
 * which key column and which title suffix are used. Titles come from the row's description or
 * symbol text, with a fixed fallback when that column is absent. Each successful branch ends in
 * one call to fireApplychartevent with m_nMsgType, m_strViewType, the row's key and the title. Any
 * exception is written to the error log instead of reaching the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;

namespace MeldaNor
{
   public partial class CFrmWPIReport:TickerPlant_UI.frmUIBase
    {
       /// <summary>
       /// Runs on every cell double-click; only the branch matching the report type is evaluated,
       /// and at most one chart event is fired because a click has one column index.
       /// </summary>
       private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
             // Cleared before any early return, so even a double-click that is ignored below
             // leaves m_bFlag false.
             m_bFlag =false;
                string strChartTitle = "";
                // A row index of -1 is the column header row, which holds no data to chart.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // Convert.ToString gives an empty string for null and DBNull as well as for an
                // empty value, so all three kinds of blank cell are ignored.
                if (Convert.ToString(m_dgvGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                {
                    return;
                }
                // Report types are matched as exact, case-sensitive strings. Any type not listed
                // here falls through to the final else branch, which is driven by the combo box
                // text instead.
                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    // Each measure column is checked with Contains before its Index is read,
                    // because the grid's columns vary with the loaded report.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                // Descriptions containing a dash get it stripped from the ends
                                // only. For example, "  Food Articles- " becomes "Food Articles",
                                // while "Fuel - Power" keeps its inner dash unchanged.
                                if (Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Contains("-")) 
                                {
                                 
									// Trim runs before Trim('-') so a dash hidden behind spaces is
									// still reached. However, "- Food" becomes " Food" because the
									// space after the stripped dash is not trimmed again.
									strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - IndexValue";
                                }
                                else
                                {
									strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim() + " - IndexValue";
                                }
                            }
                            else
                            {
                                // Used when the grid has no description column, so the chart still
                                // gets a title.
                                strChartTitle = TERMINAL_CHART_TITLE_INDEX;
                            }
                            // The index value column is charted through the KeyForIndex column.
                            // Unlike the measure columns, this key column is read without a
                            // Contains check.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    // These checks are separate ifs rather than else-ifs. Only one can match,
                    // since each compares against a different column's index.
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                if (Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Contains("-"))
                                {
									strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                }
                                else
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim() + " - ChgYoY(%)";
                                }
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }
                            // The year-on-year percent column uses the plain Key column, not
                            // KeyForIndex.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                if (Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Contains("-"))
                                {
									strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - ChgMoM(%)";
                                }
                                else
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim() + " - ChgMoM(%)";
                                }
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                            }
                            // The month-on-month column pairs with KeyForMonth. The pairings are:
                            // index value with KeyForIndex, yearly percent with Key, monthly
                            // percent with KeyForMonth.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", e.RowIndex].Value), strChartTitle);
                        }
                    }
                 }
                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    // The yearly WPI report offers only its one-year percent change column for
                    // charting, keyed by Key with the ChgYoY(%) suffix.
                    if (m_dgvGridView.Columns.Contains("OneYrBeforePerChg"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["OneYrBeforePerChg"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                if (Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Contains("-"))
                                {
									strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim().Trim('-') + " - ChgYoY(%)";
                                }
                                else
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value).Trim() + " - ChgYoY(%)";
                                }
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Monthly")
                {
                    // The FDI branch reads keys and symbols from m_objDataSet rather than from
                    // grid cells, and charts only the row of the latest month.
                    string strMaxMonth;
                    string strSymbol;

                    if (m_dgvGridView.Columns.Contains("nCurrentYear"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nCurrentYear"].Index)
                        {
                            // Tables.Count > 4 guarantees that Tables[4] exists before its first
                            // row is read for sMaxMonth.
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth"))
                                {
                                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                                    {
                                        // Only row 0 of table 4 is consulted, so a single
                                        // latest-month value applies to the whole grid.
                                        strMaxMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                        // Assumes grid row e.RowIndex lines up with row e.RowIndex
                                        // of table 0, since the symbol and key are taken from the
                                        // table by the grid's row index.
                                        strSymbol = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSymbolDescription"].ToString();
                                        // Gates the chart to the latest month. If sMaxMonth is
                                        // "Mar", double-clicking a row whose sMonth is "Mar" fires
                                        // the event, while a "Feb" row does nothing.
                                        if (m_dgvGridView.Rows[e.RowIndex].Cells["sMonth"].Value.ToString() == strMaxMonth)
                                        {
                                            strChartTitle = strSymbol + " - IndexValue";
                                            // The title here always uses the symbol description;
                                            // there is no fallback constant as in the WPI
                                            // branches.
                                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Key"]), strChartTitle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same latest-month gate as above, but the monthly percent column is charted
                    // with KeyForMonth from table 0.
                    if (m_dgvGridView.Columns.Contains("nCurrentYrPercentChngM"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nCurrentYrPercentChngM"].Index)
                        {
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth"))
                                {
                                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                                    {
                                        strMaxMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                        strSymbol = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSymbolDescription"].ToString();
                                        if (m_dgvGridView.Rows[e.RowIndex].Cells["sMonth"].Value.ToString() == strMaxMonth)
                                        {
                                            strChartTitle = strSymbol + " - ChgMoM(%)";
                                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["KeyForMonth"]), strChartTitle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same gate again for the yearly percent column, using KeyForYear from table
                    // 0.
                    if (m_dgvGridView.Columns.Contains("nCurrentYrPercentChngY"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nCurrentYrPercentChngY"].Index)
                        {
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                if (m_objDataSet.Tables[4].Columns.Contains("sMaxMonth"))
                                {
                                    if (m_objDataSet.Tables[4].Rows.Count > 0)
                                    {
                                        strMaxMonth = Convert.ToString(m_objDataSet.Tables[4].Rows[0]["sMaxMonth"]);
                                        strSymbol = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSymbolDescription"].ToString();
                                        if (m_dgvGridView.Rows[e.RowIndex].Cells["sMonth"].Value.ToString() == strMaxMonth)
                                        {
                                            strChartTitle = strSymbol + " - ChgYoY(%)";
                                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["KeyForYear"]), strChartTitle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_strReportType == "India GSM Cell Subscribers")
                {
                    // The GSM subscriber report uses the raw description without trimming or dash
                    // removal.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                // The index value title has no suffix, unlike the percent columns
                                // below.
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value);
                            }
                            else
                            {
                                // Without a description column the title is left empty, whereas
                                // the percent columns fall back to constants.
                                strChartTitle = "";
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                // The description is not trimmed here, so surrounding spaces stay
                                // in front of " - ChgYoY(%)".
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", e.RowIndex].Value), strChartTitle);
                        }
                    }
                }
                else if (m_strReportType == "Passengers Carried by Airlines on Domestic Route")
                {
                    // The domestic airline passenger report repeats the GSM logic exactly: the
                    // same columns, key pairings, suffixes and fallbacks.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value);
                            }
                            else
                            {
                                // As in the GSM branch, a missing description column gives an
                                // empty index title.
                                strChartTitle = "";
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForIndex", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nPercentChange"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("sDescription"))
                            {
                                strChartTitle = Convert.ToString(m_dgvGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            }
                            else
                            {
                                strChartTitle = TERMINAL_CHART_TITLE_MONTH;
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["KeyForMonth", e.RowIndex].Value), strChartTitle);
                        }
                    }
                }
                else
                {
                     // For these three selections a cell is chartable only when the row's
                     // nIndexValue cell has an underlined font. The check reads nIndexValue
                     // whatever column was clicked, and runs before the column checks below.
                     if (m_TPComboBoxRBICurrencyRates.Text== "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo")
                     {
                         if (m_dgvGridView["nIndexValue", e.RowIndex].Style.Font != null)
                         {
                             // FontStyle is a flags enum, so its string can be a list such as
                             // "Bold, Underline"; Contains finds Underline within any combination.
                             if (!(Convert.ToString(m_dgvGridView["nIndexValue", e.RowIndex].Style.Font.Style)).Contains("Underline"))
                             {
                                 return;
                             }
                         }
                         else
                         {
                             // A cell with no style font of its own counts as not underlined, so
                             // the click is ignored.
                             return;
                         }
                      }

                    // Only the index value column is chartable in this branch; double-clicks on
                    // other columns do nothing after the underline gate.
                    if (m_dgvGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                // These five selections chart values with the IndexValue suffix;
                                // every other selection is treated as a rate. For example, symbol
                                // "X" becomes "X - IndexValue" or "X - Rate(%)".
                                if (m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves" ||  m_TPComboBoxRBICurrencyRates.Text=="Reserve Money" || m_TPComboBoxRBICurrencyRates.Text=="Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text=="SCB Credit, Deposits & Investments" || m_TPComboBoxRBICurrencyRates.Text=="LAF Repo & Reverse Repo")
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["SymbolForChart", e.RowIndex].Value) + " - IndexValue";
                                }
                                else
                                {
                                    strChartTitle = Convert.ToString(m_dgvGridView["SymbolForChart", e.RowIndex].Value) + " - Rate(%)";
                                }
                            }
                            else
                            {
                                // Same five-way split as above, used when there is no
                                // SymbolForChart column to name the series.
                                if (m_TPComboBoxRBICurrencyRates.Text == "Foreign Exchange Reserves" || m_TPComboBoxRBICurrencyRates.Text == "Reserve Money" || m_TPComboBoxRBICurrencyRates.Text == "Broad Money Stock (M3)" || m_TPComboBoxRBICurrencyRates.Text == "SCB Credit, Deposits & Investments" || m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo")
                                {
                                    strChartTitle = TERMINAL_CHART_TITLE_INDEX;
                                }
                                else
                                {
                                    // This fallback is a literal string rather than a constant.
                                    strChartTitle = "Rate(%)";
                                }
                            }
                            // This branch always uses the plain Key column of the clicked row.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), strChartTitle);
                        }
                    }
                }
                }
            catch (Exception objException)
            {
                // The error is logged with the form name, the method name and the message, then
                // swallowed, so a failed lookup never interrupts the grid's handling of further
                // clicks.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", objException.Message, 3);
            }
        }
       }
    }
