using System;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // Markets > Arbitrage Watch > EQ as a user uses it (issue 65, item 5): the watch pairs a scrip's NSE and BSE legs by one
    // FT code (046 ProcessArbitrageWatchKey looks the BSE leg up by the NSE scrip's FT code, and each leg's company name by it).
    public class ArbitrageWatchTests
    {
        // Configured NSE/BSE with four fields, RELIANCE from the quick watch bar: both legs are subscribed, the row shows
        // both LTPs and their difference, and an appended BSE touchline changes them.
        [Fact]
        public void EQWatchShowsRelianceOnNSEAndBSEAndTheirDifference()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("BSEEQScripMaster", "CompanyMasterData", "CompanyCatalogMasterData"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemArbitragewatchEQ");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                Application.DoEvents();
                CfrmArbitrageWatch objWatch = objTerminal.App.MdiChildren.OfType<CfrmArbitrageWatch>().Single();
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CFrmArbitrageWatchConfiguration && f.Visible);
                    if (objDialog == null)
                        return;
                    objTimer.Stop();
                    FormFields.Get<RadioButton>(objDialog, "m_radioBtnNSEVsBSE").Checked = true;
                    ListView lstFields = FormFields.Get<ListView>(objDialog, "m_ListViewControlSelectFields");
                    foreach (string strField in new[] { "Description", "NSE LTP", "BSE LTP", "NSE LTP-BSE LTP" })
                        lstFields.Items[strField].Checked = true;
                    FormFields.Call(objDialog, "m_BtnOK_Click", null, EventArgs.Empty);
                };
                objTimer.Start();
                FormFields.Call(objWatch, "m_btnConfiguration_Click", null, EventArgs.Empty);
                Assert.Equal("Selected Configuration: NSE/BSE", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);

                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed BSEEQ|2885")); }, 20000);
                // the row's cell under a column header, as the watch shows it
                Func<string, string> objCell = f_strHeader =>
                {
                    m_stSubitem[] arrCells = objWatch.m_objMarketPictureHashforOwnerDraw["2885"] as m_stSubitem[];
                    ColumnHeader objHeader = objWatch.MarketWatchListView.Columns.Cast<ColumnHeader>().Single(c => c.Text == f_strHeader);
                    return arrCells == null ? "" : (arrCells[objHeader.Index].text ?? "").Trim();
                };
                Func<string> objRow = () => string.Join(" ", new[] { "Description", "NSE LTP", "BSE LTP", "NSE LTP-BSE LTP" }.Select(objCell));
                FeedTests.WaitFor(() => objCell("BSE LTP") == "2451.00", 20000);
                Assert.Equal("RELIANCE INDUSTRIES LTD. 2450.50 2451.00 -0.50", objRow());
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "BSEEQ|MarketPictureDetail.FTCode=2885|MarketPictureDetail.InfoFeedBSEOHLC.CloseRate=246300\n");
                FeedTests.WaitFor(() => objRow() == "RELIANCE INDUSTRIES LTD. 2450.50 2463.00 -12.50", 20000);
            }
        }
    }
}
