using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia.BulkDeals;
using Tests.SolveLia.MarketWatchBulkDeal;
using Xunit;

namespace Tests.SolveLia.BulkDealConfig
{
    // The bulk deal limits dialog (CFrmBulkDealConfig), as the market watch bulk deal window's Configuration button opens it
    // (the portfolio bulk deal window opens it the same way): per exchange the least quantity and value of a deal to show;
    // a value under the exchange's floor (NSE cash: Rs 500000) is raised to it. On the window's Apply the next request
    // carries the new limits, and live deals under them are not shown.
    public class BulkDealConfigDialogTests
    {
        [Fact]
        public void RaisesAValueUnderTheFloorAndTheWindowAppliesTheNewLimits()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objFilters = new List<string>();
            List<int> objSubscribed = new List<int>();
            using (CFrmMarketWatchBulkDeal objForm = MarketWatchBulkDealDriver.OpenOnInfy(objFilters, objSubscribed))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 1 && objSubscribed.Count == 1);

                string strShownValue = null;
                using (ModalDialog<CFrmBulkDealConfig> objDialog = new ModalDialog<CFrmBulkDealConfig>(f_objDialog =>
                {
                    strShownValue = FormFields.Get<TextBox>(f_objDialog, "m_TPTextBoxValNSEEQ").Text;
                    FormFields.Get<TextBox>(f_objDialog, "m_TPTextBoxVolNSEEQ").Text = "5000";
                    FormFields.Get<TextBox>(f_objDialog, "m_TPTextBoxValNSEEQ").Text = "300000";
                    FormFields.Get<TextBox>(f_objDialog, "m_TPTextBoxValNSEFAO").Text = "7500000";
                    FormFields.Get<Button>(f_objDialog, "m_BtnOk").PerformClick();
                }))
                {
                    FormFields.Call(objForm, "m_BtnConfiguration_Click", null, EventArgs.Empty);
                    objDialog.Rethrow();
                }
                Assert.Equal("500000", strShownValue);
                CBulkDealConfig objConfig = FormFields.Get<CBulkDealConfig>(objForm, "m_objBulkDealConfig");
                Assert.Equal(5000, objConfig.m_nNSEEQVolume);
                Assert.Equal(500000, objConfig.m_dNSEEQValue);
                Assert.Equal(7500000, objConfig.m_dNSEFAOValue);

                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                WindowDriver.Wait(() => objFilters.Count == 2 && dgvGrid.Rows.Count == 1);
                Assert.Equal("4|1:|1048=1594|1056=|1053=0|1050=0|1051=0|1052=XX|1040=2|1218=500000|1219=5000|", objFilters[1]);

                // 2000 shares (Rs 30 lakh) are under the quantity now; 20000 are not.
                Assert.Equal(0, objForm.ProcessMessage(MarketWatchBulkDealDriver.NseEquityDeal(1594, "INFY", 150000, 2000, 'B')));
                Assert.Equal(0, objForm.ProcessMessage(MarketWatchBulkDealDriver.NseEquityDeal(1594, "INFY", 150000, 20000, 'S')));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("20000", BulkDealGrid.Cell(dgvGrid, 0, "NDIFF_VOLUME"));
            }
        }
    }
}
