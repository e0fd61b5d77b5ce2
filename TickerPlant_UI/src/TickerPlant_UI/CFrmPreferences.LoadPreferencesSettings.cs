/*
 * Reads the user's XML preferences file and copies its settings into this form's controls, its own
 * fields, and shared static settings on CUIFunctions and CCommonFunctions. The work happens in two
 * passes. First, a switch over each top-level section element reads attributes from that section's
 * first child; some controls are set at once, and other values are parked in local strings. After
 * the loop, those strings are turned into control states, where an empty string means the
 * attribute was never seen and a fallback applies. A missing file returns 0 before either pass
 * touches anything. Any exception outside the two separately guarded sections is logged and
 * returns -1, and controls set before it keep their new values.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Media;

using ZedGraph;

using FennoRel;
using TickerPlant_UI;
using TickerPlant_Global;

using TickerPlant_Common;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method will load the user's preferences for his UserID.
        /// </summary>
        /// <returns>
        /// This method will return 0 when user's preferences are loaded successfully; otherwise return -1 in case of an exception.
        /// </returns>
        private short LoadPreferencesSettings()
        {
            // code to load the preferences starts here
            XmlDocument UserPreferences = new XmlDocument();
            // Every value read in the first pass lands in one of these locals, and each starts
            // empty. The second pass treats an empty string as "not present in the file".
            // Depending on the setting, the control then keeps its current state, takes a
            // CUIFunctions value, or takes a built-in default. Any new setting added here must
            // keep that empty-means-absent convention.
            string strMarketWatchFileName = "";
            string strTickerName = "";
            string strWorkspaceName = "";
            string strExcelDumpActivate = "";
            string strExcelDumpPath = "";
            string strSelectedForexExcelDumpreports = "";
            string strExcelDumpTime = "";
            string strExcelDumpTime1 = "";
            string strExcelDumpTime2 = "";
            string strExcelDumpTime3 = "";
            string strExcelDumpTime4 = "";
            string strProfileStartUp = "";
            string strColumnProfileName = "";
            string strMarketWatchFileNamePortfolio = "";
            string strExcelProfileName = "";
            string strTimeFormat = "";
            string strMarketWatchTime = "";
            string strMarketDateTime = "";
            string strMarketDepthLevel = "";
            string strShowTicker = "";
            string strExchPreference = "";
            string strShowChat = "";
            string strShowNewsTicker = "";
            string strShowOrder = "";
            string strMDepthTPPrecision = "";
            string strMarketDepthHighlightBidAsk = "";
            string strIsLTPColorChange = "";
            string strShowGrid = "";
            string strAllowSizeColumn = "";  //No Use currently
            string strAllowLockWorkStation = "";
            string strLockTimeInMin = "";
            string strLockTimeInSecond = "";
            string strShowDateTime = "";
            string strWorkSheetName = "";
            string strSaveLastWrkSpace = "";
            string strQuoteFormat = "";

            // This marker is set before anything is read. It survives only when no News section
            // with a FontSettings first child is processed, which includes the missing-file case.
            // The News branch overwrites it with the stored attribute text or with a freshly built
            // default, unless that branch throws first.
            m_strMultipleSources = "-1";
            string strNSEFAODate = "";
            string strNCXFAODate = "";
            string strMCXDate = "";
            try
            {
                // A missing file is not an error here. The else branch returns 0 immediately, so
                // none of the second-pass control updates run and the form keeps whatever its
                // controls already hold.
                if (System.IO.File.Exists(m_strPreferencesFilePath))
                {
                    // This variable is reused throughout the first pass as the value to compare
                    // against. Its ToString() gives "1" for the flag tests and the numeric
                    // exchange code for the corporate-info exchange test. Every comparison is an
                    // exact string match, so " 1" or "true" count as not equal to "1".
                    short checkbox;

                    // Fills UserPreferences from the preferences file. If this call throws, the
                    // outer catch logs the message and the method returns -1.
                    LoadPreferencesDocument(UserPreferences);
                    XmlElement root = UserPreferences.DocumentElement;

                    // An empty root skips the section loop but still falls through to the second
                    // pass. Every control is then set from empty locals and the built-in defaults
                    // described below.
                    if (root.ChildNodes.Count > 0)
                    {
                        // Chart Check for new Client. It will merge Chart with other Element like General, .... etc.
                        if (root.GetElementsByTagName("Chart").Count == 0)
                        {
                            // GetElementsByTagName searches the whole tree, not just the root's
                            // direct children, so this default applies only when no Chart element
                            // exists anywhere in the file. Convert.ToBoolean(1) is true, so files
                            // without chart settings get chart signals enabled.
                            ChartSignalAllowed = Convert.ToBoolean(1);
                        }

                        // Sections are handled in document order, and element names the switch
                        // does not list are ignored. A section that appears twice is processed
                        // twice, so for plain assignments the later copy wins. A second ExcelDump
                        // section also clears the selected report list again.
                        foreach (System.Xml.XmlNode node in root.ChildNodes)
                        {
                            switch (node.Name)
                            {
                                case "General":

                                    // Only the first child is inspected; a Setting element in any
                                    // later position is ignored. The five attributes read next use
                                    // the indexer without a null check. If any is absent, the
                                    // indexer returns null, .Value throws, and the load ends in
                                    // the outer catch with -1. The attributes after them are
                                    // optional and are checked with GetNamedItem first.
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // TimeFormat, PreferredExchange, ShowGrid and ShowTicker
                                        // go to locals that the second pass applies to controls.
                                        // AllowSizeColumn is read into its own local, but it must
                                        // still be present for the load to succeed.
                                        strTimeFormat = node.ChildNodes[0].Attributes["TimeFormat"].Value;
                                        strExchPreference = node.ChildNodes[0].Attributes["PreferredExchange"].Value;
                                        strShowGrid = node.ChildNodes[0].Attributes["ShowGrid"].Value;
                                        strAllowSizeColumn = node.ChildNodes[0].Attributes["AllowSizeColumn"].Value;  //No Use currently
                                        strShowTicker = node.ChildNodes[0].Attributes["ShowTicker"].Value;

                                        // This is the optional-attribute pattern. GetNamedItem
                                        // returns null when the attribute is absent, and a
                                        // built-in format string is used instead, so files without
                                        // this attribute still load.
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MktTimeFormat") != null)
                                        {
                                            strMarketWatchTime = node.ChildNodes[0].Attributes["MktTimeFormat"].Value;
                                        }
                                        else
                                        {
                                            // Used only when MktTimeFormat is absent. The second
                                            // pass copies whichever string was chosen into the
                                            // market watch time format combo.
                                            strMarketWatchTime = "HH:mm:ss";
                                        }

                                        // There is no else branch here. When the attribute is
                                        // absent, the local stays empty and the second pass leaves
                                        // the news ticker check box in its current state.
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ShowNewsTicker") != null)
                                        {
                                            strShowNewsTicker = node.ChildNodes[0].Attributes["ShowNewsTicker"].Value;
                                        }


                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MktDateTimeFormat") != null)
                                        {
                                            strMarketDateTime = node.ChildNodes[0].Attributes["MktDateTimeFormat"].Value;
                                        }
                                        else
                                        {
                                            // Default date format for files without
                                            // MktDateTimeFormat. The second pass writes it into
                                            // the market watch date format combo.
                                            strMarketDateTime = "MM/dd/yyyy";
                                        }

                                        // Maps three cases onto two radio buttons. Exactly "1"
                                        // selects the cell option, any other present value selects
                                        // the font option, and an absent attribute also selects
                                        // the cell option.
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MktTickColorOnCell") != null)
                                        {
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["MktTickColorOnCell"].Value)
                                            {
                                                m_RadioBtnTickColorCell.Checked = true;
                                            }
                                            else
                                            {
                                                m_RadioBtnTickColorFont.Checked = true;
                                            }
                                        }
                                        else
                                        {
                                            m_RadioBtnTickColorCell.Checked = true;
                                        }
                                        // Trailing Zeros
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("AllowTrailingZeros") != null)
                                        {
                                            // An absent attribute defaults to checked. When the
                                            // attribute is present, only the exact string "1"
                                            // checks the box; anything else, including "0" or
                                            // "True", unchecks it.
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["AllowTrailingZeros"].Value)
                                            {
                                                m_ChkBoxTrailinngZeros.Checked = true;
                                            }
                                            else
                                            {
                                                m_ChkBoxTrailinngZeros.Checked = false;
                                            }
                                        }
                                        else
                                        {
                                            m_ChkBoxTrailinngZeros.Checked = true;
                                        }
                                        // Alert ON/OFF
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("SetAlertOnAlways") != null)
                                        {
                                            // Uses the same mapping as the trailing-zeros flag: a
                                            // missing attribute means on, and when the attribute
                                            // exists only "1" keeps it on.
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["SetAlertOnAlways"].Value)
                                            {
                                                m_ChkBoxAlertON.Checked = true;
                                            }
                                            else
                                            {
                                                m_ChkBoxAlertON.Checked = false;
                                            }
                                        }
                                        else
                                        {
                                            m_ChkBoxAlertON.Checked = true;
                                        }
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ExcelformatHorizontal") != null)
                                        {
                                            // Unlike the flags above, the fallback here is the
                                            // vertical option. "1" selects horizontal, while any
                                            // other value or an absent attribute selects vertical.
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["ExcelformatHorizontal"].Value)
                                            {
                                                m_RadioBtnHorizontal.Checked = true;
                                            }
                                            else
                                            {
                                                m_RadioBtnVertical.Checked = true;
                                            }
                                        }
                                        else
                                        {
                                            m_RadioBtnVertical.Checked = true;
                                        }
                                        // showing MarketWatch Tooltip
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ShowMarketWatchTootip") != null)
                                        {
                                            // Defaults to off when absent, so only a file that
                                            // stores exactly "1" turns the market watch tooltip
                                            // on.
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["ShowMarketWatchTootip"].Value)
                                            {
                                                m_ChkBoxShowMktWatchToolTip.Checked = true;
                                            }
                                            else
                                            {
                                                m_ChkBoxShowMktWatchToolTip.Checked = false;
                                            }
                                        }
                                        else
                                        {
                                            m_ChkBoxShowMktWatchToolTip.Checked = false;
                                        }

                                        // Customized MarketWatchTooltip
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MarketWatchTootipFields") != null)
                                        {
                                            // The field string is kept as is in
                                            // m_StrMktWatchToolTipFields, and a fixed default
                                            // string is stored when the attribute is absent.
                                            // LoadTooltipFieldsListView is called later in this
                                            // same branch, after this value has been assigned.
                                            m_strMktWatchToolTipFields = node.ChildNodes[0].Attributes["MarketWatchTootipFields"].Value;
                                        }
                                        else
                                        {
                                            m_strMktWatchToolTipFields = "LNP";
                                        }

                                        // load Net chg and Per chg DropDown value
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("NetchgPerchgColorOn") != null)
                                        {
                                            // "1" and an absent attribute both select
                                            // "Prev.Close"; any other stored value selects "Tick".
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["NetchgPerchgColorOn"].Value)
                                            {
                                                m_ComboNetchgPerchgColor.Text = "Prev.Close";
                                            }
                                            else
                                            {
                                                m_ComboNetchgPerchgColor.Text = "Tick";
                                            }
                                        }
                                        else
                                        {
                                            m_ComboNetchgPerchgColor.Text = "Prev.Close";
                                        }

                                        // Only the two exact strings "Descr." and "Symbol" change
                                        // the combo. Any other present value leaves its text
                                        // untouched, while an absent attribute sets "Descr.".
                                        // ToString() on a string literal returns the same text, so
                                        // these are plain string comparisons.
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("SearchInMktWatch") != null)
                                        {
                                            if ("Descr.".ToString() == node.ChildNodes[0].Attributes["SearchInMktWatch"].Value)
                                            {
                                                m_ComboSearchMktWatch.Text = "Descr.";
                                            }
                                            else if ("Symbol".ToString() == node.ChildNodes[0].Attributes["SearchInMktWatch"].Value)
                                            {
                                                m_ComboSearchMktWatch.Text = "Symbol";
                                            }
                                        }
                                        else
                                        {
                                            m_ComboSearchMktWatch.Text = "Descr.";
                                        }
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ShowMaxSymbolInTicker") != null)
                                        {
                                            // Defaults to off; only "1" turns this ticker option
                                            // on.
                                            checkbox = 1;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["ShowMaxSymbolInTicker"].Value)
                                            {
                                                m_ChkShowMaxSymbolInTicker.Checked = true;
                                            }
                                            else
                                            {
                                                m_ChkShowMaxSymbolInTicker.Checked = false;
                                            }
                                        }
                                        else
                                        {
                                            m_ChkShowMaxSymbolInTicker.Checked = false;
                                        }
                                        // Preferred Exchange for corporate info
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("PreferredExchangeForCorpInfo") != null)
                                        {
                                            // The stored value is the numeric MARKETTYPE code as
                                            // text, so it is compared with the code's ToString().
                                            // For the NSE code the choice falls back by
                                            // market-depth privilege: NSE if allowed, else BSE if
                                            // allowed, else no selection. For the BSE code the
                                            // combo shows BSE when that privilege is allowed;
                                            // otherwise the shared
                                            // CUIFunctions.PreferedExchForCorpInfo is written
                                            // instead, with NSE's code or -1. An absent attribute
                                            // or any other code leaves both unchanged.
                                            checkbox = (short)CUIConstants.MARKETTYPE.NSE;
                                            if ((checkbox).ToString() == node.ChildNodes[0].Attributes["PreferredExchangeForCorpInfo"].Value)
                                            {
                                                if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)CUIConstants.MARKETTYPE.NSE, (short)CUIConstants.PRIVILAGES_TYPE.MARKET_DEPTH))
                                                {
                                                    m_ComboPreferredExchangeForCorpInfo.Text = "NSE";
                                                }
                                                else if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)CUIConstants.MARKETTYPE.BSE, (short)CUIConstants.PRIVILAGES_TYPE.MARKET_DEPTH))
                                                {
                                                    m_ComboPreferredExchangeForCorpInfo.Text = "BSE";
                                                }
                                                else
                                                {
                                                    // SelectedIndex -1 leaves no exchange selected when
                                                    // the user has market-depth privilege for neither
                                                    // exchange.
                                                    m_ComboPreferredExchangeForCorpInfo.SelectedIndex = -1;
                                                }

                                            }
                                            else
                                            {
                                                checkbox = (short)CUIConstants.MARKETTYPE.BSE;
                                                if ((checkbox).ToString() == node.ChildNodes[0].Attributes["PreferredExchangeForCorpInfo"].Value)
                                                {
                                                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)CUIConstants.MARKETTYPE.BSE, (short)CUIConstants.PRIVILAGES_TYPE.MARKET_DEPTH))
                                                    {
                                                        m_ComboPreferredExchangeForCorpInfo.Text = "BSE";
                                                    }
                                                    else if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)CUIConstants.MARKETTYPE.NSE, (short)CUIConstants.PRIVILAGES_TYPE.MARKET_DEPTH))
                                                    {
                                                        // Only the shared static changes in this branch; the
                                                        // combo on this form is not updated here.
                                                        CUIFunctions.PreferedExchForCorpInfo = (short)CUIConstants.MARKETTYPE.NSE;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.PreferedExchForCorpInfo = -1;
                                                    }
                                                }

                                            }
                                        }

                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MarketDepthLevels") != null)
                                        {
                                            // Missing levels fall back to the "5 Rows" text, which
                                            // the second pass writes to the market depth combo's
                                            // Text.
                                            strMarketDepthLevel = node.ChildNodes[0].Attributes["MarketDepthLevels"].Value;
                                        }
                                        else
                                        {
                                            strMarketDepthLevel = "5 Rows";
                                        }

                                        // This call runs only when the General section has a
                                        // Setting first child, so this method does not call it for
                                        // files without one.
                                        LoadTooltipFieldsListView();

                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ShowChat") != null)
                                        {
                                            // Left empty when absent. The second pass then copies
                                            // CUIFunctions.ShowChatWindow into the check box
                                            // instead of reading the file.
                                            strShowChat = node.ChildNodes[0].Attributes["ShowChat"].Value;
                                        }

                                        if (node.ChildNodes[0].Attributes.GetNamedItem("UniqueSymbAstCls") != null)
                                        {
                                            // Written straight into the shared static on
                                            // CCommonFunctions rather than a local, and when
                                            // absent the static keeps whatever it held before. The
                                            // second pass parses this value into the asset-class
                                            // menu checks.
                                            CCommonFunctions.UniqueSymbolPrefrdAsstCls = node.ChildNodes[0].Attributes["UniqueSymbAstCls"].Value;
                                        }
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("ShowOrder") != null)
                                        {
                                            // This value and the next three optional ones follow
                                            // the ShowChat pattern: empty means absent, and the
                                            // second pass then falls back to the matching
                                            // CUIFunctions property.
                                            strShowOrder = node.ChildNodes[0].Attributes["ShowOrder"].Value;
                                        }
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MarketDepthPrecision") != null)
                                        {
                                            strMDepthTPPrecision = node.ChildNodes[0].Attributes["MarketDepthPrecision"].Value;
                                        }
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("MarketDepthHighlightBidAsk") != null)
                                        {
                                            strMarketDepthHighlightBidAsk = node.ChildNodes[0].Attributes["MarketDepthHighlightBidAsk"].Value;
                                        }
                                        // LTP color change
                                        if (node.ChildNodes[0].Attributes.GetNamedItem("LTPColorChange") != null)
                                        {
                                            strIsLTPColorChange = node.ChildNodes[0].Attributes["LTPColorChange"].Value;
                                        }
                                    }

                                    break;
                                case "Portfolio":
                                    // Both attributes are required, so a Setting element missing
                                    // either one throws and the load returns -1. The values reach
                                    // the market watch and ticker combos only in the second pass.
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        strMarketWatchFileName = node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        strTickerName = node.ChildNodes[0].Attributes["Ticker"].Value;
                                    }
                                    break;
                                case "ExcelDump":
                                    if (node.HasChildNodes)
                                    {
                                        // The list is cleared as soon as the section has any
                                        // children, even when the first child is not
                                        // ExcelDumpSetting, so such a file ends with no selected
                                        // reports.
                                        m_ArrayListSelectedReports.Clear();
                                        if (node.ChildNodes[0].Name == "ExcelDumpSetting")
                                        {
                                            if (node.ChildNodes[0].Attributes["ExcelDumpActivate"] != null)
                                            {
                                                // A missing activation flag is stored as "False".
                                                // The second pass checks the box only for the exact
                                                // string "True", so a lowercase "true" also leaves
                                                // it unchecked.
                                                strExcelDumpActivate = node.ChildNodes[0].Attributes["ExcelDumpActivate"].Value;
                                            }
                                            else
                                            {
                                                strExcelDumpActivate = "False";
                                            }

                                            // From here on, every attribute is required. A missing
                                            // folder path, portfolio list, any of the five dump
                                            // times, or the report list throws and ends the load
                                            // with -1.
                                            strExcelDumpPath = node.ChildNodes[0].Attributes["FolderPath"].Value;
                                            strMarketWatchFileNamePortfolio = node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                            strExcelDumpTime = node.ChildNodes[0].Attributes["DateTime"].Value;
                                            strExcelDumpTime1 = node.ChildNodes[0].Attributes["DateTime1"].Value;
                                            strExcelDumpTime2 = node.ChildNodes[0].Attributes["DateTime2"].Value;
                                            strExcelDumpTime3 = node.ChildNodes[0].Attributes["DateTime3"].Value;
                                            strExcelDumpTime4 = node.ChildNodes[0].Attributes["DateTime4"].Value;
                                            strSelectedForexExcelDumpreports = node.ChildNodes[0].Attributes["ForexReport"].Value;
                                            if (strSelectedForexExcelDumpreports != "")
                                            {
                                                // Reports are '|' separated and each piece is added
                                                // as is, so "A||B" yields three entries, one of them
                                                // empty. The second pass reuses the same raw string
                                                // for substring matching against the report combo
                                                // items.
                                                foreach (string reportName in strSelectedForexExcelDumpreports.Split('|'))
                                                {
                                                    m_ArrayListSelectedReports.Add(reportName);
                                                }
                                            }

                                            // load selected portfolio
                                            if (strMarketWatchFileNamePortfolio != "")
                                            {
                                                // The second pass clears this list again and
                                                // rebuilds it from the same string, keeping only
                                                // names that match a portfolio combo item. What is
                                                // added here therefore does not survive a successful
                                                // run of this method.
                                                m_ArrayListSelectedportfolio.Clear();
                                                foreach (string portfolioName in strMarketWatchFileNamePortfolio.Split('~'))
                                                {
                                                    m_ArrayListSelectedportfolio.Add(portfolioName);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "WorkSpace":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // Six attributes are required here and throw when absent.
                                        // Only LastWorkSpaceSave is optional; when it is absent,
                                        // the local stays empty and the second pass leaves that
                                        // check box alone.
                                        strWorkspaceName = node.ChildNodes[0].Attributes["WorkSpaceFile"].Value;
                                        strAllowLockWorkStation = node.ChildNodes[0].Attributes["LockWorkStation"].Value;
                                        strLockTimeInMin = node.ChildNodes[0].Attributes["LockTimeInMinute"].Value;
                                        strLockTimeInSecond = node.ChildNodes[0].Attributes["LockTimeInSecond"].Value;
                                        strShowDateTime = node.ChildNodes[0].Attributes["ShowDate"].Value;
                                        strWorkSheetName = node.ChildNodes[0].Attributes["WorkSheetFile"].Value;
                                        if (node.ChildNodes[0].Attributes["LastWorkSpaceSave"] != null)
                                        {
                                            strSaveLastWrkSpace = node.ChildNodes[0].Attributes["LastWorkSpaceSave"].Value;
                                        }
                                    }
                                    break;
                                case "ColumnProfile":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // All three attributes are optional. An absent ProfileMode
                                        // leaves the profile radio buttons untouched, while absent
                                        // profile names become empty combo text in the second
                                        // pass.
                                        if (node.ChildNodes[0].Attributes["ProfileMode"] != null)
                                        {
                                            strProfileStartUp = node.ChildNodes[0].Attributes["ProfileMode"].Value;
                                        }
                                        if (node.ChildNodes[0].Attributes["DefaultColumnProfile"] != null)
                                        {
                                            strColumnProfileName = node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                        if (node.ChildNodes[0].Attributes["DefaultExcelProfile"] != null)
                                        {
                                            strExcelProfileName = node.ChildNodes[0].Attributes["DefaultExcelProfile"].Value;
                                        }
                                    }
                                    break;
                                case "News":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "FontSettings")
                                    {
                                        // The guard has already confirmed that the first child is
                                        // FontSettings, and SelectSingleNode returns the first
                                        // child element with that name, so both refer to the same
                                        // node here.
                                        XmlNode newsXmlNode = (XmlNode)node.SelectSingleNode("FontSettings");

                                        // Font name, size, bold, italic and the eight row and news
                                        // colors below are required, and each throws when absent.
                                        // Convert.ToBoolean on a string accepts only "True" or
                                        // "False" in any letter case. A stored "1" therefore
                                        // raises FormatException and the load returns -1.
                                        m_ComboFontName.SelectedItem = newsXmlNode.Attributes["FontName"].Value;
                                        m_DomainUpDownFontSize.Text = newsXmlNode.Attributes["FontSize"].Value;
                                        //News_Details_Font-Size
                                        if (newsXmlNode.Attributes["DetailNewsHeaderFontSize"] != null)
                                        {
                                            m_DomainUpDownDeatilNewsHeaderFontSize.Text = newsXmlNode.Attributes["DetailNewsHeaderFontSize"].Value;
                                        }
                                        if (newsXmlNode.Attributes["DetailNewsBodyFontSize"] != null)
                                        {
                                            m_DomainUpDownDeatilNewsBodyFontSize.Text = newsXmlNode.Attributes["DetailNewsBodyFontSize"].Value;
                                        }
                                        //News_Details_Allow_Preferance 
                                        if (newsXmlNode.Attributes["AllowPreferance"] != null)
                                        {
                                            // Optional, but when present it must be "True" or
                                            // "False" text for Convert.ToBoolean to accept it.
                                            m_checkboxNewsDetailAllowPrefrance.Checked = Convert.ToBoolean(newsXmlNode.Attributes["AllowPreferance"].Value);
                                        }
                                        m_ChkBoxFontBold.Checked = Convert.ToBoolean(newsXmlNode.Attributes["Bold"].Value);
                                        m_ChkBoxItalicFont.Checked = Convert.ToBoolean(newsXmlNode.Attributes["Italic"].Value);
                                        // Colors are stored as the signed 32-bit ARGB integer that
                                        // Color.FromArgb(int) takes. For example, "-16777216" is
                                        // 0xFF000000, opaque black, and "-1" is 0xFFFFFFFF, opaque
                                        // white. Text that does not parse as Int32 throws.
                                        m_BtnNewsHeadlineEvenColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["HeadlineEvenRow"].Value));
                                        m_BtnNewsHeadlineOddColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["HeadlineOddRow"].Value));
                                        m_BtnNewsBackgroundEvenColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["BackgroundEvenRow"].Value));
                                        m_BtnNewsBackgroundOddColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["BackgroundOddRow"].Value));
                                        m_BtnFlashNewsFontColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["FlashNewsForeColor"].Value));
                                        m_BtnFlashNewsBackColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["FlashNewsBackColor"].Value));
                                        m_BtnSpecialNewsFontColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["SpecialNewsForeColor"].Value));
                                        m_BtnSpecialNewsBackColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["SpecialNewsBackColor"].Value));
                                        // The count is parsed back from the control's Text just
                                        // after setting it, and the result is published to
                                        // CUIFunctions.StaticNewsCounter. Non-numeric text makes
                                        // int.Parse throw, and the load returns -1.
                                        if ((newsXmlNode.Attributes["StaticNewsCount"] != null) && (newsXmlNode.Attributes["StaticNewsCount"].Value != null))
                                        {
                                            m_DomainUpDownStaticNewsCount.Text = newsXmlNode.Attributes["StaticNewsCount"].Value;
                                            CUIFunctions.StaticNewsCounter = int.Parse(m_DomainUpDownStaticNewsCount.Text);
                                        }
                                        //News Detail Change
                                        if (newsXmlNode.Attributes["NewsLabelBackColor"] != null)
                                        {
                                            // These two button colors come from the same
                                            // attributes as LblBackColorNewsLabel and
                                            // LblForeColorNewsLabel just below. A change to either
                                            // attribute name has to be made in both places.
                                            m_BtnNewsLabelBackColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["NewsLabelBackColor"].Value));
                                        }
                                        if (newsXmlNode.Attributes["NewsLabelForeColor"] != null)
                                        {
                                            m_BtnNewsLabelForeColor.BackColor = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["NewsLabelForeColor"].Value));
                                        }
                                        //News Detail Change
                                        if (newsXmlNode.Attributes["LabelFontName"] != null && newsXmlNode.Attributes["LabelFontSize"] != null && newsXmlNode.Attributes["LabelFontStyle"] != null)
                                        {
                                            // The label font is rebuilt only when name, size and
                                            // style are all present; otherwise
                                            // LblButtonFontNewsLabel keeps its previous font. The
                                            // style integer is cast to the FontStyle flags, where
                                            // Bold is 1, Italic 2, Underline 4 and Strikeout 8, so
                                            // 3 means bold italic.
                                            string fontName = newsXmlNode.Attributes["LabelFontName"].Value;
                                            float fontSize = Convert.ToSingle(newsXmlNode.Attributes["LabelFontSize"].Value);
                                            System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)Convert.ToInt32(newsXmlNode.Attributes["LabelFontStyle"].Value);
                                            LblButtonFontNewsLabel = new Font(fontName, fontSize, fontStyle);
                                        }
                                        if (newsXmlNode.Attributes["NewsLabelBackColor"] != null)
                                        {
                                            LblBackColorNewsLabel = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["NewsLabelBackColor"].Value));
                                        }
                                        if (newsXmlNode.Attributes["NewsLabelForeColor"] != null)
                                        {
                                            LblForeColorNewsLabel = Color.FromArgb(Convert.ToInt32(newsXmlNode.Attributes["NewsLabelForeColor"].Value));
                                        }
                                        //Reading Pane Change
                                        if (newsXmlNode.Attributes["ReadingPane"] != null)
                                        {
                                            // The value goes both to this form's field and to
                                            // CUIFunctions. The second pass picks the reading-pane
                                            // radio button from the form field, so when the
                                            // attribute is absent the choice uses whatever the
                                            // field already held.
                                            NewsDetailReadingPane = Convert.ToInt32(newsXmlNode.Attributes["ReadingPane"].Value);
                                            CUIFunctions.NewsDetailReadingPane = NewsDetailReadingPane;
                                        }
                                        //search Type
                                        if (newsXmlNode.Attributes["SearchType"] != null)
                                        {
                                            // Mirrored into CUIFunctions.NewsSearchType, which the
                                            // second pass reads to choose between the
                                            // multiple-words and exact-word radio buttons.
                                            // Convert.ToInt16 throws on non-numeric or
                                            // out-of-range text.
                                            NewsSearchType = Convert.ToInt16(newsXmlNode.Attributes["SearchType"].Value);
                                            CUIFunctions.NewsSearchType = NewsSearchType;
                                        }
                                        //Highlight Flash News
                                        if (newsXmlNode.Attributes["HighlightFlashNews"] != null)
                                        {
                                            // Applied only when present. Unlike the news alert
                                            // just below, there is no else branch, so an absent
                                            // value leaves this check box unchanged.
                                            m_ChkBoxHighlightFlashNews.Checked = Convert.ToBoolean(newsXmlNode.Attributes["HighlightFlashNews"].Value);
                                        }
                                        //News Alert
                                        if (newsXmlNode.Attributes["NewsAlert"] != null)
                                        {
                                            m_ChkBoxNewsAlert.Checked = Convert.ToBoolean(newsXmlNode.Attributes["NewsAlert"].Value);
                                        }
                                        else
                                        {
                                            m_ChkBoxNewsAlert.Checked = false;
                                        }
                                        //End of News Alert

                                        // news source setting
                                        if (newsXmlNode.Attributes["MultipleSources"] != null)
                                        {
                                            // When the attribute exists, its text becomes the
                                            // source list. When it is absent, the string is first
                                            // emptied, then SetDefaultForMultipleSource runs, then
                                            // GetMultipleSource fills m_strMultipleSources through
                                            // its ref parameter, in that order.
                                            if (newsXmlNode.Attributes["MultipleSources"].Value != null)
                                            {
                                                m_strMultipleSources = Convert.ToString(newsXmlNode.Attributes["MultipleSources"].Value);
                                            }
                                            else
                                            {
                                                m_strMultipleSources = "";
                                            }

                                        }
                                        else
                                        {
                                            m_strMultipleSources = "";
                                            SetDefaultForMultipleSource();
                                            GetMultipleSource(ref m_strMultipleSources);

                                        }
                                    }
                                    break;

                                case "VisualSettings":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // As in the News section, SelectSingleNode returns the
                                        // same Setting node the guard just checked. The six colors
                                        // and the button font are required. The label, selection
                                        // and column colors are optional, and each keeps its
                                        // previous value when absent.
                                        XmlNode vsXmlNode = (XmlNode)node.SelectSingleNode("Setting");

                                        // These colors use the same signed ARGB integer encoding
                                        // as the News colors, so "-1" again means opaque white.
                                        GridcolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["BackColor"].Value));
                                        ForecolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["ForeColor"].Value));
                                        UptickVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["UpTickColor"].Value));
                                        DownTickVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["DownTIckColor"].Value));
                                        EvenRowVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["EvenColor"].Value));
                                        OddRowVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["OddColor"].Value));
                                        string fontName = (string)vsXmlNode.Attributes["FontName"].Value;
                                        float fontSize = Convert.ToSingle(vsXmlNode.Attributes["FontSize"].Value);
                                        FontStyle fontStyle = (FontStyle)Convert.ToInt32(vsXmlNode.Attributes["FontStyle"].Value);
                                        // A new Font is built from the name, the size in points
                                        // and the FontStyle flag value. For example, size "9" and
                                        // style "1" give a 9-point bold font of the stored family.
                                        ButtonFontVS = new Font(fontName, fontSize, fontStyle);
                                        if (vsXmlNode.Attributes["LBLBackColor"] != null)
                                        {
                                            LblBackcolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["LBLBackColor"].Value));
                                        }
                                        if (vsXmlNode.Attributes["LBLForeColor"] != null)
                                        {
                                            LblForecolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["LBLForeColor"].Value));
                                        }
                                        // Like the news label font, the label font is rebuilt only
                                        // when all three label attributes exist; otherwise
                                        // LblButtonFontVS is left as it was.
                                        if (vsXmlNode.Attributes["LblFontName"] != null && vsXmlNode.Attributes["LblFontSize"] != null && vsXmlNode.Attributes["LblFontStyle"] != null)
                                        {
                                            string fontNameLBl = (string)vsXmlNode.Attributes["LblFontName"].Value;
                                            float fontSizeLBL = Convert.ToSingle(vsXmlNode.Attributes["LblFontSize"].Value);
                                            FontStyle fontStyleLBL = (FontStyle)Convert.ToInt32(vsXmlNode.Attributes["LblFontStyle"].Value);
                                            LblButtonFontVS = new Font(fontNameLBl, fontSizeLBL, fontStyleLBL);
                                        }
                                        // Generalised RowBackColors
                                        if (vsXmlNode.Attributes["SelBackColor"] != null)
                                        {
                                            SelBackcolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["SelBackColor"].Value));
                                        }
                                        if (vsXmlNode.Attributes["SelForeColor"] != null)
                                        {
                                            SelForecolorVS = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["SelForeColor"].Value));
                                        }
                                        if (vsXmlNode.Attributes["TransparentSelection"] != null)
                                        {
                                            // Only "1" turns transparent selection on, and any
                                            // other present value turns it off. An absent
                                            // attribute leaves TransparentSelection as it was.
                                            string check = vsXmlNode.Attributes["TransparentSelection"].Value;
                                            checkbox = 1;
                                            if (check == (checkbox).ToString())
                                            {
                                                TransparentSelection = true;
                                            }
                                            else
                                            {
                                                TransparentSelection = false;
                                            }
                                        }

                                        if (vsXmlNode.Attributes["ColBackColor"] != null)
                                        {
                                            // The column and symbol colors are optional; absent
                                            // ones leave ColBackColor, ColForeColor and
                                            // SymbolForeColor unchanged.
                                            ColBackColor = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["ColBackColor"].Value));
                                        }
                                        if (vsXmlNode.Attributes["ColForeColor"] != null)
                                        {
                                            ColForeColor = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["ColForeColor"].Value));
                                        }
                                        if (vsXmlNode.Attributes["SymbolForeColor"] != null)
                                        {
                                            SymbolForeColor = Color.FromArgb(Convert.ToInt32(vsXmlNode.Attributes["SymbolForeColor"].Value));
                                        }
                                    }
                                    break;

                                case "FwdRateCalculator":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // QuoteFormat is required once the section has a Setting
                                        // first child. Its text goes to the quote format combo in
                                        // the second pass, or empty text goes there when the
                                        // section is absent.
                                        strQuoteFormat = node.ChildNodes[0].Attributes["QuoteFormat"].Value;
                                    }
                                    break;

                                case "ToolBars":
                                    if (node.HasChildNodes && node.ChildNodes[0].Name == "Setting")
                                    {
                                        // IndexToolBarData is read in both branches and is
                                        // required either way. ToolBarLocked is optional: when
                                        // absent, m_nToolBarLocked keeps its earlier value, which
                                        // the second pass still uses to set the lock check box.
                                        if (node.ChildNodes[0].Attributes["ToolBarLocked"] != null)
                                        {
                                            m_strIndexToolBarItems = node.ChildNodes[0].Attributes["IndexToolBarData"].Value;
                                            m_nToolBarLocked = Convert.ToInt32(node.ChildNodes[0].Attributes["ToolBarLocked"].Value);
                                        }
                                        else
                                        {
                                            m_strIndexToolBarItems = node.ChildNodes[0].Attributes["IndexToolBarData"].Value;
                                        }
                                    }
                                    break;
                                ///Chart Settings
                                case "Chart":
                                    // Holds the parsed ChartDataPattern value. The chained
                                    // assignments in this section set the radio button and
                                    // IsChartContinuous or IsChartContract in one statement,
                                    // keeping the control and the flags in step.
                                    int ii = 0;
                                    if (node.HasChildNodes)
                                    {
                                        // The default checks look for direct children named
                                        // Pattern and ChartColors. Continuous mode is set here
                                        // first whenever no Pattern child exists, and a
                                        // ChartDataPattern child handled later in the loop can
                                        // still switch it to contract mode.
                                        if (node.SelectSingleNode("Pattern") == null)
                                        {
                                            m_radioButtonContinuous.Checked = IsChartContinuous = true;
                                            IsChartContract = false;
                                        }
                                        if (node.SelectSingleNode("ChartColors") == null)
                                        {
                                            // Without a ChartColors child, all eight signal colors
                                            // take the shared default chart color and chart
                                            // signals are enabled. ChartColorAllowed is written
                                            // only when a ChartColors element is present, so here
                                            // it keeps its earlier value.
                                            ChartSellColor = ChartBuyColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            ChartExitShortColor = ChartShortColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            ChartStopLossColor = ChartProfitStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            ChartInActivityStopColor = ChartTrailingStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            ChartSignalAllowed = Convert.ToBoolean(1);
                                        }
                                        // Children are processed in order, so a Chart section
                                        // holding two ChartColors or two ChartDataPattern elements
                                        // ends with the later one's values. Children with other
                                        // names are ignored.
                                        foreach (XmlNode childNode in node.ChildNodes)
                                        {
                                            if (childNode.Name == "ChartColors")
                                            {
                                                if (childNode.Attributes["ChartBuyColor"] != null)
                                                {
                                                    // Each missing color attribute falls back on its own
                                                    // to the default chart color, so a partial
                                                    // ChartColors element mixes stored and default
                                                    // colors.
                                                    ChartBuyColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartBuyColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartBuyColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartSellColor"] != null)
                                                {
                                                    ChartSellColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartSellColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartSellColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartShortColor"] != null)
                                                {
                                                    ChartShortColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartShortColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartShortColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartExitShortColor"] != null)
                                                {
                                                    ChartExitShortColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartExitShortColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartExitShortColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartProfitStopColor"] != null)
                                                {
                                                    ChartProfitStopColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartProfitStopColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartProfitStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartStopLossColor"] != null)
                                                {
                                                    ChartStopLossColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartStopLossColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartStopLossColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartInActivityStopColor"] != null)
                                                {
                                                    ChartInActivityStopColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartInActivityStopColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartInActivityStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartTrailingStopColor"] != null)
                                                {
                                                    ChartTrailingStopColor = Color.FromArgb(Convert.ToInt32(childNode.Attributes["ChartTrailingStopColor"].Value));
                                                }
                                                else
                                                {
                                                    ChartTrailingStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                                }
                                                if (childNode.Attributes["ChartColorAllowed"] != null)
                                                {
                                                    // Stored as an integer: Convert.ToInt32 followed by
                                                    // Convert.ToBoolean makes "0" false and any other
                                                    // number true, so "2" also enables colors. An absent
                                                    // attribute means false.
                                                    ChartColorAllowed = Convert.ToBoolean(Convert.ToInt32(childNode.Attributes["ChartColorAllowed"].Value));
                                                }
                                                else
                                                {
                                                    ChartColorAllowed = Convert.ToBoolean(0);
                                                }
                                                if (childNode.Attributes["ChartSignalAllowed"] != null)
                                                {
                                                    // Uses the same integer-to-bool conversion, but an
                                                    // absent attribute means true, so signals stay on
                                                    // unless the file stores 0.
                                                    ChartSignalAllowed = Convert.ToBoolean(Convert.ToInt32(childNode.Attributes["ChartSignalAllowed"].Value));
                                                }
                                                else
                                                {
                                                    ChartSignalAllowed = Convert.ToBoolean(1);
                                                }
                                                if (childNode.Attributes["ChartBacktestAllowed"] != null)
                                                {
                                                    // Unlike the two flags above, this one is parsed
                                                    // from "True"/"False" text by Convert.ToBoolean on
                                                    // the string, and a stored "1" throws. When the
                                                    // attribute is absent, LoadActiveWorksheet keeps its
                                                    // previous value.
                                                    LoadActiveWorksheet = Convert.ToBoolean(childNode.Attributes["ChartBacktestAllowed"].Value);
                                                }                                                
                                            }
                                            else if (childNode.Name == "ChartDataPattern")
                                            {
                                                if (childNode.Attributes["Pattern"] != null)
                                                {
                                                    // 0 selects continuous and 1 selects contract, each
                                                    // clearing the other flag. Any other number leaves
                                                    // both radio buttons and both flags as they were. A
                                                    // ChartDataPattern child without a Pattern attribute
                                                    // falls back to continuous.
                                                    ii = Convert.ToInt32(childNode.Attributes["Pattern"].Value);
                                                    switch (ii)
                                                    {
                                                        case 0:
                                                            m_radioButtonContinuous.Checked = IsChartContinuous = true;
                                                            IsChartContract = false;
                                                            break;
                                                        case 1:
                                                            m_radioButtonContract.Checked = IsChartContract = true;
                                                            IsChartContinuous = false;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    m_radioButtonContinuous.Checked = IsChartContinuous = true;
                                                    IsChartContract = false;
                                                }

                                            }
                                        }
                                    }
                                    break;
                                case "DatedColumnInfo":
                                    // This inner try logs every error in this section, so a
                                    // bad dated-column entry stops the rest of this section but
                                    // not the whole load and not the return value. Controls
                                    // already set before the error keep their new values.
                                    try
                                    {
                                        if (node.HasChildNodes && node.ChildNodes[0].Name == "DatedColumnInfoSetting")
                                        {

                                            string stringDate = "";
                                            // The five column names are written into the combo
                                            // texts exactly as stored. These names, the five date
                                            // attributes and IsDefaultSave are all required.
                                            m_comboBox1.Text = node.ChildNodes[0].Attributes["DatedColumn1"].Value;
                                            m_comboBox2.Text = node.ChildNodes[0].Attributes["DatedColumn2"].Value;
                                            m_comboBox3.Text = node.ChildNodes[0].Attributes["DatedColumn3"].Value;
                                            m_ComboBox4.Text = node.ChildNodes[0].Attributes["DatedColumn4"].Value;
                                            m_comboBox5.Text = node.ChildNodes[0].Attributes["DatedColumn5"].Value;

                                            stringDate = node.ChildNodes[0].Attributes["Column1Date"].Value;
                                            // Length decides the mode. A value longer than five
                                            // characters is taken as a date and selects the date
                                            // radio button, while shorter text such as "12"
                                            // selects the text mode and is shown as typed. If
                                            // TryParse fails, p is DateTime.MinValue and the
                                            // picker receives that. Columns 2 to 5 repeat the same
                                            // rule.
                                            if (stringDate.Length > 5)
                                            {
                                                m_radioButton1.Checked = true;
                                                DateTime p;
                                                DateTime.TryParse(stringDate, out p);
                                                cLorvaDexDateTimePickerColumn1.Value = p;
                                            }
                                            else
                                            {
                                                m_RadioButtonT1.Checked = true;
                                                m_TextBox1.Text = stringDate.ToString(); ;
                                            }

                                            stringDate = node.ChildNodes[0].Attributes["Column2Date"].Value;
                                            if (stringDate.Length > 5)
                                            {
                                                m_radioButton2.Checked = true;
                                                DateTime p;
                                                DateTime.TryParse(stringDate, out p);
                                                cLorvaDexDateTimePickerColumn2.Value = p;
                                            }
                                            else
                                            {
                                                m_RadioButtonT2.Checked = true;
                                                m_TextBox2.Text = stringDate.ToString(); ;
                                            }

                                            stringDate = node.ChildNodes[0].Attributes["Column3Date"].Value;
                                            if (stringDate.Length > 5)
                                            {
                                                m_radioButton3.Checked = true;
                                                DateTime p;
                                                DateTime.TryParse(stringDate, out p);
                                                cLorvaDexDateTimePickerColumn3.Value = p;
                                            }
                                            else
                                            {
                                                m_RadioButtonT3.Checked = true;
                                                m_TextBox3.Text = stringDate.ToString(); ;
                                            }

                                            stringDate = node.ChildNodes[0].Attributes["Column4Date"].Value;
                                            if (stringDate.Length > 5)
                                            {
                                                m_radioButton4.Checked = true;
                                                DateTime p;
                                                DateTime.TryParse(stringDate, out p);
                                                cLorvaDexDateTimePickerColumn4.Value = p;
                                            }
                                            else
                                            {
                                                m_RadioButtonT4.Checked = true;
                                                m_TextBox4.Text = stringDate.ToString(); ;
                                            }

                                            stringDate = node.ChildNodes[0].Attributes["Column5Date"].Value;
                                            if (stringDate.Length > 5)
                                            {
                                                m_radioButton5.Checked = true;
                                                DateTime p;
                                                DateTime.TryParse(stringDate, out p);
                                                cLorvaDexDateTimePickerColumn5.Value = p;
                                            }
                                            else
                                            {
                                                m_RadioButtonT5.Checked = true;
                                                m_TextBox5.Text = stringDate.ToString(); ;
                                            }

                                            // An exact, case-sensitive comparison with "True", so
                                            // "true" or "1" leaves auto-load unchecked. The News
                                            // section's Convert.ToBoolean reads behave
                                            // differently.
                                            cLorvaDexCheckBoxAutoLoad.Checked = node.ChildNodes[0].Attributes["IsDefaultSave"].Value.Equals("True") ? true : false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "LoadPreferencesSettings()", ex.Message, CErrorLog.LOGLEVEL.PROD_LOG);
                                    }
                                    break;
                                case "HistoricalEOD":
                                    // Same pattern as the dated columns: any error here is
                                    // logged and the rest of this section is skipped, without
                                    // affecting the method's result.
                                    try
                                    {
                                        if (node.HasChildNodes && node.ChildNodes[0].Name == "HistoricalEODSetting")
                                        {
                                            // The three date locals are reset before reading, and
                                            // these values are used only inside this section.
                                            strNSEFAODate = "";
                                            strNCXFAODate = "";
                                            strMCXDate = "";

                                            //for Checked state

                                            m_TPCheckNSEFAO.Checked = node.ChildNodes[0].Attributes["IsNSEFAO"].Value.Equals("True") ? true : false;
                                            // All three flags, all three dates and IsDefaultSave
                                            // of HistoricalEODSetting are required. Each flag is
                                            // checked only by the exact string "True".
                                            m_TPCheckNSECUR.Checked = node.ChildNodes[0].Attributes["IsNSECUR"].Value.Equals("True") ? true : false;
                                            m_TPCheckMCX.Checked = node.ChildNodes[0].Attributes["IsMCX"].Value.Equals("True") ? true : false;

                                            //for date time picker
                                            strNSEFAODate = node.ChildNodes[0].Attributes["NSEFAODate"].Value;
                                            strNCXFAODate = node.ChildNodes[0].Attributes["NCXFAODate"].Value;
                                            strMCXDate = node.ChildNodes[0].Attributes["MCXDate"].Value;

                                            // An empty date selects the last-expiry radio button.
                                            // A non-empty one only moves the date picker and
                                            // selects no radio button here. A failed TryParse
                                            // sends DateTime.MinValue to the picker.
                                            if (strNSEFAODate != "")
                                            {
                                                DateTime dtCurrDate;
                                                DateTime.TryParse(strNSEFAODate, out dtCurrDate);
                                                m_TPDTNSEFAODate.Value = dtCurrDate;
                                            }
                                            else
                                            {
                                                m_TPRadioNSEFAOLastExpiry.Checked = true;
                                            }

                                            if (strNCXFAODate != "")
                                            {
                                                DateTime dtCurrDate;
                                                DateTime.TryParse(strNCXFAODate, out dtCurrDate);
                                                m_TPDTNCXFAODate.Value = dtCurrDate;
                                            }
                                            else
                                            {
                                                m_TPRadioNCXFAOLastExpiry.Checked = true;
                                            }

                                            if (strMCXDate != "")
                                            {
                                                DateTime dtCurrDate;
                                                DateTime.TryParse(strMCXDate, out dtCurrDate);
                                                m_TPDTMCXDate.Value = dtCurrDate;
                                            }
                                            else
                                            {
                                                m_TPRadioMCXLastExpiry.Checked = true;
                                            }

                                            // The save-as-default flag uses the same exact "True"
                                            // match as the flags above.
                                            m_TPCheckBoxSave.Checked = node.ChildNodes[0].Attributes["IsDefaultSave"].Value.Equals("True") ? true : false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "LoadPreferencesSettings()", ex.Message, CErrorLog.LOGLEVEL.PROD_LOG);
                                    }
                                    break;
                            }
                        }

                    }
                }
                else
                {
                    return 0;
                }
                // This second pass runs only when the file exists and nothing escaped the first
                // pass. Sections that were absent leave their locals empty, so these combos get
                // empty text.
                m_ComboWorkSpace.Text = strWorkspaceName;
                m_ComboBoxWorkSheet.Text = strWorkSheetName;
                m_ComboMarketWatch.Text = strMarketWatchFileName;

                //load portfolio markes
                string[] infoportfolio = strMarketWatchFileNamePortfolio.Split('~');
                // The list is rebuilt from the '~' separated portfolio string. Each name is
                // matched by Name against the combo's items; the first match is checked and added,
                // and names with no match are dropped. An empty string splits into one empty name,
                // which matches only an item whose Name is empty. A name repeated in the file is
                // added twice.
                m_ArrayListSelectedportfolio.Clear();
                foreach (string PortfolioName in infoportfolio)
                {
                    foreach (CTPCheckComboBoxItemMVT listitems in m_ComboMarketWatchPortfolio.Items)
                    {
                        if (PortfolioName == listitems.Name)
                        {
                            m_ComboMarketWatchPortfolio.SetItemChecked(listitems.Value, true);
                            m_ArrayListSelectedportfolio.Add(listitems.Name);
                            break;
                        }
                    }
                }
                //load portfolio markes

                if (strExcelDumpActivate.Equals("True"))
                {
                    m_ChkBoxActivateExcelDump.Checked = true;
                }
                else
                {
                    // Covers both an explicit "False" and an absent ExcelDump section, where the
                    // local is still empty.
                    m_ChkBoxActivateExcelDump.Checked = false;
                }

                if (strExcelDumpTime.Equals("") || strExcelDumpTime.Equals(null))
                {
                    // An empty dump time falls back to the current time. Formatting as "HH:mm" and
                    // parsing back gives today's date at that minute with zero seconds, so
                    // 14:05:37 becomes 14:05:00. A stored time that Convert.ToDateTime cannot
                    // parse throws and ends the load with -1.
                    m_TPDateTimeExcelDump.Value = Convert.ToDateTime(DateTime.Now.ToString("HH:mm"));
                }
                else
                {
                    m_TPDateTimeExcelDump.Value = Convert.ToDateTime(strExcelDumpTime);
                }
                //RMS 3 time
                if (strExcelDumpTime1.Equals("") || strExcelDumpTime1.Equals(null))
                {
                    // The four further dump times follow the same rule, each defaulting to the
                    // current minute when empty.
                    m_TPDateTimeExcelDumpfirst.Value = Convert.ToDateTime(DateTime.Now.ToString("HH:mm"));
                }
                else
                {
                    m_TPDateTimeExcelDumpfirst.Value = Convert.ToDateTime(strExcelDumpTime1);
                }
                if (strExcelDumpTime2.Equals("") || strExcelDumpTime2.Equals(null))
                {
                    m_TPDateTimeExcelDumpsecond.Value = Convert.ToDateTime(DateTime.Now.ToString("HH:mm"));
                }
                else
                {
                    m_TPDateTimeExcelDumpsecond.Value = Convert.ToDateTime(strExcelDumpTime2);
                }
                if (strExcelDumpTime3.Equals("") || strExcelDumpTime3.Equals(null))
                {
                    m_TPDateTimeExcelDumpthird.Value = Convert.ToDateTime(DateTime.Now.ToString("HH:mm"));
                }
                else
                {
                    m_TPDateTimeExcelDumpthird.Value = Convert.ToDateTime(strExcelDumpTime3);
                }
                if (strExcelDumpTime4.Equals("") || strExcelDumpTime4.Equals(null))
                {
                    m_TPDateTimeExcelDumpforth.Value = Convert.ToDateTime(DateTime.Now.ToString("HH:mm"));
                }
                else
                {
                    m_TPDateTimeExcelDumpforth.Value = Convert.ToDateTime(strExcelDumpTime4);
                }


                if (strExcelDumpPath.Equals(""))
                {
                    // The default dump folder is built as the startup path, a backslash, the user
                    // id and a closing backslash.
                    m_TxtSelectedDumpPath.Text = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\";
                }
                else
                {
                    m_TxtSelectedDumpPath.Text = strExcelDumpPath;
                }

                for (int Itemindex = 0; Itemindex < m_TPComboBoxDumpForexReport.Items.Count; Itemindex++)
                {
                    CTPCheckComboBoxItemMVT list = (CTPCheckComboBoxItemMVT)m_TPComboBoxDumpForexReport.Items[Itemindex];
                    // Matching is by substring on the whole raw report string, not on the split
                    // pieces. An item whose Tag occurs inside another selected name is therefore
                    // also checked; for example, tag "AB" is found in "XAB|C". Items are only ever
                    // checked here, never unchecked.
                    if (strSelectedForexExcelDumpreports.Contains((string)list.Tag))
                    {
                        m_TPComboBoxDumpForexReport.SetItemChecked(list.Value, true);
                    }
                }

                // These are plain Text assignments from the first-pass locals. Each holds the file
                // value, its first-pass default such as "5 Rows", or empty text.
                m_ComboEquityTicker.Text = strTickerName;
                m_ComboTimeFormat.Text = strTimeFormat;
                m_ComboPreferredExchange.Text = strExchPreference;
                m_ComboColumnProfile.Text = strColumnProfileName;
                m_ComboExcelProfile.Text = strExcelProfileName;
                m_ComboTimeFormatInMktWatch.Text = strMarketWatchTime;
                m_ComboDateTime4MktWatch.Text = strMarketDateTime;
                m_ComboBoxMarketDepth.Text = strMarketDepthLevel;
                m_TPQuoteFormatComboBox.Text = strQuoteFormat;
                if (strShowTicker != "")
                {
                    // Numeric flag: Convert.ToInt16 must parse the text, so a non-numeric value
                    // throws and ends the load with -1. 1 checks the box, any other number
                    // unchecks it, and an empty value leaves it unchanged. The news ticker and
                    // last-workspace flags below use the same rule.
                    if (Convert.ToInt16(strShowTicker) == 1)
                    {
                        m_ChkShowTicker.Checked = true;
                    }
                    else
                    {
                        m_ChkShowTicker.Checked = false;
                    }
                }
                if (strShowChat != "")
                {
                    // Compared as trimmed text rather than parsed, so a non-numeric value unchecks
                    // the box instead of throwing. When the attribute was absent, the box mirrors
                    // CUIFunctions.ShowChatWindow. The show-order, depth precision, bid/ask
                    // highlight and LTP color flags below follow this pattern with their own
                    // CUIFunctions fallbacks.
                    if (strShowChat.Trim() == "1")
                    {
                        m_ChkShowChat.Checked = true;
                    }
                    else
                    {
                        m_ChkShowChat.Checked = false;
                    }
                }
                else
                {
                    m_ChkShowChat.Checked = CUIFunctions.ShowChatWindow;
                }
                if (strShowNewsTicker != "")
                {
                    if (Convert.ToInt16(strShowNewsTicker) == 1)
                    {
                        m_ChkShowNewsTicker.Checked = true;
                    }
                    else
                    {
                        m_ChkShowNewsTicker.Checked = false;
                    }
                }

                if (strSaveLastWrkSpace != "")
                {
                    if (Convert.ToInt16(strSaveLastWrkSpace) == 1)
                    {
                        m_CheckBoxSaveLastWrkSpace.Checked = true;
                    }
                    else
                    {
                        m_CheckBoxSaveLastWrkSpace.Checked = false;
                    }
                }
                if (strShowOrder != "")
                {
                    if (strShowOrder.Trim() == "1")
                    {
                        m_ChkBoxShowOrder.Checked = true;
                    }
                    else
                    {
                        m_ChkBoxShowOrder.Checked = false;
                    }
                }
                else
                {
                    m_ChkBoxShowOrder.Checked = CUIFunctions.ShowOrder;
                }
                if (strMDepthTPPrecision != "")
                {
                    if (strMDepthTPPrecision.Trim() == "1")
                    {
                        m_ChkBoxMDepthTPPrecision.Checked = true;
                    }
                    else
                    {
                        m_ChkBoxMDepthTPPrecision.Checked = false;
                    }
                }
                else
                {
                    m_ChkBoxMDepthTPPrecision.Checked = CUIFunctions.MarketDepthPrecision;
                }
                if (strMarketDepthHighlightBidAsk != "")
                {
                    if (strMarketDepthHighlightBidAsk.Trim() == "1")
                    {
                        m_ChkBoxHighlightBidAsk.Checked = true;
                    }
                    else
                    {
                        m_ChkBoxHighlightBidAsk.Checked = false;
                    }
                }
                else
                {
                    m_ChkBoxHighlightBidAsk.Checked = CUIFunctions.MarketDepthHighlightBidAsk;
                }

                // LTP color change
                if (strIsLTPColorChange != "")
                {
                    if (strIsLTPColorChange.Trim() == "1")
                    {
                        m_TPCheckBoxLTPColorChange.Checked = true;
                    }
                    else
                    {
                        m_TPCheckBoxLTPColorChange.Checked = false;
                    }
                }
                else
                {
                    m_TPCheckBoxLTPColorChange.Checked = CUIFunctions.IsLTPColorChange;
                }

                if (strShowGrid != "")
                {
                    // Reversed test: only 0 unchecks the grid, and any other number, not just 1,
                    // checks it.
                    if (Convert.ToInt16(strShowGrid) == 0)
                    {
                        m_ChkShowGrid.Checked = false;
                    }
                    else
                    {
                        m_ChkShowGrid.Checked = true;
                    }
                }


                if (strProfileStartUp != "")
                {
                    // 0, 1 and 2 select all columns, the default profile, or the last updated
                    // profile. Any other number, or an empty value, leaves the three radio buttons
                    // as they are.
                    if (Convert.ToInt16(strProfileStartUp) == 0)
                    {
                        m_RdBtnAllColumn.Checked = true;
                    }
                    else if (Convert.ToInt16(strProfileStartUp) == 1)
                    {
                        m_RdBtnDefaultProfile.Checked = true;
                    }
                    else if (Convert.ToInt16(strProfileStartUp) == 2)
                    {
                        m_RdBtnLastUpdated.Checked = true;
                    }
                }

                if (strAllowLockWorkStation != "")
                {
                    // 0 turns auto-lock off and disables both time boxes without clearing their
                    // text. Any other number turns it on, enables the boxes and fills them with
                    // the stored minutes and seconds, which are not validated here.
                    if (Convert.ToInt16(strAllowLockWorkStation) == 0)
                    {
                        m_ChkAutoLockWS.Checked = false;
                        m_TxtNumLockWorkStnInMin.Enabled = false;
                        m_TxtNumLockWorkStnInSeconds.Enabled = false;
                    }
                    else
                    {
                        m_ChkAutoLockWS.Checked = true;
                        m_TxtNumLockWorkStnInMin.Enabled = true;
                        m_TxtNumLockWorkStnInSeconds.Enabled = true;
                        m_TxtNumLockWorkStnInMin.Text = strLockTimeInMin;
                        m_TxtNumLockWorkStnInSeconds.Text = strLockTimeInSecond;
                    }
                }

                if (strShowDateTime != "")
                {
                    // Uses the same reversed test as the grid flag: only 0 hides the date and
                    // time.
                    if (Convert.ToInt16(strShowDateTime) == 0)
                    {
                        m_ChkShowDateTime.Checked = false;
                    }
                    else
                    {
                        m_ChkShowDateTime.Checked = true;
                    }
                }
                //Terminal_Phase_2_UniqueSymbol_032011
                if (CCommonFunctions.UniqueSymbolPrefrdAsstCls != "")
                {
                    // The value is parsed only when it contains '|'; a non-empty value without
                    // one, or an empty value, checks only the All item. Each piece is an
                    // asset-class number, and empty pieces from the split are skipped. Menu items
                    // are only ever checked here, never unchecked.
                    if (CCommonFunctions.UniqueSymbolPrefrdAsstCls.Contains('|'.ToString()))
                    {
                        string[] Data = CCommonFunctions.UniqueSymbolPrefrdAsstCls.Split(new char[] { '|' }, StringSplitOptions.None);
                        for (int i = 0; i < Data.Length; i++)
                        {
                            if (Data[i].ToString() != null && Data[i].ToString() != "")
                            {
                                // The text "True" or "False" is first rewritten to "1" or "0" and
                                // also checks All, so "True" ends up checking both All and Equity
                                // through the switch. For example, "1|3|" gives "1", "3" and an
                                // empty piece, checking Equity and Forex. A piece that is neither
                                // a number nor one of these words makes Convert.ToInt32 throw, and
                                // the load returns -1.
                                if (Data[i] == true.ToString())
                                {
                                    Data[i] = Data[i].Replace(true.ToString(), 1.ToString());
                                    m_ToolStripMenuItemAll.Checked = true;
                                }
                                if (Data[i] == false.ToString())
                                {
                                    Data[i] = Data[i].Replace(false.ToString(), 0.ToString());
                                    m_ToolStripMenuItemAll.Checked = true;
                                }
                                int nAssetClassUnChecked = Convert.ToInt32(Data[i]);
                                switch (nAssetClassUnChecked)
                                {
                                    // 0 and any number outside 1 to 5 both map to All.
                                    case 0:
                                        m_ToolStripMenuItemAll.Checked = true;
                                        break;
                                    case 1:
                                        m_ToolStripMenuItemEquity.Checked = true;
                                        break;
                                    case 2:
                                        m_ToolStripMenuItemCommodity.Checked = true;
                                        break;
                                    case 3:
                                        m_ToolStripMenuItemForex.Checked = true;
                                        break;
                                    case 4:
                                        m_ToolStripMenuItemInsurance.Checked = true;
                                        break;
                                    case 5:
                                        m_ToolStripMenuItemMutualFund.Checked = true;
                                        break;
                                    default:
                                        m_ToolStripMenuItemAll.Checked = true;
                                        break;
                                }


                            }
                        }

                    }
                    else
                    {
                        m_ToolStripMenuItemAll.Checked = true;
                    }
                }
                else
                {
                    m_ToolStripMenuItemAll.Checked = true;
                }

                if (CUIFunctions.AlertNotifications)
                {
                    // Taken from CUIFunctions.AlertNotifications, not from the file.
                    m_ChkAlertNotification.Checked = true;
                }
                else
                {
                    m_ChkAlertNotification.Checked = false;
                }
                // Called after the section loop. By this point the VisualSettings fields hold
                // either the file's values or the values they had before.
                SetVisualSettingsOfComponents();
                //Reading Pane Change
                if (NewsDetailReadingPane == Convert.ToInt32(ReadingPane.RIGHT))
                {
                    // RIGHT and BOTTOM select their pane radio buttons; any other value of
                    // NewsDetailReadingPane selects Off.
                    m_RadioButtonRightPane.Checked = true;
                }
                else if (NewsDetailReadingPane == Convert.ToInt32(ReadingPane.BOTTOM))
                {
                    m_RadioButtonBottomPane.Checked = true;
                }
                else
                {
                    m_RadioButtonOff.Checked = true;
                }
                //search_type Preferance
                if (CUIFunctions.NewsSearchType == Convert.ToInt16(TerminalNewsSearchType.MULTIPLE_WORDS))
                {
                    // Only the MULTIPLE_WORDS value picks multiple-word search. Every other value,
                    // including one never loaded from the file, falls back to exact-word search.
                    m_RadioButtonMultiple.Checked = true;
                }
                else
                {
                    m_RadioButtonExactWord.Checked = true;
                }
                if (m_nToolBarLocked == 0)
                {
                    // Zero leaves the toolbar unlocked. Any non-zero value locks it, whether it
                    // was read from ToolBarLocked or kept from before.
                    m_ChkToolBarLocked.Checked = false;
                }
                else
                {
                    m_ChkToolBarLocked.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Returning -1 undoes nothing: controls and
                // shared values set before the failure keep their new values, and later sections
                // are never read.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "LoadPreferencesSettings()", ex.Message, (short)CErrorLog.LOGLEVEL.PROD_LOG);
                return -1;
            }
            // Success covers both a fully read file and one whose root had no sections; a missing
            // file has already returned 0 earlier.
            return 0;
        }
    }
}
