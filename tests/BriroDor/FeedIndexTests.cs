using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The index watch tool bar's index items, logged on as FeedTests logs on with the example feed. A class of its own (a
    // process of its own in test.sh).
    public class FeedIndexTests
    {
        private static string Shown(FeedTests.Terminal f_objTerminal, string f_strButton)
        {
            return FormFields.Get<ToolStripButton>(f_objTerminal.App, f_strButton).Text;
        }

        // A new user's tool bar (the default preferences' list, "3~2~9~4", as LoadIndexWatchToolBar reads it) shows NIFTY 50
        // from the feed; NIFTY BANK picked in its menu shows its own value; an appended line changes each.
        [Fact]
        public void DefaultToolBarShowsNifty50AndNiftyBankPickedShowsItsOwn()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                objTerminal.App.m_ArrayListToolBarItems.Clear();
                objTerminal.App.m_ArrayListToolBarItems.AddRange(new[] { 3, 2, 9, 4 });
                objTerminal.App.LoadIndexWatchToolBar();
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonNSEIndexValue") == "24350.75 (+70.75)", 20000);
                FormFields.Call(objTerminal.App, "m_MenuItemBANKNIFTY_Click", null, null);
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonBankNIFTYValue") == "52140.30 (-69.70)", 20000);
                Assert.Equal("24350.75 (+70.75)", Shown(objTerminal, "m_ButtonNSEIndexValue"));
                File.AppendAllText(objTerminal.TouchlinesFile, "NSEINDEX|FTCode=3556|IndexName=NIFTY 50|CurrentIndexValue=2420010|CloseIndexValue=2420010|PreviousClosingIndex=2428000\n");
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonNSEIndexValue") == "24200.10 (-79.90)", 20000);
                File.AppendAllText(objTerminal.TouchlinesFile, "NSEINDEX|FTCode=458|IndexName=NIFTY BANK|CurrentIndexValue=5230050|CloseIndexValue=5230050|PreviousClosingIndex=5221000\n");
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonBankNIFTYValue") == "52300.50 (+90.50)", 20000);
            }
        }

        // NIFTY BANK shown, then taken out of the bar's list and the bar loaded again: its value and its change arrow go
        // with it, as every item is hidden before the listed ones are shown.
        [Fact]
        public void NiftyBankTakenOutOfTheListIsHiddenAtTheNextLoad()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                objTerminal.App.m_ArrayListToolBarItems.Clear();
                objTerminal.App.m_ArrayListToolBarItems.AddRange(new[] { 3, 2, 9, 4, 458 });
                objTerminal.App.LoadIndexWatchToolBar();
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonBankNIFTYValue") == "52140.30 (-69.70)", 20000);
                Assert.True(FormFields.Get<ToolStripItem>(objTerminal.App, "m_ButtonBankNIFTYValue").Available);
                objTerminal.App.m_ArrayListToolBarItems.Remove(458);
                objTerminal.App.LoadIndexWatchToolBar();
                Assert.False(FormFields.Get<ToolStripItem>(objTerminal.App, "m_ButtonBankNIFTYValue").Available);
                Assert.False(FormFields.Get<ToolStripItem>(objTerminal.App, "m_LabelBANKNIFTYNetChangeImage").Available);
                Assert.True(FormFields.Get<ToolStripItem>(objTerminal.App, "m_ButtonNSEIndexValue").Available);
            }
        }

        // MCXCOMDEX (the default list's MCX item, the served MCX index master's 4944) shows the feed's MCX index, then the next.
        [Fact]
        public void DefaultToolBarShowsMcxComdex()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("MCXIndexMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                objTerminal.App.m_ArrayListToolBarItems.Clear();
                objTerminal.App.m_ArrayListToolBarItems.AddRange(new[] { 3, 2, 9, 4 });
                objTerminal.App.LoadIndexWatchToolBar();
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonMCXIndexValue") == "18525.40 (+125.40)", 20000);
                File.AppendAllText(objTerminal.TouchlinesFile, "MCXINDEX|FTCode=4944|MCXIndexName=MCXCOMDEX|MCXLastTradedPrice=1831020|MCXPreviousClosingIndex=1840000\n");
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonMCXIndexValue") == "18310.20 (-89.80)", 20000);
            }
        }

        // SX40 picked in the tool bar's menu (the served MCX-SX index master's 12674) shows the feed's MCX-SX index, then the next.
        [Fact]
        public void PickedSx40ShowsTheFeedsMcxSxIndex()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("MCXSXIndexMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Call(objTerminal.App, "m_MenuItemMCXSX40_Click", null, null);
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonMCXSXIndexValue") == "15630.20 (+30.20)", 20000);
                File.AppendAllText(objTerminal.TouchlinesFile, "MCXSXINDEX|FTCode=12674|IndexName=SX40|InfoFeedMCXSEEQOHLC.ClosePrice=1551050|PCP=1560000\n");
                FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonMCXSXIndexValue") == "15510.50 (-89.50)", 20000);
            }
        }

        // The pivot point calculator's index record of SX40 (its MCX-SX EQ key, "24|2|12674", the user given that right) asks
        // the feed for the index.
        [Fact]
        public void PivotPointMcxSxIndexRecordSubscribesTheIndex()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("MCXSXIndexMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<global::TickerPlant_Global.CUserPrivilegesInfo>(objTerminal.App, "m_objUserPrivilegesInfo").AddUserInstrumentPrivilege(24, 2, 0);
                Assert.Equal(0, objTerminal.App.ProcessPivotPointCalculatorInfo(null, "24|2|12674", 1, null));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed MCXSXINDEX|12674")); }, 20000);
            }
        }

        // View > Index Watch unticked: each index that the bar asked for is taken back from the feed, and none is asked for
        // a second time (full: the default bar and SX40 picked in its menu; demo: NIFTY 50 alone, its MCXCOMDEX shown but
        // not asked for, as demo lacks the MCX index request's privilege).
        [Theory]
        [InlineData("full", "full123", "BSEINDEX|658,MCXINDEX|4944,NSEINDEX|3556,MCXSXINDEX|12674")]
        [InlineData("demo", "demo123", "NSEINDEX|3556")]
        public void HiddenIndexBarUnsubscribesItsIndices(string f_strUserId, string f_strPassword, string f_strKeys)
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("MCXIndexMaster", "MCXSXIndexMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                string[] arrKeys = f_strKeys.Split(',');
                Func<string, int> objCount = s => { lock (objTerminal.ServerLog) return arrKeys.Count(k => objTerminal.ServerLog.Any(l => l.EndsWith(s + k))); };
                FeedTests.LogOnWithTheExampleFeed(objTerminal, f_strUserId, f_strPassword);
                if (f_strKeys.Contains("MCXSXINDEX"))
                    FormFields.Call(objTerminal.App, "m_MenuItemMCXSX40_Click", null, null);
                FeedTests.WaitFor(() => objCount(" subscribed ") == arrKeys.Length, 20000);
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemIndexWatch").PerformClick();
                FeedTests.WaitFor(() => objCount(" unsubscribed ") == arrKeys.Length, 20000);
                lock (objTerminal.ServerLog)
                    Assert.Equal(arrKeys.Length, objTerminal.ServerLog.Count(l => l.Contains("INDEX|") && l.Contains(" subscribed ")));
            }
        }

        // File > LogOff (Yes), then File > Login again as full: the bar asks the feed for its indices as at the first
        // log-on, so that a NIFTY 50 line appended in the second session moves it.
        [Fact]
        public void IndexBarIsLiveAgainAfterALogOffAndANewLogOn()
        {
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonNSEIndexValue") == "24350.75 (+70.75)", 20000);
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemLogOff");
                    Assert.Equal(0, objTerminal.LoginStatus);
                    objTerminal.TermsAccepted = false;
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    File.AppendAllText(objTerminal.TouchlinesFile, "NSEINDEX|FTCode=3556|IndexName=NIFTY 50|CurrentIndexValue=2420010|CloseIndexValue=2420010|PreviousClosingIndex=2428000\n");
                    FeedTests.WaitFor(() => Shown(objTerminal, "m_ButtonNSEIndexValue") == "24200.10 (-79.90)", 20000);
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("", "full");
            }
        }
    }
}
