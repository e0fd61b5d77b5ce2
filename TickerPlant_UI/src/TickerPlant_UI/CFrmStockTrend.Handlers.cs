using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members and handlers the stock trend window's pieces use (its designer wires the handlers) and no piece
    /// wrote. Each does what the window's own pieces around it do (the filter handlers ask again with
    /// m_nLastUpdateTime reset, the key filters of the other value boxes, the portfolio list the exchange handler
    /// fills) or what the same handler of its siblings (the commodity trends and the pivot point reports) does.
    /// </summary>
    public partial class CFrmStockTrend
    {
        /// <summary>
        /// Column ids of the columns the window adds to its profile: the scrip code as the other equity reports
        /// number it (1271); the others have no source (1638 on, after the delivery report's).
        /// </summary>
        private static class TPColumn
        {
            public const int SCRIPCODE = 1271;
            public const int TODAYS_LOW_BY_X = 1638;
            public const int TODAYS_HIGH_BY_X = 1639;
            public const int OPEN_GAP = 1640;
            public const int OPEN_PRICE = 1641;
            public const int PREVIOUS_CLOSE = 1642;
            public const int UPPER_CIRCUIT_LIMIT = 1643;
            public const int LOWER_CIRCUIT_LIMIT = 1644;
            public const int VOLUME = 1645;
            public const int PREVIOUS_HIGH = 1646;
            public const int PREVIOUS_LOW = 1647;
        }

        // The circuit bands the exchanges set (2, 5, 10 and 20 %), offered for the "near to circuit" trends.
        private static readonly string[] m_arrCircuitRanges = { "2", "5", "10", "20" };

        private bool IsOpenGapTrend()
        {
            string l_strTrend = m_TPStockTrendCombo.Text;
            return l_strTrend == "Open Gap Up" || l_strTrend == "Open Gap Down" || l_strTrend.StartsWith("Gap Up with") || l_strTrend.StartsWith("Gap Down with");
        }

        /// <summary>
        /// The filter of the stock trend request, as "tag=value|" pairs by the data web service's filter tags:
        /// the group (1000, its text), the index (1001) and the sector (1002, the codes of their lists, -1 for
        /// "ALL"), the number of records (1003), the trend (1111, its place in the trend list from 1; no file gives
        /// the codes), then what the trend asks for: the gap's range (1020, as the range list numbers it: 1 "&gt;",
        /// 2 "&gt;=", 3 "=", 4 "Between") with its value (1177) or bounds (1178, 1179); the circuit range (1192);
        /// the X % (1194) and the reversal % (1110); last the newest time stamp held (1195).
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strTrend = m_TPStockTrendCombo.Text;
                string l_strFilter = "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_GROUP + "=" + m_TPGroupComboBox.Text
                    + "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_INDEX + "=" + Convert.ToString(m_TPIndexComboBox.SelectedValue)
                    + "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_SECTOR + "=" + Convert.ToString(m_TPSectorComboBox.SelectedValue)
                    + "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_NUMBER_OF_RECORDS + "=" + m_TPTextBoxNoOfRecords.Text
                    + "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_STOCK_TREND + "=" + (m_TPStockTrendCombo.SelectedIndex + 1) + "|";

                if (IsOpenGapTrend())
                {
                    l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_SELECT_RANGE + "=" + (m_ComboBoxRange.SelectedIndex + 1) + "|";
                    if (m_ComboBoxRange.Text == "Between")
                    {
                        l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_STOCK_TRENDS_OPENGAP_FROM + "=" + m_TxtBoxFrom.Text + "|"
                            + (int)WebServiceConstant.FilterCriteria.TERMINAL_STOCK_TRENDS_OPENGAP_TO + "=" + m_TxtBoxTo.Text + "|";
                    }
                    else
                    {
                        l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_STOCK_TRENDS_OPENGAP_DEFAULT + "=" + m_TxtBoxDefault.Text + "|";
                    }
                }
                else if (l_strTrend == "Near To Upper Circuit" || l_strTrend == "Near To Lower Circuit")
                {
                    l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_SELECTED_CIRCUIT_LIMIT + "=" + m_ComboCircuitRangeValue.Text + "|";
                }
                else if (l_strTrend == "LTP > Today's Low By X %" || l_strTrend == "LTP < Today's High By X %")
                {
                    l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_LTP_COMPARER + "=" + m_TPTextBoxX.Text + "|";
                }
                else if (l_strTrend == "Low <= X % Open & reversal by X % ")
                {
                    l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_LTP_COMPARER + "=" + m_txtBoxX.Text + "|"
                        + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL + "=" + m_txtboxReversal.Text + "|";
                }
                else if (l_strTrend == "High >= X % Open & reversal by X % ")
                {
                    l_strFilter += (int)WebServiceConstant.FilterCriteria.TERMINAL_LTP_COMPARER + "=" + m_txtboxValueX.Text + "|"
                        + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL + "=" + m_txtboxReversalhigh.Text + "|";
                }

                f_strFilter = l_strFilter + (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS + "=" + m_nLastUpdateTime + "|";
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "FillFilterCriteria()", ex.Message, MESSAGE_TYPE.ERROR);
                return -1;
            }
        }

        /// <summary>
        /// Shows the columns the chosen trend is about and hides the other trend columns: the open gap for the gap
        /// trends, the circuit limits for the circuit trends, today's low / high by X for the X trends, the
        /// previous high and low for the trends on them. The other columns stay as the profile has them.
        /// </summary>
        private void ShowColumnsInGridView()
        {
            try
            {
                string l_strTrend = m_TPStockTrendCombo.Text;
                ShowColumn(TERMINAL_COLUMN_NOPEN_GAP, IsOpenGapTrend());
                bool l_bCircuit = l_strTrend.Contains("Circuit");
                ShowColumn(TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT, l_bCircuit);
                ShowColumn(TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT, l_bCircuit);
                ShowColumn(TERMINAL_COLUMN_TODAY_LOW_BY_X, l_strTrend == "LTP > Today's Low By X %");
                ShowColumn(TERMINAL_COLUMN_TODAY_HIGH_BY_X, l_strTrend == "LTP < Today's High By X %");
                ShowColumn(TERMINAL_COLUMN_PREVIOUS_HIGH, l_strTrend.Contains("Prev. High"));
                ShowColumn(TERMINAL_COLUMN_PREVIOUS_LOW, l_strTrend.Contains("Prev. Low"));
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "ShowColumnsInGridView()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        private void ShowColumn(string f_strColumn, bool f_bVisible)
        {
            if (m_dgvGridView.Columns.Contains(f_strColumn))
            {
                m_dgvGridView.Columns[f_strColumn].Visible = f_bVisible;
            }
        }

        /// <summary>
        /// Offers the circuit bands, the first selected.
        /// </summary>
        private void FillCircuitRangeValueCombo()
        {
            m_ComboCircuitRangeValue.Items.Clear();
            m_ComboCircuitRangeValue.Items.AddRange(m_arrCircuitRanges);
            m_ComboCircuitRangeValue.SelectedIndex = 0;
        }

        // Another circuit band asks again (only while the circuit trends show it).
        private void m_ComboCircuitRangeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_panelCircuitLimit.Visible && m_ComboCircuitRangeValue.Enabled && m_TPIndexComboBox.DataSource != null)
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ComboCircuitRangeValue_SelectedIndexChanged()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        /// <summary>
        /// Applies the chosen portfolio (the main program fills its keys into m_objProfileKeyCollection, and the
        /// reply's rows are kept to them) or none, and asks for the report.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxPortfolio.SelectedIndex > 0 && m_TPComboBoxPortfolio.Text != "")
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    m_strPortfolioName = m_TPComboBoxPortfolio.Text;
                    ArrayList l_objKeys = new ArrayList();
                    if (m_delegateApplyPortfolioProfile != null)
                    {
                        m_delegateApplyPortfolioProfile(this, m_strPortfolioName, ref l_objKeys);
                    }
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    m_strPortfolioName = "";
                }
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_BtnApply_Click()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        /// <summary>
        /// Fills the portfolio list: "-SELECT-", the chosen exchange's indices as '#' + name + ".B"/".N"/".SX" (as
        /// the exchange handler lists them), and, with the user-defined menu checked, the user's market watch
        /// portfolios. The previous choice stays selected when it is still listed.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strPrevious = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_BAR_REVERSAL_SELECT);

                ArrayList l_objIndexNames = new ArrayList();
                string l_strSuffix = "";
                if (m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY && m_delegateGetGarnoTecNames != null)
                {
                    m_delegateGetGarnoTecNames(l_objIndexNames);
                    l_strSuffix = TERMINAL_QUERY_MODULE_BSE_INDEX_NAME;
                }
                else if (m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_NSE_EQUITY && m_delegateGetNSEIndexNames != null)
                {
                    m_delegateGetNSEIndexNames(l_objIndexNames);
                    l_strSuffix = TERMINAL_QUERY_MODULE_NSE_INDEX_NAME;
                }
                else if (m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY && m_delegateGetMCXSEIndexNames != null)
                {
                    m_delegateGetMCXSEIndexNames(l_objIndexNames);
                    l_strSuffix = TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME;
                }
                l_objIndexNames.Sort();
                foreach (object l_objName in l_objIndexNames)
                {
                    m_TPComboBoxPortfolio.Items.Add('#' + Convert.ToString(l_objName) + l_strSuffix);
                }

                if (m_MenuItemUserDefined.Checked)
                {
                    string l_strDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserID + "\\Portfolio\\Market Watch";
                    if (Directory.Exists(l_strDirectory))
                    {
                        foreach (string l_strFile in Directory.GetFiles(l_strDirectory))
                        {
                            m_TPComboBoxPortfolio.Items.Add(Path.GetFileName(l_strFile).Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT)[0]);
                        }
                    }
                }

                if (l_strPrevious != "" && m_TPComboBoxPortfolio.Items.Contains(l_strPrevious))
                {
                    m_TPComboBoxPortfolio.Text = l_strPrevious;
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TPComboBoxPortfolio_Click()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        // A portfolio takes effect when Apply is pressed.
        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        // The portfolio menu stays open while its item is checked; leaving it closes it and refreshes the list.
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);
        }

        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            m_TPComboBoxPortfolio_Click(null, null);
        }

        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events, and shows what the button
        /// will do next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkStockTrend == false)
                {
                    IsLinkStockTrend = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else
                {
                    IsLinkStockTrend = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ButtonLinkUnlink_Click()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        // Shown, the window refreshes on its timer; hidden, it stops.
        private void CFrmStockTrend_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && m_bRefreshTimer)
            {
                m_objRefreshTimer.Start();
            }
            else
            {
                m_objRefreshTimer.Stop();
            }
        }

        // A double click on a row hands its key to the linked windows (the base's grid double click).
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            m_DgvControl_DoubleClick(sender, e);
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            m_nSelectedRowIndex = e.RowIndex;
        }

        // Typing in the grid jumps to a matching symbol.
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "SymbolForChart");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_KeyPress()", ex.Message, MESSAGE_TYPE.ERROR);
            }
        }

        // The lower bound of the gap range: digits and one point; Enter checks the range and asks.
        private void m_TxtBoxFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (NumericKey(m_TxtBoxFrom, e))
            {
                OpenGapValidation();
            }
        }

        // The reversal values: digits and one point; Enter asks again.
        private void m_txtboxReversal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (NumericKey(m_txtboxReversal, e))
            {
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
        }

        private void m_txtboxReversalhigh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (NumericKey(m_txtboxReversalhigh, e))
            {
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
        }

        // Lets digits, one point and backspace through; true for Enter.
        private static bool NumericKey(TextBox f_objTextBox, KeyPressEventArgs e)
        {
            int l_nKey = e.KeyChar;
            if (l_nKey == CUIConstants.VAL_ASCII_ENTER)
            {
                e.Handled = true;
                return true;
            }
            if (l_nKey == CUIConstants.VAL_ASCII_BACKSPACE || (l_nKey >= CUIConstants.VAL_ASCII_0 && l_nKey <= CUIConstants.VAL_ASCII_9))
            {
                return false;
            }
            if (l_nKey == CUIConstants.VAL_ASCII_Point && !f_objTextBox.Text.Contains("."))
            {
                return false;
            }
            e.Handled = true;
            return false;
        }
    }
}
