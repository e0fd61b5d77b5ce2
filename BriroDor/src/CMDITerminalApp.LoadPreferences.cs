/*
 * Reads one user's saved preferences file, an XML document whose top-level elements are sections
 * such as General, ToolBars and Chart, and applies it to the static settings in CUIFunctions and
 * to the toolbar strips, menu items and bars of this form. LoadPreferences first resets every
 * setting it owns to a built-in default, so anything the file leaves out takes a known value. It
 * then walks the root's children in document order and hands each one to a switch case matched on
 * its name. Most cases catch and log their own errors, but Chart, News and UserDefined do not.
 * After the loop it applies values that several sections share: tooltip fields, the ticker
 * profile, ticker visibility, toolbar arrangement and, if VisualSettings was absent, the visual
 * defaults. It opens the last workspace at the very end. The m_bLoadPreferences flag links the
 * start of the method to the ToolBarLocked handling, so the order of those steps matters.
 */
using System;
using System.Drawing;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_DCE;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BSE;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;
using TickerPlant_FIMMDA;
using TickerPlant_Global;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_MCX_SE;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_TPContentsNews;
using TickerPlant_FBIL;
using TickerPlant_NMCE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_ECOIND;
using TickerPlant_USE;
using Tickerplant_SpreadSymbol;
using TickerPlant_ACE;
using TickerPlant_NSEL;


using TickerPlant_UI;
using NorviNor;




using TordaVia;
using SelveLor;
using TorveZo;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Load Preferences

        /// <summary>
        /// Reads the per-user preferences XML and applies it to static UI settings and the
        /// toolbars, then opens the last workspace. Returns 0 on success and -1 in three cases: an
        /// exception outside a section handler, FillExchangeComboBox returning -1, or
        /// LoadWorkSpaceHistory returning -1. The Chart, News and UserDefined sections have no
        /// local try/catch, so a parse error there aborts the whole load and returns -1.
        /// </summary>
        private short LoadPreferences()
        {
            // The file lives in a folder named after the user id under the startup path, so each
            // user gets a separate preferences file. Nothing here creates that folder, so it must
            // already exist before the file can be created.
            string strWBPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";

            // A single XmlDocument holds the whole file. Every section below is read from its root
            // element, so nothing is reparsed per section, and changes to the document in memory
            // are never written back by this method.
            XmlDocument xmlNew = new XmlDocument();
            // Setting XmlResolver to null stops the load from resolving external entities or DTDs
            // referenced by the file.
            xmlNew.XmlResolver = null;

            //portfolio
            string strMarketWatch = string.Empty;

            //workspace
            string strLastWorkSpaceFile = string.Empty;
            // These locals gather WorkSpace values while the sections are parsed. They start
            // empty, so a file without a WorkSpace section, or one whose Setting child fails
            // partway, passes empty strings on to the steps after the loop.
            string strLockWorkStation = string.Empty;
            string strLockTimeInMinute = string.Empty;
            string strLockTimeInSecond = string.Empty;
            // strShowDate is compared with the exact text "1" after the loop. An empty value, from
            // a missing WorkSpace section or attribute, skips the date-label block.
            string strShowDate = string.Empty;
            // strWorkSheetFile stays empty unless the WorkSpace Setting element carries a
            // WorkSheetFile attribute. It is passed together with strLastWorkSpaceFile to
            // LoadWorkSpaceHistory as the final step of a successful load.
            string strWorkSheetFile = string.Empty;

            //general
            string strShowTicker = string.Empty;
            // The General section fills ShowTicker and ShowNewsTicker. After the loop only the
            // exact text "1" shows each strip, so an empty string, which is what remains when
            // General is absent, hides both tickers and unchecks their menu items.
            string strShowNewsTicker = string.Empty;
            // The General section fills the time format. An empty string is never passed to
            // SetTimeFormat, so when General is missing or the attribute is empty, whatever format
            // CUIFunctions already held stays in force.
            string strTimeFormat = string.Empty;
            // The two market-watch formats also start empty. They are given the fallbacks only
            // inside the General section, so without that section no market-watch format setter is
            // called at all.
            string strMktTimeFormat = string.Empty;
            string strMktDateTimeFormat = string.Empty;

            // These two are used only on the path that creates a missing preferences file. Each is
            // closed straight after use, so the file is released before the read stream below
            // opens it.
            FileStream fsWorkspace;
            StreamWriter swWorkspace;
            // Every setting below is reset to its default before the file is read. An attribute
            // that is absent therefore keeps this default and does not keep a value from an
            // earlier load.
            CUIFunctions.MktWatchTickColorForBackGround = true;

            // This array is replaced by each Split call, so its initial length of 4 does not limit
            // how many parts a saved value may have. Indexes 1 to 3 are read without a length
            // check, so a value with fewer than four parts throws, and the ToolBars handler logs
            // the error.
            string[] strArrayToolBarData = new string[4];
            // The VisualSettings section sets this to true as soon as it finds its Setting child.
            // While it stays false, the block after the loop assigns the built-in colours and
            // Tahoma fonts. A file that lacks VisualSettings therefore always gets a complete set
            // of visual values.
            bool l_bVSNodeInPreference = false;
            // The default rotation interval is 30. It is overwritten only when RotatationInterval
            // is present in the WorkSpace section, and the attribute name is read exactly as
            // spelled.
            TickerPlant_UI.CUIFunctions.WorkSheetRotationInterval = 30;
            // Trailing zeros start allowed. In General only the text "1" keeps them. Any other
            // value for AllowTrailingZeros turns them off, and an absent attribute leaves this
            // true.
            TickerPlant_UI.CUIFunctions.AllowTrailingZeros = true;
            // The chart session hashtables are cleared because SessionTimeSetting uses Add, which
            // throws on a duplicate key. Clearing them lets the method run again without that
            // failure.
            CUIFunctions.m_objHashTableChartEndTime.Clear();
            CUIFunctions.m_objHashTableChartStartTime.Clear();
            // ChartDaysIgnoredSetting starts empty and is set only by a Chart/SessionTimeSetting
            // element. That element also empties it again unless it has more than two attributes.
            CUIFunctions.ChartDaysIgnoredSetting = string.Empty;
            // The alert pop-up collection is emptied on every load, and nothing later in this
            // method adds to it.
            CUIFunctions.AlertPopUpWindows.Clear();
            // The always-on alert flag defaults to true. In General the SetAlertOnAlways attribute
            // keeps it true only for the exact text "1".
            CUIFunctions.SetAlertOnAlways = true;
            // The General section sets this to the saved MarketWatchTootipFields value, or to
            // "LNP" when that attribute is absent. The missing-file branch also sets "LNP". If
            // neither runs, the string stays empty.
            string strTooltipFieldsForMktWatch = string.Empty;

            // Market-watch tooltips and horizontal Excel export both start off. Each is turned on
            // only when its General attribute is exactly "1".
            CUIFunctions.ShowTooltipInMktWatch = false;
            CUIFunctions.HorizontalChartExportToExcelFormat = false;

            // The default static news count is 5. It is replaced only when the News section has a
            // StaticNewsCount attribute.
            CUIFunctions.StaticNewsCounter = int.Parse("5");
            // The reading pane is stored as an int. The News section replaces it with int.Parse of
            // the reading-pane attribute, which accepts any integer without a range check against
            // the ReadingPane values.
            CUIFunctions.NewsDetailReadingPane = Convert.ToInt32(ReadingPane.Horizontal);
            // The search type is stored as an Int16. News/FontSettings may replace it through
            // short.Parse, so text outside -32768 to 32767 or non-numeric text throws. Because
            // News has no handler of its own, the whole method then returns -1.
            CUIFunctions.NewsSearchType = Convert.ToInt16(TerminalNewsSearchType.ALL);
            // The news ticker colours are reset to the built-in constants here. The
            // FlareNewsTickerToolBarData attribute may override them later in the ToolBars
            // section.
            m_ToolStripNewsTickerTools.ContextMenuStrip = m_ContextMenu;
            m_ToolStripNewsTickerTools.BackColor = NORVINORTICKER_BACKCOLOR;
            m_LabelNewsTicker.BackColor = NORVINORTICKER_BACKCOLOR;
            m_LabelNewsTicker.ForeColor = NORVINORTICKER_FORECOLOR;
            // These four display flags start off. Each is turned on only by its General attribute.
            // TPPrecision must equal the YES enum value as decimal text. MarketDepthPrecision, the
            // LTP colour-change attribute and ShowOrder must each equal "1" once trimmed, and for
            // these three an empty value is ignored.
            CUIFunctions.EnableTPPrecision = false;
            CUIFunctions.MarketDepthPrecision = false;
            CUIFunctions.IsLTPColorChange = false;
            CUIFunctions.ShowOrder = false;

            // Market depth starts at five rows. General can change this only to 10 or 20, through
            // the exact texts "10 Rows" and "20 Rows".
            CUIFunctions.MarketDepthLevels = 5;
            // The corp-info exchange falls back in a fixed order: NSE first, then MCX if the user
            // lacks the NSE privilege, then -1 if the user has neither. The saved
            // PreferredExchangeForCorpInfo in General can override this choice, but only toward an
            // exchange the user is permitted to use.
            CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.NSE;
            // Bid/ask highlighting in market depth and the chat window both start off. The General
            // section turns each on only when its value, trimmed, is "1".
            CUIFunctions.MarketDepthHighlightBidAsk = false;
            CUIFunctions.ShowChatWindow = false;
            // A result of 0 from IsUserPrivilegesAllowed triggers the fallback here. The General
            // section instead requires a result of exactly 1 before it honours a saved exchange.
            // NSE is checked against the NSEFO category, MCX against MCXX.
            if ((CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.NSE, (int)InstrumentCategories.NSEFO) == 0))
            {
                CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.MCX;
                // The MCX check runs only after NSE was denied. When MCX is denied as well, the
                // preferred corp-info exchange becomes -1 before the file is read.
                if ((CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.MCX, (int)InstrumentCategories.MCXX) == 0))
                {
                    CUIFunctions.PreferedExchForCorpInfo = -1;
                }
            }
            // This flag must be set before the ToolBarLocked branch runs, because that branch
            // checks it to decide whether ONDOCKFORM toolbars are moved onto the toolbar. The
            // branch clears it after its first use.
            m_bLoadPreferences = true;

            // A preferences file that is not well-formed XML fails inside Load, before any section
            // runs. That exception reaches the outer catch at the bottom, so the method returns -1
            // with only the reset defaults applied.
            try
            {
                // The top panel is emptied and only the main menu is added back. The toolbar
                // strips are placed later by ArrangeToolBars, using the dock modes restored below.
                m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Clear();
                m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Add(m_MainMenu);

                // A missing file is created containing only an empty root element. The file is
                // then loaded, root has no children, and the block below is skipped, so the
                // defaults above stay in force.
                if (!File.Exists(strWBPath))
                {
                    // The FileStream only creates an empty file. The StreamWriter then opens the
                    // same path and writes the root element.
                    fsWorkspace = new FileStream(strWBPath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    fsWorkspace.Close();
                    swWorkspace = new StreamWriter(strWBPath);
                    // Because the file was just created empty, this write is its whole content. It
                    // is flushed and the handle released by Close before the read below.
                    swWorkspace.Write("<Preferences></Preferences>");
                    swWorkspace.Close();
                    // This has no effect for a new file, because the empty root skips the block
                    // that later calls SetTooltipFieldsForMktWatch.
                    strTooltipFieldsForMktWatch = "LNP";
                }

                // Read through a file stream: XmlDocument.Load(string) takes the name as a URL, which under Mono turns the
                // Windows spelling "<folder>\<user>\Preferences.dat" into another file (as AppSettings.dat, CMDITerminalApp.WindowMenuAndAppSettings.cs).
                using (FileStream l_objStream = new FileStream(strWBPath, FileMode.Open, FileAccess.Read))
                {
                    // Load parses the entire stream at once. The using block then closes the
                    // handle, so the preferences file is no longer open while the sections are
                    // applied or while the workspace loads.
                    xmlNew.Load(l_objStream);
                }
                // DocumentElement is the outermost element whatever its name. The name is not
                // checked, so a root with another name is read in the same way as Preferences.
                XmlElement root = xmlNew.DocumentElement;

                // Everything below runs only when the root has at least one child. A file with an
                // empty root therefore neither applies visual defaults nor loads the workspace
                // history, and the method returns 0.
                if (root.ChildNodes.Count > 0)
                {
                    // With no Chart section in the file, chart signals default to on. The Chart
                    // case sets the same default when a ChartColors child is missing.
                    if (root.GetElementsByTagName("Chart").Count == 0)
                    {
                        // Convert.ToBoolean(1) gives true, because any nonzero integer converts to
                        // true.
                        CUIFunctions.ChartSignalAllowed = Convert.ToBoolean(1);
                    }

                    // Sections are handled in document order. A section that appears twice is
                    // applied twice, and the later one wins, except in the hashtables, where a
                    // repeated key throws.
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Section names are matched case-sensitively. An element whose name
                        // matches no case, or a comment or whitespace node, is skipped without a
                        // log entry.
                        switch (node.Name)
                        {
                            // Portfolio supplies the ticker profile. It is stored in
                            // strMarketWatch and, if it is not empty or "NONE", used after the
                            // loop to call CreateTicker.
                            case "Portfolio": //portfolio
                                try
                                {
                                    // Only the first child is considered, and it must be named
                                    // Setting. Any other first child causes the section to be
                                    // skipped silently.
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {
                                        // Reading Marketwatch first means that if this attribute
                                        // is missing, the exception is thrown before
                                        // strMarketWatch is assigned.
                                        string l_strMarketWatch = node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        // The Ticker attribute, not Marketwatch, becomes the
                                        // ticker profile that CreateTicker later opens.
                                        strMarketWatch = node.ChildNodes[0].Attributes["Ticker"].Value;
                                    }
                                }
                                catch (Exception exp)
                                {
                                    // Each section logs with its own tag as the second argument,
                                    // so a log entry shows which section failed. The loop then
                                    // moves on to the next section.
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_PORTFOLIO ", exp.Message,1);
                                }
                                break;
                            // WorkSpace supplies the names handed to LoadWorkSpaceHistory, the
                            // ShowDate switch, the worksheet rotation interval and whether the
                            // workspace is saved.
                            case "WorkSpace": //workspace
                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {
                                        // These five attributes are required. If any one is
                                        // missing, the exception leaves the ones after it unread,
                                        // and m_bSaveWorkSpace keeps its earlier value.
                                        strLastWorkSpaceFile = node.ChildNodes[0].Attributes["WorkSpaceFile"].Value;
                                        strLockWorkStation = node.ChildNodes[0].Attributes["LockWorkStation"].Value;
                                        strLockTimeInMinute = node.ChildNodes[0].Attributes["LockTimeInMinute"].Value;
                                        strLockTimeInSecond = node.ChildNodes[0].Attributes["LockTimeInSecond"].Value;
                                        strShowDate = node.ChildNodes[0].Attributes["ShowDate"].Value;

                                        // RotatationInterval goes through Convert.ToInt32.
                                        // Non-numeric text throws, and the catch below logs it,
                                        // leaving LastWorkSpaceSave and WorkSheetFile unread and
                                        // the rotation interval at 30.
                                        if (node.ChildNodes[0].Attributes["RotatationInterval"] != null)
                                        {
                                            TickerPlant_UI.CUIFunctions.WorkSheetRotationInterval =
                                                Convert.ToInt32(node.ChildNodes[0].Attributes["RotatationInterval"].Value);
                                        }

                                        if (node.ChildNodes[0].Attributes["LastWorkSpaceSave"] != null)
                                        {
                                            // Only the exact string "1" turns on saving the
                                            // workspace. Any other value, or a missing attribute,
                                            // turns it off.
                                            if ((node.ChildNodes[0].Attributes["LastWorkSpaceSave"].Value == "1"))
                                            {
                                                m_bSaveWorkSpace = true;
                                            }
                                            else
                                            {
                                                m_bSaveWorkSpace = false;
                                            }
                                        }
                                        else
                                        {
                                            m_bSaveWorkSpace = false;
                                        }

                                        // WorkSheetFile is optional. When it is absent
                                        // strWorkSheetFile stays empty, and that empty string is
                                        // what LoadWorkSpaceHistory receives.
                                        if (node.ChildNodes[0].Attributes["WorkSheetFile"] != null)
                                        {
                                            strWorkSheetFile = node.ChildNodes[0].Attributes["WorkSheetFile"].Value;
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_WORKSPACE ", exp.Message,1);
                                }
                                break;
                            case "ColumnProfile":
                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {

                                        // Both attributes must be present. A missing one only
                                        // produces a log entry from this section.
                                        string l_strProfileMode = node.ChildNodes[0].Attributes["ProfileMode"].Value;
                                        string l_strDefaultColumnProfile = node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                    }
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_COLUMN_PROFILE ", exp.Message,1);
                                }
                                break;
                            // One try wraps the whole General section. An exception at any
                            // attribute therefore stops the rest of General, leaving those
                            // settings at their defaults, while the sections after General still
                            // run.
                            case "General":
                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {
                                        // ShowTicker and ShowNewsTicker are optional here. Their
                                        // values are used only after the loop, where they override
                                        // the visibility set while the ToolBars section is
                                        // restored.
                                        if (node.ChildNodes[0].Attributes["ShowTicker"] != null)
                                        {
                                            strShowTicker = node.ChildNodes[0].Attributes["ShowTicker"].Value;
                                        }

                                        // ShowNewsTicker is read into a local only. Its effect
                                        // waits until after the loop so that the ToolBars section
                                        // has already placed the strip.
                                        if (node.ChildNodes[0].Attributes["ShowNewsTicker"] != null)
                                        {
                                            strShowNewsTicker = node.ChildNodes[0].Attributes["ShowNewsTicker"].Value;
                                        }

                                        // An empty ShowChat value leaves the default false
                                        // unchanged. A non-empty value is trimmed and compared
                                        // with "1".
                                        if (node.ChildNodes[0].Attributes["ShowChat"] != null)
                                        {
                                            string l_strShowChat = node.ChildNodes[0].Attributes["ShowChat"].Value;
                                            if (l_strShowChat != "")
                                            {
                                                if (l_strShowChat.Trim() == "1")
                                                {
                                                    CUIFunctions.ShowChatWindow = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.ShowChatWindow = false;
                                                }
                                            }
                                        }

                                        // This repeats the check already made at the section
                                        // entry, so the branch always runs here.
                                        if (node.ChildNodes[0].Name == "Setting")
                                        {
                                            // TimeFormat is required. Without it, every General
                                            // attribute after this point is skipped and keeps its
                                            // default.
                                            strTimeFormat = node.ChildNodes[0].Attributes["TimeFormat"].Value;
                                            // When the attribute is present its text is used as it
                                            // is. When it is absent, the fallback below is used
                                            // instead of leaving the format unchanged.
                                            if (node.ChildNodes[0].Attributes["MktTimeFormat"] != null)
                                            {
                                                strMktTimeFormat = node.ChildNodes[0].Attributes["MktTimeFormat"].Value;
                                            }
                                            else
                                            {
                                                // When a market-watch time or date format is
                                                // missing, the defaults used are "HH:mm:ss" and
                                                // "MM/dd/yyyy".
                                                strMktTimeFormat = "HH:mm:ss";
                                            }
                                            if (node.ChildNodes[0].Attributes["MktDateTimeFormat"] != null)
                                            {
                                                strMktDateTimeFormat = node.ChildNodes[0].Attributes["MktDateTimeFormat"].Value;
                                            }
                                            else
                                            {
                                                strMktDateTimeFormat = "MM/dd/yyyy";
                                            }
                                            // Each setter is called only with a non-empty string.
                                            // An attribute that is present but empty therefore
                                            // leaves that format as it was, while an absent
                                            // market-watch attribute applies the fallback.
                                            if (strTimeFormat != "")
                                            {
                                                CUIFunctions.SetTimeFormat(strTimeFormat);
                                            }
                                            if (strMktTimeFormat != "")
                                            {
                                                CUIFunctions.SetTimeFormatForMarketWatch(strMktTimeFormat);
                                            }
                                            if (strMktDateTimeFormat != "")
                                            {
                                                CUIFunctions.SetDateTimeFormatForMarketWatch(strMktDateTimeFormat);
                                            }
                                            
                                            // AlertNotifications has no null check. A missing
                                            // attribute throws, and every General setting after it
                                            // keeps its default.
                                            if (((int)NotificationStatus.ON).ToString() == node.ChildNodes[0].Attributes["AlertNotifications"].Value)
                                            {
                                                CUIFunctions.AlertNotifications = true;
                                            }
                                            else
                                            {
                                                CUIFunctions.AlertNotifications = false;
                                            }

                                            if (node.ChildNodes[0].Attributes["MktTickColorOnCell"] != null)
                                            {
                                                // The enum values are compared as decimal strings.
                                                // For example, if ON were 1, only the exact text "1"
                                                // would match, and "01" or " 1" would not.
                                                if (((int)MarketWatchTickColorForBackGround.YES).ToString() == node.ChildNodes[0].Attributes["MktTickColorOnCell"].Value)
                                                {
                                                    CUIFunctions.MktWatchTickColorForBackGround = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.MktWatchTickColorForBackGround = false;
                                                }
                                            }

                                            // Only "1" keeps trailing zeros allowed. "0" or any
                                            // other text turns them off, and a missing attribute
                                            // keeps the default true set before the file was read.
                                            if (node.ChildNodes[0].Attributes["AllowTrailingZeros"] != null)
                                            {
                                                if ("1" == node.ChildNodes[0].Attributes["AllowTrailingZeros"].Value)
                                                {
                                                    CUIFunctions.AllowTrailingZeros = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.AllowTrailingZeros = false;
                                                }
                                            }

                                            // SetAlertOnAlways follows the same rule. "1" gives
                                            // true, any other present value gives false, and an
                                            // absent attribute keeps the default true.
                                            if (node.ChildNodes[0].Attributes["SetAlertOnAlways"] != null)
                                            {
                                                if ("1" == node.ChildNodes[0].Attributes["SetAlertOnAlways"].Value)
                                                {
                                                    CUIFunctions.SetAlertOnAlways = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.SetAlertOnAlways = false;
                                                }

                                            }

                                            // ExcelformatHorizontal turns horizontal chart export
                                            // to Excel on only for "1". Any other present value
                                            // turns it off, and an absent attribute keeps the
                                            // default off.
                                            if (node.ChildNodes[0].Attributes["ExcelformatHorizontal"] != null)
                                            {
                                                if ("1" == node.ChildNodes[0].Attributes["ExcelformatHorizontal"].Value)
                                                {
                                                    CUIFunctions.HorizontalChartExportToExcelFormat = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.HorizontalChartExportToExcelFormat = false;
                                                }

                                            }

                                            // The attribute name "Tootip" is read exactly as it
                                            // appears in the file, so renaming it would break
                                            // existing preference files.
                                            if (node.ChildNodes[0].Attributes.GetNamedItem("ShowMarketWatchTootip") != null)
                                            {
                                                if ("1" == node.ChildNodes[0].Attributes["ShowMarketWatchTootip"].Value)
                                                {
                                                    CUIFunctions.ShowTooltipInMktWatch = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.ShowTooltipInMktWatch = false;
                                                }
                                            }
                                            // GetNamedItem returns null for an absent attribute,
                                            // just as the indexer does, so this test and the
                                            // indexer form used elsewhere behave the same way.
                                            if (node.ChildNodes[0].Attributes.GetNamedItem("MarketWatchTootipFields") != null)
                                            {
                                                // The field list is taken as stored, without checks.
                                                // An attribute that is present but empty passes an
                                                // empty string to SetTooltipFieldsForMktWatch after
                                                // the loop rather than falling back to "LNP".
                                                strTooltipFieldsForMktWatch = node.ChildNodes[0].Attributes["MarketWatchTootipFields"].Value;
                                            }
                                            else
                                            {
                                                // When no field list is saved, the tooltip fields
                                                // default to "LNP". The list is applied only after
                                                // all sections have been read.
                                                strTooltipFieldsForMktWatch = "LNP";
                                            }

                                            if (node.ChildNodes[0].Attributes.GetNamedItem("NetchgPerchgColorOn") != null)
                                            {
                                                if ("1" == node.ChildNodes[0].Attributes["NetchgPerchgColorOn"].Value)
                                                {
                                                    // This uses 1 for on and 2 for off rather than 0 or
                                                    // 1. When the attribute is missing, the value set
                                                    // elsewhere is left untouched.
                                                    CUIFunctions.NetchgPerchgColorOn = (short)1;
                                                }
                                                else
                                                {
                                                    CUIFunctions.NetchgPerchgColorOn = (short)2;
                                                }
                                            }
                                            if (node.ChildNodes[0].Attributes.GetNamedItem("SearchInMktWatch") != null)
                                            {
                                                // Only "Descr." (with the trailing dot) and "Symbol"
                                                // are accepted. Any other value leaves
                                                // SearchInMktWatch as it was.
                                                if ("Descr." == node.ChildNodes[0].Attributes["SearchInMktWatch"].Value)
                                                {
                                                    CUIFunctions.SearchInMktWatch = "Descr.";
                                                }
                                                else if ("Symbol" == node.ChildNodes[0].Attributes["SearchInMktWatch"].Value)
                                                {
                                                    CUIFunctions.SearchInMktWatch = "Symbol";
                                                }                                              
                                            }

                                            // TPPrecision is on only when the text equals the YES
                                            // enum value written in decimal. Anything else that is
                                            // present turns it off.
                                            if (node.ChildNodes[0].Attributes["TPPrecision"] != null)
                                            {
                                                if (((int)TPPrecision.YES).ToString() == node.ChildNodes[0].Attributes["TPPrecision"].Value)
                                                {
                                                    CUIFunctions.EnableTPPrecision = true;
                                                }
                                                else
                                                {
                                                    CUIFunctions.EnableTPPrecision = false;
                                                }
                                            }

                                            if (node.ChildNodes[0].Attributes["MarketDepthLevels"] != null)
                                            {
                                                // Only 5, 10 or 20 rows are allowed. Any other text
                                                // falls back to 5.
                                                if ("5 Rows" == node.ChildNodes[0].Attributes["MarketDepthLevels"].Value)
                                                {
                                                    CUIFunctions.MarketDepthLevels = 5;
                                                }
                                                else if ("10 Rows" == node.ChildNodes[0].Attributes["MarketDepthLevels"].Value)
                                                {
                                                    CUIFunctions.MarketDepthLevels = 10;
                                                }
                                                else if ("20 Rows" == node.ChildNodes[0].Attributes["MarketDepthLevels"].Value)
                                                {
                                                    CUIFunctions.MarketDepthLevels = 20;
                                                }
                                                else
                                                {
                                                    CUIFunctions.MarketDepthLevels = 5;
                                                }
                                            }


                                            // As with ShowChat, an empty value changes nothing and
                                            // surrounding spaces are trimmed, so " 1 " turns the
                                            // order display on and " 0 " turns it off.
                                            if (node.ChildNodes[0].Attributes["ShowOrder"] != null)
                                            {
                                                string l_strShowOrder = node.ChildNodes[0].Attributes["ShowOrder"].Value;
                                                if (l_strShowOrder != "")
                                                {
                                                    if (l_strShowOrder.Trim() == "1")
                                                    {
                                                        CUIFunctions.ShowOrder = true;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.ShowOrder = false;
                                                    }
                                                }
                                            }

                                            // Market-depth precision uses the same
                                            // empty-means-unchanged, trimmed-"1"-means-on rule.
                                            if (node.ChildNodes[0].Attributes["MarketDepthPrecision"] != null)
                                            {
                                                string l_strMarketDepthPrecision = node.ChildNodes[0].Attributes["MarketDepthPrecision"].Value;
                                                if (l_strMarketDepthPrecision != "")
                                                {
                                                    if (l_strMarketDepthPrecision.Trim() == "1")
                                                    {
                                                        CUIFunctions.MarketDepthPrecision = true;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.MarketDepthPrecision = false;
                                                    }
                                                }
                                            }

                                            // The LTP colour-change attribute is looked up through
                                            // a constant rather than a literal. Its name in the
                                            // file is whatever that constant holds.
                                            if (node.ChildNodes[0].Attributes[WORKSPACE_XML_ATTRIBUTE_LTPCOLORCHANGE] != null)
                                            {
                                                string l_strLTPColorChange = node.ChildNodes[0].Attributes[WORKSPACE_XML_ATTRIBUTE_LTPCOLORCHANGE].Value;
                                                if (l_strLTPColorChange != "")
                                                {
                                                    if (l_strLTPColorChange.Trim() == "1")
                                                    {
                                                        CUIFunctions.IsLTPColorChange = true;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.IsLTPColorChange = false;
                                                    }
                                                }
                                            }

                                            // Bid/ask highlighting uses the same rule. An empty
                                            // value is ignored, and the trimmed text "1" turns it
                                            // on.
                                            if (node.ChildNodes[0].Attributes["MarketDepthHighlightBidAsk"] != null)
                                            {
                                                string l_strMarketDepthHighlightBidAsk = node.ChildNodes[0].Attributes["MarketDepthHighlightBidAsk"].Value;
                                                if (l_strMarketDepthHighlightBidAsk != "")
                                                {
                                                    if (l_strMarketDepthHighlightBidAsk.Trim() == "1")
                                                    {
                                                        CUIFunctions.MarketDepthHighlightBidAsk = true;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.MarketDepthHighlightBidAsk = false;
                                                    }
                                                }
                                            }


                                            // unique symbol preferred asset class
                                            if (node.ChildNodes[0].Attributes["UniqueSymbAstCls"] != null)
                                            {
                                                // The value is stored as raw text and is not checked
                                                // here.
                                                CCommonFunctions.UniqueSymbolPrefrdAsstCls = node.ChildNodes[0].Attributes["UniqueSymbAstCls"].Value;
                                            }
                                            if (node.ChildNodes[0].Attributes["PreferredExchangeForCorpInfo"] != null)
                                            {
                                                
                                                // The saved exchange is honoured only if the user
                                                // still holds its privilege. Otherwise the other
                                                // exchange is tried, and -1 is used if neither is
                                                // allowed.
                                                if (((int)Exchange.NSE).ToString() == node.ChildNodes[0].Attributes["PreferredExchangeForCorpInfo"].Value)
                                                {
                                                    // A privilege counts as allowed only for a return
                                                    // value of exactly 1. For example, a saved NSE
                                                    // choice for a user with MCX rights only ends as
                                                    // MCX. A user with neither ends as -1.
                                                    if (CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.NSE, (int)InstrumentCategories.NSEFO) == 1)
                                                    {
                                                        CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.NSE;
                                                    }

                                                    else if (CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.MCX, (int)InstrumentCategories.MCXX) == 1)
                                                    {
                                                        CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.MCX;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.PreferedExchForCorpInfo = -1;
                                                    }
                                                }
                                                else
                                                {
                                                    // A saved value that matches neither NSE nor MCX
                                                    // leaves the default chosen before the file was
                                                    // read.
                                                    if (((int)Exchange.MCX).ToString() == node.ChildNodes[0].Attributes["PreferredExchangeForCorpInfo"].Value)
                                                    {
                                                        // A saved MCX choice tries MCX first and NSE second,
                                                        // the reverse of the NSE branch. So a user who keeps
                                                        // either privilege still gets a corp-info exchange.
                                                        if (CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.MCX, (int)InstrumentCategories.MCXX) == 1)
                                                        {
                                                            CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.MCX;
                                                        }
                                                        else if (CUIFunctions.IsUserPrivilegesAllowed((short)Exchange.NSE, (int)InstrumentCategories.NSEFO) == 1)
                                                        {
                                                            CUIFunctions.PreferedExchForCorpInfo = (short)Exchange.NSE;
                                                        }
                                                        else
                                                        {
                                                            CUIFunctions.PreferedExchForCorpInfo = -1;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                catch (Exception exp)
                                {
                                    // Any exception inside General ends up here. Settings assigned
                                    // before the failing attribute keep their new values and later
                                    // ones keep their defaults, so General can be applied in part.
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_GENERAL ", exp.Message,1);
                                }
                                break;
                            // ToolBars restores each strip's show flag, dock mode and saved
                            // position, the icon size, tooltips, message and status bars, index
                            // ticker ids and news ticker colours, and finally the lock state. Only
                            // the first Setting child is read.
                            case "ToolBars":

                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {
                                        // settingNode is the same element as node.ChildNodes[0].
                                        // The branches below index that element directly by the
                                        // attribute name they were matched on, so each one reads
                                        // the value of the attribute the loop is currently
                                        // visiting.
                                        XmlNode settingNode = node.ChildNodes[0];
                                        // Attributes are applied in the order they appear in the
                                        // file. ToolBarLocked reads the dock modes set by the
                                        // Show* attributes, so it gives the expected result only
                                        // if it comes after them.
                                        foreach (XmlAttribute attr in settingNode.Attributes)
                                        {
                                            if (attr.Name == "ShowModuleList")
                                            {
                                                // The format is status|onToolbar|x|y. For example,
                                                // "1|1|120|0" shows the strip docked on the toolbar
                                                // at (120,0), if SHOW is 1. Any second part other
                                                // than "1" means the strip is docked on its own
                                                // form.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowModuleList"].Value.Split('|');

                                                // The status part is compared with the SHOW enum
                                                // value as decimal text. Any other text, including
                                                // an empty first part, takes the hidden branch. The
                                                // position parts go through Convert.ToInt32, so a
                                                // non-numeric x or y throws and ends the ToolBars
                                                // section.
                                                if (((int)ModuleListToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    // The show flag records that the strip is wanted.
                                                    // Visible itself is not set in this branch, so a
                                                    // strip that was hidden before keeps its current
                                                    // Visible state until ArrangeToolBars or another
                                                    // step changes it.
                                                    m_bShowModuleListToolBar = true;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripModuleListTools.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripModuleListTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {
                                                        // For a strip on its own dock form, the saved
                                                        // coordinates go to LocationOfDockForm. Location is
                                                        // left as it was.
                                                        m_ToolStripModuleListTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripModuleListTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        // In the dock-form case this copies Location, which
                                                        // was not set from the file in this branch, so it is
                                                        // whatever Location held before.
                                                        m_ToolStripModuleListTools.DragLocation = m_ToolStripModuleListTools.Location;
                                                    }
                                                }
                                                else
                                                {
                                                    // In the hidden branch the saved coordinates are
                                                    // still restored, so the strip reappears at its last
                                                    // place when the user turns it back on.
                                                    m_bShowModuleListToolBar = false;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripModuleListTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripModuleListTools.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        // A hidden strip that belongs on the toolbar is made
                                                        // invisible here. A hidden strip on a dock form is
                                                        // not, so its Visible value is left as it was.
                                                        m_ToolStripModuleListTools.Visible = false;
                                                        m_ToolStripModuleListTools.DockMode = DockingMode.ONTOOLBAR;

                                                    }
                                                    else
                                                    {
                                                        m_ToolStripModuleListTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripModuleListTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripModuleListTools.DragLocation = m_ToolStripModuleListTools.Location;
                                                    }
                                                }

                                            }
                                            else if (attr.Name == "ShowQuickWatch")
                                            {
                                                // The value uses the same status|onToolbar|x|y
                                                // layout as ShowModuleList, for example
                                                // "1|0|300|200" for a shown strip on a dock form
                                                // placed at (300,200), if SHOW is 1.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowQuickWatch"].Value.Split('|');
                                                if (((int)QuickWatchStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    m_bShowQuickWatch = true;
                                                    // If exchange combo filling fails, the method
                                                    // returns -1 from inside the loop. Sections not yet
                                                    // processed are then never applied, and the
                                                    // workspace is not loaded.
                                                    if (FillExchangeComboBox() == -1)
                                                        return -1;

                                                    // FillExchangeComboBox has already succeeded by this
                                                    // point, so the strip's contents are in place before
                                                    // its position and dock mode are set.
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripQuickWatch.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripQuickWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripQuickWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripQuickWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripQuickWatch.DragLocation = m_ToolStripQuickWatch.Location;
                                                    }
                                                }
                                                else
                                                {
                                                    m_bShowQuickWatch = false;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        // A hidden strip still gets its position and drag
                                                        // location restored, so turning it on later puts it
                                                        // back where it was.
                                                        m_ToolStripQuickWatch.Visible = false;
                                                        m_ToolStripQuickWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripQuickWatch.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripQuickWatch.DockMode = DockingMode.ONTOOLBAR;
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripQuickWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripQuickWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripQuickWatch.DragLocation = m_ToolStripQuickWatch.Location;
                                                    }
                                                }

                                            }
                                            else if (attr.Name == "ShowWorkSpace")
                                            {
                                            }
                                            else if (attr.Name == "ShowTimeWatch")
                                            {
                                                // TimeWatch follows the same four-part layout. The
                                                // same rules apply for a non-SHOW status and for a
                                                // short value, which throws at the first missing
                                                // index.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowTimeWatch"].Value.Split('|');
                                                if (((int)TimeWatchToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    m_bShowTimeWatchToolBar = true;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripTimeWatch.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripTimeWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {
                                                        // Unlike the module-list and quick-watch strips,
                                                        // this dock-form branch also sets Location from the
                                                        // file. The DragLocation copy that follows therefore
                                                        // takes the saved coordinates.
                                                        m_ToolStripTimeWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripTimeWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTimeWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTimeWatch.DragLocation = m_ToolStripTimeWatch.Location;
                                                    }
                                                }
                                                else
                                                {
                                                    m_bShowTimeWatchToolBar = false;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripTimeWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTimeWatch.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTimeWatch.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripTimeWatch.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripTimeWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripTimeWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTimeWatch.DragLocation = m_ToolStripTimeWatch.Location;
                                                    }
                                                }

                                            }
                                            else if (attr.Name == "ShowIndexWatch")
                                            {
                                                // IndexWatch uses the same layout. Its dock-form
                                                // branch, like TimeWatch's, sets Location before
                                                // copying it into DragLocation.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowIndexWatch"].Value.Split('|');
                                                if (((int)IndexWatchToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    m_bShowIndexWatch = true;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripIndexWatch.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripIndexWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripIndexWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripIndexWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripIndexWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripIndexWatch.DragLocation = m_ToolStripIndexWatch.Location;
                                                    }
                                                }
                                                else
                                                {
                                                    m_bShowIndexWatch = false;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripIndexWatch.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripIndexWatch.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripIndexWatch.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripIndexWatch.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripIndexWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripIndexWatch.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripIndexWatch.DragLocation = m_ToolStripIndexWatch.Location;
                                                    }

                                                }

                                            }
                                            else if (attr.Name == "ShowChartToolBar")
                                            {
                                                // The chart toolbar follows the same pattern,
                                                // including setting Location in the shown dock-form
                                                // branch.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowChartToolBar"].Value.Split('|');
                                                if (((int)ChartToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    m_bShowChartToolBar = true;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripChartTools.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripChartTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripChartTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripChartTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripChartTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripChartTools.DragLocation = m_ToolStripChartTools.Location;
                                                    }
                                                }
                                                else
                                                {
                                                    m_bShowChartToolBar = false;
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripChartTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripChartTools.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripChartTools.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripChartTools.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        m_ToolStripChartTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripChartTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripChartTools.DragLocation = m_ToolStripChartTools.Location;
                                                    }

                                                }

                                            }
                                            else if (attr.Name == "UseLargeIcons")
                                            {
                                                // Large icons are chosen only when the value equals
                                                // the YES enum value as decimal text. Any other text
                                                // selects the small-icon sizes below. This attribute
                                                // changes only the sizes, not where the strips are
                                                // docked.
                                                if (((int)UseLargeIconStatus.YES).ToString() == node.ChildNodes[0].Attributes["UseLargeIcons"].Value)
                                                {
                                                    m_bUseLargeIcons = true;

                                                    // Large icons use 22 px images with 29 px strips and
                                                    // 46 px docking forms. Small icons use 16 px, 25 px
                                                    // and 42 px. A docking form is resized only if it
                                                    // exists.
                                                    m_ToolStripModuleListTools.ImageScalingSize = new Size(22, 22);
                                                    m_ToolStripQuickWatch.ImageScalingSize = new Size(22, 22);
                                                    m_ToolStripTimeWatch.ImageScalingSize = new Size(22, 22);
                                                    m_ToolStripIndexWatch.ImageScalingSize = new Size(22, 22);
                                                    m_ToolStripChartTools.ImageScalingSize = new Size(22, 22);

                                                    m_ToolStripModuleListTools.Height = 29;
                                                    m_ToolStripQuickWatch.Height = 29;
                                                    m_ToolStripTimeWatch.Height = 29;
                                                    m_ToolStripIndexWatch.Height = 29;
                                                    m_ToolStripChartTools.Height = 29;

                                                    if (m_ToolStripModuleListTools.DockingForm != null)
                                                        m_ToolStripModuleListTools.DockingForm.Height = 46;

                                                    if (m_ToolStripQuickWatch.DockingForm != null)
                                                        m_ToolStripQuickWatch.DockingForm.Height = 46;

                                                    if (m_ToolStripTimeWatch.DockingForm != null)
                                                        m_ToolStripTimeWatch.DockingForm.Height = 46;

                                                    if (m_ToolStripIndexWatch.DockingForm != null)
                                                        m_ToolStripIndexWatch.DockingForm.Height = 46;

                                                    if (m_ToolStripChartTools.DockingForm != null)
                                                        m_ToolStripChartTools.DockingForm.Height = 46;

                                                    // Padding is set per strip. With large icons it is
                                                    // 4, 2, 3 and 4 for quick watch, time watch, index
                                                    // watch and chart tools. With small icons it is 2,
                                                    // 0, 0 and 2. The module-list strip's padding is
                                                    // left as it was in both cases.
                                                    m_ToolStripQuickWatch.Padding = new Padding(4);
                                                    m_ToolStripTimeWatch.Padding = new Padding(2);
                                                    m_ToolStripIndexWatch.Padding = new Padding(3);
                                                    m_ToolStripChartTools.Padding = new Padding(4);

                                                    // The quick-watch maximum height must match the
                                                    // strip height, or the strip keeps the other icon
                                                    // size's height limit.
                                                    m_ToolStripQuickWatch.MaximumSize = new System.Drawing.Size(TickerPlant_UI.CUIConstants.TICKERPLANT_QUICK_WATCH_PANEL_WIDTH, 29);

                                                }
                                                else
                                                {
                                                    m_bUseLargeIcons = false;
                                                    m_ToolStripModuleListTools.ImageScalingSize = new Size(16, 16);
                                                    m_ToolStripQuickWatch.ImageScalingSize = new Size(16, 16);
                                                    m_ToolStripTimeWatch.ImageScalingSize = new Size(16, 16);
                                                    m_ToolStripIndexWatch.ImageScalingSize = new Size(16, 16);
                                                    m_ToolStripChartTools.ImageScalingSize = new Size(16, 16);

                                                    m_ToolStripModuleListTools.Height = 25;
                                                    m_ToolStripQuickWatch.Height = 25;
                                                    m_ToolStripTimeWatch.Height = 25;
                                                    m_ToolStripIndexWatch.Height = 25;
                                                    m_ToolStripChartTools.Height = 25;

                                                    if (m_ToolStripModuleListTools.DockingForm != null)
                                                        m_ToolStripModuleListTools.DockingForm.Height = 42;

                                                    if (m_ToolStripQuickWatch.DockingForm != null)
                                                        m_ToolStripQuickWatch.DockingForm.Height = 42;

                                                    if (m_ToolStripTimeWatch.DockingForm != null)
                                                        m_ToolStripTimeWatch.DockingForm.Height = 42;

                                                    if (m_ToolStripIndexWatch.DockingForm != null)
                                                        m_ToolStripIndexWatch.DockingForm.Height = 42;

                                                    if (m_ToolStripChartTools.DockingForm != null)
                                                        m_ToolStripChartTools.DockingForm.Height = 42;

                                                    m_ToolStripQuickWatch.Padding = new Padding(2);
                                                    m_ToolStripTimeWatch.Padding = new Padding(0);
                                                    m_ToolStripIndexWatch.Padding = new Padding(0);
                                                    m_ToolStripChartTools.Padding = new Padding(2);

                                                    m_ToolStripQuickWatch.MaximumSize = new System.Drawing.Size(TickerPlant_UI.CUIConstants.TICKERPLANT_QUICK_WATCH_PANEL_WIDTH, 25);
                                                }
                                            }
                                            else if (attr.Name == "ShowToolTips")
                                            {
                                                // When tooltips are on, a strip shown in a docking
                                                // form keeps whatever ShowItemToolTips value it
                                                // already had. Only strips without a docking form
                                                // are switched on here.
                                                if (((int)ToolTipsStatus.YES).ToString() == node.ChildNodes[0].Attributes["ShowToolTips"].Value)
                                                {
                                                    m_bShowToolBarToolTips = true;
                                                    // Tooltips are turned on only for strips not shown
                                                    // in a docking form. The time-watch strip never
                                                    // shows tooltips.
                                                    if ((m_ToolStripModuleListTools.DockingForm == null))
                                                    {
                                                        m_ToolStripModuleListTools.ShowItemToolTips = true;
                                                    }
                                                    if ((m_ToolStripQuickWatch.DockingForm == null))
                                                    {
                                                        m_ToolStripQuickWatch.ShowItemToolTips = true;
                                                    }
                                                    if ((m_ToolStripIndexWatch.DockingForm == null))
                                                    {
                                                        m_ToolStripIndexWatch.ShowItemToolTips = true;
                                                    }
                                                    if ((m_ToolStripChartTools.DockingForm == null))
                                                    {
                                                        m_ToolStripChartTools.ShowItemToolTips = true;
                                                    }
                                                    m_ToolStripTimeWatch.ShowItemToolTips = false;
                                                }
                                                else
                                                {
                                                    // When tooltips are off, all five strips are
                                                    // switched off whether or not they have a docking
                                                    // form.
                                                    m_bShowToolBarToolTips = false;
                                                    m_ToolStripModuleListTools.ShowItemToolTips = false;
                                                    m_ToolStripQuickWatch.ShowItemToolTips = false;
                                                    m_ToolStripIndexWatch.ShowItemToolTips = false;
                                                    m_ToolStripChartTools.ShowItemToolTips = false;
                                                    m_ToolStripTimeWatch.ShowItemToolTips = false;
                                                }
                                            }
                                            else if (attr.Name == "ShowMessageBar")
                                            {
                                                // The menu check, the status list view, its splitter
                                                // and m_nShowMessageBar are set together, so they
                                                // agree with one another: 1 when shown and 0 when
                                                // hidden. Any text other than the YES value hides
                                                // the message bar.
                                                if (((int)ToolBarMessageBarMenuItemStatus.YES).ToString() == node.ChildNodes[0].Attributes["ShowMessageBar"].Value)
                                                {
                                                    m_MenuItemMessageBar.Checked = true;
                                                    m_ListViewShowStatus.Visible = true;
                                                    m_SplitterStatus.Visible = true;
                                                    m_nShowMessageBar = 1;

                                                }
                                                else
                                                {
                                                    m_MenuItemMessageBar.Checked = false;
                                                    m_ListViewShowStatus.Visible = false;
                                                    m_SplitterStatus.Visible = false;
                                                    m_nShowMessageBar = 0;
                                                }
                                            }
                                            else if (attr.Name == "ShowStatusBar")
                                            {
                                                // The status bar uses the same pattern. The menu
                                                // check, the bar's visibility and m_nShowStatusBar,
                                                // which is 1 or 0, always change together.
                                                if (((int)StatusBarMenuItemStatus.YES).ToString() == node.ChildNodes[0].Attributes["ShowStatusBar"].Value)
                                                {
                                                    m_MenuItemStatusBar.Checked = true;
                                                    m_StatBar.Visible = true;
                                                    m_nShowStatusBar = 1;

                                                }
                                                else
                                                {
                                                    m_MenuItemStatusBar.Checked = false;
                                                    m_StatBar.Visible = false;
                                                    m_nShowStatusBar = 0;
                                                }
                                            }
                                            else if (attr.Name == "IndexToolBarData")
                                            {
                                                // m_ArrayListToolBarItems is not cleared here. Ids
                                                // from an earlier load stay, and the Contains check
                                                // keeps them from being added twice. For example,
                                                // "~12~15~12~" adds 12 and 15 once each.
                                                string l_strIndexToolBarData = attr.Value;
                                                string[] IndexToolBarData = l_strIndexToolBarData.Split('~');
                                                foreach (string strTicker in IndexToolBarData)
                                                {
                                                    // Each ticker id is a decimal integer separated by
                                                    // '~'. Empty parts come from a leading or trailing
                                                    // '~' and are skipped, and duplicates are added only
                                                    // once. A non-numeric part throws, which abandons
                                                    // the rest of the ToolBars section.
                                                    if (strTicker != "" && !m_ArrayListToolBarItems.Contains(Convert.ToInt32(strTicker)))
                                                    {
                                                        m_ArrayListToolBarItems.Add(Convert.ToInt32(strTicker));
                                                    }
                                                }
                                            }
                                            else if (attr.Name == "FlareNewsTickerToolBarData")
                                            {
                                                // A value with fewer than two '|' parts throws at
                                                // index 1 after the strip's back colour has already
                                                // been set. The label colours are then left as reset
                                                // at the top, and the rest of ToolBars is skipped.
                                                string l_strFlareNewsTickerToolBarData = attr.Value;
                                                string[] FlareNewsTickerToolBarData = l_strFlareNewsTickerToolBarData.Split('|');
                                                // The value is backColor|foreColor, each a signed
                                                // 32-bit ARGB integer as passed to Color.FromArgb.
                                                m_ToolStripNewsTickerTools.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FlareNewsTickerToolBarData[0]));
                                                m_ToolStripNewsTickerTools.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FlareNewsTickerToolBarData[1]));
                                                m_LabelNewsTicker.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FlareNewsTickerToolBarData[0]));
                                                m_LabelNewsTicker.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FlareNewsTickerToolBarData[1]));
                                            }
                                            else if (attr.Name == "ShowTicker")
                                            {
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowTicker"].Value.Split('|');
                                                // The ticker entry only sets the position here.
                                                // Whether the ticker is visible is decided after the
                                                // loop, from the General section's ShowTicker value.
                                                if (((int)TickerToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {

                                                        m_ToolStripTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTickerTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripTickerTools.DragLocation = m_ToolStripTickerTools.Location;
                                                    }
                                                   
                                                }
                                                else if ((strArrayToolBarData[1] == "1"))
                                                {
                                                    m_ToolStripTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripTickerTools.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                    m_ToolStripTickerTools.Visible = false;
                                                }
                                                else
                                                {
                                                    m_ToolStripTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                    m_ToolStripTickerTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripTickerTools.DragLocation = m_ToolStripTickerTools.Location;
                                                }

                                            }
                                            else if (attr.Name == "ShowNewsTicker")
                                            {
                                                // The news ticker entry uses the same layout as
                                                // ShowTicker. Its final visibility is also decided
                                                // after the loop, from the ShowNewsTicker value in
                                                // General.
                                                strArrayToolBarData = node.ChildNodes[0].Attributes["ShowNewsTicker"].Value.Split('|');
                                                if (((int)TickerToolBarStatus.SHOW).ToString() == strArrayToolBarData[0])
                                                {
                                                    if ((strArrayToolBarData[1] == "1"))
                                                    {
                                                        m_ToolStripNewsTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                        m_ToolStripNewsTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    }
                                                    else
                                                    {

                                                        m_ToolStripNewsTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                        m_ToolStripNewsTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        m_ToolStripNewsTickerTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                        // The drag location is copied from the ticker strip,
                                                        // not the news-ticker strip, so it takes the
                                                        // ticker's position.
                                                        m_ToolStripNewsTickerTools.DragLocation = m_ToolStripTickerTools.Location;
                                                    }
                                                }
                                                else if ((strArrayToolBarData[1] == "1"))
                                                {
                                                    m_ToolStripNewsTickerTools.Location = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripNewsTickerTools.DragLocation = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripNewsTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                    m_ToolStripNewsTickerTools.Visible=false;
                                                }
                                                else
                                                {
                                                    m_ToolStripNewsTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                    m_ToolStripNewsTickerTools.LocationOfDockForm = new Point(Convert.ToInt32(strArrayToolBarData[2]), Convert.ToInt32(strArrayToolBarData[3]));
                                                    m_ToolStripNewsTickerTools.DragLocation = m_ToolStripTickerTools.Location;
                                                }



                                            }
                                            else if ((attr.Name == "ToolBarLocked"))
                                            {
                                                // This test always passes, because the enclosing
                                                // loop found the attribute under this name.
                                                if (node.ChildNodes[0].Attributes["ToolBarLocked"] != null)
                                                {
                                                    // Any value other than the YES enum value as decimal
                                                    // text takes the unlocked branch below.
                                                    if (((int)ToolBarLockedStatus.YES).ToString() == node.ChildNodes[0].Attributes["ToolBarLocked"].Value)
                                                    {
                                                        m_MenuItemLockToolBar.Checked = true;
                                                        // Locking disables the dock-all menu item. The
                                                        // unlocked branch also disables it at first, then
                                                        // enables it only when some strip actually sits on a
                                                        // docking form.
                                                        m_MenuItemDockAllToolBar.Enabled = false;
                                                        // On the first lock during a load, strips on dock
                                                        // forms are moved onto the toolbar and their grips
                                                        // hidden. Strips already on the toolbar are set to
                                                        // NONE. The news ticker is handled only in this
                                                        // branch.
                                                        if ((m_bLoadPreferences == true))
                                                        {
                                                            // For example, with the flag set, a strip restored
                                                            // as ONDOCKFORM becomes ONTOOLBAR with a hidden
                                                            // grip. A strip restored as ONTOOLBAR becomes NONE
                                                            // and keeps its grip style. A strip already in NONE
                                                            // only loses its grip.
                                                            if ((m_ToolStripModuleListTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripModuleListTools.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripModuleListTools.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripQuickWatch.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripQuickWatch.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripQuickWatch.DockMode = DockingMode.NONE;
                                                            }


                                                            if ((m_ToolStripTickerTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripTickerTools.DockMode = DockingMode.NONE;
                                                            }

                                                            if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                                                            {
                                                                m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripTimeWatch.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripTimeWatch.DockMode = DockingMode.NONE;
                                                            }


                                                            if ((m_ToolStripIndexWatch.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripIndexWatch.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripIndexWatch.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripChartTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripChartTools.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripChartTools.DockMode = DockingMode.NONE;
                                                            }


                                                            if ((m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripNewsTickerTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripNewsTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripNewsTickerTools.DockMode = DockingMode.NONE;
                                                            }

                                                            // Clearing the flag means a later ToolBarLocked in
                                                            // the same file, or any later pass, takes the else
                                                            // branch, which leaves dock-form strips in place
                                                            // except for the ticker.
                                                            m_bLoadPreferences = false;
                                                        }
                                                        else
                                                        {
                                                            // In this branch ONDOCKFORM strips keep their mode
                                                            // and only lose their grip, except the ticker strip,
                                                            // which is still moved onto the toolbar.
                                                            if ((m_ToolStripModuleListTools.DockMode == DockingMode.NONE))
                                                            {
                                                                // In this repeated-lock branch, NONE and ONDOCKFORM
                                                                // strips both just lose their grip, and ONTOOLBAR
                                                                // strips become NONE. The news ticker strip is left
                                                                // untouched here.
                                                                m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripModuleListTools.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripQuickWatch.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripQuickWatch.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripTickerTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripTickerTools.DockMode = DockingMode.ONTOOLBAR;
                                                                m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripTickerTools.DockMode = DockingMode.NONE;
                                                            }

                                                            if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                                                            {
                                                                m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripTimeWatch.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripIndexWatch.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripIndexWatch.DockMode = DockingMode.NONE;
                                                            }

                                                            if ((m_ToolStripChartTools.DockMode == DockingMode.NONE))
                                                            {
                                                                m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
                                                            {
                                                                m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Hidden;
                                                            }
                                                            else
                                                            {
                                                                m_ToolStripChartTools.DockMode = DockingMode.NONE;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Unlocking unchecks the lock menu item. Dock-all is
                                                        // enabled only if at least one of the six strips
                                                        // tested below is in ONDOCKFORM mode and already has
                                                        // a docking form. The news ticker is not part of
                                                        // that test.
                                                        m_MenuItemLockToolBar.Checked = false;
                                                        m_MenuItemDockAllToolBar.Enabled = false;
                                                        if (
                                                            ((m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM) &&
                                                             (m_ToolStripModuleListTools.DockingForm != null))
                                                            || ((m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM) &&
                                                                (m_ToolStripTickerTools.DockingForm != null))
                                                            || ((m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM) &&
                                                                (m_ToolStripQuickWatch.DockingForm != null))
                                                            || ((m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM) &&
                                                                (m_ToolStripTimeWatch.DockingForm != null))
                                                            || ((m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM) &&
                                                                (m_ToolStripIndexWatch.DockingForm != null))
                                                            || ((m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM) &&
                                                                (m_ToolStripChartTools.DockingForm != null)))
                                                        {
                                                            m_MenuItemDockAllToolBar.Enabled = true;
                                                        }
                                                        // When unlocked, strips in NONE mode go to a dock
                                                        // form, and every other strip gets its grip back so
                                                        // it can be dragged.
                                                        if ((m_ToolStripModuleListTools.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripModuleListTools.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripModuleListTools.GripStyle = ToolStripGripStyle.Visible;
                                                        }

                                                        if ((m_ToolStripQuickWatch.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripQuickWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripQuickWatch.GripStyle = ToolStripGripStyle.Visible;
                                                        }
                                                        if ((m_ToolStripTickerTools.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripTickerTools.GripStyle = ToolStripGripStyle.Visible;
                                                        }

                                                        if (m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                                                        {
                                                            m_ToolStripTimeWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripTimeWatch.GripStyle = ToolStripGripStyle.Visible;
                                                        }

                                                        if ((m_ToolStripIndexWatch.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripIndexWatch.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripIndexWatch.GripStyle = ToolStripGripStyle.Visible;
                                                        }

                                                        if ((m_ToolStripChartTools.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripChartTools.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripChartTools.GripStyle = ToolStripGripStyle.Visible;
                                                        }

                                                        // The news ticker is included in the unlock handling
                                                        // even though the dock-all test above leaves it out.
                                                        // A NONE news ticker moves to a dock form, and any
                                                        // other gets its grip back.
                                                        if ((m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE))
                                                        {
                                                            m_ToolStripNewsTickerTools.DockMode = DockingMode.ONDOCKFORM;
                                                        }
                                                        else
                                                        {
                                                            m_ToolStripNewsTickerTools.GripStyle = ToolStripGripStyle.Visible;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_TOOLBARS ", exp.Message,1);
                                }
                                break;

                            // VisualSettings supplies every grid colour and both fonts in one
                            // pass. It has no optional attributes, so the first missing one throws
                            // and the colours after it stay as they were.
                            case "VisualSettings":
                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "Setting"))
                                    {
                                        // The flag is set before any attribute is parsed, so a
                                        // section that fails partway still blocks the built-in
                                        // visual defaults applied after the loop. Colours not
                                        // reached keep their earlier values.
                                        l_bVSNodeInPreference = true;
                                        XmlNode l_objXMLnode = node.ChildNodes[0];
                                        // Every colour is a signed 32-bit ARGB integer. For
                                        // example, -16777216 gives opaque black.
                                        CUIFunctions.GridcolorVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["BackColor"].Value));
                                        CUIFunctions.ForecolorVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes[WORKSPACE_XML_ATTRIBUTE_FORECOLOR].Value));

                                        CUIFunctions.UptickVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["UpTickColor"].Value));
                                        CUIFunctions.DownTickVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["DownTIckColor"].Value));
                                        CUIFunctions.EvenRowVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["EvenColor"].Value));
                                        CUIFunctions.OddRowVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["OddColor"].Value));

                                        // Convert.ToSingle parses with the current culture. A
                                        // stored size such as "8.25" therefore needs a culture
                                        // whose decimal separator is a dot, and otherwise the size
                                        // throws or reads differently.
                                        string l_strBtnFontName = l_objXMLnode.Attributes["FontName"].Value;
                                        float l_fBtnFontSize = Convert.ToSingle(l_objXMLnode.Attributes["FontSize"].Value);
                                        // The font style is an integer cast straight to FontStyle
                                        // flags. For example, 1 is Bold and 3 is Bold|Italic.
                                        System.Drawing.FontStyle l_BtnFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32(l_objXMLnode.Attributes["FontStyle"].Value));
                                        CUIFunctions.ButtonFontVS = new System.Drawing.Font(l_strBtnFontName, l_fBtnFontSize, l_BtnFontStyle);

                                        // The label colours use the same ARGB integer form as the
                                        // grid colours above. The label font that follows is built
                                        // the same way as the button font.
                                        CUIFunctions.LblBackcolorVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["LBLBackColor"].Value));
                                        CUIFunctions.LblForecolorVS = Color.FromArgb(Convert.ToInt32(l_objXMLnode.Attributes["LBLForeColor"].Value));

                                        string l_strLblBtnFontName = l_objXMLnode.Attributes["LblFontName"].Value;
                                        float l_fLblBtnFontSize = Convert.ToSingle(l_objXMLnode.Attributes["LblFontSize"].Value);
                                        System.Drawing.FontStyle l_LblBtnFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32(l_objXMLnode.Attributes["LblFontStyle"].Value));
                                        CUIFunctions.LblButtonFontVS = new System.Drawing.Font(l_strLblBtnFontName, l_fLblBtnFontSize, l_LblBtnFontStyle);

                                        // The market watch grid colour must be set after
                                        // GridcolorVS is assigned, or it takes the previous value.
                                        m_stMarketWatchProperties.m_objGridColor = CUIFunctions.GridcolorVS;
                                    }
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_VISUAL_SETTING ", exp.Message,1);
                                }
                                break;
                            // Chart restores the session start and end times per instrument type,
                            // the ignored-days setting, eight trade-signal colours with their two
                            // enable flags, and the chart type.
                            case "Chart":
                                // This section has no try/catch. A malformed SessionTimeSetting or
                                // colour makes the whole method return -1 before the workspace
                                // loads.
                                if ((node.HasChildNodes))
                                {
                                    // A missing Pattern child resets the chart type to OHLC. A
                                    // missing ChartColors child resets all eight trade colours and
                                    // turns signals on, and leaves ChartColorAllowed unchanged.
                                    if (node.SelectSingleNode("Pattern") == null)
                                    {
                                        CUIFunctions.ChartType = (int)ChartTypes.OHLC;
                                    }
                                    if (node.SelectSingleNode("ChartColors") == null)
                                    {
                                        // Each local is the same constant, so after this block all
                                        // eight trade colours are equal to
                                        // TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR.
                                        Color l_Color = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;

                                        CUIFunctions.ChartBuyColor = l_Color;
                                        CUIFunctions.ChartSellColor = l_Color;
                                        Color l_colorShort = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;

                                        CUIFunctions.ChartShortColor = l_colorShort;
                                        CUIFunctions.ChartExitShortColor = l_colorShort;
                                        Color l_colorLoss = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;

                                        CUIFunctions.ChartProfitStopColor = l_colorLoss;
                                        CUIFunctions.ChartStopLossColor = l_colorLoss;
                                        Color l_colorStop = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                        CUIFunctions.ChartTrailingStopColor = l_colorStop;
                                        CUIFunctions.ChartInActivityStopColor = l_colorStop;

                                        CUIFunctions.ChartSignalAllowed = Convert.ToBoolean(1);

                                    }
                                    // Children are examined by name in document order, so
                                    // SessionTimeSetting and ChartColors may come in any order. A
                                    // second SessionTimeSetting adds its keys again, which throws
                                    // on the first key already present.
                                    foreach (XmlNode l_objXMLChartNode in node.ChildNodes)
                                    {
                                        if (l_objXMLChartNode.Name == "SessionTimeSetting")
                                        {
                                            // StartTime and EndTime are both required. A missing
                                            // one makes the indexer return null and .Value throw,
                                            // and because this section has no handler the load
                                            // returns -1.
                                            string l_strStartTime = l_objXMLChartNode.Attributes["StartTime"].Value;
                                            string[] l_strStartTimeArray = (l_strStartTime).Split('|');
                                            for (int l_nSTLoopCount = 0; l_nSTLoopCount < l_strStartTimeArray.Length; l_nSTLoopCount++)
                                            {
                                                // Parts without '=' are skipped, so an empty value
                                                // or a trailing '|' adds nothing. The key part goes
                                                // through Convert.ToInt32, so a non-numeric key
                                                // throws.
                                                if (l_strStartTimeArray[l_nSTLoopCount].Contains("="))
                                                {
                                                    string[] l_objInstTypekeyValue = l_strStartTimeArray[l_nSTLoopCount].Split('=');
                                                    // Each StartTime entry has the form "instType=time",
                                                    // and entries are separated by '|'. For example,
                                                    // "2=09:15|5=10:00" gives keys 2 and 5. A repeated
                                                    // key throws.
                                                    CUIFunctions.m_objHashTableChartStartTime.Add(Convert.ToInt32(l_objInstTypekeyValue[0]), l_objInstTypekeyValue[1]);
                                                }
                                            }

                                            // The StartTime variables are reused for EndTime. The
                                            // same instType=time format fills the end-time table
                                            // instead.
                                            l_strStartTime = l_objXMLChartNode.Attributes["EndTime"].Value;
                                            l_strStartTimeArray = (l_strStartTime).Split('|');
                                            for (int l_nSTLoopCount = 0; l_nSTLoopCount < l_strStartTimeArray.Length; l_nSTLoopCount++)
                                            {
                                                if (l_strStartTimeArray[l_nSTLoopCount].Contains("="))
                                                {
                                                    string[] l_objInstTypekeyValue = l_strStartTimeArray[l_nSTLoopCount].Split('=');
                                                    CUIFunctions.m_objHashTableChartEndTime.Add(Convert.ToInt32(l_objInstTypekeyValue[0]), l_objInstTypekeyValue[1]);
                                                }
                                            }
                                            // More than two attributes does not prove that
                                            // ChartDaysIgnoredSetting exists. A different third
                                            // attribute makes the indexer return null, and .Value
                                            // then throws.
                                            if (l_objXMLChartNode.Attributes.Count > 2 && l_objXMLChartNode.Attributes["ChartDaysIgnoredSetting"].Value != null)
                                                CUIFunctions.ChartDaysIgnoredSetting = l_objXMLChartNode.Attributes["ChartDaysIgnoredSetting"].Value;
                                            else
                                            {
                                                CUIFunctions.ChartDaysIgnoredSetting = string.Empty;
                                            }

                                        }

                                        // Each of the eight colours falls back to the default
                                        // constant when its attribute is absent. A ChartColors
                                        // element with no attributes gives the same colours as a
                                        // missing one, but here ChartColorAllowed becomes false.
                                        if (l_objXMLChartNode.Name == "ChartColors")
                                        {
                                            if (l_objXMLChartNode.Attributes["ChartBuyColor"] != null)
                                            {
                                                CUIFunctions.ChartBuyColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartBuyColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartBuyColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartSellColor"] != null)
                                            {
                                                CUIFunctions.ChartSellColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartSellColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartSellColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartShortColor"] != null)
                                            {
                                                CUIFunctions.ChartShortColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartShortColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartShortColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartExitShortColor"] != null)
                                            {
                                                CUIFunctions.ChartExitShortColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartExitShortColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartExitShortColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartProfitStopColor"] != null)
                                            {
                                                CUIFunctions.ChartProfitStopColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartProfitStopColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartProfitStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartStopLossColor"] != null)
                                            {
                                                CUIFunctions.ChartStopLossColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartStopLossColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartStopLossColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartInActivityStopColor"] != null)
                                            {
                                                CUIFunctions.ChartInActivityStopColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartInActivityStopColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartInActivityStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartTrailingStopColor"] != null)
                                            {
                                                CUIFunctions.ChartTrailingStopColor = Color.FromArgb(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartTrailingStopColor"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartTrailingStopColor = CUIConstants.TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR;
                                            }
                                            if (l_objXMLChartNode.Attributes["ChartColorAllowed"] != null)
                                            {
                                                // The flag is stored as an integer. "0" means false,
                                                // and any other integer means true.
                                                CUIFunctions.ChartColorAllowed = Convert.ToBoolean(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartColorAllowed"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartColorAllowed = Convert.ToBoolean(0);
                                            }
                                            // A missing ChartSignalAllowed means true, whereas a
                                            // missing ChartColorAllowed means false. Both go
                                            // through Convert.ToInt32, so the values must be
                                            // integer text.
                                            if (l_objXMLChartNode.Attributes["ChartSignalAllowed"] != null)
                                            {
                                                CUIFunctions.ChartSignalAllowed = Convert.ToBoolean(Convert.ToInt32(l_objXMLChartNode.Attributes["ChartSignalAllowed"].Value));
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartSignalAllowed = Convert.ToBoolean(1);
                                            }


                                        }
                                        else if (l_objXMLChartNode.Name == WORKSPACE_XML_ATTRIBUTE_DATA_PATTERN)
                                        {
                                            // The Pattern value goes through Convert.ToInt32 and
                                            // is stored as the chart type without a range check
                                            // against ChartTypes. A missing attribute means OHLC.
                                            if (l_objXMLChartNode.Attributes["Pattern"] != null)
                                            {
                                                CUIFunctions.ChartType = Convert.ToInt32(l_objXMLChartNode.Attributes["Pattern"].Value);
                                            }
                                            else
                                            {
                                                CUIFunctions.ChartType = (int)ChartTypes.OHLC;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "News":
                                // Settings are read only when FontSettings is the first child. The
                                // News section has no try/catch, so a bad number aborts the load.
                                if (node.HasChildNodes)
                                {
                                    if (node.ChildNodes[0].Name == "FontSettings")
                                    {
                                        // SelectSingleNode returns the first FontSettings child,
                                        // which is the same node already confirmed as the first
                                        // child.
                                        XmlNode l_objXMLChartNode = node.SelectSingleNode("FontSettings");
                                        // int.Parse throws on empty or non-numeric text. Because
                                        // News has no handler, that ends the whole load with -1
                                        // before the workspace opens.
                                        if (l_objXMLChartNode.Attributes["StaticNewsCount"] != null && l_objXMLChartNode.Attributes["StaticNewsCount"].Value != null)
                                            CUIFunctions.StaticNewsCounter = int.Parse(l_objXMLChartNode.Attributes["StaticNewsCount"].Value);
                                        // The reading-pane attribute is optional, and when it is
                                        // absent the horizontal default stays. Its name is held in
                                        // a constant.
                                        if (l_objXMLChartNode.Attributes[WORKSPACE_XML_ATTRIBUTE_READING_PANE] != null)
                                            CUIFunctions.NewsDetailReadingPane = int.Parse(l_objXMLChartNode.Attributes[WORKSPACE_XML_ATTRIBUTE_READING_PANE].Value);
                                        if (l_objXMLChartNode.Attributes["SearchType"] != null && l_objXMLChartNode.Attributes["SearchType"].Value != null)
                                            CUIFunctions.NewsSearchType = short.Parse(l_objXMLChartNode.Attributes["SearchType"].Value);
                                        if (l_objXMLChartNode.Attributes["NewsAlert"] != null && l_objXMLChartNode.Attributes["NewsAlert"].Value != null)
                                        {
                                            bool l_bNewsAlert = Convert.ToBoolean(l_objXMLChartNode.Attributes["NewsAlert"].Value);
                                            // The menu check is set to the opposite of the saved
                                            // value and then the click handler is called, on the
                                            // assumption that the handler toggles the check back
                                            // to the saved state. Convert.ToBoolean needs the text
                                            // "True" or "False", so "1" throws.
                                            this.m_MenuItemSetPopupON.Checked = !l_bNewsAlert;
                                            this.m_MenuItemSetPopupON_Click(null, null);
                                        }


                                    }
                                }
                                break;
                            case "UserDefined":
                                if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "UserDefinedSetting"))
                                {
                                    // The format is key=value pairs separated by '~'. The first
                                    // occurrence of a key wins, and a pair with no '=' is skipped.
                                    // A value that itself contains '=' keeps only the text before
                                    // its second '='.
                                    string l_strUserDefinedData = node.ChildNodes[0].Attributes["Settings"].Value;
                                    // Settings is required. Without it the indexer returns null
                                    // and .Value throws, and this unguarded section turns that
                                    // into a -1 result.
                                    string[] strArrayUserDefinedData = l_strUserDefinedData.Split('~');
                                    for (int l_nIndex = 0; l_nIndex < strArrayUserDefinedData.Length; l_nIndex++)
                                    {
                                        if (strArrayUserDefinedData[l_nIndex].Contains("="))
                                        {
                                            // For example, "Theme=Dark~Grid=1~Theme=Light" adds
                                            // Theme=Dark and Grid=1, and the second Theme is
                                            // ignored because the key already exists.
                                            string[] l_ArrayUserDefindKeyValue = strArrayUserDefinedData[l_nIndex].Split('=');
                                            // The hashtable is not cleared at the start, so keys
                                            // from an earlier load stay and are not replaced.
                                            if (!CUIFunctions.m_objHashTableUserDefinedPreferences.ContainsKey(l_ArrayUserDefindKeyValue[0]))
                                            {
                                                CUIFunctions.m_objHashTableUserDefinedPreferences.Add(l_ArrayUserDefindKeyValue[0], l_ArrayUserDefindKeyValue[1]);
                                            }
                                        }
                                    }
                                }

                                break;
                            // ExcelDump restores the dump folder, the market-watch name, the five
                            // date-time values and the forex report value into form fields. Each
                            // read has its own name in the file.
                            case "ExcelDump":
                                try
                                {
                                    if ((node.HasChildNodes) && (node.ChildNodes[0].Name == "ExcelDumpSetting"))
                                    {
                                        // All eight attributes are required. A missing one stops
                                        // the assignments at that point and keeps the earlier
                                        // values for the rest.
                                        m_strExcelDumpFolderPathValue = node.ChildNodes[0].Attributes["FolderPath"].Value;
                                        m_strExcelDumpMarketWatchValue = node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        m_strExcelDumpDateTimeValue = node.ChildNodes[0].Attributes["DateTime"].Value;
                                        m_strExcelDumpDateTimeValue1 = node.ChildNodes[0].Attributes["DateTime1"].Value;
                                        m_strExcelDumpDateTimeValue2 = node.ChildNodes[0].Attributes["DateTime2"].Value;
                                        m_strExcelDumpDateTimeValue3 = node.ChildNodes[0].Attributes["DateTime3"].Value;
                                        m_strExcelDumpDateTimeValue4 = node.ChildNodes[0].Attributes["DateTime4"].Value;
                                        m_strExcelDumpForexReportsValue = node.ChildNodes[0].Attributes["ForexReport"].Value;        
                                    }
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   TERMINAL_PREFERENCES_XML_NODE_EXCEL_DUMP ", exp.Message,1);
                                }
                                break;
                        }
                    }

                    // The tooltip fields are applied once, after every section has been read. A
                    // file without a General section still passes the empty string.
                    CUIFunctions.SetTooltipFieldsForMktWatch(strTooltipFieldsForMktWatch);

                    // Only the exact text "1" from the WorkSpace ShowDate attribute reaches this
                    // block. A failure inside it is logged under its own tag and the load
                    // continues.
                    if (strShowDate == "1")
                    {
                        try
                        {
                            // The label is never added to any control collection, so showing it
                            // does not place it on a form.
                            System.Windows.Forms.Label l_LabelDate = new System.Windows.Forms.Label();
                            // The text is the current UTC time in the default format of the
                            // current culture.
                            l_LabelDate.Text = DateTime.UtcNow.ToString();
                            l_LabelDate.Location = new System.Drawing.Point(10, 10);
                            l_LabelDate.Visible = true;
                            l_LabelDate.Show();
                        }
                        catch (Exception exp)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   LORVADEX_SHOW_DATE ", exp.Message,1);
                        }
                    }

                    // The ticker is opened only when a profile is saved and is not "NONE". A
                    // failure is logged and does not stop the load.
                    if ((strMarketWatch != "") && (strMarketWatch != "NONE"))
                    {
                        try
                        {
                            // The profile name is stored on the form before CreateTicker runs. The
                            // stop image on the ticker button is set even when CreateTicker
                            // reports -1, because that result is only logged.
                            m_strTickerProfile = strMarketWatch;
                            if (this.CreateTicker(strMarketWatch) == -1)
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()", " CreateTicker() Failed.",1);

                            m_BtnTickerOff.Image = Properties.Resources.stop;
                        }
                        catch (Exception exp)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   LORVADEX_NONE_VALUE ", exp.Message,1);
                        }
                    }

                    // Visibility comes from General/ShowTicker. It overrides any Visible value set
                    // while restoring the ToolBars section.
                    if (strShowTicker == "1")
                    {
                        m_ToolStripTickerTools.Visible = true;
                        m_MenuItemTicker.Checked = true;
                    }
                    else
                    {
                        m_ToolStripTickerTools.Visible = false;
                        m_MenuItemTicker.Checked = false;
                    }

                    if (strShowNewsTicker == "1")
                    {
                        // The news ticker is shown only when its menu item is enabled. When the
                        // item is disabled, its earlier visibility is kept.
                        if (m_ToolStripMenuItemNewsTicker.Enabled == true)
                        {
                            m_ToolStripNewsTickerTools.Visible = true;
                            m_ToolStripMenuItemNewsTicker.Checked = true;
                        }
                      
                    }
                    else
                    {
                        // Any value other than "1" hides the news ticker and unchecks its menu
                        // item, even when the menu item is disabled.
                        m_ToolStripNewsTickerTools.Visible = false;
                        m_ToolStripMenuItemNewsTicker.Checked = false;
                    }

                    try
                    {
                        // ArrangeToolBars must run after every dock mode and visibility has been
                        // set. If it fails, the error is logged and the load goes on.
                        ArrangeToolBars();
                    }
                    catch (Exception exp)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   ArrangeToolBars ", exp.Message,1);
                    }

                    // The handler is called with null arguments to apply the news ticker state
                    // chosen above. It relies on the handler not reading its parameters.
                    m_ToolStripMenuItemNewsTicker_Click(null, null);

                    // The built-in visual defaults are used only when no valid VisualSettings
                    // section was found.
                    if (!l_bVSNodeInPreference)
                    {
                        try
                        {

                            // These are the values used when the file has no VisualSettings
                            // section. They come from CUIConstants, except the two fonts built
                            // below.
                            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
                            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
                            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;

                            // The default button font is Tahoma 8.25, Regular. The label font
                            // below is Tahoma 12, Bold.
                            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma",
                                                                               Convert.ToSingle("8.25"),
                                                                               (System.Drawing.FontStyle)
                                                                               Convert.ToInt32("0"));

                            // The grid colour is assigned here, but
                            // m_stMarketWatchProperties.m_objGridColor is not updated in this
                            // block, unlike in the VisualSettings section.
                            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
                            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
                            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;

                            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

                            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma",
                                                                                  Convert.ToSingle("12"),
                                                                                  (System.Drawing.FontStyle)
                                                                                  Convert.ToInt32("1"));
                        }
                        catch (Exception exp)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()   l_bVSNodeInPreference ", exp.Message,1);
                        }
                    }

                    // The workspace opens last, so its windows are created with every preference
                    // above already applied. A failure here makes the whole method return -1.
                    if (LoadWorkSpaceHistory(strLastWorkSpaceFile, strWorkSheetFile) == -1)
                    {
                        // The workspace failure is logged with its own message before -1 is
                        // returned. All preferences applied above stay in effect.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()", " LoadWorkSpaceHistory() Failed.",1);
                        return -1;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception not handled inside a section arrives here. The message is logged
                // under the plain method tag and -1 is returned. Settings applied before the
                // failure are not rolled back.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferences()", exp.Message,1);
                return -1;
            }
            // A return of 0 covers a full load, a file with an empty root, and a load where some
            // sections failed but were only logged.
            return 0;
        }

        #endregion
}
}
