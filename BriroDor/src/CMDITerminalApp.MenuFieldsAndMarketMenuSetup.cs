/*
 * Declares menu item fields of the main terminal form and, in InitializeComponentPart2, configures
 * the market, indices, equity and commodity menus. For each item the method sets Name, Size, Text,
 * access key, optional icon, ShortcutKeys, Visible flag and Click handler. It builds the menu tree
 * by passing child items to DropDownItems.AddRange on each parent. Every field the method touches
 * must already hold a constructed item, because none is null-checked. The exchange fields declared
 * after the commodity group, from NCDEX through ASX, are only declared; the method assigns none of
 * their properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Configuration.Install;
using Microsoft.Win32; 

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_Common;

// External References
using TickerPlant_ICEX;

using TickerPlant_MCX;
using TickerPlant_NCDEX;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_TPContributors;

// Precious Metal
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;

using TickerPlant_LME;

using BriroDor;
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

// CMOTS News
using TickerPlant_CMOTSNews;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TorveZo;
using TordaVia;

using TickerPlant_DCE;

using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region Declaration Section

			#region System Generated Variable

			private System.Windows.Forms.ContextMenuStrip m_ContextMenuSpreadSheet;
			private System.Windows.Forms.ContextMenuStrip m_ContextMenuTreeAlerts;
			
			/// <summary>
			/// This method only wires the Click handler for this item.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFilteredPredefinedMarketWatch;
			/// <summary>
			/// Uses the Marketwatch resource icon. The single ampersand in its text makes M the
			/// access key while its menu is open, and its shortcut fires it without opening any
			/// menu.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketwatch;
			/// <summary>
			/// Its three children, EQ, COMDTY and FX, appear in that order and are sized 124 wide,
			/// against 199 for the items beside the parent. None of them has a shortcut, so they
			/// are reachable only through this drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemArbitragewatch;
			/// <summary>
			/// Each of the three Arbitrage Watch children wires its own handler, so choosing EQ
			/// raises this item's Click rather than the parent's.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemArbitragewatchEQ;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemArbitragewatchCOMDTY;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemArbitragewatchFX;
			/// <summary>
			/// Market Depth takes F5. F2, F4, F6 and F7 belong to Time &amp; Sales, Market Watch,
			/// Chart and Perf. Chart. Shift with F4, F8, F9 and F11 belongs to the Market EYE and
			/// bulk-deal items.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketDepth;
			/// <summary>
			/// Get Quote takes Alt+Shift+H. Other Alt+Shift letters in use are X, E, F, U, I, O, Q,
			/// R, T and W. Ctrl+Alt uses D, H, W, J, C, R, M, G and L, and Ctrl+Shift uses 1, 2, 5,
			/// 6 and V. Plain Ctrl uses T, H, Q, D, B, I, R, A, 1, 3, 4, F10 and F11. A new
			/// shortcut has to avoid all of these so that no two items claim the same keys.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemGetQuote;
			/// <summary>
			/// Forex Quote has neither icon nor shortcut; F is its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemForexQuote;
			/// <summary>
			/// Carries the charts1 icon and is the first of the four Charts entries, followed by
			/// Expired Contract Chart, Perf. Chart and Custom Chart.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemNewChart;
			/// <summary>
			/// Has no shortcut; E is its access key inside the Charts drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemExpiredContractSelectChart;
			/// <summary>
			/// The ampersand before f makes the lowercase f in Perf the access key, which keeps it
			/// apart from C on Chart and E on Expired Contract Chart in the same drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemPerfChart;
			/// <summary>
			/// Custom Chart has no ampersand and no shortcut, so the keyboard reaches it only by
			/// arrowing through the Charts drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCustomChart;
			/// <summary>
			/// Uses the timensale icon; the doubled ampersand in its text draws the literal
			/// ampersand between Time and Sales.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTimeSales;
			/// <summary>
			/// Tick Watch, like Market Movement below it, has only a Click handler: no icon,
			/// shortcut or access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTickWatchToolStrip;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketMovementToolStrip;
			/// <summary>
			/// Shown as "Market EYE". It has no Click handler and holds the Equity, F&amp;O,
			/// Indices and Portfolio items.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemEventTracker;
			/// <summary>
			/// Equity under Market EYE uses Shift+F4. ShortcutKeys compares the whole key
			/// combination, including modifiers, so this does not collide with Market Watch on
			/// plain F4.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemEventTrackerEquity;
			/// <summary>
			/// The text "&amp;F&amp;&amp;O" shows as "F&amp;O". The single &amp; makes F the access
			/// key, and &amp;&amp; draws a literal ampersand. "&amp;Time &amp;&amp; Sales" works
			/// the same way.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemEventTrackerFAO;
			/// <summary>
			/// Has no Click handler. Its only child is the Equity index item, which uses
			/// Ctrl+Shift+V.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemEventTrackerIndices;
			/// <summary>
			/// The label Equity appears three times: under Market EYE, under its Indices sub-menu,
			/// and in the bulk-deal menu. Only the field names tell these items apart.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuitemEventTrackerEquityIndex;
			/// <summary>
			/// Shown as Portfolio, the fourth Market EYE entry, with Ctrl+Shift+D5. The bulk-deal
			/// menu has another Portfolio item on Ctrl+Shift+D1, and neither label has an access
			/// key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemProfileBasedMarketEye;
			/// <summary>
			/// Shown as "Indices", with Domestic, World, Key Indices and Index Beta. Only Domestic
			/// opens a further sub-menu.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIndicesToolStrip;
			/// <summary>
			/// A ToolStripItem has only one owner, so the four chart items added under Charts
			/// cannot also be listed in another drop-down. Adding one elsewhere moves it out of
			/// this menu.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemChartsToolStrip;
			/// <summary>
			/// Holds Index Watch and Index Chart. With Index Chart hidden, users see a one-entry
			/// drop-down, and Domestic itself wires no Click handler.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemDomesticIndices;
			/// <summary>
			/// Ctrl+Alt+D here and Ctrl+D on Advance Declines Online differ only by Alt, so both
			/// can stay assigned. The ampersand before d makes the d in Index the access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemDomesticIndicesIndexWatch;
			/// <summary>
			/// Index Chart is hidden, but its Click handler and its Ctrl+Alt+H shortcut stay
			/// assigned. Setting Visible to true is enough to bring it back.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemDomesticIndicesIndexChart;
			/// <summary>
			/// World opens on Ctrl+Alt+W, with W as its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemWorldIndices;
			/// <summary>
			/// Key Indices takes Alt+Shift+X, the only shortcut in the Indices drop-down that is
			/// not Ctrl+Alt.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemKeyIndices;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIndexBeta;
			/// <summary>
			/// Shown as "Volume Profile".
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketProfileToolStrip;
			/// <summary>
			/// Shown as "Bond Sensitivity View". Its Click goes to toolStripMenuItem2_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;


			//Equity--->Menu.cs
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopGainer;
			/// <summary>
			/// Online is the only one of the three Top Gainers children with a shortcut,
			/// Alt+Shift+E. The Top Gainers parent itself wires no Click handler, unlike Top
			/// Losers.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopGainerOnline;
			/// <summary>
			/// Report has R as its access key and no shortcut.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopGainerReport;
			/// <summary>
			/// Shown as Report-Last15min. Its text has no ampersand, so it has no access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLate15minTopGainerReport;
			/// <summary>
			/// Top Losers has its own Click handler as well as a sub-menu, so clicking it runs the
			/// handler and also opens Online and Report. Arbitrage Watch and Advance Declines are
			/// built the same way.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopLosesr;
			/// <summary>
			/// Alt+Shift+F here pairs with Alt+Shift+E on Top Gainers Online.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopLoserOnline;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTopLoserReport;
			/// <summary>
			/// Volume Toppers sits under Volume Movers and has no handler of its own. Only its
			/// Online item has a shortcut, Alt+Shift+U.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemVolumeToppers;
			/// <summary>
			/// Volume Movers holds Volume Toppers, TurnOver Toppers, Low Price High Volume and
			/// Unusual Volume Stocks, so none of these sit directly under the EQ menu.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemVolumeMovers;
			/// <summary>
			/// Sector Movers holds Sector Gainers and Sector Losers.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemSectorMovers;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemVolumeToppersOnline;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemVolumeToppersReport;
			/// <summary>
			/// Shown as TurnOver Toppers, second in the Volume Movers drop-down. T serves as both
			/// its access key and the letter of its Ctrl+T shortcut.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem turnOverToppersToolStripMenuItem;
			/// <summary>
			/// Ctrl+H opens it, and H is also its access key in Volume Movers. Ctrl+Alt+H on Index
			/// Chart differs only by Alt.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLowPriceHighVolume;
			/// <summary>
			/// The ampersand before n makes N the access key, which leaves U to Volume Toppers in
			/// the same drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemUnusualVolumeStocks;
			/// <summary>
			/// Advance Declines has both a Click handler and an Online and Report sub-menu. Its
			/// children are sized 109 wide, the narrowest items set up here.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemAdvanceDeclines;
			/// <summary>
			/// Online here opens on Ctrl+D. Unlike the other Online entries it has no ampersand, so
			/// it has no access key; Report below is the same.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemAdvanceDeclinesOnline;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemAdvanceDeclinesReport;
			/// <summary>
			/// Market TurnOver has M as its access key and no shortcut.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketTurnOver;
			/// <summary>
			/// Ctrl+B opens it, and B is also its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemOnlyBuyersSellers;
			/// <summary>
			/// The ampersand before e gives Sector Gainers the E access key, and Sector Losers
			/// takes O the same way, so the two never share a letter.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemSectorGainers;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemSectorLosers;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIndexDrivers;
			/// <summary>
			/// New Listings is hidden, but its Click handler stays wired.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNewListing;
			/// <summary>
			/// Ctrl+R opens it. Ctrl+Alt+R on WareHouse Report and Alt+Shift+R on Ring use the same
			/// letter with other modifiers, so each combination stays distinct.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemADRPrices;
			/// <summary>
			/// Bar Reversal uses Ctrl+F10 and takes v as its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBarReversal;
			/// <summary>
			/// Stock Trends uses Ctrl+F11 and has no access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemStockTrend;
			/// <summary>
			/// Screener has no handler and only groups its six screens. One of them, Volume
			/// Perfomance, is hidden.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerToolStrip;
			/// <summary>
			/// Fundamentals is the first of the six Screener entries. None of the six has a
			/// shortcut or an access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerFundamentalToolStrip;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerPriceToolStrip;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerPricePreformanceToolStrip;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerVolumeToolStrip;
			/// <summary>
			/// Volume Perfomance is hidden, but its Click handler stays wired.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerVolumePreformanceToolStrip;
			/// <summary>
			/// CandleStick Patterns is the last entry in the Screener drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityStockScreenerCandleStickPatterns;
			/// <summary>
			/// Keys.D1 is the top-row 1 key, so Ctrl with numpad 1 does not open Intraday Bulk
			/// Deals. The same holds for the other D-digit shortcuts here.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemIntradayBulkDeals;
			/// <summary>
			/// Shown as "Online Bulk Deals". It has no Click handler of its own and holds the
			/// Equity, F&amp;O and Portfolio bulk-deal items.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIntradayBlockDeals;
			/// <summary>
			/// ShortcutKeys accepts Shift with a function key, as in Shift+F8 here. Shift with a
			/// plain letter alone is rejected as a shortcut.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEQBulkDeals;
			/// <summary>
			/// Shift+F9 sits next to the Shift+F8 used by the Equity item.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFAOBulkDeals;
			/// <summary>
			/// Ctrl+Shift+D1 here and Ctrl+D1 on Intraday Bulk Deals differ only by Shift.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemProfileBasedBulkDeals;
			/// <summary>
			/// Shown as Delivery Positions.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDeliveryReport;
			/// <summary>
			/// This is the equity Pivot Point. The COMDTY drop-down has its own pivot point item.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityPivotPoint;
			/// <summary>
			/// Shown as "Quantitative Analysis", with Price, Technicals and Indices children.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemQuantitativeAnalysisToolStrip;
			/// <summary>
			/// Shown as Price, the first entry under Quantitative Analysis.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem dailyPriceTrendsToolStripMenuItem;
			/// <summary>
			/// Shown as Technicals.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemTechnicalToolStrip;
			/// <summary>
			/// Shown as Indices, a third Indices label next to the Indices menu item and the
			/// Indices entry under Market EYE. It is the only item set up here with
			/// DoubleClickEnabled, which lets it raise DoubleClick as well as Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIndexTrendToolStrip;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemEquityResearchReportToolStrip;
			/// <summary>
			/// Ctrl+A opens it. The ampersand puts the access key on the S of Statistics.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMarketStatistic;
			/// <summary>
			/// Shown as Pre-Open Market.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPreMarketStatistic;
			/// <summary>
			/// Call Auction sits just before the Dhaka Stock Exchange group, which is the last
			/// entry of the EQ drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCallAuction;

			//Commodity--->Menu.cs

			private System.Windows.Forms.ToolStripMenuItem m_MenuItemActiveContract;
			/// <summary>
			/// Second in COMDTY, after Active Contracts on Ctrl+Alt+C; U is its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityUnderlyings;
			/// <summary>
			/// Commodity Overview has a handler but no access key or shortcut.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem commodityOverviewToolStripMenuItem;
			/// <summary>
			/// Ctrl+Alt+R opens it, and R is also its access key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityWareHouseReport;
			/// <summary>
			/// LME Report has no handler and only groups the LME entries. Five of its thirteen
			/// children are hidden.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReport;
			/// <summary>
			/// Select is the first LME Report entry and opens on Alt+Shift+I. The ampersand puts
			/// its access key on e.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportSelect;
			/// <summary>
			/// 24 Hours is hidden, and it is the parent of Composite and Brokers Quote. Those two
			/// keep their Alt+Shift+O and Alt+Shift+Q shortcuts.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReport24Hrs;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItem24HrsInterofficeComposite;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItem24HrsBrokersQuote;
			/// <summary>
			/// Ring opens on Alt+Shift+R, and its access key is the i.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportRing;
			/// <summary>
			/// Shown as "Evening Evaluation Prices" despite the Composite name. It is hidden, but
			/// its handler stays wired.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportCompositeEvaluation;
			/// <summary>
			/// Evaluation has no handler and groups Daily Official Prices and Daily Unofficial
			/// Prices. Those two are sized 261 wide, against 237 for the LME Report entries.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportEvaluation;
			/// <summary>
			/// Shown as "Daily Official Prices" under Evaluation, with Alt+Shift+T.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportMorningEvaluation;
			/// <summary>
			/// Shown as "Daily Unofficial Prices" under Evaluation, with Alt+Shift+W.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportEveningEvaluation;
			/// <summary>
			/// Shown as "Warehouse" in the LME menu, with Ctrl+Shift+2. It is separate from
			/// WareHouse Report, which is Ctrl+Alt+R.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEReportHistorical;
			/// <summary>
			/// Monthly Average uses Ctrl+Shift+D6, the top-row 6 key.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMonthlyAverage;
			/// <summary>
			/// Hidden. Its Click goes to m_MenuItemMarketOptionIntrestFuture_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem marketOpenInterestFuturesToolStripMenuItem;
			/// <summary>
			/// Hidden. Its Click goes to
			/// m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem futuresVolumesOpenInterestDetailedReportsToolStripMenuItem;
			/// <summary>
			/// Hidden. Its Click goes to
			/// m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem optionsVolumesOpenInterestDetailedReportsToolStripMenuItem;
			/// <summary>
			/// Cash Price takes P as its access key, the only LME Report entry that uses P.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMECashPriceReport;
			/// <summary>
			/// Its Click goes to m_MenuItemPromptDatesReports_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem promptDatesReportsToolStripMenuItem;
			/// <summary>
			/// Shown as "Summary". Its Click goes to sToolStripMenuItem_Click.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuLMESummary;
			/// <summary>
			/// Spot Prices Report is hidden, but its Click handler stays wired.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommoditySpotPricesReport;
			/// <summary>
			/// International Spot has a single child, Market Report, and no handler of its own.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemInternationalSpot;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIntlSpotMarketReport;
			/// <summary>
			/// Shown as "Market Report" in the commodity menu. It is separate from the
			/// International Spot "Market Report", which uses Ctrl+Alt+M.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodityMarketAnalysis;
			/// <summary>
			/// Uses the same thumb_up icon as the equity Top Gainers, with Ctrl+Alt+G.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityTopGainers;
			/// <summary>
			/// Uses the same thumb icon as the equity Top Losers, with Ctrl+Alt+L.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityTopLosers;
			/// <summary>
			/// OI gainers and OI losers use Ctrl+D3 and Ctrl+D4, the top-row digits. They are third
			/// and fourth in the commodity Market Report drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMktAnalysisOIGainers;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMktAnalysisOILosers;
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodityMarketTurnOver;
			/// <summary>
			/// This field is separate from m_MenuItemCommodityTrendsToolStrip, the trends entry
			/// that InitializeComponentPart2 places in the COMDTY drop-down; this one is not added
			/// there.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodityTrends;
			/// <summary>
			/// Eleventh entry of the COMDTY drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBombayMetalExchnage;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityPivotPointToolStrip;
			/// <summary>
			/// Fifteenth in COMDTY, directly after the commodity pivot point.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodityMandiSpotReport;
			/// <summary>
			/// Last of the seventeen entries in the COMDTY drop-down.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodityMarketStatistics;
			/// <summary>
			/// Ninth entry of the COMDTY drop-down, placed after the commodity Market Report group.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCommodityTrendsToolStrip;

			//::NCDEX::
			private System.Windows.Forms.ToolStripMenuItem nCDEXToolStripMenuItem;
			/// <summary>
			/// InitializeComponentPart2 reads and sets none of the fields from here to the end of
			/// the declarations. A null in any of them therefore cannot break that method.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNcdexActiveContract;
			private System.Windows.Forms.ToolStripMenuItem nCDEXOpenInterestToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNCDEXCirculars;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNcdexMarketReport;

			//::MCX-SX::
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCurrencyFAO;
			
			

			//::MCX-SX::
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
			/// <summary>
			/// The separator declared just above is a ToolStripSeparator, which only draws a
			/// divider line and cannot be selected.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCurrencyMarketTurnovers;


			//::MCX-SX::
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCurFAOBulkDeals;

			
			//for CBOT
			private System.Windows.Forms.ToolStripMenuItem cBOTToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCbotActiveContract;
			private System.Windows.Forms.ToolStripMenuItem cBOTFuturesVolumeandOpenInterestDetailedReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem cBOTOptionsVolumeandOpenInterestDetailedReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem cBOTCashPriceToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCbotMarketReport;
			
			//for LIFFE
			private System.Windows.Forms.ToolStripMenuItem lIFFEToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLiffeActiveContract;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLIFFECashPrice;
			private System.Windows.Forms.ToolStripMenuItem lIFFEOpenInterestToolStripMenuItem1;
			private System.Windows.Forms.ToolStripMenuItem LIFFEVolumeAndOpenInterestDetailedReportsToolStripMenuItem;
			/// <summary>
			/// This name differs from the field above only in the case of the a in And. C# names
			/// are case-sensitive, so these are two separate items.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem LIFFEVolumeandOpenInterestDetailedReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem LIFFEOpenInterestDetailedReportsToolStripMenuItem1;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLiffeMarketStat;
			
			//for GBOT
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemGbot;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemGbotActiveContract;
			private System.Windows.Forms.ToolStripMenuItem gBOTFuturesVolumeandOpenInterestDetailedReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem gBOTOptionsVolumeandOpenInterestDetailedReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem gBOTMarketReportToolStripMenuItem;

			//for MCX
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;

			//for MCX
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;

			//for NMCE
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
			
			//for ICEX
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIntlAgroActiveContract;
			private System.Windows.Forms.ToolStripMenuItem iCEXOptionsVolumeandOpenInterestReportsToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem iCEXOpenInterestToolStripMenuItem;
			
			//for NCX
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNCXCirculars;

			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFIMMDall;

			/// <summary>
			/// FBIL and its holiday calendar, dates and index items are grouped only by their field
			/// names. InitializeComponentPart2 links none of them as parent and child.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFBIL;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFBILHolidayCalendar;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFBILDates;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFBILIndex;

			//Bond Market From CCIL
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemBondMarket;

			//ICE China
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemICEChina;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemChinaDailyNewsReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemChainaFullFeed;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemChinaOptionsQuote;

			//ICE Europe Style
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceEuropeStyle;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceEuropeStyleFullFeed;

			//ICE Europe
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceEurope;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceEuropeFullFeed;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceInternationalEnergyNews;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemIceEuropeEmissions;

			//ICE FuturesUS
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFuturesUS;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFuturesUSNewsReports;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemFuturesUSFullfeed;

			//NYMEX
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNYMEX;
			/// <summary>
			/// m_MenuItemNYMEXMarketReports, with a plural, is a different field from
			/// m_MenuItemMarketReport at the end of this group.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNYMEXMarketReports;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNYMEXSessions;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNYMEXOptions;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCrudeOilReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexElectricityFuturesReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCoalReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexNaturalGasReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexGasolineDistillatesReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexrignFuturesReportFH;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexLongTermInterConnectFinancialReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexFuelOil380CSTTexasFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCrudeOilFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexNaturalGasFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexPropaneArgusFarEastIndexFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCoalFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexGasolineFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexGasolineDistillateFinancialReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexElectricityFutureReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexPropaneArgusFarEastIndexFinancialReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexPropaneArgusFarEastIndexOptionReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexFuelOilBunkerOptionsReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCrudeOilBFOFarMonthCalendarSpreadOptionReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCrudeOilOptionsReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexNaturalGasOptionReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexElectricityOptionsReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexCootCoalOptionReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNymexGasolineDistillateOptionReport;
			/// <summary>
			/// Its text is not set here. It is not one of the items displayed as Market Report,
			/// which are m_ToolStripMenuItemCommodityMarketAnalysis and
			/// m_MenuItemIntlSpotMarketReport.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemMarketReport;

			//Menu For LME
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmeActiveContractReport;
			/// <summary>
			/// None of the LME fields in this group is added to the LME Report drop-down built in
			/// InitializeComponentPart2. The thirteen children of that drop-down are declared in
			/// the commodity group above.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmeMetalsReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEAverageSettlementReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEMarketOpenInterest;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEMarketOpenInterestDetails;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmePromptDateReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmeWarehouseReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCashPricesReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmeLiveLineItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemSettlementInformation;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLocoLondonReports;
			private System.Windows.Forms.ToolStripMenuItem pREOfficialToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem pREUnofficialToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemDailyPriceValuationReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemWeeklyUpdateReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemAveragePriceEvaluationReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEPriceReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemDailyChineseOrderReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEBuySellInquiryReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMERingStatement;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEOpenReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEClosedReport;
			/// <summary>
			/// Yet another market report field; the LME Report drop-down does not contain it.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMEMarketReport;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLmeSettlement;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemLMETradeReport;

			//NYCE Menu//
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemNyceChinaCotton;

			//ASX Menu
			private System.Windows.Forms.ToolStripMenuItem ASX_MenuItem;
			/// <summary>
			/// ASX_CopyMenu and m_MenuItemCopy are distinct fields, and InitializeComponentPart2
			/// sets nothing on either.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem ASX_CopyMenu;
			private System.Windows.Forms.ToolStripMenuItem m_MenuItemCopy;

			#endregion System Generated Variable

		#endregion Declaration Section

		/// <summary>
		/// Sets text, access keys, shortcuts, icons, visibility and click handlers for the market,
		/// indices, equity and commodity menus. Every field it uses is dereferenced without a
		/// check, so all of them must be constructed before this runs. The order inside each
		/// AddRange array is the order users see in that drop-down.
		/// </summary>
		private void InitializeComponentPart2()
		{
			this.m_MenuItemFilteredPredefinedMarketWatch.Click += new System.EventHandler(this.m_MenuItemFilteredPredefinedMarketWatch_Click);

			this.m_MenuItemMarketwatch.Image = global::BriroDor.Properties.Resources.Marketwatch;
			this.m_MenuItemMarketwatch.Name = "m_MenuItemMarketwatch";
			this.m_MenuItemMarketwatch.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.m_MenuItemMarketwatch.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemMarketwatch.Text = "&Market Watch";
			this.m_MenuItemMarketwatch.Click += new System.EventHandler(this.m_MenuItemMarketwatch_Click);

			this.m_MenuItemArbitragewatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemArbitragewatchEQ,
				this.m_MenuItemArbitragewatchCOMDTY,
				this.m_MenuItemArbitragewatchFX});
			this.m_MenuItemArbitragewatch.Name = "m_MenuItemArbitragewatch";
			this.m_MenuItemArbitragewatch.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemArbitragewatch.Text = "&Arbitrage Watch";
			this.m_MenuItemArbitragewatch.Click += new System.EventHandler(this.m_MenuItemArbitragewatch_Click);

			this.m_MenuItemArbitragewatchEQ.Name = "m_MenuItemArbitragewatchEQ";
			this.m_MenuItemArbitragewatchEQ.Size = new System.Drawing.Size(124, 22);
			this.m_MenuItemArbitragewatchEQ.Text = "EQ";
			this.m_MenuItemArbitragewatchEQ.Click += new System.EventHandler(this.m_MenuItemArbitragewatchEQ_Click);

			this.m_MenuItemArbitragewatchCOMDTY.Name = "m_MenuItemArbitragewatchCOMDTY";
			this.m_MenuItemArbitragewatchCOMDTY.Size = new System.Drawing.Size(124, 22);
			this.m_MenuItemArbitragewatchCOMDTY.Text = "COMDTY";
			this.m_MenuItemArbitragewatchCOMDTY.Click += new System.EventHandler(this.m_MenuItemArbitragewatchCOMDTY_Click);

			this.m_MenuItemArbitragewatchFX.Name = "m_MenuItemArbitragewatchFX";
			this.m_MenuItemArbitragewatchFX.Size = new System.Drawing.Size(124, 22);
			this.m_MenuItemArbitragewatchFX.Text = "FX";
			this.m_MenuItemArbitragewatchFX.Click += new System.EventHandler(this.m_MenuItemArbitragewatchFX_Click);

			this.m_MenuItemMarketDepth.Image = global::BriroDor.Properties.Resources.MarketDepth;
			this.m_MenuItemMarketDepth.Name = "m_MenuItemMarketDepth";
			this.m_MenuItemMarketDepth.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.m_MenuItemMarketDepth.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemMarketDepth.Text = "Market &Depth";
			this.m_MenuItemMarketDepth.Click += new System.EventHandler(this.m_MenuItemMarketDepth_Click);

			this.m_MenuItemIntradayBlockDeals.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemEQBulkDeals,
				this.m_MenuItemFAOBulkDeals,
				this.m_MenuItemProfileBasedBulkDeals});
			this.m_MenuItemIntradayBlockDeals.Name = "m_MenuItemIntradayBlockDeals";
			this.m_MenuItemIntradayBlockDeals.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemIntradayBlockDeals.Text = "&Online Bulk Deals";

			this.m_MenuItemEQBulkDeals.Name = "m_MenuItemEQBulkDeals";
			this.m_MenuItemEQBulkDeals.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F8)));
			this.m_MenuItemEQBulkDeals.Size = new System.Drawing.Size(192, 22);
			this.m_MenuItemEQBulkDeals.Text = "&Equity";
			this.m_MenuItemEQBulkDeals.Click += new System.EventHandler(this.m_MenuItemEQBulkDeals_Click);

			this.m_MenuItemFAOBulkDeals.Name = "m_MenuItemFAOBulkDeals";
			this.m_MenuItemFAOBulkDeals.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F9)));
			this.m_MenuItemFAOBulkDeals.Size = new System.Drawing.Size(192, 22);
			this.m_MenuItemFAOBulkDeals.Text = "&F&&O";
			this.m_MenuItemFAOBulkDeals.Click += new System.EventHandler(this.m_MenuItemFAOBulkDeals_Click);

			this.m_MenuItemProfileBasedBulkDeals.Name = "m_MenuItemProfileBasedBulkDeals";
			this.m_MenuItemProfileBasedBulkDeals.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D1)));
			this.m_MenuItemProfileBasedBulkDeals.Size = new System.Drawing.Size(192, 22);
			this.m_MenuItemProfileBasedBulkDeals.Text = "Portfolio";
			this.m_MenuItemProfileBasedBulkDeals.Click += new System.EventHandler(this.m_MenuItemProfileBasedBulkDeals_Click);

			this.m_MenuItemGetQuote.Image = global::BriroDor.Properties.Resources.get_quote1;
			this.m_MenuItemGetQuote.Name = "m_MenuItemGetQuote";
			this.m_MenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
			this.m_MenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemGetQuote.Text = "Get &Quote";
			this.m_MenuItemGetQuote.Click += new System.EventHandler(this.m_MenuItemGetQuote_Click);

			this.m_MenuItemForexQuote.Name = "m_MenuItemForexQuote";
			this.m_MenuItemForexQuote.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemForexQuote.Text = "&Forex Quote";
			this.m_MenuItemForexQuote.Click += new System.EventHandler(this.m_MenuItemForexQuote_Click);

			this.m_MenuitemNewChart.Image = global::BriroDor.Properties.Resources.charts1;
			this.m_MenuitemNewChart.Name = "m_MenuitemNewChart";
			this.m_MenuitemNewChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.m_MenuitemNewChart.Size = new System.Drawing.Size(199, 22);
			this.m_MenuitemNewChart.Text = "&Chart";
			this.m_MenuitemNewChart.Click += new System.EventHandler(this.m_MenuitemNewChart_Click);

			this.m_MenuitemExpiredContractSelectChart.Name = "m_MenuitemExpiredContractSelectChart";
			this.m_MenuitemExpiredContractSelectChart.Size = new System.Drawing.Size(199, 22);
			this.m_MenuitemExpiredContractSelectChart.Text = "&Expired Contract Chart";
			this.m_MenuitemExpiredContractSelectChart.Click += new System.EventHandler(this.m_MenuitemExpiredContractSelectChart_Click);

			this.m_MenuItemPerfChart.Name = "m_MenuItemPerfChart";
			this.m_MenuItemPerfChart.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.m_MenuItemPerfChart.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemPerfChart.Text = "Per&f. Chart";
			this.m_MenuItemPerfChart.Click += new System.EventHandler(this.m_MenuItemPerfChart_Click);

			this.m_MenuItemCustomChart.Name = "m_MenuItemCustomChart";
			this.m_MenuItemCustomChart.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemCustomChart.Text = "Custom Chart";
			this.m_MenuItemCustomChart.Click += new System.EventHandler(this.m_MenuItemCustomChart_Click);

			this.m_MenuItemTimeSales.Image = global::BriroDor.Properties.Resources.timensale;
			this.m_MenuItemTimeSales.Name = "m_MenuItemTimeSales";
			this.m_MenuItemTimeSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.m_MenuItemTimeSales.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemTimeSales.Text = "&Time && Sales";
			this.m_MenuItemTimeSales.Click += new System.EventHandler(this.m_MenuItemTimeSales_Click);

			this.m_MenuItemTickWatchToolStrip.Name = "m_MenuItemTickWatchToolStrip";
			this.m_MenuItemTickWatchToolStrip.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemTickWatchToolStrip.Text = "Tick Watch";
			this.m_MenuItemTickWatchToolStrip.Click += new System.EventHandler(this.m_MenuItemTickWatchToolStrip_Click);

			this.m_MenuItemMarketMovementToolStrip.Name = "m_MenuItemMarketMovementToolStrip";
			this.m_MenuItemMarketMovementToolStrip.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemMarketMovementToolStrip.Text = "Market Movement";
			this.m_MenuItemMarketMovementToolStrip.Click += new System.EventHandler(this.m_MenuItemMarketMovementToolStrip_Click);

			this.m_MenuitemEventTracker.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuitemEventTrackerEquity,
				this.m_MenuitemEventTrackerFAO,
				this.m_MenuitemEventTrackerIndices,
				this.m_MenuItemProfileBasedMarketEye});
			this.m_MenuitemEventTracker.Name = "m_MenuitemEventTracker";
			this.m_MenuitemEventTracker.Size = new System.Drawing.Size(199, 22);
			this.m_MenuitemEventTracker.Text = "Market &EYE";

			this.m_MenuitemEventTrackerEquity.Name = "m_MenuitemEventTrackerEquity";
			this.m_MenuitemEventTrackerEquity.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F4)));
			this.m_MenuitemEventTrackerEquity.Size = new System.Drawing.Size(192, 22);
			this.m_MenuitemEventTrackerEquity.Text = "&Equity";
			this.m_MenuitemEventTrackerEquity.Click += new System.EventHandler(this.m_MenuitemEventTrackerEquity_Click);

			this.m_MenuitemEventTrackerFAO.Name = "m_MenuitemEventTrackerFAO";
			this.m_MenuitemEventTrackerFAO.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F11)));
			this.m_MenuitemEventTrackerFAO.Size = new System.Drawing.Size(192, 22);
			this.m_MenuitemEventTrackerFAO.Text = "&F&&O";
			this.m_MenuitemEventTrackerFAO.Click += new System.EventHandler(this.m_MenuitemEventTrackerFAO_Click);

			this.m_MenuitemEventTrackerIndices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuitemEventTrackerEquityIndex});
			this.m_MenuitemEventTrackerIndices.Name = "m_MenuitemEventTrackerIndices";
			this.m_MenuitemEventTrackerIndices.Size = new System.Drawing.Size(192, 22);
			this.m_MenuitemEventTrackerIndices.Text = "Indices";

			this.m_MenuitemEventTrackerEquityIndex.Name = "m_MenuitemEventTrackerEquityIndex";
			this.m_MenuitemEventTrackerEquityIndex.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.V)));
			this.m_MenuitemEventTrackerEquityIndex.Size = new System.Drawing.Size(180, 22);
			this.m_MenuitemEventTrackerEquityIndex.Text = "&Equity";
			this.m_MenuitemEventTrackerEquityIndex.Click += new System.EventHandler(this.m_MenuitemEventTrackerEquityIndex_Click);

			this.m_MenuItemProfileBasedMarketEye.Name = "m_MenuItemProfileBasedMarketEye";
			this.m_MenuItemProfileBasedMarketEye.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D5)));
			this.m_MenuItemProfileBasedMarketEye.Size = new System.Drawing.Size(192, 22);
			this.m_MenuItemProfileBasedMarketEye.Text = "Portfolio";
			this.m_MenuItemProfileBasedMarketEye.Click += new System.EventHandler(this.m_MenuItemProfileBasedMarketEye_Click);

			this.m_MenuItemIndicesToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemDomesticIndices,
				this.m_MenuItemWorldIndices,
				this.m_MenuItemKeyIndices,
				this.m_MenuItemIndexBeta});
			this.m_MenuItemIndicesToolStrip.Name = "m_MenuItemIndicesToolStrip";
			this.m_MenuItemIndicesToolStrip.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemIndicesToolStrip.Text = "&Indices";

			this.m_MenuItemChartsToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuitemNewChart,
				this.m_MenuitemExpiredContractSelectChart,
				this.m_MenuItemPerfChart,
				this.m_MenuItemCustomChart});
			this.m_MenuItemChartsToolStrip.Name = "m_MenuItemChartsToolStrip";
			this.m_MenuItemChartsToolStrip.Size = new System.Drawing.Size(200, 22);
			this.m_MenuItemChartsToolStrip.Text = "Charts";

			this.m_MenuItemDomesticIndices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemDomesticIndicesIndexWatch,
				this.m_MenuItemDomesticIndicesIndexChart});
			this.m_MenuItemDomesticIndices.Name = "m_MenuItemDomesticIndices";
			this.m_MenuItemDomesticIndices.Size = new System.Drawing.Size(202, 22);
			this.m_MenuItemDomesticIndices.Text = "&Domestic";

			this.m_MenuItemDomesticIndicesIndexWatch.Name = "m_MenuItemDomesticIndicesIndexWatch";
			this.m_MenuItemDomesticIndicesIndexWatch.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.D)));
			this.m_MenuItemDomesticIndicesIndexWatch.Size = new System.Drawing.Size(204, 22);
			this.m_MenuItemDomesticIndicesIndexWatch.Text = "In&dex Watch";
			this.m_MenuItemDomesticIndicesIndexWatch.Click += new System.EventHandler(this.m_MenuItemDomesticIndicesIndexWatch_Click);

			this.m_MenuItemDomesticIndicesIndexChart.Name = "m_MenuItemDomesticIndicesIndexChart";
			this.m_MenuItemDomesticIndicesIndexChart.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.H)));
			this.m_MenuItemDomesticIndicesIndexChart.Size = new System.Drawing.Size(204, 22);
			this.m_MenuItemDomesticIndicesIndexChart.Text = "Index C&hart";
			this.m_MenuItemDomesticIndicesIndexChart.Visible = false;
			this.m_MenuItemDomesticIndicesIndexChart.Click += new System.EventHandler(this.m_MenuItemDomesticIndicesIndexChart_Click);

			this.m_MenuItemWorldIndices.Name = "m_MenuItemWorldIndices";
			this.m_MenuItemWorldIndices.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.W)));
			this.m_MenuItemWorldIndices.Size = new System.Drawing.Size(202, 22);
			this.m_MenuItemWorldIndices.Text = "&World";
			this.m_MenuItemWorldIndices.Click += new System.EventHandler(this.m_MenuItemWorldIndices_Click);

			this.m_MenuItemKeyIndices.Name = "m_MenuItemKeyIndices";
			this.m_MenuItemKeyIndices.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.X)));
			this.m_MenuItemKeyIndices.Size = new System.Drawing.Size(202, 22);
			this.m_MenuItemKeyIndices.Text = "&Key Indices";
			this.m_MenuItemKeyIndices.Click += new System.EventHandler(this.m_MenuItemKeyIndices_Click);

			this.m_MenuItemIndexBeta.Name = "m_MenuItemIndexBeta";
			this.m_MenuItemIndexBeta.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.J)));
			this.m_MenuItemIndexBeta.Size = new System.Drawing.Size(202, 22);
			this.m_MenuItemIndexBeta.Text = "&Index Beta";
			this.m_MenuItemIndexBeta.Click += new System.EventHandler(this.m_MenuItemIndexBeta_Click);

			this.m_MenuItemMarketProfileToolStrip.Name = "m_MenuItemMarketProfileToolStrip";
			this.m_MenuItemMarketProfileToolStrip.Size = new System.Drawing.Size(199, 22);
			this.m_MenuItemMarketProfileToolStrip.Text = "Volume Profile";
			this.m_MenuItemMarketProfileToolStrip.Click += new System.EventHandler(this.m_MenuItemMarketProfileToolStrip_Click);

			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItem2.Text = "Bond Sensitivity View";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);

			this.m_MenuItemEquities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemTopGainer,
				this.m_MenuItemTopLosesr,
				this.m_MenuItemVolumeMovers,
				this.m_MenuItemAdvanceDeclines,
				this.m_MenuItemMarketTurnOver,
				this.m_MenuItemOnlyBuyersSellers,
				this.m_MenuItemSectorMovers,
				this.m_MenuItemIndexDrivers,
				this.m_MenuItemNewListing,
				this.m_MenuItemADRPrices,
				this.m_ToolStripMenuItemBarReversal,
				this.m_ToolStripMenuItemStockTrend,
				this.m_MenuItemEquityStockScreenerToolStrip,
				this.m_ToolStripMenuItemIntradayBulkDeals,
				this.m_ToolStripMenuItemDeliveryReport,
				this.m_MenuItemLASReportToolStrip,
				this.m_MenuItemEquityPivotPoint,
				this.m_MenuItemQuantitativeAnalysisToolStrip,
				this.m_MenuItemEquityResearchReportToolStrip,
				this.m_ToolStripMenuItemMarketStatistic,
				this.m_ToolStripMenuItemPreMarketStatistic,
				this.m_ToolStripMenuItemCallAuction,
				this.bangladeshToolStripMenuItem1});
			this.m_MenuItemEquities.Name = "m_MenuItemEquities";
			this.m_MenuItemEquities.Size = new System.Drawing.Size(34, 20);
			this.m_MenuItemEquities.Text = "E&Q";

			this.m_MenuItemTopGainer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemTopGainerOnline,
				this.m_MenuItemTopGainerReport,
				this.m_MenuItemLate15minTopGainerReport});
			this.m_MenuItemTopGainer.Image = global::BriroDor.Properties.Resources.thumb_up;
			this.m_MenuItemTopGainer.Name = "m_MenuItemTopGainer";
			this.m_MenuItemTopGainer.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemTopGainer.Text = "Top &Gainers";

			this.m_MenuItemTopGainerOnline.Name = "m_MenuItemTopGainerOnline";
			this.m_MenuItemTopGainerOnline.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.E)));
			this.m_MenuItemTopGainerOnline.Size = new System.Drawing.Size(177, 22);
			this.m_MenuItemTopGainerOnline.Text = "&Online";
			this.m_MenuItemTopGainerOnline.Click += new System.EventHandler(this.m_MenuItemTopGainerOnline_Click);

			this.m_MenuItemTopGainerReport.Name = "m_MenuItemTopGainerReport";
			this.m_MenuItemTopGainerReport.Size = new System.Drawing.Size(177, 22);
			this.m_MenuItemTopGainerReport.Text = "&Report";
			this.m_MenuItemTopGainerReport.Click += new System.EventHandler(this.m_MenuItemTopGainerReport_Click);

			this.m_MenuItemLate15minTopGainerReport.Name = "m_MenuItemLate15minTopGainerReport";
			this.m_MenuItemLate15minTopGainerReport.Size = new System.Drawing.Size(177, 22);
			this.m_MenuItemLate15minTopGainerReport.Text = "Report-Last15min";
			this.m_MenuItemLate15minTopGainerReport.Click += new System.EventHandler(this.m_MenuItemLate15minTopGainerReport_Click);

			this.m_MenuItemTopLosesr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemTopLoserOnline,
				this.m_MenuItemTopLoserReport,
				this.m_MenuItemNSEBSETopLoserReport});
			this.m_MenuItemTopLosesr.Image = global::BriroDor.Properties.Resources.thumb;
			this.m_MenuItemTopLosesr.Name = "m_MenuItemTopLosesr";
			this.m_MenuItemTopLosesr.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemTopLosesr.Text = "Top &Losers";
			this.m_MenuItemTopLosesr.Click += new System.EventHandler(this.m_MenuItemTopLosesr_Click);

			this.m_MenuItemTopLoserOnline.Name = "m_MenuItemTopLoserOnline";
			this.m_MenuItemTopLoserOnline.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F)));
			this.m_MenuItemTopLoserOnline.Size = new System.Drawing.Size(177, 22);
			this.m_MenuItemTopLoserOnline.Text = "&Online";
			this.m_MenuItemTopLoserOnline.Click += new System.EventHandler(this.m_MenuItemTopLoserOnline_Click);

			this.m_MenuItemTopLoserReport.Name = "m_MenuItemTopLoserReport";
			this.m_MenuItemTopLoserReport.Size = new System.Drawing.Size(177, 22);
			this.m_MenuItemTopLoserReport.Text = "&Report";
			this.m_MenuItemTopLoserReport.Click += new System.EventHandler(this.m_MenuItemTopLoserReport_Click);

			this.m_MenuItemVolumeToppers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemVolumeToppersOnline,
				this.m_MenuItemVolumeToppersReport});
			this.m_MenuItemVolumeToppers.Name = "m_MenuItemVolumeToppers";
			this.m_MenuItemVolumeToppers.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemVolumeToppers.Text = "Vol&ume Toppers";

			this.m_MenuItemVolumeMovers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemVolumeToppers,
				this.turnOverToppersToolStripMenuItem,
				this.m_MenuItemLowPriceHighVolume,
				this.m_MenuItemUnusualVolumeStocks});
			this.m_MenuItemVolumeMovers.Name = "m_MenuItemVolumeMovers";
			this.m_MenuItemVolumeMovers.Size = new System.Drawing.Size(234, 22);
			this.m_MenuItemVolumeMovers.Text = "Volume Movers ";

			this.m_MenuItemSectorMovers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemSectorGainers,
				this.m_MenuItemSectorLosers});
			this.m_MenuItemSectorMovers.Name = "m_MenuItemSectorMovers";
			this.m_MenuItemSectorMovers.Size = new System.Drawing.Size(234, 22);
			this.m_MenuItemSectorMovers.Text = "Sector Movers ";

			this.m_MenuItemVolumeToppersOnline.Name = "m_MenuItemVolumeToppersOnline";
			this.m_MenuItemVolumeToppersOnline.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.U)));
			this.m_MenuItemVolumeToppersOnline.Size = new System.Drawing.Size(179, 22);
			this.m_MenuItemVolumeToppersOnline.Text = "&Online";
			this.m_MenuItemVolumeToppersOnline.Click += new System.EventHandler(this.m_MenuItemVolumeToppersOnline_Click);

			this.m_MenuItemVolumeToppersReport.Name = "m_MenuItemVolumeToppersReport";
			this.m_MenuItemVolumeToppersReport.Size = new System.Drawing.Size(179, 22);
			this.m_MenuItemVolumeToppersReport.Text = "&Report";
			this.m_MenuItemVolumeToppersReport.Click += new System.EventHandler(this.m_MenuItemVolumeToppersReport_Click);

			this.turnOverToppersToolStripMenuItem.Name = "turnOverToppersToolStripMenuItem";
			this.turnOverToppersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.turnOverToppersToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.turnOverToppersToolStripMenuItem.Text = "&TurnOver Toppers";
			this.turnOverToppersToolStripMenuItem.Click += new System.EventHandler(this.turnOverToppersToolStripMenuItem_Click);

			this.m_MenuItemLowPriceHighVolume.Name = "m_MenuItemLowPriceHighVolume";
			this.m_MenuItemLowPriceHighVolume.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.m_MenuItemLowPriceHighVolume.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemLowPriceHighVolume.Text = "Low Price &High Volume";
			this.m_MenuItemLowPriceHighVolume.Click += new System.EventHandler(this.m_MenuItemLowPriceHighVolume_Click);

			this.m_MenuItemUnusualVolumeStocks.Name = "m_MenuItemUnusualVolumeStocks";
			this.m_MenuItemUnusualVolumeStocks.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.m_MenuItemUnusualVolumeStocks.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemUnusualVolumeStocks.Text = "U&nusual Volume Stocks";
			this.m_MenuItemUnusualVolumeStocks.Click += new System.EventHandler(this.m_MenuItemUnusualVolumeStocks_Click);

			this.m_MenuItemAdvanceDeclines.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemAdvanceDeclinesOnline,
				this.m_MenuItemAdvanceDeclinesReport});
			this.m_MenuItemAdvanceDeclines.Name = "m_MenuItemAdvanceDeclines";
			this.m_MenuItemAdvanceDeclines.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemAdvanceDeclines.Text = "Advance &Declines";
			this.m_MenuItemAdvanceDeclines.Click += new System.EventHandler(this.m_MenuItemAdvanceDeclines_Click);

			this.m_MenuItemAdvanceDeclinesOnline.Name = "m_MenuItemAdvanceDeclinesOnline";
			this.m_MenuItemAdvanceDeclinesOnline.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.m_MenuItemAdvanceDeclinesOnline.Size = new System.Drawing.Size(109, 22);
			this.m_MenuItemAdvanceDeclinesOnline.Text = "Online";
			this.m_MenuItemAdvanceDeclinesOnline.Click += new System.EventHandler(this.m_MenuItemAdvanceDeclinesOnline_Click);

			this.m_MenuItemAdvanceDeclinesReport.Name = "m_MenuItemAdvanceDeclinesReport";
			this.m_MenuItemAdvanceDeclinesReport.Size = new System.Drawing.Size(109, 22);
			this.m_MenuItemAdvanceDeclinesReport.Text = "Report";
			this.m_MenuItemAdvanceDeclinesReport.Click += new System.EventHandler(this.m_MenuItemAdvanceDeclinesReport_Click);

			this.m_MenuItemMarketTurnOver.Name = "m_MenuItemMarketTurnOver";
			this.m_MenuItemMarketTurnOver.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemMarketTurnOver.Text = "&Market TurnOver";
			this.m_MenuItemMarketTurnOver.Click += new System.EventHandler(this.m_MenuItemMarketTurnOver_Click);

			this.m_MenuItemOnlyBuyersSellers.Name = "m_MenuItemOnlyBuyersSellers";
			this.m_MenuItemOnlyBuyersSellers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.m_MenuItemOnlyBuyersSellers.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemOnlyBuyersSellers.Text = "Only &Buyers-Sellers";
			this.m_MenuItemOnlyBuyersSellers.Click += new System.EventHandler(this.m_MenuItemOnlyBuyersSellers_Click);

			this.m_MenuItemSectorGainers.Name = "m_MenuItemSectorGainers";
			this.m_MenuItemSectorGainers.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemSectorGainers.Text = "S&ector Gainers";
			this.m_MenuItemSectorGainers.Click += new System.EventHandler(this.m_MenuItemSectorGainers_Click);

			this.m_MenuItemSectorLosers.Name = "m_MenuItemSectorLosers";
			this.m_MenuItemSectorLosers.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemSectorLosers.Text = "Sector L&osers";
			this.m_MenuItemSectorLosers.Click += new System.EventHandler(this.m_MenuItemSectorLosers_Click);

			this.m_MenuItemIndexDrivers.Name = "m_MenuItemIndexDrivers";
			this.m_MenuItemIndexDrivers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.m_MenuItemIndexDrivers.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemIndexDrivers.Text = "&Index Drivers";
			this.m_MenuItemIndexDrivers.Click += new System.EventHandler(this.m_MenuItemIndexDrivers_Click);

			this.m_MenuItemNewListing.Name = "m_MenuItemNewListing";
			this.m_MenuItemNewListing.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemNewListing.Text = "Ne&w Listings";
			this.m_MenuItemNewListing.Visible = false;
			this.m_MenuItemNewListing.Click += new System.EventHandler(this.m_MenuItemNewListing_Click);

			this.m_MenuItemADRPrices.Name = "m_MenuItemADRPrices";
			this.m_MenuItemADRPrices.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.m_MenuItemADRPrices.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemADRPrices.Text = "ADR P&rices";
			this.m_MenuItemADRPrices.Click += new System.EventHandler(this.m_MenuItemADRPrices_Click);

			this.m_ToolStripMenuItemBarReversal.Name = "m_ToolStripMenuItemBarReversal";
			this.m_ToolStripMenuItemBarReversal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10)));
			this.m_ToolStripMenuItemBarReversal.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemBarReversal.Text = "Bar Re&versal";
			this.m_ToolStripMenuItemBarReversal.Click += new System.EventHandler(this.m_ToolStripMenuItemBarReversal_Click);

			this.m_ToolStripMenuItemStockTrend.Name = "m_ToolStripMenuItemStockTrend";
			this.m_ToolStripMenuItemStockTrend.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
			this.m_ToolStripMenuItemStockTrend.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemStockTrend.Text = "Stock Trends";
			this.m_ToolStripMenuItemStockTrend.Click += new System.EventHandler(this.m_ToolStripMenuItemStockTrend_Click);

			this.m_MenuItemEquityStockScreenerToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemEquityStockScreenerFundamentalToolStrip,
				this.m_MenuItemEquityStockScreenerPriceToolStrip,
				this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip,
				this.m_MenuItemEquityStockScreenerVolumeToolStrip,
				this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip,
				this.m_MenuItemEquityStockScreenerCandleStickPatterns});
			this.m_MenuItemEquityStockScreenerToolStrip.Name = "m_MenuItemEquityStockScreenerToolStrip";
			this.m_MenuItemEquityStockScreenerToolStrip.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemEquityStockScreenerToolStrip.Text = "Screener";

			this.m_MenuItemEquityStockScreenerFundamentalToolStrip.Name = "m_MenuItemEquityStockScreenerFundamentalToolStrip";
			this.m_MenuItemEquityStockScreenerFundamentalToolStrip.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerFundamentalToolStrip.Text = "Fundamentals";
			this.m_MenuItemEquityStockScreenerFundamentalToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerFundamentalToolStrip_Click);

			this.m_MenuItemEquityStockScreenerPriceToolStrip.Name = "m_MenuItemEquityStockScreenerPriceToolStrip";
			this.m_MenuItemEquityStockScreenerPriceToolStrip.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerPriceToolStrip.Text = "Price Trends";
			this.m_MenuItemEquityStockScreenerPriceToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerPriceToolStrip_Click);

			this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip.Name = "m_MenuItemEquityStockScreenerPricePreformanceToolStrip";
			this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip.Text = "Price Performance";
			this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerPricePreformanceToolStrip_Click);

			this.m_MenuItemEquityStockScreenerVolumeToolStrip.Name = "m_MenuItemEquityStockScreenerVolumeToolStrip";
			this.m_MenuItemEquityStockScreenerVolumeToolStrip.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerVolumeToolStrip.Text = "Volume Trends";
			this.m_MenuItemEquityStockScreenerVolumeToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerVolumeToolStrip_Click);

			this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip.Name = "m_MenuItemEquityStockScreenerVolumePreformanceToolStrip";
			this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip.Text = "Volume Perfomance";
			this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip.Visible = false;
			this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerVolumePreformanceToolStrip_Click);

			this.m_MenuItemEquityStockScreenerCandleStickPatterns.Name = "m_MenuItemEquityStockScreenerCandleStickPatterns";
			this.m_MenuItemEquityStockScreenerCandleStickPatterns.Size = new System.Drawing.Size(182, 22);
			this.m_MenuItemEquityStockScreenerCandleStickPatterns.Text = "CandleStick Patterns";
			this.m_MenuItemEquityStockScreenerCandleStickPatterns.Click += new System.EventHandler(this.m_MenuItemEquityStockScreenerCandleStickPatterns_Click);

			this.m_ToolStripMenuItemIntradayBulkDeals.Name = "m_ToolStripMenuItemIntradayBulkDeals";
			this.m_ToolStripMenuItemIntradayBulkDeals.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
			this.m_ToolStripMenuItemIntradayBulkDeals.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemIntradayBulkDeals.Text = "Intraday Bulk Deals";
			this.m_ToolStripMenuItemIntradayBulkDeals.Click += new System.EventHandler(this.m_ToolStripMenuItemIntradayBulkDeals_Click);

			this.m_ToolStripMenuItemDeliveryReport.Name = "m_ToolStripMenuItemDeliveryReport";
			this.m_ToolStripMenuItemDeliveryReport.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemDeliveryReport.Text = "Delivery Positions";
			this.m_ToolStripMenuItemDeliveryReport.Click += new System.EventHandler(this.m_ToolStripMenuItemDeliveryReport_Click);

			this.m_MenuItemLASReportToolStrip.Name = "m_MenuItemLASReportToolStrip";
			this.m_MenuItemLASReportToolStrip.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemLASReportToolStrip.Text = "Bank Report";
			this.m_MenuItemLASReportToolStrip.Click += new System.EventHandler(this.m_MenuItemLASReportToolStrip_Click);

			this.m_MenuItemEquityPivotPoint.Name = "m_MenuItemEquityPivotPoint";
			this.m_MenuItemEquityPivotPoint.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemEquityPivotPoint.Text = "Pivot Point";
			this.m_MenuItemEquityPivotPoint.Click += new System.EventHandler(this.m_MenuItemEquityPivotPoint_Click);

			this.m_MenuItemQuantitativeAnalysisToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.dailyPriceTrendsToolStripMenuItem,
				this.m_MenuItemTechnicalToolStrip,
				this.m_MenuItemIndexTrendToolStrip});
			this.m_MenuItemQuantitativeAnalysisToolStrip.Name = "m_MenuItemQuantitativeAnalysisToolStrip";
			this.m_MenuItemQuantitativeAnalysisToolStrip.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemQuantitativeAnalysisToolStrip.Text = "Quantitative Analysis";

			this.dailyPriceTrendsToolStripMenuItem.Name = "dailyPriceTrendsToolStripMenuItem";
			this.dailyPriceTrendsToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.dailyPriceTrendsToolStripMenuItem.Text = "Price";
			this.dailyPriceTrendsToolStripMenuItem.Click += new System.EventHandler(this.dailyPriceTrendsToolStripMenuItem_Click);

			this.m_MenuItemTechnicalToolStrip.Name = "m_MenuItemTechnicalToolStrip";
			this.m_MenuItemTechnicalToolStrip.Size = new System.Drawing.Size(130, 22);
			this.m_MenuItemTechnicalToolStrip.Text = "Technicals";
			this.m_MenuItemTechnicalToolStrip.Click += new System.EventHandler(this.m_MenuItemTechnicalToolStrip_Click);

			this.m_MenuItemIndexTrendToolStrip.DoubleClickEnabled = true;
			this.m_MenuItemIndexTrendToolStrip.Name = "m_MenuItemIndexTrendToolStrip";
			this.m_MenuItemIndexTrendToolStrip.Size = new System.Drawing.Size(130, 22);
			this.m_MenuItemIndexTrendToolStrip.Text = "Indices";
			this.m_MenuItemIndexTrendToolStrip.Click += new System.EventHandler(this.m_MenuItemIndexTrendToolStrip_Click);

			this.m_MenuItemEquityResearchReportToolStrip.Name = "m_MenuItemEquityResearchReportToolStrip";
			this.m_MenuItemEquityResearchReportToolStrip.Size = new System.Drawing.Size(241, 22);
			this.m_MenuItemEquityResearchReportToolStrip.Text = "Research Report";
			this.m_MenuItemEquityResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemEquityResearchReportToolStrip_Click);

			this.m_ToolStripMenuItemMarketStatistic.Name = "m_ToolStripMenuItemMarketStatistic";
			this.m_ToolStripMenuItemMarketStatistic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.m_ToolStripMenuItemMarketStatistic.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemMarketStatistic.Text = "Market &Statistics";
			this.m_ToolStripMenuItemMarketStatistic.Click += new System.EventHandler(this.m_ToolStripMenuItemMarketStatistic_Click);

			this.m_ToolStripMenuItemPreMarketStatistic.Name = "m_ToolStripMenuItemPreMarketStatistic";
			this.m_ToolStripMenuItemPreMarketStatistic.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemPreMarketStatistic.Text = "Pre-Open Market";
			this.m_ToolStripMenuItemPreMarketStatistic.Click += new System.EventHandler(this.m_ToolStripMenuItemPreMarketStatistic_Click);

			this.m_ToolStripMenuItemCallAuction.Name = "m_ToolStripMenuItemCallAuction";
			this.m_ToolStripMenuItemCallAuction.Size = new System.Drawing.Size(241, 22);
			this.m_ToolStripMenuItemCallAuction.Text = "Call Auction";
			this.m_ToolStripMenuItemCallAuction.Click += new System.EventHandler(this.m_ToolStripMenuItemCallAuction_Click);

			this.bangladeshToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.dACAStockExchangeToolStripMenuItem});
			this.bangladeshToolStripMenuItem1.Name = "bangladeshToolStripMenuItem1";
			this.bangladeshToolStripMenuItem1.Size = new System.Drawing.Size(216, 22);
			this.bangladeshToolStripMenuItem1.Text = "Dhaka Stock Exchange";

			this.dACAStockExchangeToolStripMenuItem.Name = "dACAStockExchangeToolStripMenuItem";
			this.dACAStockExchangeToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.dACAStockExchangeToolStripMenuItem.Text = "Latest Price Report";
			this.dACAStockExchangeToolStripMenuItem.Click += new System.EventHandler(this.dACAStockExchangeToolStripMenuItem_Click);

			this.m_MenuItemCommodities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemActiveContract,
				this.m_MenuItemCommodityUnderlyings,
				this.commodityOverviewToolStripMenuItem,
				this.m_MenuItemCommodityWareHouseReport,
				this.m_MenuItemLMEReport,
				this.m_MenuItemCommoditySpotPricesReport,
				this.m_MenuItemInternationalSpot,
				this.m_ToolStripMenuItemCommodityMarketAnalysis,
				this.m_MenuItemCommodityTrendsToolStrip,
				this.m_MenuItemCommodityResearchReportToolStrip,
				this.m_ToolStripMenuItemBombayMetalExchnage,
				this.m_ToolStripMenuItemCottonAssociationIndia,
				this.m_MenuItemBullionReport,
				this.m_MenuItemCommodityPivotPointToolStrip,
				this.m_ToolStripMenuItemCommodityMandiSpotReport,
				this.m_MenuItemCandlestickPatternsCommodityReport,
				this.m_ToolStripMenuItemCommodityMarketStatistics});
			this.m_MenuItemCommodities.Name = "m_MenuItemCommodities";
			this.m_MenuItemCommodities.Size = new System.Drawing.Size(69, 20);
			this.m_MenuItemCommodities.Text = "&COMDTY";

			this.m_MenuItemActiveContract.Name = "m_MenuItemActiveContract";
			this.m_MenuItemActiveContract.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.C)));
			this.m_MenuItemActiveContract.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemActiveContract.Text = "Active &Contracts";
			this.m_MenuItemActiveContract.Click += new System.EventHandler(this.m_MenuItemActiveContract_Click);

			this.m_MenuItemCommodityUnderlyings.Name = "m_MenuItemCommodityUnderlyings";
			this.m_MenuItemCommodityUnderlyings.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemCommodityUnderlyings.Text = "Commodity &Underlyings";
			this.m_MenuItemCommodityUnderlyings.Click += new System.EventHandler(this.m_MenuItemCommodityUnderlyings_Click);

			this.commodityOverviewToolStripMenuItem.Name = "commodityOverviewToolStripMenuItem";
			this.commodityOverviewToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.commodityOverviewToolStripMenuItem.Text = "Commodity Overview";
			this.commodityOverviewToolStripMenuItem.Click += new System.EventHandler(this.commodityOverviewToolStripMenuItem_Click);

			this.m_MenuItemCommodityWareHouseReport.Name = "m_MenuItemCommodityWareHouseReport";
			this.m_MenuItemCommodityWareHouseReport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.R)));
			this.m_MenuItemCommodityWareHouseReport.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemCommodityWareHouseReport.Text = "WareHouse &Report";
			this.m_MenuItemCommodityWareHouseReport.Click += new System.EventHandler(this.m_MenuItemCommodityWareHouseReport_Click);

			this.m_MenuItemLMEReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemLMEReportSelect,
				this.m_MenuItemLMEReport24Hrs,
				this.m_MenuItemLMEReportRing,
				this.m_MenuItemLMEReportCompositeEvaluation,
				this.m_MenuItemLMEReportEvaluation,
				this.m_MenuItemLMEReportHistorical,
				this.m_ToolStripMenuItemMonthlyAverage,
				this.marketOpenInterestFuturesToolStripMenuItem,
				this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem,
				this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem,
				this.m_MenuItemLMECashPriceReport,
				this.promptDatesReportsToolStripMenuItem,
				this.m_ToolStripMenuLMESummary});
			this.m_MenuItemLMEReport.Name = "m_MenuItemLMEReport";
			this.m_MenuItemLMEReport.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReport.Text = "LME Report";

			this.m_MenuItemLMEReportSelect.Name = "m_MenuItemLMEReportSelect";
			this.m_MenuItemLMEReportSelect.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.I)));
			this.m_MenuItemLMEReportSelect.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReportSelect.Text = "S&elect";
			this.m_MenuItemLMEReportSelect.Click += new System.EventHandler(this.m_MenuItemLMEReportSelect_Click);

			this.m_MenuItemLMEReport24Hrs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItem24HrsInterofficeComposite,
				this.m_MenuItem24HrsBrokersQuote});
			this.m_MenuItemLMEReport24Hrs.Name = "m_MenuItemLMEReport24Hrs";
			this.m_MenuItemLMEReport24Hrs.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReport24Hrs.Text = "24 &Hours";
			this.m_MenuItemLMEReport24Hrs.Visible = false;

			this.m_MenuItem24HrsInterofficeComposite.Name = "m_MenuItem24HrsInterofficeComposite";
			this.m_MenuItem24HrsInterofficeComposite.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.O)));
			this.m_MenuItem24HrsInterofficeComposite.Size = new System.Drawing.Size(220, 22);
			this.m_MenuItem24HrsInterofficeComposite.Text = "Composite";
			this.m_MenuItem24HrsInterofficeComposite.Click += new System.EventHandler(this.m_MenuItem24HrsInterofficeComposite_Click);

			this.m_MenuItem24HrsBrokersQuote.Name = "m_MenuItem24HrsBrokersQuote";
			this.m_MenuItem24HrsBrokersQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Q)));
			this.m_MenuItem24HrsBrokersQuote.Size = new System.Drawing.Size(220, 22);
			this.m_MenuItem24HrsBrokersQuote.Text = "Brokers Quote";
			this.m_MenuItem24HrsBrokersQuote.Click += new System.EventHandler(this.m_MenuItem24HrsBrokersQuote_Click);

			this.m_MenuItemLMEReportRing.Name = "m_MenuItemLMEReportRing";
			this.m_MenuItemLMEReportRing.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.R)));
			this.m_MenuItemLMEReportRing.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReportRing.Text = "R&ing";
			this.m_MenuItemLMEReportRing.Click += new System.EventHandler(this.m_MenuItemLMEReportRing_Click);

			this.m_MenuItemLMEReportCompositeEvaluation.Name = "m_MenuItemLMEReportCompositeEvaluation";
			this.m_MenuItemLMEReportCompositeEvaluation.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReportCompositeEvaluation.Text = "Evening Evaluation Prices";
			this.m_MenuItemLMEReportCompositeEvaluation.Visible = false;
			this.m_MenuItemLMEReportCompositeEvaluation.Click += new System.EventHandler(this.m_MenuItemLMEReportCompositeEvaluation_Click);

			this.m_MenuItemLMEReportEvaluation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemLMEReportMorningEvaluation,
				this.m_MenuItemLMEReportEveningEvaluation});
			this.m_MenuItemLMEReportEvaluation.Name = "m_MenuItemLMEReportEvaluation";
			this.m_MenuItemLMEReportEvaluation.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReportEvaluation.Text = "Evaluation";

			this.m_MenuItemLMEReportMorningEvaluation.Name = "m_MenuItemLMEReportMorningEvaluation";
			this.m_MenuItemLMEReportMorningEvaluation.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.T)));
			this.m_MenuItemLMEReportMorningEvaluation.Size = new System.Drawing.Size(261, 22);
			this.m_MenuItemLMEReportMorningEvaluation.Text = "Daily &Official Prices";
			this.m_MenuItemLMEReportMorningEvaluation.Click += new System.EventHandler(this.m_MenuItemLMEReportMorningEvaluation_Click);

			this.m_MenuItemLMEReportEveningEvaluation.Name = "m_MenuItemLMEReportEveningEvaluation";
			this.m_MenuItemLMEReportEveningEvaluation.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.W)));
			this.m_MenuItemLMEReportEveningEvaluation.Size = new System.Drawing.Size(261, 22);
			this.m_MenuItemLMEReportEveningEvaluation.Text = "Daily &Unofficial Prices";
			this.m_MenuItemLMEReportEveningEvaluation.Click += new System.EventHandler(this.m_MenuItemLMEReportEveningEvaluation_Click);

			this.m_MenuItemLMEReportHistorical.Name = "m_MenuItemLMEReportHistorical";
			this.m_MenuItemLMEReportHistorical.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D2)));
			this.m_MenuItemLMEReportHistorical.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMEReportHistorical.Text = "Warehouse";
			this.m_MenuItemLMEReportHistorical.Click += new System.EventHandler(this.m_MenuItemLMEReportHistorical_Click);

			this.m_ToolStripMenuItemMonthlyAverage.Name = "m_ToolStripMenuItemMonthlyAverage";
			this.m_ToolStripMenuItemMonthlyAverage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D6)));
			this.m_ToolStripMenuItemMonthlyAverage.Size = new System.Drawing.Size(237, 22);
			this.m_ToolStripMenuItemMonthlyAverage.Text = "Monthly Average";
			this.m_ToolStripMenuItemMonthlyAverage.Click += new System.EventHandler(this.m_ToolStripMenuItemMonthlyAverage_Click);

			this.marketOpenInterestFuturesToolStripMenuItem.Name = "marketOpenInterestFuturesToolStripMenuItem";
			this.marketOpenInterestFuturesToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.marketOpenInterestFuturesToolStripMenuItem.Text = "Market Open Interest - Futures";
			this.marketOpenInterestFuturesToolStripMenuItem.Visible = false;
			this.marketOpenInterestFuturesToolStripMenuItem.Click += new System.EventHandler(this.m_MenuItemMarketOptionIntrestFuture_Click);

			this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem.Name = "futuresVolumesOpenInterestDetailedReportsToolStripMenuItem";
			this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem.Text = "Futures Volumes && OI Details";
			this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem.Visible = false;
			this.futuresVolumesOpenInterestDetailedReportsToolStripMenuItem.Click += new System.EventHandler(this.m_MenuItemFuturesVolumesAndOpenInteresetDetailsReports_Click);

			this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem.Name = "optionsVolumesOpenInterestDetailedReportsToolStripMenuItem";
			this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem.Text = "Options Volumes && OI Details";
			this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem.Visible = false;
			this.optionsVolumesOpenInterestDetailedReportsToolStripMenuItem.Click += new System.EventHandler(this.m_MenuItemOptionsVolumesandOpenInterestDetailedReports_Click);

			this.m_MenuItemLMECashPriceReport.Name = "m_MenuItemLMECashPriceReport";
			this.m_MenuItemLMECashPriceReport.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemLMECashPriceReport.Text = "Cash &Price";
			this.m_MenuItemLMECashPriceReport.Click += new System.EventHandler(this.m_MenuItemLMECashPriceReport_Click);

			this.promptDatesReportsToolStripMenuItem.Name = "promptDatesReportsToolStripMenuItem";
			this.promptDatesReportsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.promptDatesReportsToolStripMenuItem.Text = "Prompt Dates";
			this.promptDatesReportsToolStripMenuItem.Click += new System.EventHandler(this.m_MenuItemPromptDatesReports_Click);

			this.m_ToolStripMenuLMESummary.Name = "m_ToolStripMenuLMESummary";
			this.m_ToolStripMenuLMESummary.Size = new System.Drawing.Size(237, 22);
			this.m_ToolStripMenuLMESummary.Text = "Summary";
			this.m_ToolStripMenuLMESummary.Click += new System.EventHandler(this.sToolStripMenuItem_Click);

			this.m_MenuItemCommoditySpotPricesReport.Name = "m_MenuItemCommoditySpotPricesReport";
			this.m_MenuItemCommoditySpotPricesReport.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemCommoditySpotPricesReport.Text = "Spot &Prices Report";
			this.m_MenuItemCommoditySpotPricesReport.Visible = false;
			this.m_MenuItemCommoditySpotPricesReport.Click += new System.EventHandler(this.m_MenuItemCommoditySpotPricesReport_Click);

			this.m_MenuItemInternationalSpot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemIntlSpotMarketReport});
			this.m_MenuItemInternationalSpot.Name = "m_MenuItemInternationalSpot";
			this.m_MenuItemInternationalSpot.Size = new System.Drawing.Size(237, 22);
			this.m_MenuItemInternationalSpot.Text = "International &Spot";

			this.m_MenuItemIntlSpotMarketReport.Name = "m_MenuItemIntlSpotMarketReport";
			this.m_MenuItemIntlSpotMarketReport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.M)));
			this.m_MenuItemIntlSpotMarketReport.Size = new System.Drawing.Size(217, 22);
			this.m_MenuItemIntlSpotMarketReport.Text = "&Market Report";
			this.m_MenuItemIntlSpotMarketReport.Click += new System.EventHandler(this.m_MenuItemIntlSpotMarketReport_Click);

			this.m_ToolStripMenuItemCommodityMarketAnalysis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_MenuItemCommodityTopGainers,
				this.m_MenuItemCommodityTopLosers,
				this.m_MenuItemMktAnalysisOIGainers,
				this.m_MenuItemMktAnalysisOILosers,
				this.m_ToolStripMenuItemCommodityMarketTurnOver,
				this.m_MenuItemUnusual});
			this.m_ToolStripMenuItemCommodityMarketAnalysis.Name = "m_ToolStripMenuItemCommodityMarketAnalysis";
			this.m_ToolStripMenuItemCommodityMarketAnalysis.Size = new System.Drawing.Size(237, 22);
			this.m_ToolStripMenuItemCommodityMarketAnalysis.Text = "Market Report";

			this.m_MenuItemCommodityTopGainers.Image = global::BriroDor.Properties.Resources.thumb_up;
			this.m_MenuItemCommodityTopGainers.Name = "m_MenuItemCommodityTopGainers";
			this.m_MenuItemCommodityTopGainers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.G)));
			this.m_MenuItemCommodityTopGainers.Size = new System.Drawing.Size(205, 22);
			this.m_MenuItemCommodityTopGainers.Text = "Top &Gainers";
			this.m_MenuItemCommodityTopGainers.Click += new System.EventHandler(this.m_MenuItemCommodityTopGainers_Click);

			this.m_MenuItemCommodityTopLosers.Image = global::BriroDor.Properties.Resources.thumb;
			this.m_MenuItemCommodityTopLosers.Name = "m_MenuItemCommodityTopLosers";
			this.m_MenuItemCommodityTopLosers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.L)));
			this.m_MenuItemCommodityTopLosers.Size = new System.Drawing.Size(205, 22);
			this.m_MenuItemCommodityTopLosers.Text = "Top &Losers";
			this.m_MenuItemCommodityTopLosers.Click += new System.EventHandler(this.m_MenuItemCommodityTopLosers_Click);

			this.m_MenuItemMktAnalysisOIGainers.Name = "m_MenuItemMktAnalysisOIGainers";
			this.m_MenuItemMktAnalysisOIGainers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
			this.m_MenuItemMktAnalysisOIGainers.Size = new System.Drawing.Size(205, 22);
			this.m_MenuItemMktAnalysisOIGainers.Text = "Top Gainers in OI";
			this.m_MenuItemMktAnalysisOIGainers.Click += new System.EventHandler(this.m_MenuItemMktAnalysisOIGainers_Click);

			this.m_MenuItemMktAnalysisOILosers.Name = "m_MenuItemMktAnalysisOILosers";
			this.m_MenuItemMktAnalysisOILosers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
			this.m_MenuItemMktAnalysisOILosers.Size = new System.Drawing.Size(205, 22);
			this.m_MenuItemMktAnalysisOILosers.Text = "Top Losers in OI";
			this.m_MenuItemMktAnalysisOILosers.Click += new System.EventHandler(this.m_MenuItemMktAnalysisOILosers_Click);

			this.m_ToolStripMenuItemCommodityMarketTurnOver.Name = "m_ToolStripMenuItemCommodityMarketTurnOver";
		}
	}
}
