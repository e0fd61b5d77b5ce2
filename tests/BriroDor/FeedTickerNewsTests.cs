using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The ticker news (segment 11) in the news windows, answered by the feed stand-in. A class of its own (a process of its own in test.sh).
    public class FeedTickerNewsTests
    {
        // News > All (full): once its list is in its top stories panel, a ticker news story appended to the feed's data shows there.
        [Fact]
        public void AllNewsShowsTheFeedsTickerNewsStory()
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
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NEWS|11|1")); }, 20000);
                    FeedTests.WaitFor(() => objGrid.Rows.Count > 0, 20000);
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "NORVINORNEWS|SerialNo=702|ActiveFlag=Y|UpdateFlag=N|NewsTime=1481794800|Caption=Ticker: rupee ends firmer\n");
                    FeedTests.WaitFor(() => objGrid.Rows.Cast<DataGridViewRow>().Any(r => "Ticker: rupee ends firmer".Equals(r.Cells["sHeadline"].Value)), 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }
    }
}
