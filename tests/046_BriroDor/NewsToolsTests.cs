using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // News > Ticker Research as a user uses it (issue 69, item 3), opened from its menu item in the main window logged on
    // with FULL's privileges (ReportWindowFaultTests.LogOn), with the data sets run.sh serves (046_BriroDor/ReportData).
    public class NewsToolsTests
    {
        // News > Ticker Research > Research opens the ticker news window in the terminal's layout, which asks for the
        // ticker news list (news source 2) and lists its stories.
        [Fact]
        public void ResearchListsTheTickerNewsStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemTickerWireNews");
                DataGridView[] arrGrids = { FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews"), FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews") };
                ReportWindowFaultTests.PumpUntil(() => arrGrids.Sum(g => g.Rows.Count) == 2);
                Assert.StartsWith("News Source : TickerNews.", objWindow.Text);
                Assert.Equal(new object[] { "Reliance Industries Q3 refining margins seen higher: brokers", "Gold futures firm on MCX as rupee weakens" },
                             arrGrids.SelectMany(g => g.Rows.Cast<DataGridViewRow>()).Select(r => r.Cells["sHeadline"].Value).ToArray());
            }
        }
    }
}
