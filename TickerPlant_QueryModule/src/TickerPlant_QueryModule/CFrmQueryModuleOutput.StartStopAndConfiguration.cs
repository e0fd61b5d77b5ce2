/*
 * Handles the query module's filter panel, the Start/Stop toggle and the configuration and
 * strategy-builder dialogs. Applying a filter reads the exchange, symbol, strategy and message
 * combo boxes and five numeric filter strings. It then builds a DataView row filter over a copy of
 * m_objDataSetBkp, or restores the unfiltered rows when every choice is at its default. Either
 * way, it loads the first 100 rows into m_objDataSet for the grid and recomputes the paging
 * counters. The configuration dialog's apply event copies its values into the m_strFilter* strings
 * and reruns the same filter path, so a configuration change refreshes the grid immediately.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        /// <summary>
        /// Rebuilds the grid from the combo boxes and the five m_strFilter* strings. If any of the
        /// four main combo boxes holds text that is not one of its items, nothing is changed.
        /// Otherwise the typed filter fields are reset, and either the full backup or a filtered
        /// copy of it is shown, with m_bIsFilterApply recording which. Any exception, such as a
        /// non-numeric volume string reaching Convert.ToInt32, is logged with code 47. Whatever
        /// state was already changed before the failure stays in place.
        /// </summary>
        private void m_BtnApplyFilter_Click(object sender, EventArgs e)
        {          
            try
            {
                // These five strings are captured before anything else and used for the rest of
                // the method. Both the default check and the row-filter text are built from these
                // locals.
                var VolumeCopy = m_strFilterVolume;
                var LeassThanCopy = m_strFilterLTPLessThan;
                var MaxThanCopy = m_strFilterLTPMoreThan;
                var PercentageLessThanCopy = m_strFilterPercentChangeLessThan;
                var PercentageMaxThanCopy = m_strFilterPercentChangeMoreThan;
                //Set values
                m_objStrategyTrackerConfig.m_strVolume = m_strFilterVolume;
                // Copying the filter strings back into the tracker config means the next
                // configuration dialog opens with the values currently in force.
                m_objStrategyTrackerConfig.m_strLTPMoreThan = m_strFilterLTPMoreThan;
                m_objStrategyTrackerConfig.m_strLTPLessThan = m_strFilterLTPLessThan;
                m_objStrategyTrackerConfig.m_strPercentChangeMoreThan = m_strFilterPercentChangeMoreThan;
                m_objStrategyTrackerConfig.m_strPercentChangeLessThan = m_strFilterPercentChangeLessThan;
                // All four checks must pass for anything to happen. Text typed by hand that
                // matches no list item leaves the grid and every filter field untouched, with no
                // message.
                if (m_CmbExchange.Items.Contains(m_CmbExchange.Text))
                {
                    if (m_CmbSymbol.Items.Contains(m_CmbSymbol.Text))
                    {
                        if (m_CmbStrategy.Items.Contains(m_CmbStrategy.Text))
                        {
                            if (m_CmbMessage.Items.Contains(m_CmbMessage.Text))
                            {
                                //Write Query
                                m_nFilterExchangeID = 0;
                                // Every typed filter field is reset to its "no filter" value
                                // before the new query is built, so a criterion from the previous
                                // apply cannot carry over. The percent-change fields use -1000,
                                // the same value the default check below compares against as
                                // "-1000.00".
                                m_nFilterInstType = 0;
                                m_strFilterSymbol = "";
                                m_strFilterStrategy = "";
                                m_strFilterMessage = "";
                                m_strFilterInstrument = "";
                                m_strFilterOptionType = "";
                                m_nFilterVolume = 0;
                                m_dFilterLTPLessThan = 0;
                                m_dFilterLTPMoreThan = 0;
                                m_dFilterPercentChangeLessThan = -1000;
                                m_dFilterPercentChangeMoreThan = -1000;
                                m_strNSEFAOFilterCondition = "";
                                m_strMCXSEFAOFilterCondition = "";
                                m_strMCXSEDERFilterCondition = "";
                                m_strNCXFAOFilterCondition = "";
                                m_strNCDEXFAOFilterCondition = "";
                                // The tag always returns to the base title. The visible caption is
                                // only changed when the title menu item is checked.
                                Tag = TERMINAL_QUERY_MODULE_TITLE_TAG;
                                if (m_ToolStripMenuItemTitle.Checked)
                                {
                                    Text = TERMINAL_QUERY_MODULE_TITLE_TAG;
                                }

                                //Show all function call

                                int nCount = 0;
                                int Counter = 0;
                                // This branch is taken only when every combo box reads "ALL" and
                                // every numeric string is exactly at its unset text. For example,
                                // a volume of "0", LTP bounds of "0.00" and percent bounds of
                                // "-1000.00". A value such as "0.0" does not match, so it falls
                                // through to the filtered branch instead.
                                if (m_CmbExchange.Text == "ALL" && m_CmbSymbol.Text == "ALL" && m_CmbStrategy.Text == "ALL" && m_CmbMessage.Text == "ALL" && VolumeCopy == "0" && LeassThanCopy == "0.00" && MaxThanCopy == "0.00" && PercentageLessThanCopy == "-1000.00" && PercentageMaxThanCopy == "-1000.00")
                                {
                                    Counter = 0;
                                    // On the first page the grid is filled directly with at most
                                    // 100 rows from the backup. Any other page is handed to
                                    // FillGridViewFromDataSet with the full backup as the source.
                                    if (CurrentPage == 1)
                                    {
                                        m_objDataSet.Tables[0].Rows.Clear();
                                        // Caps the import at 100 rows. With 250 backup rows,
                                        // Counter is 100; with 40 rows, Counter is 40 and all of
                                        // them are imported.
                                        if (m_objDataSetBkp.Tables[0].Rows.Count >= 100)
                                        {
                                            Counter = 100;
                                        }
                                        else
                                        {
                                            Counter = m_objDataSetBkp.Tables[0].Rows.Count;
                                        }

                                        for (int i = 0; i < Counter; i++)
                                        {
                                            m_objDataSet.Tables[0].ImportRow(m_objDataSetBkp.Tables[0].Rows[i]);
                                        }
                                        // Clearing DataSource before reassigning it makes the grid
                                        // rebind to the same table object, so the newly imported
                                        // rows are picked up.
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    }
                                    else
                                    {
                                        FillGridViewFromDataSet(m_objDataSetBkp);
                                    }
                                    // Records that no filter is active. m_objFilterDataSet is not
                                    // rebuilt here, so it still holds the result of the last
                                    // filtered apply.
                                    m_bIsFilterApply = false;
                                    SetGridViewColor();                                    
                                    nCount = m_objDataSetBkp.Tables[0].Rows.Count;
                                    // The page count is derived from the total backup row count,
                                    // not from the 100 rows shown. Any count of 100 or fewer gives
                                    // exactly one page.
                                    if (nCount > 100)
                                    {
                                        TotalPage = Convert.ToInt32(Math.Ceiling(nCount / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED));
                                    }
                                    else
                                    {
                                        TotalPage = 1;
                                    }
                                    ChangeCounterInfo();                                    
                                    EnableDisableButton();
                                    // Stores the current combo box selections in
                                    // m_stFilterCriteria. The strategy and message combo boxes go
                                    // into the m_strSpotGroup and m_strSpotLocation members.
                                    m_stFilterCriteria.m_strSource = m_CmbExchange.Text;
                                    m_stFilterCriteria.m_strSpotGroup = m_CmbStrategy.Text;
                                    m_stFilterCriteria.m_strSpotLocation = m_CmbMessage.Text;
                                    m_stFilterCriteria.m_strSymbol = m_CmbSymbol.Text;
                                    m_stFilterCriteria.m_strInstrumentName = m_CmbInstrument.Text;
                                    m_stFilterCriteria.m_strTradingType = m_CmbOptType.Text;

                                }
                                else
                                {
                                    // From here the filter text is built as a sequence of "clause
                                    // AND " pieces. The trailing " AND " is cut off once all
                                    // clauses are added.
                                    m_bIsFilterApply = true;

                                    String strCondition = "";
                                    // Each known exchange entry sets a segment id and an
                                    // instrument type. The continuous, contract and option
                                    // variants also add CONTRACTTYPE 1, 2 or 3 respectively, and
                                    // record the entry text in that segment's own condition field.
                                    // Entries that share a segment id differ only in instrument
                                    // type or contract type.
                                    switch (m_CmbExchange.Text)
                                    {
                                        case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                                            m_nFilterExchangeID = 4;
                                            m_nFilterInstType = 1;
                                            break;
                                        case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                                            m_nFilterExchangeID = 3;
                                            m_nFilterInstType = 1;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS:
                                            m_nFilterExchangeID = 4;
                                            m_nFilterInstType = 2;
                                            strCondition = "CONTRACTTYPE=" + 1 + " AND ";
                                            m_strNSEFAOFilterCondition = TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT:
                                            m_nFilterExchangeID = 4;
                                            m_nFilterInstType = 2;
                                            strCondition = "CONTRACTTYPE=" + 2 + " AND ";
                                            m_strNSEFAOFilterCondition = TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NSE_OPTION:
                                            m_nFilterExchangeID = 4;
                                            m_nFilterInstType = 2;
                                            strCondition = "CONTRACTTYPE=" + 3 + " AND ";
                                            m_strNSEFAOFilterCondition = TICKERPLANT_EXCHANGE_NSE_OPTION;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCX:
                                            m_nFilterExchangeID = 2;
                                            m_nFilterInstType = 1;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 1 + " AND ";
                                            m_strMCXSEFAOFilterCondition = TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 2 + " AND ";
                                            m_strMCXSEFAOFilterCondition = TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT;
                                            break;

                                        case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 4;
                                            strCondition = "CONTRACTTYPE=" + 1 + " AND ";
                                            m_strMCXSEDERFilterCondition = TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 4;
                                            strCondition = "CONTRACTTYPE=" + 2 + " AND ";
                                            m_strMCXSEDERFilterCondition = TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCXSE_EQUITY:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 3;
                                            break;
                                        case TICKERPLANT_EXCHANGE_MCXSE_OPTION:
                                            m_nFilterExchangeID = 34;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 3 + " AND ";
                                            m_strMCXSEFAOFilterCondition = TICKERPLANT_EXCHANGE_MCXSE_OPTION;
                                            break;

                                        //Currency Segment
                                        case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS:
                                            m_nFilterExchangeID = 35;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 1 + " AND ";
                                            m_strNCXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT:
                                            m_nFilterExchangeID = 35;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 2 + " AND ";
                                            m_strNCXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NCX_OPTION:
                                            m_nFilterExchangeID = 35;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 3 + " AND ";
                                            m_strNCXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCX_OPTION;
                                            break;
                                        //TPContributors spot
                                        case TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT:
                                            m_nFilterExchangeID = 17;
                                            
                                            m_nFilterInstType = 1;
                                            break;

                                        //New Segement NCDEX

                                        case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS:
                                            m_nFilterExchangeID = 9;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 1 + " AND ";
                                            m_strNCDEXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT:
                                            m_nFilterExchangeID = 9;
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 2 + " AND ";
                                            m_strNCDEXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT;
                                            break;
                                        case TICKERPLANT_EXCHANGE_NCDEX_OPTION:
                                            m_nFilterExchangeID = 9;
                                           
                                            m_nFilterInstType = 1;
                                            strCondition = "CONTRACTTYPE=" + 3 + " AND ";
                                            m_strNCDEXFAOFilterCondition = TICKERPLANT_EXCHANGE_NCDEX_OPTION;
                                            break;

                                        // Any text not listed, including "ALL", leaves both ids at
                                        // 0. In that case the segment and instrument-type clauses
                                        // below are skipped.
                                        default:
                                            m_nFilterExchangeID = 0;
                                            m_nFilterInstType = 0;
                                            break;
                                    }

                                    // A zero id means "any segment", so no nSegmentId clause is
                                    // added. For example, the NSE future-contract entry produces
                                    // "CONTRACTTYPE=2 AND nSegmentId=4 AND nInstrumentType=2 AND
                                    // ".
                                    if (m_nFilterExchangeID != 0)
                                    {
                                        strCondition = strCondition + "nSegmentId=" + m_nFilterExchangeID + " AND ";
                                    }
                                    if (m_nFilterInstType != 0)
                                    {
                                        strCondition = strCondition + "nInstrumentType=" + m_nFilterInstType + " AND ";
                                    }

                                    if (m_CmbSymbol.Text != "ALL")
                                    {
                                        m_strFilterSymbol = m_CmbSymbol.Text;
                                        // Single quotes are doubled, as RowFilter string literals
                                        // require. A symbol typed as A'B becomes
                                        // sScripName='A''B'.
                                        strCondition = strCondition + "sScripName='" + m_strFilterSymbol.Replace("'", "''") + "' AND ";
                                    }

                                    if (m_CmbStrategy.Text != "ALL")
                                    {
                                        m_strFilterStrategy = m_CmbStrategy.Text;
                                        strCondition = strCondition + "sStrategy='" + m_strFilterStrategy.Replace("'", "''") + "' AND ";
                                    }

                                    if (m_CmbMessage.Text != "ALL")
                                    {
                                        m_strFilterMessage = m_CmbMessage.Text;
                                        strCondition = strCondition + "sMessage='" + m_strFilterMessage.Replace("'", "''") + "' AND ";
                                    }

                                    // The instrument and option-type combo boxes add a clause only
                                    // when they are neither empty nor "ALL". Unlike the other
                                    // four, their text is not checked against their item lists.
                                    if (m_CmbInstrument.Text != "")
                                    {
                                        if (m_CmbInstrument.Text != "ALL")
                                        {
                                            m_strFilterInstrument = m_CmbInstrument.Text;
                                            strCondition = strCondition + "sInstrumentName='" + m_strFilterInstrument.Replace("'", "''") + "' AND ";
                                        }
                                    }
                                    if (m_CmbOptType.Text != "")
                                    {
                                        if (m_CmbOptType.Text != "ALL")
                                        {
                                            m_strFilterOptionType = m_CmbOptType.Text;
                                            strCondition = strCondition + "sOptionType='" + m_strFilterOptionType.Replace("'", "''") + "' AND ";
                                        }
                                    }
                                    // The numeric strings are pasted into the filter text as they
                                    // are. A volume of "500" adds "Volume>=500". The Convert calls
                                    // only fill the typed fields and throw on non-numeric text,
                                    // which lands in the catch block.
                                    if (VolumeCopy != "0")
                                    {
                                        m_nFilterVolume = Convert.ToInt32(VolumeCopy);
                                        strCondition = strCondition + "Volume>=" + VolumeCopy + " AND ";
                                    }
                                    // Despite its name, MaxThanCopy holds the "LTP more than"
                                    // value. It becomes the lower bound (LTP>=), while
                                    // LeassThanCopy becomes the upper bound (LTP<=).
                                    if (MaxThanCopy != TERMINAL_QUERY_MODULE_PRECISION_TWO)
                                    {
                                        m_dFilterLTPMoreThan = Convert.ToDouble(MaxThanCopy);
                                        strCondition = strCondition + "LTP>=" + MaxThanCopy + " AND ";
                                    }
                                    if (LeassThanCopy != TERMINAL_QUERY_MODULE_PRECISION_TWO)
                                    {
                                        m_dFilterLTPLessThan = Convert.ToDouble(LeassThanCopy);
                                        strCondition = strCondition + "LTP<=" + LeassThanCopy + " AND ";
                                    }
                                    // Percent-change bounds are compared against
                                    // TERMINAL_QUERY_MODULE_DEFAULT rather than the literal
                                    // "-1000.00" used in the default check above.
                                    if (PercentageMaxThanCopy != TERMINAL_QUERY_MODULE_DEFAULT)
                                    {
                                        m_dFilterPercentChangeMoreThan = Convert.ToDouble(PercentageMaxThanCopy);
                                        strCondition = strCondition + "PERCENT_CHANGE>=" + PercentageMaxThanCopy + " AND ";
                                    }
                                    if (PercentageLessThanCopy != TERMINAL_QUERY_MODULE_DEFAULT)
                                    {
                                        m_dFilterPercentChangeLessThan = Convert.ToDouble(PercentageLessThanCopy);
                                        strCondition = strCondition + "PERCENT_CHANGE<=" + PercentageLessThanCopy + " AND ";
                                    }

                                    //Remove Trailing AND from string
                                    if (strCondition != "")
                                    {
                                        // Removes the final five characters, " AND ", that every
                                        // clause ends with. An empty condition is left as it is,
                                        // and an empty RowFilter lets every row through.
                                        strCondition = strCondition.Substring(0, strCondition.Length - 5);
                                    }

                                    // The filter is applied to a copy so that the backup table's
                                    // DefaultView keeps no RowFilter. Later "ALL" applies
                                    // therefore still see every backup row.
                                    var objDataSet = m_objDataSetBkp.Copy();
                                    var vw = objDataSet.Tables[0].DefaultView;
                                    vw.RowFilter = strCondition;
                                    m_objFilterDataSet = new DataSet();
                                    // ToTable materialises only the rows that pass the filter into
                                    // a new table. That table becomes the sole table of a fresh
                                    // m_objFilterDataSet, replacing the previous result.
                                    DataTable objTable = vw.ToTable();
                                    m_objFilterDataSet.Tables.Add(objTable);

                                    // Paging for the filtered case is counted from the filtered
                                    // rows. Here the counters are updated before the grid is
                                    // filled, the reverse of the unfiltered branch.
                                    nCount = m_objFilterDataSet.Tables[0].Rows.Count;
                                    if (nCount > 100)
                                    {
                                        TotalPage = Convert.ToInt32(Math.Ceiling(nCount / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED));
                                    }
                                    else
                                    {
                                        TotalPage = 1;
                                    }
                                    ChangeCounterInfo();

                                    EnableDisableButton();

                                    // The same first-page rule as the unfiltered branch applies:
                                    // at most 100 filtered rows are copied into m_objDataSet, and
                                    // other pages go through FillGridViewFromDataSet with the
                                    // filtered set.
                                    if (CurrentPage == 1)
                                    {
                                        m_objDataSet.Tables[0].Rows.Clear();
                                        Counter = 0;
                                        if (m_objFilterDataSet.Tables[0].Rows.Count >= 100)
                                        {
                                            Counter = 100;
                                        }
                                        else
                                        {
                                            Counter = m_objFilterDataSet.Tables[0].Rows.Count;
                                        }

                                        for (int i = 0; i < Counter; i++)
                                        {
                                            m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[i]);
                                        }
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    }
                                    else
                                    {
                                        FillGridViewFromDataSet(m_objFilterDataSet);
                                    }
                                    SetGridViewColor();

                                    //Set Configuration label text
                                    m_RichTextBoxConfig.Text = GetConfigurationFilterString();
                                    // The criteria snapshot is recorded only after the grid and
                                    // the configuration text are updated. It is never recorded for
                                    // an apply that failed earlier.
                                    m_stFilterCriteria.m_strSource = m_CmbExchange.Text;
                                    m_stFilterCriteria.m_strSpotGroup = m_CmbStrategy.Text;
                                    m_stFilterCriteria.m_strSpotLocation = m_CmbMessage.Text;
                                    m_stFilterCriteria.m_strSymbol = m_CmbSymbol.Text;
                                    m_stFilterCriteria.m_strInstrumentName = m_CmbInstrument.Text;
                                    m_stFilterCriteria.m_strTradingType = m_CmbOptType.Text;
                                    // m_strFilterLUT is cleared on every successful filtered
                                    // apply. The unfiltered branch leaves it as it was.
                                    m_strFilterLUT = "";
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                // Errors are logged rather than shown, so a failed apply leaves the grid as it was
                // before the failing step, with no visible message.
                CErrorLog.WriteLog(m_strFormName, "m_BtnApplyFilter_Click()", exp.Message, 47);
            }
        }

        /// <summary>
        /// The builder form is created once and kept in m_objFrmStrategyBuilder. Later clicks
        /// reshow the same instance modally instead of creating a new one.
        /// </summary>
        private void m_BtnBuilder_Click(object sender, EventArgs e)
        {
            if (m_objFrmStrategyBuilder == null)
            {
                m_objFrmStrategyBuilder = new CFrmStrategyBuilder(m_strUserId, "", m_bIsStrategyTrackerAllowed, m_bIsStrategyReportAllowed, false);
                m_objFrmStrategyBuilder.StartPosition = FormStartPosition.CenterScreen;
                m_objFrmStrategyBuilder.FormClosing += new FormClosingEventHandler(m_objFrmStrategyBuilder_FormClosing);
                m_objFrmStrategyBuilder.TopMost = true;
                CFrmStrategyBuilder objFrmBuilder = m_objFrmStrategyBuilder;
                objFrmBuilder.ShowDialog();
                // If the field was cleared while the dialog was open, the local reference is the
                // only one left, so that form is disposed here. If the field is still set, the
                // form is kept for reuse.
                if (m_objFrmStrategyBuilder == null)
                {
                    objFrmBuilder.Dispose();
                }
            }
            else
            {
                m_objFrmStrategyBuilder.TopMost = true;
                m_objFrmStrategyBuilder.ShowDialog();
            }
        }
        /// <summary>
        /// m_bStartStopTracker is false while the Stop button is visible and true while Start is
        /// visible. The menu toggle below relies on that pairing.
        /// </summary>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            m_bStartStopTracker = false;
        }
        /// <summary>
        /// Sets the flag to true, which is the state where the Start button is shown again.
        /// </summary>
        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            m_bStartStopTracker = true;
        }
        private void m_ToolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            m_BtnClear_Click(sender, e);
        }
        /// <summary>
        /// A true flag means the Stop button was pressed last, so the menu item runs the Start
        /// handler; otherwise it runs Stop. This keeps the buttons and the flag in step.
        /// </summary>
        private void m_ToolStripMenuItemStartStop_Click(object sender, EventArgs e)
        {
            if (m_bStartStopTracker)
            {
                //Lets Start Again
                m_BtnStart_Click(sender, e);
            }
            else
            {
                m_BtnStop_Click(sender, e);
            }
        }
        /// <summary>
        /// A new configuration form is created on every click from the current
        /// m_objStrategyTrackerConfig. Its apply event is wired before the form is shown modally,
        /// and the form is disposed once ShowDialog returns.
        /// </summary>
        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmStrategyConfiguration = new CFrmStrategyTrackerConfiguration(m_objStrategyTrackerConfig);
                m_objFrmStrategyConfiguration.m_EventConfApply += new CFrmStrategyTrackerConfiguration.m_objConfigurationApply(m_objFrmStrategyConfiguration_m_EventConfApply);
                m_objFrmStrategyConfiguration.TopMost = true;
                m_objFrmStrategyConfiguration.ShowDialog();
                m_objFrmStrategyConfiguration.Dispose();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", exp.Message, 47);
            }
        }
        /// <summary>
        /// Copies the five filter strings from the dialog's config object into this form's filter
        /// fields. It then refreshes the configuration text and reruns the filter. The null sender
        /// and event arguments are fine, because the apply handler reads only form state.
        /// </summary>
        private void m_objFrmStrategyConfiguration_m_EventConfApply(TickerPlant_UI.CStrategyTrackerConfig f_objStrategyTrackerConfig)
        {
            try
            {
                m_strFilterVolume = f_objStrategyTrackerConfig.m_strVolume;
                m_strFilterLTPMoreThan = f_objStrategyTrackerConfig.m_strLTPMoreThan;
                m_strFilterLTPLessThan = f_objStrategyTrackerConfig.m_strLTPLessThan;
                m_strFilterPercentChangeMoreThan = f_objStrategyTrackerConfig.m_strPercentChangeMoreThan;
                m_strFilterPercentChangeLessThan = f_objStrategyTrackerConfig.m_strPercentChangeLessThan; 

                m_RichTextBoxConfig.Text = GetConfigurationFilterString();
                // Because the apply handler writes the strings back into
                // m_objStrategyTrackerConfig, the values confirmed in the dialog are also kept for
                // the next time the dialog opens.
                m_BtnApplyFilter_Click(null, null);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmStrategyConfiguration_m_EventConfApply()", exp.Message, 47);
            }
        }
        /// <summary>
        /// Builds a readable summary of the active numeric filters, one " : "-separated entry per
        /// value that differs from its unset text. The result is stored in m_strFilterConfiguration
        /// and also returned.
        /// </summary>
        public string GetConfigurationFilterString()
        {
            try
            {
                // The string starts as a single space, which later serves as the marker for "no
                // filter set". With only a volume of "500" it grows to " Volume >= 500 : " and is
                // trimmed to " Volume >= 500".
                m_strFilterConfiguration = " ";
                if (m_strFilterVolume != "0")
                {
                    m_strFilterConfiguration = m_strFilterConfiguration + "Volume >= " + m_strFilterVolume + " : ";
                }
                if (m_strFilterLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO)
                {
                    m_strFilterConfiguration = m_strFilterConfiguration + "LTP >= " + m_strFilterLTPMoreThan + " : ";
                }
                if (m_strFilterLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO)
                {
                    m_strFilterConfiguration = m_strFilterConfiguration + "LTP <= " + m_strFilterLTPLessThan + " : ";
                }
                if (m_strFilterPercentChangeMoreThan != TERMINAL_QUERY_MODULE_DEFAULT)
                {
                    m_strFilterConfiguration = m_strFilterConfiguration + "%Chg >= " + m_strFilterPercentChangeMoreThan + " : ";
                }
                if (m_strFilterPercentChangeLessThan != TERMINAL_QUERY_MODULE_DEFAULT)
                {
                    m_strFilterConfiguration = m_strFilterConfiguration + "%Chg <= " + m_strFilterPercentChangeLessThan + " : ";
                }

                //Remove Trailing ":" from string
                if (m_strFilterConfiguration != " ")
                {
                    // Drops the three-character " : " that ends the last entry. When no entry was
                    // added, the single space is returned unchanged.
                    m_strFilterConfiguration = m_strFilterConfiguration.Substring(0, m_strFilterConfiguration.Length - 3);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "GetConfigurationFilterString()", exp.Message, 47);
            }
            // After an exception the field is returned as it stood, which may be a partly built
            // string.
            return m_strFilterConfiguration;
        }
    }
}
