using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The debt and money most active window (046: FI&MM > Most Active): it lists the exchanges whose debt books the
    // user may see, asks the data web service for the most active bonds of the exchange and instrument picked (here
    // BSE's corporate bonds) and shows them in the order BSE gives, with a total of the traded amount.
    public class DebtMoneyMostActiveWindowTests
    {
        [Fact]
        public void ShowsBSEsMostActiveCorporateBondsWithTheirTotal()
        {
            LogOnWith(3, 3);   // BSE's debt market book
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyMostActive objForm = new CFrmDebtMoneyMostActive())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(0,
                        new[] { "sScripID", "sISIN", "InstrumentDescription", "nCouponRate", "nLastTradedPrice", "sMaturityDateValue", "nWAP", "nWAY", "nTradedVolume", "nFTCode" },
                        new[] { "947381", "INE906B07CB9", "NHAI", "8.50", "102.35", "05FEB2029", "102.30", "7.82", "120", "947381" },
                        new[] { "973526", "INE134E08LX2", "PFC", "7.35", "99.10", "22JUL2031", "99.05", "7.53", "250", "973526" });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count >= 3);

                Assert.Equal("BSE", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
                Assert.Equal("CORPORATE BONDS", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxInstrumentType").Text);
                tagInfoFeedRequestStructure stRequest = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_MOST_ACTIVE, stRequest.l_nMsgCode);
                Assert.Equal(new[] { 3, 3 }, new[] { stRequest.l_nSegmentId, stRequest.l_nInstrumentType });
                Assert.Equal("|1129=1|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));
                // BSE's order, then the total of the traded amount: the rows the grid is bound to (the window lays its
                // columns out after binding; Mono's grid fills such columns only at the next binding, .NET's at once).
                DataTable objShown = (DataTable)dgvGrid.DataSource;
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "947381", "973526", "TOTAL" }, new[] { objShown.Rows[0]["sScripID"], objShown.Rows[1]["sScripID"], objShown.Rows[2]["sScripID"] });
                Assert.Equal(new[] { "NHAI", "PFC", "TOTAL" }, new[] { objShown.Rows[0]["InstrumentDescription"], objShown.Rows[1]["InstrumentDescription"], objShown.Rows[2]["InstrumentDescription"] });
                Assert.Equal("370.0000", objShown.Rows[2]["nTradedVolume"]);
                Assert.Equal(new[] { "SCRIPID", "ISIN", "Issuer Name", "COUPON(%)", "LTP" }, new[] { dgvGrid.Columns[0].HeaderText, dgvGrid.Columns[1].HeaderText, dgvGrid.Columns[2].HeaderText, dgvGrid.Columns[3].HeaderText, dgvGrid.Columns[4].HeaderText });
                Assert.Equal(new[] { "sScripID", "sISIN", "InstrumentDescription", "nCouponRate", "nLastTradedPrice" }, new[] { dgvGrid.Columns[0].DataPropertyName, dgvGrid.Columns[1].DataPropertyName, dgvGrid.Columns[2].DataPropertyName, dgvGrid.Columns[3].DataPropertyName, dgvGrid.Columns[4].DataPropertyName });
            }
        }
    }
}
