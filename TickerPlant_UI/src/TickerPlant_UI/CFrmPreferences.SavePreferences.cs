/*
 * Turns the preferences dialog's state into the preferences XML file while keeping the rest of
 * that file as it is. SavePreferences makes sure the file exists through CreateFile and loads it
 * with LoadPreferencesDocument. It then goes section by section: GetPreferencesSectionNode finds
 * or appends a section under the root, GetPreferencesSettingNode or GetPreferencesChildNode finds
 * or adds the node inside it, and SetPreferencesAttribute overwrites single attributes, so values
 * it does not touch survive. Only the mail section is dropped and rebuilt, from text elements made
 * by AppendPreferencesText, while GetFlag and JoinList turn booleans and lists into the strings
 * the readers split. The document goes back to disk only after every section is set, so an
 * exception part-way leaves the file as it was.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences
    {
        /// <summary>
        /// Keys (Name) of the toolbar list's items, as the constructor names them; the main program ticks
        /// them through m_ListViewToolBars.Items[key] and its toolbar handlers switch on the same texts.
        /// The workspace toolbar has no item in the list.
        /// </summary>
        public const string C_STR_MODULE_LIST_TOOLBAR_TEXT = "ModuleList ToolBar";
        public const string C_STR_CHART_TOOLBAR_TEXT = "Chart ToolBar";
        public const string C_STR_QUICKWATCH_TEXT = "Quick Watch";
        public const string C_STR_MESSAGEBAR_TOOLBAR_TEXT = "Message Bar";
        public const string C_STR_STATUSBAR_TOOLBAR_TEXT = "Status Bar";
        public const string C_STR_TIMEWATCH_TOOLBAR_TEXT = "TimeWatch ToolBar";
        public const string C_STR_INDEX_WATCH_TEXT = "Index Watch";
        public const string C_STR_WORKSPACE_TOOLBAR_TEXT = "WorkSpace ToolBar";

        /// <summary>
        /// Writes the dialog's settings into the user's Preferences.dat in the shape LoadPreferencesSettings
        /// (and the main program's LoadPreferences) read back: one element per section under the root, its
        /// first child the Setting node holding the values as attributes. The file is updated, not rebuilt:
        /// sections and attributes that other parts keep there (the toolbar positions, the market watch and
        /// depth properties, the dated columns, the historical EOD) stay as they are. Returns 0, or -1 when
        /// the file cannot be read or written.
        /// </summary>
        private short SavePreferences()
        {
            // Any exception raised inside, whether from opening, parsing, editing or writing the
            // file, lands in the one handler below, which logs it and returns -1, so nothing
            // propagates to the caller.
            try
            {
                // A -1 from CreateFile ends the save before the file is opened, and this method
                // writes no log entry for it.
                if (-1 == CreateFile())
                {
                    return -1;
                }
                // The whole existing document is loaded and edited in memory. If the file is not
                // well-formed XML, Load throws and the catch returns -1 without writing anything.
                XmlDocument l_objDocument = new XmlDocument();
                LoadPreferencesDocument(l_objDocument);

                // The values only the dialog's controls hold are gathered first, as the OK handler
                // copies these fields to CUIFunctions after the save.
                GetMktWatchTooltipItems();
                // The buttons are tested right first, then bottom. When neither is checked the
                // pane is stored as off, so an unselected group still yields one of the three
                // values.
                if (m_RadioButtonRightPane.Checked)
                {
                    NewsDetailReadingPane = Convert.ToInt32(ReadingPane.READING_PANE_RIGHT);
                }
                else if (m_RadioButtonBottomPane.Checked)
                {
                    NewsDetailReadingPane = Convert.ToInt32(ReadingPane.READING_PANE_BOTTOM);
                }
                else
                {
                    NewsDetailReadingPane = Convert.ToInt32(ReadingPane.READING_PANE_OFF);
                }
                // Any state other than Multiple being checked, including neither button checked,
                // is saved as the single search type.
                NewsSearchType = m_RadioButtonMultiple.Checked ? Convert.ToInt16(TerminalNewsSearchType.TERMINAL_NEWS_SEARCHTYPE_MULTIPLE)
                                                               : Convert.ToInt16(TerminalNewsSearchType.TERMINAL_NEWS_SEARCHTYPE_SINGLE);

                // Asset classes of the unique symbol search: the numbers 0 (All) to 5 of the checked
                // ones, each followed by '|', as the loader and the symbol search panel split them.
                string l_strAssetClasses = "";
                ToolStripMenuItem[] l_arrAssetClassItems = { m_ToolStripMenuItemAll, m_ToolStripMenuItemEquity, m_ToolStripMenuItemCommodity,
                                                             m_ToolStripMenuItemForex, m_ToolStripMenuItemInsurance, m_ToolStripMenuItemMutualFund };
                // The loop index is the number written, so the array's order fixes the numbers.
                // For example, Equity and Forex checked give indexes 1 and 3 and the string
                // "1|3|", with a trailing separator; nothing checked leaves it "".
                for (int l_nIndex = 0; l_nIndex < l_arrAssetClassItems.Length; l_nIndex++)
                {
                    if (l_arrAssetClassItems[l_nIndex].Checked)
                    {
                        l_strAssetClasses = l_strAssetClasses + l_nIndex.ToString() + '|';
                    }
                }
                // The shared static is set here, before any section is written, so it holds the
                // new choice even when the save later fails and returns -1.
                CCommonFunctions.UniqueSymbolPrefrdAsstCls = l_strAssetClasses;

                // When the file has no General section, one is appended at the end of the root
                // with a new Setting node in it.
                XmlNode l_objSetting = GetPreferencesSettingNode(l_objDocument, "General", "Setting");
                SetPreferencesAttribute(l_objSetting, "TimeFormat", m_ComboTimeFormat.Text);
                SetPreferencesAttribute(l_objSetting, "PreferredExchange", m_ComboPreferredExchange.Text);
                // m_nShowGrid and m_nAllowSizeColumn are numbers the dialog keeps, written with
                // their own ToString rather than through GetFlag.
                SetPreferencesAttribute(l_objSetting, "ShowGrid", m_nShowGrid.ToString());
                SetPreferencesAttribute(l_objSetting, "AllowSizeColumn", m_nAllowSizeColumn.ToString());
                SetPreferencesAttribute(l_objSetting, "ShowTicker", GetFlag(m_ChkShowTicker.Checked));
                SetPreferencesAttribute(l_objSetting, "ShowNewsTicker", GetFlag(m_ChkShowNewsTicker.Checked));
                SetPreferencesAttribute(l_objSetting, "AlertNotifications", GetFlag(m_ChkAlertNotification.Checked));
                SetPreferencesAttribute(l_objSetting, "MktTimeFormat", m_ComboTimeFormatInMktWatch.Text);
                SetPreferencesAttribute(l_objSetting, "MktDateTimeFormat", m_ComboDateTime4MktWatch.Text);
                SetPreferencesAttribute(l_objSetting, "MktTickColorOnCell", GetFlag(m_RadioBtnTickColorCell.Checked));
                SetPreferencesAttribute(l_objSetting, "AllowTrailingZeros", GetFlag(m_ChkBoxTrailinngZeros.Checked));
                SetPreferencesAttribute(l_objSetting, "SetAlertOnAlways", GetFlag(m_ChkBoxAlertON.Checked));
                SetPreferencesAttribute(l_objSetting, "ExcelformatHorizontal", GetFlag(m_RadioBtnHorizontal.Checked));
                SetPreferencesAttribute(l_objSetting, "ShowMarketWatchTootip", GetFlag(m_ChkBoxShowMktWatchToolTip.Checked));
                SetPreferencesAttribute(l_objSetting, "MarketWatchTootipFields", m_strMktWatchToolTipFields);
                // Only the exact text "Tick" selects tick colouring. Any other text in the combo,
                // empty included, saves the previous-close value, written as its short number.
                SetPreferencesAttribute(l_objSetting, "NetchgPerchgColorOn", (m_ComboNetchgPerchgColor.Text == "Tick" ?
                                        (short)TorveZo.clsEnums.NET_PERCENTAGE_CHANGE_COLOR.TICK : (short)TorveZo.clsEnums.NET_PERCENTAGE_CHANGE_COLOR.PREV_CLOSE).ToString());
                SetPreferencesAttribute(l_objSetting, "SearchInMktWatch", m_ComboSearchMktWatch.Text);
                SetPreferencesAttribute(l_objSetting, "TPPrecision", GetFlag(m_ChkBoxTPPrecision.Checked));
                SetPreferencesAttribute(l_objSetting, "ShowMaxSymbolInTicker", GetFlag(m_ChkShowMaxSymbolInTicker.Checked));
                // This is written as a number, unlike PreferredExchange above, which stores the
                // combo's text.
                SetPreferencesAttribute(l_objSetting, "PreferredExchangeForCorpInfo", m_nPreferredExcForCorpInfo.ToString());
                SetPreferencesAttribute(l_objSetting, "MarketDepthLevels", m_ComboBoxMarketDepth.Text);
                SetPreferencesAttribute(l_objSetting, "ShowChat", GetFlag(m_ChkShowChat.Checked));
                // This is the same string CCommonFunctions received above, so the running program
                // and the file agree.
                SetPreferencesAttribute(l_objSetting, "UniqueSymbAstCls", l_strAssetClasses);
                SetPreferencesAttribute(l_objSetting, "ShowOrder", GetFlag(m_ChkBoxShowOrder.Checked));
                SetPreferencesAttribute(l_objSetting, "MarketDepthPrecision", GetFlag(m_ChkBoxMDepthTPPrecision.Checked));
                SetPreferencesAttribute(l_objSetting, "MarketDepthHighlightBidAsk", GetFlag(m_ChkBoxHighlightBidAsk.Checked));
                SetPreferencesAttribute(l_objSetting, "LTPColorChange", GetFlag(m_TPCheckBoxLTPColorChange.Checked));

                // Both values are the combos' displayed text; an empty selection writes an empty
                // attribute.
                l_objSetting = GetPreferencesSettingNode(l_objDocument, "Portfolio", "Setting");
                SetPreferencesAttribute(l_objSetting, "Marketwatch", m_ComboMarketWatch.Text);
                SetPreferencesAttribute(l_objSetting, "Ticker", m_ComboEquityTicker.Text);

                // Times as HH:mm, the text the main program's dump timer compares with the clock;
                // portfolios joined by '~' and report tags by '|', as the loader splits them.
                l_objSetting = GetPreferencesSettingNode(l_objDocument, "ExcelDump", "ExcelDumpSetting");
                // Unlike the flags written through GetFlag, this one is bool.ToString, so the file
                // holds "True" or "False".
                SetPreferencesAttribute(l_objSetting, "ExcelDumpActivate", m_ChkBoxActivateExcelDump.Checked.ToString());
                SetPreferencesAttribute(l_objSetting, "FolderPath", m_TxtSelectedDumpPath.Text);
                // JoinList puts the separator only between items. Portfolios A and B give "A~B",
                // with no trailing '~', unlike the asset classes above, and an empty list gives
                // "".
                SetPreferencesAttribute(l_objSetting, "Marketwatch", JoinList(m_ArrayListSelectedportfolio, '~'));
                // HH:mm is the 24-hour clock with leading zeros, so a picker set to 3:05 pm gives
                // "15:05". The picker's date part is dropped.
                SetPreferencesAttribute(l_objSetting, "DateTime", m_TPDateTimeExcelDump.Value.ToString("HH:mm"));
                SetPreferencesAttribute(l_objSetting, "DateTime1", m_TPDateTimeExcelDumpfirst.Value.ToString("HH:mm"));
                SetPreferencesAttribute(l_objSetting, "DateTime2", m_TPDateTimeExcelDumpsecond.Value.ToString("HH:mm"));
                SetPreferencesAttribute(l_objSetting, "DateTime3", m_TPDateTimeExcelDumpthird.Value.ToString("HH:mm"));
                SetPreferencesAttribute(l_objSetting, "DateTime4", m_TPDateTimeExcelDumpforth.Value.ToString("HH:mm"));
                SetPreferencesAttribute(l_objSetting, "ForexReport", JoinList(m_ArrayListSelectedReports, '|'));

                // The workspace and worksheet names are the combos' text, and the lock and
                // rotation times are the text boxes' text exactly as typed.
                l_objSetting = GetPreferencesSettingNode(l_objDocument, "WorkSpace", "Setting");
                SetPreferencesAttribute(l_objSetting, "WorkSpaceFile", m_ComboWorkSpace.Text);
                SetPreferencesAttribute(l_objSetting, "LockWorkStation", m_nLockWorkStn.ToString());
                SetPreferencesAttribute(l_objSetting, "LockTimeInMinute", m_TxtNumLockWorkStnInMin.Text);
                SetPreferencesAttribute(l_objSetting, "LockTimeInSecond", m_TxtNumLockWorkStnInSeconds.Text);
                SetPreferencesAttribute(l_objSetting, "ShowDate", m_nShowDate.ToString());
                SetPreferencesAttribute(l_objSetting, "WorkSheetFile", m_ComboBoxWorkSheet.Text);
                // A GetFlag value, like the other two-state settings of General, so this section's
                // flags are "1" or "0".
                SetPreferencesAttribute(l_objSetting, "LastWorkSpaceSave", GetFlag(m_CheckBoxSaveLastWrkSpace.Checked));
                SetPreferencesAttribute(l_objSetting, "RotatationInterval", m_TxtBoxRotationInterval.Text);

                l_objSetting = GetPreferencesSettingNode(l_objDocument, "ColumnProfile", "Setting");
                // ProfileMode is the dialog's m_nColumnProfile number, while the two default
                // profiles are stored by the names the combos show.
                SetPreferencesAttribute(l_objSetting, "ProfileMode", m_nColumnProfile.ToString());
                SetPreferencesAttribute(l_objSetting, "DefaultColumnProfile", m_ComboColumnProfile.Text);
                SetPreferencesAttribute(l_objSetting, "DefaultExcelProfile", m_ComboExcelProfile.Text);

                // Colours as signed ARGB numbers (Color.ToArgb), flags read by Convert.ToBoolean as True/False.
                l_objSetting = GetPreferencesSettingNode(l_objDocument, "News", "FontSettings");
                SetPreferencesAttribute(l_objSetting, "FontName", m_ComboFontName.Text);
                // The font sizes are the up-down controls' Text, so the file holds whatever string
                // they display.
                SetPreferencesAttribute(l_objSetting, "FontSize", m_DomainUpDownFontSize.Text);
                SetPreferencesAttribute(l_objSetting, "DetailNewsHeaderFontSize", m_DomainUpDownDeatilNewsHeaderFontSize.Text);
                SetPreferencesAttribute(l_objSetting, "DetailNewsBodyFontSize", m_DomainUpDownDeatilNewsBodyFontSize.Text);
                SetPreferencesAttribute(l_objSetting, "AllowPreferance", m_checkboxNewsDetailAllowPrefrance.Checked.ToString());
                SetPreferencesAttribute(l_objSetting, "Bold", m_ChkBoxFontBold.Checked.ToString());
                SetPreferencesAttribute(l_objSetting, "Italic", m_ChkBoxItalicFont.Checked.ToString());
                // ToArgb packs alpha, red, green and blue into one int, so an opaque colour comes
                // out negative. Opaque white, for example, is 0xFFFFFFFF and is written as "-1".
                SetPreferencesAttribute(l_objSetting, "HeadlineEvenRow", m_BtnNewsHeadlineEvenColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "HeadlineOddRow", m_BtnNewsHeadlineOddColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "BackgroundEvenRow", m_BtnNewsBackgroundEvenColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "BackgroundOddRow", m_BtnNewsBackgroundOddColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "FlashNewsForeColor", m_BtnFlashNewsFontColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "FlashNewsBackColor", m_BtnFlashNewsBackColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "SpecialNewsForeColor", m_BtnSpecialNewsFontColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "SpecialNewsBackColor", m_BtnSpecialNewsBackColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "StaticNewsCount", m_DomainUpDownStaticNewsCount.Text);
                // These colours and the label font come from the dialog's properties rather than
                // from a button's BackColor.
                SetPreferencesAttribute(l_objSetting, "NewsLabelBackColor", LblBackColorNewsLabel.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "NewsLabelForeColor", LblForeColorNewsLabel.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "LabelFontName", LblButtonFontNewsLabel.Name);
                // Size is a float written by float.ToString under the current culture, for example
                // "8.25". Style is the FontStyle flags cast to int, so Bold together with Italic
                // gives 3.
                SetPreferencesAttribute(l_objSetting, "LabelFontSize", LblButtonFontNewsLabel.Size.ToString());
                SetPreferencesAttribute(l_objSetting, "LabelFontStyle", ((int)LblButtonFontNewsLabel.Style).ToString());
                // ReadingPane and SearchType take the numbers worked out at the top of the method,
                // before any section was touched.
                SetPreferencesAttribute(l_objSetting, "ReadingPane", NewsDetailReadingPane.ToString());
                SetPreferencesAttribute(l_objSetting, "SearchType", NewsSearchType.ToString());
                SetPreferencesAttribute(l_objSetting, "HighlightFlashNews", m_ChkBoxHighlightFlashNews.Checked.ToString());
                SetPreferencesAttribute(l_objSetting, "NewsAlert", m_ChkBoxNewsAlert.Checked.ToString());
                string l_strMultipleSources = "";
                // The helper fills the string through ref, starting from the empty string declared
                // just above.
                GetMultipleSource(ref l_strMultipleSources);
                SetPreferencesAttribute(l_objSetting, "MultipleSources", l_strMultipleSources);

                l_objSetting = GetPreferencesSettingNode(l_objDocument, "VisualSettings", "Setting");
                // Every colour here comes from a dialog property except the two column colours,
                // which are read from their buttons' BackColor.
                SetPreferencesAttribute(l_objSetting, "BackColor", GridcolorVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ForeColor", ForecolorVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "UpTickColor", UptickVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "DownTIckColor", DownTickVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "EvenColor", EvenRowVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "OddColor", OddRowVS.ToArgb().ToString());
                // The grid font is split into name, size and style attributes, the same three-part
                // form as the label font below and the news label font above.
                SetPreferencesAttribute(l_objSetting, "FontName", ButtonFontVS.Name);
                SetPreferencesAttribute(l_objSetting, "FontSize", ButtonFontVS.Size.ToString());
                SetPreferencesAttribute(l_objSetting, "FontStyle", ((int)ButtonFontVS.Style).ToString());
                SetPreferencesAttribute(l_objSetting, "LBLBackColor", LblBackcolorVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "LBLForeColor", LblForecolorVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "LblFontName", LblButtonFontVS.Name);
                SetPreferencesAttribute(l_objSetting, "LblFontSize", LblButtonFontVS.Size.ToString());
                SetPreferencesAttribute(l_objSetting, "LblFontStyle", ((int)LblButtonFontVS.Style).ToString());
                SetPreferencesAttribute(l_objSetting, "SelBackColor", SelBackcolorVS.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "SelForeColor", SelForecolorVS.ToArgb().ToString());
                // This goes through GetFlag, so it is stored as "1" or "0", while the News
                // section's booleans are "True" or "False".
                SetPreferencesAttribute(l_objSetting, "TransparentSelection", GetFlag(TransparentSelection));
                SetPreferencesAttribute(l_objSetting, "ColBackColor", m_BtnColBackColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ColForeColor", m_BtnColForeColor.BackColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "SymbolForeColor", SymbolForeColor.ToArgb().ToString());

                l_objSetting = GetPreferencesSettingNode(l_objDocument, "FwdRateCalculator", "Setting");
                // This is the only attribute this method writes to the forward rate calculator
                // section.
                SetPreferencesAttribute(l_objSetting, "QuoteFormat", m_TPQuoteFormatComboBox.Text);

                // The node's name is UserDefinedSetting, not Setting. So when the section's first
                // child has any other name, a new UserDefinedSetting is put in front of it rather
                // than reusing it.
                l_objSetting = GetPreferencesSettingNode(l_objDocument, "UserDefined", "UserDefinedSetting");
                string l_strUserDefined = "";
                // The helper builds the whole user-defined string into the ref argument, which is
                // stored as a single attribute.
                GetUserDefinedAttributeSettings(ref l_strUserDefined);
                SetPreferencesAttribute(l_objSetting, "Settings", l_strUserDefined);

                // The chart section holds several children, read by name: the session times per
                // segment ("segment=time" joined by '|') with the days to ignore, the trade colours
                // and the data pattern.
                XmlNode l_objChart = GetPreferencesSectionNode(l_objDocument, "Chart");
                // Unlike the sections above, these children are found by name. Their order inside
                // Chart is left as it is, and a missing one is appended last.
                l_objSetting = GetPreferencesChildNode(l_objChart, "SessionTimeSetting");
                string l_strTimes = "";
                // The true and false arguments ask for start and end times. l_strTimes is reset to
                // "" before each call, so each call starts from an empty string.
                GetChartTimeSettings(ref l_strTimes, true);
                SetPreferencesAttribute(l_objSetting, "StartTime", l_strTimes);
                l_strTimes = "";
                GetChartTimeSettings(ref l_strTimes, false);
                SetPreferencesAttribute(l_objSetting, "EndTime", l_strTimes);
                l_strTimes = "";
                GetDaysIgnoredSettings(ref l_strTimes);
                SetPreferencesAttribute(l_objSetting, "ChartDaysIgnoredSetting", l_strTimes);

                l_objSetting = GetPreferencesChildNode(l_objChart, "ChartColors");
                SetPreferencesAttribute(l_objSetting, "ChartBuyColor", ChartBuyColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartSellColor", ChartSellColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartShortColor", ChartShortColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartExitShortColor", ChartExitShortColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartProfitStopColor", ChartProfitStopColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartStopLossColor", ChartStopLossColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartInActivityStopColor", ChartInActivityStopColor.ToArgb().ToString());
                SetPreferencesAttribute(l_objSetting, "ChartTrailingStopColor", ChartTrailingStopColor.ToArgb().ToString());
                // Both chart flags go through GetFlag and are stored as "1" or "0".
                SetPreferencesAttribute(l_objSetting, "ChartColorAllowed", GetFlag(ChartColorAllowed));
                SetPreferencesAttribute(l_objSetting, "ChartSignalAllowed", GetFlag(ChartSignalAllowed));
                SetPreferencesAttribute(l_objSetting, "ChartBacktestAllowed", LoadActiveWorksheet.ToString());

                l_objSetting = GetPreferencesChildNode(l_objChart, "ChartDataPattern");
                // IsChartContinuous true stores the continuous page type as a short number, and
                // false stores the session type.
                SetPreferencesAttribute(l_objSetting, "Pattern", (IsChartContinuous ? (short)UISettingsCommonEnums.CHARTPAGE_TYPE.CHARTPAGE_CONTINUOUS_TYPE
                                                                                    : (short)UISettingsCommonEnums.CHARTPAGE_TYPE.CHARTPAGE_SESSION_TYPE).ToString());

                // The toolbars' positions belong to the main program, which writes the section back
                // keeping ToolBarLocked as it reads it: the dialog sets only the lock, and only on a
                // section that is already there.
                XmlNode l_objToolBars = l_objDocument.DocumentElement.SelectSingleNode("ToolBars");
                // Besides the section having to exist, its first child must be named Setting. If
                // it is not, the lock is not saved and nothing is created.
                if (l_objToolBars != null && l_objToolBars.HasChildNodes && l_objToolBars.ChildNodes[0].Name == "Setting")
                {
                    SetPreferencesAttribute(l_objToolBars.ChildNodes[0], "ToolBarLocked", GetFlag(m_ChkToolBarLocked.Checked));
                }

                // The mail settings are read by position, so the section is written whole, in that
                // order; the password is kept encoded as LoadEmailPreferences decodes it.
                XmlNode l_objMail = l_objDocument.DocumentElement.SelectSingleNode("Mail");
                // Removing the old section first leaves a single Mail element. Adding children to
                // the old one would leave the previous values ahead of the new ones, where a
                // reader by position would find them first.
                if (l_objMail != null)
                {
                    l_objDocument.DocumentElement.RemoveChild(l_objMail);
                }
                l_objMail = l_objDocument.CreateNode(XmlNodeType.Element, "Mail", "");
                AppendPreferencesText(l_objMail, "SMTPIP", m_TxtBoxSMTPIP.Text);
                AppendPreferencesText(l_objMail, "SMTPPort", m_TxtBoxSMTPPort.Text);
                AppendPreferencesText(l_objMail, "FromMailAddress", m_TxtBoxFromAddress.Text);
                AppendPreferencesText(l_objMail, "ToMailAddress", m_TxtBoxToMailAddress.Text);
                AppendPreferencesText(l_objMail, "Signature", m_TextBoxSignature.Text);
                // Even an empty password goes through EncryptData, and its result, not the typed
                // text, decides whether the element gets text.
                AppendPreferencesText(l_objMail, "Password", CUIFunctions.EncryptData(m_TxtBoxPassword.Text));
                AppendPreferencesText(l_objMail, "EnableSSL", m_checkBoxSSL.Checked.ToString());
                AppendPreferencesText(l_objMail, "CCMailAddress", m_TextBoxCcMailAdress.Text);
                AppendPreferencesText(l_objMail, "BCCMailAddress", m_TextBoxBccMailAdress.Text);
                AppendPreferencesText(l_objMail, "ToNewsMailAddress", m_TxtBoxToNewsMailAddress.Text);
                AppendPreferencesText(l_objMail, "CCNewsMailAddress", m_TextBoxCcNewsMailAdress.Text);
                AppendPreferencesText(l_objMail, "BCCNewsMailAddress", m_TextBoxBccNewsMailAdress.Text);
                // SendMail and NewsSendMail, like EnableSSL, are bool.ToString, so they are stored
                // as "True" or "False".
                AppendPreferencesText(l_objMail, "SendMail", m_checkBoxPricemail.Checked.ToString());
                AppendPreferencesText(l_objMail, "NewsSendMail", m_checkBoxNewsSendMail.Checked.ToString());
                // The new section is attached only after all its children are built, and it lands
                // after every other section of the root.
                l_objDocument.DocumentElement.AppendChild(l_objMail);

                // This saves to the same path the document was read from. The read stream was
                // closed by its using block, so it does not hold the file open here.
                l_objDocument.Save(m_strPreferencesFilePath);
            }
            catch (Exception ex)
            {
                // Only the exception's message is logged, together with this method's name and the
                // preferences file constant.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "SavePreferences()", ex.Message, (short)CErrorLog.LOGLEVEL.PROD_LOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads the preferences file through a stream, so that it is the file File.Exists sees and
        /// XmlDocument.Save writes: XmlDocument.Load(string) takes the path as a URL, and under Mono
        /// the Windows path's backslashes then name another file.
        /// </summary>
        private void LoadPreferencesDocument(XmlDocument f_objDocument)
        {
            // FileMode.Open throws when the file is missing, and SavePreferences' catch turns that
            // into -1. The using block closes the stream before the caller saves to the same path.
            using (FileStream l_objStream = new FileStream(m_strPreferencesFilePath, FileMode.Open, FileAccess.Read))
            {
                f_objDocument.Load(l_objStream);
            }
        }

        /// <summary>
        /// The section element of that name under the root, added at the end when missing.
        /// </summary>
        private XmlNode GetPreferencesSectionNode(XmlDocument f_objDocument, string f_strSection)
        {
            // SelectSingleNode takes the name as an XPath relative to the root, so it returns the
            // first child element of that name. Any later duplicates are left alone.
            XmlNode l_objSection = f_objDocument.DocumentElement.SelectSingleNode(f_strSection);
            if (l_objSection == null)
            {
                // A new section starts empty. GetPreferencesSettingNode then adds its settings
                // node as the first child.
                l_objSection = f_objDocument.CreateNode(XmlNodeType.Element, f_strSection, "");
                f_objDocument.DocumentElement.AppendChild(l_objSection);
            }
            return l_objSection;
        }

        /// <summary>
        /// The settings node of a section. The readers take only the section's first child, and only
        /// when it has the settings name, so a missing one is put first.
        /// </summary>
        private XmlNode GetPreferencesSettingNode(XmlDocument f_objDocument, string f_strSection, string f_strSetting)
        {
            XmlNode l_objSection = GetPreferencesSectionNode(f_objDocument, f_strSection);
            // For example, a News section whose first child is FontSettings returns that node. If
            // its first child is anything else, even a FontSettings further down is passed over
            // and a new one is put in front.
            if (l_objSection.HasChildNodes && l_objSection.ChildNodes[0].Name == f_strSetting)
            {
                return l_objSection.ChildNodes[0];
            }
            XmlNode l_objSetting = f_objDocument.CreateNode(XmlNodeType.Element, f_strSetting, "");
            l_objSection.PrependChild(l_objSetting);
            return l_objSetting;
        }

        /// <summary>
        /// A child of the section found by name (the chart section's readers look its children up by
        /// name), added when missing.
        /// </summary>
        private XmlNode GetPreferencesChildNode(XmlNode f_objSection, string f_strChild)
        {
            // The XPath is relative to the section, so it matches only a direct child with that
            // name.
            XmlNode l_objChild = f_objSection.SelectSingleNode(f_strChild);
            if (l_objChild == null)
            {
                l_objChild = f_objSection.OwnerDocument.CreateNode(XmlNodeType.Element, f_strChild, "");
                f_objSection.AppendChild(l_objChild);
            }
            return l_objChild;
        }

        /// <summary>
        /// Sets the attribute, adding it when missing; the node's other attributes stay.
        /// </summary>
        private void SetPreferencesAttribute(XmlNode f_objNode, string f_strName, string f_strValue)
        {
            // The attribute collection indexed by name returns null when the attribute is absent;
            // an attribute that is already there keeps its position on the node.
            XmlAttribute l_objAttribute = f_objNode.Attributes[f_strName];
            if (l_objAttribute == null)
            {
                l_objAttribute = f_objNode.OwnerDocument.CreateAttribute(f_strName);
                f_objNode.Attributes.Append(l_objAttribute);
            }
            // Setting Value replaces the old text. XmlDocument escapes characters such as & and <
            // when it saves.
            l_objAttribute.Value = f_strValue;
        }

        /// <summary>
        /// Each call adds a new element and never reuses one, so calling it twice with the same
        /// name gives two elements. The mail section avoids that by being rebuilt on every save.
        /// </summary>
        private void AppendPreferencesText(XmlNode f_objParent, string f_strName, string f_strText)
        {
            XmlNode l_objNode = f_objParent.OwnerDocument.CreateNode(XmlNodeType.Element, f_strName, "");
            // An empty value is left an empty element, which reads back as "".
            if (f_strText != "")
            {
                l_objNode.InnerText = f_strText;
            }
            f_objParent.AppendChild(l_objNode);
        }

        /// <summary>
        /// A flag as the file keeps it: "1" for on, "0" for off.
        /// </summary>
        private static string GetFlag(bool f_bValue)
        {
            // The enum members are cast to short before ToString, so the file gets their numbers
            // rather than the member names.
            return f_bValue ? ((short)TorveZo.clsEnums.GLOBALVALUE.TRUE).ToString() : ((short)TorveZo.clsEnums.GLOBALVALUE.FALSE).ToString();
        }

        /// <summary>
        /// Items are written with their ToString, so a null item throws and the save returns -1
        /// through SavePreferences' catch.
        /// </summary>
        private static string JoinList(ArrayList f_objList, char f_chSeparator)
        {
            string l_strJoined = "";
            foreach (object l_objItem in f_objList)
            {
                // The separator is added only once something has been joined. For example,
                // ["a","b","c"] with '|' gives "a|b|c", and ["", "b"] gives "b", because the empty
                // first item leaves the joined string still empty.
                l_strJoined = (l_strJoined == "") ? l_objItem.ToString() : l_strJoined + f_chSeparator + l_objItem.ToString();
            }
            return l_strJoined;
        }
    }
}
