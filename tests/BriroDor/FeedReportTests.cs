using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The online report windows' live subscriptions, answered by the feed stand-in, logged on as FeedTests logs on with
    // the example feed. A class of its own (a process of its own in test.sh).
    public class FeedReportTests
    {
        // EQ > Top Gainers > Online, NSE: the feed's price analysis list (the example line) ranks its rows; a line appended
        // with RELIANCE's new last price changes RELIANCE's row.
        [Fact]
        public void OnlineTopGainersShowTheFeedsPriceAnalysis()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Call(objTerminal.App, "m_MenuItemTopGainerOnline_Click", null, null);
                CFrmTopGainers objWindow = objTerminal.App.MdiChildren.OfType<CFrmTopGainers>().Single();
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "NSE";
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objShown = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["Last"].Value));
                FeedTests.WaitFor(() => objShown() == "INFY 1515,RELIANCE 2450.5", 20000);
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQPA|NumberOfRecords=2|InfoFeedEQPriceAnalysisDetail[0].Symbol=RELIANCE|" +
                    "InfoFeedEQPriceAnalysisDetail[0].ClosePrice=250000|InfoFeedEQPriceAnalysisDetail[0].PreviousClosePrice=243000|InfoFeedEQPriceAnalysisDetail[1].Symbol=INFY|" +
                    "InfoFeedEQPriceAnalysisDetail[1].ClosePrice=151500|InfoFeedEQPriceAnalysisDetail[1].PreviousClosePrice=150000\n");
                FeedTests.WaitFor(() => objShown() == "RELIANCE 2500,INFY 1515", 20000);
            }
        }

        // EQ > Top Gainers > Online closed, then opened again: the close let go of the price analysis subscription that the
        // first window took, so the second subscribes the feed's list again.
        [Fact]
        public void OnlineTopGainersOpenedAgainSubscribeAgain()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                Func<int> objSubscribed = () => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Count(l => l.Contains(" subscribed ") && l.Contains("EQPA|")); };
                FormFields.Call(objTerminal.App, "m_MenuItemTopGainerOnline_Click", null, null);
                FeedTests.WaitFor(() => objSubscribed() == 1, 20000);
                objTerminal.App.MdiChildren.OfType<CFrmTopGainers>().Single().Close();
                FormFields.Call(objTerminal.App, "m_MenuItemTopGainerOnline_Click", null, null);
                FeedTests.WaitFor(() => objSubscribed() == 2, 20000);
            }
        }
    }
}
