/*
 * Event handlers on the main terminal form that answer requests from the preferences dialog and
 * from market watch style child windows. The preferences dialog pulls toolbar dock states, the
 * toolbar order and the save-workspace flag through ref parameters, and applying its settings
 * reloads the Excel dump preferences before the visual settings. Child windows raise events that
 * open modal dialogs, which are filtered views, visual settings or column profiles. The sending
 * window is stored in a field such as m_objfrmMarketWatch, and later handlers like
 * FillSelectFields-based column lookups read that field, so the event that stores it must come
 * first. Drag-and-drop and forex data requests are checked and then passed to processing routines.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Xml;
using DalvaRix;
using SelveLor;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region "CFrmPreferences() Event Trap"

        /// <summary>
        /// Answers the preferences dialog's query for one toolbar's placement by writing "dock
        /// flag|X|Y" into f_strProperties. The flag is "0" when the strip is on the dock form or
        /// not docked, and "1" otherwise.
        /// </summary>
        private void m_objFrmPreferences_m_eventGetToolBarProperties(string f_strToolBarTiltle, ref string f_strProperties)
        {
            // Titles are matched exactly and are case-sensitive. For a title with no case,
            // f_strProperties is left as the caller passed it.
            switch (f_strToolBarTiltle)
            {
                case "ModuleList ToolBar":
                    // A strip on the dock form, or with no dock mode, reports its position inside
                    // the dock form (LocationOfDockForm) rather than its own Location.
                    if (m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM ||
                        m_ToolStripModuleListTools.DockMode == DockingMode.NONE)
                    {
                        // A string plus a char concatenates as text, so LocationOfDockForm (10,
                        // 20) gives "0|10|20".
                        f_strProperties = "0" + '|' + m_ToolStripModuleListTools.LocationOfDockForm.X.ToString() + '|' + m_ToolStripModuleListTools.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        // In any other dock mode the strip's own Location is reported. For
                        // example, Location (0, 49) yields "1|0|49".
                        f_strProperties = "1" + '|' + m_ToolStripModuleListTools.Location.X.ToString() + '|' + m_ToolStripModuleListTools.Location.Y.ToString();
                    }
                    break;

                // Each remaining case uses the same three-field encoding for its own strip. Any
                // reader that splits on '|' expects this layout, so a format change must be made
                // in all seven cases together.
                case "Quick Watch":
                    if (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM ||
                    m_ToolStripQuickWatch.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripQuickWatch.LocationOfDockForm.X.ToString() + '|' + m_ToolStripQuickWatch.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripQuickWatch.Location.X.ToString() + '|' + m_ToolStripQuickWatch.Location.Y.ToString();
                    }
                    break;

                case "TimeWatch ToolBar":
                    if (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM ||
                        m_ToolStripTimeWatch.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripTimeWatch.LocationOfDockForm.X.ToString() + '|' + m_ToolStripTimeWatch.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripTimeWatch.Location.X.ToString() + '|' + m_ToolStripTimeWatch.Location.Y.ToString();
                    }
                    break;

                case "Index Watch":
                    if (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM ||
                    m_ToolStripIndexWatch.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripIndexWatch.LocationOfDockForm.X.ToString() + '|' + m_ToolStripIndexWatch.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripIndexWatch.Location.X.ToString() + '|' + m_ToolStripIndexWatch.Location.Y.ToString();
                    }
                    break;

                case "Ticker":
                    if (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM ||
                       m_ToolStripTickerTools.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripTickerTools.LocationOfDockForm.X.ToString() + '|' + m_ToolStripTickerTools.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripTickerTools.Location.X.ToString() + '|' + m_ToolStripTickerTools.Location.Y.ToString();
                    }
                    break;

                case "NewsTicker":
                    if (m_ToolStripNewsTickerTools.DockMode == DockingMode.ONDOCKFORM ||
                     m_ToolStripNewsTickerTools.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripNewsTickerTools.LocationOfDockForm.X.ToString() + '|' + m_ToolStripNewsTickerTools.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripNewsTickerTools.Location.X.ToString() + '|' + m_ToolStripNewsTickerTools.Location.Y.ToString();
                    }
                    break;

                case "Chart ToolBar":
                    if (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM ||
                       m_ToolStripChartTools.DockMode == DockingMode.NONE)
                    {
                        f_strProperties = "0" + '|' + m_ToolStripChartTools.LocationOfDockForm.X.ToString() + '|' + m_ToolStripChartTools.LocationOfDockForm.Y.ToString();
                    }
                    else
                    {
                        f_strProperties = "1" + '|' + m_ToolStripChartTools.Location.X.ToString() + '|' + m_ToolStripChartTools.Location.Y.ToString();
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the caller's list with toolbar names placed by their 1-based sequence number,
        /// which is taken from the values of l_ToolBarHashTable.
        /// </summary>
        private void m_objFrmPreferences_m_eventGetToolBarSequence(ref ArrayList f_ArrayListToolBars)
        {
            Hashtable l_ToolBarHashTable = new Hashtable();

            // Three empty slots are added first, so the indexed assignment below has positions 0
            // to 2 to write into. A sequence value outside 1..3 would make the indexer throw
            // ArgumentOutOfRangeException.
            f_ArrayListToolBars.Add("");
            f_ArrayListToolBars.Add("");
            f_ArrayListToolBars.Add("");

            IDictionaryEnumerator l_enumerator = l_ToolBarHashTable.GetEnumerator();
            while (l_enumerator.MoveNext())
            {
                int l_nToolBarId = (int)l_enumerator.Value;
                // The value is a 1-based position and the key is the toolbar name. An entry
                // ("Ticker", 2) would write "Ticker" into index 1.
                f_ArrayListToolBars[l_nToolBarId - 1] = (string)l_enumerator.Key;
            }
        }

        /// <summary>
        /// Stores the dialog's "save last workspace" choice in m_bSaveWorkSpace, where other code
        /// of this form can read it.
        /// </summary>
        private void m_objFrmPreferences_m_eventLastWorkSpaceSave(bool f_bStatus)
        {
            m_bSaveWorkSpace = f_bStatus;
        }

        #endregion "CFrmPreferences() Event Trap"

        #region "Preference Setting Changed "

        /// <summary>
        /// Runs after the preferences dialog applies its settings. The Excel dump preferences are
        /// reloaded first, then the visual settings are reapplied from the same dialog instance.
        /// </summary>
        private void m_objFrmPreferences_m_eventPreferencesSettingProcess()
        {
            LoadExcelDumpPreferences();
            LoadVisualSettingsOnPreferencesChanged(m_objFrmPreferences);
        }

        #endregion "Preference Setting Changed "

        #region "Filtered MarketWatch (Bulk Deal & Smart Profile )"

        /// <summary>
        /// Opens the filtered market watch dialog for the sending window. The view type decides
        /// which sender type is expected, which form owns the dialog, and which lookup events are
        /// wired.
        /// </summary>
        private void l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess(object sender, string f_strProfileName,
                                                                  string f_strViewType, EventArgs e)
        {
            // View types are compared as exact strings. Any value that matches none of the four
            // names falls through to the final branch, which casts the sender to CfrmMarketWatch.
            if (f_strViewType == "Bulk Deal")
            {
                CFrmOnlineBulkDeal l_objBulkDeal = (CFrmOnlineBulkDeal)sender;
                // The counter and the stored sender record which kind of window opened the dialog,
                // so other handlers can reach that window through the field.
                m_nBulkDeal = 1;
                m_objFrmOnlineBulkDeal = (CFrmOnlineBulkDeal)sender;

                // An existing m_objFrmFilteredMarketWatch is reused as is. The view type passed
                // here only takes effect when a new instance is created.
                if (m_objFrmFilteredMarketWatch == null)
                {
                    m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, f_strViewType);
                }

                // Making the dialog an owned form keeps it in front of the bulk deal window and
                // ties its minimize and close to that owner.
                m_objFrmOnlineBulkDeal.AddOwnedForm(m_objFrmFilteredMarketWatch);
                // Plain "Bulk Deal" wires only the profile process, modify-profile and close
                // handlers, with no index-name lookups.
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.FormClosed += m_objFrmFilteredMarketWatch_FormClosed;
            }
            else if (f_strViewType == "Predefined Bulk Deal")
            {
                // The predefined bulk deal view also needs index-name lists, so it wires the
                // GarnoTec, NSE and MCXSE name lookups on top of the common handlers.
                CFrmOnlineBulkDeal l_objBulkDeal = (CFrmOnlineBulkDeal)sender;
                m_nBulkDeal = 1;
                m_objFrmOnlineBulkDeal = (CFrmOnlineBulkDeal)sender;

                if (m_objFrmFilteredMarketWatch == null)
                {
                    m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, f_strViewType);
                }

                m_objFrmOnlineBulkDeal.AddOwnedForm(m_objFrmFilteredMarketWatch);
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetMCXSEIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                m_objFrmFilteredMarketWatch.FormClosed += m_objFrmFilteredMarketWatch_FormClosed;
            }
            else if (f_strViewType == "Market Eye")
            {
                // The sender must be a CFrmProfileBasedMarketEye here. Any other type makes the
                // cast throw InvalidCastException before any state is changed.
                CFrmProfileBasedMarketEye l_objProfileBasedMarketEye = (CFrmProfileBasedMarketEye)sender;
                m_nMarketEye = 1;
                m_objFrmProfileBasedMarketEye = (CFrmProfileBasedMarketEye)sender;

                if (m_objFrmFilteredMarketWatch == null)
                {
                    m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, f_strViewType);
                }

                m_objFrmProfileBasedMarketEye.AddOwnedForm(m_objFrmFilteredMarketWatch);
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.FormClosed += m_objFrmFilteredMarketWatch_FormClosed;
            }
            else if (f_strViewType == "Predefined Market Eye")
            {
                // The predefined market eye adds MCX and NCDEX index-name lookups beyond those of
                // the predefined bulk deal, though not the DEBENTURE lookup.
                CFrmProfileBasedMarketEye l_objProfileBasedMarketEye = (CFrmProfileBasedMarketEye)sender;
                m_nMarketEye = 1;
                m_objFrmProfileBasedMarketEye = (CFrmProfileBasedMarketEye)sender;

                if (m_objFrmFilteredMarketWatch == null)
                {
                    m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, f_strViewType);
                }

                m_objFrmProfileBasedMarketEye.AddOwnedForm(m_objFrmFilteredMarketWatch);
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetMCXSEIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetMCXIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetNCDEXIndexNames += new CFrmFilteredMarketWatch.m_objGetNCDEXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNCDEXIndexNames);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.FormClosed += m_objFrmFilteredMarketWatch_FormClosed;
            }
            else
            {
                // This branch serves ordinary market watch windows and is the only one that wires
                // the DEBENTURE index-name lookup.
                CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)sender;
                m_nMarketWatch = 1;
                m_objfrmMarketWatch = (CfrmMarketWatch)sender;

                if (m_objFrmFilteredMarketWatch == null)
                {
                    m_objFrmFilteredMarketWatch = new CFrmFilteredMarketWatch(m_stInfoFeedUserLogOnResponse, f_strViewType);
                }

                m_objfrmMarketWatch.AddOwnedForm(m_objFrmFilteredMarketWatch);
                m_objFrmFilteredMarketWatch.m_eventFilteredProfileProcess += new CFrmFilteredMarketWatch.m_objFilteredProfileProcess(l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess);
                m_objFrmFilteredMarketWatch.m_eventModifyProfile += new CFrmFilteredMarketWatch.m_objModifyProfile(m_objFrmFilteredMarketWatch_m_eventModifyProfile);
                m_objFrmFilteredMarketWatch.m_eventGetGarnoTecNames += new CFrmFilteredMarketWatch.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                m_objFrmFilteredMarketWatch.m_eventGetNSEIndexNames += new CFrmFilteredMarketWatch.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetDEBENTUREIndexNames += new CFrmFilteredMarketWatch.m_objGetDEBENTUREIndexNames(m_objFrmFilteredMarketWatch_m_eventGetDEBENTUREIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetMCXSEIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetMCXIndexNames += new CFrmFilteredMarketWatch.m_objGetMCXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXIndexNames);
                m_objFrmFilteredMarketWatch.m_eventGetNCDEXIndexNames += new CFrmFilteredMarketWatch.m_objGetNCDEXIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNCDEXIndexNames);
                m_objFrmFilteredMarketWatch.FormClosed += m_objFrmFilteredMarketWatch_FormClosed;
            }

            // ShowDialog is modal, so this handler does not return until the filtered dialog is
            // closed. TopMost keeps the dialog above other top-level windows while it is open.
            m_objFrmFilteredMarketWatch.TopMost = true;
            m_objFrmFilteredMarketWatch.ShowDialog();
        }

        #endregion

        #region "Excel Functionality"

        /// <summary>
        /// Event Trap for MarketWatch DataNeeded Event
        /// </summary>
        private void l_objfrmMarketWatch_DataNeededEvent(string f_strKey, int f_nMsgType, object f_objMarketWatch)
        {
            // Order of parameters <TrdInfo>|<Exchg>|Value

            if (f_objMarketWatch == null)
            {
                // A null window gives nothing to fill, so the request is dropped without logging.
                return;
            }

            if (m_nAppInitialised == 0)
            {
                // Requests that arrive before m_nAppInitialised becomes non-zero are ignored,
                // because the data they need may not exist yet.
                return;
            }

            // The key must have at least two '|' fields with integers in both. "1|2|ABC" gives
            // trade info 1 and exchange 2. A non-numeric field throws FormatException, and a key
            // with fewer than two fields throws IndexOutOfRangeException; neither is caught here.
            string[] l_strArr = f_strKey.Split('|');

            int l_nTrdInfo = Convert.ToInt32(l_strArr[0]);

            // The full key and message type are passed on along with the parsed numbers. A return
            // of -1 marks failure, which is only logged and not reported back to the window.
            if (-1 == ProcessDragAndDropData(l_nTrdInfo, Convert.ToInt32(l_strArr[1]), f_strKey, f_nMsgType, (CfrmMarketWatch)f_objMarketWatch))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                "l_objfrmMarketWatch_DataNeededEvent()",
                 "ProcessDragAndDropData() Failed.",
                 1);
            }
        }

        /// <summary>
        /// Forex quote counterpart of the drag-and-drop handler. It applies the same null and
        /// initialisation guards and passes the whole key collection to ProcessFOEXQuoteData, which
        /// signals failure by returning -1.
        /// </summary>
        private void l_objFrmForexQuote_DataNeededEvent(ArrayList f_strArrayKeyCollection, int f_nMsgType, object f_objForexQuote)
        {
            if (f_objForexQuote == null)
            {
                return;
            }

            if (m_nAppInitialised == 0)
            {
                return;
            }

            if (-1 == ProcessFOEXQuoteData(f_strArrayKeyCollection, f_nMsgType, (FrmForexQuote)f_objForexQuote))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
               "l_objfrmMarketWatch_DataNeededEvent()",
                "ProcessDragAndDropData() Failed.",
                1);
            }
        }

        /// <summary>
        /// Gives a child window the logged-on user id through its ref parameter.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventGetUserId(ref string f_strUserId)
        {
            f_strUserId = m_strUserId;
        }

        private void f_objfrmArbitrageWatch_m_eventCallArbitrageVisualSettingsProcess(CfrmArbitrageWatch f_objFrmArbitrageWatch)
        {
            // A fresh settings dialog is built on each request for the given arbitrage window, and
            // it replaces any instance held in the field.
            m_objFrmVisualSettingsArbitrageWatch = new CFrmVisualSettingsArbitrageWatch(f_objFrmArbitrageWatch);

            // The arbitrage window is stored so that
            // m_objFrmVisualSettings_m_eventVisualSettingsArbitrageProcess can apply the chosen
            // settings to it.
            m_objfrmArbitrageWatch = f_objFrmArbitrageWatch;

            m_objFrmVisualSettingsArbitrageWatch.m_eventVisualSettingsProcessArbtrageWatch += new CFrmVisualSettingsArbitrageWatch.m_objFrmVisualSettingsProcessArbtrageWatch(m_objFrmVisualSettings_m_eventVisualSettingsArbitrageProcess);

            m_objFrmVisualSettingsArbitrageWatch.FormClosed += new FormClosedEventHandler(m_objFrmVisualSettings_FormClosed);
            m_objFrmVisualSettingsArbitrageWatch.TopMost = true;
            // The modal dialog blocks until closed. The shared FormClosed handler is the same one
            // used by the market watch settings dialog.
            m_objFrmVisualSettingsArbitrageWatch.ShowDialog();

        }

        private void f_objfrmMarketWatch_m_eventMarketWatchVisualSettingsProcess(CfrmMarketWatch f_objFrmMarketWatch)
        {
            // Same pattern as the arbitrage case. A new dialog is bound to the requesting market
            // watch, and that window is stored for the settings-process handler.
            m_objFrmVisualSettings = new CFrmVisualSettings(f_objFrmMarketWatch);
            m_objfrmMarketWatch = f_objFrmMarketWatch;

            m_objFrmVisualSettings.m_eventVisualSettingsProcess += new CFrmVisualSettings.m_objFrmVisualSettingsProcess(m_objFrmVisualSettings_m_eventVisualSettingsProcess);
            m_objFrmVisualSettings.FormClosed += new FormClosedEventHandler(m_objFrmVisualSettings_FormClosed);
            m_objFrmVisualSettings.TopMost = true;
            m_objFrmVisualSettings.ShowDialog();
        }

        /// <summary>
        ///  Call from CFrmMarketWatch toolbar ColumnProfile.
        /// </summary>
        private void l_objfrmMarketWatch_m_eventColumnProfileProcess(object f_objMarketWatch, string f_strProfileName, EventArgs e)
        {
            // The sender becomes the current market watch. This cast and store happen even when no
            // dialog is opened, and m_objFrmColumnProfile_m_eventGetColumnInfo later reads this
            // field.
            m_objfrmMarketWatch = (CfrmMarketWatch)f_objMarketWatch;

            // Only one column profile dialog is opened at a time. While a previous instance is
            // still referenced, a call opens nothing else.
            if (m_objFrmColumnProfile == null)
            {
                m_objFrmColumnProfile = new CFrmColumnProfile(m_stInfoFeedUserLogOnResponse);
                // Portfolio and profile names are copied before ShowDialog so the dialog opens on
                // the window's current settings.
                m_objFrmColumnProfile.PortfolioName = m_objfrmMarketWatch.PortfolioName;
                m_objFrmColumnProfile.ProfileName = m_objfrmMarketWatch.ColumnProfile;

                m_objFrmColumnProfile.m_eventColumnProfileProcess += new CFrmColumnProfile.m_objColumnProfileProcess(m_objFrmColumnProfile_m_eventColumnProfileProcess);
                m_objFrmColumnProfile.FormClosed += new FormClosedEventHandler(m_objFrmColumnProfile_FormClosed);
                // Z-order related events are forwarded to the main form's MDI child tracking so
                // the modal dialog is ordered with the other windows.
                m_objFrmColumnProfile.OnUIPictureChangeEvent += AddOrUpdateMdiChildrenZOrderHash;
                m_objFrmColumnProfile.MDIChildrenZOrderChangeEvent += GeneralWindow_MDIChildrenZOrderChangeEvent;
                m_objFrmColumnProfile.m_eventGetColumnInfo += new CFrmColumnProfile.m_objGetColumnInfo(m_objFrmColumnProfile_m_eventGetColumnInfo);
                m_objFrmColumnProfile.m_eventConfigureColumn += new CFrmColumnProfile.m_objConfigureColumn(m_objFrmColumnProfile_m_eventConfigureColumn);
                m_objFrmColumnProfile.Focus();
                m_objFrmColumnProfile.TopMost = true;
                m_objFrmColumnProfile.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves the column layout for an Excel export. If the user's Preferences.dat names a
        /// default Excel profile, the columns come from that profile. Otherwise they come from the
        /// current market watch's selected fields.
        /// </summary>
        private void f_objfrmMarketWatch_m_EventReadExcelProfile(ref CColumnInfo f_objColumnInfo)
        {
            XmlDocument l_objXmlDocument = new XmlDocument();
            // With no resolver, the XML parser does not fetch external resources such as DTDs
            // while reading the preferences file.
            l_objXmlDocument.XmlResolver = null;
            string l_strSelectedExcelProfile = "";
            string l_strDefaultExcelProfile = "";
            // Both paths sit under a per-user folder named by m_strUserId beneath the application
            // startup path.
            string l_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Preferences.dat";
            string l_strExcelProfileDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "COLUMNPROFILE";
             
            if (File.Exists(l_strPreferencesFilePath))
            {
                try
                {
                    l_objXmlDocument.LoadXml(File.ReadAllText(l_strPreferencesFilePath));
                    XmlElement l_objXmlElement = l_objXmlDocument.DocumentElement;

                    // Only direct children of the root are scanned, and among them only elements
                    // named "ColumnProfile" matter.
                    if (l_objXmlElement.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode l_objXmlNode in l_objXmlElement.ChildNodes)
                        {
                            switch (l_objXmlNode.Name)
                            {
                                case "ColumnProfile":

                                    // Only the first child of ColumnProfile is examined. It must
                                    // be a "Setting" element carrying a DefaultExcelProfile
                                    // attribute, otherwise the default stays empty.
                                    if (l_objXmlNode.HasChildNodes && l_objXmlNode.ChildNodes[0].Name == "Setting" && l_objXmlNode.ChildNodes[0].Attributes["DefaultExcelProfile"] != null)
                                    {
                                        l_strDefaultExcelProfile = l_objXmlNode.ChildNodes[0].Attributes["DefaultExcelProfile"].Value;
                                    }

                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_EventReadExcelProfile()", ex.Message, 1);
                    // A preferences file that fails to load or parse is logged and deleted, so the
                    // method continues with an empty default and later reads start without it.
                    File.Delete(l_strPreferencesFilePath);
                }
            }

            // A real default is used only when it is neither empty nor "NONE". For example,
            // DefaultExcelProfile="Trades" selects "Trades", while "NONE" or a missing file falls
            // back to the window's fields.
            if (l_strDefaultExcelProfile != "" && l_strDefaultExcelProfile != "NONE" && l_strSelectedExcelProfile == "")
            {
                l_strSelectedExcelProfile = l_strDefaultExcelProfile;
            }
            else
            {
                // The fallback reads from m_objfrmMarketWatch, so that field must already hold the
                // requesting window.
                f_objColumnInfo = m_objfrmMarketWatch.FillSelectFields();
                return;
            }

            {
                // The selected profile name is passed both to the reader's constructor and to
                // GetColumnInfo, which fills f_objColumnInfo through its ref parameter.
                CColumnProfileReader l_objXmlReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_strSelectedExcelProfile);
                l_objXmlReader.GetColumnInfo(l_strSelectedExcelProfile, ref f_objColumnInfo);
            }
        }

        /// <summary>
        /// Serves the column profile dialog with the fields selected in the market watch stored by
        /// the last column profile request, and not necessarily the window that is active now.
        /// </summary>
        private void m_objFrmColumnProfile_m_eventGetColumnInfo(ref CColumnInfo f_objColumnInfo)
        {
            f_objColumnInfo = m_objfrmMarketWatch.FillSelectFields();
        }

        #endregion "Excel Functionality"
    }
}
