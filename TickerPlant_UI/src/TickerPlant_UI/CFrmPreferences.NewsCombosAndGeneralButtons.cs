/*
 * Sets up the preferences dialog's pick lists and handles its buttons and check/radio events. The
 * Fill methods load the report-export list, date formats, installed fonts, font sizes and fixed
 * choices into the controls. Only the report-export entries depend on privilege checks. On OK, the
 * handler validates the worksheet rotation interval, the chart time grid and the chart start/end
 * times, in that order. It then optionally deletes the per-user chart defaults file and calls
 * SavePreferences. Only after a successful save does it copy the form's values into the static
 * CUIFunctions settings, raise m_eventPreferencesSettingProcess and close. The check and radio
 * handlers mirror control state into short flag fields, and CreateFile makes sure the preferences
 * file exists with an empty root element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each report entry is added only when its privilege check returns 1. The entry's index is
        /// taken from the current Items.Count, so indices stay contiguous whichever earlier entries
        /// were skipped. For example, if Forex is denied but LIBOR and SIBOR are allowed, LIBOR
        /// gets 0 and SIBOR gets 1. The Tag holds the export enum value as a decimal string, not
        /// the display text.
        /// </summary>
        private short FillSelectReportExcelDumpCombo()
        {
            // The Forex entry needs only one of the two privileges, either menu-item-visible or
            // access-granted. The other two entries each need a single check.
            if ((1 == CUIFunctions.IsUserPrivilegesAllowed(17,
                (short)TorveZo.clsEnums.UIMF_PRIVILEGES.MENU_ITEM_VISIBLE))
                || (1 == CUIFunctions.IsUserPrivilegesAllowed(17,
                    (short)TorveZo.clsEnums.UIMF_PRIVILEGES.ACCESS_GRANTED)))
            {
                CTPCheckComboBoxItemMVT objTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT("Forex Report", m_TPComboBoxDumpForexReport.Items.Count);
                objTPCheckComboBoxItem.Tag = ((int)UISettingsCommonEnums.ANALYSISREPORTEXPORTTOEXCEL.FOREX_REPORT).ToString();
                m_TPComboBoxDumpForexReport.Items.Add(objTPCheckComboBoxItem);
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(27,
                (short)TorveZo.clsEnums.UIMF_PRIVILEGES.MENU_ITEM_VISIBLE))
            {
                CTPCheckComboBoxItemMVT objTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT("LIBOR Report", m_TPComboBoxDumpForexReport.Items.Count);
                objTPCheckComboBoxItem.Tag = ((int)UISettingsCommonEnums.ANALYSISREPORTEXPORTTOEXCEL.LIBOR_REPORT).ToString();
                m_TPComboBoxDumpForexReport.Items.Add(objTPCheckComboBoxItem);
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(42, 75))
            {
                CTPCheckComboBoxItemMVT objTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT("SIBOR-Benchmark Report", m_TPComboBoxDumpForexReport.Items.Count);
                objTPCheckComboBoxItem.Tag = ((int)UISettingsCommonEnums.ANALYSISREPORTEXPORTTOEXCEL.SIBOR_BM_REPORT).ToString();
                m_TPComboBoxDumpForexReport.Items.Add(objTPCheckComboBoxItem);
            }

            return 0;
        }
        /// <summary>
        /// The entries are .NET custom date/time format strings, and their order fixes each one's
        /// index in the combo.
        /// </summary>
        private short FillDateTimeFormatComboForMktWatch()
        {
            m_ComboDateTime4MktWatch.Items.Add("MM/dd/yyyy");
            m_ComboDateTime4MktWatch.Items.Add("dddd, dd MMMM yyyy");
            m_ComboDateTime4MktWatch.Items.Add("dddd, dd MMMM yyyy HH:mm");
            m_ComboDateTime4MktWatch.Items.Add("dddd, dd MMMM yyyy H:mm");
            m_ComboDateTime4MktWatch.Items.Add("dddd, dd MMMM yyyy HH:mm:ss");
            m_ComboDateTime4MktWatch.Items.Add("MM/dd/yyyy HH:mm");
            m_ComboDateTime4MktWatch.Items.Add("MM/dd/yyyy H:mm");
            m_ComboDateTime4MktWatch.Items.Add("MM/dd/yyyy HH:mm:ss");
            m_ComboDateTime4MktWatch.Items.Add("MMMM dd");
            // The quoted pieces are literal text, so the dashes, colons and the T stay fixed
            // whatever the current culture's separators are.
            m_ComboDateTime4MktWatch.Items.Add("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
            m_ComboDateTime4MktWatch.Items.Add("HH:mm");
            m_ComboDateTime4MktWatch.Items.Add("H:mm");
            m_ComboDateTime4MktWatch.Items.Add("HH:mm:ss");
            // 'Z' is quoted literal text here. The format itself does not convert the value to
            // UTC.
            m_ComboDateTime4MktWatch.Items.Add("yyyy'-'MM'-'dd HH':'mm':'ss'Z'");
            m_ComboDateTime4MktWatch.Items.Add("yyyy MMMM");
            m_ComboDateTime4MktWatch.Items.Add("dd/MM/yyyy ");

            return 0;
        }
        /// <summary>
        /// This adds the 65 sizes from 72 down to 8 in descending order. Selecting index 0
        /// therefore starts the control at 72.
        /// </summary>
        private short FillNewsFontSizeCombo()
        {
            for (int i = 72; i >= 8; i--)
            {
                m_DomainUpDownFontSize.Items.Add(i);
            }
            m_DomainUpDownFontSize.SelectedIndex = 0;
            return 0;
        }

        /// <summary>
        /// Returns 0 without adding any items to a control.
        /// </summary>
        private short FillNewsStaticNewsCountCombo()
        {
            return 0;
        }
        /// <summary>
        /// This builds the same 72-to-8 list as the news font size control. Any exception is logged
        /// as a fatal error and reported to the caller as -1 instead of 0.
        /// </summary>
        private short FillNewsDeatilHeaderFontSizeCombo()
        {
            try
            {
                for (int i = 72; i >= 8; i--)
                {
                    m_DomainUpDownDeatilNewsHeaderFontSize.Items.Add(i);
                }
                m_DomainUpDownDeatilNewsHeaderFontSize.SelectedIndex = 0;
                return 0;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "FillNewsDeatilHeaderFontSizeCombo()", Ex.Message, (short)TorveZo.clsEnums.ERRORTYPE.FATAL_ERROR);
                return -1;
            }
        }
        /// <summary>
        /// This follows the same pattern as the header size list: 65 descending sizes, 72 selected,
        /// and -1 with a fatal log entry on an exception.
        /// </summary>
        private short FillNewsDeatilBodyFontSizeCombo()
        {
            try
            {
                for (int i = 72; i >= 8; i--)
                {
                    m_DomainUpDownDeatilNewsBodyFontSize.Items.Add(i);
                }
                m_DomainUpDownDeatilNewsBodyFontSize.SelectedIndex = 0;
                return 0;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "FillNewsDeatilBodyFontSizeCombo()", Ex.Message, (short)TorveZo.clsEnums.ERRORTYPE.FATAL_ERROR);
                return -1;
            }
        }
        private short FillNewsFontCombo()
        {

            // FontFamily.Families returns the font families installed on the machine. Each
            // family's name becomes one item, and index 0, the first family returned, is selected.
            System.Drawing.FontFamily[] Families = System.Drawing.FontFamily.Families;
            foreach (System.Drawing.FontFamily Font in Families)
            {
                m_ComboFontName.Items.Add(Font.Name);
            }
            m_ComboFontName.SelectedIndex = 0;
            return 0;
        }
        private short FillNetchgPerchgColorCombo()
        {
            m_ComboNetchgPerchgColor.Items.Add("Prev.Close");
            m_ComboNetchgPerchgColor.Items.Add("Tick");
            // The default is set through Text, and it must match the exact strings the OK handler
            // compares against when mapping the choice to NET_PERCENTAGE_CHANGE_COLOR.
            m_ComboNetchgPerchgColor.Text = "Prev.Close";
            return 0;
        }
        private short FillSearchMktWatchCombo()
        {
            m_ComboSearchMktWatch.Items.Add("Descr.");
            m_ComboSearchMktWatch.Items.Add("Symbol");
            // The OK handler copies this exact text into CUIFunctions.SearchInMktWatch, so the
            // item strings and the case labels there have to stay identical.
            m_ComboSearchMktWatch.Text = "Symbol";
            return 0;
        }
        /// <summary>
        /// Validation runs first, and each failed check returns early with the dialog still open.
        /// Files are touched only after every check passes, and the global settings are assigned
        /// only after the save succeeds.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            // The empty check comes before the conversion below.
            if (m_TxtBoxRotationInterval.Text == "")
            {
                CTopMostMessageBox.Show("Worksheet Rotation Interval should be in the range of " + ((int)UICommonEnums.INTERVAL.MIN_WORKSHEET_ROTATION_INTERVAL).ToString() + " to " + (int)UICommonEnums.INTERVAL.MAX_WORKSHEET_ROTATION_INTERVAL + " seconds.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Tab index 2 is brought forward before the rotation interval box is focused.
                m_TabControlPreferences.SelectedIndex = 2;
                m_TxtBoxRotationInterval.Focus();
                return;
            }
            // Non-numeric text or text past the int range fails TryParse and gets the range
            // message below.
            int nWorkSheetRotationInterval;
            if (!Int32.TryParse(m_TxtBoxRotationInterval.Text, out nWorkSheetRotationInterval) || (nWorkSheetRotationInterval < (int)UICommonEnums.INTERVAL.MIN_WORKSHEET_ROTATION_INTERVAL) || (nWorkSheetRotationInterval > (int)UICommonEnums.INTERVAL.MAX_WORKSHEET_ROTATION_INTERVAL))
            {
                m_TabControlPreferences.SelectedIndex = 2;
                CTopMostMessageBox.Show("Worksheet Rotation Interval should be in the range of " + ((int)UICommonEnums.INTERVAL.MIN_WORKSHEET_ROTATION_INTERVAL).ToString() + " to " + (int)UICommonEnums.INTERVAL.MAX_WORKSHEET_ROTATION_INTERVAL + " seconds.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TxtBoxRotationInterval.Focus();
                return;
            }
            int nUdpUrl = 0;
            // ValidateTimeEntries fills nUdpUrl through ref. After a -1 result, that value is used
            // as the grid row index, and column 1 of that row is selected to point at the bad
            // entry.
            if (-1 == ValidateTimeEntries(ref nUdpUrl))
            {
                CTopMostMessageBox.Show("Chart Setting Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Tab index 8 is shown so the highlighted chart time cell is visible.
                m_TabControlPreferences.SelectedIndex = 8;
                m_dgvChartTime.SelectedCells[0].Selected = false;
                m_dgvChartTime[1, nUdpUrl].Selected = true;

                return;
            }

            // A -1 from either time check, or from ValidateStartEndTime below, stops the save
            // without showing a message in this method.
            if (-1 == ValidateTime(m_TxtBoxChartStartTime.Text) ||
                -1 == ValidateTime(m_TxtBoxChartEndTime.Text))
            {
                return;
            }

            if (-1 == ValidateStartEndTime())
            {
                return;
            }

            // This reset runs after all validation, so a failed check leaves the saved chart
            // defaults file and the cached value untouched.
            if (m_bChartDefaultSettings)
            {
                CUIFunctions.ChartDefaultSettings = "";
                string strfile = "";
                // The chart defaults file lives in a per-user folder under the startup path. The
                // folder is created when absent, and an existing file is deleted.
                string sPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\";
                if (!System.IO.Directory.Exists(sPath))
                {
                    System.IO.Directory.CreateDirectory(sPath);
                }
                strfile = sPath + "ChartDefaultSettings.dat";
                if (System.IO.File.Exists(strfile))
                {
                    System.IO.File.Delete(strfile);
                }
            }

            // When the save fails, the error is logged and the handler returns. The CUIFunctions
            // values below stay as they were and the dialog stays open.
            if (-1 == SavePreferences())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "m_BtnOK_Click()", "SavePreferences() Failed .", (short)TorveZo.clsEnums.ERRORTYPE.FATAL_ERROR);
                return;
            }
            CUIFunctions.EvenRowVS = EvenRowVS;
            CUIFunctions.OddRowVS = OddRowVS;
            CUIFunctions.ForecolorVS = ForecolorVS;
            // The static news count is parsed from the text of the spin control, not taken from a
            // cached field.
            CUIFunctions.StaticNewsCounter = Int32.Parse(m_DomainUpDownStaticNewsCount.Text);
            CUIFunctions.NewsDetailReadingPane = NewsDetailReadingPane;
            CUIFunctions.NewsSearchType = NewsSearchType;
            CUIFunctions.ButtonFontVS = ButtonFontVS;
            CUIFunctions.GridcolorVS = GridcolorVS;
            CUIFunctions.UptickVS = UptickVS;
            CUIFunctions.DownTickVS = DownTickVS;
            CUIFunctions.LblBackcolorVS = LblBackcolorVS;
            CUIFunctions.LblForecolorVS = LblForecolorVS;
            CUIFunctions.LblBackcolorNewsLabel = LblBackColorNewsLabel;
            CUIFunctions.LblForecolorNewsLabel = LblForeColorNewsLabel;
            CUIFunctions.LblButtonFontVS = LblButtonFontVS;
            CUIFunctions.LblButtonFontNewsLabel = LblButtonFontNewsLabel;
            CUIFunctions.SelBackColorVS = SelBackcolorVS;
            CUIFunctions.SelForecolorVS = SelForecolorVS;
            CUIFunctions.TransparentSelection = TransparentSelection;
            CUIFunctions.ShowTooltipInMktWatch = m_ChkBoxShowMktWatchToolTip.Checked;
            CUIFunctions.SetTooltipFieldsForMktWatch(m_strMktWatchToolTipFields);

            // The column colours are taken from the swatch buttons' BackColor, not from separate
            // colour fields.
            CUIFunctions.ColBackColor = m_BtnColBackColor.BackColor;
            CUIFunctions.ColForeColor = m_BtnColForeColor.BackColor;
            CUIFunctions.SymbollForeColor = SymbolForeColor;
            CUIFunctions.HorizontalChartExportToExcelFormat = m_RadioBtnHorizontal.Checked;

            // Any text other than the two known choices leaves NetchgPerchgColorOn unchanged.
            if (m_ComboNetchgPerchgColor.Text == "Prev.Close")
            {
                CUIFunctions.NetchgPerchgColorOn = (short)TorveZo.clsEnums.NET_PERCENTAGE_CHANGE_COLOR.PREV_CLOSE;
            }
            else if (m_ComboNetchgPerchgColor.Text == "Tick")
            {
                CUIFunctions.NetchgPerchgColorOn = (short)TorveZo.clsEnums.NET_PERCENTAGE_CHANGE_COLOR.TICK;
            }
            // With no default case, any other text leaves SearchInMktWatch at its previous value.
            switch (m_ComboSearchMktWatch.Text)
            {
                case "Descr.":
                    CUIFunctions.SearchInMktWatch = "Descr.";
                    break;
                case "Symbol":
                    CUIFunctions.SearchInMktWatch = "Symbol";
                    break;
            }
            CUIFunctions.EnableTPPrecision = m_ChkBoxTPPrecision.Checked;
            CUIFunctions.PreferedExchForCorpInfo = m_nPreferredExcForCorpInfo;
            CUIFunctions.ShowOrder = m_ChkBoxShowOrder.Checked;
            CUIFunctions.MarketDepthPrecision = m_ChkBoxMDepthTPPrecision.Checked;
            CUIFunctions.MarketDepthHighlightBidAsk = m_ChkBoxHighlightBidAsk.Checked;
            CUIFunctions.ChartColorAllowed = ChartColorAllowed;
            CUIFunctions.ChartBuyColor = ChartBuyColor;
            CUIFunctions.ChartSellColor = ChartSellColor;
            CUIFunctions.ChartShortColor = ChartShortColor;
            CUIFunctions.ChartExitShortColor = ChartExitShortColor;
            CUIFunctions.ChartProfitStopColor = ChartProfitStopColor;
            CUIFunctions.ChartTrailingStopColor = ChartTrailingStopColor;
            CUIFunctions.ChartInActivityStopColor = ChartInActivityStopColor;
            CUIFunctions.ChartStopLossColor = ChartStopLossColor;

            if (ChartSignalAllowed == true)
            {
                CUIFunctions.ChartSignalAllowed = true;
            }
            else
            {
                CUIFunctions.ChartSignalAllowed = false;
            }
            // The chart page type is continuous when IsChartContinuous is true, and session-based
            // otherwise.
            CUIFunctions.ChartType = IsChartContinuous ? (short)UISettingsCommonEnums.CHARTPAGE_TYPE.CHARTPAGE_CONTINUOUS_TYPE : (short)UISettingsCommonEnums.CHARTPAGE_TYPE.CHARTPAGE_SESSION_TYPE;

            // m_eventPreferencesSettingProcess runs after every global value has been assigned, so handlers see the
            // new settings; it is skipped when nothing is attached.
            if (m_eventPreferencesSettingProcess != null)
            {
                m_eventPreferencesSettingProcess();
            }

            Close();
        }


        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Setting Checked raises CheckedChanged, so m_nShowDate and m_nColumnProfile follow
        /// through the handlers below when those handlers are attached to these controls.
        /// </summary>
        private void m_BtnRestoreWorkSpace_Click(object sender, EventArgs e)
        {
            m_ChkShowDateTime.Checked = true;
            m_RdBtnDefaultProfile.Checked = true;
        }
        /// <summary>
        /// The general tab's controls are reset to defaults. A SelectedIndex of -1 leaves a combo
        /// with no selection.
        /// </summary>
        private void m_BtnRestroreGeneral_Click(object sender, EventArgs e)
        {
            m_ChkShowTicker.Checked = true;
            m_ChkShowNewsTicker.Checked = true;
            m_ComboTimeFormat.SelectedIndex = 0;
            m_ChkBoxAlertON.Checked = true;
            m_ChkShowMaxSymbolInTicker.Checked = false;
            m_ComboPreferredExchange.SelectedIndex = -1;
            m_TPQuoteFormatComboBox.SelectedIndex = -1;
            m_ComboPreferredExchangeForCorpInfo.Text = "BSE";
            m_ToolStripMenuItemAll.Checked = true;
            // Fallback for the corporate-info exchange: BSE is kept unless its intraday privilege
            // check returns 0. In that case NSE is tried, and if NSE's check also returns 0 the
            // selection is cleared.
            if (CUIFunctions.IsUserPrivilegesAllowed((short)UISettingsCommonEnums.INTRADAY_PRIVILEGES.BSE_REAL_TIME_INTRADAY, (short)TorveZo.clsEnums.UIMF_PRIVILEGES.MENU_ITEM_VISIBLE)
                    == 0)
            {
                m_ComboPreferredExchangeForCorpInfo.Text = "NSE";

                if (CUIFunctions.IsUserPrivilegesAllowed((short)UISettingsCommonEnums.INTRADAY_PRIVILEGES.NSE_REAL_TIME_INTRADAY, (short)TorveZo.clsEnums.UIMF_PRIVILEGES.MENU_ITEM_VISIBLE)
                    == 0)
                {
                    m_ComboPreferredExchangeForCorpInfo.SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// The check state is stored as the GLOBALVALUE TRUE/FALSE short values, not as a bool.
        /// </summary>
        private void m_ChkShowGrid_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ChkShowGrid.Checked)
            {
                m_nShowGrid = (short)TorveZo.clsEnums.GLOBALVALUE.TRUE;
            }
            else
            {
                m_nShowGrid = (short)TorveZo.clsEnums.GLOBALVALUE.FALSE;
            }
        }
        /// <summary>
        /// Unchecking disables the minutes and seconds boxes and also empties them, so stale lock
        /// times are not left behind while the feature is off.
        /// </summary>
        private void m_ChkAutoLockWS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkAutoLockWS.Checked)
            {
                m_TxtNumLockWorkStnInMin.Enabled = true;
                m_TxtNumLockWorkStnInSeconds.Enabled = true;
                m_nLockWorkStn = (short)TorveZo.clsEnums.GLOBALVALUE.TRUE;
            }
            else
            {
                m_TxtNumLockWorkStnInMin.Enabled = false;
                m_TxtNumLockWorkStnInSeconds.Enabled = false;
                m_TxtNumLockWorkStnInMin.Text = "";
                m_TxtNumLockWorkStnInSeconds.Text = "";

                m_nLockWorkStn = (short)TorveZo.clsEnums.GLOBALVALUE.FALSE;
            }
        }
        private void m_ChkShowDateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkShowDateTime.Checked)
            {
                m_nShowDate = (short)TorveZo.clsEnums.GLOBALVALUE.TRUE;
            }
            else
            {
                m_nShowDate = (short)TorveZo.clsEnums.GLOBALVALUE.FALSE;
            }
        }
        /// <summary>
        /// Each column-profile radio handler acts only when its button becomes checked. This way
        /// the unchecked event from the button that was deselected cannot overwrite the profile
        /// just chosen.
        /// </summary>
        private void m_RdBtnAllColumn_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RdBtnAllColumn.Checked)
            {
                m_nColumnProfile = (short)UISettingsCommonEnums.WORKSTATIONSETTINGS.ALLFIELD;
            }
        }
        private void m_RdBtnDefaultProfile_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RdBtnDefaultProfile.Checked)
            {
                m_nColumnProfile = (short)UISettingsCommonEnums.WORKSTATIONSETTINGS.DEFAULT;
            }
        }
        private void m_RdBtnLastUpdated_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RdBtnLastUpdated.Checked)
            {
                m_nColumnProfile = (short)UISettingsCommonEnums.WORKSTATIONSETTINGS.LAST_USED;
            }
        }
        /// <summary>
        /// The file is created only when it does not exist. The empty FileStream is closed before
        /// the StreamWriter reopens the path and writes an empty Preferences root element, so a
        /// newly made file holds a single root element. An existing file is left untouched, and the
        /// method returns 0.
        /// </summary>
        private short CreateFile()
        {
            if (!System.IO.File.Exists(m_strPreferencesFilePath))
            {
                System.IO.FileStream fs = new System.IO.FileStream(m_strPreferencesFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                fs.Close();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(m_strPreferencesFilePath);
                sw.Write("<Preferences></Preferences>");
                sw.Close();
            }
            return 0;
        }
    }
}
