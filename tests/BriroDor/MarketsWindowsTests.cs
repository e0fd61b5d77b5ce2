/*
 * Tests the FX arbitrage watch in the main program that the class fixture shares across tests.
 * Open makes every menu above an item usable, clicks it and returns the one MDI child that the
 * click added. The test arms a timer before it calls the watch's configuration handler, so that
 * each tick can look for the dialog while that call is still running. The first tick that finds
 * the dialog checks which panel it shows, picks a pair and a field, and confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // The Markets menu's windows as a user uses them, opened from their menu items in the main program.
    public class MarketsWindowsTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public MarketsWindowsTests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            // Runs for each test, since xUnit builds a new instance of this class for each test
            // while the fixture is shared.
            m_objMain.Start();
        }

        private Form Open(string f_strMenuItem)
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            // Climbs the OwnerItem chain so that no menu above the item is left disabled or hidden
            // when it is clicked.
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
                objMenu.Visible = true;
            }
            // The snapshot lets Except keep only the window this click opened; Single throws if it
            // opened none or more than one.
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).Single();
        }

        // Markets > Arbitrage Watch > FX, Configuration: the dialog shows the currency pairs (and their fields), and FWD/NSE-CUR
        // with a field ticked and OK is the watch's configuration.
        [Fact]
        public void FXArbitrageWatchIsConfiguredWithACurrencyPair()
        {
            using (Form objWatch = Open("m_MenuItemArbitragewatchFX"))
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                bool bFXShown = false;
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CFrmArbitrageWatchConfiguration && f.Visible);
                    if (objDialog == null)
                        return;
                    // Stopped before the dialog is answered, so that a later tick cannot answer it
                    // a second time.
                    objTimer.Stop();
                    bFXShown = FormFields.Get<Panel>(objDialog, "m_panelFX").Visible && !FormFields.Get<Panel>(objDialog, "m_PanelEQ").Visible;
                    FormFields.Get<RadioButton>(objDialog, "m_RadioBtnUSDINRCOMPVsNSE_CUR").Checked = true;
                    FormFields.Get<ListView>(objDialog, "m_ListViewControlSelectFields").Items["FWD LTP"].Checked = true;
                    FormFields.Call(objDialog, "m_BtnOK_Click", null, EventArgs.Empty);
                    objDialog.Close();
                };
                objTimer.Start();
                FormFields.Call(objWatch, "m_btnConfiguration_Click", null, EventArgs.Empty);
                Assert.True(bFXShown);
                Assert.Equal("Selected Configuration: FWD ME/NSE-CUR", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);
            }
        }
    }
}
