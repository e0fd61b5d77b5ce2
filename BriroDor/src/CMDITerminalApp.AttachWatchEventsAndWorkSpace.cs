/*
 * Part of the main MDI form. It wires the events of arbitrage watch, market watch and market depth
 * child windows to the parent's shared handlers. It reads the per-user preferences file to set the
 * ticker's symbol cap, and it switches the Window menu and the column profile menu on or off. It
 * also runs company and corporate symbol searches, which fill a linked list from
 * m_objGlobalDataInfo and show it. Fields shared across these methods include m_nAppInitialised,
 * which gates the searches and the column profile menu, m_objMasterDelegateToPumpData, which
 * gathers the market depth windows, and m_bClosingWorkSpace, which gates workspace cleanup.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Configuration.Install;
using System.Resources;
using System.Xml;

using TickerPlant_Common;
using TickerPlant_NSECOM;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region WINDOW_MANAGEMENT

        /// <summary>
        /// Loads &lt;startup path&gt;\&lt;user id&gt;\Preferences.dat as XML and sets
        /// CUIFunctions.MaxSymbolAllowedInTicker from the ShowMaxSymbolInTicker attribute of the
        /// first child of a General element. It returns 0 on every path (missing file, success or
        /// exception), so callers see the outcome only through that static property. The property
        /// is left unchanged when the file is missing, the root has no children, or no General
        /// element has a Setting element as its first child.
        /// </summary>
        private short LoadPreferenceFileForMaxTickerCount()
        {
            // Cap applied when the Setting element lacks ShowMaxSymbolInTicker or the attribute
            // holds anything other than "1".
            const short l_NMAXTICKERDATA = 10;
            // Cap applied only when ShowMaxSymbolInTicker is exactly the text "1".
            const short l_SMAXTICKERDATA = 20;

            try
            {
                // The path includes m_strUserId, so each user reads a separate preferences file
                // under the startup folder.
                string l_FilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Preferences.dat";
                //  For General tab
                XmlDocument l_XmlOutputForGeneralField = new XmlDocument();
                // With no resolver, DTDs or external entities named in the file are not fetched
                // while the text is parsed.
                l_XmlOutputForGeneralField.XmlResolver = null;
                XmlElement l_XmlOutputRootGeneralField = null;

                // XML LOAD for General tab
                if (File.Exists(l_FilePath) == false)
                {
                    // A missing file is not an error: nothing is logged and the current cap is
                    // kept.
                    return 0;
                }
                // The whole file is read as text and then parsed. Unreadable or malformed content
                // throws, and the outer catch logs it and returns 0.
                l_XmlOutputForGeneralField.LoadXml(File.ReadAllText(l_FilePath));
                l_XmlOutputRootGeneralField = l_XmlOutputForGeneralField.DocumentElement;
                // A root element with no children leaves the cap unchanged.
                if (l_XmlOutputRootGeneralField.ChildNodes.Count > 0)
                {
                    // Every top-level child is visited in document order. If several General
                    // elements exist, each later one overwrites the cap set by an earlier one.
                    foreach (XmlNode l_XmlInputNode in l_XmlOutputRootGeneralField.ChildNodes)
                    {
                        string l_strInputNodeValue = l_XmlInputNode.Name;
                        // Only the element name is matched. Any other name falls through the
                        // switch with no effect.
                        switch (l_strInputNodeValue)
                        {
                            case "General":
                                {
                                    // This inner try lets a failure inside one General element be
                                    // logged while the loop goes on to the remaining siblings.
                                    try
                                    {
                                        if (l_XmlInputNode.HasChildNodes == true)
                                        {
                                            // Only the first child is inspected. A Setting element
                                            // that comes after some other child element is
                                            // ignored.
                                            if (l_XmlInputNode.ChildNodes[0].Name == "Setting")
                                            {
                                                // GetNamedItem returns null when the attribute is
                                                // absent, so this test keeps the indexer below from
                                                // being read on a missing attribute.
                                                if (l_XmlInputNode.ChildNodes[0].Attributes.GetNamedItem("ShowMaxSymbolInTicker") != null)
                                                {
                                                    short l_shMaxTicker = 1;
                                                    // The comparison is by text: the short 1 becomes
                                                    // "1". So ShowMaxSymbolInTicker="1" gives 20, while
                                                    // "01", " 1", "true" or "2" all give 10.
                                                    if (l_shMaxTicker.ToString() == l_XmlInputNode.ChildNodes[0].Attributes["ShowMaxSymbolInTicker"].Value)
                                                    {
                                                        CUIFunctions.MaxSymbolAllowedInTicker = l_SMAXTICKERDATA;
                                                    }
                                                    else
                                                    {
                                                        CUIFunctions.MaxSymbolAllowedInTicker = l_NMAXTICKERDATA;
                                                    }
                                                }
                                                else
                                                {
                                                    CUIFunctions.MaxSymbolAllowedInTicker = l_NMAXTICKERDATA;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        // Logged with severity 1. Control then reaches the break
                                        // and the foreach moves on.
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferenceFileForMaxTickerCount()   TERMINAL_PREFERENCES_XML_NODE_GENERAL ", exp.Message, 1);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Catches read and parse failures of the file as a whole. The cap keeps whatever
                // value it had before this call.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPreferenceFileForMaxTickerCount()   TERMINAL_PREFERENCES_XML_NODE_GENERAL ", exp.Message, 1);
            }
            return 0;
        }
        #region ARBITRAGEWATCH
        /// <summary>
        /// Subscribes the MDI form's handlers to every event an arbitrage watch window raises.
        /// Window sizing, z-order, floating, workspace saving, broadcast deletion, symbol and
        /// expiry lookups, charting, linking and row double-clicks are all then served by the
        /// parent. It must be called once per window instance, because += adds a handler again on a
        /// repeat call and it would then run twice per event.
        /// </summary>
        private void AttachArbitrageWatchEvents(CfrmArbitrageWatch f_objfrmArbitrageWatch)
        {

            f_objfrmArbitrageWatch.m_eventArbitrageWatchConfiguration += new CfrmArbitrageWatch.m_objArbitrageWatchConfiguration(f_objfrmArbitrageWatch_m_eventArbitrageWatchConfiguration);
            // Maximize, z-order and picture-change events go to the same handlers the market watch
            // and market depth windows use, so every child is tracked in one place.
            f_objfrmArbitrageWatch.MaximizeWindowEvent += new CfrmArbitrageWatch.MaximizeWindow(ControlWindowSize);
            f_objfrmArbitrageWatch.MDIChildrenZOrderChangeEvent += new CfrmArbitrageWatch.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            f_objfrmArbitrageWatch.OnUIPictureChangeEvent += new CfrmArbitrageWatch.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);

            // The float and unfloat events share handlers with the other window types.
            f_objfrmArbitrageWatch.m_eventFloatWindow += new CfrmArbitrageWatch.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            f_objfrmArbitrageWatch.m_eventUnFloatWindow += new CfrmArbitrageWatch.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);

            // Workspace events reach ProcessMenuItemSaveWorkSpace, which acts only while
            // m_bClosingWorkSpace is set.
            f_objfrmArbitrageWatch.m_eventProcessMenuItemSaveWorkSpace += new CfrmArbitrageWatch.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            //Added for deletion of record fwd on info feed server 
            f_objfrmArbitrageWatch.BcastDeleteRequestevent += new CfrmArbitrageWatch.BcastDeleteRequest(GeneralWindow_BcastDeleteRequestevent);
            // The user id and profile requests are answered by the parent, so the child does not
            // hold these values itself.
            f_objfrmArbitrageWatch.m_eventGetUserId += new CfrmArbitrageWatch.m_objGetUserId(f_objfrmArbitrageWatch_m_eventGetUserId);
            f_objfrmArbitrageWatch.m_eventApplyProfile += new CfrmArbitrageWatch.m_objApplyProfile(f_objfrmArbitrageWatch_m_eventApplyProfile);
            //MCX
            f_objfrmArbitrageWatch.m_eventGetSymbol += new CfrmArbitrageWatch.m_objGetMCXSymbol(f_objfrmArbitrageWatch_m_eventGetSymbol);
            // These lookups feed the window's symbol, underlying identifier and expiry data from
            // the parent. The pair that follows does the same for the NCX-typed delegates.
            f_objfrmArbitrageWatch.m_eventGetIdentifierOfTheUnderlying += new CfrmArbitrageWatch.m_objGetMCXIdentifierOfTheUnderlying(f_objfrmArbitrageWatch_m_eventGetIdentifierOfTheUnderlying);
            f_objfrmArbitrageWatch.m_eventGetExpiryDate += new CfrmArbitrageWatch.m_objGetMCXSEExpiryDate(f_objfrmArbitrageWatch_m_eventGetExpiryDate);
            //NCX
            f_objfrmArbitrageWatch.m_eventGetNCXSymbol += new CfrmArbitrageWatch.m_objGetNCXSymbol(f_objfrmArbitrageWatch_m_eventSymbol);
            f_objfrmArbitrageWatch.m_eventGetNCXExpiryDate += new CfrmArbitrageWatch.m_objGetNCXExpiryDate(f_objfrmArbitrageWatch_m_eventGetNCXExpiryDate);

            // Custom chart and visual settings requests open their dialogs from the parent form.
            f_objfrmArbitrageWatch.m_eventCallArbitrageCustomChart += new CfrmArbitrageWatch.m_objCallArbitrageCustomChart(f_objfrmArbitrageWatch_m_eventCallArbitrageCustomChart);
            // The link and unlink handlers are shared by all three window types attached in this
            // file.
            f_objfrmArbitrageWatch.m_eventLinked += new CfrmArbitrageWatch.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            f_objfrmArbitrageWatch.m_eventUnlinked += new CfrmArbitrageWatch.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            f_objfrmArbitrageWatch.m_eventArbitrageWatchVisualSettingsProcess += new CfrmArbitrageWatch.m_objArbitrageWatchVisualSettingsProcess(f_objfrmArbitrageWatch_m_eventCallArbitrageVisualSettingsProcess);

            // Row double-clicks are routed to a handler of this form.
            f_objfrmArbitrageWatch.m_eventArbitrageRowDoubleClick += new CfrmArbitrageWatch.m_DelArbitrageRowDoubleClick(f_objfrmArbitrageWatch_m_eventRowDoubleClick);


        }
        #endregion ARBITRAGEWATCH

        #region MARKETWATCH
        /// <summary>
        /// Subscribes the MDI form's handlers to the events of a market watch window. This is the
        /// widest set in this file: data requests, profiles, depth, quotes, charts, alerts, news,
        /// clipboard, Excel, bonds, options, spreads and linking. It follows the same
        /// once-per-instance rule as the arbitrage watch attach, since += on a repeat call doubles
        /// each handler.
        /// </summary>
        private void AttachMarketWatchEvents(CfrmMarketWatch f_objfrmMarketWatch)
        {
            // DataNeededEvent is how the window asks the parent for the data it displays.
            f_objfrmMarketWatch.DataNeededEvent += new CfrmMarketWatch.DataNeeded(l_objfrmMarketWatch_DataNeededEvent);
            f_objfrmMarketWatch.m_eventFilteredScripPortfolioProcess += new CfrmMarketWatch.m_objFilteredScripPortfolioProcess(l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);            
            f_objfrmMarketWatch.m_eventColumnProfileProcess += new CfrmMarketWatch.m_objColumnProfileProcess(l_objfrmMarketWatch_m_eventColumnProfileProcess);
            f_objfrmMarketWatch.m_eventMarketWatchSelectFieldsProcess += new CfrmMarketWatch.m_objMarketWatchSelectFieldsProcess(l_objfrmMarketWatch_m_eventMarketWatchSelectFieldsProcess);
            f_objfrmMarketWatch.m_eventCallMarketDepth += new CfrmMarketWatch.m_objCallMarketDepth(l_objfrmMarketWatch_m_eventCallMarketDepth);
            f_objfrmMarketWatch.m_eventBondCalcView += new CfrmMarketWatch.m_objCallBondCalcView(l_objfrmMarketWatch_m_eventBondCalcView);
            // Broadcast deletion requests for symbols and indices each go to their own general
            // handler, shared with the other window types.
            f_objfrmMarketWatch.BcastDeleteRequestevent += new CfrmMarketWatch.BcastDeleteRequest(GeneralWindow_BcastDeleteRequestevent);
            f_objfrmMarketWatch.m_eventCallGetQuoteFromMDI += new CfrmMarketWatch.m_objCallGetQuoteFromMDI(f_objfrmMarketWatch_m_eventCallGetQuote);
            f_objfrmMarketWatch.m_eventProcessMenutItemWindow += new CfrmMarketWatch.m_objProcessMenuItemWindow(l_objfrmMarketWatch_m_eventProcessMenutItemWindow);
            f_objfrmMarketWatch.m_eventGetTimeStamp += new CfrmMarketWatch.m_objGetTimeStamp(f_objfrmMarketWatch_m_eventGetTimeStamp);
            f_objfrmMarketWatch.m_eventProcessMenuItemSaveWorkSpace += new CfrmMarketWatch.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            // Uses the standard WinForms FormClosed event rather than a custom delegate, so this
            // handler runs after the window has closed.
            f_objfrmMarketWatch.FormClosed += new FormClosedEventHandler(l_objfrmMarketWatch_FormClosed);
            f_objfrmMarketWatch.m_eventGetUserId += new CfrmMarketWatch.m_objGetUserId(f_objfrmMarketWatch_m_eventGetUserId);
            f_objfrmMarketWatch.m_eventMarketWatchVisualSettingsProcess += new CfrmMarketWatch.m_objMarketWatchVisualSettingsProcess(f_objfrmMarketWatch_m_eventMarketWatchVisualSettingsProcess);
            // Paste and Copy share the SendPasteInfoToParent delegate type but are bound to
            // different handlers.
            f_objfrmMarketWatch.PasteEvent += new CfrmMarketWatch.SendPasteInfoToParent(f_objfrmMarketWatch_PasteEvent);
            f_objfrmMarketWatch.CopyEvent += new CfrmMarketWatch.SendPasteInfoToParent(f_objfrmMarketWatch_CopyEvent);
            f_objfrmMarketWatch.MDIChildrenZOrderChangeEvent += new CfrmMarketWatch.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            f_objfrmMarketWatch.OnUIPictureChangeEvent += new CfrmMarketWatch.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            f_objfrmMarketWatch.MaximizeWindowEvent += new CfrmMarketWatch.MaximizeWindow(ControlWindowSize);
            // Changes to visual settings are reported back so the parent can react to them.
            f_objfrmMarketWatch.VisualSettingsChangedEvent += new CfrmMarketWatch.VisualSettingsChanged(f_objfrmMarketWatch_VisualSettingsChangedEvent);
            f_objfrmMarketWatch.m_eventCallTimeSales += new CfrmMarketWatch.m_objCallTimeSales(f_objfrmMarketWatch_m_eventCallTimeSales);
            f_objfrmMarketWatch.m_eventProcessAlerts += new CfrmMarketWatch.m_objProcessAlerts(f_objfrmMarketWatch_m_eventProcessAlerts);
            f_objfrmMarketWatch.m_eventCallSelectChart += new CfrmMarketWatch.m_objCallSelectChart(f_objfrmMarketWatch_m_eventCallSelectChart);
            f_objfrmMarketWatch.IndicesBcastDeleteRequestevent += new CfrmMarketWatch.IndicesBcastDeleteRequest(GeneralWindow_IndicesBcastDeleteRequestevent);
            f_objfrmMarketWatch.m_eventApplyProfile += new CfrmMarketWatch.m_objApplyProfile(f_objfrmMarketWatch_m_eventApplyProfile);
            f_objfrmMarketWatch.m_eventFloatWindow += new CfrmMarketWatch.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            f_objfrmMarketWatch.m_eventUnFloatWindow += new CfrmMarketWatch.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            f_objfrmMarketWatch.m_objEventCompanyProfileProcessFromMarketWatch += new CfrmMarketWatch.m_objDelegateCompanyProfileProcessFromMarketWatch(f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch);
            // News requests from the grid go to the same detail handler used by the filtered news
            // window.
            f_objfrmMarketWatch.m_objEventGetNewsFromMarketWatch += new CfrmMarketWatch.m_objDelegateGetNewsFromMarketWatch(m_objEventGetNewsFromMarketWatch);
            // CopyObject and CutObject are also bound for market depth windows, so clipboard
            // actions across these windows share one path.
            f_objfrmMarketWatch.m_eventCopyObject += new CfrmMarketWatch.m_objCopyObject(CopyObject);
            f_objfrmMarketWatch.m_eventCutObject += new CfrmMarketWatch.m_objCutObject(CutObject);
            /*for tp news start*/
            f_objfrmMarketWatch.m_eventNewsDetailFromMarketWatch += new CfrmMarketWatch.m_objNewsDetailFromMarketWatch(f_objFrmFilteredNewsBuzz_m_eventNewsDetail);
            // TP and DJ news deletion requests are forwarded to their own senders.
            f_objfrmMarketWatch.m_eventSendTPNewsDelBCastRequestEvnt += new CfrmMarketWatch.SendTPNewsDelBCastRequest(SendTPNewsDelRequestToInfofeedServer);
            /*for tp news End*/
            f_objfrmMarketWatch.m_eventAddFAOScrip += new CfrmMarketWatch.m_objAddFAOScrip(f_objfrmMarketWatch_m_eventAddFAOScrip);
            // Excel key requests are passed to the parent's handler.
            f_objfrmMarketWatch.SendKeyToExcel += new CfrmMarketWatch.SendExcelKeyToExcelServer(f_objfrmMarketWatch_SendKeyToExcel);
            f_objfrmMarketWatch.m_eventAddOptionsScrip += new CfrmMarketWatch.m_objAddOptionsScrip(f_objfrmMarketWatch_m_eventAddOptionsScrip);

            f_objfrmMarketWatch.SendDJNewsDelBCastRequestEvnt += new CfrmMarketWatch.SendDJNewsDelBCastRequest(SendDJNewsDelRequestToInfofeedServer);
            f_objfrmMarketWatch.m_eventBond += new CfrmMarketWatch.m_objBond(f_objfrmMarketWatch_m_eventBond);
            f_objfrmMarketWatch.m_eventRowDoubleClick += new CfrmMarketWatch.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
            f_objfrmMarketWatch.m_eventLinked += new CfrmMarketWatch.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            f_objfrmMarketWatch.m_eventUnlinked += new CfrmMarketWatch.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            f_objfrmMarketWatch.m_eventGetMoneyMarketInstrumentName += new CfrmMarketWatch.m_objMoneyMarketInstrumentName(f_objfrmMarketWatch_m_eventGetMoneyMarketInstrumentName);
            f_objfrmMarketWatch.m_eventPivotPointCalculator += new CfrmMarketWatch.m_objPivotPointCalculator(f_objfrmMarketWatch_m_eventPivotPointCalculator);
            f_objfrmMarketWatch.m_eventProcessPortfolioWithoutBCast += new CfrmMarketWatch.m_objProcessPortfolioWithoutBCast(f_objfrmMarketWatch_m_eventProcessPortfolioWithoutBCast);
            f_objfrmMarketWatch.m_EventReadExcelProfile += new CfrmMarketWatch.m_DelReadExcelProfile(f_objfrmMarketWatch_m_EventReadExcelProfile);
            f_objfrmMarketWatch.m_eventAddPriceAndYield += new CfrmMarketWatch.m_objAddPriceAndYield(f_objfrmMarketWatch_m_eventAddPriceAndYield);
            f_objfrmMarketWatch.m_eventAddPredefinedMktWatch += new CfrmMarketWatch.AddPredefinedMktWatch(f_objfrmMarketWatch_m_eventAddPredefinedMktWatch);
            // The window asks the parent to resolve a contract type and return the key for a
            // symbol.
            f_objfrmMarketWatch.m_eventProcessContractTypeAndGetKeyForUniqueSymbol += new CfrmMarketWatch.ProcessContractTypeAndGetKeyForUniqueSymbol(f_objfrmMarketWatch_m_eventProcessContractTypeAndGetKeyForUniqueSymbol);
           
            f_objfrmMarketWatch.m_eventAddOptionScripInSymbolSearch += new CfrmMarketWatch.AddOptionScripInSymbolSearch(f_objfrmMarketWatch_m_eventAddOptionScripInSymbolSearch);

            f_objfrmMarketWatch.m_eventDefaultColumnProfile += new CfrmMarketWatch.m_objDefaultColumnProfile(f_objfrmMarketWatch_m_eventDefaultColumnProfile);
            f_objfrmMarketWatch.m_eventUserDefinedColumnProfile += new CfrmMarketWatch.m_objUserDefinedColumnProfile(f_objfrmMarketWatch_m_eventUserDefinedColumnProfile);

            // The check for the market watch maximum limit is answered by CheckKeyIntegrity.
            f_objfrmMarketWatch.m_eventCheckMaxLimitInMktWatch += new CfrmMarketWatch.CheckMaxLimitInMktWatch(CheckKeyIntegrity);


              f_objfrmMarketWatch.m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch += new CfrmMarketWatch.m_objDelegateMarketWatchBulkDealProfileProcessFromMarketWatch(f_objfrmMarketWatch_m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch);

            f_objfrmMarketWatch.m_eventOpenSpreadConfig += new CfrmMarketWatch.m_DelOpenSpreadConfig(f_objfrmMarketWatch_m_eventOpenSpreadConfig);


            // Spread and link charts open through two separate parent methods, OpenCustomChart and
            // OpenCustomChart_Link.
            f_objfrmMarketWatch.m_eventProcessCustomChartForSpread += new CfrmMarketWatch.m_DelProcessCustomChartForSpread(OpenCustomChart);
            f_objfrmMarketWatch.m_eventProcessCustomChartForLink += new CfrmMarketWatch.m_DelProcessCustomChartForLink(OpenCustomChart_Link);
            //NEWS CONFIG
            f_objfrmMarketWatch.m_eventProcessNewsConfig += new CfrmMarketWatch.m_objProcessNewsConfig(f_objfrmMarketWatch_m_eventProcessNewsConfig);
            // The BSE/NSE fill request goes to FillBSENSE.
            f_objfrmMarketWatch.m_EventFillBseNse += new CfrmMarketWatch.m_DelegateFillBseNse(FillBSENSE);
            // Touch line requests are served by ProcessPortfolioForAttach.
            f_objfrmMarketWatch.m_eventGetTouchLine += new CfrmMarketWatch.m_objGetTouchLine(ProcessPortfolioForAttach);
        }
        #endregion MARKETWATCH
        #region MARKETDEPTH
        /// <summary>
        /// Wires a market depth window's events to the parent's handlers and adds its
        /// ProcessMessage to the master pump delegate, so one invocation of that delegate reaches
        /// every attached depth window. Calling it twice for one window adds that window's
        /// ProcessMessage twice as well.
        /// </summary>
        private void AttachMarketDepthEvents(CFrmMarketDepth f_objFrmMarketDepth)
        {
            f_objFrmMarketDepth.MaximizeWindowEvent += new CFrmMarketDepth.MaximizeWindow(ControlWindowSize);
            // FormClosing is used here, so the handler runs before the window closes, while the
            // market watch uses FormClosed.
            f_objFrmMarketDepth.FormClosing += new FormClosingEventHandler(m_objfrmMarketDepth_FormClosing);
            //Added for deletion of record fwd on info feed server  
            f_objFrmMarketDepth.BcastDeleteRequestevent += new CFrmMarketDepth.BcastDeleteRequest(GeneralWindow_BcastDeleteRequestevent);
            f_objFrmMarketDepth.OnUIPictureChangeEvent += new CFrmMarketDepth.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            f_objFrmMarketDepth.MDIChildrenZOrderChangeEvent += new CFrmMarketDepth.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            
            // Expiry lookups of the MCXSE-typed delegate are served by the parent.
            f_objFrmMarketDepth.m_eventMCXSEGetExpiryDate += new CFrmMarketDepth.m_objMCXSEGetExpiryDate(m_objfrmMarketDepth_m_eventMCXSEGetExpiryDate);
            f_objFrmMarketDepth.m_eventProcessMenuItemSaveWorkSpace += new CFrmMarketDepth.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);

            f_objFrmMarketDepth.m_eventProcessMenutItemWindow += new CFrmMarketDepth.m_objProcessMenuItemWindow(m_objfrmMarketDepth_m_eventProcessMenutItemWindow);
            f_objFrmMarketDepth.m_eventFloatWindow += new CFrmMarketDepth.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            f_objFrmMarketDepth.m_eventUnFloatWindow += new CFrmMarketDepth.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);

            f_objFrmMarketDepth.m_eventCopyObject += new CFrmMarketDepth.m_objCopyObject(CopyObject);
            f_objFrmMarketDepth.m_eventCutObject += new CFrmMarketDepth.m_objCutObject(CutObject);

            f_objFrmMarketDepth.m_eventLinked += new CFrmMarketDepth.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            f_objFrmMarketDepth.m_eventUnlinked += new CFrmMarketDepth.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

            // The first depth window's ProcessMessage becomes the master delegate. Later windows
            // are combined into it in attach order: after windows A and B are attached, one
            // invocation calls A.ProcessMessage and then B.ProcessMessage.
            if (m_objMasterDelegateToPumpData == null)
            {
                this.m_objMasterDelegateToPumpData = f_objFrmMarketDepth.ProcessMessage;
            }
            else
            {
                // The method group is converted to m_objDelegateToPumpData before it is combined,
                // so both sides of the += have the same delegate type.
                m_objDelegateToPumpData l_objLocalDelegateToPump = f_objFrmMarketDepth.ProcessMessage;
                this.m_objMasterDelegateToPumpData += l_objLocalDelegateToPump;
            }
            f_objFrmMarketDepth.m_eventMarketDepthVisualSettingsProcess += new CFrmMarketDepth.m_objMarketDepthVisualSettingsProcess(f_objFrmMarketDepth_m_eventMarketDepthVisualSettingsProcess);
            // Drag-and-drop and symbol search inside the depth window are handled by parent
            // methods.
            f_objFrmMarketDepth.m_EvntProcessMktDepthOnDragDrop += new CFrmMarketDepth.m_DelProcessMktDepthOnDragDrop(f_objFrmMarketDepth_m_EvntProcessMktDepthOnDragDrop);
            f_objFrmMarketDepth.m_eventProcessMktDepthOnSymbolSearch += new CFrmMarketDepth.m_ProcessMktDepthOnSymbolSearch(f_objFrmMarketDepth_m_eventProcessMktDepthOnSymbolSearch);

        }
        #endregion MARKETDEPTH
        /// <summary>
        /// Turns the items of the Window menu on or off. With f_bActive true, every item is enabled
        /// whatever the number of children. With false, items are disabled only when MdiChildren
        /// holds exactly one form, so with zero or several children nothing changes.
        /// m_objChartInfoHashTable is emptied on every call.
        /// </summary>
        public void ProcessMenuItemWindows(bool f_bActive)
        {
            // The number of MDI children is read once, at entry.
            int arraysize = MdiChildren.Length;
            int l_menuStripCount = m_MainMenu.Items.Count;
            if (f_bActive == false)
            {
                if (arraysize == 1)
                {
                    // Scans the top-level menu for the entry that is the same object as
                    // m_MenuItemWindow. Entries that are not ToolStripMenuItem, such as
                    // separators, are skipped.
                    for (int nCount = 0; nCount < l_menuStripCount; nCount++)
                    {
                        if (m_MainMenu.Items[nCount] is ToolStripMenuItem)
                        {
                            ToolStripMenuItem itemHelp = (ToolStripMenuItem)m_MainMenu.Items[nCount];

                            if (itemHelp == m_MenuItemWindow)
                            {
                                int count = itemHelp.DropDown.Items.Count;
                                for (int nNoOfItems = 0; nNoOfItems < count; nNoOfItems++)
                                {
                                    // Every drop-down entry is disabled, including any separators.
                                    itemHelp.DropDown.Items[nNoOfItems].Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The enable path runs the same scan as above, with no check on the child count.
                for (int nCount = 0; nCount < l_menuStripCount; nCount++)
                {
                    if (m_MainMenu.Items[nCount] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem itemHelp = (ToolStripMenuItem)m_MainMenu.Items[nCount];

                        if (itemHelp == m_MenuItemWindow)
                        {
                            int count = itemHelp.DropDown.Items.Count;
                            for (int nNoOfItems = 0; nNoOfItems < count; nNoOfItems++)
                            {
                                itemHelp.DropDown.Items[nNoOfItems].Enabled = true;
                            }
                        }
                    }

                }
            }

            //Clear Chart HashTable For incoming TERMINAL_ADDED_CHART_WINDOWS 
            if (m_objChartInfoHashTable.Count != 0)
            {
                // The chart table is emptied when the Window menu changes state, so the next chart
                // windows that are added start from an empty table.
                m_objChartInfoHashTable.Clear();
            }
        }

        /// <summary>
        /// Child windows raise their workspace-save event with themselves as the argument. The form
        /// is removed from the worksheet only while m_bClosingWorkSpace is true, and at any other
        /// time the call does nothing. The argument must be a Form, or the cast throws.
        /// </summary>
        public void ProcessMenuItemSaveWorkSpace(Object f_objthis)
        {
            if (m_bClosingWorkSpace == true)                //Checking the close event is raised by save workspace or not
            {
                Form l_CfrmMarketWatch = (Form)f_objthis;
                DeleteEntryFromWorkSheet(l_CfrmMarketWatch);
            }
        }

        /// <summary>
        /// Removes every Window-menu entry whose Name equals f_strFrmName, not only the first.
        /// Example: entries [A, B, B, C] with "B" become [A, C].
        /// </summary>
        private void CheckAndUpdateWindowStatus(string f_strFrmName)
        {
            // The count is read again on each pass because removals shrink the collection.
            for (int nCount = 0; nCount < m_MenuItemWindow.DropDownItems.Count; nCount++)
            {
                if (m_MenuItemWindow.DropDownItems[nCount].Name == f_strFrmName)
                {
                    // Removing an item shifts the next item into this index, so nCount steps
                    // back to examine it on the next pass.
                    m_MenuItemWindow.DropDownItems.RemoveAt(nCount);
                    nCount--;
                }
            }
        }
        #endregion WINDOW_MANAGEMENT

        #region COLUMN_PROFILE

        /// <summary>
        /// Sets the column profile menu and its two separators. It does nothing before
        /// initialisation (m_nAppInitialised 0). The menu is enabled only when f_bEnable is true
        /// and m_nLoginStatus is 1, and in that case both separators are hidden. In every other
        /// case the menu is disabled and the separators are shown, so separator visibility is
        /// always the opposite of the menu's enabled state.
        /// </summary>
        private void EnableColumnProfile(bool f_bEnable)
        {
            if (m_nAppInitialised != 0)
            {
                if (f_bEnable)
                {
                    if (m_nLoginStatus == 1)
                    {
                        m_MenuItemColumnProfile.Enabled = true;

                        m_MenuItemColProfileSeprator1.Visible = false;
                        m_MenuItemColProfileSeprator2.Visible = false;
                    }
                    else
                    {
                        m_MenuItemColumnProfile.Enabled = false;

                        m_MenuItemColProfileSeprator1.Visible = true;
                        m_MenuItemColProfileSeprator2.Visible = true;

                    }
                }

                else
                {
                    m_MenuItemColumnProfile.Enabled = false;

                    m_MenuItemColProfileSeprator1.Visible = true;
                    m_MenuItemColProfileSeprator2.Visible = true;

                }
            }
        }
        #endregion COLUMN_PROFILE


        /// <summary>
        /// Fetches company catalog data for the portfolio entry into a new list and shows it in a
        /// fresh corporate search window. It returns -1 when the app is not initialised, the
        /// catalog fetch fails, or the display fails, and 0 once the window is shown.
        /// </summary>
        public short CorporateSymbolSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, bool f_bIsSymbolExists)
        {
            // Before initialisation no lookup is tried and nothing is logged.
            if (m_nAppInitialised == 0)
            {
                return -1;
            }

            // A new list is made on every call, so results from earlier searches never build up.
            CLINKLIST l_objclnkLstExtraFields = new CLINKLIST();
            if (-1 == m_objGlobalDataInfo.GetCompanyCatalogMaster(f_objLorvaDexPortFolioInfo, l_objclnkLstExtraFields, f_bIsSymbolExists))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CorporateSymbolSearch()", " GetCompanyCatalogMaster() Failed.", 1);
                return -1;
            }

            // Only one corporate search window is kept: any existing one is closed and replaced.
            // Because the handlers are attached to the new instance only, no window collects
            // duplicate subscriptions.
            if (null == m_objFrmCorpSearchWindow)
            {
                m_objFrmCorpSearchWindow = new CFrmCorpSearchWindow();                
            }
            else
            {                
                m_objFrmCorpSearchWindow.Close();
                m_objFrmCorpSearchWindow = new CFrmCorpSearchWindow();
            }
            // MdiParent is set before Show, so the window opens inside the MDI frame.
            m_objFrmCorpSearchWindow.MdiParent = this;
            m_objFrmCorpSearchWindow.StartPosition = FormStartPosition.CenterScreen;
            // The profile and key requests from the search window are answered by the parent.
            m_objFrmCorpSearchWindow.m_objEventCompanyProfileProcess += new CFrmCorpSearchWindow.m_objDelegateCompanyProfileProcess(m_objFrmCorpSearchWindow_m_objEventCompanyProfileProcess);
            m_objFrmCorpSearchWindow.m_objEventGetKey += new CFrmCorpSearchWindow.m_objDelegateGetKey(m_objFrmCorpSearchWindow_m_objEventGetKey);
            m_objFrmCorpSearchWindow.FormClosed += new FormClosedEventHandler(m_objFrmCorpSearchWindow_FormClosed);
            m_objFrmCorpSearchWindow.OnUIPictureChangeEvent += new CFrmCorpSearchWindow.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                        m_objFrmCorpSearchWindow.MDIChildrenZOrderChangeEvent += new CFrmCorpSearchWindow.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            // If display fails, the new window stays in m_objFrmCorpSearchWindow without being
            // shown, and the next call closes it before creating another.
            if (-1 == m_objFrmCorpSearchWindow.DisplaySearchInfo(l_objclnkLstExtraFields))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CorporateSymbolSearch()", " DisplaySearchInfo() Failed.", 1);
                return -1;                
            }
            m_objFrmCorpSearchWindow.Show();

            // After the search window is shown, any open finance child window is closed.
            if (m_objFrmFinanceChildWindow != null)
                m_objFrmFinanceChildWindow.Close();

            return 0;
        }

        /// <summary>
        /// Fetches the same company catalog data but fills a window the caller supplies. It does
        /// not create, wire, show or close any window, so the caller owns f_objCompanySearchWindow.
        /// It returns -1 before initialisation or on a fetch or display failure, and 0 otherwise.
        /// </summary>
        public short CompanySymbolSearch(CFrmCompanySearchWindow f_objCompanySearchWindow, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, bool f_bIsSymbolExists)
        {
            if (m_nAppInitialised == 0)
            {
                return -1;
            }

            CLINKLIST l_objclnkLstExtraFields = new CLINKLIST();
            if (-1 == m_objGlobalDataInfo.GetCompanyCatalogMaster(f_objLorvaDexPortFolioInfo, l_objclnkLstExtraFields, f_bIsSymbolExists))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CompanySymbolSearch()", " GetCompanyCatalogMaster() Failed.", 1);
                return -1;
            }

            // A -1 from DisplaySearchInfo is logged and passed straight back to the caller.
            if (-1 == f_objCompanySearchWindow.DisplaySearchInfo(l_objclnkLstExtraFields))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CompanySymbolSearch()", " DisplaySearchInfo() Failed.", 1);
                return -1;
            }

            return 0;
        }

    }
}
