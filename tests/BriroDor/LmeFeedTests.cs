using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // COMDTY > LME Report > Evaluation > Daily Official Prices logged on with FULL's privileges
    // (ReportWindowFaultTests.LogOn: the feed's and the web services' stand-ins, the data sets run.sh serves) and the shipped
    // masters. A class of its own (a process of its own in test.sh), as FwdRateTests.
    public class LmeFeedTests
    {
        // The feed's LME touchline of the served aluminium row reaches the window (the feed's bid and ask, 258250 and 258350
        // at 10^-2, and its date, after the data set's), after which Apply for 10 Dec 2026 shows that day's served rows; then
        // Cash Price's touchlines are read.
        [Fact]
        public void DailyOfficialPricesAndCashPriceTakeTheFeedsTouchlines()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                File.AppendAllLines(Path.Combine(objTerminal.Folder, "touchlines.txt"), File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt")))
                    .Where(l => l.StartsWith("LME|")));
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemLMEReportMorningEvaluation");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                DateTimePicker objDate = FormFields.Get<DateTimePicker>(objWindow, "m_DTPSelectDate");
                Func<string> objRow = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "sDescription", "nBestBuyPrice", "nBestSellPrice" }.Select(c => Convert.ToString(objGrid.Rows[0].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objRow() == "ALUMINIUM 3M OFFICIAL 2582.5000 2583.5000");
                Assert.Equal("ALUMINIUM 3M OFFICIAL 2582.5000 2583.5000", objRow());
                Assert.True(objDate.Value.Date > new DateTime(2026, 12, 11));
                objDate.Value = new DateTime(2026, 12, 10);
                FormFields.Get<Button>(objWindow, "m_BtnApply").PerformClick();
                ReportWindowFaultTests.PumpUntil(() => objRow() == "ALUMINIUM 3M OFFICIAL 2569.50 2570.50");
                Assert.Equal("ALUMINIUM 3M OFFICIAL 2569.50 2570.50", objRow());
                objWindow.Close();
                // Cash Price asks for each served metal's 3M contract and cash-to-3M spread: their touchlines (copper's spread,
                // S:CA\C\3M, among them) are read and stored without an exception (the program's reading of a touchline takes
                // the symbol's second letter for its contract type, and the fifth for the currency where that type has one)
                List<Exception> lstThrown = new List<Exception>();
                ThreadExceptionEventHandler objCatch = (s, e) => lstThrown.Add(e.Exception);
                Application.ThreadException += objCatch;
                try
                {
                    ReportWindowFaultTests.Open(objTerminal, "m_MenuItemLMECashPriceReport");
                    TickerPlant_LME.CLMEDataInfo objStore = FormFields.Get<TickerPlant_LME.CLMEDataInfo>(objTerminal.App, "m_objLMEDataInfo");
                    Func<bool> objCopperStored = () => objStore.GetLMEMetalTouchLineInfo(4900, System.Text.Encoding.ASCII.GetBytes(@"S:CA\C\3M"), new TickerPlant_LME.CTickerPlantLMETouchline()) == 0;
                    ReportWindowFaultTests.PumpUntil(objCopperStored);
                    Assert.True(objCopperStored());
                    Assert.Empty(lstThrown);
                }
                finally
                {
                    Application.ThreadException -= objCatch;
                }
            }
        }

        // COMDTY > LME Report > Cash Price: a row shows the sums of its 3M contract's and its cash-to-3M
        // spread's prices; appended touchlines of copper's 3M (F2:CA\3M: bid 9449.50, ask 9451.50) and spread (S:CA\C\3M: bid
        // -20.00, ask -21.00) make its cash price 9429.5000/9430.5000.
        [Fact]
        public void CashPriceRowSumsItsThreeMonthAndSpreadTouchlines()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                File.AppendAllLines(Path.Combine(objTerminal.Folder, "touchlines.txt"), new[] { @"LME|FTCode=4900|Symbol=CU|ExchangeSymbol=F2:CA\3M|OptionType=XX|PriceMultiplier=2|InfoFeedLMEBestBidAsk[0].BidRate=944950|InfoFeedLMEBestBidAsk[0].AskRate=945150",
                    @"LME|FTCode=4900|Symbol=CU|ExchangeSymbol=S:CA\C\3M|OptionType=XX|PriceMultiplier=2|InfoFeedLMEBestBidAsk[0].BidRate=-2000|InfoFeedLMEBestBidAsk[0].AskRate=-2100" });
                DataGridView objGrid = FormFields.Get<DataGridView>(ReportWindowFaultTests.Open(objTerminal, "m_MenuItemLMECashPriceReport"), "m_dgvGridView");
                Func<string> objCopper = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "sScripName", "nBestBuyPrice", "nBestSellPrice" }
                    .Select(c => objGrid.Columns.Contains(c) ? Convert.ToString(objGrid.Rows[0].Cells[c].Value) : "-"));
                ReportWindowFaultTests.PumpUntil(() => objCopper() == "COPPER 9429.5000 9430.5000");
                Assert.Equal("COPPER 9429.5000 9430.5000", objCopper());
            }
        }

        // COMDTY > LME Report > Ring, Select and 24 Hours > Composite and Brokers Quote: the
        // served first row once the feed's touchline of its contract (the feed's LME lines) has reached it: the metal (Composite's
        // and Brokers Quote's from its data set, as Ring's),
        // the touchline's bid and ask with their quantities and its close as the last traded price.
        [Theory]
        [InlineData("m_MenuItemLMEReportRing", "ALUMINIUM 3M RING 40 2582.5000 2583.5000 35 2583.0000")]
        [InlineData("m_MenuItemLMEReportSelect", "CU USD 3 M OUTRIGHT SELECT 25 9419.5000 9420.5000 30 9420.0000")]
        [InlineData("m_MenuItem24HrsInterofficeComposite", "COPPER 25 9419.5000 9420.5000 30 9420.0000")]
        [InlineData("m_MenuItem24HrsBrokersQuote", "ALUMINIUM 3M 40 2582.5000 2583.5000 35 2583.0000")]
        public void LmeReportShowsTheTouchlinesQuantitiesAndLastPrice(string f_strMenuItem, string f_strRow)
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                File.AppendAllLines(Path.Combine(objTerminal.Folder, "touchlines.txt"), File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt")))
                    .Where(l => l.StartsWith("LME|")));
                for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, f_strMenuItem); objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Visible = true;
                }
                DataGridView objGrid = FormFields.Get<DataGridView>(ReportWindowFaultTests.Open(objTerminal, f_strMenuItem), "m_dgvGridView");
                Func<string> objRow = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "sDescription", "nBestBuyQty", "nBestBuyPrice", "nBestSellPrice", "nBestSellQty", "nLastTradedPrice" }
                    .Select(c => Convert.ToString(objGrid.Rows[0].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objRow() == f_strRow);
                Assert.Equal(f_strRow, objRow());
            }
        }

        // COMDTY > WareHouse Report, METAL: a touchline of a served row's contract, as the main program
        // hands it on (copper's CA3, net change 1275, of a day before today), is taken whole in a grid without the
        // previous-week column.
        [Fact]
        public void WareHouseReportTakesATouchlineOfAnEarlierDay()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                TickerPlant_UI.CFrmCommodityWareHouseReport objWindow = (TickerPlant_UI.CFrmCommodityWareHouseReport)ReportWindowFaultTests.Open(objTerminal, "m_MenuItemCommodityWareHouseReport");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 3);
                TickerPlant_LME.CTickerPlantLMETouchline objTouchline = new TickerPlant_LME.CTickerPlantLMETouchline();
                objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                objTouchline.m_nFTCode = 7002;
                System.Text.Encoding.ASCII.GetBytes("CA3").CopyTo(objTouchline.m_btExchangeSymbol, 0);
                objTouchline.m_nNetChange = 1275;
                Assert.Equal(0, objWindow.ProcessMessage(objTouchline));
                Assert.Equal("1275.0000", Convert.ToString(objGrid.Rows[1].Cells["nNetChange"].Value));
            }
        }
    }
}
