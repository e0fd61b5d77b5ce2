/*
 * Opens performance chart windows as MDI children of the terminal when the market watch asks for
 * them. One overload shows a single instrument. The other builds a compact chart and adds several
 * scrips to it, taken from a '-'-separated key string and a '|'-separated title string. Both
 * follow the same order: check that the app is initialised, that login succeeded and that the
 * window limit allows another window; create the chart; add its ProcessMessage to the shared
 * m_objMasterDelegateToPumpData chain; subscribe the parent's handlers to its events; show it;
 * load instrument data; then activate it.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Xml.Serialization;

using System.Timers;
using System.Diagnostics;
using System.Media;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_TPContributors;

using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MCX_SE;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_MoneyMarket;

using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;

using TickerPlant_FBIL;
using TickerPlant_FIMMDA;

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
using System.Drawing.Drawing2D;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {



        /// <summary>
        /// Used by the compact overload as the fallback exchange for segment 43 entries when
        /// CCommonFunctions.GetStringForSegment returns an empty string.
        /// </summary>
        private string m_strExchange;
        /// <summary>
        /// Assigned to the compact chart as its Symbol for each segment 43 entry.
        /// </summary>
        private string m_strSymbol;
        #region  Order Book Event
        /// <summary>
        /// Opens one chart for one key. An empty key is allowed: the chart is then created with an
        /// empty token and segment 0, and no instrument data is loaded into it before activation.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventCallPerformanceChart(String f_strKey, int f_nMessageType, String f_strChartTitle)
        {
            // The initialisation and login guards return before anything is created, so a refused
            // request leaves no window behind and adds nothing to the delegate chain.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallSelectChart()", " Application not initialised.", (short)1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallSelectChart()", " m_nLoginStatus Failed.", (short)1);
                return;
            }
            // A result of -1 means the worksheet is already at its window limit; the method
            // returns quietly without logging.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            try
            {
                string l_strInstrumentTypeSymbolToken;
                int l_nSegment;

                l_strInstrumentTypeSymbolToken = "";
                l_nSegment = 0;
                // With an empty key, ProcessChartKey is skipped and the token and segment keep
                // their defaults of "" and 0.
                if (f_strKey != "")
                {
                    // Process the chart key
                    if (-1 == ProcessChartKey(f_strKey, f_nMessageType, ref l_strInstrumentTypeSymbolToken, ref l_nSegment))
                    {
                        // ProcessChartKey fills the token and segment through ref. If it fails,
                        // the method returns before any window exists.
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallPerformanceChart()", " ProcessChartKey() .", (short)1);
                        return;
                    }
                }
                // The chart is sized from the current width and height of the main form, and it
                // receives the logon response, session id and proxy settings it needs.
                CFrmPerformanceChart l_objPerformanceChart = new CFrmPerformanceChart(m_stInfoFeedUserLogOnResponse, m_strSessionId, f_strKey,
                                                                        (short)0, l_strInstrumentTypeSymbolToken, l_nSegment, f_strChartTitle, "", this.Width, 
                                                                        this.Height, "", m_stProxyRegistryValuesStructure, false);
                // m_objMasterDelegateToPumpData is one multicast delegate shared by every open
                // chart. The first chart starts the chain and each later chart is appended with
                // +=, so every pumped message reaches every chart's ProcessMessage.
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objPerformanceChart.ProcessMessage);
                }
                else
                {
                    m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objPerformanceChart.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
                }

                // MdiParent is set before Show so the chart opens inside the terminal rather than
                // as a top-level window.
                l_objPerformanceChart.MdiParent = this;
                // Workspace-save and window-menu actions raised inside the chart are handled by
                // the terminal, which owns the workspace.
                l_objPerformanceChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmPerformanceChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                l_objPerformanceChart.m_eventProcessMenutItemWindow += new CFrmPerformanceChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);
                
                // Z-order, picture and maximise events feed the terminal's bookkeeping for its MDI
                // children.
                l_objPerformanceChart.MDIChildrenZOrderChangeEvent += new CFrmPerformanceChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objPerformanceChart.OnUIPictureChangeEvent += new CFrmPerformanceChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                l_objPerformanceChart.MaximizeWindowEvent += new CFrmPerformanceChart.MaximizeWindow(ControlWindowSize);

                // Requests to stop broadcast or index updates are passed back to the terminal,
                // which owns the subscriptions.
                l_objPerformanceChart.BcastDeleteRequestevent += new CFrmPerformanceChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
                l_objPerformanceChart.IndicesBcastDeleteRequestevent += new CFrmPerformanceChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);

                // Float and unfloat events let the terminal track the chart while it is detached.
                // Add requests for chart data go back through the terminal.
                l_objPerformanceChart.m_eventFloatWindow += new CFrmPerformanceChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objPerformanceChart.m_eventUnFloatWindow += new CFrmPerformanceChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
                l_objPerformanceChart.m_objSentAddReqForChartEvent += new CFrmPerformanceChart.m_objSentAddReqForChart(l_objfrmPerformanceChart_m_objSentAddReqForChartEvent);
                
                
                
                
                // The window is shown before its instrument data is loaded.
                l_objPerformanceChart.Show();
                
              
                if (f_strKey != "")
                {
                    // If loading fails, the window stays open and remains in the delegate chain,
                    // but it is not activated.
                    if (-1 == ProcessPerformanceChartInfo(l_objPerformanceChart, f_strKey, f_nMessageType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "f_objfrmMarketWatch_m_eventCallPerformanceChart()", " ProcessPerformanceChartInfo()", (short)1);
                        return;
                    }
                }
                // Activation happens only after the data has loaded, or directly when the key is
                // empty.
                l_objPerformanceChart.ActivatePerformanceChart();
            }
            catch (System.Exception l_objException)
            {
                // Exceptions are logged and not rethrown. A chart created before the failure stays
                // open and stays subscribed.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventCallPerformanceChart()", "Exception caught on Market Watch Call" + l_objException.Message, (short)1);
            }
        }
        /// <summary>
        /// Compact overload. f_strKey holds scrips separated by '-' and f_strChartTitle holds
        /// titles separated by '|', paired by index. f_nScripCount sets how many pairs are read.
        /// The incoming f_nMessageType is overwritten for each scrip.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventCallPerformanceChart(String f_strKey, int f_nMessageType, String f_strChartTitle, Int16 f_nScripCount)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallPerformanceChart()", " Application not initialised.", (short)1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallPerformanceChart()", " m_nLoginStatus Failed.", (short)1);
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            try
            {
                string l_strInstrumentTypeSymbolToken;
                int l_nSegment;
               
                l_strInstrumentTypeSymbolToken = "";
                l_nSegment = 0;

                // Example: a key of "3|a-1|b" splits into "3|a" and "1|b". Each piece keeps its
                // own '|' fields, which are read below.
                string[] l_strKeyCollection = f_strKey.Split('-');
                string[] l_strChartTitleCollection = f_strChartTitle.Split('|');
                // The chart is created empty, with the "CompactChart" mode and zero size. Scrips
                // are added to it one at a time inside the loop.
                CFrmPerformanceChart l_objCompactPerformanceChart = new CFrmPerformanceChart(m_stInfoFeedUserLogOnResponse, null, "", (short)0, "", 0, "", "CompactChart", 0, 0, "", m_stProxyRegistryValuesStructure, false);

                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objCompactPerformanceChart.ProcessMessage);
                }
                else
                {
                    m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(l_objCompactPerformanceChart.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
                }
                l_objCompactPerformanceChart.MdiParent = this;
                l_objCompactPerformanceChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmPerformanceChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                l_objCompactPerformanceChart.m_eventProcessMenutItemWindow += new CFrmPerformanceChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);

                l_objCompactPerformanceChart.MDIChildrenZOrderChangeEvent += new CFrmPerformanceChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objCompactPerformanceChart.OnUIPictureChangeEvent += new CFrmPerformanceChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                l_objCompactPerformanceChart.MaximizeWindowEvent += new CFrmPerformanceChart.MaximizeWindow(ControlWindowSize);

                l_objCompactPerformanceChart.BcastDeleteRequestevent += new CFrmPerformanceChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
                l_objCompactPerformanceChart.IndicesBcastDeleteRequestevent += new CFrmPerformanceChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);

                l_objCompactPerformanceChart.m_eventFloatWindow += new CFrmPerformanceChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objCompactPerformanceChart.m_eventUnFloatWindow += new CFrmPerformanceChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
                l_objCompactPerformanceChart.m_objSentAddReqForChartEvent += new CFrmPerformanceChart.m_objSentAddReqForChart(l_objfrmPerformanceChart_m_objSentAddReqForChartEvent);


                // The compact window is shown before any scrip is added to it.
                l_objCompactPerformanceChart.Show();
                for (int i = 0; i < f_nScripCount; i++)
                {
                    
                    // Empty pieces, such as one left by a trailing '-', are skipped.
                    if (l_strKeyCollection[i] != "")
                    {
                        // The first '|' field of the key chooses the message type: 3 or 4 gives 2,
                        // and any other number gives 1. "3|a" gives 2; "1|b" gives 1. A
                        // non-numeric first field throws, and the outer handler logs it.
                        if (Convert.ToInt32((l_strKeyCollection[i].Split('|'))[0]) == 3 || Convert.ToInt32((l_strKeyCollection[i].Split('|'))[0]) == 4)
                        {
                            f_nMessageType = 2;
                        }
                        else
                        {
                            f_nMessageType = 1;
                        }
                        // A failure for any scrip stops the whole loop. Scrips already added stay
                        // in the chart, but the chart is not activated.
                        if (-1 == ProcessChartKey(l_strKeyCollection[i], f_nMessageType, ref l_strInstrumentTypeSymbolToken, ref l_nSegment))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallPerformanceChart()", " ProcessChartKey() .", (short)1);
                            return;
                        }
                        // For segment 43, GetSymbolInfoforChart rewrites this scrip's title in
                        // place through ref. The exchange falls back to m_strExchange when the
                        // segment has no string.
                        if (43 == l_nSegment)
                        {
                            GetSymbolInfoforChart(l_strKeyCollection[i], ref l_strChartTitleCollection[i]);
                            l_objCompactPerformanceChart.Exchange = CCommonFunctions.GetStringForSegment(l_nSegment);
                            if (l_objCompactPerformanceChart.Exchange == "")
                            {
                                l_objCompactPerformanceChart.Exchange = m_strExchange;
                            }
                            l_objCompactPerformanceChart.Symbol = m_strSymbol;
                            // The token gets "<1" appended, so a token "ABC" is sent as "ABC<1".
                            // The title is used without the " LTP" suffix added on the generic
                            // path.
                            if (-1 == l_objCompactPerformanceChart.OpenChartFromQuickWatch(l_strKeyCollection[i], (l_strInstrumentTypeSymbolToken + '<' + Convert.ToString(1)), l_strChartTitleCollection[i], l_nSegment))
                            {
                                return;
                            }
                            // Skips the generic add below so the scrip is not added twice.
                            continue;
                        }
                        else if (28 == l_nSegment)
                        {
                            // For segment 28, only titles starting with "Mutual Fund" are added.
                            // The exchange is set even when the scrip is then skipped.
                            l_objCompactPerformanceChart.Exchange = CCommonFunctions.GetStringForSegment(l_nSegment);
                            if (l_strChartTitleCollection[i].StartsWith("Mutual Fund"))
                            {
                                GetSymbolInfoforChart(l_strKeyCollection[i], ref l_strChartTitleCollection[i]);
                                if (-1 == l_objCompactPerformanceChart.OpenChartFromQuickWatch(l_strKeyCollection[i], (l_strInstrumentTypeSymbolToken + '<' + Convert.ToString(1)), l_strChartTitleCollection[i], l_nSegment))
                                {
                                    return;
                                }
                                continue;
                            }
                            // A segment 28 scrip whose title does not start with "Mutual Fund"
                            // adds nothing to the chart.
                            continue;
                        }
                        // All other segments take this path, and " LTP" is appended to the title;
                        // "Gold" becomes "Gold LTP".
                        l_objCompactPerformanceChart.Exchange = CCommonFunctions.GetStringForSegment(l_nSegment);
                        if (-1 == l_objCompactPerformanceChart.OpenChartFromQuickWatch(l_strKeyCollection[i], (l_strInstrumentTypeSymbolToken + '<' + Convert.ToString(1)), l_strChartTitleCollection[i] + " LTP", l_nSegment))
                        {
                            return;
                        }
                    }
                    
                }
                
                // Reached only if every non-empty scrip was added without failure.
                l_objCompactPerformanceChart.ActivatePerformanceChart();
            }
            catch (System.Exception l_objException)
            {
                // Exceptions are logged and not rethrown. The compact window stays open with
                // whatever scrips were added before the failure.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventCallPerformanceChart()", "Exception caught on Market Watch Call" + l_objException.Message, (short)1);
            }
        }
        #endregion
    }
}
