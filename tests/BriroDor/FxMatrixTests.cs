using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // FX > FX Matrix with the feed stand-in. A class of its own (a process of its own in test.sh).
    public class FxMatrixTests
    {
        // FX > FX Matrix (full): the matrix subscribes to the pairs of the shipped international forex spot master, loaded at the
        // log-on, and shows the feed's rate of each pair in its row's and column's cell.
        [Fact]
        public void FxMatrixShowsTheFeedsSpotRates()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                for (ToolStripItem objMenu = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemCrossCurrencyMatrixToolStrip"); objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Visible = true;   // as the menus show (the main window is not painted)
                FormFields.Call(objTerminal.App, "m_MenuItemCrossCurrencyMatrix_Click", null, null);
                DataGridView objGrid = FormFields.Get<DataGridView>(objTerminal.App.MdiChildren.OfType<CFrmCrossCurrencyMatrix>().Single(), "m_dgvGridView");
                // EUR row (3), USD column (7): EURUSD; USD row (7), INR column (5): USDINR.
                FeedTests.WaitFor(() => 1.105.Equals(Convert.ToDouble(objGrid.Rows[3].Cells[7].Value)) && 83.25.Equals(Convert.ToDouble(objGrid.Rows[7].Cells[5].Value)), 20000);
            }
        }
    }
}
