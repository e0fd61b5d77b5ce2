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
    // Faults in windows' own code seen by use, each window opened from its menu item in the main window
    // started as Main starts it with the log-on's privileges (WrittenWindowsTests.MainProgram).
    public class WindowFaultTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public WindowFaultTests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            // the data sets that run.sh serves
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        // Clicks the item with the menus above it enabled, and returns the window of type T it opened among the MDI children.
        private T Open<T>(string f_strMenuItem) where T : Form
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
            return m_objMain.App.MdiChildren.Except(lstBefore).OfType<T>().Single();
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

        // COMDTY > Research Report opens the commodity reports (the window's group 2), not the equity ones.
        [Fact]
        public void CommodityResearchReportOpensTheCommodityReports()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmResearchReport>("m_MenuItemCommodityResearchReportToolStrip"))
            {
                Assert.StartsWith("Commodity - Reports", objWindow.Text);
            }
        }

        // EQ > Delivery Positions: the data set's time stamp table (served as the window reads it) puts the LUT in the title
        // and the Symbol box on its "select" entry, which the window's own fill then reads.
        [Fact]
        public void DeliveryPositionsSelectsItsSymbolBoxAndShowsTheLUT()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmEQDeliveryReport>("m_ToolStripMenuItemDeliveryReport"))
            {
                ComboBox objSymbol = FormFields.Get<ComboBox>(objWindow, "m_TPComboboxSymbol");
                PumpUntil(() => objSymbol.Items.Count > 1);
                Assert.Equal(0, objSymbol.SelectedIndex);
                Assert.Contains("LUT : 11-December-2026", objWindow.Text);
            }
        }

        // The log-on's time is held as the server's: COMDTY > LME Report > Evaluation > Daily Official Prices opens at its date.
        [Fact]
        public void LMEEvaluationOpensAtTheServersDate()
        {
            TickerPlant_Global.tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<TickerPlant_Global.tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
            stResponse.InfoFeedMsgHeader.MsgTimeStamp = (int)(new DateTime(2026, 12, 11, 10, 0, 0) - new DateTime(1980, 1, 1)).TotalSeconds;
            m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
            FormFields.Call(m_objMain.App, "SetPrivilegesSettings");
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmLMEReportMorningEvaluation>("m_MenuItemLMEReportMorningEvaluation"))
            {
                Assert.Equal(new DateTime(2026, 12, 11), FormFields.Get<DateTimePicker>(objWindow, "m_DTPSelectDate").Value.Date);
            }
        }

        // EconData > India, Report switched to IIP: the window reads the IIP data set (its own request's) and lists the
        // financial years of its date range.
        [Fact]
        public void IndiaIIPListsTheYearsOfItsDataSet()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<global::MeldaNor.CFrmWPIReport>("m_MenuItemWPIReportToolStrip"))
            {
                Application.DoEvents();
                FormFields.Get<ComboBox>(objWindow, "m_TPReportTypeCombo").SelectedItem = "India's Index of Industrial Production(IIP)";
                ComboBox objYear = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxYearForIIP");
                PumpUntil(() => objYear.Items.Count > 0);
                Assert.Equal("2026-27", objYear.Text);
            }
        }

        // EQ > Dhaka Stock Exchange > Latest Price Report: its LUT is the data set's time, counted from 1980 as it reads it.
        [Fact]
        public void DhakaLatestPriceReportShowsTheDataSetsTime()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.FrmDhakaStockExchange>("dACAStockExchangeToolStripMenuItem"))
            {
                DateTime dtUntil = DateTime.Now.AddSeconds(60);
                while (!objWindow.Text.Contains("LUT") && DateTime.Now < dtUntil)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Contains("LUT : 11-December-2026 15:30", objWindow.Text);
            }
        }
    }
}
