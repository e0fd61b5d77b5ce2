using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using Xunit;

namespace Tests.BriroDor
{
    // Report windows that showed nothing as a user used them, opened from their menu items in the main window
    // logged on as a user with FULL's privileges (PlugInMailTests.Terminal: the feed's and the web services' stand-ins),
    // with the data sets run.sh serves (BriroDor/ReportData) and the shipped masters.
    public class ReportWindowFaultTests
    {
        internal static PlugInMailTests.Terminal LogOn()
        {
            string strFull = File.ReadAllLines(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/users.txt"))).Single(l => l.StartsWith("user|FULL|"));
            PlugInMailTests.Terminal objTerminal = new PlugInMailTests.Terminal(null, strFull.Substring(strFull.LastIndexOf('|') + 1));
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(objTerminal.Folder, Path.GetFileName(strFile)), true);
            }
            objTerminal.LogOn("demo", "demo123");
            return objTerminal;
        }

        internal static Form Open(PlugInMailTests.Terminal f_objTerminal, string f_strMenuItem)
        {
            List<Form> lstBefore = f_objTerminal.App.MdiChildren.ToList();
            FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, f_strMenuItem).PerformClick();
            Application.DoEvents();
            return f_objTerminal.App.MdiChildren.Except(lstBefore).Single();
        }

        internal static void PumpUntil(Func<bool> f_objCondition)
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
            // the shipped MCX futures master, where the build puts it
            string[] arrMaster = { "MarketViewTerminalMasters\\MCXFAOScripMaster.dbf", Application.StartupPath + "\\MarketViewTerminalMasters\\MCXFAOScripMaster.dbf" };
            Directory.CreateDirectory("MarketViewTerminalMasters");
            Array.ForEach(arrMaster, f => File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters/MCXFAOScripMaster.dbf")), f, true));
            try
            {
                using (new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = LogOn())
                using (Form objWindow = Open(objTerminal, "commodityOverviewToolStripMenuItem"))
                {
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").Text = "MCX";
                    ToolStripComboBox objSymbol = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                    objSymbol.Text = "GOLD";
                    FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbol, new KeyEventArgs(Keys.Enter));
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    PumpUntil(() => objGrid.Rows.Count == 5);
                    Assert.Equal("11-Dec-2026 Friday 05-Feb-2027 76340.00", string.Join(" ",
                        new[] { "Date", "Day", "FIRST_CONTRACT_DATE", "FIRST_CONTRACT_CLOSE" }.Select(c => objGrid.Rows[0].Cells[c].FormattedValue)));
                }
            }
            finally
            {
                Array.ForEach(arrMaster, File.Delete);
            }
        }

        // Tools > PortFolio > Market Watch, INSURANCE, company LIC, policy Jeevan Plus Growth, Search: the shipped insurance
        // master's policy is listed, keyed as the portfolio it goes into keeps it and Insurance > Portfolio reads it.
        [Fact]
        public void MarketWatchPortfolioFindsAnInsurancePolicy()
        {
            // the shipped insurers and their scrips, where the build puts them
            string[] arrMasters = new[] { "InsurerMaster.dbf", "InsuranceScripMaster.dbf" }
                .SelectMany(f => new[] { "MarketViewTerminalMasters\\" + f, Application.StartupPath + "\\MarketViewTerminalMasters\\" + f }).ToArray();
            Directory.CreateDirectory("MarketViewTerminalMasters");
            Array.ForEach(arrMasters, f => File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters/" + f.Substring(f.LastIndexOf('\\') + 1))), f, true));
            string[] arrFound = null;
            try
            {
                using (new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = LogOn())
                {
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemProfile", objDialog =>
                    {
                        FormFields.Get<ComboBox>(objDialog, "m_ComboExchange").SelectedItem = "INSURANCE";
                        FormFields.Get<ComboBox>(objDialog, "m_ComboInsuranceCompany").SelectedItem = "LIC";
                        FormFields.Get<ComboBox>(objDialog, "m_ComboPolicyName").SelectedItem = "Jeevan Plus Growth";
                        FormFields.Get<Button>(objDialog, "m_BtnPortFolioSearch").PerformClick();
                        arrFound = FormFields.Get<ListView>(objDialog, "m_ListViewPortfolio").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.Name).ToArray();
                        objDialog.Close();
                    });
                }
            }
            finally
            {
                Array.ForEach(arrMasters, File.Delete);
            }
            Assert.Equal(new[] { "Jeevan Plus Growth 43|1|1|6598|LIC01" }, arrFound);
        }

        // The same of Mutual Fund, HDFC Mutual Fund, ALL: the served scheme master's scheme, keyed as MF > Portfolio reads it.
        [Fact]
        public void MarketWatchPortfolioFindsAMutualFundScheme()
        {
            string[] arrFound = null;
            using (new MessageBoxCatcher())
            using (new FeedExchangesTests.ServedMasters("MFScripMaster"))
            using (PlugInMailTests.Terminal objTerminal = LogOn())
            {
                WorkSpaceTests.Click(objTerminal.App, "m_MenuItemProfile", objDialog =>
                {
                    FormFields.Get<ComboBox>(objDialog, "m_ComboExchange").SelectedItem = "Mutual Fund";
                    FormFields.Get<ComboBox>(objDialog, "m_ComboInsuranceCompany").SelectedItem = "HDFC Mutual Fund";
                    FormFields.Get<Button>(objDialog, "m_BtnPortFolioSearch").PerformClick();
                    arrFound = FormFields.Get<ListView>(objDialog, "m_ListViewPortfolio").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.Name).ToArray();
                    objDialog.Close();
                });
            }
            Assert.Equal(new[] { "HDFC Top 100 Fund - Growth 28|1|1|8001|HDF001" }, arrFound);
        }

        // News > News Filter Manager > View of the user's saved filter OILNEWS (search text Reliance): the news window
        // opens with the filter applied, its title naming it, and lists only the served story the search finds.
        [Fact]
        public void NewsFilterManagersViewShowsTheFiltersStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = LogOn())
            {
                File.WriteAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + FormFields.Get<string>(objTerminal.App, "m_strUserId") + @"\NewsFilter.dat",
                    "<USER><AllNews><OILNEWS Category=\"\" SelectPeriod=\"Current\" PopUp=\"False\" Search=\"Reliance\"><FontSettings FontName=\"Tahoma\" FontSize=\"9\" Bold=\"False\" " +
                    "HeadlineEvenRow=\"-16737844\" HeadlineOddRow=\"-16737844\" BackgroundEvenRow=\"-16777216\" BackgroundOddRow=\"-16777216\" FlashNewsForeColor=\"-16711936\" " +
                    "FlashNewsBackColor=\"-16777216\" SpecialNewsForeColor=\"-65536\" SpecialNewsBackColor=\"-16777216\" /></OILNEWS></AllNews></USER>");
                List<Form> lstBefore = objTerminal.App.MdiChildren.ToList();
                FormFields.Call(objTerminal.App, "m_objFrmFilterManager_m_eventFilterProcess", "ALL", "OILNEWS", (short)1, (short)1);
                Form objWindow = objTerminal.App.MdiChildren.Except(lstBefore).Single();
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews");
                PumpUntil(() => objGrid.Rows.Count == 1);
                Assert.EndsWith("OILNEWS", objWindow.Text);
                Assert.Equal(new[] { "Reliance Industries: board meeting on 19-Jan-2027" }, objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sHeadline"].Value.ToString()));
            }
        }

        // EQ > Bar Reversal, BSE, the index portfolio #SENSEX.B that its list offers (no file), Apply: the
        // served rows of the index's member stocks (the shipped index master's SENSEX, the served link master's RELIANCE,
        // 3|1|2885).
        [Fact]
        public void BarReversalShowsTheRowsOfAnIndexPortfolio()
        {
            string[] arrIndices = { "MarketViewTerminalMasters\\GarnoTecMaster.dbf", Application.StartupPath + "\\MarketViewTerminalMasters\\GarnoTecMaster.dbf" };
            Directory.CreateDirectory("MarketViewTerminalMasters");
            Array.ForEach(arrIndices, f => File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters/GarnoTecMaster.dbf")), f, true));
            try
            {
                using (new MessageBoxCatcher())
                using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("BSEEQScripMaster", "GarnoTecFTCodeLinkMaster"))
                using (PlugInMailTests.Terminal objTerminal = LogOn())
                {
                    Form objWindow = Open(objTerminal, "m_ToolStripMenuItemBarReversal");
                    ComboBox objPortfolio = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxPortfolio");
                    objPortfolio.SelectedIndex = objPortfolio.Items.Add("#SENSEX.B");
                    FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    PumpUntil(() => objGrid.Rows.Count > 0);
                    Assert.Equal("RELIANCE", string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSymbol"].Value)));
                }
            }
            finally
            {
                Array.ForEach(arrIndices, File.Delete);
            }
        }

        // EQ > Bar Reversal, MCX-SX, the index portfolio #SX40.SX that its list then offers, Apply: the
        // served rows of SX40's members (the served MCX-SX index, link and equity scrip masters: RELIANCE, TCS, INFY).
        [Fact]
        public void BarReversalShowsTheRowsOfAnMCXSXIndexPortfolio()
        {
            using (new MessageBoxCatcher())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("MCXSXIndexMaster", "MCXSXIndexFTCodeLinkMaster", "MCXSXEQScripMaster"))
            using (PlugInMailTests.Terminal objTerminal = LogOn())
            {
                Form objWindow = Open(objTerminal, "m_ToolStripMenuItemBarReversal");
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "MCX-SX";
                ComboBox objPortfolio = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxPortfolio");
                // the list opened, as a click on it does
                FormFields.Call(objPortfolio, "OnDropDown", EventArgs.Empty);
                objPortfolio.SelectedItem = "#SX40.SX";
                Assert.Equal("#SX40.SX", objPortfolio.Text);
                FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                PumpUntil(() => objGrid.Rows.Count > 0);
                Assert.Equal("RELIANCE,TCS,INFY", string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSymbol"].Value)));
            }
        }

        // EQ > Quantitative Analysis > Technicals and EQ > Pivot Point, the exchange picked and the index portfolio ('#')
        // that its list offers, and EQ > Delivery Positions, MCX-SX and the index its list then holds, Apply:
        // the served rows of the index's member stocks (NIFTY 50's and SENSEX's RELIANCE, SX40's RELIANCE,
        // TCS and INFY), not the others the data set holds.
        [Theory]
        [InlineData("m_MenuItemTechnicalToolStrip", "NSE", "#NIFTY 50.N", "sSymbol", "RELIANCE")]
        [InlineData("m_MenuItemTechnicalToolStrip", "BSE", "#SENSEX.B", "sSymbol", "RELIANCE")]
        [InlineData("m_MenuItemTechnicalToolStrip", "MCX-SX", "#SX40.SX", "sSymbol", "RELIANCE,TCS,INFY")]
        [InlineData("m_MenuItemEquityPivotPoint", "MCX-SX", "#SX40.SX", "sDescription", "INFY,TCS,RELIANCE")]
        [InlineData("m_ToolStripMenuItemDeliveryReport", "MCX-SX", "SX40", "sCompany", "Infosys,Tata Consultancy,Reliance Industries")]
        public void ReportShowsTheRowsOfAnIndexPortfolio(string f_strMenuItem, string f_strExchange, string f_strPortfolio, string f_strColumn, string f_strRows)
        {
            // the shipped index masters and NSE equity scrip master, where the build puts them
            string[] arrMasters = new[] { "GarnoTecMaster.dbf", "NSEIndexMaster.dbf", "NSEEQScripMaster.dbf" }
                .SelectMany(f => new[] { "MarketViewTerminalMasters\\" + f, Application.StartupPath + "\\MarketViewTerminalMasters\\" + f }).ToArray();
            Directory.CreateDirectory("MarketViewTerminalMasters");
            Array.ForEach(arrMasters, f => File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters/" + f.Substring(f.LastIndexOf('\\') + 1))), f, true));
            try
            {
                using (new MessageBoxCatcher())
                using (new FeedExchangesTests.ServedMasters("BSEEQScripMaster", "GarnoTecFTCodeLinkMaster", "NSEIndexFTCodeLinkMaster", "MCXSXIndexMaster", "MCXSXIndexFTCodeLinkMaster", "MCXSXEQScripMaster"))
                using (PlugInMailTests.Terminal objTerminal = LogOn())
                {
                    Form objWindow = Open(objTerminal, f_strMenuItem);
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                    ComboBox objPortfolio = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxPortfolio");
                    if (objPortfolio.DataSource == null)
                        objPortfolio.SelectedIndex = objPortfolio.Items.Add(f_strPortfolio);
                    Assert.Equal(f_strPortfolio, objPortfolio.Text);
                    FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    Func<string> objRows = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value));
                    PumpUntil(() => objRows() == f_strRows);
                    Assert.Equal(f_strRows, objRows());
                }
            }
            finally
            {
                Array.ForEach(arrMasters, File.Delete);
            }
        }
    }
}
