using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The Tools menu's windows as a user opens them, logged on as full with the example feed and the shipped masters
    // (FeedTests.LogOnWithTheExampleFeed).
    public class ToolsMenuTests
    {
        // Tools > Calculators > Parity (its menus shown and enabled as ReportData4Tests does) opens at 60 % of the MDI
        // area's height, not as a bare title bar (22 px, with no MDI size handed to it).
        [Fact]
        public void ParityCalculatorOpensAtItsHeight()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemParityCalcToolStrip");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                objItem.PerformClick();
                CFrmParityCalculator objParity = objTerminal.App.MdiChildren.OfType<CFrmParityCalculator>().Single();
                Assert.True(objParity.Height > 100, "height " + objParity.Height);
            }
        }

        // Tools > Calculators > Curve Analysis (the content curve) on COMEX, its first segment, applied: the served COMEX
        // master's gold futures (session ETH) give the curve's row, GOLD GC with the front contract's FT code.
        [Fact]
        public void CurveAnalysisShowsTheServedCOMEXFutures()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("COMEXScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemContentViewer");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                objItem.PerformClick();
                global::VelviNor.CFrmContentCurve objCurve = objTerminal.App.MdiChildren.OfType<global::VelviNor.CFrmContentCurve>().Single();
                Assert.Equal("COMEX", FormFields.Get<ComboBox[]>(objCurve, "m_TPComboBoxSegments")[0].Text);
                FormFields.Get<Button>(objCurve, "m_BtnApply").PerformClick();
                DataGridView objGrid = FormFields.Get<DataGridView>(objCurve, "m_dgvGridView");
                Assert.Equal(new[] { "GOLD GC 5001" }, objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["FT Code"].Value).ToArray());
            }
        }
    }
}
