using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The exchanges beside NSE equity and MCX that the feed stand-in answers (NSE options with their open interest, BSE
    // equity, COMEX, NYMEX, the contributors' forex spot, CCIL NDS-OM), logged on as FeedTests logs on, with user full. A
    // class of its own (a process of its own in test.sh): the masters that these log-ons load (BSE equity, NSE F&O) stay
    // in the symbol search's static list, which FeedTests' search of DEMO's masters would list.
    public class FeedExchangesTests
    {
        // Masters that the log-on's download serves (BriroDor/Masters), put where it puts them.
        internal sealed class ServedMasters : IDisposable
        {
            private readonly List<string> m_lstCopied = new List<string>();

            public ServedMasters(params string[] f_arrNames)
            {
                foreach (string strName in f_arrNames)
                    foreach (string strTarget in new[] { "MarketViewTerminalMasters\\", Application.StartupPath + "\\MarketViewTerminalMasters\\" })
                    {
                        File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/Masters/" + strName + ".dbf")), strTarget + strName + ".dbf", true);
                        m_lstCopied.Add(strTarget + strName + ".dbf");
                    }
            }

            public void Dispose()
            {
                m_lstCopied.ForEach(File.Delete);
            }
        }

        // The index watch tool bar of a user with those segments: USDINR (the contributors' USDINRCOMP), GOLD and CRUDEOIL
        // (the served masters' front COMEX and NYMEX futures) and the 10Y G-sec yield (CCIL NDS-OM) show the feed's
        // touchlines, and then the next lines of the file.
        [Fact]
        public void IndexWatchToolBarShowsTheFeedsForexGoldCrudeOilAndYield()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (ServedMasters objServed = new ServedMasters("COMEXScripMaster", "NYMEXScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                // the tool bar with these four entries, whatever this user's saved preferences list
                objTerminal.App.m_ArrayListToolBarItems.Clear();
                objTerminal.App.m_ArrayListToolBarItems.AddRange(new[] { global::BriroDor.CMDITerminalApp.FEED_CONSTANT_INDICES.ID_FOREX_CONTRIBUTORS_INDICES,
                    global::BriroDor.CMDITerminalApp.FEED_CONSTANT_INDICES.ID_COMEX_INDICES, global::BriroDor.CMDITerminalApp.FEED_CONSTANT_INDICES.ID_NYMEX_INDICES, global::BriroDor.CMDITerminalApp.FEED_CONSTANT_INDICES.ID_CCIL_INDICES });
                objTerminal.App.LoadIndexWatchToolBar();
                Func<string> objShown = () => string.Join(" ", new[] { "m_ButtonUSDINRValue", "m_ButtonGOLDValue", "m_ButtonCRUDEValue", "m_ButtonBank10YGSecYield" }
                    .Select(b => FormFields.Get<ToolStripButton>(objTerminal.App, b).Text));
                FeedTests.WaitFor(() => objShown() == "83.2450(+0.0550) 2345.6000(+6.5000) 78.4200(+0.4700) 6.8123 (+0.0143)", 30000);
                File.AppendAllText(objTerminal.TouchlinesFile,
                    "TPCSPOT|FTCode=6069|CompositeSymbol=USDINRCOMP|PriceMultiplier=0.0001|InfoFeedTPContributorsFOREXOHLC.ClosePrice=831200|PreviousCloseRate=831900\n" +
                    "COMEX|FTCode=5001|ExchangeSymbol=F:GC\\G27|PriceMultiplier=0.01|InfoFeedCOMEXOHLC.CloseRate=235010|PreviousCloseRate=233910\n" +
                    "NYMEX|FTCode=8001|ExchangeSymbol=F:CL\\G27|PriceMultiplier=0.01|InfoFeedNYMEXOHLC.CloseRate=7760|PreviousCloseRate=7795\n" +
                    "CCILNDSOM|FTCode=5601|Instrument=CGXX|SettlementIndicator=T1XX|InstrumentShortDescription=10Y GSEC YLD|MarketType=CONT|BookIndicator=RGLR|" +
                    "SymbolType=89|LastTradeYieldRate=67890|PreviousCloseYieldRate=67980\n");
                FeedTests.WaitFor(() => objShown() == "83.1200(-0.0700) 2350.1000(+11.0000) 77.6000(-0.3500) 6.7890 (-0.0090)", 20000);
            }
        }

        // Markets -> Forex Quote, USDINRCOMP.FX chosen in its symbol search: the contributors' spot row shows the feed's bid
        // and ask, and those of the next line.
        [Fact]
        public void ForexQuoteShowsTheContributorsUsdInrFromTheFeed()
        {
            const string USDINR_KEY = "17|1|6069|USDINRCOMP";
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemForexQuote").PerformClick();
                FrmForexQuote objQuote = objTerminal.App.MdiChildren.OfType<FrmForexQuote>().Single();
                FormFields.Call(objQuote, "m_objTickerPlantPanelSymblSearch_m_EventDataProcess", USDINR_KEY, "USDINRCOMP.FX");
                ListView objRows = FormFields.Get<ListView>(objQuote, "m_ListViewFOREXQuotes");
                Func<string> objShown = () => objRows.Items.IndexOfKey(USDINR_KEY) < 0 ? null : objRows.Items[USDINR_KEY].SubItems[1].Text + " " + objRows.Items[USDINR_KEY].SubItems[2].Text;
                FeedTests.WaitFor(() => objShown() == "83.2400 83.2500", 20000);
                File.AppendAllText(objTerminal.TouchlinesFile, "TPCSPOT|FTCode=6069|CompositeSymbol=USDINRCOMP|PriceMultiplier=0.0001|BestBuyOrderPrice=831150|BestSellOrderPrice=831250|" +
                    "InfoFeedTPContributorsFOREXOHLC.ClosePrice=831200|PreviousCloseRate=831900\n");
                FeedTests.WaitFor(() => objShown() == "83.1150 83.1250", 20000);
            }
        }

        // Get Quote's symbol search (GetQuoteSymbolSearch) for NYMEX's CRUDEOIL future of January 2027, the one scrip of the
        // served master that fits: its quote is loaded for the window (ProcessGetQuoteInfo), which asks the feed for its
        // touchlines.
        [Fact]
        public void GetQuoteSymbolSearchOfOneNYMEXFutureSubscribesItsQuote()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (ServedMasters objServed = new ServedMasters("NYMEXScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemGetQuote").PerformClick();
                CFrmGetQuotes objQuote = objTerminal.App.MdiChildren.OfType<CFrmGetQuotes>().Single();
                TickerPlant_Common.CTickerPlantPortFolioInfo objSearch = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                objSearch.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                System.Text.Encoding.ASCII.GetBytes("CRUDEOIL").CopyTo(objSearch.m_btCodeSymbol, 0);
                System.Text.Encoding.ASCII.GetBytes("FUTURE").CopyTo(objSearch.m_btInstrument, 0);
                objSearch.m_nExpiryDate = 1484870400;
                objSearch.m_nSessionIndicator = 2;
                objSearch.m_nContractType = -1;
                Assert.Equal((short)0, FormFields.Call(objTerminal.App, "GetQuoteSymbolSearch", objSearch, objQuote));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" subscribed NYMEX|8001|")); }, 20000);
            }
        }

        // RELIANCE.BSE added to a market watch: its row shows the feed's BSE market picture, with the scrip's details, and the
        // next one.
        [Fact]
        public void BSEScripAddedToAMarketWatchShowsTheFeedsMarketPicture()
        {
            const string RELIANCE_BSE_KEY = "3|1|2885";
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (ServedMasters objServed = new ServedMasters("BSEEQScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                CfrmMarketWatch objWatch = FeedTests.OpenWatch(objTerminal);
                FormFields.Call(objWatch, "m_objLorvaDexPanelSymblSearch_m_EventDataProcess", RELIANCE_BSE_KEY, "RELIANCE.BSE");
                int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                Func<string> objLTP = () => objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_BSE_KEY] is m_stSubitem[] arrCells ? arrCells[nLTP].text : null;
                FeedTests.WaitFor(() => objLTP() == "2451.00", 20000);
                // its description, symbol, scrip code and group: the scrip id and group of the scrip's additional info, which the
                // feed sends first (the BSE store puts them over the market picture's)
                m_stSubitem[] arrRow = (m_stSubitem[])objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_BSE_KEY];
                CColumnPos objPos = objWatch.m_objColumnInfo.m_objColumnPos;
                Assert.Equal(new[] { "RELIANCE 500325 A", "RELIANCE", "500325", "A" }, new[] { objPos.MARKETWATCH_SYMBOL_INFO_POS, objPos.MARKETWATCH_SYMBOL_POS,
                    objPos.MARKETWATCH_SCRIPCODE_POS, objPos.MARKETWATCH_SER_GROUP_POS }.Select(n => arrRow[n].text.Trim()).ToArray());
                File.AppendAllText(objTerminal.TouchlinesFile, "BSEEQ|MarketPictureDetail.FTCode=2885|MarketPictureDetail.InfoFeedBSEOHLC.CloseRate=246300|MarketPictureDetail.PreviousCloseRate=243050\n");
                FeedTests.WaitFor(() => objLTP() == "2463.00", 20000);
            }
        }

        // The market depth (F5) of the RELIANCE.BSE row: its lists get their columns (BSE's segment 3), in which its levels
        // show, and the next market picture's.
        [Fact]
        public void MarketDepthOfABSERowShowsItsLevelsInItsColumns()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (ServedMasters objServed = new ServedMasters("BSEEQScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                CfrmMarketWatch objWatch = FeedTests.OpenWatch(objTerminal);
                FormFields.Call(objWatch, "m_objLorvaDexPanelSymblSearch_m_EventDataProcess", "3|1|2885", "RELIANCE.BSE");
                FeedTests.WaitFor(() => objWatch.m_objMarketPictureHashforOwnerDraw["3|1|2885"] != null, 20000);
                ListView objRows = FormFields.Get<ListView>(objWatch, "m_ListViewControl");
                objRows.Items[objRows.Items.IndexOfKey("3|1|2885")].Selected = true;
                FormFields.Call(objWatch, "m_ToolStripMenuItemMarketDepth_Click", null, null);
                CFrmMarketDepth objDepth = objTerminal.App.MdiChildren.OfType<CFrmMarketDepth>().Single();
                Func<string, string> objShown = strList => { ListView objList = FormFields.Get<ListView>(objDepth, strList); return string.Join(" ", Enumerable.Range(0, objList.VirtualListSize).Select(n =>
                    string.Join("/", objList.Columns.Cast<ColumnHeader>().Select(c => objList.Items[n].SubItems[c.Index].Text)))); };
                FeedTests.WaitFor(() => objShown("m_ListViewBid").StartsWith("40/2450.50 0/0.00"), 20000);
                Assert.StartsWith("2451.50/25 0.00/0", objShown("m_ListViewAsk"));
                File.AppendAllText(objTerminal.TouchlinesFile, "BSEEQ|MarketPictureDetail.FTCode=2885|MarketPictureDetail.BestBuySell[0].BuyRate=245000|MarketPictureDetail.BestBuySell[0].BuyQty=60|MarketPictureDetail.BestBuySell[1].BuyRate=244950|MarketPictureDetail.BestBuySell[1].BuyQty=90\n");
                FeedTests.WaitFor(() => objShown("m_ListViewBid").StartsWith("60/2450.00 90/2449.50 0/0.00"), 20000);
            }
        }

        // The quick watch bar's BSE: the ISIN picked fills its scrip code and symbol from the BSE equity master, and Enter on
        // the symbol adds RELIANCE.BSE to the active watch, subscribed as the feed names it.
        [Fact]
        public void QuickWatchBarsBSEISINFillsItsScripAndAddsItToTheActiveWatch()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (ServedMasters objServed = new ServedMasters("BSEEQScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "BSE";
                ToolStripComboBox objISIN = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxISINNo");
                Assert.Contains("INE002A01018", objISIN.Items.Cast<object>().Select(o => o.ToString()));
                objISIN.SelectedItem = "INE002A01018";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                Assert.Equal("500325 RELIANCE", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxScripCode").Text + " " + objSymbols.Text.Trim());
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed BSEEQ|2885")); }, 20000);
            }
        }

        // Ticker Intelligence -> Option OI, IV and Greeks, NSE OPTSTK RELIANCE and its expiry (the served NSE options master's)
        // applied: the chain of the data web service's data set (the report data sets that run.sh serves), each contract's
        // open interest from the feed and its implied volatility and greeks solved from the feed's touchline and RELIANCE's
        // spot; a next touchline and open interest of the 2450 call change them; closed, it unsubscribes them.
        [Fact]
        public void OptionIVAndGreeksShowsTheOptionsOpenInterestAndGreeksFromTheFeed()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (ServedMasters objServed = new ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "optionIVAndGreekToolStripMenuItem").PerformClick();
                    CFrmOptionIVandGreek objWindow = objTerminal.App.MdiChildren.OfType<CFrmOptionIVandGreek>().Single();
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").SelectedItem = "OPTSTK";
                    ComboBox objSymbol = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol");
                    objSymbol.SelectedIndex = 1;
                    Assert.Equal("RELIANCE", objSymbol.Text);
                    ComboBox objExpiry = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry");
                    objExpiry.SelectedIndex = 1;
                    Assert.Equal("26 DEC 2030", objExpiry.Text);
                    WindowDriver.Click(objWindow, "m_BtnApply");
                    // the 2450 call, the middle row
                    DataGridView objCalls = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                    Func<string, string> objCell = c => objCalls.Rows.Count < 2 ? "" : Convert.ToString(objCalls.Rows[1].Cells[c].Value);
                    FeedTests.WaitFor(() => objCell("nOpenInterest") == "245000" && objCell("nLTP") == "585.00" && objCell("NIMPLIED_VOLATILITY") != "", 30000);
                    string strVolatility = objCell("NIMPLIED_VOLATILITY"), strDelta = objCell("NDELTA");
                    Assert.InRange(Convert.ToDouble(strVolatility), 20, 40);
                    Assert.InRange(Convert.ToDouble(strDelta), 0.5, 0.8);
                    Assert.NotEqual("", objCell("NGAMMA") + objCell("NTHETA") + objCell("NVEGA"));

                    File.AppendAllText(objTerminal.TouchlinesFile,
                        "NSEFAOOI|FTCode=2885|Instrument=OPTSTK|ExpiryDate=1608940800|StrikePrice=245000|OptionType=CE|MarketType=N|OpenInterest=251500\n" +
                        "NSEFAO|FTCode=2885|Instrument=OPTSTK|ExpiryDate=1608940800|StrikePrice=245000|OptionType=CE|MarketType=N|LastTradedPrice=61500|TotalTradedQty=6500|" +
                        "InfoFeedNSEFAOOHLC.ClosingPrice=61500\n");
                    FeedTests.WaitFor(() => objCell("nOpenInterest") == "251500" && objCell("nLTP") == "615.00", 20000);
                    Assert.True(Convert.ToDouble(objCell("NIMPLIED_VOLATILITY")) > Convert.ToDouble(strVolatility));
                    Assert.NotEqual(strDelta, objCell("NDELTA"));
                    // closed, the window unsubscribes its contracts
                    objWindow.Close();
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" unsubscribed NSEFAO|2885|OPTSTK|1608940800|245000|CE")); }, 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Ticker Intelligence -> Option OI Analysis -> OI and Change In OI, NSE OPTSTK RELIANCE 26 DEC 2030, Output Both, Add:
        // the row of the data web service's data set (323, segment 4, operation code 0, 1), the highest and second
        // highest strikes of the calls' and the puts' open interest or its change; the row's contract (its 2450 call and put)
        // is subscribed, and the feed's next line for it (open interest, touchline) moves the strikes it names.
        [Theory]
        [InlineData("oIToolStripMenuItem", "2450 2500 2450 2400", "NSEFAOOI", "OpenInterest=275000|HighestCEStrikePrice=250000|SecondHighestCEStrikePrice=245000", "2500 2450 2450 2400")]
        [InlineData("chgInOIToolStripMenuItem", "2450 2500 2500 2400", "NSEFAO", "LastTradedPrice=59000|HighestCEChangeInOIStrikePrice=250000|SecondHighestCEChangeInOIStrikePrice=245000", "2500 2450 2500 2400")]
        public void OptionOIAnalysisShowsTheServedStrikesAndTheFeeds(string f_strMenuItem, string f_strServed, string f_strKind, string f_strFields, string f_strMoved)
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (ServedMasters objServed = new ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, f_strMenuItem).PerformClick();
                    Form objWindow = objTerminal.App.MdiChildren.Single(f => f is CFrmOptionOIAnalysis || f is CFrmOptionChgInOIAnalysis);
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").SelectedItem = "OPTSTK";
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol").SelectedIndex = 1;
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry").SelectedIndex = 1;
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxOutput").SelectedItem = "Both";
                    WindowDriver.Click(objWindow, "m_BtnApply");
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    Func<string> objStrikes = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "HIGHEST_CE_STK_PRICE", "SECOND_HIGHEST_CE_STK_PRICE", "HIGHEST_PE_STK_PRICE", "SECOND_HIGHEST_PE_STK_PRICE" }
                        .Select(c => Convert.ToString(objGrid.Rows[0].Cells[c].Value)));
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" subscribed NSEFAO|2885|OPTSTK|1608940800|245000|CE")); }, 30000);
                    Assert.Equal(f_strServed, objStrikes());
                    File.AppendAllText(objTerminal.TouchlinesFile, f_strKind + "|FTCode=2885|Instrument=OPTSTK|ExpiryDate=1608940800|StrikePrice=245000|OptionType=CE|MarketType=N|" + f_strFields + "\n");
                    FeedTests.WaitFor(() => objStrikes() == f_strMoved, 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Markets -> Option Chain, NSE OPTSTK RELIANCE, its expiry and gap 50 applied: the chain at the money that the data
        // web service serves (code 305, segment 4: table 0 the calls, table 1 the puts), each strike's call and put with
        // the feed's price and volume and the volatility and greeks solved from them and RELIANCE's spot, and its open
        // interest.
        [Fact]
        public void OptionChainShowsEachStrikesCallAndPutFromTheFeed()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (ServedMasters objServed = new ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemOptionChainReq").PerformClick();
                    CFrmOptionChainReq objWindow = objTerminal.App.MdiChildren.OfType<CFrmOptionChainReq>().Single();
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").SelectedItem = "OPTSTK";
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol").SelectedIndex = 1;
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry").SelectedIndex = 1;
                    FormFields.Get<TextBox>(objWindow, "m_txtGap").Text = "50";
                    WindowDriver.Click(objWindow, "m_BtnApply");
                    // each strike's row: its price and volume from the feed, the volatility and delta solved from them
                    Func<string, string[]> objRows = g => FormFields.Get<DataGridView>(objWindow, g).Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(" ", new[] { "nStrikePrice", "nLTP", "Volume" }.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
                    FeedTests.WaitFor(() => string.Join(",", objRows("m_dgvGridView_Put")) == "240000 560.00 2500,245000 585.00 3500,250000 610.00 2000", 30000);
                    Assert.Equal(new[] { "240000 610.00 4500", "245000 585.00 6000", "250000 560.00 5000" }, objRows("m_dgvGridView_Call"));
                    DataGridViewRow objCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call").Rows[1], objPut = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Put").Rows[1];
                    Assert.InRange(Convert.ToDouble(objCall.Cells["NIMPLIED_VOLATILITY"].Value), 0.2, 0.4);
                    Assert.InRange(Convert.ToDouble(objCall.Cells["NDELTA"].Value), 0.5, 0.8);
                    Assert.InRange(Convert.ToDouble(objPut.Cells["NDELTA"].Value), -0.5, -0.2);
                    // each contract's open interest, which its touchline keeps where the contract's details give a previous OI
                    Func<string, string> objOpenInterest = g => string.Join(" ", FormFields.Get<DataGridView>(objWindow, g).Rows.Cast<DataGridViewRow>()
                        .Select(r => Convert.ToString(r.Cells["nOpenInterest"].Value)));
                    Assert.Equal("182500 245000 210500", objOpenInterest("m_dgvGridView_Call"));
                    Assert.Equal("96000 151000 88500", objOpenInterest("m_dgvGridView_Put"));
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Tools > Strategy > Option Strategy, NSE OPTSTK RELIANCE and its first expiry applied (trend BEARISH, Bear Call
        // Spread): the spot, lot size and call and put premiums of the data set served for code 270, segment 4 give the
        // benchmark price and the spreads, the first selling the 2500 call and buying the 2550 one.
        [Fact]
        public void OptionStrategyShowsTheSpreadsOfTheServedPremiums()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (ServedMasters objServed = new ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemOptionStrategy").PerformClick();
                    CFrmOptionStrategy objWindow = objTerminal.App.MdiChildren.OfType<CFrmOptionStrategy>().Single();
                    Assert.Equal("NSE", FormFields.Get<ComboBox>(objWindow, "m_TPComboExchg").Text);
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboOption").SelectedItem = "OPTSTK";
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboSymbol").SelectedItem = "RELIANCE";
                    Assert.Equal("Bear Call Spread", FormFields.Get<ComboBox>(objWindow, "m_TPComboStrategy").Text);
                    WindowDriver.Click(objWindow, "m_BtnApply");
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    FeedTests.WaitFor(() => objGrid.Rows.Count > 0, 30000);
                    Assert.Equal("BENCHMARK PRICE : 2450.50", FormFields.Get<Label>(objWindow, "m_lblSpot").Text);
                    Assert.Equal("(BUY)2550 - (SELL)2500 7500.00 17500.00", objGrid.Rows[0].Cells["Description"].Value + " " +
                        objGrid.Rows[0].Cells[CFrmOptionStrategy.TERMINAL_COLUMN_STRATEGY_MAX_PROFIT].Value + " " + objGrid.Rows[0].Cells[CFrmOptionStrategy.TERMINAL_COLUMN_STRATEGY_MAX_LOSS].Value);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Portfolio > Custom Index: RELIANCE found in NSE's scrips and added (Enter), saved (Yes) as the profile IDX1 with base
        // index 1000 on NSE: the data set served for code 225, segment 1 (each scrip's close, issued and free-float
        // capital) gives the index file its RELIANCE entry, and no message that a scrip has no data.
        [Fact]
        public void CustomIndexIsSavedWithTheServedCapitalOfItsScrip()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            string strFile = null;
            try
            {
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn("full", "full123"))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
                {
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemCustomIndex", objDialog =>
                    {
                        FormFields.Get<ComboBox>(objDialog, "m_ComboExchange").SelectedItem = "NSE";
                        FormFields.Get<TextBox>(objDialog, "m_TxtBoxSymbol").Text = "RELIANCE";
                        FormFields.Get<Button>(objDialog, "m_BtnPortFolioSearch").PerformClick();
                        // the found scrip selected and Enter pressed in the list, which adds it
                        ListView objFound = FormFields.Get<ListView>(objDialog, "m_ListViewPortfolio");
                        objFound.Items[0].Selected = true;
                        FormFields.Call(objDialog, "m_ListViewPortfolio_KeyDown", objFound, new KeyEventArgs(Keys.Return));
                        FormFields.Get<ComboBox>(objDialog, "m_ComboProfile").Text = "IDX1";
                        FormFields.Get<TextBox>(objDialog, "m_TxtBoxBaseIdx").Text = "1000";
                        FormFields.Get<ComboBox>(objDialog, "m_ComboBoxTargetExchange").SelectedItem = "NSE";
                        strFile = FormFields.Get<string>(objDialog, "m_strPortFolioFilePath") + "\\" + FormFields.Get<string>(objDialog, "m_strUserId") + "\\Custom Index\\IDX1.idx";
                        File.Delete(strFile);
                        FormFields.Get<Button>(objDialog, "m_BtnSave").PerformClick();
                        FeedTests.WaitFor(() => File.Exists(strFile) && File.ReadAllText(strFile).Contains("BASE_MKT_CAPITAL") || objBoxes.Texts.Any(t => t.Contains("does not contain data")), 30000);
                        // the saved index is offered again in the profile list, read from the user's Custom Index folder
                        Assert.Contains("IDX1", FormFields.Get<ComboBox>(objDialog, "m_ComboProfile").Items.Cast<object>());
                        objDialog.Close();
                    });
                    Assert.DoesNotContain(objBoxes.Texts, t => t.Contains("does not contain data"));
                    Assert.Contains("<KEY>4|1|1|2885|EQ|N;2450.5;6766000000;3383000000;", File.ReadAllText(strFile));
                }
            }
            finally
            {
                objDataService.Stop();
                if (strFile != null)
                {
                    File.Delete(strFile);
                }
            }
        }
    }
}
