/*
 * Handlers on the main terminal form for events from chart-shortcut pickers, the filtered market
 * watch dialog and the option analysis and option chain windows. Shortcut handlers pass the
 * request to a per-exchange data info object, which writes its answer into the caller's ref
 * variable. The filtered profile handler branches on a view-type string. Predefined views resolve
 * an index name to an FTCode through the BSE or NSE master, collect that index's FTCodes with
 * PredefinedPortFolioSearch, load them into a newly opened window and then show it. The option
 * handlers resolve an NSE index symbol, load the index record into the calling form and request a
 * broadcast; the option chain handlers pass their lists straight on to the broadcast or delete
 * routines.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Timers;
using System.Collections;
using System.Resources;
using System.Drawing;
using System.Runtime;
using System.Configuration.Install;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_BSEINX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_LME;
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
using DalvaRix;
using VelviNor;
using NorviNor;
using SelveLor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// The picker gets its result through the ref parameter. This handler has the MCX data info
        /// object write the symbol description into f_strSymbolInfo, and the raising form reads
        /// that variable after the event returns.
        /// </summary>
        private void f_objfrmSelectChartMCXSymbolShortcut_m_eventCallSelectChart(int f_nFTCode, int f_nIdentifierUnderlying,ref string f_strSymbolInfo)
        {
            m_objMCXDataInfo.GetMCXSymbolForShortcutChart(f_nFTCode, f_nIdentifierUnderlying, ref f_strSymbolInfo);
        }
        /// <summary>
        /// Works like the MCX handler but for the NSE currency segment. It goes through
        /// m_objNCXDataInfo and is keyed by an instrument string instead of an underlying
        /// identifier.
        /// </summary>
        private void f_objfrmSelectChartNSECURSymbolShortcut_m_eventCallSelectChart(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            m_objNCXDataInfo.GetNSECURSymbolForShortcutChart(f_nFTCode, f_strInstrument, ref f_strSymbolInfo);
        }
        /// <summary>
        /// Fills the caller's list with the FTCodes for the instrument. Because the list is passed
        /// by ref, the callee may add to it or replace it, so the raising form must read its
        /// variable again after the call.
        /// </summary>
        private void f_objfrmSelectChartNSEFTCodeShortcut_m_eventCallSelectChart(string f_strInstrument, ref ArrayList f_arrFTCode)
        {
            m_objNSEDataInfo.GetNSEFTCodeForShortcutChart(f_strInstrument, ref f_arrFTCode);
        }
        /// <summary>
        /// Futures-and-options lookup on the NSE data object. The FTCode and the instrument string
        /// together pick the contract whose symbol text is written back through the ref string.
        /// </summary>
        private void f_objfrmSelectChartNSEFAOSymbolShortcut_m_eventCallSelectChart(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            m_objNSEDataInfo.GetNSEFAOSymbolInfoforShortcutChart(f_nFTCode, f_strInstrument, ref f_strSymbolInfo);
        }
        /// <summary>
        /// Equity lookup, which needs the table name and series as well as the FTCode to find the
        /// record before the symbol text is written back.
        /// </summary>
        private void f_objfrmSelectChartNSEEQSymbolShortcut_m_eventCallSelectChart(int f_nFTCode, string f_strTableName, string f_strSeries, ref string f_strSymbolInfo)
        {
            m_objNSEDataInfo.GetNSEEQSymbolInfoforShortcutChart(f_nFTCode, f_strTableName, f_strSeries, ref f_strSymbolInfo);
        }

        #endregion

        #region FilteredMarketWatchEvent
        /// <summary>
        /// Opens the profile picked in the filtered market watch dialog in the view named by
        /// f_strViewType. The string must equal one of the literals below exactly, including case
        /// and spaces; any other value does nothing. Each failed step is logged and ends the
        /// handler, and windows opened before that step stay open.
        /// </summary>
        private void m_objFrmFilteredMarketWatch_m_eventIndexWatchFilteredProfileProcess(string f_strProfileName, EventArgs e, String f_strViewType)
        {
            // Until the application has been initialised, only an error is logged and no view is
            // opened.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "Application is not initialized.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
            }
            else
            {
                // A ticker is built from the named profile, and the stop image on the ticker
                // button then shows that it is running.
                if (f_strViewType == "Ticker")
                {
                    // The profile name is stored before CreateTicker runs, so m_strTickerProfile
                    // changes even when ticker creation fails.
                    m_strTickerProfile = f_strProfileName;
                    if (-1 == CreateTicker(f_strProfileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "CreateTicker() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    // The on flag and the button image change only after CreateTicker succeeds,
                    // which keeps the button in step with m_nTickerOn.
                    m_nTickerOn = 1;
                    m_BtnTickerOff.Image = global::BriroDor.Properties.Resources.stop;
                }
                else if (f_strViewType == "Market Watch")
                {
                    // A user profile opens directly by name, with null as the second argument to
                    // OpenMarketWatch.
                    if (-1 == OpenMarketWatch(f_strProfileName, null))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenMarketWatch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                }
                else if (f_strViewType == "Predefined Market Watch")
                {
                    // Both index name lists are loaded again on every call, so the membership test
                    // below uses the current master data. If either load fails, the handler stops
                    // before any window opens.
                    ArrayList l_ArrBSEEQNames = new ArrayList();
                    ArrayList l_ArrNSEEQNames = new ArrayList();
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_ArrBSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_ArrNSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    // A predefined name can arrive in the '#NAME.X' key form. Every '#' is
                    // removed, then the two characters starting at the last '.': '#ABC.B' becomes
                    // 'ABC.B' and then 'ABC'. A name without a leading '#' passes through
                    // unchanged.
                    if (f_strProfileName.StartsWith('#'.ToString()))
                    {
                        f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
                        f_strProfileName = f_strProfileName.Remove(f_strProfileName.LastIndexOf('.'), 2);
                    }
                    // The BSE list is checked first, so a name found in both lists is handled as a
                    // BSE index. A name found in neither list opens nothing and logs nothing.
                    if (l_ArrBSEEQNames.Contains(f_strProfileName))
                    {
                        String l_strIndexName = new String(f_strProfileName.ToCharArray());
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        // This BSE master record type holds the index FTCode in a nested
                        // m_objTerminalGarnoTecMaster member, which is read once the lookup below
                        // succeeds.
                        CTerminalGarnoTecMasterInfo l_ObjTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                        CfrmMarketWatch l_objFrmMarketWatch;
                        // The window key is rebuilt with the '.B' suffix, so 'ABC' opens as
                        // '#ABC.B'. The window comes back empty through the out parameter and is
                        // filled by the steps that follow.
                        if (-1 == OpenIndexWatchPreDefinedMarketWatch(out l_objFrmMarketWatch, "#" + l_strIndexName + ".B"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        // The BSE master record supplies the index FTCode that identifies the
                        // index to the portfolio search.
                        if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_ObjTerminalGarnoTecMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The search request carries the BSE equity segment, the equity instrument
                        // type and the index FTCode; PredefinedPortFolioSearch fills
                        // l_objFTCodeList from these three values.
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_BSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The collected FTCodes are loaded into the window opened above. If
                        // loading fails the handler returns and the window is never shown.
                        if (-1 == ProcessPortfolioInfo(l_objFrmMarketWatch, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The main form is repainted and the new window shown only after every
                        // lookup and the load have succeeded.
                        this.Refresh();
                        l_objFrmMarketWatch.Show();

                    }
                    else if (l_ArrNSEEQNames.Contains(f_strProfileName))
                    {
                        // Same steps as the BSE branch, but the name is used as it is, the key
                        // suffix is '.N', the NSE index master is consulted and the NSE equity
                        // segment is set.
                        String l_strIndexName = f_strProfileName;
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                        CfrmMarketWatch l_objFrmMarketWatch;
                        // For example, 'ABC' opens as '#ABC.N', matching the form that the '#'
                        // handling above strips back to the bare name.
                        if (-1 == OpenIndexWatchPreDefinedMarketWatch(out l_objFrmMarketWatch, "#" + l_strIndexName +".N"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        // The NSE master record is a different type from the BSE one; its FTCode
                        // is read from m_objIndexMasterRecord.
                        if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_ObjLorvaDexNSEEQIndexMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // Apart from the NSE equity segment, the request is built exactly as in
                        // the BSE branch: equity instrument type plus the index FTCode.
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The FTCodes go into the NSE-keyed window, which is shown only if this
                        // load succeeds.
                        if (-1 == ProcessPortfolioInfo(l_objFrmMarketWatch, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        this.Refresh();
                        l_objFrmMarketWatch.Show();
                    }
                }
                else if (f_strViewType == "Bulk Deal")
                {
                    // A user profile opens as a bulk deal view in a single call, by name.
                    if (-1 == OpenProfileBasedBulkDeal(f_strProfileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenProfileBasedBulkDeal() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                }
                else if (f_strViewType == "Predefined Bulk Deal")
                {
                    // Repeats the Predefined Market Watch lookup; only the window type and the
                    // loader differ, namely OpenPredefinedBulkDeal and
                    // ProcessBulkDealPortfolioInfo.
                    ArrayList l_ArrBSEEQNames = new ArrayList();
                    ArrayList l_ArrNSEEQNames = new ArrayList();
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_ArrBSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_ArrNSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    // The name is normalised exactly as in the market watch branch: '#ABC.N'
                    // becomes 'ABC' before the list lookup.
                    if (f_strProfileName.StartsWith('#'.ToString()))
                    {
                        f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
                        f_strProfileName = f_strProfileName.Remove(f_strProfileName.LastIndexOf('.'), 2);
                    }
                    if (l_ArrBSEEQNames.Contains(f_strProfileName))
                    {
                        String l_strIndexName = new String(f_strProfileName.ToCharArray());
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        CTerminalGarnoTecMasterInfo l_ObjTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                        CFrmOnlineBulkDeal l_objFrmOnlineBulkDeal;
                        // The BSE bulk-deal window is opened under '#ABC.B' and handed back
                        // through the out parameter.
                        if (-1 == OpenPredefinedBulkDeal(out l_objFrmOnlineBulkDeal, "#" + l_strIndexName + ".B"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        // The BSE master supplies the index FTCode that identifies the index to
                        // the search request below.
                        if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_ObjTerminalGarnoTecMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The request is tagged with the BSE equity segment and the equity
                        // instrument type, as in the market watch branch.
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_BSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The FTCodes go to the bulk-deal loader, which must succeed before the
                        // window is shown.
                        if (-1 == ProcessBulkDealPortfolioInfo(l_objFrmOnlineBulkDeal, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        this.Refresh();
                        l_objFrmOnlineBulkDeal.Show();

                    }
                    else if (l_ArrNSEEQNames.Contains(f_strProfileName))
                    {
                        // NSE bulk-deal path: '.N' key, NSE master record, NSE equity segment.
                        String l_strIndexName = f_strProfileName;
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                        CFrmOnlineBulkDeal l_objFrmOnlineBulkDeal;
                        if (-1 == OpenPredefinedBulkDeal(out l_objFrmOnlineBulkDeal, "#" + l_strIndexName + ".N"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        // The FTCode comes from m_objIndexMasterRecord of the NSE master type.
                        if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_ObjLorvaDexNSEEQIndexMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The window is filled with the NSE index's FTCodes and shown only if this
                        // load succeeds.
                        if (-1 == ProcessBulkDealPortfolioInfo(l_objFrmOnlineBulkDeal, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        this.Refresh();
                        l_objFrmOnlineBulkDeal.Show();
                    }
                }
                else if (f_strViewType == "Market Eye")
                {
                    // A user profile opens in the profile-based market eye window, by name.
                    if (-1 == OpenProfileBasedMarketEye(f_strProfileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenProfileBasedMarketEye() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                }
                else if (f_strViewType == "Predefined Market Eye")
                {
                    // A third copy of the predefined flow, here for the market eye window, using
                    // OpenPredefinedMarketEye and ProcessMarketEyePortfolioInfo.
                    ArrayList l_ArrBSEEQNames = new ArrayList();
                    ArrayList l_ArrNSEEQNames = new ArrayList();
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_ArrBSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_ArrNSEEQNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                        return;
                    }
                    // The same '#NAME.X' normalisation as the two predefined branches above.
                    if (f_strProfileName.StartsWith('#'.ToString()))
                    {
                        f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
                        f_strProfileName = f_strProfileName.Remove(f_strProfileName.LastIndexOf('.'), 2);
                    }
                    if (l_ArrBSEEQNames.Contains(f_strProfileName))
                    {
                        String l_strIndexName = new String(f_strProfileName.ToCharArray());
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        CTerminalGarnoTecMasterInfo l_ObjTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                        CFrmProfileBasedMarketEye l_objFrmProfileBasedMarketEye;
                        // The BSE market eye window is opened under the '#NAME.B' key.
                        if (-1 == OpenPredefinedMarketEye(out l_objFrmProfileBasedMarketEye, "#" + l_strIndexName + ".B"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_ObjTerminalGarnoTecMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The portfolio request is built with the BSE equity segment and the
                        // FTCode from the BSE master.
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_BSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The FTCodes are loaded into the market eye window before it is shown.
                        if (-1 == ProcessMarketEyePortfolioInfo(l_objFrmProfileBasedMarketEye, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        this.Refresh();
                        l_objFrmProfileBasedMarketEye.Show();

                    }
                    else if (l_ArrNSEEQNames.Contains(f_strProfileName))
                    {
                        // NSE market eye path: '.N' key, NSE master record, NSE equity segment.
                        String l_strIndexName = f_strProfileName;
                        ArrayList l_objFTCodeList = new ArrayList();
                        CTickerPlantPortFolioInfo l_ObjLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                        CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                        CFrmProfileBasedMarketEye l_objFrmProfileBasedMarketEye;
                        if (-1 == OpenPredefinedMarketEye(out l_objFrmProfileBasedMarketEye, "#" + l_strIndexName + ".N"))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (l_strIndexName.StartsWith('#'.ToString()))
                        {
                            l_strIndexName = l_strIndexName.Replace('#'.ToString(), "");
                        }
                        if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_ObjLorvaDexNSEEQIndexMasterInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // As in the other NSE branches, the index FTCode comes from the NSE master
                        // record type.
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CTickerPlantMessageHeader.GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                        l_ObjLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)EXCHANGE_INSTRUMENT_TYPE.EQ;
                        l_ObjLorvaDexPortFolioInfo.m_nIndexFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                        if (-1 == PredefinedPortFolioSearch(l_ObjLorvaDexPortFolioInfo, ref l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        if (-1 == ProcessMarketEyePortfolioInfo(l_objFrmProfileBasedMarketEye, l_objFTCodeList))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                            return;
                        }
                        // The window is shown only after the NSE lookups and the load have all
                        // succeeded.
                        this.Refresh();
                        l_objFrmProfileBasedMarketEye.Show();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Passes the option chain's index segment on together with the caller's control type. The
        /// FAO and EQ handlers at the end of the file pass CTP_BCAST instead.
        /// </summary>
        private void frm_m_eventOptionchainBcastEQIndex(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            ProcessNSEEQIndicesBCastRequest(f_objIndicesSegment, f_nControlBCastType);
        }
        /// <summary>
        /// Takes an index symbol from the OI analysis form, resolves it to an NSE index FTCode,
        /// loads the index record into the form and then requests a broadcast for that index.
        /// </summary>
        private void l_objOIAnalysis_m_eventOIAnalysisBcastEQIndex(CFrmOptionOIAnalysis form, string f_strSymbol, short f_nControlBCastType)
        {
            CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
            string l_sKey = "";

            // The return value of the lookup is not checked. A zero FTCode in the record marks the
            // symbol as not found, and the method then does nothing.
            m_objNSEDataInfo.GetNSEIndexMasterRecord(f_strSymbol, ref l_ObjLorvaDexNSEEQIndexMasterInfo);
            if (l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
            {
                int l_nFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                int l_nSegmentId = (int)GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                int l_nInstrumentType = (int)EXCHANGE_INSTRUMENT_TYPE.EQ;
                // The key joins segment, instrument type and FTCode with '|'. For FTCode 345 it
                // reads '<segment>|<instrument>|345', the form passed to IsBCastKeyExist.
                l_sKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + l_nFTCode.ToString();

                CIndicesSegment l_objIndicesSegment = new CIndicesSegment();
                l_objIndicesSegment.m_nFTCode = l_nFTCode;
                l_objIndicesSegment.m_nSegmentId = l_nSegmentId;
                l_objIndicesSegment.m_nInstrumentType = l_nInstrumentType;
                // The segment describes a single index, so the record count is 1.
                l_objIndicesSegment.m_nNoOfRecords = 1;
                // The warning appears only for a key not yet subscribed (IsBCastKeyExist returns
                // 0) when one more subscription would pass the limit. With a limit of 100 and 100
                // sent, 101 > 100 shows it, while an index already subscribed never does. The
                // steps below run either way.
                if (m_objControlBCastMonitor.IsBCastKeyExist(l_sKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // The index record is loaded into the form before the broadcast request is sent.
                // Failures are only logged, so the request is still sent after a record failure.
                if (-1 == ProcessNSEEQIndexRecord(form, l_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
                if (l_objIndicesSegment.m_nFTCode != 0 && -1 == ProcessNSEEQIndicesBCastRequest(l_objIndicesSegment, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
            }
        }
        /// <summary>
        /// Same flow as the OI analysis handler, raised with the IV and Greeks form: index lookup,
        /// limit warning, record load, broadcast request.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionGreeksBcastEQIndex(CFrmOptionIVandGreek form, string f_strSymbol, short f_nControlBCastType)
        {
            CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
            string l_sKey = "";

            // As before, a zero FTCode after the lookup means the symbol is unknown and nothing
            // further happens.
            m_objNSEDataInfo.GetNSEIndexMasterRecord(f_strSymbol, ref l_ObjLorvaDexNSEEQIndexMasterInfo);
            if (l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
            {
                int l_nFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                int l_nSegmentId = (int)GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                int l_nInstrumentType = (int)EXCHANGE_INSTRUMENT_TYPE.EQ;
                l_sKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + l_nFTCode.ToString();

                CIndicesSegment l_objIndicesSegment = new CIndicesSegment();
                l_objIndicesSegment.m_nFTCode = l_nFTCode;
                l_objIndicesSegment.m_nSegmentId = l_nSegmentId;
                l_objIndicesSegment.m_nInstrumentType = l_nInstrumentType;
                l_objIndicesSegment.m_nNoOfRecords = 1;
                // Same warning rule: a new key together with a count that would pass the maximum.
                if (m_objControlBCastMonitor.IsBCastKeyExist(l_sKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if (-1 == ProcessNSEEQIndexRecord(form, l_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
                if (l_objIndicesSegment.m_nFTCode != 0 && -1 == ProcessNSEEQIndicesBCastRequest(l_objIndicesSegment, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
            }
        }
        /// <summary>
        /// Same flow again, for the IV and Greeks chart form.
        /// </summary>
        private void m_objOptionIVGreeksChartDetails_m_eventOptionGreeksChartBcastEQIndex(CFrmOptionIVandGreeksChart form, string f_strSymbol, short f_nControlBCastType)
        {
            CTickerPlantNSEEQIndexMasterInfo l_ObjLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
            string l_sKey = "";

            m_objNSEDataInfo.GetNSEIndexMasterRecord(f_strSymbol, ref l_ObjLorvaDexNSEEQIndexMasterInfo);
            if (l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
            {
                int l_nFTCode = l_ObjLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                int l_nSegmentId = (int)GENERAL_SEGMENT_INDEX.CTP_NSE_EQ_SEGMENT;
                int l_nInstrumentType = (int)EXCHANGE_INSTRUMENT_TYPE.EQ;
                l_sKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + l_nFTCode.ToString();

                CIndicesSegment l_objIndicesSegment = new CIndicesSegment();
                l_objIndicesSegment.m_nFTCode = l_nFTCode;
                l_objIndicesSegment.m_nSegmentId = l_nSegmentId;
                l_objIndicesSegment.m_nInstrumentType = l_nInstrumentType;
                l_objIndicesSegment.m_nNoOfRecords = 1;
                // The warning shows only for a new key that would pass the limit; the record load
                // and broadcast request follow in any case.
                if (m_objControlBCastMonitor.IsBCastKeyExist(l_sKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if (-1 == ProcessNSEEQIndexRecord(form, l_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
                if (l_objIndicesSegment.m_nFTCode != 0 && -1 == ProcessNSEEQIndicesBCastRequest(l_objIndicesSegment, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", EXCEPTION_NOTIFY_LEVEL.EXCEPTION);
                }
            }
        }
        /// <summary>
        /// Passes the list of profile entries to the NSE index delete-broadcast routine, keeping
        /// the caller's control type.
        /// </summary>
        private void frm_m_eventOptionchainEQIndicesDelcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNSEEQIndicesDeleteBCastRequest(f_objNSEFAOTouchlineProfileData, f_nControlBCastType);
        }
        /// <summary>
        /// Passes the FAO entries to the control-broadcast routine, always with CTP_BCAST as the
        /// control type.
        /// </summary>
        private void frm_m_eventOptinchainBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNSEFAOCntrlBCast(f_objNSEFAOTouchlineProfileData, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST);
        }
        /// <summary>
        /// Hands the FAO list to the delete routine, also with CTP_BCAST as the control type.
        /// </summary>
        private void frm_m_eventOptinchainDelcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNSEFAODelBCastRequest(f_objNSEFAOTouchlineProfileData, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST);
        }
        /// <summary>
        /// Equity counterpart of the FAO broadcast handler; it likewise passes CTP_BCAST.
        /// </summary>
        private void frm_m_eventOptinchainEQBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNSEEQCntrlBCast(f_objNSEFAOTouchlineProfileData, (short)ORDER_BOOK_CONTROL_SERVICE.CTP_BCAST);
        }
    }
}
