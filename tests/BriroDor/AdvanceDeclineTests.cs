using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // EQ > Advance Declines > Online, answered by the feed stand-in, logged on as FeedTests logs on with the example feed.
    // A class of its own (a process of its own in test.sh).
    public class AdvanceDeclineTests
    {
        // The exchange picked: the window shows the counts (the example feed's line), then those of a line appended; the
        // window closed, the feed log shows its delete.
        [Theory]
        [InlineData("NSE", "Blank,EQ,BE,TOTAL", "Advances 820 40 1100,Declines 610 22 900,Unchanged 15  20",
            "NSEADVDEC|EventId=1|Message=NSE%7CALL:A=1180%09D=870%09U=22%7CEQ:A=900%09D=580%09U=12%7CBE:A=44%09D=20%09U=0%7C",
            "Advances 900 44 1180,Declines 580 20 870,Unchanged 12  22")]
        [InlineData("BSE", "Blank,A,B,TOTAL", "Advances 820 240 1100,Declines 610 270 900,Unchanged 15 4 20",
            "BSEADVDEC|EventId=1|Message=BSE%7CA A850D580U15%7CB A250D260U4%7CT A40D20U1%7CTotal A 1140 D 860 U 20%7C",
            "Advances 850 250 1140,Declines 580 260 860,Unchanged 15 4 20")]
        public void OnlineAdvanceDeclinesShowTheFeedsCounts(string f_strExchange, string f_strColumns, string f_strShown, string f_strLine, string f_strThen)
        {
            // the day's report (the window's opening data set) from run.sh's data web service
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
                    FormFields.Call(objTerminal.App, "m_MenuItemAdvanceDeclinesOnline_Click", null, null);
                    CFrmAdvanceDeclines objWindow = objTerminal.App.MdiChildren.OfType<CFrmAdvanceDeclines>().Single();
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    FeedTests.WaitFor(() => objGrid.DataSource != null, 20000);   // the opening exchange's reply, before the pick's
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                    Func<string> objShown = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(" ", f_strColumns.Split(',').Select(c => objGrid.Columns.Contains(c) ? Convert.ToString(r.Cells[c].Value) : "-"))));
                    // The report shows the feed line's counts too: the line is known shown once the title's time is the feed's;
                    // only then is the next appended (the feed's answer to the subscription could else reach the window after it).
                    FeedTests.WaitFor(() => objShown() == f_strShown && !Convert.ToString(objWindow.Tag).Contains("LUT : 11-December-2026 15:30"), 20000);
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, f_strLine + "\n");
                    FeedTests.WaitFor(() => objShown() == f_strThen, 20000);
                    objWindow.Close();
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" unsubscribed BULKDEAL|" + (f_strExchange == "NSE" ? 4 : 3) + "|1|80035|1")); }, 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }
    }
}
