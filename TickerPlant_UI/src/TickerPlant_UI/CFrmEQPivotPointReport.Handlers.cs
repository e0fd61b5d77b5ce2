using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members and handlers the equity pivot point report's pieces use (its designer wires the handlers) and no
    /// piece wrote. Each does what the same handler of its F&amp;O sibling (CFrmFAOPivotPointReport) does, for the
    /// report's own fields: exchange, formula, period, price and volume filters, historical date and portfolio.
    /// </summary>
    public partial class CFrmEQPivotPointReport
    {
        // The text of the formula label beside the formula combo (as the commodity and forex pivot windows give it).
        private const string TERMINAL_UIBASE_COLUMNINFO_FORMULA = "Formula";

        // The exchange the last Apply asked for: the exchange combo's text ("NSE", "BSE" or "MCX-SX").
        private string m_strExchangeType = "";

        // The report's name in the print and export headings (after the window's title): the exchange asked for.
        // No file gives it.
        private string m_strReportName = "";

        // The export privilege, as the other report windows check it: IsUserPrivilegesAllowed(19, 21), 0 when not allowed.
        private enum ENUM_UI_FEATURE { UI_FEATURE_VIEW_REPORT = CUIFunctions.EXPORT_TO_EXCEL }
        private enum ENUM_UI_REPORT { UI_REPORT_VIEW_RPT_ADMIN_EQUITY_PIVOT_POINT = 21 }
        private enum ENUM_VISIBLITY { VISIBLITY_DISABLED = 0 }

        /// <summary>
        /// The values the request sends for the formula (tag 1228: the window's own InfoFeedPivotPointFormulaType
        /// numbers) and for the period (tag 1040: live 1 and historical 2, as the commodity and forex pivot windows
        /// send them for a day; the weekly live 3 and historical 4 have no source).
        /// </summary>
        private static class CPreferences
        {
            public enum eFormulaType
            {
                H_PLUS_L_PLUS_C_DIVIDED_BY_3 = (int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3,
                H_PLUS_L_PLUS_C_PLUS_O_DIVIDED_BY_4 = (int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4,
                H_PLUS_L_PLUS_O_DIVIDED_BY_3 = (int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3
            }

            public enum ePivotPointPeriod
            {
                Daily = 1,
                EOD = 2,
                Weekly = 3,
                EOW = 4
            }
        }

        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first window
        /// reads them in SetAttributes: no file gives the pivot report's profile, so it shows the columns its own code
        /// fills and colours: the scrip, the previous high / low / close the levels are worked from (named as its
        /// formula list names them), today's open and last price, the three resistances, the pivot and the three
        /// supports, the volume, the scrip code (1271, the id its workspace code gives it), then the hidden key and
        /// chart columns (1272, 1273 as the other report windows number them; 1274 has no source). The other ids
        /// (1648 on) have no source.
        /// </summary>
        static CFrmEQPivotPointReport()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmEQPivotPointReport"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    int nId = 1648;
                    DataGridViewContentAlignment l_enRight = DataGridViewContentAlignment.MiddleRight;
                    AddDefaultColumn(l_objDefault, ref nCnt, "sDescription", nId++, "Scrip", DataGridViewContentAlignment.MiddleLeft, 150);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_PREVIOUS_HIGH, nId++, "P.High", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_PREVIOUS_LOW, nId++, "P.Low", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_PREVIOUS_CLOSE, nId++, "P.Close", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, "OpenPrice", nId++, "Open", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, "LastTradedPrice", nId++, "LTP", l_enRight, 80);
                    foreach (string l_strLevel in new[] { "R3", "R2", "R1", "PP", "S1", "S2", "S3" })
                    {
                        AddDefaultColumn(l_objDefault, ref nCnt, l_strLevel, nId++, l_strLevel, l_enRight, 70);
                    }
                    AddDefaultColumn(l_objDefault, ref nCnt, "Volume", nId++, "Volume", l_enRight, 90);
                    AddDefaultColumn(l_objDefault, ref nCnt, "nScripCode", 1271, "ScripCode", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, "Key", 1272, "Key", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, "SymbolForChart", 1273, "SymbolForChart", l_enRight, 80);
                    AddDefaultColumn(l_objDefault, ref nCnt, "SeriesForChart", 1274, "SeriesForChart", l_enRight, 80);
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmEQPivotPointReport"] = l_objDefault;
                }
            }
        }

        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName, DataGridViewContentAlignment f_objAlignment, int f_nWidth)
        {
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = System.Text.Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = f_objAlignment;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = f_nWidth;
            f_nCnt++;
        }

        /// <summary>
        /// Reads the filters and asks for the report. Nothing is sent with no exchange, with a historical date
        /// after today or more than 30 days back (the user is told), or with a filter that is not a number.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.SelectedItem == null)
                {
                    return;
                }

                m_nHistoricalDateTimeStamp = m_DateTimePickerHistoricalDate.Value;

                // A workspace restore sends its saved date unchecked.
                if (!CheckWorkSpaceLoad && m_DateTimePickerHistoricalDate.Enabled)
                {
                    DateTime l_dtNow = DateTime.Now;
                    if (m_nHistoricalDateTimeStamp > l_dtNow)
                    {
                        CTopMostMessageBox.Show(m_strSelectFutureDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (m_nHistoricalDateTimeStamp.Date < l_dtNow.Date.Subtract(new TimeSpan(30, 0, 0, 0)))
                    {
                        CTopMostMessageBox.Show(m_strSelectPrevDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                m_nVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToInt64(m_TextBoxVolumeFilter.Text) : 0;
                m_dPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToDouble(m_TextBoxPriceFilter.Text) : 0;
                m_strPriceFilter = m_TextBoxPriceFilter.Text;
                m_strVolumeFilter = m_TextBoxVolumeFilter.Text;

                m_strExchangeType = m_TPComboBoxExchange.Text;
                m_strReportName = m_strExchangeType;
                m_strFormulaType = m_TPComboBoxFormula.Text;
                m_strPeriodType = m_TPComboBoxPeriod.Text;

                m_stFilterCriteria.m_strSegmentName = m_strExchangeType;
                m_stFilterCriteria.m_strSymbol = m_strFormulaType;
                m_stFilterCriteria.m_strValue = Convert.ToString(m_dPriceFilter);
                m_stFilterCriteria.m_strVolume = Convert.ToString(m_nVolumeFilter);
                m_stFilterCriteria.m_bYield = m_SelectDateCheckBox.Checked;
                m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;

                // A portfolio other than "-SELECT-": the main program fills its keys into m_objProfileKeyCollection,
                // and the reply's rows are kept to those keys.
                if (m_TPComboBoxPortfolio.SelectedIndex > 0 && m_TPComboBoxPortfolio.Text != "")
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    m_stFilterCriteria.m_strSource = m_TPComboBoxPortfolio.Text;
                    ArrayList l_objKeys = new ArrayList();
                    if (m_eventApplyPorfolioProfile != null)
                    {
                        m_eventApplyPorfolioProfile(this, m_TPComboBoxPortfolio.Text, ref l_objKeys);
                    }
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    m_stFilterCriteria.m_strSource = "";
                }

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_BtnApply_Click()", ex.Message, eLogLevel.LOW);
            }
        }

        /// <summary>
        /// A historical date turns the price and volume filters off (and empties them); without one they are back.
        /// </summary>
        private void m_SelectDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool l_bDate = m_SelectDateCheckBox.Checked;
            m_DateTimePickerHistoricalDate.Enabled = l_bDate;
            m_TextBoxVolumeFilter.Enabled = !l_bDate;
            m_TextBoxPriceFilter.Enabled = !l_bDate;
            m_LabelPriceFilter.Enabled = !l_bDate;
            m_LabelVolumeFilter.Enabled = !l_bDate;
            if (l_bDate)
            {
                m_TextBoxVolumeFilter.Clear();
                m_TextBoxPriceFilter.Clear();
            }
        }

        // The date is read when Apply is pressed.
        private void m_DateTimePickerHistoricalDate_ValueChanged(object sender, EventArgs e)
        {
        }

        // The level colours follow the check box at once.
        private void m_ResetColorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ColorGrid(null);
        }

        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// A double click on a row hands its key to the linked windows (the base's grid double click).
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            m_DgvControl_DoubleClick(sender, e);
        }

        /// <summary>
        /// Links the window to the others (or unlinks it) through the base's link events, and shows what the button
        /// will do next (as Load does).
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkEqPivotPointReport == false)
                {
                    IsLinkEqPivotPointReport = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else
                {
                    IsLinkEqPivotPointReport = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ButtonLinkUnlink_Click()", ex.Message, eLogLevel.LOW);
            }
        }

        /// <summary>
        /// Fills the portfolio list: "-SELECT-", then the user's market watch portfolios (user-defined), or the
        /// chosen exchange's indices as '#' + name + ".B"/".N"/".SX" (predefined, the names the main program hands
        /// through the index name events and reads back in its predefined portfolio handler). The previous choice
        /// stays selected when it is still listed.
        /// </summary>
        private void m_TPComboBoxPortfolio_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                string l_strPrevious = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_PIVOT_POINT_SELECT);

                if (m_MenuItemUserDefined.Checked)
                {
                    string l_strDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_PIVOT_POINT_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserID + "\\Portfolio\\Market Watch";
                    if (Directory.Exists(l_strDirectory))
                    {
                        foreach (string l_strFile in Directory.GetFiles(l_strDirectory))
                        {
                            m_TPComboBoxPortfolio.Items.Add(Path.GetFileName(l_strFile).Split(TERMINAL_PIVOT_POINT_SEPERATOR_DOT)[0]);
                        }
                    }
                }
                if (m_MenuItemPreDefined.Checked)
                {
                    ArrayList l_objIndexNames = new ArrayList();
                    string l_strSuffix = "";
                    if (m_TPComboBoxExchange.Text == "BSE" && m_eventGetGarnoTecNames != null)
                    {
                        m_eventGetGarnoTecNames(l_objIndexNames);
                        l_strSuffix = TERMINAL_PIVOT_POINT_BSE_INDEX_NAME;
                    }
                    else if (m_TPComboBoxExchange.Text == "NSE" && m_eventGetNSEIndexNames != null)
                    {
                        m_eventGetNSEIndexNames(l_objIndexNames);
                        l_strSuffix = TERMINAL_PIVOT_POINT_NSE_INDEX_NAME;
                    }
                    else if (m_TPComboBoxExchange.Text == "MCX-SX" && m_eventGetMCXSEIndexNames != null)
                    {
                        m_eventGetMCXSEIndexNames(l_objIndexNames);
                        l_strSuffix = TERMINAL_PIVOT_POINT_MCXSE_INDEX_NAME;
                    }
                    foreach (object l_objName in l_objIndexNames)
                    {
                        m_TPComboBoxPortfolio.Items.Add('#' + Convert.ToString(l_objName) + l_strSuffix);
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
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_TPComboBoxPortfolio_MouseEnter()", ex.Message, eLogLevel.LOW);
            }
        }

        // User-defined and predefined portfolios exclude each other; the list is offered only while one is on.
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
            }
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            m_TPComboBoxPortfolio.Enabled = m_MenuItemUserDefined.Checked || m_MenuItemPreDefined.Checked;
        }

        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
            }
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            m_TPComboBoxPortfolio.Enabled = m_MenuItemUserDefined.Checked || m_MenuItemPreDefined.Checked;
        }

        // The portfolio menu stays open while its items are checked; leaving it closes it and refreshes the list.
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_MouseEnter(null, null);
        }

        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, new Point(e.X, e.Y));
            }
        }
    }
}
