/*
 * Handles user events on the option-strategy form. Picking a trend refills the strategy list and
 * selects its first entry, which in turn fires the strategy handler that enables or clears the
 * break-even boxes. Double-clicking a strategy-name cell builds a key from that row and passes it
 * to GetEventStrategyDetailsEvnt, together with the form's current strategy, hashtables and spot
 * price. The header toggle resizes the panel and copies its visible state into the filter
 * criteria.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy : frmUIBaseAsync, IGeneralUIWindow
    {

        /// <summary>
        /// Callback signature used on a grid double-click; the two Hashtables are filled from
        /// m_objHashForCE and m_objHashForPE.
        /// </summary>
        public delegate void GetEventStrategyDetails(string f_strStrategy,string f_strKey, Hashtable f_objHashForCE, Hashtable f_objHashForPE, Double f_nSpotPrice);

        #region User_defined_methods

        private void m_TPComboTrend_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps a trend switch from adding to the previous list; unrecognised
            // trend text leaves the list empty.
            m_TPComboStrategy.Items.Clear();

            if (m_TPComboTrend.Text == "BULLISH")
            {

                m_TPComboStrategy.Items.Add(BULLLISH_BULL_CALL_SPREAD);
                m_TPComboStrategy.Items.Add(BULLLISH_BULL_PUT_SPREAD);
                m_TPComboStrategy.Items.Add(BULLLISH_CALL_BACK_SPREAD);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_COVERED_CALL);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_PUT_HEDGE);
                
                m_txtBEP1.Enabled = true;
                m_txtBEP2.Enabled = true;
            }
            else if (m_TPComboTrend.Text == "BEARISH")
            {
                m_TPComboStrategy.Items.Add(BEARISH_BEAR_CALL_SPREAD);
                m_TPComboStrategy.Items.Add(BEARISH_BEAR_PUT_SPREAD);
                m_TPComboStrategy.Items.Add(BEARISH_PUT_BACK_SPREAD);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_COVERED_PUT);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_CALL_HEDGE);
                m_txtBEP1.Enabled = true;
                m_txtBEP2.Enabled = true;
            }
            else if (m_TPComboTrend.Text == "NEUTRAL")
            {

                m_TPComboStrategy.Items.Add(NETURAL_LONG_STRADLE);
                m_TPComboStrategy.Items.Add(NETURAL_LONG_STRANGLE);
                m_TPComboStrategy.Items.Add(NETURAL_SHORT_STRADLE);
                m_TPComboStrategy.Items.Add(NETURAL_SHORT_STRANGLE);
                m_TPComboStrategy.Items.Add(NETURAL_STRAP);
                m_TPComboStrategy.Items.Add("Strip");
                m_TPComboStrategy.Items.Add(NETURAL_LONG_CALL_BUTTERFLY);
                m_TPComboStrategy.Items.Add(NETURAL_LONG_PUT_BUTTERFLY);
                m_TPComboStrategy.Items.Add(NETURAL_SHORT_CALL_BUTTERFLY);
                m_TPComboStrategy.Items.Add(NETURAL_SHORT_PUT_BUTTERFLY);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_LONG_GUTS);
                m_TPComboStrategy.Items.Add(OPTION_STRATEGY_SHORT_GUTS);
                // Neutral strategies have no break-even inputs, so earlier values are wiped and
                // the boxes locked.
                m_txtBEP1.Text = "";
                m_txtBEP2.Text = "";
                m_txtBEP1.Enabled = false;
                m_txtBEP2.Enabled = false;
            }
            // Setting index 0 raises m_TPComboStrategy_SelectedIndexChanged, which can change the
            // Enabled state set above; with an empty list no selection happens and the break-even
            // boxes keep their old state.
            if (m_TPComboStrategy.Items.Count != 0)
                m_TPComboStrategy.SelectedIndex = 0;
        }

        private void m_TPComboStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Back spreads lock the break-even boxes whatever the trend.
            if (m_TPComboStrategy.Text ==BULLLISH_CALL_BACK_SPREAD || m_TPComboStrategy.Text == BEARISH_PUT_BACK_SPREAD)
            {
                m_txtBEP1.Text = "";
                m_txtBEP2.Text = "";
                m_txtBEP1.Enabled = false;
                m_txtBEP2.Enabled = false;
            }
            else if (m_TPComboTrend.Text != "NEUTRAL")
            {
                // Re-enabling is skipped under NEUTRAL so the lock from the trend handler holds.
                m_txtBEP1.Enabled = true;
                m_txtBEP2.Enabled = true;
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as a null cell Value, is swallowed, so a failed lookup just
            // makes the double-click do nothing.
            try
            {
                // Header row clicks arrive with RowIndex -1 and have no data row to read.
                if (e.RowIndex < 0)
                    return;

                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.HeaderText ==
                  TERMINAL_COLUMN_STRATEGY_NAME)
                {
                    
                    string key="";

                    // NCDEX rows get "|9" appended to the key, e.g. "ABC" becomes "ABC|9"; other
                    // exchanges pass the Key cell unchanged.
                    if (m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SEXCHANGE].Value.ToString() == "NCDEX")
                    {
                        key = m_dgvGridView.Rows[e.RowIndex].Cells["Key"].Value.ToString() + '|' + '9';
                    }
                    else
                    {
                        key = m_dgvGridView.Rows[e.RowIndex].Cells["Key"].Value.ToString();
                    }
                    GetEventStrategyDetailsEvnt(m_strStrategy, key, m_objHashForCE,m_objHashForPE,m_nSpotPrice);
                    
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_ButtonDisplaySymbolBox_Click(object sender, EventArgs e)
        {
            if (!m_bIsProfilePanelVisible)
            {
                // Expanded height is 198 against 123 collapsed; the width stays 729 in both
                // states.
                m_PanelHeader.Size = new Size(729, 198);
                m_ButtonDisplaySymbolBox.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle;
                m_bIsProfilePanelVisible = true;
            }
            else
            {
                m_PanelHeader.Size = new Size(729, 123);
                m_ButtonDisplaySymbolBox.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
                m_bIsProfilePanelVisible = false;
            }
            // The filter criteria flag tracks panel visibility after every toggle.
            m_stFilterCriteria.m_bDownSideGap = m_bIsProfilePanelVisible;
        }

        private void m_btnReset_Click(object sender, EventArgs e)
        {
            // Deltas reset to "0.00" text while the break-even, loss and profit boxes are emptied.
            m_TPDelta1.Text = "0.00";
            m_TPDelta2.Text = "0.00";
            m_txtBEP1.Text = "";
            m_txtBEP2.Text = "";
            m_txtMaxLoss1.Text ="";
            m_txtMaxLoss2.Text = "";
            m_txtMaxProfit1.Text = "";
            m_txtMaxProfit2.Text = "";
        }

        #endregion
    }
}
