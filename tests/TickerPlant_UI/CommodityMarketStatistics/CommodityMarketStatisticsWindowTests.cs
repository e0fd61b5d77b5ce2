/*
 * Runs the commodity market statistics window under different logon privileges, with a stubbed
 * request event that returns canned rows through the shared Reply helper. The first test checks
 * the exchange list, the first MCX request, how the figures are shown, the hidden key column and
 * the caption in Tag. It then switches to NCDEX through the combo and checks the new request and
 * columns. The second test checks the key of a row without an expiry, and the third checks that a
 * user with no commodity segment gets an empty list and requests naming segment 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity market statistics window (046: COMDTY > Market Statistics): it lists the commodity exchanges the user
    // may see, asks the data web service for the statistics of the chosen one and shows the rows in its built-in columns,
    // a zero figure as an empty cell, each row keyed and named for the charts; NCDEX is asked for by the user's privilege.
    public class CommodityMarketStatisticsWindowTests
    {
        /// <summary>
        /// Column names of the stubbed rows, in the order that each value array below follows.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sSymbolCode", "sContractCode", "sInstrumentName", "sExpiryDate", "nFTCode", "nLTP", "nTradedVolume", "nOpenInterest" };

        [Fact]
        public void AsksForTheChosenExchangesStatisticsAndShowsThem()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(2, 1, 9, 1);   // MCX and NCDEX
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityMarketStatistics objForm = new CFrmCommodityMarketStatistics())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The reply depends on the requested segment: 9 gets one CHANA row, and any
                    // other segment gets two rows, GOLD with open interest 0 and SILVER.
                    f_objDataSet = f_stRequest.l_nSegmentId == 9
                        ? Reply(1765467400, s_arrColumns, new[] { "CHANA", "CHANA", "FUTCOM", "20-Feb-2027", "45001", "5120", "3300", "88100" })
                        : Reply(1765467300, s_arrColumns, new[] { "GOLD", "GOLD", "FUTCOM", "05-Feb-2027", "232001", "71250", "1520", "0" },
                                                           new[] { "SILVER", "SILVER", "FUTCOM", "05-Mar-2027", "232002", "88120", "910", "12450" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView").m_dgvGridView;
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                // Waits until both rows are shown and Tag holds the 'LUT' caption, the signs that
                // the first reply has been handled.
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Convert.ToString(objForm.Tag).Contains("LUT"));

                Assert.Equal(new object[] { "MCX", "NCDEX" }, new[] { cmbExchange.Items[0], cmbExchange.Items[1] });
                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_STATISTIC_DATA_MSG_CODE, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 2, 1 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                // MCX is asked for with segment 2, instrument 1 and a filter holding only the -1
                // field.
                Assert.Equal("|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                // GOLD's open interest of 0 shows as an empty cell, while SILVER's 12450 shows as
                // given; the header is the column's display text, not its data name.
                Assert.Equal(new[] { "GOLD", "Instrument Name", "71250", "", "12450" },
                    new[] { Cell(dgvGrid, 0, "sSymbolCode"), dgvGrid.Columns["sInstrumentName"].HeaderText, Cell(dgvGrid, 0, "nLTP"), Cell(dgvGrid, 0, "nOpenInterest"), Cell(dgvGrid, 1, "nOpenInterest") });
                Assert.False(dgvGrid.Columns["Key"].Visible);
                // The chart series name puts the exchange, the symbol and the expiry together,
                // with two spaces after the exchange.
                Assert.Equal("MCX  SILVER 05-Mar-2027", Cell(dgvGrid, 1, "SeriesForChart"));
                Assert.NotEqual(Cell(dgvGrid, 0, "Key"), Cell(dgvGrid, 1, "Key"));
                Assert.Equal("Commodity - Market Statistics   LUT : 11-December-2026 15:30", Convert.ToString(objForm.Tag));

                // NCDEX: asked for by the user's NCDEX privilege (2), futures; its first column is the contract code.
                int nAsked = objRequests.Count;
                // Selecting NCDEX alone starts a new request, with no Apply; the wait also
                // requires the grid to have been rebuilt with the sContractCode column.
                cmbExchange.SelectedItem = "NCDEX";
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 1 && dgvGrid.Columns.Contains("sContractCode") && Cell(dgvGrid, 0, "sContractCode") == "CHANA");
                tagInfoFeedRequestStructure stLast = objRequests[objRequests.Count - 1];
                Assert.Equal(new[] { 9, 2 }, new[] { stLast.l_nSegmentId, stLast.l_nInstrumentType });
                // The NCDEX filter carries an extra '|1041=1|' field ahead of the same -1 field.
                Assert.Equal("|1041=1|1195=-1|", Encoding.ASCII.GetString(stLast.l_btFilterCriteria));
                Assert.Equal(new[] { "CHANA", "88100" }, new[] { Cell(dgvGrid, 0, "sContractCode"), Cell(dgvGrid, 0, "nOpenInterest") });
            }
        }

        [Fact]
        public void KeysARowWithoutExpiryWithNoExpiryNotThePreviousRows()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(2, 1);   // MCX
            using (CFrmCommodityMarketStatistics objForm = new CFrmCommodityMarketStatistics())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The second row has an empty expiry and follows GOLD, which has one, so a key
                    // carried over from the row before would show GOLD's.
                    f_objDataSet = Reply(1765467300, s_arrColumns, new[] { "GOLD", "GOLD", "FUTCOM", "05-Feb-2027", "232001", "71250", "1520", "0" },
                                                                   new[] { "MCXMETLDEX", "MCXMETLDEX", "FUTIDX", "", "232003", "15120", "40", "0" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView").m_dgvGridView;
                // Waits until the second row's key is filled in, not merely until the row exists.
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 1, "Key") != "");

                // The key's fifth field is the expiry: none for the index row, not GOLD's of the row before.
                Assert.Equal("0", Cell(dgvGrid, 1, "Key").Split('|')[4]);
            }
        }

        [Fact]
        public void ListsNoExchangeAndNamesNoSegmentWithoutACommodityPrivilege()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives only
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityMarketStatistics objForm = new CFrmCommodityMarketStatistics())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                };
                objForm.Show();
                // There is nothing to poll for, so a fixed pump lets any request made at load run
                // before the checks.
                Pump(500);
                // With no commodity exchange permitted, FillExchangeComboBox returns -1 and leaves
                // the combo empty.
                Assert.Equal(-1, objForm.FillExchangeComboBox());
                Assert.Equal(0, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items.Count);
                // Showing the window still refreshes it, with no exchange: the request names no segment.
                Assert.All(objRequests, stRequest => Assert.Equal(0, stRequest.l_nSegmentId));
            }
        }
    }
}
