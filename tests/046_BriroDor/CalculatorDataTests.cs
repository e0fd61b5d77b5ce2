using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Tools > Calculators as a user fills them from the shipped masters, logged on as full with the example feed.
    public class CalculatorDataTests
    {
        // Parity: GOLD against MCX GOLD lists the future's expiries (the MCX master's GOLD contracts, looked up by the
        // calculator's underlying id of MCX GOLD) under NEAR and NEXT.
        [Fact]
        public void ParityListsGoldsFutureExpiries()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemParityCalcToolStrip");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                CFrmParityCalculator objParity = objTerminal.App.MdiChildren.OfType<CFrmParityCalculator>().Single();
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxSymbol").SelectedItem = "GOLD";
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFuture").SelectedItem = "MCX GOLD";
                Application.DoEvents();
                Assert.Equal(new[] { "NEAR", "NEXT", "31JAN2027", "28FEB2027" },
                    FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFutureSymbol").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            }
        }
            // Option: it is filled from the quick watch bar, where NSE, F&O, OPTSTK, CE and RELIANCE (the served NSE options
        // master's) offer the option's expiries, and FUTSTK RELIANCE the future's under NEAR, NEXT and FAR.
        [Fact]
        public void QuickWatchBarListsRelianceOptionAndFutureExpiries()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrumentType").SelectedItem = "F&O";
                Func<string, string, string> objExpiries = (strInstrument, strOptionType) =>
                {
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = strInstrument;
                    if (strOptionType != null)
                        FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxOptionType").SelectedItem = strOptionType;
                    ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                    objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                    Application.DoEvents();
                    return string.Join(",", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExpiryDate").Items.Cast<object>());
                };
                Assert.Equal(" -SELECT- ,29 DEC 2026,26 DEC 2030", objExpiries("OPTSTK", "CE"));
                Assert.Equal(" -SELECT- ,NEAR,NEXT,FAR,29 DEC 2026,26 JAN 2027,23 FEB 2027", objExpiries("FUTSTK", null));
            }
        }
    }
}
