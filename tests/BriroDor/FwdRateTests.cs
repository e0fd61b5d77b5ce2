using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // FX > FWD-Rate > FWD-Rate Calc logged on with FULL's privileges (ReportWindowFaultTests.LogOn: the
    // feed's and the web services' stand-ins, the data sets run.sh serves) and the shipped masters: the window lays out
    // USDINR's tenors from its data set, subscribes the contributors' spot, then, once the spot has come, the forwards,
    // and shows the feed's forward points and the outright rates. A class of its own (a process of its own in test.sh).
    public class FwdRateTests
    {
        private const string KEY_1M = "17|2|5605|USDINRCOMP Fwd ME 1M";

        [Fact]
        public void UsdInrTenorsShowTheFeedsForwardsAndAreDroppedWhenTheWindowCloses()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                // the example feed's contributors' spot and forwards
                string strTouchlines = Path.Combine(objTerminal.Folder, "touchlines.txt");
                File.AppendAllLines(strTouchlines, File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt")))
                    .Where(l => l.StartsWith("TPCSPOT|") || l.StartsWith("TPCFWD|")));
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "fWDRateCalculatorUSDINRSubItemToolStripMenuItem");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                // the month end rates: the spot and 20 tenors; the 1M tenor (JAN-2027) is the sixth row, its outright the
                // spot 83.2400/83.2500 and the points 14/16 paise
                Func<string> objOneMonth = () => objGrid.Rows.Count < 21 ? "" : string.Join(" ",
                    new[] { "sExchangeSymbolCal", "FORWARD_BID", "FORWARD_ASK" }.Select(c => Convert.ToString(objGrid.Rows[5].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 83.3800 83.4100");
                Assert.Equal("JAN-2027 83.3800 83.4100", objOneMonth());

                // the feed's next 1M quote, 15/17 paise
                File.AppendAllText(strTouchlines, "TPCFWD|FTCode=5605|CompositeSymbol=USDINRCOMP Fwd ME 1M|PriceMultiplier=0.0001|BestBuyOrderPrice=150000|BestSellOrderPrice=170000\n");
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 83.3900 83.4200");
                Assert.Equal("JAN-2027 83.3900 83.4200", objOneMonth());

                // the forwards grid below: its first Symbols cell opens on the tenors, and 1M picked there gives the
                // tenor's date and outright rates
                DataGridView objForwards = FormFields.Get<DataGridView>(objWindow, "m_dgvGridViewForwards");
                objForwards.CurrentCell = objForwards[0, 0];
                Assert.True(objForwards.BeginEdit(false));
                ((ComboBox)objForwards.EditingControl).SelectedItem = "1M";
                Func<string> objForward = () => string.Join(" ", new[] { "BaseDate", "FF1OutrightBid", "FF1OutrightAsk" }.Select(c => Convert.ToString(objForwards.Rows[0].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objForward() == "29-JAN-2027 83.3900 83.4200");
                Assert.Equal("29-JAN-2027 83.3900 83.4200", objForward());

                // closing the window unsubscribes its tenors, here and at the feed: the 1M tenor's touchline is dropped from
                // the contributors' store, and a quote that the feed has after it reaches the terminal no more
                object objMonitor = FormFields.Get<object>(objTerminal.App, "m_objControlBCastMonitor");
                Func<short> objSubscribed = () => (short)FormFields.Call(objMonitor, "IsBCastKeyExist", KEY_1M);
                TickerPlant_TPContributors.CTPContributorsDataInfo objStore = FormFields.Get<TickerPlant_TPContributors.CTPContributorsDataInfo>(objTerminal.App, "m_objTPContributorsDataInfo");
                Func<short> objStored = () => objStore.GetTPContributorFWDTouchlineRecord(5605, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP Fwd ME 1M"),
                    new TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline());
                Assert.Equal(1, objSubscribed());
                Assert.Equal(0, objStored());
                objWindow.Close();
                ReportWindowFaultTests.PumpUntil(() => objSubscribed() == 0);
                Assert.Equal(0, objSubscribed());
                File.AppendAllText(strTouchlines, "TPCFWD|FTCode=5605|CompositeSymbol=USDINRCOMP Fwd ME 1M|PriceMultiplier=0.0001|BestBuyOrderPrice=160000|BestSellOrderPrice=180000\n");
                DateTime dtUntil = DateTime.Now.AddSeconds(3);
                ReportWindowFaultTests.PumpUntil(() => DateTime.Now > dtUntil);
                Assert.Equal(-1, objStored());
            }
        }

        [Fact]
        // shown in True Decimal (the 1M tenor's 14/16 paise as 0.1400/0.1600), a 1M quote whose bid is unchanged leaves
        // the bid uncoloured; only its ask, up, is coloured so
        public void ATrueDecimalQuoteColoursOnlyWhatMoved()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                string strTouchlines = Path.Combine(objTerminal.Folder, "touchlines.txt");
                File.AppendAllLines(strTouchlines, File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt")))
                    .Where(l => l.StartsWith("TPCSPOT|") || l.StartsWith("TPCFWD|")));
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "fWDRateCalculatorUSDINRSubItemToolStripMenuItem");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objOneMonth = () => objGrid.Rows.Count < 21 ? "" : string.Join(" ",
                    new[] { "sExchangeSymbolCal", "nBidRate", "nAskRate" }.Select(c => Convert.ToString(objGrid.Rows[5].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 14.0000 16.0000");

                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxFormat").SelectedItem = "True Decimal";
                File.AppendAllText(strTouchlines, "TPCFWD|FTCode=5605|CompositeSymbol=USDINRCOMP Fwd ME 1M|PriceMultiplier=0.0001|BestBuyOrderPrice=140000|BestSellOrderPrice=160000\n");
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 0.1400 0.1600");
                File.AppendAllText(strTouchlines, "TPCFWD|FTCode=5605|CompositeSymbol=USDINRCOMP Fwd ME 1M|PriceMultiplier=0.0001|BestBuyOrderPrice=140000|BestSellOrderPrice=170000\n");
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 0.1400 0.1700");
                Assert.Equal(FormFields.Get<System.Drawing.Color>(objWindow, "m_DefaultColor"), objGrid.Rows[5].Cells["nBidRate"].Style.ForeColor);
                Assert.Equal(FormFields.Get<System.Drawing.Color>(objWindow, "m_UpTickColor"), objGrid.Rows[5].Cells["nAskRate"].Style.ForeColor);
            }
        }

        [Fact]
        // the forwards grid's near leg on CASH/TOM (the T1 date, 14-Dec-2026) is worked from the TOM/SPOT row alone: the
        // feed's next 1M quote leaves its outright as it was, and the cell is not coloured as a down tick
        public void AnUnrelatedTenorsQuoteLeavesTheNearLegsOutrightUncoloured()
        {
            using (new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                string strTouchlines = Path.Combine(objTerminal.Folder, "touchlines.txt");
                File.AppendAllLines(strTouchlines, File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt")))
                    .Where(l => l.StartsWith("TPCSPOT|") || l.StartsWith("TPCFWD|")));
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "fWDRateCalculatorUSDINRSubItemToolStripMenuItem");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objOneMonth = () => objGrid.Rows.Count < 21 ? "" : string.Join(" ",
                    new[] { "sExchangeSymbolCal", "FORWARD_BID", "FORWARD_ASK" }.Select(c => Convert.ToString(objGrid.Rows[5].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 83.3800 83.4100");

                // CASH/TOM: the spot 83.2400/83.2500 less the TOM/SPOT points 0.25/0.45 paise, sides crossed
                DataGridView objForwards = FormFields.Get<DataGridView>(objWindow, "m_dgvGridViewForwards");
                objForwards.CurrentCell = objForwards[0, 0];
                Assert.True(objForwards.BeginEdit(false));
                ((ComboBox)objForwards.EditingControl).SelectedItem = "CASH/TOM";
                Func<string> objForward = () => string.Join(" ", new[] { "BaseDate", "FF1OutrightBid", "FF1OutrightAsk" }.Select(c => Convert.ToString(objForwards.Rows[0].Cells[c].Value)));
                ReportWindowFaultTests.PumpUntil(() => objForward() == "14-DEC-2026 83.2355 83.2475");

                File.AppendAllText(strTouchlines, "TPCFWD|FTCode=5605|CompositeSymbol=USDINRCOMP Fwd ME 1M|PriceMultiplier=0.0001|BestBuyOrderPrice=150000|BestSellOrderPrice=170000\n");
                ReportWindowFaultTests.PumpUntil(() => objOneMonth() == "JAN-2027 83.3900 83.4200");
                Assert.Equal("14-DEC-2026 83.2355 83.2475", objForward());
                Assert.Equal(FormFields.Get<System.Drawing.Color>(objWindow, "m_DefaultColor"), objForwards.Rows[0].Cells["FF1OutrightBid"].Style.ForeColor);
                Assert.Equal(FormFields.Get<System.Drawing.Color>(objWindow, "m_DefaultColor"), objForwards.Rows[0].Cells["FF1OutrightAsk"].Style.ForeColor);
            }
        }
    }
}
