using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;
using NorbeRa;
using Tests.OleDb;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests.NorbeRa
{
    public class QuickWatchTests
    {
        // The add-in's menu opens the quick watch on its own thread; on load it asks the terminal for the masters
        // ("<handle>~MastersPath@@@"), the terminal answers "MastersPath@@@<folder>#<log-on time>#<segment~instrument|...>"
        // and CDataRecieved fills the symbol lists from the scrip masters in that folder. A prefix typed into the search
        // box lists the scrips that start with it, and a prefix that none starts with lists none.
        [Fact]
        public void QuickWatchListsTheScripsTheTerminalsMastersHold()
        {
            MasterTable.Write("NSEEQScripMaster", "nFTCode N 10 0, sSymbol C 10 0, sSeries C 2 0",
                new object[] { 2885, "RELIANCE", "EQ" }, new object[] { 1594, "INFY", "EQ" }, new object[] { 8020, "RELAXO", "EQ" });
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];
            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);

            // the terminal, with the NSE equity (4~1) and export to Excel (19~21) privileges
            ManualResetEvent l_evtAnswered = new ManualResetEvent(false);
            Form l_frmTerminal = new Form();
            CopyData l_objTerminal = new CopyData();
            l_objTerminal.AssignHandle(l_frmTerminal.Handle);
            l_objTerminal.Channels.Add("MyDataStream");
            l_objTerminal.DataReceived += delegate (object sender, DataReceivedEventArgs e)
            {
                if (Convert.ToString(e.Data).EndsWith("~MastersPath@@@"))
                {
                    l_objTerminal.Channels["MyDataStream"].Send("MastersPath@@@" + MasterTable.FOLDER + "#1700000000#4~1|19~21");
                    l_evtAnswered.Set();
                }
            };

            ((CommandBarButton)l_objExcel.CommandBars["Worksheet Menu Bar"].Controls[1]).Execute();
            Assert.True(l_evtAnswered.WaitOne(30000));
            CFrmQuickWatch l_frmQuickWatch = Application.OpenForms.OfType<CFrmQuickWatch>().Single();
            // the window runs on the menu's thread: the box is typed into there, once its load is over (BeginInvoke, as
            // Mono's Invoke would run it on this thread)
            Func<string, string[]> Search = f_strPrefix => (string[])l_frmQuickWatch.EndInvoke(l_frmQuickWatch.BeginInvoke(new Func<string[]>(() =>
            {
                l_frmQuickWatch.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = f_strPrefix;
                return l_frmQuickWatch.m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Items.Cast<ListViewItem>()
                    .Select(l_objItem => l_objItem.Text + "=" + l_objItem.Name).ToArray();
            })));

            Assert.Equal(new[] { "RELAXO.NSE=4|1|8020|EQ|N@@1", "RELIANCE.NSE=4|1|2885|EQ|N@@1" }, Search("REL"));
            Assert.Empty(Search("TCS"));

            l_objConnect.OnBeginShutdown(ref l_arrCustom); // Excel closes: the add-in closes the window
            l_objTerminal.Channels.Remove("MyDataStream");
            l_objTerminal.ReleaseHandle();
            l_frmTerminal.Dispose();
        }
        // The user builds the quick watch's columns: ctrl-selected columns that are not next to each other move
        // down and up one row each and stay selected; "News Indicator" and "HeadLine" added one after the other
        // both join the selected columns.
        [Fact]
        public void QuickWatchMovesAndAddsTheColumnsTheUserPicks()
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];
            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);
            ManualResetEvent l_evtAnswered = new ManualResetEvent(false);
            Form l_frmTerminal = new Form();
            CopyData l_objTerminal = new CopyData();
            l_objTerminal.AssignHandle(l_frmTerminal.Handle);
            l_objTerminal.Channels.Add("MyDataStream");
            l_objTerminal.DataReceived += delegate (object sender, DataReceivedEventArgs e)
            {
                if (Convert.ToString(e.Data).EndsWith("~MastersPath@@@"))
                {
                    l_objTerminal.Channels["MyDataStream"].Send("MastersPath@@@" + MasterTable.FOLDER + "#1700000000#19~21");
                    l_evtAnswered.Set();
                }
            };
            ((CommandBarButton)l_objExcel.CommandBars["Worksheet Menu Bar"].Controls[1]).Execute();
            Assert.True(l_evtAnswered.WaitOne(30000));
            CFrmQuickWatch l_frmQuickWatch = Application.OpenForms.OfType<CFrmQuickWatch>().Single();
            ListView l_lvSelected = (ListView)l_frmQuickWatch.Controls.Find("m_ListViewSelectedCols", true).Single();
            ListView l_lvAvailable = (ListView)l_frmQuickWatch.Controls.Find("m_ListViewAvailableCols", true).Single();
            // on the window's thread: selects the given rows and clicks a button; returns the first five selected
            // columns and the highlighted ones
            Func<ListView, int[], string, string> Click = (f_lvList, f_nRows, f_strButton) => (string)l_frmQuickWatch.EndInvoke(l_frmQuickWatch.BeginInvoke(new Func<string>(() =>
            {
                f_lvList.SelectedItems.Clear();
                foreach (int l_nRow in Enumerable.Reverse(f_nRows))
                    f_lvList.Items[l_nRow].Selected = true;
                // the user's ctrl-clicks on the list, which enable the move buttons
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f_lvList, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                ((Button)l_frmQuickWatch.Controls.Find(f_strButton, true).Single()).PerformClick();
                return string.Join(",", l_lvSelected.Items.Cast<ListViewItem>().Take(5).Select(l_objItem => l_objItem.Text)) + " / "
                    + string.Join(",", l_lvSelected.SelectedItems.Cast<ListViewItem>().Select(l_objItem => l_objItem.Text));
            })));

            Assert.Equal("Exch.,Time,Descr.,Bid,Bid Qty / Descr.,Bid Qty", Click(l_lvSelected, new[] { 1, 3 }, "m_BtnMoveDown"));
            Assert.Equal("Exch.,Descr.,Time,Bid Qty,Bid / Descr.,Bid Qty", Click(l_lvSelected, new[] { 2, 4 }, "m_BtnMoveUp"));
            Func<string, int> Available = f_strText => l_lvAvailable.Items.Cast<ListViewItem>().First(l_objItem => l_objItem.Text == f_strText).Index;
            Click(l_lvAvailable, new[] { Available("News Indicator") }, "button2");
            Click(l_lvAvailable, new[] { Available("HeadLine") }, "button2");
            Assert.Equal(new[] { "News Indicator", "HeadLine" }, l_lvSelected.Items.Cast<ListViewItem>().Select(l_objItem => l_objItem.Text).Where(l_strText => l_strText == "News Indicator" || l_strText == "HeadLine"));

            l_objConnect.OnBeginShutdown(ref l_arrCustom);
            l_objTerminal.Channels.Remove("MyDataStream");
            l_objTerminal.ReleaseHandle();
            l_frmTerminal.Dispose();
        }
    }
}
