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
    // Report windows that showed nothing as a user used them (issue 68), opened from their menu items in the main window
    // started as Main starts it (WrittenWindowsTests.MainProgram), with the data sets run.sh serves (046_BriroDor/ReportData).
    public class ReportWindowFaultTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportWindowFaultTests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../046_BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        private Form Open(string f_strMenuItem)
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
                objMenu.Visible = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).Single();
        }

        private static void PumpUntil(Func<bool> f_objCondition)
        {
            DateTime dtUntil = DateTime.Now.AddSeconds(20);
            while (!f_objCondition() && DateTime.Now < dtUntil)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // COMDTY > Commodity Overview takes its symbol from the quick watch bar: MCX GOLD typed there (no expiry picked)
        // and Enter show GOLD's days of the served overview, latest first.
        [Fact]
        public void CommodityOverviewShowsTheQuickWatchBarsSymbol()
        {
            using (new MessageBoxCatcher())
            using (new ShippedMastersTests.Masters())
            using (Form objWindow = Open("commodityOverviewToolStripMenuItem"))
            {
                m_objMain.Get<ToolStripComboBox>("m_ComboBoxExchange").Text = "MCX";
                ToolStripComboBox objSymbol = m_objMain.Get<ToolStripComboBox>("m_ComboBoxSymbol");
                objSymbol.Text = "GOLD";
                FormFields.Call(m_objMain.App, "m_ComboBoxSymbol_KeyDown", objSymbol, new KeyEventArgs(Keys.Enter));
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                PumpUntil(() => objGrid.Rows.Count == 5);
                Assert.Equal("11-Dec-2026 Friday 05-Feb-2027 76340.00", string.Join(" ",
                    new[] { "Date", "Day", "FIRST_CONTRACT_DATE", "FIRST_CONTRACT_CLOSE" }.Select(c => objGrid.Rows[0].Cells[c].FormattedValue)));
            }
        }
    }
}
