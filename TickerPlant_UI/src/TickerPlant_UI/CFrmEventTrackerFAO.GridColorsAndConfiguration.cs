/*
 * Colors the event tracker grid's cells by message code, maps exchange display strings to exchange
 * ids, keeps the instrument-type filter's check states consistent, toggles the start and stop
 * buttons, and turns configured volume and LTP thresholds into a set of filter flags. SetGridColor
 * recolors every row and ColorText recolors only grid row 0, and both share one rule: add-type
 * codes get m_UpTickColor and delete-type codes get m_DownTickColor. While m_chkSetForeColor is
 * checked all seven columns take that color; otherwise only the message column does and the rest
 * get m_RowForeColor. The configuration dialog raises m_EventConfApply, whose handler clears table
 * 0 and sets exactly one of the eight m_b filter flags; FilterData applies the same rule to the
 * stored configuration.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// EventTrackerFAO
    /// </summary>
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        #region Methods
        /// <summary>
        /// Set Grid forecolor
        /// </summary>
        private void SetGridColor()
        {
            // Any failure, such as a message code that is not a number or a grid with fewer rows
            // than table 0, is logged under "SetGridColor()". The loop then stops, so rows with
            // lower indices than the failing one keep their old colors.
            try
            {
                // Colored mode: each of the seven listed columns in a row takes the up or down
                // color for that row's message code.
                if (m_chkSetForeColor.Checked == true)
                {
                    // An empty DataSet or an empty table 0 leaves the grid untouched, with no
                    // error logged.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The loop walks table 0 from its last row down to index 0 and uses i - 1
                        // both as the DataTable row and as the DataGridView row. The grid rows
                        // must therefore line up one to one with table 0. If the grid is sorted or
                        // holds fewer rows, colors land on the wrong rows or the indexer throws
                        // into the catch below.
                        for (int i = m_objDataSet.Tables[0].Rows.Count; i > 0; i--)
                        {
                            // The code passes through ToString before Convert.ToInt32, so a DBNull
                            // cell becomes an empty string and throws FormatException. A value
                            // such as "12" parses to 12 and is then matched against the enum
                            // cases.
                            int nMsgCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString());

                            // Codes outside both case groups fall to default and keep whatever
                            // colors their cells already had.
                            switch (nMsgCode)
                            {
                                // Add-type messages (quotes, inquiries and trades) all share
                                // m_UpTickColor.
                                case (int)EventTrackerMessageType.BID:
                                case (int)EventTrackerMessageType.ASK:
                                case (int)EventTrackerMessageType.TR_INQ:
                                case (int)EventTrackerMessageType.PERIODIC_QUOTE:
                                case (int)EventTrackerMessageType.TRADE:
                                case (int)EventTrackerMessageType.BID_ASK_TRADE:
                                case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADE:

                                    // Each assignment checks that the grid has rows and that the
                                    // column exists. Cells whose column is not in the grid are
                                    // skipped, so a grid with fewer columns still colors the rest.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    // "dtDateTime", "sSymbol", "nClosePrice", "PercentChange" and
                                    // "Volume" are matched as literal column names, unlike the
                                    // message and exchange-symbol columns, which use constants.
                                    // Renaming a grid column silently stops it from being colored.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                                    {
                                        m_dgvGridView["dtDateTime", i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                                    {
                                        m_dgvGridView["sSymbol", i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                                    {
                                        m_dgvGridView["nClosePrice", i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                                    {
                                        m_dgvGridView["PercentChange", i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                                    {
                                        m_dgvGridView["Volume", i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    break;

                                // Delete-type messages mirror the add-type list one for one and
                                // take m_DownTickColor on the same seven columns.
                                case (int)EventTrackerMessageType.BIDDELETE:
                                case (int)EventTrackerMessageType.ASKDELETE:
                                case (int)EventTrackerMessageType.TR_INQDELETE:
                                case (int)EventTrackerMessageType.PRD_QUOTEDELETE:
                                case (int)EventTrackerMessageType.TRADEDELETE:
                                case (int)EventTrackerMessageType.BID_ASK_TRADEDELETE:
                                case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADEDELETE:

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                                    {
                                        m_dgvGridView["dtDateTime", i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                                    {
                                        m_dgvGridView["sSymbol", i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                                    {
                                        m_dgvGridView["nClosePrice", i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                                    {
                                        m_dgvGridView["PercentChange", i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                                    {
                                        m_dgvGridView["Volume", i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    break;

                                // Codes in neither group are left alone.
                                default:
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Plain mode: only the message column keeps the up or down color, and every
                    // other listed column falls back to m_RowForeColor. This is how turning the
                    // checkbox off undoes the full-row coloring of the branch above.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = m_objDataSet.Tables[0].Rows.Count; i > 0; i--)
                        {
                            // The code is parsed the same way as in the colored branch, with the
                            // same FormatException on empty or non-numeric cells.
                            int nMessageCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString());

                            switch (nMessageCode)
                            {
                                case (int)EventTrackerMessageType.BID:
                                case (int)EventTrackerMessageType.ASK:
                                case (int)EventTrackerMessageType.TR_INQ:
                                case (int)EventTrackerMessageType.PERIODIC_QUOTE:
                                case (int)EventTrackerMessageType.TRADE:
                                case (int)EventTrackerMessageType.BID_ASK_TRADE:
                                case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADE:

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                                    {
                                        // The message column still shows direction in plain mode,
                                        // so add-type rows keep m_UpTickColor here.
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, i - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                                    {
                                        // The remaining six columns are reset to the ordinary row
                                        // color rather than left as they were.
                                        m_dgvGridView["dtDateTime", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                                    {
                                        m_dgvGridView["sSymbol", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                                    {
                                        m_dgvGridView["nClosePrice", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                                    {
                                        m_dgvGridView["PercentChange", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                                    {
                                        m_dgvGridView["Volume", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    break;

                                case (int)EventTrackerMessageType.BIDDELETE:
                                case (int)EventTrackerMessageType.ASKDELETE:
                                case (int)EventTrackerMessageType.TR_INQDELETE:
                                case (int)EventTrackerMessageType.PRD_QUOTEDELETE:
                                case (int)EventTrackerMessageType.TRADEDELETE:
                                case (int)EventTrackerMessageType.BID_ASK_TRADEDELETE:
                                case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADEDELETE:

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                                    {
                                        // Delete-type rows keep m_DownTickColor on the message
                                        // column only.
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, i - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                                    {
                                        // The date, symbol, price, percent and volume cells return
                                        // to m_RowForeColor, the same as for add-type rows in
                                        // plain mode.
                                        m_dgvGridView["dtDateTime", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                                    {
                                        m_dgvGridView["sSymbol", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                                    {
                                        m_dgvGridView["nClosePrice", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                                    {
                                        m_dgvGridView["PercentChange", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                                    {
                                        m_dgvGridView["Volume", i - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    break;

                                // As in the colored branch, unknown codes are not reset, so any up
                                // or down color they had earlier stays.
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Only the exception message is logged; the stack trace is not passed on.
                CErrorLog.WriteLog(m_strFormName, "SetGridColor()", err.Message, (short)CErrorLogCodes.ApplicationAction);
            }
        }

        /// <summary>
        /// Get ExchangeID for Selected Exchange
        /// </summary>
        public int GetExchangeIDForString(string f_strExchange)
        {
            // -1 is returned for any string that matches no case, including null and differently
            // cased text such as "nse".
            int nRetExId = -1;

            // The match is exact and case-sensitive against the display strings. For example
            // "MCX-SX F&O" yields (int)ExchangeId.MCXSXFNO, while "MCX-SX FNO" yields -1.
            switch (f_strExchange)
            {
                case "NSE":
                    nRetExId = (int)ExchangeId.NSE;
                    break;
                case "MCX":
                    nRetExId = (int)ExchangeId.MCX;
                    break;
                case "MCX-SX CDS":
                    nRetExId = (int)ExchangeId.MCXSXCDS;
                    break;
                case "MCX-SX F&O":
                    nRetExId = (int)ExchangeId.MCXSXFNO;
                    break;
                case "NCDEX":
                    nRetExId = (int)ExchangeId.NCDEX;
                    break;
                case "NSE-CUR":
                    nRetExId = (int)ExchangeId.NSECUR;
                    break;
            }
            // Callers must treat -1 as "no exchange" before using the value as an ExchangeId.
            return nRetExId;
        }

        /// <summary>
        /// on item check in comboboxfilter
        /// </summary>
        private void m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            // This handler runs on ItemCheck, which fires before the clicked item's state changes.
            // That is why e.NewValue, not the current checked state, tells whether the item is
            // being checked.
            try
            {
                if (sender != null)
                {
                    // The handler unsubscribes itself so that its own SetItemChecked calls below
                    // do not raise ItemCheck back into it. It is subscribed again at the end.
                    m_TPComboBoxFilter.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                    // The sender is cast to CheckedListBox, but the item updates below go through
                    // m_TPComboBoxFilter directly.
                    CheckedListBox objDetailCheckedListBox = (CheckedListBox)sender;

                    // The item acted on is taken as the list's SelectedItem, not as e.Index. If
                    // nothing is selected, nothing else changes and the handler is simply
                    // reattached.
                    if (objDetailCheckedListBox.SelectedItem != null)
                    {
                        // Every item in the list must be a CTPCheckComboBoxItemMVT with a non-null
                        // Tag; otherwise the cast or Tag.ToString() throws and the error is
                        // logged.
                        CTPCheckComboBoxItemMVT objSelectedItem = (CTPCheckComboBoxItemMVT)objDetailCheckedListBox.SelectedItem;

                        // Touching any item tagged neither "FUTURE" nor "OPTION" clears all
                        // checked "FUTURE" items, whether that item is being checked or unchecked.
                        if (objSelectedItem.Tag.ToString() != "FUTURE" && objSelectedItem.Tag.ToString() != "OPTION")
                        {
                            // The loop covers the whole list, so every "FUTURE" item is unchecked,
                            // not just the first.
                            for (int p = 0; p < m_TPComboBoxFilter.Items.Count; p++)
                            {
                                CTPCheckComboBoxItemMVT objItemToUnCheck = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[p];

                                if (objItemToUnCheck.Tag.ToString() == "FUTURE")
                                {
                                    // The item's Value is used as its list index for both
                                    // CheckedIndices and SetItemChecked, so Value must equal the
                                    // item's position in Items.
                                    if (m_TPComboBoxFilter.CheckedIndices.Contains(objItemToUnCheck.Value))
                                    {
                                        m_TPComboBoxFilter.SetItemChecked(objItemToUnCheck.Value, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Only checking a "FUTURE" item acts. Unchecking it, or touching an
                            // "OPTION" item, changes nothing else. Example: with items A (other
                            // tag), F ("FUTURE") and O ("OPTION"), checking F also checks A;
                            // checking or unchecking A afterwards unchecks F again.
                            if (objSelectedItem.Tag.ToString() == "FUTURE" && e.NewValue == CheckState.Checked)
                            {
                                for (int p = 0; p < m_TPComboBoxFilter.Items.Count; p++)
                                {
                                    CTPCheckComboBoxItemMVT objAllItems = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[p];

                                    // Items tagged "OPTION" or "FUTURE" are left as they are, and
                                    // every other item is checked.
                                    if (objAllItems.Tag.ToString() != "OPTION" && objAllItems.Tag.ToString() != "FUTURE")
                                    {
                                        // An item is checked only when it is not already in
                                        // CheckedIndices, so no extra ItemCheck work is done for
                                        // items already checked.
                                        if (!m_TPComboBoxFilter.CheckedIndices.Contains(objAllItems.Value))
                                        {
                                            m_TPComboBoxFilter.SetItemChecked(objAllItems.Value, true);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The handler is reattached so that the next user click is handled again.
                    m_TPComboBoxFilter.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                }
            }
            catch (Exception err)
            {
                // The error is logged under fixed form and method names, not m_strFormName.
                CErrorLog.WriteLog("CFrmEventTracker", "m_TPComboBoxExchange_CheckStateChanged()", err.Message, (short)CErrorLogCodes.SystemAction);
            }
        }

        /// <summary>
        /// To set value false when start button clicked
        /// </summary>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            // Only one of the two buttons is visible at a time. Focus moves to the button that is
            // now shown.
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            // Starting sets m_bStartStopTrackerFAO to false, and stopping sets it to true.
            m_bStartStopTrackerFAO = false;

        }

        /// <summary>
        /// To set value true when stop button clicked
        /// </summary>
        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            // This mirrors m_BtnStart_Click: Start becomes visible again and takes focus.
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            // True here marks the tracker as stopped, the opposite of the value set on start.
            m_bStartStopTrackerFAO = true;
        }

        /// <summary>
        /// Configure
        /// </summary>
        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // A dialog from an earlier click is unsubscribed and then disposed. Because a form
                // shown with ShowDialog is not disposed when closed, it is kept until this point.
                if (m_objFrmEventTrackerConfiguration != null)
                {
                    // The handler is removed before Dispose so that the old instance can no longer
                    // raise m_EventConfApply into this form.
                    m_objFrmEventTrackerConfiguration.m_EventConfApply -= new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                    m_objFrmEventTrackerConfiguration.Dispose();
                }
                // The new dialog receives this form and the current
                // m_objEventTrackerConfiguration, and its apply event is wired before it is shown.
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                // ShowDialog is modal, so this call blocks until the dialog closes. Any apply
                // events the dialog raises run m_objEventTrackerConfiguration_m_EventConfApply
                // while it is still open.
                m_objFrmEventTrackerConfiguration.ShowDialog();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", err.Message, (short)CErrorLogCodes.ApplicationAction);
            }
        }

        /// <summary>
        /// EventTrackerConfiguration_Apply
        /// </summary>
        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            try
            {
                // Tables[0] is read without checking Tables.Count. If the DataSet has no table,
                // the indexer throws and the error is logged before any setting changes.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Rows collected under the old thresholds are discarded before the new
                    // thresholds take effect.
                    m_objDataSet.Tables[0].Rows.Clear();
                }
                // The thresholds come from the configuration passed in, not from
                // m_objEventTrackerConfiguration. Convert returns 0 for a null string, and 0 means
                // "not set" in the rules below. Non-numeric text throws after the rows are already
                // cleared, leaving the earlier fields and flags as they were.
                m_nFilterVolume = Convert.ToInt32(f_objEventTrackerConfiguration.m_strVolume);
                m_dFilterLTPMoreThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPMoreThan);
                m_dFilterLTPLessThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPLessThan);
                // All eight flags are cleared first, so after the chain below exactly one of them
                // is true.
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bOnlyVolGreater = false;
                m_bVolLTPGreater = false;
                m_bVolLTPLesser = false;
                m_bBothLTP = false;
                m_bNone = false;
                // The branch order decides the flag. Every flag was cleared above and only one
                // branch runs, so the negated flag tests in the later conditions always pass.
                // Example: volume "500", more-than "0" and less-than "120" give 500, 0 and 120.
                // That is neither all three nor both LTP values, and not volume with more-than, so
                // m_bVolLTPLesser is set.
                if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0) //Vol, LtpGr, LtpLsr
                {
                    m_bAll = true;
                }
                else if (!m_bAll && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)//LtpGr,LtpLsr
                {
                    m_bBothLTP = true;
                }
                else if (!m_bAll && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)//Vol,LtpGr
                {
                    m_bVolLTPGreater = true;
                }
                else if (!m_bAll && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)//Vol,LTPLsr
                {
                    m_bVolLTPLesser = true;
                }
                else if (!m_bAll && !m_bVolLTPGreater && !m_bVolLTPLesser && m_nFilterVolume != 0) //Vol
                {
                    m_bOnlyVolGreater = true;
                }
                else if (!m_bAll && !m_bBothLTP && m_dFilterLTPMoreThan != 0) //LtpGr
                {
                    m_bOnlyLTPGreater = true;
                }
                else if (!m_bAll && !m_bBothLTP && m_dFilterLTPLessThan != 0) //LtpLsr
                {
                    m_bOnlyLTPLesser = true;
                }
                else
                {
                    m_bNone = true;
                }
            }
            catch (Exception err)
            {
                // The error is logged under m_strFormName. Flags already changed before the
                // failure stay changed.
                CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", err.Message, (short)CErrorLogCodes.ApplicationAction);
            }
        }

        /// <summary>
        /// Sets the filter flags from the current configuration
        /// </summary>
        public void FilterData()
        {
            // FilterData applies the same rule as the apply handler, but reads from the stored
            // m_objEventTrackerConfiguration and leaves table 0 alone. It has no try/catch, so a
            // null configuration or non-numeric text throws to the caller.
            m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
            m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
            m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);
            // The flags are cleared so that the chain below leaves exactly one of the eight set.
            m_bAll = false;
            m_bOnlyLTPGreater = false;
            m_bOnlyLTPLesser = false;
            m_bOnlyVolGreater = false;
            m_bVolLTPGreater = false;
            m_bVolLTPLesser = false;
            m_bBothLTP = false;
            m_bNone = false;
            // The branch order is the same as in the apply handler: all three, both LTP, volume
            // with more-than, volume with less-than, volume alone, more-than alone, less-than
            // alone, otherwise none.
            if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0) //Vol, LtpGr, LtpLsr
            {
                m_bAll = true;
            }
            else if (!m_bAll && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)//LtpGr,LtpLsr
            {
                m_bBothLTP = true;
            }
            else if (!m_bAll && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)//Vol,LtpGr
            {
                m_bVolLTPGreater = true;
            }
            else if (!m_bAll && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)//Vol,LTPLsr
            {
                m_bVolLTPLesser = true;
            }
            else if (!m_bAll && !m_bVolLTPGreater && !m_bVolLTPLesser && m_nFilterVolume != 0) //Vol
            {
                m_bOnlyVolGreater = true;
            }
            else if (!m_bAll && !m_bBothLTP && m_dFilterLTPMoreThan != 0) //LtpGr
            {
                m_bOnlyLTPGreater = true;
            }
            else if (!m_bAll && !m_bBothLTP && m_dFilterLTPLessThan != 0) //LtpLsr
            {
                m_bOnlyLTPLesser = true;
            }
            else
            {
                m_bNone = true;
            }
        }

        /// <summary>
        /// Colors the first grid row by message type
        /// </summary>
        /// <param name="f_objTickerPlantEventTrackerFAO">Event tracker message</param>
        private void ColorText(CTickerPlantEventTrackerFAO f_objTickerPlantEventTrackerFAO)
        {
            // Only grid row 0 is colored, using the code from the message header rather than from
            // table 0. The caller must have put this message's row at index 0 before calling, or
            // another row gets its color.
            if (m_dgvGridView.Rows.Count > 0)
            {
                // Colored mode matches SetGridColor: all seven columns take the direction color.
                if (m_chkSetForeColor.Checked == true)
                {
                    // The code is read directly as an int from the header, so no string parsing or
                    // FormatException occurs here.
                    int MessageType = f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode;

                    // This switch has no default, so codes outside both groups leave row 0's
                    // colors unchanged. Nothing here is inside try/catch, so grid errors reach the
                    // caller.
                    switch (MessageType)
                    {
                        //case: UPTICK
                        case (int)EventTrackerMessageType.BID:
                        case (int)EventTrackerMessageType.ASK:
                        case (int)EventTrackerMessageType.TR_INQ:
                        case (int)EventTrackerMessageType.PERIODIC_QUOTE:
                        case (int)EventTrackerMessageType.TRADE:
                        case (int)EventTrackerMessageType.BID_ASK_TRADE:
                        case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADE:

                            // For add-type codes, each existing column of row 0 gets
                            // m_UpTickColor. The Rows.Count test repeats the outer guard.
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                            {
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                            {
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                            {
                                m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                            {
                                m_dgvGridView["PercentChange", 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                            {
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_UpTickColor;
                            }
                            break;

                        //case: downtick
                        case (int)EventTrackerMessageType.BIDDELETE:
                        case (int)EventTrackerMessageType.ASKDELETE:
                        case (int)EventTrackerMessageType.TR_INQDELETE:
                        case (int)EventTrackerMessageType.PRD_QUOTEDELETE:
                        case (int)EventTrackerMessageType.TRADEDELETE:
                        case (int)EventTrackerMessageType.BID_ASK_TRADEDELETE:
                        case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADEDELETE:

                            // For delete-type codes, every existing listed column of row 0 gets
                            // m_DownTickColor.
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                            {
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                            {
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                            {
                                m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                            {
                                m_dgvGridView["PercentChange", 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                            {
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_DownTickColor;
                            }
                            break;
                    }
                }
                else
                {
                    // In plain mode only the message cell shows direction, and the other columns
                    // get m_RowForeColor, matching the unchecked branch of SetGridColor.
                    switch (f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode)
                    {
                        //case: UPTICK
                        case (int)EventTrackerMessageType.BID:
                        case (int)EventTrackerMessageType.ASK:
                        case (int)EventTrackerMessageType.TR_INQ:
                        case (int)EventTrackerMessageType.PERIODIC_QUOTE:
                        case (int)EventTrackerMessageType.TRADE:
                        case (int)EventTrackerMessageType.BID_ASK_TRADE:
                        case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADE:

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                            {
                                // The add-type message cell keeps m_UpTickColor even with full-row
                                // coloring off.
                                m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                            {
                                // The remaining columns of row 0 are set to m_RowForeColor
                                // explicitly, so a recycled row does not keep an earlier direction
                                // color.
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                            {
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                            {
                                m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                            {
                                m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                            {
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_RowForeColor;
                            }
                            break;

                        //case: downtick
                        case (int)EventTrackerMessageType.BIDDELETE:
                        case (int)EventTrackerMessageType.ASKDELETE:
                        case (int)EventTrackerMessageType.TR_INQDELETE:
                        case (int)EventTrackerMessageType.PRD_QUOTEDELETE:
                        case (int)EventTrackerMessageType.TRADEDELETE:
                        case (int)EventTrackerMessageType.BID_ASK_TRADEDELETE:
                        case (int)EventTrackerMessageType.QUOTES_CAUSING_TRADEDELETE:

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) == true)
                            {
                                // The delete-type message cell keeps m_DownTickColor in plain
                                // mode.
                                m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") == true && m_dgvGridView.Columns.Contains("dtDateTime") == true)
                            {
                                // As for add-type rows, the other six columns are reset to
                                // m_RowForeColor.
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) == true)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") == true && m_dgvGridView.Columns.Contains("sSymbol") == true)
                            {
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") == true && m_dgvGridView.Columns.Contains("nClosePrice") == true)
                            {
                                m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange") == true && m_dgvGridView.Columns.Contains("PercentChange") == true)
                            {
                                m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") == true && m_dgvGridView.Columns.Contains("Volume") == true)
                            {
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_RowForeColor;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// on check changed event of 'Set Forecolor' check box. To color alert msg as buy , sell and white
        /// </summary>
        private void m_chkSetForeColor_CheckedChanged(object sender, EventArgs e)
        {
            // All existing rows are recolored under the new mode straight away. SetGridColor reads
            // the checkbox itself, so it sees the new state.
            SetGridColor();
            // The checkbox state is stored in m_stFilterCriteria.m_bColor after recoloring.
            this.m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose (disposing true) and
            // only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form releases its own resources in both the disposing and finalizer paths.
            base.Dispose(disposing);
        }
        #endregion
    }
}
