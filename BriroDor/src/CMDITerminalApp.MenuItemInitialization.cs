/*
 * Sets the captions, sizes, shortcut keys and click handlers of menu items, and nests submenus
 * through DropDownItems.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Menu Item Initilization

        /// <summary>
        /// Every menu item field used here must already be constructed before this runs, or these
        /// assignments throw.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // m_ToolStripMenuItemCommodityMarketTurnOver
            //
            this.m_ToolStripMenuItemCommodityMarketTurnOver.Size = new System.Drawing.Size(205, 22);
            this.m_ToolStripMenuItemCommodityMarketTurnOver.Text = "Market TurnOver";
            this.m_ToolStripMenuItemCommodityMarketTurnOver.Click += new System.EventHandler(this.m_ToolStripMenuItemCommodityMarketTurnOver_Click);
            //
            // m_MenuItemUnusual
            //
            this.m_MenuItemUnusual.Name = "m_MenuItemUnusual";
            this.m_MenuItemUnusual.Size = new System.Drawing.Size(205, 22);
            this.m_MenuItemUnusual.Text = "Unusual/Crasher";
            this.m_MenuItemUnusual.Click += new System.EventHandler(this.unusualToolStripMenuItem_Click);
            //
            // m_MenuItemCommodityTrendsToolStrip
            //
            this.m_MenuItemCommodityTrendsToolStrip.Name = "m_MenuItemCommodityTrendsToolStrip";
            this.m_MenuItemCommodityTrendsToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemCommodityTrendsToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemCommodityTrendsToolStrip.Text = "Commodity Trends";
            this.m_MenuItemCommodityTrendsToolStrip.Click += new System.EventHandler(this.m_MenuItemCommodityTrendsToolStrip_Click);
            //
            // m_ToolStripMenuItemBombayMetalExchnage
            //
            this.m_ToolStripMenuItemBombayMetalExchnage.Name = "m_ToolStripMenuItemBombayMetalExchnage";
            this.m_ToolStripMenuItemBombayMetalExchnage.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemBombayMetalExchnage.Text = "Bombay Metal Exchange";
            this.m_ToolStripMenuItemBombayMetalExchnage.Click += new System.EventHandler(this.m_ToolStripMenuItemBombayMetalExchnage_Click);
            //
            // m_MenuItemBullionReport
            //
            this.m_MenuItemBullionReport.Name = "m_MenuItemBullionReport";
            this.m_MenuItemBullionReport.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemBullionReport.Text = "Bullion Report";
            this.m_MenuItemBullionReport.Click += new System.EventHandler(this.m_MenuItemBullionReport_Click);
            //
            // m_MenuItemCandlestickPatternsCommodityReport
            //
            this.m_MenuItemCandlestickPatternsCommodityReport.Name = "m_MenuItemCandlestickPatternsCommodityReport";
            this.m_MenuItemCandlestickPatternsCommodityReport.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemCandlestickPatternsCommodityReport.Text = "Candlestick Patterns";
            this.m_MenuItemCandlestickPatternsCommodityReport.Click += new System.EventHandler(this.m_MenuItemCandlestickPatternsCommodityReport_Click);
            //
            // m_MenuItemCommodityPivotPointToolStrip
            //
            this.m_MenuItemCommodityPivotPointToolStrip.Name = "m_MenuItemCommodityPivotPointToolStrip";
            this.m_MenuItemCommodityPivotPointToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemCommodityPivotPointToolStrip.Text = "Pivot Point";
            this.m_MenuItemCommodityPivotPointToolStrip.Click += new System.EventHandler(this.m_MenuItemCommodityPivotPointToolStrip_Click);
            //
            // m_ToolStripMenuItemCommodityMandiSpotReport
            //
            this.m_ToolStripMenuItemCommodityMandiSpotReport.DropDownItems.AddRange(new ToolStripItem[] { sToolStripMenuItemMandiSpot, compToolStripMenuItem });
            this.m_ToolStripMenuItemCommodityMandiSpotReport.Name = "m_ToolStripMenuItemCommodityMandiSpotReport";
            this.m_ToolStripMenuItemCommodityMandiSpotReport.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemCommodityMandiSpotReport.Text = "Mandi Prices";
            this.m_ToolStripMenuItemCommodityMandiSpotReport.Click += new System.EventHandler(this.m_ToolStripMenuItemCommodityMandiSpotReport_Click);
            //
            // sToolStripMenuItemMandiSpot
            //
            this.sToolStripMenuItemMandiSpot.Name = "sToolStripMenuItemMandiSpot";
            this.sToolStripMenuItemMandiSpot.Size = new System.Drawing.Size(140, 22);
            this.sToolStripMenuItemMandiSpot.Text = "SPOT";
            this.sToolStripMenuItemMandiSpot.Click += new System.EventHandler(this.sToolStripMenuItemMandiSpot_Click);
            //
            // compToolStripMenuItem
            //
            this.compToolStripMenuItem.Name = "compToolStripMenuItem";
            this.compToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.compToolStripMenuItem.Text = "COMPOSITE";
            this.compToolStripMenuItem.Click += new System.EventHandler(this.compToolStripMenuItem_Click);
            //
            // m_ToolStripMenuItemCommodityMarketStatistics
            //
            this.m_ToolStripMenuItemCommodityMarketStatistics.Name = "m_ToolStripMenuItemCommodityMarketStatistics";
            this.m_ToolStripMenuItemCommodityMarketStatistics.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemCommodityMarketStatistics.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemCommodityMarketStatistics.Text = "&Market Statistics";
            this.m_ToolStripMenuItemCommodityMarketStatistics.Click += new System.EventHandler(this.m_ToolStripMenuItemCommodityMarketStatistics_Click);
            //
            // m_MenuItemDerivatives
            //
            this.m_MenuItemDerivatives.DropDownItems.AddRange(new ToolStripItem[] { M_ToolStripMenuItemmostActiveMCXSEUnderlyings, M_ToolStripMenuItemmostActiveMCXSEContracts, m_ToolStripMenuItemmostActiveMCXSEAllContractPuts, M_ToolStripMenuItemmostActiveMCXSECallsAllContract, m_MenuItemMostActiveUnderlyings, m_MenuItemMostActiveContracts, m_MenuItemMostActivePuts, m_MenuItemMostActiveCalls, m_MenuItemMarketReport, m_MenuItemDERVTrendsToolStrip, m_ToolStripMenuItemDerivativeBarReversal, m_MenuItemPivotPointFAOToolStrip, m_MenuItemMarketWideOpenPositionToolStrip, m_ToolStripMenuItemDerivativeMarketStatistic, m_MenuItemRolloverReport });

            this.m_MenuItemDerivatives.Name = "m_MenuItemDerivatives";
            this.m_MenuItemDerivatives.Size = new System.Drawing.Size(47, 20);
            this.m_MenuItemDerivatives.Text = "D&ERV";
            //
            // M_ToolStripMenuItemmostActiveMCXSEUnderlyings
            //
            this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Name = "M_ToolStripMenuItemmostActiveMCXSEUnderlyings";
            this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Size = new System.Drawing.Size(301, 22);
            this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Text = "Most Active MCXSX &Underlyings";
            this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Click += new System.EventHandler(this.M_ToolStripMenuItemmostActiveMCXSEUnderlyings_Click);
            //
            // M_ToolStripMenuItemmostActiveMCXSEContracts
            //
            this.M_ToolStripMenuItemmostActiveMCXSEContracts.DropDownItems.AddRange(new ToolStripItem[] { M_ToolStripMenuItemallContracts, M_ToolStripMenuItemSX_40Future, m_ToolStripMenuItemSX40Option });
            this.M_ToolStripMenuItemmostActiveMCXSEContracts.Name = "M_ToolStripMenuItemmostActiveMCXSEContracts";
            this.M_ToolStripMenuItemmostActiveMCXSEContracts.Size = new System.Drawing.Size(301, 22);
            this.M_ToolStripMenuItemmostActiveMCXSEContracts.Text = "Most &Active MCXSX Contracts";
            this.M_ToolStripMenuItemmostActiveMCXSEContracts.Click += new System.EventHandler(this.M_ToolStripMenuItemmostActiveMCXSEContracts_Click);
            //
            // M_ToolStripMenuItemallContracts
            //
            this.M_ToolStripMenuItemallContracts.Name = "M_ToolStripMenuItemallContracts";
            this.M_ToolStripMenuItemallContracts.Size = new System.Drawing.Size(144, 22);
            this.M_ToolStripMenuItemallContracts.Text = "&All Contracts";
            this.M_ToolStripMenuItemallContracts.Click += new System.EventHandler(this.M_ToolStripMenuItemallContracts_Click);
            //
            // M_ToolStripMenuItemSX_40Future
            //
            this.M_ToolStripMenuItemSX_40Future.Name = "M_ToolStripMenuItemSX_40Future";
            this.M_ToolStripMenuItemSX_40Future.Size = new System.Drawing.Size(144, 22);
            this.M_ToolStripMenuItemSX_40Future.Text = "SX40 Futures";
            this.M_ToolStripMenuItemSX_40Future.Click += new System.EventHandler(this.M_ToolStripMenuItemSX_40Future_Click);
            //
            // m_ToolStripMenuItemSX40Option
            //
            this.m_ToolStripMenuItemSX40Option.Name = "m_ToolStripMenuItemSX40Option";
            this.m_ToolStripMenuItemSX40Option.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemSX40Option.Text = "SX40 Options";
            this.m_ToolStripMenuItemSX40Option.Click += new System.EventHandler(this.m_ToolStripMenuItemSX_40Option_Click);
            //
            // m_ToolStripMenuItemmostActiveMCXSEAllContractPuts
            //
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.DropDownItems.AddRange(new ToolStripItem[] { m_ToolStripMenuItemMostActiveAllContractsPuts, m_ToolStripMenuItemMCXSEMostActiveSX40Put });
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Name = "m_ToolStripMenuItemmostActiveMCXSEAllContractPuts";
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Size = new System.Drawing.Size(301, 22);
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Text = "Most Active MCXSX &Puts";
            this.m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Click += new System.EventHandler(this.M_ToolStripMenuItemmostActiveMCXSEPuts_Click);
            //
            // m_ToolStripMenuItemMostActiveAllContractsPuts
            //
            this.m_ToolStripMenuItemMostActiveAllContractsPuts.Name = "m_ToolStripMenuItemMostActiveAllContractsPuts";
            this.m_ToolStripMenuItemMostActiveAllContractsPuts.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemMostActiveAllContractsPuts.Text = "Al&l Contracts";
            this.m_ToolStripMenuItemMostActiveAllContractsPuts.Click += new System.EventHandler(this.m_ToolStripMenuItemMostActiveAllContractsPuts_Click);
            //
            // m_ToolStripMenuItemMCXSEMostActiveSX40Put
            //
            this.m_ToolStripMenuItemMCXSEMostActiveSX40Put.Name = "m_ToolStripMenuItemMCXSEMostActiveSX40Put";
            this.m_ToolStripMenuItemMCXSEMostActiveSX40Put.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemMCXSEMostActiveSX40Put.Text = "SX40 Puts";
            this.m_ToolStripMenuItemMCXSEMostActiveSX40Put.Click += new System.EventHandler(this.m_ToolStripMenuItemMCXSEMostActiveSX40Put_Click);
            //
            // M_ToolStripMenuItemmostActiveMCXSECallsAllContract
            //
            this.M_ToolStripMenuItemmostActiveMCXSECallsAllContract.DropDownItems.AddRange(new ToolStripItem[] { m_ToolStripMenuItemallContractsCalls, m_ToolStripMenuItemSX40Call });
            this.M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Name = "M_ToolStripMenuItemmostActiveMCXSECallsAllContract";
            this.M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Size = new System.Drawing.Size(301, 22);
            this.M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Text = "Most Active MCXSX &Calls";
            //
            // m_ToolStripMenuItemallContractsCalls
            //
            this.m_ToolStripMenuItemallContractsCalls.Name = "m_ToolStripMenuItemallContractsCalls";
            this.m_ToolStripMenuItemallContractsCalls.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemallContractsCalls.Text = "Al&l Contracts";
            this.m_ToolStripMenuItemallContractsCalls.Click += new System.EventHandler(this.m_ToolStripMenuItemallContractsCalls_Click);
            //
            // m_ToolStripMenuItemSX40Call
            //
            this.m_ToolStripMenuItemSX40Call.Name = "m_ToolStripMenuItemSX40Call";
            this.m_ToolStripMenuItemSX40Call.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemSX40Call.Text = "SX40 Calls";
            this.m_ToolStripMenuItemSX40Call.Click += new System.EventHandler(this.m_ToolStripMenuItemSX40Call_Click);
            //
            // m_MenuItemMostActiveUnderlyings
            //
            this.m_MenuItemMostActiveUnderlyings.Name = "m_MenuItemMostActiveUnderlyings";
            this.m_MenuItemMostActiveUnderlyings.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemMostActiveUnderlyings.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMostActiveUnderlyings.Text = "Most Active NSE &Underlyings";
            this.m_MenuItemMostActiveUnderlyings.Click += new System.EventHandler(this.m_MenuItemMostActiveUnderlyings_Click);
            //
            // m_MenuItemMostActiveContracts
            //
            this.m_MenuItemMostActiveContracts.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemAllContracts, m_MenuItemNiftyFutures, m_MenuItemNiftyOptions, m_MenuItemCNXNiftyJrFutures, m_MenuItemCNXNiftyJrOptions, m_MenuItemCNXITFutures, m_MenuItemCNXITOptions, m_MenuItemBankNiftyFutures, m_MenuItemBankNiftyOptions, m_MenuItemCNX100Futures, m_MenuItemCNX100Options, m_MenuItemStockFutures, m_MenuItemStockOptions, m_MenuItemNIFTYMidcap50FuturesToolStrip, m_MenuItemNIFTYMidcap50OptionsToolStrip, m_MenuItemMiniNIFITYFuturesToolStrip, m_MenuItemMiniNIFTYOptionsToolStrip });
            this.m_MenuItemMostActiveContracts.Name = "m_MenuItemMostActiveContracts";
            this.m_MenuItemMostActiveContracts.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMostActiveContracts.Text = "Most &Active NSE Contracts";
            //
            // m_MenuItemAllContracts
            //
            this.m_MenuItemAllContracts.Name = "m_MenuItemAllContracts";
            this.m_MenuItemAllContracts.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemAllContracts.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemAllContracts.Text = "&All Contracts";
            this.m_MenuItemAllContracts.Click += new System.EventHandler(this.m_MenuItemAllContracts_Click);
            //
            // m_MenuItemNiftyFutures
            //
            this.m_MenuItemNiftyFutures.Name = "m_MenuItemNiftyFutures";
            this.m_MenuItemNiftyFutures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemNiftyFutures.Text = "NIFTY 50 &Futures";
            this.m_MenuItemNiftyFutures.Click += new System.EventHandler(this.m_MenuItemNiftyFutures_Click);
            //
            // m_MenuItemNiftyOptions
            //
            this.m_MenuItemNiftyOptions.Name = "m_MenuItemNiftyOptions";
            this.m_MenuItemNiftyOptions.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemNiftyOptions.Text = "NIFTY 50 &Options";
            this.m_MenuItemNiftyOptions.Click += new System.EventHandler(this.m_MenuItemNiftyOptions_Click);
            //
            // m_MenuItemCNXNiftyJrFutures
            //
            this.m_MenuItemCNXNiftyJrFutures.Name = "m_MenuItemCNXNiftyJrFutures";
            this.m_MenuItemCNXNiftyJrFutures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNXNiftyJrFutures.Text = "NIFTY N&EXT 50 Futures";
            this.m_MenuItemCNXNiftyJrFutures.Click += new System.EventHandler(this.m_MenuItemCNXNiftyJrFutures_Click);
            //
            // m_MenuItemCNXNiftyJrOptions
            //
            this.m_MenuItemCNXNiftyJrOptions.Name = "m_MenuItemCNXNiftyJrOptions";
            this.m_MenuItemCNXNiftyJrOptions.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNXNiftyJrOptions.Text = "NIFTY NE&XT 50 Options";
            this.m_MenuItemCNXNiftyJrOptions.Click += new System.EventHandler(this.m_MenuItemCNXNiftyJrOptions_Click);
            //
            // m_MenuItemCNXITFutures
            //
            this.m_MenuItemCNXITFutures.Name = "m_MenuItemCNXITFutures";
            this.m_MenuItemCNXITFutures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNXITFutures.Text = "NIFTY &IT Futures";
            this.m_MenuItemCNXITFutures.Click += new System.EventHandler(this.m_MenuItemCNXITFutures_Click);
            //
            // m_MenuItemCNXITOptions
            //
            this.m_MenuItemCNXITOptions.Name = "m_MenuItemCNXITOptions";
            this.m_MenuItemCNXITOptions.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNXITOptions.Text = "NIFTY I&T Options";
            this.m_MenuItemCNXITOptions.Click += new System.EventHandler(this.m_MenuItemCNXITOptions_Click);
            //
            // m_MenuItemBankNiftyFutures
            //
            this.m_MenuItemBankNiftyFutures.Name = "m_MenuItemBankNiftyFutures";
            this.m_MenuItemBankNiftyFutures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemBankNiftyFutures.Text = "NIFTY &BANK Futures";
            this.m_MenuItemBankNiftyFutures.Click += new System.EventHandler(this.m_MenuItemBankNiftyFutures_Click);
            //
            // m_MenuItemBankNiftyOptions
            //
            this.m_MenuItemBankNiftyOptions.Name = "m_MenuItemBankNiftyOptions";
            this.m_MenuItemBankNiftyOptions.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemBankNiftyOptions.Text = "NIFTY BANK Option&s";
            this.m_MenuItemBankNiftyOptions.Click += new System.EventHandler(this.m_MenuItemBankNiftyOptions_Click);
            //
            // m_MenuItemCNX100Futures
            //
            this.m_MenuItemCNX100Futures.Name = "m_MenuItemCNX100Futures";
            this.m_MenuItemCNX100Futures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNX100Futures.Text = "NIFTY &100 Futures";
            this.m_MenuItemCNX100Futures.Click += new System.EventHandler(this.m_MenuItemCNX100Futures_Click);
            //
            // m_MenuItemCNX100Options
            //
            this.m_MenuItemCNX100Options.Name = "m_MenuItemCNX100Options";
            this.m_MenuItemCNX100Options.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemCNX100Options.Text = "NIFTY 1&00 Options";
            this.m_MenuItemCNX100Options.Click += new System.EventHandler(this.m_MenuItemCNX100Options_Click);
            //
            // m_MenuItemStockFutures
            //
            this.m_MenuItemStockFutures.Name = "m_MenuItemStockFutures";
            this.m_MenuItemStockFutures.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemStockFutures.Text = "Stock Futur&es";
            this.m_MenuItemStockFutures.Click += new System.EventHandler(this.m_MenuItemStockFutures_Click);
            //
            // m_MenuItemStockOptions
            //
            this.m_MenuItemStockOptions.Name = "m_MenuItemStockOptions";
            this.m_MenuItemStockOptions.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemStockOptions.Text = "Stock Op&tions";
            this.m_MenuItemStockOptions.Click += new System.EventHandler(this.m_MenuItemStockOptions_Click);
            //
            // m_MenuItemNIFTYMidcap50FuturesToolStrip
            //
            this.m_MenuItemNIFTYMidcap50FuturesToolStrip.Name = "m_MenuItemNIFTYMidcap50FuturesToolStrip";
            this.m_MenuItemNIFTYMidcap50FuturesToolStrip.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemNIFTYMidcap50FuturesToolStrip.Text = "NIFTY MIDCAP 50 Futures";
            this.m_MenuItemNIFTYMidcap50FuturesToolStrip.Click += new System.EventHandler(this.m_MenuItemNIFTYMidcap50FuturesToolStrip_Click);
            //
            // m_MenuItemNIFTYMidcap50OptionsToolStrip
            //
            this.m_MenuItemNIFTYMidcap50OptionsToolStrip.Name = "m_MenuItemNIFTYMidcap50OptionsToolStrip";
            this.m_MenuItemNIFTYMidcap50OptionsToolStrip.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemNIFTYMidcap50OptionsToolStrip.Text = "NIFTY MIDCAP 50 Options";
            this.m_MenuItemNIFTYMidcap50OptionsToolStrip.Click += new System.EventHandler(this.m_MenuItemNIFTYMidcap50OptionsToolStrip_Click);
            //
            // m_MenuItemMiniNIFITYFuturesToolStrip
            //
            this.m_MenuItemMiniNIFITYFuturesToolStrip.Name = "m_MenuItemMiniNIFITYFuturesToolStrip";
            this.m_MenuItemMiniNIFITYFuturesToolStrip.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemMiniNIFITYFuturesToolStrip.Text = "Mini NIFTY Futures";
            this.m_MenuItemMiniNIFITYFuturesToolStrip.Click += new System.EventHandler(this.m_MenuItemMiniNIFITYFuturesToolStrip_Click);
            //
            // m_MenuItemMiniNIFTYOptionsToolStrip
            //
            this.m_MenuItemMiniNIFTYOptionsToolStrip.Name = "m_MenuItemMiniNIFTYOptionsToolStrip";
            this.m_MenuItemMiniNIFTYOptionsToolStrip.Size = new System.Drawing.Size(216, 22);
            this.m_MenuItemMiniNIFTYOptionsToolStrip.Text = "Mini NIFTY Options";
            this.m_MenuItemMiniNIFTYOptionsToolStrip.Click += new System.EventHandler(this.m_MenuItemMiniNIFTYOptionsToolStrip_Click);
            //
            // m_MenuItemMostActivePuts
            //
            this.m_MenuItemMostActivePuts.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemMostActivePutsAllContracts, m_MenuItemNIFTYPuts, m_MenuItemCNXNIFTYJuniorPuts, m_MenuItemCNXITPuts, m_MenuItemBANKNIFTYPuts, m_MenuItemCNX100Puts, m_MenuItemStockPuts, m_MenuItemNIFTYMidcap50PutsToolStrip, m_MenuItemMiniNIFTYPutsToolStrip });
            this.m_MenuItemMostActivePuts.Name = "m_MenuItemMostActivePuts";
            this.m_MenuItemMostActivePuts.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMostActivePuts.Text = "Most Active NSE &Puts";
            //
            // m_MenuItemMostActivePutsAllContracts
            //
            this.m_MenuItemMostActivePutsAllContracts.Name = "m_MenuItemMostActivePutsAllContracts";
            this.m_MenuItemMostActivePutsAllContracts.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemMostActivePutsAllContracts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemMostActivePutsAllContracts.Text = "Al&l Contracts";
            this.m_MenuItemMostActivePutsAllContracts.Click += new System.EventHandler(this.m_MenuItemMostActivePutsAllContracts_Click);
            //
            // m_MenuItemNIFTYPuts
            //
            this.m_MenuItemNIFTYPuts.Name = "m_MenuItemNIFTYPuts";
            this.m_MenuItemNIFTYPuts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemNIFTYPuts.Text = "NIFTY 50 &Puts";
            this.m_MenuItemNIFTYPuts.Click += new System.EventHandler(this.m_MenuItemNIFTYPuts_Click);
            //
            // m_MenuItemCNXNIFTYJuniorPuts
            //
            this.m_MenuItemCNXNIFTYJuniorPuts.Name = "m_MenuItemCNXNIFTYJuniorPuts";
            this.m_MenuItemCNXNIFTYJuniorPuts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemCNXNIFTYJuniorPuts.Text = "NIFTY N&EXT 50 Puts";
            this.m_MenuItemCNXNIFTYJuniorPuts.Click += new System.EventHandler(this.m_MenuItemCNXNIFTYJuniorPuts_Click);
            //
            // m_MenuItemCNXITPuts
            //
            this.m_MenuItemCNXITPuts.Name = "m_MenuItemCNXITPuts";
            this.m_MenuItemCNXITPuts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemCNXITPuts.Text = "&NIFTY IT Puts";
            this.m_MenuItemCNXITPuts.Click += new System.EventHandler(this.m_MenuItemCNXITPuts_Click);
            //
            // m_MenuItemBANKNIFTYPuts
            //
            this.m_MenuItemBANKNIFTYPuts.Name = "m_MenuItemBANKNIFTYPuts";
            this.m_MenuItemBANKNIFTYPuts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemBANKNIFTYPuts.Text = "NIFTY BAN&K Puts";
            this.m_MenuItemBANKNIFTYPuts.Click += new System.EventHandler(this.m_MenuItemBANKNIFTYPuts_Click);
            //
            // m_MenuItemCNX100Puts
            //
            this.m_MenuItemCNX100Puts.Name = "m_MenuItemCNX100Puts";
            this.m_MenuItemCNX100Puts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemCNX100Puts.Text = "NIFTY &100 Puts";
            this.m_MenuItemCNX100Puts.Click += new System.EventHandler(this.m_MenuItemCNX100Puts_Click);
            //
            // m_MenuItemStockPuts
            //
            this.m_MenuItemStockPuts.Name = "m_MenuItemStockPuts";
            this.m_MenuItemStockPuts.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemStockPuts.Text = "&Stock Puts";
            this.m_MenuItemStockPuts.Click += new System.EventHandler(this.m_MenuItemStockPuts_Click);
            //
            // m_MenuItemNIFTYMidcap50PutsToolStrip
            //
            this.m_MenuItemNIFTYMidcap50PutsToolStrip.Name = "m_MenuItemNIFTYMidcap50PutsToolStrip";
            this.m_MenuItemNIFTYMidcap50PutsToolStrip.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemNIFTYMidcap50PutsToolStrip.Text = "NIFTY MIDCAP 50 Puts";
            this.m_MenuItemNIFTYMidcap50PutsToolStrip.Click += new System.EventHandler(this.m_MenuItemNIFTYMidcap50PutsToolStrip_Click);
            //
            // m_MenuItemMiniNIFTYPutsToolStrip
            //
            this.m_MenuItemMiniNIFTYPutsToolStrip.Name = "m_MenuItemMiniNIFTYPutsToolStrip";
            this.m_MenuItemMiniNIFTYPutsToolStrip.Size = new System.Drawing.Size(214, 22);
            this.m_MenuItemMiniNIFTYPutsToolStrip.Text = "Mini NIFTY Puts";
            this.m_MenuItemMiniNIFTYPutsToolStrip.Click += new System.EventHandler(this.m_MenuItemMiniNIFTYPutsToolStrip_Click);
            //
            // m_MenuItemMostActiveCalls
            //
            this.m_MenuItemMostActiveCalls.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemMostActiveCallsAllContracts, m_MenuItemNIFTYCalls, m_MenuItemCNXNIFTYJuniorCalls, m_MenuItemCNXITCalls, m_MenuItemBANKNIFTYCalls, m_MenuItemCNX100Calls, m_MenuItemStockCalls, m_MenuItemNIFTYMidcap50CallsToolStrip, m_MenuItemMiniNIFTYCallsToolStrip });
            this.m_MenuItemMostActiveCalls.Name = "m_MenuItemMostActiveCalls";
            this.m_MenuItemMostActiveCalls.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMostActiveCalls.Text = "Most Active NSE &Calls";

            //
            // m_MenuItemMostActiveCallsAllContracts
            //
            this.m_MenuItemMostActiveCallsAllContracts.Name = "m_MenuItemMostActiveCallsAllContracts";
            this.m_MenuItemMostActiveCallsAllContracts.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemMostActiveCallsAllContracts.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemMostActiveCallsAllContracts.Text = "&All Contracts";
            this.m_MenuItemMostActiveCallsAllContracts.Click += new System.EventHandler(this.m_MenuItemMostActiveCallsAllContracts_Click);
            //
            // m_MenuItemNIFTYCalls
            //
            this.m_MenuItemNIFTYCalls.Name = "m_MenuItemNIFTYCalls";
            this.m_MenuItemNIFTYCalls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemNIFTYCalls.Text = "&NIFTY 50 Calls";
            this.m_MenuItemNIFTYCalls.Click += new System.EventHandler(this.m_MenuItemNIFTYCalls_Click);
            //
            // m_MenuItemCNXNIFTYJuniorCalls
            //
            this.m_MenuItemCNXNIFTYJuniorCalls.Name = "m_MenuItemCNXNIFTYJuniorCalls";
            this.m_MenuItemCNXNIFTYJuniorCalls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemCNXNIFTYJuniorCalls.Text = "N&IFTY NEXT 50 Calls";
            this.m_MenuItemCNXNIFTYJuniorCalls.Click += new System.EventHandler(this.m_MenuItemCNXNIFTYJuniorCalls_Click);
            //
            // m_MenuItemCNXITCalls
            //
            this.m_MenuItemCNXITCalls.Name = "m_MenuItemCNXITCalls";
            this.m_MenuItemCNXITCalls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemCNXITCalls.Text = "NIFTY I&T Calls";
            this.m_MenuItemCNXITCalls.Click += new System.EventHandler(this.m_MenuItemCNXITCalls_Click);
            //
            // m_MenuItemBANKNIFTYCalls
            //
            this.m_MenuItemBANKNIFTYCalls.Name = "m_MenuItemBANKNIFTYCalls";
            this.m_MenuItemBANKNIFTYCalls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemBANKNIFTYCalls.Text = "NIFTY &BANK Calls";
            this.m_MenuItemBANKNIFTYCalls.Click += new System.EventHandler(this.m_MenuItemBANKNIFTYCalls_Click);
            //
            // m_MenuItemCNX100Calls
            //
            this.m_MenuItemCNX100Calls.Name = "m_MenuItemCNX100Calls";
            this.m_MenuItemCNX100Calls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemCNX100Calls.Text = "NIFTY &100 Calls";
            this.m_MenuItemCNX100Calls.Click += new System.EventHandler(this.m_MenuItemCNX100Calls_Click);
            //
            // m_MenuItemStockCalls
            //
            this.m_MenuItemStockCalls.Name = "m_MenuItemStockCalls";
            this.m_MenuItemStockCalls.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemStockCalls.Text = "Stoc&k Calls";
            this.m_MenuItemStockCalls.Click += new System.EventHandler(this.m_MenuItemStockCalls_Click);
            //
            // m_MenuItemNIFTYMidcap50CallsToolStrip
            //
            this.m_MenuItemNIFTYMidcap50CallsToolStrip.Name = "m_MenuItemNIFTYMidcap50CallsToolStrip";
            this.m_MenuItemNIFTYMidcap50CallsToolStrip.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemNIFTYMidcap50CallsToolStrip.Text = "NIFTY MIDCAP 50 Calls";
            this.m_MenuItemNIFTYMidcap50CallsToolStrip.Click += new System.EventHandler(this.m_MenuItemNIFTYMidcap50CallsToolStrip_Click);
            //
            // m_MenuItemMiniNIFTYCallsToolStrip
            //
            this.m_MenuItemMiniNIFTYCallsToolStrip.Name = "m_MenuItemMiniNIFTYCallsToolStrip";
            this.m_MenuItemMiniNIFTYCallsToolStrip.Size = new System.Drawing.Size(212, 22);
            this.m_MenuItemMiniNIFTYCallsToolStrip.Text = "Mini NIFTY Calls";
            this.m_MenuItemMiniNIFTYCallsToolStrip.Click += new System.EventHandler(this.m_MenuItemMiniNIFTYCallsToolStrip_Click);
            //
            // m_MenuItemMarketReport
            //
            this.m_MenuItemMarketReport.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemDerivativesTopGainers, m_MenuItemDerivativesTopLosers, m_MenuItemMarketAnalysisOIGainers, m_MenuItemMarketAnalysisOILosers, m_MenuItemDerivativesMarketTurnOver, m_ToolStripMenuItemDerivativePutCallRatio, m_ToolStripMenuItemUnusualsCrashers });
            this.m_MenuItemMarketReport.Name = "m_MenuItemMarketReport";
            this.m_MenuItemMarketReport.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMarketReport.Text = "Market &Report";
            //
            // m_MenuItemDerivativesTopGainers
            //
            this.m_MenuItemDerivativesTopGainers.Image = (global::BriroDor.Properties.Resources.thumb_up);
            this.m_MenuItemDerivativesTopGainers.Name = "m_MenuItemDerivativesTopGainers";
            this.m_MenuItemDerivativesTopGainers.ShortcutKeys = (Keys.G | Keys.Shift | Keys.Alt);
            this.m_MenuItemDerivativesTopGainers.Size = new System.Drawing.Size(207, 22);
            this.m_MenuItemDerivativesTopGainers.Text = "Top &Gainers";
            this.m_MenuItemDerivativesTopGainers.Click += new System.EventHandler(this.m_MenuItemDerivativesTopGainers_Click);
            //
            // m_MenuItemDerivativesTopLosers
            //
            this.m_MenuItemDerivativesTopLosers.Image = (global::BriroDor.Properties.Resources.thumb);
            this.m_MenuItemDerivativesTopLosers.Name = "m_MenuItemDerivativesTopLosers";
            this.m_MenuItemDerivativesTopLosers.ShortcutKeys = (Keys.L | Keys.Shift | Keys.Alt);
            this.m_MenuItemDerivativesTopLosers.Size = new System.Drawing.Size(207, 22);
            this.m_MenuItemDerivativesTopLosers.Text = "Top &Losers";
            this.m_MenuItemDerivativesTopLosers.Click += new System.EventHandler(this.m_MenuItemDerivativesTopLosers_Click);
            //
            // m_MenuItemMarketAnalysisOIGainers
            //
            this.m_MenuItemMarketAnalysisOIGainers.Name = "m_MenuItemMarketAnalysisOIGainers";
            this.m_MenuItemMarketAnalysisOIGainers.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemMarketAnalysisOIGainers.Size = new System.Drawing.Size(207, 22);
            this.m_MenuItemMarketAnalysisOIGainers.Text = "Top Gainers in OI";
            this.m_MenuItemMarketAnalysisOIGainers.Click += new System.EventHandler(this.m_MenuItemMarketAnalysisOIGainers_Click);
            //
            // m_MenuItemMarketAnalysisOILosers
            //
            this.m_MenuItemMarketAnalysisOILosers.Name = "m_MenuItemMarketAnalysisOILosers";
            this.m_MenuItemMarketAnalysisOILosers.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemMarketAnalysisOILosers.Size = new System.Drawing.Size(207, 22);
            this.m_MenuItemMarketAnalysisOILosers.Text = "Top Losers in OI";
            this.m_MenuItemMarketAnalysisOILosers.Click += new System.EventHandler(this.m_MenuItemMarketAnalysisOILosers_Click);
            //
            // m_MenuItemDerivativesMarketTurnOver
            //
            this.m_MenuItemDerivativesMarketTurnOver.Name = "m_MenuItemDerivativesMarketTurnOver";
            this.m_MenuItemDerivativesMarketTurnOver.Size = new System.Drawing.Size(207, 22);
            this.m_MenuItemDerivativesMarketTurnOver.Text = "Market TurnOver";
            this.m_MenuItemDerivativesMarketTurnOver.Click += new System.EventHandler(this.m_MenuItemDerivativesMarketTurnOver_Click);
            //

            // m_ToolStripMenuItemDerivativePutCallRatio
            //
            this.m_ToolStripMenuItemDerivativePutCallRatio.Name = "m_ToolStripMenuItemDerivativePutCallRatio";
            this.m_ToolStripMenuItemDerivativePutCallRatio.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemDerivativePutCallRatio.Text = "Put-Call Ratio";
            this.m_ToolStripMenuItemDerivativePutCallRatio.Click += new System.EventHandler(this.m_ToolStripMenuItemDerivativePutCallRatio_Click);
            //
            // m_ToolStripMenuItemUnusualsCrashers
            //
            this.m_ToolStripMenuItemUnusualsCrashers.Name = "m_ToolStripMenuItemUnusualsCrashers";
            this.m_ToolStripMenuItemUnusualsCrashers.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemUnusualsCrashers.Text = "Unusual/Crasher";
            this.m_ToolStripMenuItemUnusualsCrashers.Click += new System.EventHandler(this.m_ToolStripMenuItemUnusualsCrashers_Click);
            //
            // m_MenuItemDERVTrendsToolStrip
            //
            this.m_MenuItemDERVTrendsToolStrip.Name = "m_MenuItemDERVTrendsToolStrip";
            this.m_MenuItemDERVTrendsToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDERVTrendsToolStrip.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemDERVTrendsToolStrip.Text = "Derivative Trends";
            this.m_MenuItemDERVTrendsToolStrip.Click += new System.EventHandler(this.m_MenuItemDERVTrendsToolStrip_Click);
            //
            // m_ToolStripMenuItemDerivativeBarReversal
            //
            this.m_ToolStripMenuItemDerivativeBarReversal.Name = "m_ToolStripMenuItemDerivativeBarReversal";
            this.m_ToolStripMenuItemDerivativeBarReversal.Size = new System.Drawing.Size(301, 22);
            this.m_ToolStripMenuItemDerivativeBarReversal.Text = "Bar Reversal";
            this.m_ToolStripMenuItemDerivativeBarReversal.Click += new System.EventHandler(this.m_ToolStripMenuItemDerivativeBarReversal_Click);
            //
            // m_MenuItemPivotPointFAOToolStrip
            //
            this.m_MenuItemPivotPointFAOToolStrip.Name = "m_MenuItemPivotPointFAOToolStrip";
            this.m_MenuItemPivotPointFAOToolStrip.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemPivotPointFAOToolStrip.Text = "Pivot Point";
            this.m_MenuItemPivotPointFAOToolStrip.DoubleClick += new System.EventHandler(this.m_MenuItemPivotPointFAOToolStrip_Click);
            this.m_MenuItemPivotPointFAOToolStrip.Click += new System.EventHandler(this.m_MenuItemPivotPointFAOToolStrip_Click);
            //
            // m_MenuItemMarketWideOpenPositionToolStrip
            //
            this.m_MenuItemMarketWideOpenPositionToolStrip.Name = "m_MenuItemMarketWideOpenPositionToolStrip";
            this.m_MenuItemMarketWideOpenPositionToolStrip.Size = new System.Drawing.Size(301, 22);
            this.m_MenuItemMarketWideOpenPositionToolStrip.Text = "Market Wide Open Position Limit";
            this.m_MenuItemMarketWideOpenPositionToolStrip.Click += new System.EventHandler(this.m_MenuItemMarketWideOpenPositionToolStrip_Click);
            //
            // m_ToolStripMenuItemDerivativeMarketStatistic
            //
            this.m_ToolStripMenuItemDerivativeMarketStatistic.Name = "m_ToolStripMenuItemDerivativeMarketStatistic";
            this.m_ToolStripMenuItemDerivativeMarketStatistic.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemDerivativeMarketStatistic.Size = new System.Drawing.Size(301, 22);
            this.m_ToolStripMenuItemDerivativeMarketStatistic.Text = "Market &Statistics";
            this.m_ToolStripMenuItemDerivativeMarketStatistic.Click += new System.EventHandler(this.m_ToolStripMenuItemDerivativeMarketStatistic_Click);
            //
            // m_MenuItemForex
            //
            this.m_MenuItemForex.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemForexReport, m_MenuItemWorldCurrencyForwards, worldCurrencyInINRToolStripMenuItem, m_MenuItemForexFuturesReport, fWDRateCalculatorUSDINRToolStripMenuItem, m_MenuItemCrossCurrencyMatrixToolStrip, m_MenuItemFEDAIReportToolStrip, m_ToolStripMenuItemFedai_Report, m_ToolStripMenuItemFOREXFXCalendar, m_MenuItemForexPivotPointToolStrip, m_MenuItemForexResearchReportToolStrip, m_ToolStripMenuItemFOREXFAOMarketStatistic });
            this.m_MenuItemForex.Name = "m_MenuItemForex";
            this.m_MenuItemForex.Size = new System.Drawing.Size(32, 20);
            this.m_MenuItemForex.Text = "F&X";
            this.m_MenuItemForex.Click += new System.EventHandler(this.m_MenuItemForex_Click);
            //
            // m_MenuItemForexReport
            //
            this.m_MenuItemForexReport.Name = "m_MenuItemForexReport";
            this.m_MenuItemForexReport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemForexReport.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemForexReport.Text = "&Forex Report";
            this.m_MenuItemForexReport.Click += new System.EventHandler(this.m_MenuItemForexReport_Click);
            //
            // m_MenuItemWorldCurrencyForwards
            //
            this.m_MenuItemWorldCurrencyForwards.Name = "m_MenuItemWorldCurrencyForwards";
            this.m_MenuItemWorldCurrencyForwards.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemWorldCurrencyForwards.Text = "World Currency F&orwards";
            this.m_MenuItemWorldCurrencyForwards.Click += new System.EventHandler(this.m_MenuItemWorldCurrencyForwards_Click);
            //
            // worldCurrencyInINRToolStripMenuItem
            //
            this.worldCurrencyInINRToolStripMenuItem.Name = "worldCurrencyInINRToolStripMenuItem";
            this.worldCurrencyInINRToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.worldCurrencyInINRToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.worldCurrencyInINRToolStripMenuItem.Text = "World Currencies In &INR";
            this.worldCurrencyInINRToolStripMenuItem.Click += new System.EventHandler(this.m_MenuItemWorldCurrenciesInINR_Click);
            //
            // m_MenuItemForexFuturesReport
            //
            this.m_MenuItemForexFuturesReport.Name = "m_MenuItemForexFuturesReport";
            this.m_MenuItemForexFuturesReport.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemForexFuturesReport.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemForexFuturesReport.Text = "Market &Report";
            this.m_MenuItemForexFuturesReport.Visible = false;
            this.m_MenuItemForexFuturesReport.Click += new System.EventHandler(this.m_MenuItemForexFuturesReport_Click);
            //
            // fWDRateCalculatorUSDINRToolStripMenuItem
            //
            this.fWDRateCalculatorUSDINRToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { fWDRateCalculatorUSDINRSubItemToolStripMenuItem, fWDRateCalculatorHistoricalToolStripMenuItem });
            this.fWDRateCalculatorUSDINRToolStripMenuItem.Name = "fWDRateCalculatorUSDINRToolStripMenuItem";
            this.fWDRateCalculatorUSDINRToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.fWDRateCalculatorUSDINRToolStripMenuItem.Text = "FWD-Rate";
            //
            // fWDRateCalculatorUSDINRSubItemToolStripMenuItem
            //
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem.Name = "fWDRateCalculatorUSDINRSubItemToolStripMenuItem";
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem.Text = "FWD-Rate & Calc";
            this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem.Click += new System.EventHandler(this.fWDRateCalculatorUSDINRSubItemToolStripMenuItem_Click);
            //
            // fWDRateCalculatorHistoricalToolStripMenuItem
            //
            this.fWDRateCalculatorHistoricalToolStripMenuItem.Name = "fWDRateCalculatorHistoricalToolStripMenuItem";
            this.fWDRateCalculatorHistoricalToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.fWDRateCalculatorHistoricalToolStripMenuItem.Text = "FWD-Rate &Calc-Historical";
            this.fWDRateCalculatorHistoricalToolStripMenuItem.Click += new System.EventHandler(this.fWDRateCalculatorHistoricalStripMenuItem_Click);
            //
            // m_MenuItemCrossCurrencyMatrixToolStrip
            //
            this.m_MenuItemCrossCurrencyMatrixToolStrip.Name = "m_MenuItemCrossCurrencyMatrixToolStrip";
            this.m_MenuItemCrossCurrencyMatrixToolStrip.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemCrossCurrencyMatrixToolStrip.Text = "F&X Matrix";
            this.m_MenuItemCrossCurrencyMatrixToolStrip.Click += new System.EventHandler(this.m_MenuItemCrossCurrencyMatrix_Click);
            //
            // m_MenuItemFEDAIReportToolStrip
            //
            this.m_MenuItemFEDAIReportToolStrip.Name = "m_MenuItemFEDAIReportToolStrip";
            this.m_MenuItemFEDAIReportToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemFEDAIReportToolStrip.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemFEDAIReportToolStrip.Text = "FE&DAI Report";
            this.m_MenuItemFEDAIReportToolStrip.Click += new System.EventHandler(this.m_MenuItemFEDAIReportToolStrip_Click);
            //
            // m_ToolStripMenuItemFOREXFXCalendar
            //
            this.m_ToolStripMenuItemFOREXFXCalendar.Name = "m_ToolStripMenuItemFOREXFXCalendar";
            this.m_ToolStripMenuItemFOREXFXCalendar.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItemFOREXFXCalendar.Text = "FX Calendar";
            this.m_ToolStripMenuItemFOREXFXCalendar.Visible = false;
            this.m_ToolStripMenuItemFOREXFXCalendar.Click += new System.EventHandler(this.m_ToolStripMenuItemFOREXFXCalendar_Click);
            //
            // m_MenuItemForexPivotPointToolStrip
            //
            this.m_MenuItemForexPivotPointToolStrip.Name = "m_MenuItemForexPivotPointToolStrip";
            this.m_MenuItemForexPivotPointToolStrip.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemForexPivotPointToolStrip.Text = "Pivot Point";
            this.m_MenuItemForexPivotPointToolStrip.Click += new System.EventHandler(this.m_MenuItemForexPivotPointToolStrip_Click);
            //
            // m_MenuItemForexResearchReportToolStrip
            //
            this.m_MenuItemForexResearchReportToolStrip.Name = "m_MenuItemForexResearchReportToolStrip";
            this.m_MenuItemForexResearchReportToolStrip.Size = new System.Drawing.Size(260, 22);
            this.m_MenuItemForexResearchReportToolStrip.Text = "Research Report";
            this.m_MenuItemForexResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemForexResearchReportToolStrip_Click);
            //
            // m_ToolStripMenuItemFOREXFAOMarketStatistic
            //
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic.Name = "m_ToolStripMenuItemFOREXFAOMarketStatistic";
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic.Text = "Market &Statistics";
            this.m_ToolStripMenuItemFOREXFAOMarketStatistic.Click += new System.EventHandler(this.m_ToolStripMenuItemFOREXFAOMarketStatistic_Click);
            //
            // m_ToolStripMenuItemFedai_Report
            //
            this.m_ToolStripMenuItemFedai_Report.Name = "m_ToolStripMenuItemFedai_Report";
            this.m_ToolStripMenuItemFedai_Report.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItemFedai_Report.Text = "FE&DAI - Forex Revaluation Report";
            this.m_ToolStripMenuItemFedai_Report.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            //
            // m_MenuItemDebtMoney
            //
            this.m_MenuItemDebtMoney.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemDebtMoneyMostActive, m_MenuItemDebtMoneyTopGainers, m_MenuItemDebtMoneyTopLosers, m_MenuItemDebtMoneyVolumeToppers, m_MenuItemDebtMoneyBenchMarkRates, m_ToolStripMenuItemLIBORReport, m_MenuItemDebtMoneyRBIReport, m_MenuItemBankDepositRatesToolStrip, m_MenuItemDebtMoneyBPLR, m_MenuItemDebtMoneyBASERATE, m_MenuItemMoneyMktReport, m_MenuItemDebtMoneySpreadAnalysis, m_MenuItemPrimaryIssuances, m_MenuItemFIMMResearchReportToolStrip, m_MenuItemDebtMoneyMarketStastics });
            this.m_MenuItemDebtMoney.Name = "m_MenuItemDebtMoney";
            this.m_MenuItemDebtMoney.Size = new System.Drawing.Size(60, 20);
            this.m_MenuItemDebtMoney.Text = "F&I&&MM";
            //
            // m_MenuItemDebtMoneyMostActive
            //
            this.m_MenuItemDebtMoneyMostActive.Name = "m_MenuItemDebtMoneyMostActive";
            this.m_MenuItemDebtMoneyMostActive.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyMostActive.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyMostActive.Text = "Most &Active";
            this.m_MenuItemDebtMoneyMostActive.Click += new System.EventHandler(this.m_MenuItemDebtMoneyMostActive_Click);
            //
            // m_MenuItemPrimaryIssuances
            //
            this.m_MenuItemPrimaryIssuances.Name = "m_MenuItemPrimaryIssuances";
            this.m_MenuItemPrimaryIssuances.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemPrimaryIssuances.Text = "Primary Issuances";
            this.m_MenuItemPrimaryIssuances.Click += new System.EventHandler(this.m_MenuItemPrimaryIssuances_Click);
            //
            // m_MenuItemDebtMoneyTopGainers
            //
            this.m_MenuItemDebtMoneyTopGainers.Image = (global::BriroDor.Properties.Resources.thumb_up);
            this.m_MenuItemDebtMoneyTopGainers.Name = "m_MenuItemDebtMoneyTopGainers";
            this.m_MenuItemDebtMoneyTopGainers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyTopGainers.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyTopGainers.Text = "Top &Gainers";
            this.m_MenuItemDebtMoneyTopGainers.Click += new System.EventHandler(this.m_MenuItemDebtMoneyTopGainers_Click);
            //
            // m_MenuItemDebtMoneyTopLosers
            //
            this.m_MenuItemDebtMoneyTopLosers.Image = (global::BriroDor.Properties.Resources.thumb);
            this.m_MenuItemDebtMoneyTopLosers.Name = "m_MenuItemDebtMoneyTopLosers";
            this.m_MenuItemDebtMoneyTopLosers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyTopLosers.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyTopLosers.Text = "Top &Losers";
            this.m_MenuItemDebtMoneyTopLosers.Click += new System.EventHandler(this.m_MenuItemDebtMoneyTopLosers_Click);
            //
            // m_MenuItemDebtMoneyVolumeToppers
            //
            this.m_MenuItemDebtMoneyVolumeToppers.Name = "m_MenuItemDebtMoneyVolumeToppers";
            this.m_MenuItemDebtMoneyVolumeToppers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyVolumeToppers.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyVolumeToppers.Text = "Volume &Toppers";
            this.m_MenuItemDebtMoneyVolumeToppers.Click += new System.EventHandler(this.m_MenuItemDebtMoneyVolumeToppers_Click);
            //
            // m_MenuItemDebtMoneyBenchMarkRates
            //
            this.m_MenuItemDebtMoneyBenchMarkRates.Name = "m_MenuItemDebtMoneyBenchMarkRates";
            this.m_MenuItemDebtMoneyBenchMarkRates.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyBenchMarkRates.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyBenchMarkRates.Text = "&Bench Mark Rates";
            this.m_MenuItemDebtMoneyBenchMarkRates.Click += new System.EventHandler(this.m_MenuItemDebtMoneyBenchMarkRates_Click);
            //
            // m_MenuItemDebtMoneyRBIReport
            //
            this.m_MenuItemDebtMoneyRBIReport.Name = "m_MenuItemDebtMoneyRBIReport";
            this.m_MenuItemDebtMoneyRBIReport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyRBIReport.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyRBIReport.Text = "&RBI Report";
            this.m_MenuItemDebtMoneyRBIReport.Click += new System.EventHandler(this.m_MenuItemDebtMoneyRBIReport_Click);
            //
            // m_MenuItemBankDepositRatesToolStrip
            //
            this.m_MenuItemBankDepositRatesToolStrip.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemFCNRBankDepositeRatesToolStrip, m_MenuItemNREBankDepositeRatesToolStrip, m_MenuItemBankTermDepositeRatesToolStrip, m_MenuItemBankMCLRDepositeRatesToolStrip, m_MenuItemBankSAVINGSDepositeRatesToolStrip });
            this.m_MenuItemBankDepositRatesToolStrip.Name = "m_MenuItemBankDepositRatesToolStrip";
            this.m_MenuItemBankDepositRatesToolStrip.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemBankDepositRatesToolStrip.Text = "Bank Deposit Rates";
            //
            // m_MenuItemFCNRBankDepositeRatesToolStrip
            //
            this.m_MenuItemFCNRBankDepositeRatesToolStrip.Name = "m_MenuItemFCNRBankDepositeRatesToolStrip";
            this.m_MenuItemFCNRBankDepositeRatesToolStrip.Size = new System.Drawing.Size(114, 22);
            this.m_MenuItemFCNRBankDepositeRatesToolStrip.Text = "FCNR";
            this.m_MenuItemFCNRBankDepositeRatesToolStrip.Click += new System.EventHandler(this.m_MenuItemFCNRBankDepositeRatesToolStrip_Click);
            //
            // m_MenuItemNREBankDepositeRatesToolStrip
            //
            this.m_MenuItemNREBankDepositeRatesToolStrip.Name = "m_MenuItemNREBankDepositeRatesToolStrip";
            this.m_MenuItemNREBankDepositeRatesToolStrip.Size = new System.Drawing.Size(114, 22);
            this.m_MenuItemNREBankDepositeRatesToolStrip.Text = "NRE";
            this.m_MenuItemNREBankDepositeRatesToolStrip.Click += new System.EventHandler(this.m_MenuItemNREBankDepositeRatesToolStrip_Click);
            //
            // m_MenuItemBankTermDepositeRatesToolStrip
            //
            this.m_MenuItemBankTermDepositeRatesToolStrip.Name = "m_MenuItemBankTermDepositeRatesToolStrip";
            this.m_MenuItemBankTermDepositeRatesToolStrip.Size = new System.Drawing.Size(114, 22);
            this.m_MenuItemBankTermDepositeRatesToolStrip.Text = "Term";
            this.m_MenuItemBankTermDepositeRatesToolStrip.Click += new System.EventHandler(this.m_MenuItemBankTermDepositeRatesToolStrip_Click);
            //
            // m_MenuItemBankMCLRDepositeRatesToolStrip
            //
            this.m_MenuItemBankMCLRDepositeRatesToolStrip.Name = "m_MenuItemBankMCLRDepositeRatesToolStrip";
            this.m_MenuItemBankMCLRDepositeRatesToolStrip.Size = new System.Drawing.Size(114, 22);
            this.m_MenuItemBankMCLRDepositeRatesToolStrip.Text = "MCLR";
            this.m_MenuItemBankMCLRDepositeRatesToolStrip.Click += new System.EventHandler(this.m_MenuItemBankMCLRDepositeRatesToolStrip_Click);
            //
            // m_MenuItemBankSAVINGSDepositeRatesToolStrip
            //
            this.m_MenuItemBankSAVINGSDepositeRatesToolStrip.Name = "m_MenuItemBankSAVINGSDepositeRatesToolStrip";
            this.m_MenuItemBankSAVINGSDepositeRatesToolStrip.Size = new System.Drawing.Size(114, 22);
            this.m_MenuItemBankSAVINGSDepositeRatesToolStrip.Text = "Savings";
            this.m_MenuItemBankSAVINGSDepositeRatesToolStrip.Click += new System.EventHandler(this.m_MenuItemBankSAVINGSDepositeRatesToolStrip_Click);
            //
            // m_MenuItemDebtMoneyBPLR
            //
            this.m_MenuItemDebtMoneyBPLR.Name = "m_MenuItemDebtMoneyBPLR";
            this.m_MenuItemDebtMoneyBPLR.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyBPLR.Text = "Benchmark Prime Lending Rate";
            this.m_MenuItemDebtMoneyBPLR.Click += new System.EventHandler(this.m_MenuItemDebtMoneyBPLR_Click);
            //
            // m_MenuItemDebtMoneyBASERATE
            //
            this.m_MenuItemDebtMoneyBASERATE.Name = "m_MenuItemDebtMoneyBASERATE";
            this.m_MenuItemDebtMoneyBASERATE.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyBASERATE.Text = "Base Rate of Banks";
            this.m_MenuItemDebtMoneyBASERATE.Click += new System.EventHandler(this.m_MenuItemDebtMoneyBASERATE_Click);
            //
            // m_MenuItemMoneyMktReport
            //
            this.m_MenuItemMoneyMktReport.Name = "m_MenuItemMoneyMktReport";
            this.m_MenuItemMoneyMktReport.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemMoneyMktReport.Text = "Market Report";
            this.m_MenuItemMoneyMktReport.Click += new System.EventHandler(this.m_MenuItemMoneyMktReport_Click);
            //
            // m_MenuItemDebtMoneySpreadAnalysis
            //
            this.m_MenuItemDebtMoneySpreadAnalysis.Name = "m_MenuItemDebtMoneySpreadAnalysis";
            this.m_MenuItemDebtMoneySpreadAnalysis.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneySpreadAnalysis.Text = "Spread Analysis";
            this.m_MenuItemDebtMoneySpreadAnalysis.Click += new System.EventHandler(this.m_MenuItemDebtMoneySpreadAnalysis_Click);
            //
            // m_MenuItemDebtMoneyMarketStastics
            //
            this.m_MenuItemDebtMoneyMarketStastics.Name = "m_MenuItemDebtMoneyMarketStastics";
            this.m_MenuItemDebtMoneyMarketStastics.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemDebtMoneyMarketStastics.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemDebtMoneyMarketStastics.Text = "Market Statistics";
            this.m_MenuItemDebtMoneyMarketStastics.Click += new System.EventHandler(this.m_MenuItemDebtMoneyMarketStastics_Click);
            //
            // m_MenuItemECOIND
            //
            this.m_MenuItemECOIND.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemWPIReportToolStrip, bangladeshToolStripMenuItem, m_MenuItemCPIReportToolStrip, m_MenuItemECONCalendarToolStrip });
            this.m_MenuItemECOIND.Name = "m_MenuItemECOIND";
            this.m_MenuItemECOIND.Size = new System.Drawing.Size(69, 20);
            this.m_MenuItemECOIND.Text = "Ec&onData";
            //
            // m_MenuItemWPIReportToolStrip
            //
            this.m_MenuItemWPIReportToolStrip.Name = "m_MenuItemWPIReportToolStrip";
            this.m_MenuItemWPIReportToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemWPIReportToolStrip.Size = new System.Drawing.Size(177, 22);
            this.m_MenuItemWPIReportToolStrip.Text = "&India";
            this.m_MenuItemWPIReportToolStrip.Click += new System.EventHandler(this.m_MenuItemWPIReportToolStrip_Click);
            //
            // m_MenuItemCPIReportToolStrip
            //
            this.m_MenuItemCPIReportToolStrip.Name = "m_MenuItemCPIReportToolStrip";
            this.m_MenuItemCPIReportToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemCPIReportToolStrip.Size = new System.Drawing.Size(177, 22);
            this.m_MenuItemCPIReportToolStrip.Text = "&Global";
            this.m_MenuItemCPIReportToolStrip.Click += new System.EventHandler(this.m_MenuItemCPIReportToolStrip_Click);
            //
            // m_MenuItemECONCalendarToolStrip
            //
            this.m_MenuItemECONCalendarToolStrip.Name = "m_MenuItemECONCalendarToolStrip";
            this.m_MenuItemECONCalendarToolStrip.Size = new System.Drawing.Size(177, 22);
            this.m_MenuItemECONCalendarToolStrip.Text = "Econ Calendar";
            this.m_MenuItemECONCalendarToolStrip.Click += new System.EventHandler(this.m_MenuItemECONCalendarToolStrip_Click);
            //
            // m_MenuItemMutualFund
            //
            this.m_MenuItemMutualFund.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemNAVReport, m_MenuItemNewFundOffer, m_MenuItemAUMReport, m_MenuItemRankings, m_MenuItemMFScreener, m_MenuItemProfileBasedMutualFund, m_MenuItemCompareFunds, m_ToolStripMenuItemMFResearchReport });
            this.m_MenuItemMutualFund.Name = "m_MenuItemMutualFund";
            this.m_MenuItemMutualFund.Size = new System.Drawing.Size(36, 20);
            this.m_MenuItemMutualFund.Text = "&MF";
            //
            // m_MenuItemNAVReport
            //
            this.m_MenuItemNAVReport.Name = "m_MenuItemNAVReport";
            this.m_MenuItemNAVReport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemNAVReport.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemNAVReport.Text = "&NAV &Report";
            this.m_MenuItemNAVReport.Click += new System.EventHandler(this.m_MenuItemNAVReport_Click);
            //
            // m_MenuItemNewFundOffer
            //
            this.m_MenuItemNewFundOffer.Name = "m_MenuItemNewFundOffer";
            this.m_MenuItemNewFundOffer.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemNewFundOffer.Text = "N&ew Fund Offer";
            this.m_MenuItemNewFundOffer.Click += new System.EventHandler(this.m_MenuItemNewFundOffer_Click);
            //
            // m_MenuItemAUMReport
            //
            this.m_MenuItemAUMReport.Name = "m_MenuItemAUMReport";
            this.m_MenuItemAUMReport.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemAUMReport.Text = "&AUM Re&port";
            this.m_MenuItemAUMReport.Click += new System.EventHandler(this.m_MenuItemAUMReport_Click);
            //
            // m_MenuItemRankings
            //
            this.m_MenuItemRankings.DropDownItems.AddRange(new ToolStripItem[] { m_MenuItemRankingsTopGainers, m_MenuItemRankingsLaggards });
            this.m_MenuItemRankings.Name = "m_MenuItemRankings";
            this.m_MenuItemRankings.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemRankings.Text = "Ran&kings";
            //
            // m_MenuItemRankingsTopGainers
            //
            this.m_MenuItemRankingsTopGainers.Image = (global::BriroDor.Properties.Resources.thumb_up);
            this.m_MenuItemRankingsTopGainers.Name = "m_MenuItemRankingsTopGainers";
            this.m_MenuItemRankingsTopGainers.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemRankingsTopGainers.Size = new System.Drawing.Size(185, 22);
            this.m_MenuItemRankingsTopGainers.Text = "Gainers";
            this.m_MenuItemRankingsTopGainers.Click += new System.EventHandler(this.m_MenuItemRankingsTopGainers_Click);
            //
            // m_MenuItemRankingsLaggards
            //
            this.m_MenuItemRankingsLaggards.Image = (global::BriroDor.Properties.Resources.thumb);
            this.m_MenuItemRankingsLaggards.Name = "m_MenuItemRankingsLaggards";
            this.m_MenuItemRankingsLaggards.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemRankingsLaggards.Size = new System.Drawing.Size(185, 22);
            this.m_MenuItemRankingsLaggards.Text = "Laggard&s";
            this.m_MenuItemRankingsLaggards.Click += new System.EventHandler(this.m_MenuItemRankingsLaggards_Click);
            //
            // m_MenuItemMFScreener
            //
            this.m_MenuItemMFScreener.Name = "m_MenuItemMFScreener";
            this.m_MenuItemMFScreener.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemMFScreener.Text = "MF Screener";
            this.m_MenuItemMFScreener.Click += new System.EventHandler(this.m_MenuItemMFScreener_Click);
            //
            // m_MenuItemProfileBasedMutualFund
            //
            this.m_MenuItemProfileBasedMutualFund.Name = "m_MenuItemProfileBasedMutualFund";
            this.m_MenuItemProfileBasedMutualFund.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemProfileBasedMutualFund.Text = "Portfolio";
            this.m_MenuItemProfileBasedMutualFund.Click += new System.EventHandler(this.m_MenuItemProfileBasedMutualFund_Click);
            //
            // m_MenuItemCompareFunds
            //
            this.m_MenuItemCompareFunds.Name = "m_MenuItemCompareFunds";
        }
        #endregion

    }
}
