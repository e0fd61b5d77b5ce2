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
    }
}
