/*
 * Feeds, displays, filters and colours the intraday block deals grid on top of the asynchronous
 * base form. ProcessFunctionAsync fills the shared DataSet under a lock. CallBackOnMainThread
 * takes the same lock to bind the first table to the grid and build the title. If no table came
 * back, it binds an empty one with the expected columns instead. The configuration dialog's volume
 * and price thresholds are turned into a single filter-mode flag, by the apply handler and again
 * by FilterData. ColorText paints grid cells by the buy/sell indicator.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Timers;
using Excel = Microsoft.Office.Interop.Excel;

using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// A form that participates in  asynchronous event tracking
    /// </summary>
    public partial class CFrmIntradayBlockDeals : frmUIBaseAsync
    {
        /// <summary>
        /// Background half of the refresh cycle: the base event fills m_objDataSet, and the chart
        /// key columns are then derived from whatever tables it returned.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Locks the same object that CallBackOnMainThread locks, so the grid is never rebound
            // while the DataSet is being refilled.
            lock (m_objDataSet)
            {
                //Get Instrument Data
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                // The DataSet is passed by ref, so the call may replace it; it is checked again
                // before CreateChartKey, which is skipped when nothing was returned.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    //Create / Update the Key Column based on symbol,series and instru_type
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// UI half of the refresh: binds table 0 to the grid, hides helper columns and sets the
        /// caption, or binds an empty table when no data arrived.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        //DataGridView is binded to the DataTable, so changes done
                        //to DataTable is automatically reflected in the DataGridView

                        m_dgvGridView.DataSource = null;
                        // Clearing DataSource first forces the grid to rebind and regenerate its
                        // columns even when the same DataTable instance is assigned again.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        // These helper columns stay in the bound table but are hidden from the
                        // user; Contains avoids an exception when a returned table lacks one of
                        // them.
                        if (m_dgvGridView.Columns.Contains("Key"))//using contains for robosutness
                        {
                            m_dgvGridView.Columns[("Key")].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))//using contains for robosutness
                        {
                            m_dgvGridView.Columns[("SymbolForChart")].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))//using contains for robosutness
                        {
                            m_dgvGridView.Columns[("SeriesForChart")].Visible = false;
                        }

                        // The visible caption is set only when IsTitleVisible is true, while Tag
                        // always receives the title so it is available either way.
                        if (IsTitleVisible == true)
                        {
                            this.Text = m_strTitle;//for title
                        }
                        this.Tag = m_strTitle;

                        // The last-update time comes from row 0 of a second table, and only when
                        // table 0 has rows and table 1 has that timestamp column; otherwise
                        // m_strLastUpdateTime keeps its previous value.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != "")
                            {
                                // The stored timestamp is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                // seconds, so an offset of 3600 turns 10:15 into 11:15, and is
                                // formatted as day-fullmonth-year with hours and minutes.
                                m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)).ToString("dd-MMMM-yyyy HH:mm");
                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                // The IST suffix is added only when no offset was applied, that
                                // is, when the time is shown exactly as stored.
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                if (IsTitleVisible == true)
                                {
                                    this.Text += m_strLastUpdateTime;//to be visible on the form
                                }
                                this.Tag += m_strLastUpdateTime;
                            }
                            else
                            {
                                // An empty timestamp clears the suffix so a stale time is not kept
                                // for later use.
                                m_strLastUpdateTime = "";
                            }
                        }
                    }
                    else
                    {
                        // With no table returned, the DataSet is cleared and given a 15-column
                        // empty table, so the grid still shows the usual headers.
                        m_objDataSet.Clear();
                        DataTable dataTable = new DataTable();

                        dataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE);
                        dataTable.Columns.Add("sSymbol");
                        dataTable.Columns.Add(TERMINAL_COLUMN_BUY_SELL_INDICATOR);
                        dataTable.Columns.Add("nLastTradedPrice");
                        dataTable.Columns.Add("%Change");
                        dataTable.Columns.Add(TERMINAL_COLUMN_NDIFF_VOLUME);
                        dataTable.Columns.Add(TERMINAL_COLUMN_NTRADED_VALUE);
                        dataTable.Columns.Add("nAverage");
                        dataTable.Columns.Add("Key");
                        dataTable.Columns.Add("SymbolForChart");
                        dataTable.Columns.Add("SeriesForChart");
                        dataTable.Columns.Add("dtDateTime");
                        //High/Low/Volume
                        dataTable.Columns.Add("nHighPrice");
                        dataTable.Columns.Add("nLowPrice");
                        dataTable.Columns.Add("Volume");

                        // Binding this placeholder keeps Tables[0] present for later code such as
                        // the configuration apply handler, which clears Tables[0].Rows.
                        m_objDataSet.Tables.Add(dataTable);
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        // The caption is set here without a last-update suffix, because there is
                        // no timestamp table in this case.
                        if (IsTitleVisible == true)
                        {
                            this.Text = m_strTitle;//for title
                        }
                        this.Tag = m_strTitle;
                    }
                }

                // Runs after the lock is released and hides the front panel whatever branch ran;
                // an exception thrown earlier skips it and is silently swallowed.
                m_PanelFront.Visible = false;
            }
            catch (Exception)
            {
                //some winforms exceptions
            }

        }

        /// <summary>
        /// ItemCheck handler for the exchange list: adds or removes the toggled item's Tag in
        /// m_ArrayListCheck.
        /// </summary>
        private void m_TPComboBoxExchange_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CheckedListBox objCheckedListBoxExchange = (CheckedListBox)sender;

                    if (objCheckedListBoxExchange.Items[e.Index] != null)
                    {
                        // The item comes from e.Index, so this acts on the item being toggled.
                        // The cast throws if the list holds any other type, and
                        // the catch logs it.
                        CTPCheckComboBoxItemMVT objLocal = (CTPCheckComboBoxItemMVT)objCheckedListBoxExchange.Items[e.Index];

                        // NewValue is the state about to be applied, not the current one.
                        // Indeterminate changes nothing, and Add does not check for an existing
                        // Tag, so repeated checks can add duplicates.
                        if (e.NewValue == CheckState.Checked)
                        {
                            m_ArrayListCheck.Add(objLocal.Tag);
                        }
                        else if (e.NewValue == CheckState.Unchecked)
                        {
                            m_ArrayListCheck.Remove(objLocal.Tag);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception, including a bad cast, is logged at level 1 and the list is left
                // as it was.
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxSelectScheme_CheckStateChanged()", error.Message, 1);
            }
        }

        /// <summary>
        /// Swaps Start for Stop and sets m_bStartStopTracker to false; the flag is false after
        /// Start and true after Stop.
        /// </summary>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            m_bStartStopTracker = false;
        }

        /// <summary>
        /// Restores the Start button and sets m_bStartStopTracker back to true.
        /// </summary>
        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            m_bStartStopTracker = true;
        }

        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // A configuration form left from an earlier click is disposed, so only one
                // instance and one subscription to its apply event exist at a time.
                if (m_objFrmEventTrackerConfiguration != null)
                {
                    m_objFrmEventTrackerConfiguration.Dispose();
                }
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                // The apply event routes the dialog's result to
                // m_objEventTrackerConfiguration_m_EventConfApply, which rebuilds the filter
                // flags.
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                // ShowDialog is modal and blocks this handler until the dialog closes; TopMost
                // keeps it above other windows meanwhile.
                m_objFrmEventTrackerConfiguration.ShowDialog();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", error.Message, 47);
            }
        }

        /// <summary>
        /// Rebuilds the filter mode after the dialog applies. The thresholds are read from the
        /// m_objEventTrackerConfiguration field, and the passed argument is not used.
        /// </summary>
        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            try
            {
                // Existing rows are dropped first, so the grid starts collecting again under the
                // new thresholds.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {

                    m_objDataSet.Tables[0].Rows.Clear();//to record from the start
                }

                // A threshold of zero means that filter is off. A non-numeric string throws before
                // the flags are reset, and the catch logs it, so the rows are cleared but the old
                // mode stays.
                m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
                m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
                m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);

                // Every mode flag is cleared so that the chain below leaves exactly one of them
                // set.
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bOnlyVolGreater = false;
                m_bVolLTPGreater = false;
                m_bVolLTPLesser = false;
                m_bBothLTP = false;
                m_bNone = false;

                // Priority chain from most to fewest thresholds. For example, volume 5000,
                // more-than 0 and less-than 120 fail the first three tests and set
                // m_bVolLTPLesser.
                if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bAll = true;
                }
                else if (m_bAll == false && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bBothLTP = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    m_bVolLTPGreater = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bVolLTPLesser = true;
                }
                else if (m_bAll == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_nFilterVolume != 0)
                {
                    m_bOnlyVolGreater = true;
                }
                else if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPMoreThan != 0)
                {
                    m_bOnlyLTPGreater = true;
                }
                else if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPLessThan != 0)
                {
                    m_bOnlyLTPLesser = true;
                }
                else
                {
                    // With all three thresholds at zero, m_bNone is set and no filtering mode
                    // applies.
                    m_bNone = true;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", objException.Message, 47);
            }

        }

        /// <summary>
        /// Same mode selection as the apply handler, but with early returns and without clearing
        /// rows or catching errors, so a conversion failure reaches the caller. Both must stay in
        /// step.
        /// </summary>
        public void FilterData()
        {
            m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
            m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
            m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);
            m_bAll = false;
            m_bOnlyLTPGreater = false;
            m_bOnlyLTPLesser = false;
            m_bOnlyVolGreater = false;
            m_bVolLTPGreater = false;
            m_bVolLTPLesser = false;
            m_bBothLTP = false;
            m_bNone = false;

            // Any nonzero value, negative included, counts as an active threshold. All three
            // active selects m_bAll and stops here.
            if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bAll = true;
                return;
            }

            if (m_bAll == false && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bBothLTP = true;
                return;
            }

            if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
            {
                m_bVolLTPGreater = true;
                return;
            }

            if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bVolLTPLesser = true;
                return;
            }

            if (m_bAll == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_nFilterVolume != 0)
            {
                m_bOnlyVolGreater = true;
                return;
            }

            if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPMoreThan != 0)
            {
                m_bOnlyLTPGreater = true;
                return;
            }

            if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPLessThan != 0)
            {
                m_bOnlyLTPLesser = true;
                return;
            }

            m_bNone = true;
        }

        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets cell fore colours from the buy/sell indicator. With the checkbox on it colours
        /// whole rows; with it off, only the indicator and price cells of row 0.
        /// </summary>
        private void ColorText()
        {
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_chkSetForeColor.Checked == true)
                {
                    // Each grid row is visited. Each Contains check lets a column missing from the
                    // bound table be skipped without an exception.
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // A B row gets m_UpTickColor in every listed column that exists,
                            // hidden helper columns included.
                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "B")
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("%Change"))
                                {
                                    m_dgvGridView["%Change", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nAverage"))
                                {
                                    m_dgvGridView["nAverage", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("Key"))
                                {
                                    m_dgvGridView["Key", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    m_dgvGridView["SymbolForChart", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    m_dgvGridView["SeriesForChart", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                {
                                    m_dgvGridView["nHighPrice", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                {
                                    m_dgvGridView["nLowPrice", i].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("Volume"))
                                {
                                    m_dgvGridView["Volume", i].Style.ForeColor = m_UpTickColor;
                                }
                            }
                            else if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "S")
                            {
                                // An S row gets m_DownTickColor in the same columns. Rows with any
                                // other indicator value keep their current colours.
                                if (m_dgvGridView.Rows.Count > 0)
                                {
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("%Change"))
                                    {
                                        m_dgvGridView["%Change", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nAverage"))
                                    {
                                        m_dgvGridView["nAverage", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("Key"))
                                    {
                                        m_dgvGridView["Key", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        m_dgvGridView["SymbolForChart", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    {
                                        m_dgvGridView["SeriesForChart", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                    {
                                        m_dgvGridView["nHighPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                    {
                                        m_dgvGridView["nLowPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Columns.Contains("Volume"))
                                    {
                                        m_dgvGridView["Volume", i].Style.ForeColor = m_DownTickColor;
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // The unchecked branch touches only row 0 and only the indicator and last
                    // traded price cells; other rows keep whatever colours they had.
                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                    {
                        if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                            }
                        }
                        else
                        {
                            // Unlike the checked branch, any value other than B here, not only S,
                            // gets m_DownTickColor.
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reapplies the grid colours through SetGridColor, then records the checkbox state in
        /// m_stFilterCriteria.m_bColor.
        /// </summary>
        private void m_chkSetForeColor_CheckedChanged(object sender, EventArgs e)
        {
            SetGridColor();
            m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked;            
        }

    }//form end
}//namespace end
