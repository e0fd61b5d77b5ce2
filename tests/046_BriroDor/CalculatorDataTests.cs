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
    }
}
