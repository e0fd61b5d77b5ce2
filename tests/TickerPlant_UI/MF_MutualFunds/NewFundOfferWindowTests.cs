using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The new fund offer window (046: MF > New Fund Offer): it asks the data web service for the open offers and shows
    // them by fund house, a title row heading each house's schemes, with their launch and closing dates.
    public class NewFundOfferWindowTests
    {
        private static DataSet Offers(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("NFO");
            foreach (string strColumn in new[] { "sMutualFundName", "sSchemeName", "nNewfundLaunchDate", "nNewFundOfferClosureDate", "nNewFundEarliestClosureDate" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            return objDataSet;
        }

        [Fact]
        public void ShowsTheOffersUnderTheirFundHouseWithTheirDates()
        {
            StoreMasters();
            using (CFrmNewFundOffer objForm = new CFrmNewFundOffer())
            {
                List<Request> objRequests = Serve(objForm, r => Offers(
                    new[] { "HDFC Mutual Fund", "HDFC Balanced Advantage NFO", "2026-12-01", "2026-12-15", "2026-12-10" },
                    new[] { "HDFC Mutual Fund", "HDFC Small Cap NFO", "2026-12-02", "2026-12-16", "" },
                    new[] { "SBI Mutual Fund", "SBI Gilt NFO", "2026-12-03", "2026-12-17", "2026-12-12" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The new fund offer code on the mutual fund segment.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NEW_FUND_OFFER, objRequests[0].MsgCode);
                Assert.Equal(28, objRequests[0].SegmentId);

                // Each fund house heads its schemes (a title row), then its schemes with their dates as dd-MMM-yyyy;
                // a date the reply leaves empty stays blank.
                string[] arrSchemes = new string[dgvGrid.Rows.Count];
                for (int i = 0; i < arrSchemes.Length; i++)
                    arrSchemes[i] = Convert.ToString(dgvGrid.Rows[i].Cells["sSchemeName"].Value);
                Assert.Equal(new[] { "HDFC Mutual Fund", "HDFC Balanced Advantage NFO", "HDFC Small Cap NFO", "SBI Mutual Fund", "SBI Gilt NFO" }, arrSchemes);
                DataTable objShown = (DataTable)dgvGrid.DataSource;
                Assert.Equal("True", Convert.ToString(objShown.Rows[3]["xShowAsTitle"]));
                Assert.Equal("False", Convert.ToString(objShown.Rows[4]["xShowAsTitle"]));
                Assert.Equal("01-Dec-2026", Convert.ToString(dgvGrid.Rows[1].Cells["sNewOfferLaunchDT"].Value));
                Assert.Equal("17-Dec-2026", Convert.ToString(dgvGrid.Rows[4].Cells["sNewFundOfferClosureDT"].Value));
                Assert.Equal("", Convert.ToString(dgvGrid.Rows[2].Cells["sNewFundEarliestClosureDT"].Value));
            }
        }
    }
}
