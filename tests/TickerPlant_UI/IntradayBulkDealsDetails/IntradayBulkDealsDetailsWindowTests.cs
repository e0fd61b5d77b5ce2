using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia.BulkDeals;
using Xunit;

namespace Tests.SolveLia.IntradayBulkDealsDetails
{
    // The equity intraday bulk deals details window (046's window list: TERMINAL_EQUITIES_INTRADAY_BULK_DEALS_DETAILS_STRING;
    // nothing in the tree opens it): it is handed the exchange, sector and company of one scrip, its FT code and the
    // intraday bulk deals DataSet (the deals, then the time stamp), and shows that scrip's deals under its built-in column
    // profile, the time of the data in the title.
    public class IntradayBulkDealsDetailsWindowTests
    {
        [Fact]
        public void ShowsOnlyTheChosenScripsDealsWithTheDataTimeInTheTitle()
        {
            DataSet objDeals = new DataSet();
            DataTable objRows = objDeals.Tables.Add("Deals");
            objRows.Columns.Add("nFTCode", typeof(int));
            foreach (string strColumn in new[] { "TIMESTAMP", "sSeries", "nLastTradedPrice", "nTotalBulkDealQty", "nTradedValue" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add(1594, "10:05", "EQ", "1500.00", "20000", "3.00");
            objRows.Rows.Add(2885, "10:07", "EQ", "2500.00", "1000", "0.25");
            objRows.Rows.Add(1594, "11:30", "BE", "1510.00", "40000", "6.04");
            DataTable objStamp = objDeals.Tables.Add("Stamp");
            objStamp.Columns.Add("nMsgTimeStamp");
            objStamp.Rows.Add("03-Dec-2025 11:30:00");

            using (CFrmIntradayBulkDealsDetails objForm = new CFrmIntradayBulkDealsDetails("NSE", "IT", "Infosys Ltd", 1594, objDeals))
            {
                objForm.Show();
                Application.DoEvents();

                Assert.Equal("Equity - Intraday Bulk Deals Details LUT : 03-December-2025 11:30 IST", objForm.Text);
                Assert.Equal("NSE", FormFields.Get<Label>(objForm, "m_LabelExchangeText").Text);
                Assert.Equal("IT", FormFields.Get<Label>(objForm, "m_LabelSectorNameText").Text);
                Assert.Equal("Infosys Ltd", FormFields.Get<Label>(objForm, "m_LabelCompanyNameText").Text);

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(new[] { "Time", "Series", "LTP", "Bulk Deal Qty", "Traded Value" },
                    System.Array.ConvertAll(new DataGridViewColumn[] { dgvGrid.Columns[0], dgvGrid.Columns[1], dgvGrid.Columns[2], dgvGrid.Columns[3], dgvGrid.Columns[4] }, c => c.HeaderText));
                // RELIANCE's deal (2885) is not this scrip's.
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("10:05", BulkDealGrid.Cell(dgvGrid, 0, "TIMESTAMP"));
                Assert.Equal("1500.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                Assert.Equal("20000", BulkDealGrid.Cell(dgvGrid, 0, "nTotalBulkDealQty"));
                Assert.Equal("BE", BulkDealGrid.Cell(dgvGrid, 1, "sSeries"));
                Assert.Equal("6.04", BulkDealGrid.Cell(dgvGrid, 1, "nTradedValue"));
            }
        }
    }
}
