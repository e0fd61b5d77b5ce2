/*
 * Builds the exchange and instrument pickers and sets up the results grid of the strategy report
 * form, gating each choice on the user's privileges. FillExchangeComboBox lists the exchanges the
 * user may see and selects one, and that selection raises
 * m_TPComboBoxExchange_SelectedIndexChanged, which refills the instrument list for the chosen
 * exchange. m_nScreenerReportType steers both steps: type 0 accepts more privilege pairs and adds
 * an MCX futures entry, while any other type adds a hidden-name ScripCode column to the grid.
 * UpdateColumnProfileInGridView builds grid columns from a column profile, while SetVisualSetting
 * and SetScrollBars apply colours, fonts and scroll-bar choices to the grid, label and context
 * menu.
 */
#region references
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_Common;

using TickerPlant_UI;
using System.Text;
using FennoRel;
#endregion
namespace TickerPlant_QueryModule
{
    /// <summary>
    /// This class is used to display screener report.
    /// </summary>
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region UserFunctions

        /// <summary>
        /// Returns 0 on success and -1 when report type 0 lacks privilege pair (19, 17) or when any
        /// step throws; in the denied case the combo has already been cleared and stays empty.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Holds a marker, not a combo position; it stays -1 unless the preferred exchange
                // matched an added entry, and the code only compares it with -1.
                long lSelectedIndex = -1;
                m_TPComboBoxExchange.Items.Clear();
                if (m_nScreenerReportType == 0)
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(19, 17) == 0)
                    {
                        return -1;
                    }
                }
                // Report type 0 offers NSE to users holding either of the two NSE privileges,
                // while other report types require privilege (4, 1); the MCXSX branch further down
                // follows the same pattern with (34, 3) and (34, 4).
                if (m_nScreenerReportType == 0)
                {
                    if ((CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1) ||
                    (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 1))
                    {
                        m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_EQUITY);
                        if (0 == TICKERPLANT_EXCHANGE_NSE_EQUITY.CompareTo(m_strPreferredExchange))
                        {
                            lSelectedIndex = 4;
                        }
                    }
                }
                else
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                    {
                        m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_EQUITY);
                        if (0 == TICKERPLANT_EXCHANGE_NSE_EQUITY.CompareTo(m_strPreferredExchange))
                        {
                            lSelectedIndex = 4;
                        }
                    }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1)
                {
                    m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_BSE_EQUITY);
                    if (0 == TICKERPLANT_EXCHANGE_BSE_EQUITY.CompareTo(m_strPreferredExchange))
                    {
                        lSelectedIndex = 3;
                    }
                }
                if (m_nScreenerReportType == 0)
                {
                    if ((CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1) ||
                    (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 1))
                    {
                        m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSX_EQUITY);
                        if (0 == TICKERPLANT_EXCHANGE_MCXSX_EQUITY.CompareTo(m_strPreferredExchange))
                        {
                            lSelectedIndex = 34;
                        }
                    }
                }
                else
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1)
                    {
                        m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSX_EQUITY);
                        if (0 == TICKERPLANT_EXCHANGE_MCXSX_EQUITY.CompareTo(m_strPreferredExchange))
                        {
                            lSelectedIndex = 34;
                        }
                    }
                }
                // MCX futures appear only for report type 0; other report types never list this
                // exchange, even when privilege (2, 1) is held.
                if (m_nScreenerReportType == 0)
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 1)
                    {
                        m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_MCX_FUTURE);
                        if (0 == TICKERPLANT_EXCHANGE_MCX_FUTURE.CompareTo(m_strPreferredExchange))
                        {
                            lSelectedIndex = 2;
                        }
                    }
                }
                // Selecting an item here raises SelectedIndexChanged, which fills the instrument
                // combo. If no exchange was added, setting index 0 on the empty list throws
                // ArgumentOutOfRangeException, which the catch logs before returning -1.
                if (lSelectedIndex == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    if (0 == m_strPreferredExchange.CompareTo(""))
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        // Assigning Text selects the list item with that exact text, so the
                        // preferred exchange becomes current. For example, a preferred value equal
                        // to the BSE entry selects BSE even when NSE was added ahead of it.
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, 47);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Event done when change Exchange ComboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While a workspace is loading, the saved filter criteria are kept; a change made
                // by the user clears them before the instruments are rebuilt.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string strSelectedExchange = m_TPComboBoxExchange.Text;
                // Each branch rebuilds the instrument list for one exchange and selects its first
                // entry. If the text matches none of the four exchanges, the instrument combo
                // keeps its previous items.
                if (strSelectedExchange == TICKERPLANT_EXCHANGE_BSE_EQUITY)
                {
                    // BSE clears the instrument list only when privilege (3, 1) is held; without
                    // it, the earlier exchange's instruments stay in place.
                    if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1)
                    {
                        m_TPComboBoxInstrument.Items.Clear();
                        m_TPComboBoxInstrument.Items.Add(TICKERPLANT_INSTRUMENT_EQUITY);
                        m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                }
                else if (strSelectedExchange == TICKERPLANT_EXCHANGE_NSE_EQUITY)
                {
                    // Clearing first means that a user with neither NSE privilege is left with an
                    // empty instrument list. Equity is listed ahead of the futures entries, so
                    // with both privileges index 0 selects Equity.
                    m_TPComboBoxInstrument.Items.Clear();
                    if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                    {
                        m_TPComboBoxInstrument.Items.Add(TICKERPLANT_INSTRUMENT_EQUITY);
                        m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 1)
                    {
                        m_TPComboBoxInstrument.Items.Add("FUT Contract");
                        m_TPComboBoxInstrument.Items.Add("FUT Continuous");
                        m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                }
                else if (strSelectedExchange == TICKERPLANT_EXCHANGE_MCXSX_EQUITY)
                {
                    m_TPComboBoxInstrument.Items.Clear();
                    if (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1)
                    {
                        m_TPComboBoxInstrument.Items.Add(TICKERPLANT_INSTRUMENT_EQUITY);
                        m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 1)
                    {
                        m_TPComboBoxInstrument.Items.Add("FUT Contract");
                        m_TPComboBoxInstrument.Items.Add("FUT Continuous");
                        m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                } 
                else if (strSelectedExchange == TICKERPLANT_EXCHANGE_MCX_FUTURE)
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 1)
                    {
                        // MCX offers only the two futures forms, so index 0 always selects "FUT
                        // Contract".
                        m_TPComboBoxInstrument.Items.Clear();
                       
                            m_TPComboBoxInstrument.Items.Add("FUT Contract");
                            m_TPComboBoxInstrument.Items.Add("FUT Continuous");
                            m_TPComboBoxInstrument.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, 47);
            }
        }
        /// <summary>
        /// Method used to Update Column profile in GridView
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is rebuilt from scratch, so after the loop the column indices match the
                // profile's slot indices. The index-based SortMode access below relies on this.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a data source shows only the profiled columns
                // and not every field of the data.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nTPStartIndex = 0; nTPStartIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nTPStartIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btDisplayName));
                    // Setting the binding property to the column name ties each column to the data
                    // field with the same name as the profile's m_btName.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nTPStartIndex].m_Alignment;
                    if (false == m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nTPStartIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // For non-zero report types a ScripCode column is added after the profiled
                // columns. The Contains check stops it from being added twice when the profile
                // already lists it.
                if (0 != m_nScreenerReportType)
                {
                    if (true != m_dgvGridView.Columns.Contains("nScripCode"))
                    {
                        // Writes the new column into the profile slot just past the last selected
                        // one, then raises the count by one. For example, with 5 selected columns
                        // the ScripCode entry fills slot 5 and the count becomes 6. The attribute
                        // array must have a free slot at that index; if it does not, the exception
                        // is caught and logged, and the grid keeps the columns already added.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1271;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("ScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Records the new slot index in the profile's TERMINAL_COLUMN_SSECTOR
                        // position entry.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        m_dgvGridView.Columns.Add("nScripCode", "ScripCode");
                        m_dgvGridView.Columns["nScripCode"].DataPropertyName = "nScripCode";
                        m_dgvGridView.Columns["nScripCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nScripCode"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // This column is never sortable, whatever the value of
                        // m_bIsSortingAllowed.
                        m_dgvGridView.Columns["nScripCode"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 47);
            }
        }
        /// <summary>
        /// this method of Terminal is used to apply visual settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows and the empty grid background share one colour, and odd rows use the
                // alternating style. Both kinds of row use the same text colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A grid font that cannot be built, such as one with size 0, throws here; the
                // catch then skips every later label and header setting.
                System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                // Color.IsEmpty marks a colour that was never set, and in that case the form's
                // built-in label defaults are used instead.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TextBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TextBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name or a zero size falls back to bold Tahoma 12; otherwise
                // the saved label name, size and style are used.
                if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
                {
                    System.Drawing.Font objFont1 = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TextBoxLabel.Font = objFont1;
                }
                else
                {
                    System.Drawing.Font objFont2 = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TextBoxLabel.Font = objFont2;
                }

                // Header colours are only overwritten when set, so an unset value leaves the
                // header's current colour in place.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Runs after the label font has been applied, so the panel takes the label's
                // height under the new font.
                m_PanelLabel.Height = m_TextBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 47);
            }
        }
        /// <summary>
        /// Allow to set scrollbar setting
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Sets the grid, the form's ScrollBars property and the menu check marks from the
                // same value so that all three agree.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Clearing every check mark first leaves exactly one item checked after the switch
                // for the four listed values. Any other value leaves all of them unchecked.
                foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objToolStripMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;

                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;

                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;

                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, 47);
            }
        }
        #endregion
    }
}
