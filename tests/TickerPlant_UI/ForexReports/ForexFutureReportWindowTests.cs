/*
 * Drives the forex market report through its data-request event. The stub answers the pair-list
 * filter with two pairs and any other filter with four tables: contracts, update time, reference
 * rate and spot quote. Requests are recorded as "message code/segment" followed by the filter. The
 * first test checks the order of the first two requests, the grid's rows and totals, the rate
 * labels and the heading kept in Tag. The second logs on without the spot-rate segment and checks
 * that the spot panel is hidden while the refresh timer runs.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.ForexReports
{
    // The forex market report (046: Market Report). Offered the currency exchanges the user holds (MCX-SX here), it
    // first asks the data web service for the exchange's currency pairs ("|1=1|") and takes USDINR (FT code 6069),
    // then for the pair's report ("|1=2||2=6069|"): the contracts, the update time, the RBI reference rate and the
    // spot rate. It shows the futures (the options filtered out), the spreads first under a SPREAD TOTAL row, and a
    // FUTCUR TOTAL of the outright futures' contracts, value and open interest; the reference and spot rates in its
    // panels.
    public class ForexFutureReportWindowTests
    {
        /// <summary>
        /// Builds a table of string columns. Each row array is matched to the columns by position,
        /// so it must hold one value per column.
        /// </summary>
        private static DataTable Table(string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataTable objTable = new DataTable();
            foreach (string strColumn in f_arrColumns)
                objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objTable;
        }

        private static DataSet Reply(string f_strFilter)
        {
            DataSet objReply = new DataSet();
            // Only this exact filter gets the pair list; every other filter, including the pair's
            // report request, gets the report tables.
            if (f_strFilter == "|1=1|")
            {
                DataTable objPairs = objReply.Tables.Add("Pairs");
                objPairs.Columns.Add("sCurrencyPair");
                // USDINR comes first with FT code 6069, and the second request's "|2=6069|" shows
                // the form took it.
                objPairs.Columns.Add(frmUIBase.TERMINAL_COLUMN_NFTCODE, typeof(int));
                objPairs.Rows.Add("USDINR", 6069);
                objPairs.Rows.Add("EURINR", 6070);
                return objReply;
            }
            // Values are positional against these columns. nIsSpread 1 marks the spread row.
            objReply.Tables.Add(Table(new[] { "Symbol", "sOptionName", "nIsSpread", frmUIBase.TERMINAL_COLUMN_NFTCODE, "nContractsTraded", "nValue", "nOpenInterest" },
                new[] { "USDINR DEC-JAN", "XX", "1", "6069", "120", "100.5", "0" },   // a spread: its open interest 0 leaves its total blank
                new[] { "USDINR 26DEC2026", "XX", "0", "6069", "5000", "4165.25", "12000" },
                new[] { "USDINR 28JAN2027", "XX", "0", "6069", "1500", "1251.75", "4000" },
                new[] { "USDINR 26DEC2026 83.00 CE", "CE", "0", "6069", "800", "12.4", "900" }));
            // The heading kept in Tag, checked at the end of the first test, is built from this
            // stamp.
            objReply.Tables.Add(Table(new[] { frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP }, new[] { "2026-12-11 17:00:00" }));
            // The reference rate 83.195 is shown to four places as 83.1950.
            objReply.Tables.Add(Table(new[] { "CurrentRate", "CURRENCYNAME" }, new[] { "83.195", "USD" }));
            // Bid, ask, last price and net change, each shown to four decimal places.
            objReply.Tables.Add(Table(new[] { frmUIBase.TERMINAL_COLUMN_NBID_RATE, frmUIBase.TERMINAL_COLUMN_NASK_RATE, "nLTP", "nNetChange" }, new[] { "83.24", "83.25", "83.245", "0.12" }));
            return objReply;
        }

        /// <summary>
        /// Trim turns the blank separator row into "" and drops the trailing space of the spread
        /// total, whose open-interest cell is empty.
        /// </summary>
        private static string Row(DataGridView f_dgvGrid, int f_nRow)
        {
            return (Cell(f_dgvGrid, f_nRow, "Symbol") + " " + Cell(f_dgvGrid, f_nRow, "nContractsTraded") + " " + Cell(f_dgvGrid, f_nRow, "nValue") + " " + Cell(f_dgvGrid, f_nRow, "nOpenInterest")).Trim();
        }

        [Fact]
        public void ShowsThePairsFuturesWithTheirSpreadAndOutrightTotalsAndTheRates()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(34, 1, 12, 3);   // MCX-SX currency futures, the cross-currency spot rates
            List<string> objRequests = new List<string>();
            using (CFrmFOREXFutureReport objForm = new CFrmFOREXFutureReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + strFilter);
                    f_objDataSet = Reply(strFilter);
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // Six rows: spread, SPREAD TOTAL, blank separator, two futures, FUTCUR TOTAL. The
                // option row adds none.
                PumpUntil(() => dgvGrid.Rows.Count == 6);
                Assert.Equal("MCX-SX", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
                // Only the first two requests are checked because the refresh timer may add more
                // while the test runs.
                Assert.Equal(new[] { "58/34|1=1|", "58/34|1=2||2=6069|" }, objRequests.GetRange(0, 2));
                // FUTCUR TOTAL sums only the outright futures: contracts 5000 + 1500 = 6500, value
                // 4165.25 + 1251.75 = 5417.0000, open interest 12000 + 4000 = 16000. The spread's
                // 120 and 100.5 appear only in its own total.
                Assert.Equal(new[] { "USDINR DEC-JAN 120 100.5 0", "SPREAD TOTAL 120 100.5", "", "USDINR 26DEC2026 5000 4165.25 12000",
                    "USDINR 28JAN2027 1500 1251.75 4000", "FUTCUR TOTAL 6500 5417.0000 16000" },
                    new[] { Row(dgvGrid, 0), Row(dgvGrid, 1), Row(dgvGrid, 2), Row(dgvGrid, 3), Row(dgvGrid, 4), Row(dgvGrid, 5) });
                Assert.False(dgvGrid.Columns["Key"].Visible);
                Assert.Equal(new[] { "USDINR", "83.1950" }, new[] { FormFields.Get<Label>(objForm, "m_LabelUnderlying").Text, FormFields.Get<Label>(objForm, "m_LabelPrice").Text });
                Assert.Equal(new[] { "83.2400", "83.2500", "83.2450", "0.1200" }, new[] { FormFields.Get<Label>(objForm, "m_LabelBidPrice").Text,
                    FormFields.Get<Label>(objForm, "m_LabelAskPrice").Text, FormFields.Get<Label>(objForm, "m_LabelLTP").Text, FormFields.Get<Label>(objForm, "m_LabelNetChange").Text });
                Assert.Equal("FOREX - Market Report   LUT : 11-December-2026 17:00 IST", objForm.Tag);
            }
        }

        // A user without the forex spot rates sees the report, no spot rate, and the report keeps refreshing.
        [Fact]
        public void WithoutTheSpotRatePrivilegeTheReportStillRefreshes()
        {
            WindowDriver.SetVisualDefaults();
            // Without the spot-rate segment in the logon, the form gets no spot rate to show.
            LogOnWith(34, 1);
            using (CFrmFOREXFutureReport objForm = new CFrmFOREXFutureReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 6);
                // The bid label stays empty even though the stub's reply still carries the spot
                // table.
                Assert.Equal("", FormFields.Get<Label>(objForm, "m_LabelBidPrice").Text);
                Assert.False(FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                // The timer stays enabled even though the spot rate cannot be shown.
                Assert.True(FormFields.Get<Timer>(objForm, "m_objRefreshTimer").Enabled);
            }
        }
    }
}
