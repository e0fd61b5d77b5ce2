using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // More of the Markets menu's windows as a user uses them (see MarketsMenuTests), logged on as full with the example
    // feed, the shipped masters and the served report data sets.
    public class MarketsMenu2Tests
    {
        private static void WithTerminal(Action<FeedTests.Terminal> f_objSteps)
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
                    f_objSteps(objTerminal);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // A saved market watch portfolio RELPF of BSE's RELIANCE (the row as My Portfolio's search writes it) for the steps.
        private static void WithRelpf(Action<FeedTests.Terminal> f_objSteps)
        {
            WorkSpaceTests.DeleteUserEntries("Portfolio", "full");
            Directory.CreateDirectory(Application.StartupPath + "\\full\\Portfolio\\Market Watch");
            File.WriteAllText(Application.StartupPath + "\\full\\Portfolio\\Market Watch\\RELPF.pf", "<RELPF><DATA>3|1|1|2885</DATA></RELPF>");
            try
            {
                WithTerminal(f_objSteps);
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("Portfolio", "full");
            }
        }

        // What the program's application and UI logs gained while f_objDo ran.
        private static string Logged(Action f_objDo)
        {
            string strPath = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new TickerPlant_Common.CErrorLog()) + DateTime.Now.ToString("dd-MM-yy");
            string[] arrLogs = { strPath + "-AppErrorLog.log", strPath + "-UIErrorLog.log" };
            long[] arrAt = arrLogs.Select(f => File.Exists(f) ? new FileInfo(f).Length : 0).ToArray();
            f_objDo();
            return string.Concat(arrLogs.Select((f, n) => File.Exists(f) ? File.ReadAllText(f).Substring((int)arrAt[n]) : ""));
        }

        private static bool ServerLogged(FeedTests.Terminal f_objTerminal, string f_strEnd)
        {
            lock (f_objTerminal.ServerLog) return f_objTerminal.ServerLog.Any(l => l.EndsWith(f_strEnd));
        }

        private static T OpenFromMarkets<T>(FeedTests.Terminal f_objTerminal, string f_strHandler) where T : Form
        {
            FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, "m_MenuItemMarket").Visible = true;   // as the menu shows (the main window is not painted)
            FormFields.Call(f_objTerminal.App, f_strHandler, null, null);
            return f_objTerminal.App.MdiChildren.OfType<T>().Single();
        }

        // Markets > Market EYE > Portfolio, Day High configured, RELPF applied: RELIANCE's BSE day's high events are
        // subscribed and the example feed's event shows.
        [Fact]
        public void MarketEyePortfolioShowsItsBSEScripsEvent()
        {
            WithRelpf(objTerminal =>
            {
                CFrmProfileBasedMarketEye objEye = OpenFromMarkets<CFrmProfileBasedMarketEye>(objTerminal, "m_MenuItemProfileBasedMarketEye_Click");
                FormFields.Get<CEventTrackerConfig>(objEye, "m_objEventTrackerConfigEQ").m_bDayHigh = true;
                FormFields.Get<ComboBox>(objEye, "m_ComboBoxProfiles").SelectedItem = "RELPF";
                WindowDriver.Click(objEye, "m_BtnApply");
                DataGridView objGrid = FormFields.Get<DataGridView>(objEye, "m_dgvGridView");
                FeedTests.WaitFor(() => objGrid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => "Day's High 2461.00".Equals(Convert.ToString(c.Value)))), 20000);
                Assert.True(ServerLogged(objTerminal, " subscribed BULKDEAL|3|1|80003|1"));
            });
        }

        // Markets > Online Bulk Deals > Portfolio, RELPF applied: the example feed's BSE deal of RELIANCE shows its change from
        // the previous deal, taken as a BSE block deal by the message check (the application log names no invalid BSE code).
        [Fact]
        public void OnlineBulkDealsPortfolioShowsTheBSEDealsChange()
        {
            WithRelpf(objTerminal =>
            {
                string strLogged = Logged(() =>
                {
                    CFrmOnlineBulkDeal objDeals = OpenFromMarkets<CFrmOnlineBulkDeal>(objTerminal, "m_MenuItemProfileBasedBulkDeals_Click");
                    FormFields.Get<ComboBox>(objDeals, "m_ComboBoxProfiles").SelectedItem = "RELPF";
                    WindowDriver.Click(objDeals, "m_BtnApply");
                    DataGridView objGrid = FormFields.Get<DataGridView>(objDeals, "m_dgvGridView");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 1, 20000);
                    Assert.Equal("0.84", Convert.ToString(objGrid.Rows[0].Cells["%Change"].Value));
                });
                Assert.DoesNotContain("Invalid Message Code (BSE)", strLogged);
            });
        }

        // Markets > Charts > Perf. Chart given its scrips as a user does (its symbol search, LTP in Select Data to Plot, OK, a
        // scrip at a time) and closed: each scrip is unsubscribed and nothing is logged.
        [Theory]
        [InlineData("RELIANCE.NSE", "NSEEQ|2885|EQ|78")]
        [InlineData("RELIANCE.NSE,GOLD NEAR.MCX,RELIANCE.BSE", "NSEEQ|2885|EQ|78,MCX|234230|114|XX|1801353600|0,BSEEQ|2885")]
        public void ClosedPerformanceChartUnsubscribesItsScrip(string f_strPicks, string f_strKeys)
        {
            string[] arrPicks = f_strPicks.Split(','), arrKeys = f_strKeys.Split(',');
            using (new FeedExchangesTests.ServedMasters("BSEEQScripMaster"))
            WithTerminal(objTerminal =>
            {
                string strLogged = Logged(() =>
                {
                    global::VelviNor.CFrmPerformanceChart objChart = OpenFromMarkets<global::VelviNor.CFrmPerformanceChart>(objTerminal, "m_MenuItemPerfChart_Click");
                    global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objChart, "m_objTickerPlantPanelSymblSearch");
                    for (int n = 0; n < arrPicks.Length; n++)
                    {
                        string strPick = arrPicks[n], strKey = arrKeys[n];
                        objSearch.SymbolSearchTextBox.Text = strPick.Split(' ', '.')[0];
                        objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Single(i => i.Text == strPick).Selected = true;
                        using (Tests.VelviNor.DialogAnswerer objAnswers = new Tests.VelviNor.DialogAnswerer(Tests.VelviNor.DialogAnswerer.Choose("LTP")))
                        {
                            FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                            Assert.Single(objAnswers.Seen);
                        }
                        FeedTests.WaitFor(() => ServerLogged(objTerminal, " subscribed " + strKey), 20000);
                    }
                    objChart.Close();
                    foreach (string strKey in arrKeys)
                    {
                        FeedTests.WaitFor(() => ServerLogged(objTerminal, " unsubscribed " + strKey), 20000);
                    }
                });
                Assert.Equal("", strLogged);
            });
        }

        // A performance chart of NIFTY 50 and NIFTY BANK applied from a window with the market watch subscriptions at their
        // limit, both indices already held by a fixed broadcast: each index passes the limit check, and the chart opens.
        [Fact]
        public void PerformanceChartOfHeldIndicesOpensAtTheLimit()
        {
            WithTerminal(objTerminal =>
            {
                object objMonitor = FormFields.Get<object>(objTerminal.App, "m_objControlBCastMonitor");
                foreach (string strKey in new[] { "4|1|3556", "4|1|458" })
                {
                    FormFields.Call(objMonitor, "CheckAndAddScripInstances", strKey, (short)TickerPlant_Common.CConstants.CONTROL_BCAST_ADD, 2, (short)0);
                }
                typeof(global::BriroDor.CMDITerminalApp).GetField("m_nMaxBCastLimitFoMarketwatch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(objTerminal.App, FormFields.Get<int>(objTerminal.App, "m_nBCastSentForMarketWatch"));
                using (new Tests.VelviNor.DialogAnswerer(Tests.VelviNor.DialogAnswerer.Choose("LTP"), Tests.VelviNor.DialogAnswerer.Choose("LTP")))
                {
                    FormFields.Call(objTerminal.App, "ApplyPerformanceChart", 1, "4|1|3556-4|1|458", "NIFTY 50|NIFTY BANK", (short)2);
                }
                Assert.Single(objTerminal.App.MdiChildren.OfType<global::VelviNor.CFrmPerformanceChart>());
            });
        }

        // The quick watch bar's NSE, EQUITY, RELIANCE and Enter with Markets > Volume Profile active: the window shows the
        // scrip's volume by price range, its quote in the header (ReportData/Data_265_1.xml) and the update time in its title.
        [Fact]
        public void QuickWatchBarShowsAScripsVolumeProfile()
        {
            WithTerminal(objTerminal =>
            {
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketProfileToolStrip").PerformClick();
                CFrmMarketProfile objProfile = objTerminal.App.MdiChildren.OfType<CFrmMarketProfile>().Single();
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                DataGridView objGrid = FormFields.Get<DataGridView>(objProfile, "m_dgvGridView");
                FeedTests.WaitFor(() => objGrid.Rows.Count == 3 && FormFields.Get<Label>(objProfile, "m_labelLTPValue").Text == "2450.50", 20000);
                Assert.Equal("2445.00-2450.00", Convert.ToString(objGrid.Rows[1].Cells["Range"].Value));
                Assert.Contains("11-December-2026 15:30", objProfile.Text);
            });
        }

        // The quick watch bar's MCX, F&O, FUTCOM: the symbol list holds the MCX futures master's GOLD.
        [Fact]
        public void QuickWatchBarListsMCXFutures()
        {
            WithTerminal(objTerminal =>
            {
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "MCX";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "FUTCOM";
                Application.DoEvents();
                Assert.Contains("GOLD", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol").Items.Cast<object>().Select(o => o.ToString().Trim()));
            });
        }

        // The quick watch bar's MCX, F&O, FUTCOM and GOLD: its expiry list offers GOLD's two months (the shipped MCX master's).
        [Fact]
        public void QuickWatchBarListsGoldsExpiries()
        {
            WithTerminal(objTerminal =>
            {
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "MCX";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "FUTCOM";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "GOLD");
                Application.DoEvents();
                Assert.Equal(new[] { " -SELECT- ", "31 JAN 2027", "28 FEB 2027" },
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExpiryDate").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            });
        }

        // Markets > Charts > Expired Contract Chart: GOLD picked in its symbol search opens the contract's chart, titled with
        // the contract, with the data its request asks (ReportData/Data_264_2.xml).
        [Fact]
        public void ExpiredContractChartOpensTheContractPickedInItsSearch()
        {
            WithTerminal(objTerminal =>
            {
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuitemExpiredContractSelectChart").PerformClick();
                global::VelviNor.CFrmExpiredContractSelectChart objChart = objTerminal.App.MdiChildren.OfType<global::VelviNor.CFrmExpiredContractSelectChart>().Single();
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objChart, "m_objTickerPlantPanelSymblSearch");
                objSearch.SymbolSearchTextBox.Text = "GOLD";
                objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Single(i => i.Text == "GOLD NEAR.MCX").Selected = true;
                FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                Assert.Equal("MCX GOLD NEAR.MCX 31JAN2027", objChart.Text);
                DataGridView objGrid = FormFields.Get<DataGridView>(objChart, "m_dgvGridView");
                Assert.Equal("75991.35", Convert.ToString(objGrid.Rows[0].Cells["dClose"].Value));
            });
        }
    }
}
