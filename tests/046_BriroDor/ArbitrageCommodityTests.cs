using System;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // Markets > Arbitrage Watch > COMDTY as a user uses it (issue 65, item 4): a commodity from the quick watch bar is
    // added as its current and near month (046 ProcessArbitrageWatchKey's two passes), and the watch pairs the two legs.
    public class ArbitrageCommodityTests
    {
        private static readonly string[] FIELDS = { "Description", "1M LTP", "2M LTP", "1M LTP-2M LTP" };

        // GOLD (MCX, F&O, FUTCOM) from the quick watch bar: both months are subscribed, the row shows both LTPs and their
        // difference, and an appended touchline of the next month changes it.
        [Fact]
        public void COMDTYWatchShowsGoldsTwoMonthsAndTheirDifference()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemArbitragewatchCOMDTY");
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
                    FormFields.Get<RadioButton>(objDialog, "m_RBtnMCXFAOVsMCXFAO").Checked = true;
                    ListView lstFields = FormFields.Get<ListView>(objDialog, "m_ListViewControlSelectFields");
                    foreach (string strField in FIELDS)
                        lstFields.Items[strField].Checked = true;
                    FormFields.Call(objDialog, "m_BtnOK_Click", null, EventArgs.Empty);
                };
                objTimer.Start();
                FormFields.Call(objWatch, "m_btnConfiguration_Click", null, EventArgs.Empty);
                Assert.Equal("Selected Configuration: MCX FAO/MCX FAO", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);

                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "MCX";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "FUTCOM";
                Application.DoEvents();
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "GOLD");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" subscribed MCX|") && l.Contains("1803772800")); }, 20000);
                // the row's cells under the chosen fields, as the watch shows them
                Func<string> objRow = () =>
                {
                    m_stSubitem[] arrCells = objWatch.m_objMarketPictureHashforOwnerDraw["234230|114"] as m_stSubitem[];
                    return string.Join(" ", FIELDS.Select(f => arrCells == null ? "" : (arrCells[objWatch.MarketWatchListView.Columns.Cast<ColumnHeader>().Single(c => c.Text == f).Index].text ?? "").Trim()));
                };
                FeedTests.WaitFor(() => objRow().Contains("76450.00"), 20000);
                Assert.Equal("GOLD 76123.00 76450.00 -327.00", objRow());
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "MCX|FTCode=234230|IdentifierOfTheUnderlying=114|MCXSymbol=GOLD|MCXOptionType=XX|MCXContractExpiry=1803772800|MCXStrikePrice=0|MCXLastTradedRate=7660000|InfoFeedMCXOHLC.MCXCloseRate=7660000\n");
                FeedTests.WaitFor(() => objRow() == "GOLD 76123.00 76600.00 -477.00", 20000);
            }
        }
    }
}
