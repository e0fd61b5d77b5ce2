using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia.BulkDeals;
using Xunit;

namespace Tests.SolveLia.MarketWatchBulkDeal
{
    // The market watch's online bulk deal window for one scrip (see MarketWatchBulkDealDriver): it asks the data web service
    // for the scrip's deals of the day, with the configured minimum value and quantity (NSE cash by default: Rs 500000,
    // 1 share), subscribes the exchange's block deal broadcast, shows the service's deals, then each of the scrip's deals
    // the feed pumps that reaches the minimums, on top.
    public class MarketWatchBulkDealWindowTests
    {
        [Fact]
        public void ShowsTheScripsDealsFromTheServiceThenItsLiveDealsOnTop()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objFilters = new List<string>();
            List<int> objSubscribed = new List<int>();
            using (CFrmMarketWatchBulkDeal objForm = MarketWatchBulkDealDriver.OpenOnInfy(objFilters, objSubscribed))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 1 && objSubscribed.Count == 1);
                Assert.Equal(new[] { "4|1:|1048=1594|1056=|1053=0|1050=0|1051=0|1052=XX|1040=2|1218=500000|1219=1|" }, objFilters.ToArray());
                Assert.Equal(new[] { 4 }, objSubscribed.ToArray());
                Assert.Equal("INFY", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("7.40", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));

                // INFY's deal worth 3 crore goes on top; RELIANCE's is another scrip's, INFY's 100 x 10.00 is under the value.
                Assert.Equal(0, objForm.ProcessMessage(MarketWatchBulkDealDriver.NseEquityDeal(1594, "INFY", 150000, 20000, 'S')));
                Assert.Equal(0, objForm.ProcessMessage(MarketWatchBulkDealDriver.NseEquityDeal(2885, "RELIANCE", 250000, 20000, 'B')));
                Assert.Equal(0, objForm.ProcessMessage(MarketWatchBulkDealDriver.NseEquityDeal(1594, "INFY", 1000, 100, 'B')));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("INFY", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("S", BulkDealGrid.Cell(dgvGrid, 0, "BUY_SELL_INDICATOR"));
                Assert.Equal("1500.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                Assert.Equal("1.35", BulkDealGrid.Cell(dgvGrid, 0, "%Change"));      // against the previous deal's 1480.00
                Assert.Equal("20000", BulkDealGrid.Cell(dgvGrid, 0, "NDIFF_VOLUME"));
                Assert.Equal("3.00", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));  // 1500 x 20000 = 3 crore
                Assert.Equal("03-Dec-2025 10:00:00", BulkDealGrid.Cell(dgvGrid, 0, "dtDateTime"));
                Assert.Equal("1480.00", BulkDealGrid.Cell(dgvGrid, 1, "nLastTradedPrice"));
            }
        }
    }
}
