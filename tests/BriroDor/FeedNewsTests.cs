using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The news windows' live stories, answered by the feed stand-in, logged on as FeedTests logs on with the example feed.
    // A class of its own (a process of its own in test.sh).
    public class FeedNewsTests
    {
        // News > All (full): once its list (ReportData/News_5_0.xml) is in its top stories panel, a Moneylife (TPContents)
        // and a CMOTS story appended to the feed's data show there as new stories (the window drops stories that come
        // before its list, as the feed's first stories do).
        [Fact]
        public void AllNewsShowsTheFeedsMoneylifeAndCMOTSStories()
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
                    for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemAllNews"); objMenu != null; objMenu = objMenu.OwnerItem)
                        objMenu.Visible = true;   // as the menus show (the main window is not painted)
                    FormFields.Call(objTerminal.App, "m_MenuItemAllNews_Click", null, null);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objTerminal.App.MdiChildren.OfType<global::NorviNor.CFrmFilteredNewsBuzz>().Single(), "m_DataGridViewStaticNews");
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NEWS|62|1")); }, 20000);
                    FeedTests.WaitFor(() => objGrid.Rows.Count > 0, 20000);
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "TPCONTENTSNEWS|StoryId=502|ActiveFlag=Y|UpdateFlag=N|NewsType=1|PublishTime=1481794800|NewsCaption=Moneylife: markets close higher\n" +
                        "CMOTSNEWS|RowId=602|Heading=CMOTS: Nifty ends 120 points up|ActiveFlag=Y|UpdateFlag=N\n");
                    FeedTests.WaitFor(() => new[] { "Moneylife: markets close higher", "CMOTS: Nifty ends 120 points up" }.All(h => objGrid.Rows.Cast<DataGridViewRow>().Any(r => h.Equals(r.Cells["sHeadline"].Value))), 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Corp. Info > BSE Announcements > Online: an announcement appended to the feed's data goes on top of the day's list
        // (ReportData/Data_190_3.xml), a row's detail (Data_190_3_10001=2_1196=<serial>.xml) is headed by its symbol and
        // caption, its attachments' list shut until asked for, and the window closed lets go of the subscription.
        [Fact]
        public void BSEAnnouncementsOnlineTakesTheFeedsAnnouncementAndShowsARowsDetail()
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
                    for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_ToolStripMenuItemBSEAnnouncementOnline"); objMenu != null; objMenu = objMenu.OwnerItem)
                        objMenu.Visible = true;
                    FormFields.Call(objTerminal.App, "m_ToolStripMenuItemBSEAnnouncementOnline_Click", null, null);
                    Form objWindow = objTerminal.App.MdiChildren.OfType<global::SelveLor.CFrmBSEAnnouncementOnline>().Single();
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    Func<int, string> objCaption = n => Convert.ToString(((System.Data.DataRowView)objGrid.Rows[n].DataBoundItem)["sCaption"]);
                    Func<string, bool> objLogged = f_strLine => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(f_strLine)); };
                    FeedTests.WaitFor(() => objLogged(" subscribed BSEANNOUNCEMENT|3|4") && objGrid.Rows.Count == 3, 20000);
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "BSEANNOUNCEMENT|SerialNo=90420|FTCode=2885|ScripCode=500325|ScripId=RELIANCE|AnnouncementTime=1481473800|Caption=Record Date for Dividend\n");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 4 && objCaption(0) == "Record Date for Dividend", 20000);

                    string strHeader = null;
                    EventHandler objIdle = null;
                    objIdle = delegate
                    {
                        Form objDetail = Application.OpenForms.OfType<global::SelveLor.CFrmBSEAnnouncementsOnlineDetails>().FirstOrDefault();
                        if (objDetail == null || !objDetail.Visible)
                            return;
                        Application.Idle -= objIdle;
                        strHeader = FormFields.Get<Control>(objDetail, "m_RichTextBoxHeader").Text
                            + (FormFields.Get<ContextMenuStrip>(objDetail, "m_ContextMenuAttachments").Visible ? " (attachments list open)" : "");
                        objDetail.Close();
                    };
                    Application.Idle += objIdle;
                    FormFields.Call(objWindow, "m_dgvGridView_CellDoubleClick", objGrid, new DataGridViewCellEventArgs(0, 1));
                    Application.Idle -= objIdle;
                    Assert.Equal("RELIANCE : Board Meeting Intimation", strHeader);

                    objWindow.Close();
                    FeedTests.WaitFor(() => objLogged(" unsubscribed BSEANNOUNCEMENT|3|4"), 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // News > All closed lets go of every source it subscribed (the ticker news of segment 11, Moneylife's 44 and CMOTS's
        // 62), not of the last one alone.
        [Fact]
        public void AllNewsClosedUnsubscribesEachSource()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemAllNews"); objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Visible = true;
                FormFields.Call(objTerminal.App, "m_MenuItemAllNews_Click", null, null);
                Func<string, bool> objLogged = f_strLine => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(f_strLine)); };
                FeedTests.WaitFor(() => objLogged(" subscribed NEWS|62|1"), 20000);
                objTerminal.App.MdiChildren.OfType<global::NorviNor.CFrmFilteredNewsBuzz>().Single().Close();
                FeedTests.WaitFor(() => new[] { " unsubscribed NEWS|11|1", " unsubscribed NEWS|44|1", " unsubscribed NEWS|62|1" }.All(objLogged), 20000);
            }
        }
    }
}
