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
    // The News menu's windows as a user uses them, opened from their menu items in the main window
    // logged on with FULL's privileges (PlugInMailTests.Terminal, as ReportWindowFaultTests logs on), with the data sets run.sh serves (BriroDor/ReportData).
    public class NewsMenuTests
    {
        // News > BSE opens on the BSE source (its source list offers it) and lists the served BSE stories.
        [Fact]
        public void BSENewsListsTheBSEStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemBSENews");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 2);
                Assert.StartsWith("News Source : BSE.", objWindow.Text);
                Assert.Equal("Reliance Industries Ltd: outcome of board meeting", objGrid.Rows[0].Cells["sHeadline"].Value);
            }
        }

        // News > CMOTS, enabled by the feed's CMOTS news segment (62, news 1), opens on the CMOTS source and lists its stories.
        [Fact]
        public void CMOTSNewsListsTheCMOTSStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemCMOTSNews");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 2);
                Assert.StartsWith("News Source : CMOTS.", objWindow.Text);
                Assert.Equal("Tata Motors Q3 volumes up 9 per cent on year", objGrid.Rows[0].Cells["sHeadline"].Value);
            }
        }

        // News > CMOTS: a listed story and the feed's live story 601 (keyed by its row id), double-clicked, open their story
        // windows with the served story's date in the title and its text.
        [Fact]
        public void CMOTSListedAndLiveStoriesOpenWithTheirStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemCMOTSNews");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 2);
                File.AppendAllText(Path.Combine(objTerminal.Folder, "touchlines.txt"), "CMOTSNEWS|RowId=601|Heading=Sensex opens 250 points higher|ActiveFlag=Y|UpdateFlag=N\n");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 3);
                foreach (string strStory in new[] { "Sensex opens 250 points higher >> 15-Dec-2026 09:15", "Tata Motors Q3 volumes up 9 per cent on year >> 11-Dec-2026 15:10" })
                {
                    List<Form> lstBefore = objTerminal.App.MdiChildren.ToList();
                    int nRow = objGrid.Rows.Cast<DataGridViewRow>().Single(r => strStory.StartsWith(r.Cells["sHeadline"].Value + " >> ")).Index;
                    FormFields.Call(objGrid, "OnCellDoubleClick", new DataGridViewCellEventArgs(objGrid.Columns["sHeadline"].Index, nRow));
                    Application.DoEvents();
                    Form objStory = objTerminal.App.MdiChildren.Except(lstBefore).Single();
                    Assert.StartsWith("CMOTS >> " + strStory, objStory.Text);
                    Assert.Contains(strStory.StartsWith("Sensex") ? "opened 250 points higher at 82,410" : "rose 9 per cent on year", FormFields.Get<string>(objStory, "m_strFileText"));
                    objStory.Close();
                }
            }
        }

        // News > PTI: a double click on a story (one of the top stories, pinned in the static panel) opens its story
        // window with its served text; another story's News Story (the context menu) shows that one.
        [Fact]
        public void PTIStoryOpensOnDoubleClickAndNewsStory()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemPTINews");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 3);
                List<Form> lstBefore = objTerminal.App.MdiChildren.ToList();
                FormFields.Call(objGrid, "OnCellDoubleClick", new DataGridViewCellEventArgs(objGrid.Columns["sHeadline"].Index, 0));
                Application.DoEvents();
                Form objStory = objTerminal.App.MdiChildren.Except(lstBefore).Single();
                Assert.Equal("PTI >> RBI keeps repo rate unchanged at 6.25 per cent", objStory.Text);
                Assert.Contains("kept its policy repo rate unchanged at 6.25 per cent", FormFields.Get<string>(objStory, "m_strFileText"));
                objGrid.Rows[1].Selected = true;
                FormFields.Call(objWindow, "m_MenuItemDetailNews_Click", null, EventArgs.Empty);
                Assert.Equal("PTI >> Sensex ends 210 points higher led by banks", objStory.Text);
                Assert.Contains("closed 210 points higher on Friday", FormFields.Get<string>(objStory, "m_strFileText"));
            }
        }

        // News > DowJones > DowJonesNews at a user's first log-on (no NewsFilter.dat in the user's folder yet): the list,
        // which reads the user's news filters first, lists the served DowJones stories.
        [Fact]
        public void DowJonesNewsListsTheDowJonesStoriesAtTheFirstLogOn()
        {
            WorkSpaceTests.DeleteUserEntries("NewsFilter.dat");
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemDowJonesNewsReport"); objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Visible = true;
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemDowJonesNewsReport");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews");
                ReportWindowFaultTests.PumpUntil(() => objGrid.Rows.Count == 2);
                Assert.Equal(2, objGrid.Rows.Count);
                Assert.Equal("Asian shares edge higher as investors await US inflation data", objGrid.Rows[0].Cells["sHeadline"].Value);
            }
        }
    }
}
