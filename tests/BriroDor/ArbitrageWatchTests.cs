using System;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // Markets > Arbitrage Watch as a user uses it: EQ pairs a scrip's NSE and BSE legs by one FT code (046
    // ProcessArbitrageWatchKey looks the BSE leg up by the NSE scrip's FT code, and each leg's company name by it); COMDTY
    // adds a commodity from the quick watch bar as its current and near month (ProcessArbitrageWatchKey's
    // two passes), and the watch pairs the two legs.
    public class ArbitrageWatchTests
    {
        // Configured NSE/BSE with four fields, RELIANCE from the quick watch bar: both legs are subscribed, the row shows
        // both LTPs and their difference, and an appended BSE touchline changes them.
        [Fact]
        public void EQWatchShowsRelianceOnNSEAndBSEAndTheirDifference()
        {
            string[] arrFields = { "Description", "NSE LTP", "BSE LTP", "NSE LTP-BSE LTP" };
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("BSEEQScripMaster", "CompanyMasterData", "CompanyCatalogMasterData"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                CfrmArbitrageWatch objWatch = Configured(objTerminal, "m_MenuItemArbitragewatchEQ", "m_radioBtnNSEVsBSE", arrFields);
                Assert.Equal("Selected Configuration: NSE/BSE", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);

                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed BSEEQ|2885")); }, 20000);
                FeedTests.WaitFor(() => Row(objWatch, "2885", "BSE LTP") == "2451.00", 20000);
                Assert.Equal("RELIANCE INDUSTRIES LTD. 2450.50 2451.00 -0.50", Row(objWatch, "2885", arrFields));
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "BSEEQ|MarketPictureDetail.FTCode=2885|MarketPictureDetail.InfoFeedBSEOHLC.CloseRate=246300\n");
                FeedTests.WaitFor(() => Row(objWatch, "2885", arrFields) == "RELIANCE INDUSTRIES LTD. 2450.50 2463.00 -12.50", 20000);
            }
        }

        // GOLD (MCX, F&O, FUTCOM) from the quick watch bar: both months are subscribed, the row shows both LTPs and their
        // difference, and an appended touchline of the next month changes it.
        [Fact]
        public void COMDTYWatchShowsGoldsTwoMonthsAndTheirDifference()
        {
            string[] arrFields = { "Description", "1M LTP", "2M LTP", "1M LTP-2M LTP" };
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                CfrmArbitrageWatch objWatch = Configured(objTerminal, "m_MenuItemArbitragewatchCOMDTY", "m_RBtnMCXFAOVsMCXFAO", arrFields);
                Assert.Equal("Selected Configuration: MCX FAO/MCX FAO", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);

                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "MCX";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "FUTCOM";
                Application.DoEvents();
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "GOLD");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" subscribed MCX|") && l.Contains("1803772800")); }, 20000);
                FeedTests.WaitFor(() => Row(objWatch, "234230|114", arrFields).Contains("76450.00"), 20000);
                Assert.Equal("GOLD 76123.00 76450.00 -327.00", Row(objWatch, "234230|114", arrFields));
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "MCX|FTCode=234230|IdentifierOfTheUnderlying=114|MCXSymbol=GOLD|MCXOptionType=XX|MCXContractExpiry=1803772800|MCXStrikePrice=0|MCXLastTradedRate=7660000|InfoFeedMCXOHLC.MCXCloseRate=7660000\n");
                FeedTests.WaitFor(() => Row(objWatch, "234230|114", arrFields) == "GOLD 76123.00 76600.00 -477.00", 20000);
            }
        }

        // Logged on as full, the watch opened from its menu item and configured as a user does: the configuration's choice
        // and the fields ticked, OK.
        private static CfrmArbitrageWatch Configured(FeedTests.Terminal f_objTerminal, string f_strMenuItem, string f_strChoice, string[] f_arrFields)
        {
            FeedTests.LogOnWithTheExampleFeed(f_objTerminal, "full", "full123");
            ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                objMenu.Enabled = objMenu.Visible = true;
            objItem.PerformClick();
            Application.DoEvents();
            CfrmArbitrageWatch objWatch = f_objTerminal.App.MdiChildren.OfType<CfrmArbitrageWatch>().Single();
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CFrmArbitrageWatchConfiguration && f.Visible);
                    if (objDialog == null)
                        return;
                    objTimer.Stop();
                    FormFields.Get<RadioButton>(objDialog, f_strChoice).Checked = true;
                    ListView lstFields = FormFields.Get<ListView>(objDialog, "m_ListViewControlSelectFields");
                    foreach (string strField in f_arrFields)
                        lstFields.Items[strField].Checked = true;
                    FormFields.Call(objDialog, "m_BtnOK_Click", null, EventArgs.Empty);
                };
                objTimer.Start();
                FormFields.Call(objWatch, "m_btnConfiguration_Click", null, EventArgs.Empty);
            }
            return objWatch;
        }

        // The row's cells under the given column headers, as the watch shows them
        private static string Row(CfrmArbitrageWatch f_objWatch, string f_strKey, params string[] f_arrHeaders)
        {
            m_stSubitem[] arrCells = f_objWatch.m_objMarketPictureHashforOwnerDraw[f_strKey] as m_stSubitem[];
            return string.Join(" ", f_arrHeaders.Select(h => arrCells == null ? "" : (arrCells[f_objWatch.MarketWatchListView.Columns.Cast<ColumnHeader>().Single(c => c.Text == h).Index].text ?? "").Trim()));
        }
    }
}
