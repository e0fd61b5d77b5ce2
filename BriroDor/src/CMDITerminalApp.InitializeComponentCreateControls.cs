/*
 * Builds the main window's controls: the top menu strip and its menus, the status strip, a status
 * list view, a splitter, the context menus, a tooltip, an image list, a timer and the worksheet
 * tab control. Every field is created first, then layout is suspended on the containers and the
 * form. Next the main menu and the File menu are configured and the Markets menu is begun. The
 * remaining setup continues in InitializeComponentPart2 through InitializeComponentPart5, called
 * in that order, while layout is still suspended.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Data.Sql;
using System.Configuration.Install;
using System.Collections.Generic;
using System.Security.Principal;


using FennoRel;






using Microsoft.Win32;


using TickerPlant_Common;


using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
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
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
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

using System.ServiceProcess;







#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        /// <summary>
        /// All controls are created before any property is set, because the AddRange calls here
        /// list items that are only configured further down or in the later parts. The five
        /// workspace slot items and the separators around them start hidden and have no text. The
        /// three name text boxes each accept at most 25 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_MainMenu = new System.Windows.Forms.MenuStrip();
            this.m_MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSepratorExit = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemInsertWorkSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDeleteWorkSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveWorkSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveAsWorkSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet = new FennoRel.CTickerPlantTextBoxWorkSpace();
            this.m_MenuItemSeperatorWorkSheet = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemNewWorkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSaveWorkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveAsWorkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace = new FennoRel.CTickerPlantTextBoxWorkSpace();
            this.m_MenuItemRenameWrkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTextBoxWrkSpaceName = new FennoRel.CTickerPlantTextBoxWorkSpace();
            this.m_MenuItemCloseWorkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWrkSpaceMngr = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSepratorWorkSpace1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemWorkSpace1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorkSpace2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorkSpace3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorkSpace4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorkSpace5 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSeparatorWorkSpace2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFilteredPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketWatchProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFilteredTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFilteredPredefinedMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketwatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemArbitragewatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemArbitragewatchEQ = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemArbitragewatchCOMDTY = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemArbitragewatchFX = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIntradayBlockDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEQBulkDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFAOBulkDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemProfileBasedBulkDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForexQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemNewChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemExpiredContractSelectChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPerfChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCustomChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTimeSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTickWatchToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketMovementToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemEventTracker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemEventTrackerEquity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemEventTrackerFAO = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemEventTrackerIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuitemEventTrackerEquityIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemProfileBasedMarketEye = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIndicesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemChartsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDomesticIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDomesticIndicesIndexWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDomesticIndicesIndexChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorldIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemKeyIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIndexBeta = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketProfileToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquities = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopGainer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopGainerOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopGainerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLate15minTopGainerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopLosesr = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopLoserOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTopLoserReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemVolumeToppers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemVolumeMovers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSectorMovers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemVolumeToppersOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemVolumeToppersReport = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOverToppersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLowPriceHighVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemUnusualVolumeStocks = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAdvanceDeclines = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAdvanceDeclinesOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAdvanceDeclinesReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketTurnOver = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOnlyBuyersSellers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSectorGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSectorLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIndexDrivers = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemNewListing = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemADRPrices = new System.Windows.Forms.ToolStripMenuItem();

            this.m_ToolStripMenuItemBarReversal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemStockTrend = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemEquityStockScreenerToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerFundamentalToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerPriceToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerVolumeToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityStockScreenerCandleStickPatterns = new System.Windows.Forms.ToolStripMenuItem();

            this.m_ToolStripMenuItemIntradayBulkDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDeliveryReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLASReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityPivotPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemQuantitativeAnalysisToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyPriceTrendsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemTechnicalToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIndexTrendToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquityResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMarketStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPreMarketStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCallAuction = new System.Windows.Forms.ToolStripMenuItem();
            this.bangladeshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dACAStockExchangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemCommodities = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemActiveContract = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityUnderlyings = new System.Windows.Forms.ToolStripMenuItem();
            this.commodityOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityWareHouseReport = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemLMEReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReport24Hrs = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItem24HrsInterofficeComposite = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItem24HrsBrokersQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportRing = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportCompositeEvaluation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportEvaluation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportMorningEvaluation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportEveningEvaluation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMEReportHistorical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMonthlyAverage = new System.Windows.Forms.ToolStripMenuItem();
            this.marketOpenInterestFuturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLMECashPriceReport = new System.Windows.Forms.ToolStripMenuItem();
            this.promptDatesReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuLMESummary = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemCommoditySpotPricesReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemInternationalSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIntlSpotMarketReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodityMarketAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityTopLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMktAnalysisOIGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMktAnalysisOILosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodityMarketTurnOver = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemUnusual = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityTrendsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBombayMetalExchnage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBullionReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCandlestickPatternsCommodityReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityPivotPointToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodityMandiSpotReport = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItemMandiSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.compToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodityMarketStatistics = new System.Windows.Forms.ToolStripMenuItem();




            this.m_MenuItemDerivatives = new System.Windows.Forms.ToolStripMenuItem();

            this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings = new System.Windows.Forms.ToolStripMenuItem();
            this.M_ToolStripMenuItemmostActiveMCXSEContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.M_ToolStripMenuItemallContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.M_ToolStripMenuItemSX_40Future = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSX40Option = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMostActiveAllContractsPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMCXSEMostActiveSX40Put = new System.Windows.Forms.ToolStripMenuItem();
            this.M_ToolStripMenuItemmostActiveMCXSECallsAllContract = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemallContractsCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSX40Call = new System.Windows.Forms.ToolStripMenuItem();
            
            this.m_MenuItemMostActiveUnderlyings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMostActiveContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAllContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNiftyFutures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNiftyOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXNiftyJrFutures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXNiftyJrOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXITFutures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXITOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankNiftyFutures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankNiftyOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNX100Futures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNX100Options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStockFutures = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStockOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYMidcap50FuturesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYMidcap50OptionsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMiniNIFITYFuturesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMiniNIFTYOptionsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMostActivePuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMostActivePutsAllContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXNIFTYJuniorPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXITPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBANKNIFTYPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNX100Puts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStockPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYMidcap50PutsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMiniNIFTYPutsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMostActiveCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMostActiveCallsAllContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXNIFTYJuniorCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNXITCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBANKNIFTYCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCNX100Calls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStockCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNIFTYMidcap50CallsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMiniNIFTYCallsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            
            this.m_MenuItemMarketReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDerivativesTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDerivativesTopLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketAnalysisOIGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketAnalysisOILosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDerivativesMarketTurnOver = new System.Windows.Forms.ToolStripMenuItem();
         
            this.m_ToolStripMenuItemDerivativePutCallRatio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemUnusualsCrashers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDERVTrendsToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDerivativeBarReversal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPivotPointFAOToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketWideOpenPositionToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDerivativeMarketStatistic = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemForex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForexReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWorldCurrencyForwards = new System.Windows.Forms.ToolStripMenuItem();
            this.worldCurrencyInINRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForexFuturesReport = new System.Windows.Forms.ToolStripMenuItem();
            this.fWDRateCalculatorUSDINRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fWDRateCalculatorHistoricalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCrossCurrencyMatrixToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFEDAIReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFOREXFXCalendar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForexPivotPointToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForexResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFedai_Report = new System.Windows.Forms.ToolStripMenuItem();




            this.m_MenuItemDebtMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyMostActive = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPrimaryIssuances = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyTopLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyVolumeToppers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyBenchMarkRates = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyRBIReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankDepositRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFCNRBankDepositeRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNREBankDepositeRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankTermDepositeRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankMCLRDepositeRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBankSAVINGSDepositeRatesToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyBPLR = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyBASERATE = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMoneyMktReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneySpreadAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDebtMoneyMarketStastics = new System.Windows.Forms.ToolStripMenuItem();




            this.m_MenuItemECOIND = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemWPIReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCPIReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemECONCalendarToolStrip = new System.Windows.Forms.ToolStripMenuItem();



            this.m_MenuItemMutualFund = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNAVReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNewFundOffer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAUMReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemRankings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemRankingsTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemRankingsLaggards = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMFScreener = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemProfileBasedMutualFund = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCompareFunds = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNAVReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemInsuranceRankings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemInsurenceTopGainer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemInsurenceTopLoosers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemProfileBasedInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemComparePolicies = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTickerwireAndProfiled = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTickerWireNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTickerWireProfiledNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDowJonesNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDowJonesNewsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDowJonesNewsProfilebased = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPTINews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAgriWatchNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBSENews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMoneyLifeNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCMOTSNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAllNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFilterManager = new System.Windows.Forms.ToolStripMenuItem();
            this.newsGridViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNewsAlerts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSetPopupON = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAlertHistory_News = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemCorporateInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCorporateFundamental = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNSEAnnouncementsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBSEAnnouncementsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBSEAnnouncementOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBSEAnnouncementReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBoardMeetingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBookClosure = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBulkDeals = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMFInvestments = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFIIInvestmentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDIITrading = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFIIsDerivativeTradesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCreditRatingToolStrip = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemTickerIntelligence = new System.Windows.Forms.ToolStripMenuItem();
            this.comentryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPortFolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTickerPortFolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBulkDealPortFolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMarketEyePortFolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSpreadPortfolioTolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCustomIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemColProfileSeprator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemColProfileSeprator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAlerts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSetAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemShowAlerts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSetAlertsON = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAlertHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIntraDayHistoryToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemParityCalcToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOptionCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFairValueCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemRiskCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemHedgeRatioCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDerivativePricer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOptionPricer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemContentViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCompareCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBondSensitiveAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemStrategyModule = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStrategyBuilder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolstrpMenuQueryModule = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStrategyReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStrategyOptimizer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOptionStrategy = new System.Windows.Forms.ToolStripMenuItem();
            this.dashBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOptionChainReq = new System.Windows.Forms.ToolStripMenuItem();
            this.chgInOIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionOIAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemFTKMCResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemVALROTRAResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();

            this.m_ToolStripMenuItemNewsheadlineFilter = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemChat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTV = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAudio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemChartDataWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemdownloadMasters = new System.Windows.Forms.ToolStripMenuItem();
            this.tickerForexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemUserStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMessageBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemToolBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemModuleListToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemChartToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTimeWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemLockToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDockAllToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemQuickWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemIndexWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNewsTicker = new System.Windows.Forms.ToolStripMenuItem();

            this.m_fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          
            this.m_MenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSeperatorWindows1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTileVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSeperatorWindows2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSeparatorWindows3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemReleaseNote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLiveSupport = new System.Windows.Forms.ToolStripMenuItem();


            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemAboutUs = new System.Windows.Forms.ToolStripMenuItem();
           
            this.m_ToolStripMenuItemCottonAssociationIndia = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodityResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFIMMResearchReportToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMFResearchReport = new System.Windows.Forms.ToolStripMenuItem();

            this.m_MenuItemInitialPublicOffer = new System.Windows.Forms.ToolStripMenuItem();


            this.m_MenuItemWorkSpaceToolBar = new System.Windows.Forms.ToolStripMenuItem();


            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_StatBar = new System.Windows.Forms.StatusStrip();
            this.m_StatBarPanelLogin = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_StatBarPanelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ProgressBarStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.m_statWorkSpaceName = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_statusBlankLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ToolStripLabelLiveSupport = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_statusLoginColor = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_StatusLabelBroadcast = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ListViewShowStatus = new System.Windows.Forms.ListView();
            this.m_SplitterStatus = new System.Windows.Forms.Splitter();
            this.m_WorkSpacetoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ImageListTabControl = new System.Windows.Forms.ImageList(this.components);
            this.m_ContextMenuStripWorkSheet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemRenameWrkSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTextBoxWrkSheetName = new FennoRel.CTickerPlantTextBoxWorkSpace();

            this.m_objBroadcastTimer = new System.Windows.Forms.Timer(this.components);
            this.m_ContextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPasteObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TabControlWorkSheet = new FennoRel.CLorvaDexTabControl();
            this.m_TabPageDefault = new System.Windows.Forms.TabPage();
            this.bangladeshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rSSFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNSEBSETopLoserReport = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticAnalysisSharpeRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticAnalysisSortinoRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticAnalysisTreynorRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemRolloverReport = new System.Windows.Forms.ToolStripMenuItem();


            this.m_ToolStripMenuItemLIBORReport = new System.Windows.Forms.ToolStripMenuItem();
            this.optionIVAndGreekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MainMenu.SuspendLayout();
            this.m_StatBar.SuspendLayout();
            this.m_ContextMenuStripWorkSheet.SuspendLayout();
            this.m_ContextMenuStripMain.SuspendLayout();
            this.m_TabControlWorkSheet.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MainMenu
            // 
            this.m_MainMenu.AllowMerge = false;
            this.m_MainMenu.BackColor = System.Drawing.Color.Transparent;
            this.m_MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemFile,
            this.m_MenuItemMarket,
            this.m_MenuItemEquities,
            this.m_MenuItemCommodities,
            this.m_MenuItemDerivatives,
            this.m_MenuItemForex,
            this.m_MenuItemDebtMoney,
            this.m_MenuItemECOIND,
            this.m_MenuItemMutualFund,
            this.m_MenuItemInsurance,
            this.m_MenuItemNews,
            this.m_MenuItemCorporateInfo,
            this.m_MenuItemTickerIntelligence,
            this.m_MenuItemTools,
            this.m_MenuItemView,
            this.m_MenuItemWindow,
            this.m_MenuItemHelp});
            this.m_MainMenu.Location = new System.Drawing.Point(0, 0);
            this.m_MainMenu.Name = "m_MainMenu";
            this.m_MainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_MainMenu.Size = new System.Drawing.Size(1025, 24);
            this.m_MainMenu.TabIndex = 1;
            this.m_MainMenu.Text = "menuStrip1";
            this.m_MainMenu.MouseEnter += new System.EventHandler(this.m_MainMenu_MouseEnter);
            // 
            // m_MenuItemFile
            // 
            this.m_MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemLogin,
            this.m_MenuItemLogOff,
            this.m_MenuItemSepratorExit,
            this.m_MenuItemInsertWorkSheet,
            this.m_ToolStripMenuItemDeleteWorkSheet,
            this.m_ToolStripMenuItemSaveWorkSheet,
            this.m_ToolStripMenuItemSaveAsWorkSheet,
            this.m_MenuItemSeperatorWorkSheet,
            this.m_MenuItemNewWorkSpace,
            this.m_MenuItemSaveWorkSpace,
            this.m_ToolStripMenuItemSaveAsWorkSpace,
            this.m_MenuItemRenameWrkSpace,
            this.m_MenuItemCloseWorkSpace,
            this.m_MenuItemWrkSpaceMngr,
            this.m_MenuItemSepratorWorkSpace1,
            this.m_MenuItemWorkSpace1,
            this.m_MenuItemWorkSpace2,
            this.m_MenuItemWorkSpace3,
            this.m_MenuItemWorkSpace4,
            this.m_MenuItemWorkSpace5,
            this.m_MenuItemSeparatorWorkSpace2,
            this.m_MenuItemExit});
            this.m_MenuItemFile.Name = "m_MenuItemFile";
            this.m_MenuItemFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.m_MenuItemFile.Text = "&File";
            this.m_MenuItemFile.DropDownOpening += new System.EventHandler(this.m_MenuItemFile_DropDownOpening);
            this.m_MenuItemFile.Click += new System.EventHandler(this.m_MenuItemFile_Click);
            // 
            // m_MenuItemLogin
            // 
            this.m_MenuItemLogin.Image = global::BriroDor.Properties.Resources.StatusLogin;
            this.m_MenuItemLogin.Name = "m_MenuItemLogin";
            this.m_MenuItemLogin.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemLogin.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemLogin.Text = "&Login";
            this.m_MenuItemLogin.Click += new System.EventHandler(this.m_MenuItemLogin_Click);
            // 
            // m_MenuItemLogOff
            // 
            this.m_MenuItemLogOff.Image = global::BriroDor.Properties.Resources.StatusLogOff;
            this.m_MenuItemLogOff.Name = "m_MenuItemLogOff";
            this.m_MenuItemLogOff.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemLogOff.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemLogOff.Text = "Log&Off";
            this.m_MenuItemLogOff.Click += new System.EventHandler(this.m_MenuItemLogOff_Click);
            // 
            // m_MenuItemSepratorExit
            // 
            this.m_MenuItemSepratorExit.Name = "m_MenuItemSepratorExit";
            this.m_MenuItemSepratorExit.Size = new System.Drawing.Size(231, 6);
            // 
            // m_MenuItemInsertWorkSheet
            // 
            this.m_MenuItemInsertWorkSheet.Image = global::BriroDor.Properties.Resources.plus1;
            this.m_MenuItemInsertWorkSheet.Name = "m_MenuItemInsertWorkSheet";
            this.m_MenuItemInsertWorkSheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemInsertWorkSheet.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemInsertWorkSheet.Text = "&Insert  WorkSheet";
            this.m_MenuItemInsertWorkSheet.Click += new System.EventHandler(this.m_ToolStripMenuItemNewWorkSheet_Click);
            // 
            // m_ToolStripMenuItemDeleteWorkSheet
            // 
            this.m_ToolStripMenuItemDeleteWorkSheet.Image = global::BriroDor.Properties.Resources.minus1;
            this.m_ToolStripMenuItemDeleteWorkSheet.Name = "m_ToolStripMenuItemDeleteWorkSheet";
            this.m_ToolStripMenuItemDeleteWorkSheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemDeleteWorkSheet.Size = new System.Drawing.Size(234, 22);
            this.m_ToolStripMenuItemDeleteWorkSheet.Text = "&Delete WorkSheet";
            this.m_ToolStripMenuItemDeleteWorkSheet.Click += new System.EventHandler(this.m_ToolStripMenuItemDeleteWorkSheet_Click);
            // 
            // m_ToolStripMenuItemSaveWorkSheet
            // 
            this.m_ToolStripMenuItemSaveWorkSheet.Image = global::BriroDor.Properties.Resources.SaveWorksheet;
            this.m_ToolStripMenuItemSaveWorkSheet.Name = "m_ToolStripMenuItemSaveWorkSheet";
            this.m_ToolStripMenuItemSaveWorkSheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemSaveWorkSheet.Size = new System.Drawing.Size(234, 22);
            this.m_ToolStripMenuItemSaveWorkSheet.Text = "Sa&ve WorkSheet";
            this.m_ToolStripMenuItemSaveWorkSheet.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveWorkSheet_Click);
            // 
            // m_ToolStripMenuItemSaveAsWorkSheet
            // 
            this.m_ToolStripMenuItemSaveAsWorkSheet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet});
            this.m_ToolStripMenuItemSaveAsWorkSheet.Name = "m_ToolStripMenuItemSaveAsWorkSheet";
            this.m_ToolStripMenuItemSaveAsWorkSheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemSaveAsWorkSheet.Size = new System.Drawing.Size(234, 22);
            this.m_ToolStripMenuItemSaveAsWorkSheet.Text = "Save As WorkSheet";
            // 
            // m_ToolStripMenuItemTxtBoxSaveAsWorkSheet
            // 
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.MaxLength = 25;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Name = "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet";
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.Size = new System.Drawing.Size(100, 14);
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.WSName = null;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ToolStripMenuItemTxtBoxSaveAsWorkSheet_KeyPress);
            // 
            // m_MenuItemSeperatorWorkSheet
            // 
            this.m_MenuItemSeperatorWorkSheet.Name = "m_MenuItemSeperatorWorkSheet";
            this.m_MenuItemSeperatorWorkSheet.Size = new System.Drawing.Size(231, 6);
            // 
            // m_MenuItemNewWorkSpace
            // 
            this.m_MenuItemNewWorkSpace.Image = global::BriroDor.Properties.Resources._13;
            this.m_MenuItemNewWorkSpace.Name = "m_MenuItemNewWorkSpace";
            this.m_MenuItemNewWorkSpace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemNewWorkSpace.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemNewWorkSpace.Text = "New &WorkSpace";
            this.m_MenuItemNewWorkSpace.Click += new System.EventHandler(this.m_MenuItemNewWorkSpace_Click);
            // 
            // m_MenuItemSaveWorkSpace
            // 
            this.m_MenuItemSaveWorkSpace.Image = global::BriroDor.Properties.Resources.SaveWorkspace;
            this.m_MenuItemSaveWorkSpace.Name = "m_MenuItemSaveWorkSpace";
            this.m_MenuItemSaveWorkSpace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemSaveWorkSpace.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemSaveWorkSpace.Text = "&Save WorkSpace";
            this.m_MenuItemSaveWorkSpace.Click += new System.EventHandler(this.m_MenuItemSaveWorkSpace_Click);
            // 
            // m_ToolStripMenuItemSaveAsWorkSpace
            // 
            this.m_ToolStripMenuItemSaveAsWorkSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace});
            this.m_ToolStripMenuItemSaveAsWorkSpace.Name = "m_ToolStripMenuItemSaveAsWorkSpace";
            this.m_ToolStripMenuItemSaveAsWorkSpace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemSaveAsWorkSpace.Size = new System.Drawing.Size(234, 22);
            this.m_ToolStripMenuItemSaveAsWorkSpace.Text = "Save As (WorkSpace)";
            // 
            // m_ToolStripMenuItemTxtBoxSaveAsWorkSpace
            // 
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.MaxLength = 25;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Name = "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace";
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.Size = new System.Drawing.Size(100, 14);
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.WSName = null;
            this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ToolStripMenuItemTxtBoxSaveAsWorkSpace_KeyPress);
            // 
            // m_MenuItemRenameWrkSpace
            // 
            this.m_MenuItemRenameWrkSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemTextBoxWrkSpaceName});
            this.m_MenuItemRenameWrkSpace.Name = "m_MenuItemRenameWrkSpace";
            this.m_MenuItemRenameWrkSpace.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemRenameWrkSpace.Text = "&Rename WorkSpace";
            this.m_MenuItemRenameWrkSpace.MouseHover += new System.EventHandler(this.m_MenuItemRenameWrkSpace_MouseHover);
            this.m_MenuItemRenameWrkSpace.Click += new System.EventHandler(this.m_MenuItemRenameWrkSpace_DropDownOpening);
            // 
            // m_MenuItemTextBoxWrkSpaceName
            // 
            this.m_MenuItemTextBoxWrkSpaceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_MenuItemTextBoxWrkSpaceName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_MenuItemTextBoxWrkSpaceName.MaxLength = 25;
            this.m_MenuItemTextBoxWrkSpaceName.Name = "m_MenuItemTextBoxWrkSpaceName";
            this.m_MenuItemTextBoxWrkSpaceName.Size = new System.Drawing.Size(100, 14);
            this.m_MenuItemTextBoxWrkSpaceName.WSName = null;
            this.m_MenuItemTextBoxWrkSpaceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ToolStripTextBoxWrkSpaceName_KeyPress);
            // 
            // m_MenuItemCloseWorkSpace
            // 
            this.m_MenuItemCloseWorkSpace.Image = global::BriroDor.Properties.Resources.cross;
            this.m_MenuItemCloseWorkSpace.Name = "m_MenuItemCloseWorkSpace";
            this.m_MenuItemCloseWorkSpace.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemCloseWorkSpace.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemCloseWorkSpace.Text = "&Close WorkSpace";
            this.m_MenuItemCloseWorkSpace.Click += new System.EventHandler(this.m_MenuItemCloseWorkSpace_Click);
            // 
            // m_MenuItemWrkSpaceMngr
            // 
            this.m_MenuItemWrkSpaceMngr.Name = "m_MenuItemWrkSpaceMngr";
            this.m_MenuItemWrkSpaceMngr.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemWrkSpaceMngr.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWrkSpaceMngr.Text = "WorkSpace &Manager";
            this.m_MenuItemWrkSpaceMngr.Click += new System.EventHandler(this.m_ToolStripMenuItemWrkSpaceMngr_Click);
            // 
            // m_MenuItemSepratorWorkSpace1
            // 
            this.m_MenuItemSepratorWorkSpace1.Name = "m_MenuItemSepratorWorkSpace1";
            this.m_MenuItemSepratorWorkSpace1.Size = new System.Drawing.Size(231, 6);
            this.m_MenuItemSepratorWorkSpace1.Visible = false;
            // 
            // m_MenuItemWorkSpace1
            // 
            this.m_MenuItemWorkSpace1.Name = "m_MenuItemWorkSpace1";
            this.m_MenuItemWorkSpace1.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWorkSpace1.Visible = false;
            this.m_MenuItemWorkSpace1.Click += new System.EventHandler(this.m_MenuItemWorkSpace1_Click);
            // 
            // m_MenuItemWorkSpace2
            // 
            this.m_MenuItemWorkSpace2.Name = "m_MenuItemWorkSpace2";
            this.m_MenuItemWorkSpace2.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWorkSpace2.Visible = false;
            this.m_MenuItemWorkSpace2.Click += new System.EventHandler(this.m_MenuItemWorkSpace2_Click);
            // 
            // m_MenuItemWorkSpace3
            // 
            this.m_MenuItemWorkSpace3.Name = "m_MenuItemWorkSpace3";
            this.m_MenuItemWorkSpace3.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWorkSpace3.Visible = false;
            this.m_MenuItemWorkSpace3.Click += new System.EventHandler(this.m_MenuItemWorkSpace3_Click);
            // 
            // m_MenuItemWorkSpace4
            // 
            this.m_MenuItemWorkSpace4.Name = "m_MenuItemWorkSpace4";
            this.m_MenuItemWorkSpace4.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWorkSpace4.Visible = false;
            this.m_MenuItemWorkSpace4.Click += new System.EventHandler(this.m_MenuItemWorkSpace4_Click);
            // 
            // m_MenuItemWorkSpace5
            // 
            this.m_MenuItemWorkSpace5.Name = "m_MenuItemWorkSpace5";
            this.m_MenuItemWorkSpace5.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemWorkSpace5.Visible = false;
            this.m_MenuItemWorkSpace5.Click += new System.EventHandler(this.m_MenuItemWorkSpace5_Click);
            // 
            // m_MenuItemSeparatorWorkSpace2
            // 
            this.m_MenuItemSeparatorWorkSpace2.Name = "m_MenuItemSeparatorWorkSpace2";
            this.m_MenuItemSeparatorWorkSpace2.Size = new System.Drawing.Size(231, 6);
            this.m_MenuItemSeparatorWorkSpace2.Visible = false;
            // 
            // m_MenuItemExit
            // 
            this.m_MenuItemExit.Image = global::BriroDor.Properties.Resources.exit1;
            this.m_MenuItemExit.Name = "m_MenuItemExit";
            this.m_MenuItemExit.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemExit.Size = new System.Drawing.Size(234, 22);
            this.m_MenuItemExit.Text = "E&xit";
            this.m_MenuItemExit.Click += new System.EventHandler(this.m_MenuItemExit_Click);
            // 
            // m_MenuItemMarket
            // 
            this.m_MenuItemMarket.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemFilteredPortfolio,
            this.m_MenuItemMarketwatch,
            this.m_MenuItemArbitragewatch,
            this.m_MenuItemMarketDepth,
            this.m_MenuItemIntradayBlockDeals,
            this.m_MenuItemGetQuote,
            this.m_MenuItemForexQuote,
            this.m_MenuItemChartsToolStrip,
            this.m_MenuItemTimeSales,
            this.m_MenuItemTickWatchToolStrip,
            this.m_MenuItemMarketMovementToolStrip,
            this.m_MenuitemEventTracker,
            this.m_MenuItemIndicesToolStrip,
            this.m_MenuItemMarketProfileToolStrip,
            this.toolStripMenuItem2,
            this.m_MenuItemOptionChainReq});
            this.m_MenuItemMarket.Name = "m_MenuItemMarket";
            this.m_MenuItemMarket.Size = new System.Drawing.Size(61, 20);
            this.m_MenuItemMarket.Text = "Mar&kets";
            this.m_MenuItemMarket.DropDownOpening += new System.EventHandler(this.m_MenuItemMarket_DropDownOpening);
            // 
            // m_MenuItemFilteredPortfolio
            // 
            this.m_MenuItemFilteredPortfolio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemMarketWatchProfile,
            this.m_MenuItemFilteredTicker,
            this.m_MenuItemFilteredPredefinedMarketWatch});
            this.m_MenuItemFilteredPortfolio.Name = "m_MenuItemFilteredPortfolio";
            this.m_MenuItemFilteredPortfolio.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemFilteredPortfolio.Text = "My &Portfolio";
            // 
            // m_MenuItemMarketWatchProfile
            // 
            this.m_MenuItemMarketWatchProfile.Name = "m_MenuItemMarketWatchProfile";
            this.m_MenuItemMarketWatchProfile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemMarketWatchProfile.Size = new System.Drawing.Size(265, 22);
            this.m_MenuItemMarketWatchProfile.Text = "&Market Watch";
            this.m_MenuItemMarketWatchProfile.Click += new System.EventHandler(this.m_MenuItemMarketWatchProfile_Click);
            // 
            // m_MenuItemFilteredTicker
            // 
            this.m_MenuItemFilteredTicker.Name = "m_MenuItemFilteredTicker";
            this.m_MenuItemFilteredTicker.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemFilteredTicker.Size = new System.Drawing.Size(265, 22);
            this.m_MenuItemFilteredTicker.Text = "&Ticker";
            this.m_MenuItemFilteredTicker.Click += new System.EventHandler(this.m_MenuItemFilteredTicker_Click);
            // 
            // m_MenuItemFilteredPredefinedMarketWatch
            // 
            this.m_MenuItemFilteredPredefinedMarketWatch.Name = "m_MenuItemFilteredPredefinedMarketWatch";
            this.m_MenuItemFilteredPredefinedMarketWatch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemFilteredPredefinedMarketWatch.Size = new System.Drawing.Size(265, 22);
            this.m_MenuItemFilteredPredefinedMarketWatch.Text = "&Predefined Market Watch";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

    }
}
