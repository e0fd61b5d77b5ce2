using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Markets > Market EYE: the event trackers' subscriptions, answered by the feed stand-in with the example feed's events,
    // logged on as FeedTests logs on. A class of its own (a process of its own in test.sh).
    public class MarketEyeFeedTests
    {
        // A row of the grid that shows the text (the event's message).
        private static bool Shows(DataGridView f_objGrid, string f_strText)
        {
            return f_objGrid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => f_strText.Equals(Convert.ToString(c.Value))));
        }

        private static void ShowMenu(FeedTests.Terminal f_objTerminal, string f_strMenuItem)
        {
            for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, f_strMenuItem); objMenu != null; objMenu = objMenu.OwnerItem)
                objMenu.Visible = true;   // as the menus show (the main window is not painted)
        }

        // Market EYE > Equity (NSE): RELIANCE's day's high of the example feed.
        [Fact]
        public void EquityShowsTheFeedsEvent()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ShowMenu(objTerminal, "m_MenuItemEquities");
                FormFields.Call(objTerminal.App, "m_MenuitemEventTrackerEquity_Click", null, null);
                DataGridView objGrid = FormFields.Get<DataGridView>(objTerminal.App.MdiChildren.OfType<CFrmEventTracker>().Single(), "m_DataGridViewEvents");
                FeedTests.WaitFor(() => Shows(objGrid, "Day's High 2460.00"), 20000);
            }
        }

        // Market EYE > Indices > Equity: the window shows its header (exchange, Configuration); with Day High configured and BSE
        // chosen, SENSEX's day's high of the example feed.
        [Fact]
        public void IndicesShowTheirControlsAndTheFeedsIndexEvent()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ShowMenu(objTerminal, "m_MenuItemEquities");
                FormFields.Call(objTerminal.App, "m_MenuitemEventTrackerEquityIndex_Click", null, null);
                CFrmEventTrackerEquityIndex objWindow = objTerminal.App.MdiChildren.OfType<CFrmEventTrackerEquityIndex>().Single();
                Assert.True(FormFields.Get<Panel>(objWindow, "m_PanelHeader").Visible);
                FormFields.Get<CEventTrackerConfig>(objWindow, "m_objEventTrackerConfig").m_bDayHigh = true;   // as the Configuration dialog sets it
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "BSE";
                FeedTests.WaitFor(() => Shows(FormFields.Get<DataGridView>(objWindow, "m_dgvGridView"), "Day's High 81400.00"), 20000);
            }
        }

        // Market EYE > Indices > Equity: a near 52 weeks' high asked of BSE is cancelled at the feed when the window closes.
        [Fact]
        public void IndicesCancelTheirNear52WeeksHighOnClose()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                Func<string, bool> objLogged = f_strWhat => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(f_strWhat + " BULKDEAL|3|1|80046|1")); };
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ShowMenu(objTerminal, "m_MenuItemEquities");
                FormFields.Call(objTerminal.App, "m_MenuitemEventTrackerEquityIndex_Click", null, null);
                CFrmEventTrackerEquityIndex objWindow = objTerminal.App.MdiChildren.OfType<CFrmEventTrackerEquityIndex>().Single();
                FormFields.Get<CEventTrackerConfig>(objWindow, "m_objEventTrackerConfig").m_bNear52WeekHigh = true;   // as the Configuration dialog sets it
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "BSE";
                FeedTests.WaitFor(() => objLogged(" subscribed"), 20000);
                objWindow.Close();
                FeedTests.WaitFor(() => objLogged(" unsubscribed"), 20000);
            }
        }

        // Market EYE > F&O: with Day High configured and NSE ticked, Apply shows RELIANCE's future's day's high of the example feed.
        [Fact]
        public void FAOShowsTheFeedsEvent()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FeedTests.WaitFor(() => FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").Enabled, 60000);
                FormFields.Call(objTerminal.App, "m_MenuitemEventTrackerFAO_Click", null, null);
                CFrmEventTrackerFAO objWindow = objTerminal.App.MdiChildren.OfType<CFrmEventTrackerFAO>().Single();
                FormFields.Get<CEventTrackerConfig>(objWindow, "m_objEventTrackerConfig").m_bDayHigh = true;   // as the Configuration dialog sets it
                FormFields.Get<ArrayList>(objWindow, "m_ArrayListCheck").Add("NSE");   // as ticking NSE adds it
                FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                FeedTests.WaitFor(() => Shows(FormFields.Get<DataGridView>(objWindow, "m_dgvGridView"), "Day's High 2470.00"), 20000);
            }
        }
    }
}
