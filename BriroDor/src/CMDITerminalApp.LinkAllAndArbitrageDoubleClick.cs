/*
 * Puts the terminal's child windows into linked mode from the MDI parent, and passes custom chart
 * inputs on to linked custom index charts. The Link All handler walks the current MDI children and
 * keeps only those that are visible and whose Name is one of the known window names. For each kept
 * window whose own link flag reads false, it calls that window's link/unlink event handler
 * directly, with null sender and arguments. The second handler reads the shared hashtable
 * m_objhashtableLinkedFormsObj. It hands its four arguments, unchanged, to CalculateScriptData on
 * each custom index chart stored there. Both methods pick out windows by their Name string rather
 * than by their type.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_NSE;
using VelviNor;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_QueryModule;
using TickerPlant_Common;
using System.Resources;
using TickerPlant_TPContentsNews;
using TickerPlant_ICEX;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using SelveLor;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TorveZo;
using TordaVia;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using BelbeNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using DalvaRix;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_NSEL;
using Tickerplant_SpreadSymbol;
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
using TickerPlant_CSE;
using TickerPlant_ACE;

using TickerPlant_Global;
using NorviNor;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Handles the Link All toolbar button. Each recognised, visible child whose flag shows it
        /// is not linked gets its own link/unlink handler called; linked, hidden or unknown
        /// children are left alone. Example: three children are open: a visible unlinked market
        /// watch, a hidden market depth, and a visible quotes window whose IsLinkGetQuotes is
        /// already true. Only the market watch handler runs. The depth window fails the visibility
        /// test and the quotes window takes the continue branch.
        /// </summary>
        private void m_ToolStripButtonLinkAll_Click(object sender, EventArgs e)
        {
            // j holds the child count only for the empty check below; the loop bound reads
            // MdiChildren.Length again on each pass.
            int j = 0;
            // One try block wraps the whole loop. An exception from any cast or handler call
            // therefore ends the pass: children after the failing one are not visited, and the
            // error is only logged.
            try
            {
                j = MdiChildren.Length;
                // Nothing is done when there are no children, or when there are children but none
                // is the active MDI child. So Link All has no effect until some child window is
                // active.
                if (j == 0 || ActiveMdiChild == null)
                {
                    return;
                }
                else
                {
                    // MdiChildren gives a new array each time it is read, so each MdiChildren[k]
                    // below indexes the child list as it stands at that moment, after any handler
                    // calls made for earlier children.
                    for (int k = 0; k < MdiChildren.Length; k++)
                    {
                        // Windows are told apart by their Name string, not their runtime type. The
                        // cast inside each case relies on a form carrying a given name being an
                        // instance of the matching class.
                        var n = MdiChildren[k].Name.ToString();

                        // Hidden children are skipped, so a window that is not visible keeps
                        // whatever link state it had.
                        if (MdiChildren[k].Visible == true)
                        {
                            // This is the whitelist of window names Link All acts on. Each entry
                            // comes from the owning class's static getter, except the strategy
                            // optimizer, which is compared with a literal. A name that passes this
                            // test but equals none of the case labels below runs through the
                            // switch untouched. So a window's getter value and its case literal
                            // must stay the same string when either one is edited.
                            if (n == CfrmMarketWatch.GetMarketWatchString() || n == CFrmMarketDepth.GetMarketDepthString()
                        || n == CFrmGetQuotes.GetGetQuoteString() || n == CFrmSelectChart.GetSelectChartString()
                        || n == CFrmQueryModuleOutput.GetStrategyOutputString() || n == CFrmTopNews.GetTopNewsString()
                        || n == CFrmEventTracker.GetEventTrackerString() || n == CFrmEventTrackerFAO.GetEventTrackerFAOString() || n == CFrmEventTrackerEquityIndex.GetEventTrackerEquityIndexString()
                        || n == CFrmProfileBasedMarketEye.GetProfileBasedMarketEyeString() || n == CFrmIntradayBlockDeals.GetIntraDayBlockDealsString()
                        || n == CFrmFAOBulkDeal.GetFAOIntraDayBlockDealsString()
                        || n == CFrmOnlineBulkDeal.GetOnlineBulkDealString() || n == CFrmPivotPointCalculator.GetPivotPointCalculatorString()
                        || n == CFrmTimeSales.GetTimeSalesString() || n == CFrmMarketWatchBulkDeal.GetMarketWatchBulkDealString()
                        || n == CFrmStrategyReport.GetStrategyReportString() || n == CFrmTechnical.GetTechnicalString()
                        || n == CFrmDailyPriceTrend.GetDailyPriceTrendString() || n == CFrmIndexTrend.GetIndexTrendString()
                        || n == CFrmTopGainers.GetTopGainersString() || n == CFrmTopLosers.GetTopLosersString() || n == FrmNSEBSETopGainers.GetTopGainersString()
                        || n == FrmNSEBSETopLosers.GetTopLosersString() || n == CFrmVolumeToppers.GetVolumeToppersString() || n == CFrmTurnOverToppers.GetTurnOverToppersString()
                        || n == CFrmLowPriceHighVolume.GetLowPriceHighVolumeString()
                        || n == CFrmUnusualVolumeStocks.GetUnusualVolumeStocksString()
                        || n == CFrmOnlyBuyersSellers.GetOnlyBuyersSellers()
                        || n == CFrmNewListing.GetNewsListing() || n == CFrmBarReversal.GetBarReversal()
                        || n == CFrmStockTrend.GetStockTrend() || n == CFrmStockScreener.GetStockScreener()
                        || n == CFrmEQPivotPointReport.GetEqPivotPointReport()
                        || n == CFrmEQMarketStatistic.GetEqMarketStatistics() || n == CFrmEQPreMarketStatistic.GetEqMarketStatistics()
                        || n == CFrmIntradayBulkDeals.GetIntradayBulkDealString()
                        || n == "FrmStrategyOptimizer"
                        || n == FrmDashBoard.GetDashBoardString()
                        || n == CFrmCommodityTrends.GetWindowName()
                        || n == CFrmDerivativesTrends.GetWindowName()
                        || n == CFrmCustomIndexChart.GetCustomChartString()
                        || n == CfrmArbitrageWatch.GetArbitrageWatchString()
                        || n == CFrmMarketProfile.GetMarketProfileString()
                        || n == CFrmCandleStickPatterns.GetCandleStickPatternString()
                        || n == CFrmDerivativeBarReversal.GetDerivativeBarReversalString()
                        || n == CFrmDerivativesTopGainers.GetDerivativesTopGainersString()
                        || n == CFrmBondCalcView.GetBondCalculatorViewString()
                        || n == FrmForexQuote.GetFOREXQuoteString()
                        || n == CFrmCandlestickPatternsCommodity.GetCommodityCandleStickPatternString()
                            )
                            {
                                // Each case follows one pattern: cast the child to its class, read
                                // that class's own link flag, and call its link/unlink handler
                                // only when the flag is false. Inside this switch, continue jumps
                                // to the next iteration of the enclosing for loop. No code follows
                                // the switch, so continue has the same effect as the break that
                                // closes each case. The handlers get null for both sender and
                                // EventArgs, so they must not read either argument; a failure
                                // there lands in the outer catch.
                                switch (n)
                                {
                                    // Market watch windows expose their state through
                                    // IsLinkMktWatch, and an unlinked one has its button handler
                                    // m_ButtonLinkUnlink_Click invoked.
                                    case "CfrmMarketWatch":
                                        {
                                            // The cast succeeds only if the child named
                                            // CfrmMarketWatch really is a CfrmMarketWatch. A form
                                            // of another class with that name would throw
                                            // InvalidCastException and end the whole pass through
                                            // the catch below.
                                            CfrmMarketWatch f_objfrmMarketWatch = (CfrmMarketWatch)(MdiChildren[k]);
                                            if (f_objfrmMarketWatch.IsLinkMktWatch)
                                                continue;
                                            else
                                                f_objfrmMarketWatch.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        // Reached only after the handler call, because the linked
                                        // branch has already left this iteration through continue.
                                        break;

                                    // The bond calculator view uses the generic IsLink flag rather
                                    // than a window-specific one, and the same button handler name
                                    // as the market watch.
                                    case "CFrmBondCalcView":
                                        {
                                            // The local reuses the market watch variable name but
                                            // holds the bond calculator view. Each case body sits
                                            // in its own braces, which gives it a separate scope
                                            // and lets the name repeat.
                                            CFrmBondCalcView f_objfrmMarketWatch = (CFrmBondCalcView)(MdiChildren[k]);
                                            if (f_objfrmMarketWatch.IsLink)
                                                continue;
                                            else
                                                f_objfrmMarketWatch.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;
                                    // Market depth follows the market watch pattern, with its own
                                    // IsLinkMktDepth flag and button handler.
                                    case "CFrmMarketDepth":
                                        {
                                            CFrmMarketDepth f_objfrmMarketDepth = (CFrmMarketDepth)(MdiChildren[k]);
                                            if (f_objfrmMarketDepth.IsLinkMktDepth)
                                                continue;
                                            else
                                                f_objfrmMarketDepth.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Quotes windows are linked through the menu-item handler
                                    // m_ToolStripMenuItemLinkUnlink_Click rather than a button
                                    // handler. The handler to call differs by class and must be
                                    // checked when a new case is added.
                                    case "CFrmGetQuotes":
                                        {
                                            CFrmGetQuotes f_objfrmGetQuotes = (CFrmGetQuotes)(MdiChildren[k]);
                                            if (f_objfrmGetQuotes.IsLinkGetQuotes)
                                                continue;
                                            else
                                                f_objfrmGetQuotes.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Select chart windows have their CheckedChanged handler
                                    // called directly. No Checked value is set here; the handler
                                    // is simply invoked with null arguments like the others.
                                    case "CFrmSelectChart":
                                        {
                                            CFrmSelectChart f_objfrmselectChart = (CFrmSelectChart)(MdiChildren[k]);
                                            if (f_objfrmselectChart.IsLinkSelectChart)
                                                continue;
                                            else
                                                f_objfrmselectChart.m_ToolStripButtonLinkUnlink_CheckedChanged(null, null);

                                        }
                                        break;
                                    // Arbitrage watch windows read IsLinkArbitrageWatch and are
                                    // linked through the menu-item handler, as quotes windows are.
                                    case "CfrmArbitrageWatch":
                                        {
                                            CfrmArbitrageWatch f_objfrmArbitrage = (CfrmArbitrageWatch)(MdiChildren[k]);
                                            if (f_objfrmArbitrage.IsLinkArbitrageWatch)
                                                continue;
                                            else
                                                f_objfrmArbitrage.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                        }
                                        break;
                                    // Custom index charts use the CheckedChanged handler, as
                                    // select chart does. These are also the windows that the row
                                    // double-click handler at the end of this file sends script
                                    // data to.
                                    case "CFrmCustomIndexChart":
                                        {
                                            CFrmCustomIndexChart f_objfrmCustomChart = (CFrmCustomIndexChart)(MdiChildren[k]);
                                            if (f_objfrmCustomChart.IsLinkCustomChart)
                                                continue;
                                            else
                                                f_objfrmCustomChart.m_ToolStripButtonLinkUnlink_CheckedChanged(null, null);
                                        }
                                        break;
                                    // Query module output windows check IsLinkQueryModuleOutput
                                    // and use the plain button handler.
                                    case "CFrmQueryModuleOutput":
                                        {
                                            CFrmQueryModuleOutput f_objfrmQueryModuleOutput = (CFrmQueryModuleOutput)(MdiChildren[k]);
                                            if (f_objfrmQueryModuleOutput.IsLinkQueryModuleOutput)
                                                continue;
                                            else
                                                f_objfrmQueryModuleOutput.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Top news windows check IsLinkTopNews and use the menu-item
                                    // handler.
                                    case "CFrmTopNews":
                                        {

                                            CFrmTopNews f_objfrmTopNews = (CFrmTopNews)(MdiChildren[k]);
                                            if (f_objfrmTopNews.IsLinkTopNews)
                                                continue;
                                            else
                                                f_objfrmTopNews.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Event tracker windows come in three classes, each with its
                                    // own flag. This general one reads IsLinkEventTracker.
                                    case "CFrmEventTracker":
                                        {

                                            CFrmEventTracker f_objfrmEventTracker = (CFrmEventTracker)(MdiChildren[k]);
                                            if (f_objfrmEventTracker.IsLinkEventTracker)
                                                continue;
                                            else
                                                f_objfrmEventTracker.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // The FAO variant is a separate class with the flag
                                    // IsLinkEventTrackerFAO, and is matched by its own case label.
                                    case "CFrmEventTrackerFAO":
                                        {

                                            // Reusing the local name f_objfrmEventTracker across
                                            // the three event tracker cases compiles only because
                                            // each case body has its own braced scope.
                                            CFrmEventTrackerFAO f_objfrmEventTracker = (CFrmEventTrackerFAO)(MdiChildren[k]);
                                            if (f_objfrmEventTracker.IsLinkEventTrackerFAO)
                                                continue;
                                            else
                                                f_objfrmEventTracker.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // The equity index variant reads
                                    // IsLinkEventTrackerEquityIndex; the handler name is the same
                                    // button handler as the other two trackers.
                                    case "CFrmEventTrackerEquityIndex":
                                        {

                                            CFrmEventTrackerEquityIndex f_objfrmEventTracker = (CFrmEventTrackerEquityIndex)(MdiChildren[k]);
                                            if (f_objfrmEventTracker.IsLinkEventTrackerEquityIndex)
                                                continue;
                                            else
                                                f_objfrmEventTracker.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Profile based market eye windows read
                                    // IsLinkProfileBasedMarketEye and use the button handler.
                                    case "CFrmProfileBasedMarketEye":
                                        {

                                            CFrmProfileBasedMarketEye f_objfrmProfileBasedMarketEye = (CFrmProfileBasedMarketEye)(MdiChildren[k]);
                                            if (f_objfrmProfileBasedMarketEye.IsLinkProfileBasedMarketEye)
                                                continue;
                                            else
                                                f_objfrmProfileBasedMarketEye.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Intraday block deal windows read IsLinkIntradayBlockDeals;
                                    // the filter above reaches them through
                                    // GetIntraDayBlockDealsString.
                                    case "CFrmIntradayBlockDeals":
                                        {
                                            CFrmIntradayBlockDeals f_objfrmIntradayBlockDeals = (CFrmIntradayBlockDeals)(MdiChildren[k]);
                                            if (f_objfrmIntradayBlockDeals.IsLinkIntradayBlockDeals)
                                                continue;
                                            else
                                                f_objfrmIntradayBlockDeals.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // The FAO bulk deal case keeps a local named after intraday
                                    // block deals but casts to CFrmFAOBulkDeal and reads
                                    // IsLinkFAOBulkDeal.
                                    case "CFrmFAOBulkDeal":
                                        {
                                            CFrmFAOBulkDeal f_objfrmIntradayBlockDeals = (CFrmFAOBulkDeal)(MdiChildren[k]);
                                            if (f_objfrmIntradayBlockDeals.IsLinkFAOBulkDeal)
                                                continue;
                                            else
                                                f_objfrmIntradayBlockDeals.m_ButtonLinkUnlink_Click(null, null);
                                        }
                                        break;

                                    // Online bulk deal windows use braces around both branches,
                                    // but the logic is the same: skip when IsLinkOnlineBulkDeal is
                                    // true, otherwise call the button handler.
                                    case "CFrmOnlineBulkDeal":
                                        {
                                            CFrmOnlineBulkDeal f_objfrmOnlineBulkDeals = (CFrmOnlineBulkDeal)(MdiChildren[k]);
                                            if (f_objfrmOnlineBulkDeals.IsLinkOnlineBulkDeal)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmOnlineBulkDeals.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The pivot point calculator is linked through the menu-item
                                    // handler, unlike the equity pivot point report further down,
                                    // which uses the button handler.
                                    case "CFrmPivotPointCalculator":
                                        {
                                            CFrmPivotPointCalculator f_objfrmPivotPointCalc = (CFrmPivotPointCalculator)(MdiChildren[k]);
                                            if (f_objfrmPivotPointCalc.IsLinkPivotPointCalc)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmPivotPointCalc.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Time and sales windows read IsLinkTimeSales and are linked
                                    // through the menu-item handler.
                                    case "CFrmTimeSales":
                                        {
                                            CFrmTimeSales f_objfrmTimeSales = (CFrmTimeSales)(MdiChildren[k]);
                                            if (f_objfrmTimeSales.IsLinkTimeSales)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTimeSales.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The strategy optimizer is the one window matched by a
                                    // literal in both the filter and this label, so renaming that
                                    // form means editing both strings here.
                                    case "FrmStrategyOptimizer":
                                        {
                                            FrmStrategyOptimizer f_objfrmStrategyOptimizer = (FrmStrategyOptimizer)(MdiChildren[k]);
                                            if (f_objfrmStrategyOptimizer.IsLink)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmStrategyOptimizer.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The dashboard, like the bond calculator and strategy
                                    // optimizer, reports its state through the generic IsLink
                                    // property.
                                    case "FrmDashBoard":
                                        {
                                            FrmDashBoard f_objfrmDashBoard = (FrmDashBoard)(MdiChildren[k]);
                                            if (f_objfrmDashBoard.IsLink)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmDashBoard.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Market watch bulk deal windows are linked through the
                                    // menu-item handler, not the button handler used by the plain
                                    // market watch.
                                    case "CFrmMarketWatchBulkDeal":
                                        {
                                            CFrmMarketWatchBulkDeal f_objfrmMarketWatchDeal = (CFrmMarketWatchBulkDeal)(MdiChildren[k]);
                                            if (f_objfrmMarketWatchDeal.IsLinkMktWatchBulkDeal)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmMarketWatchDeal.m_ToolStripMenuItemLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Strategy report windows read IsLinkStrategyReport and use
                                    // the button handler.
                                    case "CFrmStrategyReport":
                                        {
                                            CFrmStrategyReport f_objfrmStrategyReport = (CFrmStrategyReport)(MdiChildren[k]);
                                            if (f_objfrmStrategyReport.IsLinkStrategyReport)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmStrategyReport.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Daily price trend windows read IsLinkDailyPriceTrend and use
                                    // the button handler.
                                    case "CFrmDailyPriceTrend":
                                        {
                                            CFrmDailyPriceTrend f_objfrmDailyPriceTrend = (CFrmDailyPriceTrend)(MdiChildren[k]);
                                            if (f_objfrmDailyPriceTrend.IsLinkDailyPriceTrend)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmDailyPriceTrend.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Market profile windows read IsLinkMarketProfile and use the
                                    // button handler.
                                    case "CFrmMarketProfile":
                                        {
                                            CFrmMarketProfile f_objfrmMarketProfile = (CFrmMarketProfile)(MdiChildren[k]);
                                            if (f_objfrmMarketProfile.IsLinkMarketProfile)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmMarketProfile.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;


                                    // Technical windows read IsLinkTechnical and use the button
                                    // handler.
                                    case "CFrmTechnical":
                                        {
                                            CFrmTechnical f_objfrmtechnical = (CFrmTechnical)(MdiChildren[k]);
                                            if (f_objfrmtechnical.IsLinkTechnical)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmtechnical.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Index trend windows read IsLinkIndexTrend and use the button
                                    // handler.
                                    case "CFrmIndexTrend":
                                        {
                                            CFrmIndexTrend f_objfrmindextrend = (CFrmIndexTrend)(MdiChildren[k]);
                                            if (f_objfrmindextrend.IsLinkIndexTrend)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmindextrend.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The top gainers flag is singular, IsLinkTopGainer. The
                                    // derivatives gainers window further down uses the plural
                                    // IsLinkTopGainers.
                                    case "CFrmTopGainers":
                                        {
                                            CFrmTopGainers f_objfrmTopGainers = (CFrmTopGainers)(MdiChildren[k]);
                                            if (f_objfrmTopGainers.IsLinkTopGainer)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTopGainers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The top losers flag is spelled IsLinkTopLooser, and that
                                    // spelling must be kept when reading it.
                                    case "CFrmTopLosers":
                                        {
                                            CFrmTopLosers f_objfrmTopLoosers = (CFrmTopLosers)(MdiChildren[k]);
                                            if (f_objfrmTopLoosers.IsLinkTopLooser)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTopLoosers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // FrmNSEBSETopGainers is a separate class that happens to have
                                    // the same flag name as CFrmTopGainers. Its getter and case
                                    // label must still give a name distinct from CfrmTopGainers
                                    // for both cases to be reachable.
                                    case "FrmNSEBSETopGainers":
                                        {
                                            FrmNSEBSETopGainers f_objfrmTopGainers = (FrmNSEBSETopGainers)(MdiChildren[k]);
                                            if (f_objfrmTopGainers.IsLinkTopGainer)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTopGainers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // FrmNSEBSETopLosers mirrors CFrmTopLosers, including the
                                    // IsLinkTopLooser spelling, but is matched by its own label.
                                    case "FrmNSEBSETopLosers":
                                        {
                                            FrmNSEBSETopLosers f_objfrmTopLoosers = (FrmNSEBSETopLosers)(MdiChildren[k]);
                                            if (f_objfrmTopLoosers.IsLinkTopLooser)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTopLoosers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Volume toppers windows read IsLinkVolumeToppers and use the
                                    // button handler.
                                    case "CFrmVolumeToppers":
                                        {
                                            CFrmVolumeToppers f_objfrmVolumeToppers = (CFrmVolumeToppers)(MdiChildren[k]);
                                            if (f_objfrmVolumeToppers.IsLinkVolumeToppers)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmVolumeToppers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Turnover toppers windows read IsLinkTurnOverToppers and use
                                    // the button handler.
                                    case "CFrmTurnOverToppers":
                                        {
                                            CFrmTurnOverToppers f_objfrmTurnOverToppers = (CFrmTurnOverToppers)(MdiChildren[k]);
                                            if (f_objfrmTurnOverToppers.IsLinkTurnOverToppers)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmTurnOverToppers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Low price high volume windows read IsLinkLowPriceHighVolume
                                    // and use the button handler.
                                    case "CFrmLowPriceHighVolume":
                                        {
                                            CFrmLowPriceHighVolume f_objfrmLowPriceHighVolume = (CFrmLowPriceHighVolume)(MdiChildren[k]);
                                            if (f_objfrmLowPriceHighVolume.IsLinkLowPriceHighVolume)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmLowPriceHighVolume.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Unusual volume stock windows read IsLinkUnusualVolumeStocks
                                    // and use the button handler.
                                    case "CFrmUnusualVolumeStocks":
                                        {
                                            CFrmUnusualVolumeStocks f_objfrmUnusualVolumeStocks = (CFrmUnusualVolumeStocks)(MdiChildren[k]);
                                            if (f_objfrmUnusualVolumeStocks.IsLinkUnusualVolumeStocks)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmUnusualVolumeStocks.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Only buyers and sellers windows reach this case through the
                                    // getter GetOnlyBuyersSellers in the filter; their flag is
                                    // IsLinkOnlyBuyersSellers.
                                    case "CFrmOnlyBuyersSellers":
                                        {
                                            CFrmOnlyBuyersSellers f_objfrmOnlyBuyersSellers = (CFrmOnlyBuyersSellers)(MdiChildren[k]);
                                            if (f_objfrmOnlyBuyersSellers.IsLinkOnlyBuyersSellers)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmOnlyBuyersSellers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // New listing windows pass the filter through GetNewsListing,
                                    // which must return the literal CFrmNewListing for this case
                                    // to run.
                                    case "CFrmNewListing":
                                        {
                                            CFrmNewListing f_objfrmNewListing = (CFrmNewListing)(MdiChildren[k]);
                                            if (f_objfrmNewListing.IsLinkNewListing)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmNewListing.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Bar reversal windows read IsLinkBarReversal. The derivative
                                    // bar reversal class below has a flag of the same name.
                                    case "CFrmBarReversal":
                                        {
                                            CFrmBarReversal f_objfrmBarReversal = (CFrmBarReversal)(MdiChildren[k]);
                                            if (f_objfrmBarReversal.IsLinkBarReversal)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmBarReversal.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Stock trend windows read IsLinkStockTrend and use the button
                                    // handler.
                                    case "CFrmStockTrend":
                                        {
                                            CFrmStockTrend f_objfrmStockTrend = (CFrmStockTrend)(MdiChildren[k]);
                                            if (f_objfrmStockTrend.IsLinkStockTrend)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmStockTrend.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Stock screener windows read IsLinkStockScreener and use the
                                    // button handler.
                                    case "CFrmStockScreener":
                                        {
                                            CFrmStockScreener f_objfrmStockScreen = (CFrmStockScreener)(MdiChildren[k]);
                                            if (f_objfrmStockScreen.IsLinkStockScreener)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmStockScreen.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The equity pivot point report reuses the calculator's local
                                    // variable name but is a different class, with its own flag
                                    // IsLinkEqPivotPointReport and the button handler.
                                    case "CFrmEQPivotPointReport":
                                        {
                                            CFrmEQPivotPointReport f_objfrmPivotPointCalc = (CFrmEQPivotPointReport)(MdiChildren[k]);
                                            if (f_objfrmPivotPointCalc.IsLinkEqPivotPointReport)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmPivotPointCalc.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Equity market statistic windows read
                                    // IsLinkEqMarketStatistics and use the button handler.
                                    case "CFrmEQMarketStatistic":
                                        {
                                            CFrmEQMarketStatistic f_FrmEqMarketStatisctic = (CFrmEQMarketStatistic)(MdiChildren[k]);
                                            if (f_FrmEqMarketStatisctic.IsLinkEqMarketStatistics)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_FrmEqMarketStatisctic.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // The pre-market statistic class shares the flag name
                                    // IsLinkEqMarketStatistics and the getter name
                                    // GetEqMarketStatistics with the market statistic class. Its
                                    // getter must still return CFrmEQPreMarketStatistic to land in
                                    // this case rather than the one above.
                                    case "CFrmEQPreMarketStatistic":
                                        {
                                            CFrmEQPreMarketStatistic f_FrmEQPreMarketStatisctic = (CFrmEQPreMarketStatistic)(MdiChildren[k]);
                                            if (f_FrmEQPreMarketStatisctic.IsLinkEqMarketStatistics)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_FrmEQPreMarketStatisctic.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Intraday bulk deal windows read IsLinkIntradaybulkDeal, with
                                    // a lowercase b, and use the button handler.
                                    case "CFrmIntradayBulkDeals":
                                        {
                                            CFrmIntradayBulkDeals f_objfrmIntradayBulkDeal = (CFrmIntradayBulkDeals)(MdiChildren[k]);
                                            if (f_objfrmIntradayBulkDeal.IsLinkIntradaybulkDeal)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmIntradayBulkDeal.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Commodity trend windows pass the filter through the generic
                                    // GetWindowName getter, and read IsLinkCommodityTrends.
                                    case "CFrmCommodityTrends":
                                        {
                                            CFrmCommodityTrends f_frmCommodityTrends = (CFrmCommodityTrends)(MdiChildren[k]);
                                            if (f_frmCommodityTrends.IsLinkCommodityTrends)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_frmCommodityTrends.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;


                                    // Derivatives trend windows also pass the filter through
                                    // GetWindowName, on their own class, and read
                                    // IsLinkDerivativesTrends.
                                    case "CFrmDerivativesTrends":
                                        {
                                            CFrmDerivativesTrends f_frmDerivativesTrends = (CFrmDerivativesTrends)(MdiChildren[k]);
                                            if (f_frmDerivativesTrends.IsLinkDerivativesTrends)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_frmDerivativesTrends.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Candlestick pattern windows read IsLinkCandleStick; the
                                    // commodity candlestick class at the end of the switch has a
                                    // flag of the same name.
                                    case "CFrmCandleStickPatterns":
                                        {

                                            CFrmCandleStickPatterns f_objfrmCandleStickPatterns = (CFrmCandleStickPatterns)(MdiChildren[k]);
                                            if (f_objfrmCandleStickPatterns.IsLinkCandleStick)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmCandleStickPatterns.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Derivative bar reversal windows read IsLinkBarReversal, the
                                    // same flag name as CFrmBarReversal, but on their own class.
                                    case "CFrmDerivativeBarReversal":
                                        {

                                            CFrmDerivativeBarReversal f_objfrmDerivativeBarreversal = (CFrmDerivativeBarReversal)(MdiChildren[k]);
                                            if (f_objfrmDerivativeBarreversal.IsLinkBarReversal)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmDerivativeBarreversal.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Forex quote windows read IsLinkForexQuote and use the button
                                    // handler.
                                    case "FrmForexQuote":
                                        {
                                            FrmForexQuote f_objfrmForexQuote = (FrmForexQuote)(MdiChildren[k]);
                                            if (f_objfrmForexQuote.IsLinkForexQuote)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmForexQuote.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Derivatives top gainers windows read the plural
                                    // IsLinkTopGainers, unlike the two other gainers classes.
                                    case "CFrmDerivativesTopGainers":
                                        {
                                            CFrmDerivativesTopGainers lObj_DerivativesTopGainers = (CFrmDerivativesTopGainers)(MdiChildren[k]);
                                            if (lObj_DerivativesTopGainers.IsLinkTopGainers)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                lObj_DerivativesTopGainers.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                    // Commodity candlestick windows reuse the flag name
                                    // IsLinkCandleStick and the button handler, and are matched by
                                    // their own label CFrmCandlestickPatternsCommodity.
                                    case "CFrmCandlestickPatternsCommodity":
                                        {

                                            CFrmCandlestickPatternsCommodity f_objfrmcandlePtrnsCmdty = (CFrmCandlestickPatternsCommodity)(MdiChildren[k]);
                                            if (f_objfrmcandlePtrnsCmdty.IsLinkCandleStick)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                f_objfrmcandlePtrnsCmdty.m_ButtonLinkUnlink_Click(null, null);
                                            }
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under this method's name to the terminal event log file,
                // with a final argument of 1, and is not rethrown. The click therefore never fails
                // visibly, and any children not yet reached keep their current link state.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "m_ToolStripButtonLinkAll_Click()", ex.Message, 1);

            }
        }    //end of m_ToolStripButtonLinkAll_Click       

        /// <summary>
        /// Sends one set of custom chart inputs to every custom index chart currently held in the
        /// linked-forms hashtable. Each stored value is read as a Form and matched by Name against
        /// the custom chart getter. Matching charts receive all four arguments unchanged through
        /// CalculateScriptData, and other linked windows are passed over. Hashtable enumeration
        /// order is not defined, so with two linked charts either may be recalculated first. There
        /// is no try block here, so an exception from a cast or from CalculateScriptData propagates
        /// to the caller.
        /// </summary>
        private void f_objfrmArbitrageWatch_m_eventRowDoubleClick(Hashtable f_objCustomChartHashtable, string f_strCustomFormula, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable)
        {
            string f_strFormName;
            // The enumerator walks the table's key/value entries. Only the values, the linked
            // forms, are used here, and the keys are not read.
            IDictionaryEnumerator objEnumForms = m_objhashtableLinkedFormsObj.GetEnumerator();
            while (objEnumForms.MoveNext())
            {
                // The cast to Form requires every value stored in the linked-forms table to be a
                // Form; any other object would throw InvalidCastException here.
                f_strFormName = ((Form)(objEnumForms.Value)).Name.ToString();
                if (m_objhashtableLinkedFormsObj != null && m_objhashtableLinkedFormsObj.Count > 0 && f_strFormName == CFrmCustomIndexChart.GetCustomChartString())
                {
                    // This cast, as in Link All, depends on the Name match: a form of another
                    // class that carried the custom chart name would throw InvalidCastException.
                    CFrmCustomIndexChart f_frmCustomIndexChart = (CFrmCustomIndexChart)objEnumForms.Value;
                    // Each matching chart receives the same hashtable objects rather than copies.
                    // A chart that modifies them during its calculation therefore changes what
                    // charts handled after it will see.
                    f_frmCustomIndexChart.CalculateScriptData(f_objCustomChartHashtable, f_strCustomFormula, f_objKeyAndContractType, f_objInstrumentTypeHashtable);
                }
            }
        }



    }
}
