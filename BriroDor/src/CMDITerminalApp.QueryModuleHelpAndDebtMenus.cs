/*
 * Opens the main window's tool, market-scan, help and debt/money child windows from menu clicks.
 * Most launch handlers run the same guard chain: application initialised, user logged in, parent
 * menu visible and enabled, item enabled, and room left in the worksheet for another window. Only
 * then do they switch the column profile off, build the form, attach the shared UI events and show
 * it as an MDI child. The query-module output window also gets many request and lookup events
 * routed back to this class, and its ProcessMessage is chained onto a shared multicast delegate so
 * data reaches every open copy. The strategy builder and online help windows are each held in one
 * field that their close handlers reset to null, so the next click builds a new instance.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TickerPlant_Common;

using TickerPlant_UI;
using BelbeNor;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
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
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using DalvaRix;
using SelveLor;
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
using NorviNor;
using Tickerplant_SpreadSymbol;

using TickerPlant_DCE;
using TickerPlant_NSEL;
using TordaVia;
using TorveZo;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Query Module Events

        /// <summary>
        /// Opens a new, non-modal query-module output window each time the guards pass, so several
        /// can be open at once. Each one is wired to this class's request handlers and symbol
        /// lookups, and is added to the query-module data pump.
        /// </summary>
        private void  m_ToolstrpMenuQueryModule_Click(object sender, EventArgs e)
        {
            this.Refresh();
                                  
            // Both flags are passed to the output form's constructor. The auto-refresh flag turns
            // false only when the Query Module item is disabled. The handler returns further down
            // in that case, so a window that gets built always receives true here.
            bool l_bAutoRefreshDisable = true;
            bool bStrategyReportMenuStatus = true;

            if (m_ToolstrpMenuQueryModule.Enabled == false)
                l_bAutoRefreshDisable = false;

            // The query-module output window is always built with the strategy-report flag false,
            // whatever its initial value. The strategy builder handler below instead takes this
            // value from the Strategy Report menu item.
            bStrategyReportMenuStatus = false;

            // Zero in the initialisation or login field means the app is not ready. The refusal is
            // written to the error log under this handler's name at level 1, and no window opens.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolstrpMenuQueryModule_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolstrpMenuQueryModule_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // These menu-state checks make a click count only when the Tools menu is visible and
            // enabled and this item is enabled. A click raised while the menu is hidden or greyed
            // out therefore opens nothing.
            if (this.m_MenuItemTools.Visible == false)
                return;

            if (this.m_MenuItemTools.Enabled == false)
                return;

            if (this.m_ToolstrpMenuQueryModule.Enabled == false)
                return;

            // A return of -1 means the worksheet already holds its maximum number of windows, so
            // the new window is refused before any form is constructed.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            // Every launch handler in this section turns the column profile off after its guards
            // pass and before it creates its form.
            EnableColumnProfile(false);

            CFrmQueryModuleOutput l_objFrmQueryModuleOutput = new CFrmQueryModuleOutput(l_bAutoRefreshDisable, bStrategyReportMenuStatus);

        l_objFrmQueryModuleOutput.StartPosition = FormStartPosition.CenterScreen;
            // Attaches the events every UI child form shares with the main window. The
            // query-module-specific events are wired separately below.
            AttachUIFormEvents(l_objFrmQueryModuleOutput);

            // The MDI parent is set before Show, so the form opens inside this main window rather
            // than as a separate top-level window.
            l_objFrmQueryModuleOutput.MdiParent = this;
            // Each indicator is wired as a pair of events. One asks this class to start the
            // broadcast request for that indicator, and the other asks it to delete the request. A
            // pair left out here means that indicator's requests from this window are never acted
            // on.
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestMovAvg += new TickerPlant_QueryModule.CFrmQueryModuleOutput.SendControlBCastRequestMovAvg(m_objFrmQueryModule_m_eventSendBCastRequestMovAvg);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestMovAvg += new TickerPlant_QueryModule.CFrmQueryModuleOutput.SendDeleteBCastRequestMovAvg(m_objFrmQueryModule_m_eventDeleteBCastRequestMovAvg);
            //for DoubleEMA
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestDEMA += new CFrmQueryModuleOutput.SendControlBCastRequestDEMA(m_objFrmQueryModule_m_eventSendBCastRequestDEMA);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestDEMA += new CFrmQueryModuleOutput.SendDeleteBCastRequestDEMA(m_objFrmQueryModule_m_eventDeleteBCastRequestDEMA); 
            //for TripleEMA
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestTEMA += new CFrmQueryModuleOutput.SendControlBCastRequestTEMA(m_objFrmQueryModule_m_eventSendBCastRequestTEMA);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestTEMA += new CFrmQueryModuleOutput.SendDeleteBCastRequestTEMA(m_objFrmQueryModule_m_eventDeleteBCastRequestTEMA);
            //for Ichimoku
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestIchimoku += new CFrmQueryModuleOutput.SendControlBCastRequestIchimoku(m_objFrmQueryModule_m_eventSendBCastRequestIchimoku);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestIchimoku += new CFrmQueryModuleOutput.SendDeleteBCastRequestIchimoku(m_objFrmQueryModule_m_eventDeleteBCastRequestIchimoku);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestBollinger += new CFrmQueryModuleOutput.SendControlBCastRequestBollinger(m_objFrmQueryModule_m_eventSendBCastRequestBollinger);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestBollinger += new CFrmQueryModuleOutput.DeleteControlBCastRequestBollinger(m_objFrmQueryModule_m_eventDeleteBCastRequestBollinger);

            //for Donchian
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestDonchian += new CFrmQueryModuleOutput.SendControlBCastRequestDonchian(m_objFrmQueryModule_m_eventSendBCastRequestDonchian);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestDonchian += new CFrmQueryModuleOutput.DeleteControlBCastRequestDonchian(m_objFrmQueryModule_m_eventDeleteBCastRequestDonchian);            

            //for CMF
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestCMF += new CFrmQueryModuleOutput.SendControlBCastRequestCMF(l_objFrmQueryModuleOutput_m_eventSendBCastRequestCMF);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestCMF += new CFrmQueryModuleOutput.DeleteControlBCastRequestCMF(l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestCMF);
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestHV += new CFrmQueryModuleOutput.SendControlBCastRequestHV(l_objFrmQueryModuleOutput_m_eventSendBCastRequestHV);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestHV += new CFrmQueryModuleOutput.DeleteControlBCastRequestHV(l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestHV);
            //PowerTrade
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestPowerTrade += new CFrmQueryModuleOutput.SendControlBCastRequestPowerTrade(l_objFrmQueryModuleOutput_m_eventSendBCastRequestPowerTrade);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestPowerTrade += new CFrmQueryModuleOutput.DeleteControlBCastRequestPowerTrade(l_objFrmQueryModuleOutput_m_eventDeleteBCastRequestPowerTrade);
            l_objFrmQueryModuleOutput.m_eventSendBCastRequestMACD += new CFrmQueryModuleOutput.SendControlBCastRequestMACD(m_objFrmQueryModule_m_eventSendBCastRequestMACD);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestMACD += new CFrmQueryModuleOutput.DeleteControlBCastRequestMACD(m_objFrmQueryModule_m_eventDeleteBCastRequestMACD);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestSuperTrend += new CFrmQueryModuleOutput.SendControlBCastRequestSuperTrend(m_objFrmQueryModule_m_eventSendBCastRequestSuperTrend);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestSuperTrend += new CFrmQueryModuleOutput.SendDeleteBCastRequestSuperTrend(m_objFrmQueryModule_m_eventDeleteBCastRequestSuperTrend);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestParabolicSAR += new CFrmQueryModuleOutput.SendControlBCastRequestParabolicSAR(m_objFrmQueryModule_m_eventSendBCastRequestParabolicSAR);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestParabolicSAR += new CFrmQueryModuleOutput.SendDeleteBCastRequestParabolicSAR(m_objFrmQueryModule_m_eventDeleteBCastRequestParabolicSAR);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestRSI += new CFrmQueryModuleOutput.SendControlBCastRequestRSI(m_objFrmQueryModule_m_eventSendBCastRequestRSI);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestRSI += new CFrmQueryModuleOutput.SendDeleteBCastRequestRSI(m_objFrmQueryModule_m_eventDeleteBCastRequestRSI);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestCMO += new CFrmQueryModuleOutput.SendControlBCastRequestCMO(m_objFrmQueryModule_m_eventSendBCastRequestCMO);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestCMO += new CFrmQueryModuleOutput.SendDeleteBCastRequestCMO(m_objFrmQueryModule_m_eventDeleteBCastRequestCMO);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestAROON += new CFrmQueryModuleOutput.SendControlBCastRequestAROON(m_objFrmQueryModule_m_eventSendBCastRequestAROON);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestAROON += new CFrmQueryModuleOutput.SendDeleteBCastRequestAROON(m_objFrmQueryModule_m_eventDeleteBCastRequestAROON);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestATR += new CFrmQueryModuleOutput.SendControlBCastRequestATR(m_objFrmQueryModule_m_eventSendBCastRequestATR);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestATR += new CFrmQueryModuleOutput.SendDeleteBCastRequestATR(m_objFrmQueryModule_m_eventDeleteBCastRequestATR);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestROC += new CFrmQueryModuleOutput.SendControlBCastRequestROC(m_objFrmQueryModule_m_eventSendBCastRequestROC);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestROC += new CFrmQueryModuleOutput.SendDeleteBCastRequestROC(m_objFrmQueryModule_m_eventDeleteBCastRequestROC);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestCCI += new CFrmQueryModuleOutput.SendControlBCastRequestCCI(m_objFrmQueryModule_m_eventSendBCastRequestCCI);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestCCI += new CFrmQueryModuleOutput.SendDeleteBCastRequestCCI(m_objFrmQueryModule_m_eventDeleteBCastRequestCCI);

            l_objFrmQueryModuleOutput.m_eventSendBCastRequestTRIX += new CFrmQueryModuleOutput.SendControlBCastRequestTRIX(m_objFrmQueryModule_m_eventSendBCastRequestTRIX);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestTRIX += new CFrmQueryModuleOutput.SendDeleteBCastRequestTRIX(m_objFrmQueryModule_m_eventDeleteBCastRequestTRIX);


            l_objFrmQueryModuleOutput.m_eventSendBCastRequestStochastic += new CFrmQueryModuleOutput.SendControlBCastRequestStochastic(m_objFrmQueryModule_m_eventSendBCastRequestStochastic);
            l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestStochastic += new CFrmQueryModuleOutput.SendDeleteBCastRequestStochastic(m_objFrmQueryModule_m_eventDeleteBCastRequestStochastic);
 
            //for Keltner
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestKeltner += new CFrmQueryModuleOutput.SendControlBCastRequestKeltner(m_objFrmQueryModule_m_eventSendBCastRequestKeltner);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestKeltner += new CFrmQueryModuleOutput.SendDeleteBCastRequestKeltner(m_objFrmQueryModule_m_eventDeleteBCastRequestKeltner);

             l_objFrmQueryModuleOutput.m_eventSendBCastRequestPriceQuery += new CFrmQueryModuleOutput.SendControlBCastRequestPriceQuery(m_objFrmQueryModule_m_eventSendBCastRequestPriceQuery);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestPriceQuery += new CFrmQueryModuleOutput.SendDeleteBCastRequestPriceQuery(m_objFrmQueryModule_m_eventDeleteBCastRequestPriceQuery);

             // Lets the output window ask this class for an index code rather than resolve it
             // itself.
             l_objFrmQueryModuleOutput.m_eventGetQMIndexCode += new CFrmQueryModuleOutput.GetQMIndexCode(m_objFrmQueryModule_m_eventGetQMIndexCode);

             //QM volume
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestQMVolume += new CFrmQueryModuleOutput.SendControlBCastRequestQMVolume(m_objFrmQueryModule_m_eventSendBCastRequestQMVolume);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestQMVolume += new CFrmQueryModuleOutput.DeleteControlBCastRequestQMVolume(m_objFrmQueryModule_m_eventDeleteBCastRequestQMVolume);
             //QM OI
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestQMOI += new CFrmQueryModuleOutput.SendControlBCastRequestQMOI(m_objFrmQueryModule_m_eventSendBCastRequestQMOI);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestQMOI += new CFrmQueryModuleOutput.DeleteControlBCastRequestQMOI(m_objFrmQueryModule_m_eventDeleteBCastRequestQMOI);

             //ADX
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestADX += new CFrmQueryModuleOutput.SendControlBCastRequestADX(m_objFrmQueryModule_m_eventSendBCastRequestADX);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestADX += new CFrmQueryModuleOutput.SendDeleteBCastRequestADX(m_objFrmQueryModule_m_eventDeleteBCastRequestADX);
             //Williams
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestWilliams += new CFrmQueryModuleOutput.SendControlBCastRequestWilliams(m_objFrmQueryModule_m_eventSendBCastRequestWilliams);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestWilliams += new CFrmQueryModuleOutput.SendDeleteBCastRequestWilliams(m_objFrmQueryModule_m_eventDeleteBCastRequestWilliams);
             //PivotPoint
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestPivotPoint += new CFrmQueryModuleOutput.SendControlBCastRequestPivotPoint(m_objFrmQueryModule_m_eventSendBCastRequestPivotPoint);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestPivotPoint += new CFrmQueryModuleOutput.SendDeleteBCastRequestPivotPoint(m_objFrmQueryModule_m_eventDeleteBCastRequestPivotPoint);
             //Swing
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestSwing += new CFrmQueryModuleOutput.SendControlBCastRequestSwing(m_objFrmQueryModule_m_eventSendBCastRequestSwing);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestSwing += new CFrmQueryModuleOutput.SendDeleteBCastRequestSwing(m_objFrmQueryModule_m_eventDeleteBCastRequestSwing);

             //PVT
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestPVT += new CFrmQueryModuleOutput.SendControlBCastRequestPVT(m_objFrmQueryModule_m_eventSendBCastRequestPVT);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestPVT += new CFrmQueryModuleOutput.SendDeleteBCastRequestPVT(m_objFrmQueryModule_m_eventDeleteBCastRequestPVT);

             //OPM
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestOPM += new CFrmQueryModuleOutput.SendControlBCastRequestOPM(m_objFrmQueryModule_m_eventSendBCastRequestOPM);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestOPM += new CFrmQueryModuleOutput.SendDeleteBCastRequestOPM(m_objFrmQueryModule_m_eventDeleteBCastRequestOPM);

             //PowerBlaster
             l_objFrmQueryModuleOutput.m_eventSendBCastRequestPowerBlaster += new CFrmQueryModuleOutput.SendControlBCastRequestPowerBlaster(m_objFrmQueryModule_m_eventSendBCastRequestPowerBlaster);
             l_objFrmQueryModuleOutput.m_eventDeleteBCastRequestPowerBlaster += new CFrmQueryModuleOutput.SendDeleteBCastRequestPowerBlaster(m_objFrmQueryModule_m_eventDeleteBCastRequestPowerBlaster);
         
            // Lookup events that let the output window pull index-name and symbol lists, per
            // exchange and segment, from the main application. Two of them reuse handlers that
            // also serve the filtered market watch.
            l_objFrmQueryModuleOutput.m_eventGetGarnoTecNames += new CFrmQueryModuleOutput.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
            l_objFrmQueryModuleOutput.m_eventGetNSEIndexNames += new CFrmQueryModuleOutput.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);

            l_objFrmQueryModuleOutput.m_eventGetBSEEQSymbols += new CFrmQueryModuleOutput.m_objGetBSEEQSymbols(m_objFrmQueryModuleOutput_m_eventGetBSEEQSymbols);
	        l_objFrmQueryModuleOutput.m_eventGetNSEEQSymbols += new CFrmQueryModuleOutput.m_objGetNSEEQSymbols(m_objFrmQueryModuleOutput_m_eventGetNSEEQSymbols);
	        l_objFrmQueryModuleOutput.m_eventGetNSEFAOSymbols += new CFrmQueryModuleOutput.m_objGetNSEFAOSymbols(m_objFrmQueryModuleOutput_m_eventGetNSEFAOSymbols);
            l_objFrmQueryModuleOutput.m_eventGetMCXSEEQSymbols += new CFrmQueryModuleOutput.m_objGetMCXSEEQSymbols(m_objFrmQueryModuleOutput_m_eventGetMCXSEEQSymbols);
            l_objFrmQueryModuleOutput.m_eventGetMCXSEEQIndexSymbols += new CFrmQueryModuleOutput.m_objGetMCXSEEQIndexSymbols(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);            
	        l_objFrmQueryModuleOutput.m_eventGetMCXSEDERSymbols += new CFrmQueryModuleOutput.m_objGetMCXSEDERSymbols(m_objFrmQueryModuleOutput_m_eventGetMCXSEDERSymbols);
	        l_objFrmQueryModuleOutput.m_eventGetMCXSEFuturesSymbols += new CFrmQueryModuleOutput.m_objGetMCXSEFuturesSymbols(m_objFrmQueryModuleOutput_m_eventGetMCXSEFuturesSymbols);
            l_objFrmQueryModuleOutput.m_eventGetNCXFuturesSymbols += new CFrmQueryModuleOutput.m_objGetNCXFuturesSymbols(m_objFrmQueryModuleOutput_m_eventGetNCXFuturesSymbols);
	        l_objFrmQueryModuleOutput.m_eventGetMCXSymbols += new CFrmQueryModuleOutput.m_objGetMCXSymbols(m_objFrmQueryModuleOutput_m_eventGetMCXSymbols);

            l_objFrmQueryModuleOutput.m_eventGetTPContributorsFOREXSpotSymbols += new CFrmQueryModuleOutput.m_objGetTPContributorsFOREXSpotSymbols(m_objFrmQueryModuleOutput_m_eventGetTPContributorsFOREXSpotSymbols);
	        l_objFrmQueryModuleOutput.m_eventGetNCDEXFuturesSymbols += new CFrmQueryModuleOutput.m_objGetNCDEXFuturesSymbols(m_objFrmQueryModuleOutput_m_eventGetNCDEXFuturesSymbols);
	        
	        // A double-clicked row in this window goes to the same handler the market watch uses.
	        l_objFrmQueryModuleOutput.m_eventRowDoubleClick += new CFrmQueryModuleOutput.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);

            // Link and unlink button clicks are routed to the main window's shared link handlers.
            l_objFrmQueryModuleOutput.m_eventLinked += new CFrmQueryModuleOutput.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            l_objFrmQueryModuleOutput.m_eventUnlinked += new CFrmQueryModuleOutput.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
            // Chart back-test parameters and the strategy check are answered by this class's
            // getChartBacktestInputTracker and isStrategy methods.
            l_objFrmQueryModuleOutput.m_eventChartParameter += new CFrmQueryModuleOutput.m_DelChartParameter(getChartBacktestInputTracker);
            l_objFrmQueryModuleOutput.m_eventisStrategy += new CFrmQueryModuleOutput.m_DelisStrategy(isStrategy);

            // The pump delegate is shared by all open query-module windows. The first window
            // creates it, and each later window appends its own ProcessMessage to it. For example,
            // after three windows have opened, a single invocation of the pump calls all three
            // ProcessMessage methods in order.
            if (null == m_EventPumpQueryModuleDataToActiveWindow)
            {
                m_EventPumpQueryModuleDataToActiveWindow = new m_objDelegateToPumpQueryModuleDataToActiveWindow(l_objFrmQueryModuleOutput.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpQueryModuleDataToActiveWindow l_objDelegateToPumpQueryModuleDataToActiveWindow = new m_objDelegateToPumpQueryModuleDataToActiveWindow(l_objFrmQueryModuleOutput.ProcessMessage);
                m_EventPumpQueryModuleDataToActiveWindow += l_objDelegateToPumpQueryModuleDataToActiveWindow;
            }
            // Portfolio-profile application requests from this window are handled by this class.
            l_objFrmQueryModuleOutput.m_eventApplyPorfolioProfile += new CFrmQueryModuleOutput.ApplyPorfolioProfile(l_objFrmQueryModuleOutput_m_eventApplyPorfolioProfile);

            // All subscriptions are attached before Show, so events the form raises while it loads
            // already reach their handlers.
            l_objFrmQueryModuleOutput.Show();
        }

        /// <summary>
        /// Opens the strategy builder as a modal, top-most dialog and keeps a single instance in
        /// m_objFrmStrategyBuilder. Unlike the other launchers, it does not check the worksheet
        /// window limit, and it is not made an MDI child.
        /// </summary>
        private void m_MenuItemStrategyBuilder_Click(object sender, EventArgs e)
        {
            this.Refresh();
            bool l_bAutoRefreshDisable = true;
            bool bStrategyReportMenuStatus = true;
            // The auto-refresh flag follows the Query Module item's enabled state, not this
            // item's.
            if (m_ToolstrpMenuQueryModule.Enabled == false)
                l_bAutoRefreshDisable = false;


            // The strategy-report flag follows the Strategy Report menu item. The builder
            // therefore gets true only while that item is enabled.
            if (m_MenuItemStrategyReport.Enabled == false)
            {
                bStrategyReportMenuStatus = false;
            }

            // These log entries carry the name m_ToolStripMenuItemStrategyBuilder_Click, not this
            // method's actual name, so search the log by that string.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemStrategyBuilder_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemStrategyBuilder_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Only the Tools menu's visibility is checked here, not whether it is enabled. The
            // click still needs both the Strategy Builder item and the Strategy Module item to be
            // enabled.
            if (this.m_MenuItemTools.Visible == false)
                return;


            if (this.m_MenuItemStrategyBuilder.Enabled == false)
                return;

            if (this.m_ToolStripMenuItemStrategyModule.Enabled == false)
                return;


            EnableColumnProfile(false);

            // The builder is created once and reused while the field is set. Its FormClosing
            // handler resets the field to null, so the next click constructs a fresh instance.
            if (null == m_objFrmStrategyBuilder)
            {
                // The constructor receives the logged-in user id, an empty string, the two
                // menu-state flags and false.
                m_objFrmStrategyBuilder = new TickerPlant_QueryModule.CFrmStrategyBuilder
                                                     (m_strUserId, "", l_bAutoRefreshDisable, bStrategyReportMenuStatus, false);
                m_objFrmStrategyBuilder.StartPosition = FormStartPosition.CenterScreen;
                m_objFrmStrategyBuilder.FormClosing += new FormClosingEventHandler(m_objFrmStrategyBuilder_FormClosing);
                m_objFrmStrategyBuilder.TopMost = true;
                // ShowDialog blocks this handler until the builder closes. By then FormClosing has
                // already cleared the field.
                m_objFrmStrategyBuilder.ShowDialog();
                return;
            }
            else
            {
                // An existing builder is shown again as a modal dialog on top rather than
                // replaced.
                m_objFrmStrategyBuilder.TopMost = true;
                m_objFrmStrategyBuilder.ShowDialog();
                return;
            }
        }

        /// <summary>
        /// Routes a request raised elsewhere to the Strategy Builder click handler. It passes null
        /// sender and arguments, which that handler never reads, so the same guards apply as for a
        /// real menu click.
        /// </summary>
        private void l_objFrmQueryModuleOutput_m_eventOpenStrategyBuilder()
        {
            m_MenuItemStrategyBuilder_Click(null, null);
        }

        /// <summary>
        /// Clearing the field on closing is what makes the next Strategy Builder click build a new
        /// form.
        /// </summary>
        private void m_objFrmStrategyBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objFrmStrategyBuilder = null;
        }

        #endregion

        #region Unusual Events

        /// <summary>
        /// Opens a commodity unusual-crashers window as an MDI child. It is gated on the
        /// Commodities menu and the Unusual item instead of the Tools menu.
        /// </summary>
        private void unusualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " unusualToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " unusualToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemCommodities.Visible == false)
                return;

            if (this.m_MenuItemCommodities.Enabled == false)
                return;

            if (this.m_MenuItemUnusual.Enabled == false)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);

            // A new form is built on every accepted click; no reference to it is kept in this
            // class.
            CFrmCommodityUnusualCrashers l_objFrmCommodityUnusualCrashers = new CFrmCommodityUnusualCrashers();
            l_objFrmCommodityUnusualCrashers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmCommodityUnusualCrashers);

            l_objFrmCommodityUnusualCrashers.MdiParent = this;
            l_objFrmCommodityUnusualCrashers.Show();
        }

        /// <summary>
        /// Same launch sequence as the commodity version, but gated on the Derivatives menu and its
        /// Unusuals/Crashers item, and it opens the derivatives form.
        /// </summary>
        private void m_ToolStripMenuItemUnusualsCrashers_Click(object sender, EventArgs e)
        {
            this.Refresh();
            
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemUnusualsCrashers_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemUnusualsCrashers_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (this.m_MenuItemDerivatives.Visible == false)
                return;

            if (this.m_MenuItemDerivatives.Enabled == false)
                return;

            if (this.m_ToolStripMenuItemUnusualsCrashers.Enabled == false)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);

            // Each accepted click creates an independent derivatives window; no reference to it is
            // kept here.
            CFrmDerivativesUnusualsCrashers l_objFrmDerivativesUnusualsCrashers = new CFrmDerivativesUnusualsCrashers();
            l_objFrmDerivativesUnusualsCrashers.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmDerivativesUnusualsCrashers);

            l_objFrmDerivativesUnusualsCrashers.MdiParent = this;
            l_objFrmDerivativesUnusualsCrashers.Show();
        }
        #endregion

        #region Help

        /// <summary>
        /// Opens the local compiled help file with the program the shell associates with it. No
        /// initialisation or login check is made, so this works before login.
        /// </summary>
        private void m_MenuItemHelpTopics_Click(object sender, EventArgs e)
        {
            string l_strFileName = "MarketView_Terminal\\LorvaDex-MVTerminal.chm"; //Help File name

            // The relative name is joined to the startup path with a backslash. For example, a
            // startup path of C:\App gives C:\App\MarketView_Terminal\LorvaDex-MVTerminal.chm.
            string l_strHelpFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + l_strFileName;

            // The existence check avoids Process.Start failing on a missing file; the user gets a
            // message box instead.
            if (File.Exists(l_strHelpFile))
            {
                System.Diagnostics.Process.Start(l_strHelpFile);
            }
            else
            {
                // A top-most message box is used so the notice is not hidden behind other windows.
                CTopMostMessageBox.Show("Help File not Found. Please contact support@helpdesk.example", "Ticker MVT™ Help");
            }
        }

        /// <summary>
        /// Shows the online help window for the home web page, keeping a single instance in
        /// m_objFrmOnlineHelp. Only initialisation is checked; login is not required.
        /// </summary>
        private void m_MenuItemOnlineHelp_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOnlineHelp_Click()", " Application not initialised.", 1);
                return;
            }

            // A new help window is created only when none is recorded. The FormClosed handler
            // resets the field when the window closes.
            if (null == m_objFrmOnlineHelp)
            {
                m_objFrmOnlineHelp = new TickerPlant_UI.CFrmHelp((Int32)EnumWebPageType.ENUM_WEB_PAGE_HOME
                                                                              );

                if (null == m_objFrmOnlineHelp)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemOnlineHelp_Click()", "Help Initialization Failed.", 1);
                    return;
                }

                // The close handler is attached before Show, so closing the window always reaches
                // it and frees the field for the next click.
                m_objFrmOnlineHelp.FormClosed += new FormClosedEventHandler(m_objFrmOnlineHelp_FormClosed);
                m_objFrmOnlineHelp.Show();
            }
            else
            {
                // When a help window is already open, it is brought to focus instead of opening a
                // second one.
                m_objFrmOnlineHelp.Focus();
            }
        }

        /// <summary>
        /// Clears the stored help window reference after the window closes. This happens only while
        /// the app is marked initialised; otherwise the call is logged and the reference is left as
        /// it is.
        /// </summary>
        private void m_objFrmOnlineHelp_FormClosed(object sender, FormClosedEventArgs e)
        {

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmOnlineHelp_FormClosed()", " Application not initialised.", 1);
                return;
            }

            if (null != m_objFrmOnlineHelp)
            {
                m_objFrmOnlineHelp = null;
            }
        }

        #endregion

        private void m_MenuItemForex_Click(object sender, EventArgs e)
        {

        }

        #region Debt and Money Menu
       
        /// <summary>
        /// Opens a new BPLR window as an MDI child, gated on the Debt/Money menu and its BPLR item,
        /// with the same guard chain as the other launchers.
        /// </summary>
        private void m_MenuItemDebtMoneyBPLR_Click(object sender, EventArgs e)
             {
            
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyBPLR_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDebtMoneyBPLR_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.m_MenuItemDebtMoney.Visible == false)
                return;

            if (this.m_MenuItemDebtMoney.Enabled == false)
                return;

            if (this.m_MenuItemDebtMoneyBPLR.Enabled == false)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            EnableColumnProfile(false);

            // A new form is built on every accepted click, so several BPLR windows can be open
            // together within the worksheet limit.
            CFrmDebtMoneyBPLR l_objFrmDebtMoneyBPLR = new CFrmDebtMoneyBPLR();
            // The FormClosed subscription goes to l_objFrmDebtMoneyBPLR_FormClosed, whose body
            // does nothing on close.
            l_objFrmDebtMoneyBPLR.FormClosed += new FormClosedEventHandler(l_objFrmDebtMoneyBPLR_FormClosed);
            l_objFrmDebtMoneyBPLR.StartPosition = FormStartPosition.CenterScreen;
            // Shared UI events are attached before the MDI parent is set and the form is shown,
            // matching the order used by the other launchers.
            AttachUIFormEvents(l_objFrmDebtMoneyBPLR);

            l_objFrmDebtMoneyBPLR.MdiParent = this;
            l_objFrmDebtMoneyBPLR.Show();
        }


        #region "l_objFrmDebtMoneyBASERATE_FormClosed"
        private void l_objFrmDebtMoneyBPLR_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void l_objFrmDebtMoneyBASERATE_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion
        #endregion
    
    }
}
