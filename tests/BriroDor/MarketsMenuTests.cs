using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The Markets menu's windows as a user uses them, logged on as full with the example feed and the shipped masters
    // (FeedTests.LogOnWithTheExampleFeed); menus are clicked, and the dialogs they open answered, as a user does.
    public class MarketsMenuTests
    {
        private const string GOLD_NEAR_KEY = "2|1|234230|114|1801353600|0|XX";

        // Clicks the menu item; the modal dialog that it opens is answered by f_objAnswer, from a timer.
        private static void Click(Form f_objApp, string f_strMenuItem, Action<Form> f_objAnswer)
        {
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name != "MessageBoxForm");
                    if (objDialog != null)
                    {
                        objTimer.Stop();
                        f_objAnswer(objDialog);
                    }
                };
                objTimer.Start();
                FormFields.Get<ToolStripMenuItem>(f_objApp, f_strMenuItem).PerformClick();
            }
        }

        private static string LTP(CfrmMarketWatch f_objWatch, string f_strKey)
        {
            m_stSubitem[] arrCells = f_objWatch.m_objMarketPictureHashforOwnerDraw[f_strKey] as m_stSubitem[];
            return arrCells == null ? null : arrCells[f_objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].text;
        }

        // Markets > My Portfolio > Predefined Market Watch, "#MCX FUT NEAR.M" applied: a market watch of that name opens
        // with the near month of the MCX futures master's GOLD, subscribed and showing the feed's touchline.
        [Fact]
        public void PredefinedMarketWatchOpensWithItsScrips()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                Click(objTerminal.App, "m_MenuItemFilteredPredefinedMarketWatch", objDialog =>
                {
                    FormFields.Get<ListBox>(objDialog, "m_ListBoxProfileName").SelectedItem = "#MCX FUT NEAR.M";
                    FormFields.Get<Button>(objDialog, "m_BtnApply").PerformClick();
                });
                CfrmMarketWatch objWatch = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single(f => f.Text == "#MCX FUT NEAR.M");
                FeedTests.WaitFor(() => LTP(objWatch, GOLD_NEAR_KEY) == "76123.00", 20000);
            }
        }

        // RELIANCE NEAR.NSE, NEXT.NSE and FAR.NSE chosen in a market watch's symbol search: each adds the row of its own month
        // of the served NSE F&O master's RELIANCE future (29 Dec 2026, 26 Jan and 23 Feb 2027), and the near month's row shows
        // the feed's touchline.
        [Fact]
        public void SymbolSearchAddsTheNearNextAndFarMonthsOfAnNSEFuture()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                CfrmMarketWatch objWatch = FeedTests.OpenWatch(objTerminal);
                FormFields.Get<Button>(objWatch, "m_ButtonDisplaySymbolBox").PerformClick();
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objWatch, "m_objTickerPlantPanelSymblSearch");
                foreach (string[] arrItem in new[] { new[] { "NEAR", "1482969600" }, new[] { "NEXT", "1485388800" }, new[] { "FAR", "1487808000" } })
                {
                    objSearch.SymbolSearchTextBox.Text = "RELIANCE";
                    objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Single(i => i.Text == "RELIANCE " + arrItem[0] + ".NSE").Selected = true;
                    FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                    FeedTests.WaitFor(() => LTP(objWatch, "4|2|2885|FUTSTK|" + arrItem[1] + "|0|XX") != null, 20000);
                }
                FeedTests.WaitFor(() => LTP(objWatch, "4|2|2885|FUTSTK|1482969600|0|XX") == "2462.40", 20000);
            }
        }

        // The quick watch bar's NSE, EQUITY, RELIANCE and Enter with Markets > Tick Watch active: the window is named after
        // the scrip and subscribes it (NSEEQ|2885|EQ|78); its grid shows the ticks of the data web service's data set
        // (ReportData/Data_214_1.xml), newest first, and a next touchline adds a tick at the top.
        [Fact]
        public void QuickWatchBarAddsAScripToTheTickWatch()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemTickWatchToolStrip").PerformClick();
                    CFrmScripWatch objTickWatch = objTerminal.App.MdiChildren.OfType<CFrmScripWatch>().Single();
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                    ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                    objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                    FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NSEEQ|2885|EQ|78")); }, 20000);
                    Assert.Equal("Tick Watch : NSE - RELIANCE -EQ", objTickWatch.Text);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objTickWatch, "m_dgvGridView");
                    Func<string> objTopLTP = () => objGrid.Rows.Count == 0 ? "" : Convert.ToString(objGrid.Rows[0].Cells["nLTP"].Value);
                    // the data set's three ticks below the feed's touchline
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 4, 20000);
                    Assert.Equal(new[] { "2450.00", "2449.00", "2448.00" }, objGrid.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => Convert.ToString(r.Cells["nLTP"].Value)));
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQ|FTCode=2885|Series=EQ|MarketType=N|TotalTradedQty=1521000|InfoFeedNSEEQOHLC.ClosingPrice=245300\n");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 5 && objTopLTP() == "2453.00", 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // The data web service's stand-in over ReportData, as the program's start has it (run.sh serves the same files).
        private static WebServicesStandIn.CWebServicesStandIn DataService()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            return objDataService;
        }

        // The quick watch bar's NSE, EQUITY, RELIANCE and Enter, into the active window.
        private static void QuickWatchReliance(FeedTests.Terminal f_objTerminal)
        {
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
            ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxSymbol");
            objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
            FormFields.Call(f_objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
        }

        // Markets > Market Movement (daily), the quick watch bar's RELIANCE: its grid shows the days of its own data set
        // (Data_214_1_..._FILTER_TYPE=2_....xml, with the total volume and turnover it reads), newest first, below today's
        // row that the feed's touchline opens, and a next touchline updates today's row. Once it is closed, a touchline
        // that a market watch still takes no longer reaches it.
        [Fact]
        public void MarketMovementShowsItsDaysAndTheFeedsDayAndClosedTakesNoMore()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = DataService();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    CfrmMarketWatch objWatch = FeedTests.WatchWithReliance(objTerminal);
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketMovementToolStrip").PerformClick();
                    CFrmScripWatch objMovement = objTerminal.App.MdiChildren.OfType<CFrmScripWatch>().Single();
                    QuickWatchReliance(objTerminal);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objMovement, "m_dgvGridView");
                    Func<int, string, string> objCell = (n, c) => objGrid.Rows.Count <= n ? "" : Convert.ToString(objGrid.Rows[n].Cells[c].Value);
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 4 && objCell(0, "nClosingPrice") == "2450.50", 20000);
                    Assert.Equal(new[] { "2430.00", "2416.40", "2402.75" }, objGrid.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => Convert.ToString(r.Cells["nClosingPrice"].Value)));
                    Assert.Equal("6812450", objCell(1, "Volume"));
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQ|FTCode=2885|Series=EQ|MarketType=N|TotalTradedQty=1521000|InfoFeedNSEEQOHLC.ClosingPrice=245300\n");
                    FeedTests.WaitFor(() => objCell(0, "nClosingPrice") == "2453.00" && objCell(0, "nHighPrice") == "2453.00", 20000);

                    System.Data.DataTable objDays = (System.Data.DataTable)objGrid.DataSource;
                    objMovement.Close();
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQ|FTCode=2885|Series=EQ|MarketType=N|TotalTradedQty=1522000|InfoFeedNSEEQOHLC.ClosingPrice=246000\n");
                    FeedTests.WaitFor(() => LTP(objWatch, "4|1|2885|EQ|N") == "2460.00", 20000);
                    Assert.Equal("2453.00", Convert.ToString(objDays.Rows[0]["nClosingPrice"]));
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Markets > Time & Sales opened from the menu, then the quick watch bar's RELIANCE: the window takes the scrip as
        // one dropped on it, names it in its header and lists the scrip's next trade.
        [Fact]
        public void QuickWatchBarGivesTheTimeAndSalesItsScrip()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemTimeSales").PerformClick();
                CFrmTimeSales objSales = objTerminal.App.MdiChildren.OfType<CFrmTimeSales>().Single();
                QuickWatchReliance(objTerminal);
                Assert.Equal("4|1|2885|EQ|N", objSales.KeyInfo);
                Assert.Contains("RELIANCE", Convert.ToString(objSales.Tag));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NSEEQ|2885|EQ|78")); }, 20000);
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQ|FTCode=2885|Symbol=RELIANCE|Series=EQ|MarketType=N|LastTradedQty=7|TotalTradedQty=1520347|PreviousClosePrice=243000|InfoFeedNSEEQOHLC.ClosingPrice=246000\n");
                Func<System.Data.DataRow> objTrade = () => (FormFields.Get<DataGridView>(objSales, "m_dgvGridView").DataSource as System.Data.DataTable)?.Rows.Cast<System.Data.DataRow>().FirstOrDefault(r => Equals(r["nLastTradedPrice"], 2460.0));
                FeedTests.WaitFor(() => objTrade() != null, 20000);
                Assert.Equal(new object[] { 7.0, 1520347.0 }, new[] { objTrade()["nLastTradedQty"], objTrade()["nTradedVolume"] });
            }
        }
    }
}
