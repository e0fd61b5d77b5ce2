/*
 * Drives the currency market statistics window against a scripted web service that records each
 * request and returns the same four-table reply every time. The test waits for the grid to fill,
 * then checks five things: the first request, the shown contracts, the symbol list, the hidden key
 * column and the heading. It then picks a symbol, clicks Apply and waits for a further request and
 * a one-row grid. Because the stub's reply never changes, the narrowing to one symbol can only
 * come from the window filtering that reply.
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
    // The currency derivatives' market statistics (046: Market Statistics). Offered the currency exchanges the user
    // holds (MCX-SX here), it asks the data web service for the exchange's statistics (segment 34, "|"): every
    // contract (with its broadcast key), the update time, the symbols and each symbol's expiries. It shows the contracts of the chosen
    // instrument (the currency futures at first), fills its symbol list under "ALL", and on Apply narrows the grid to
    // the chosen symbol.
    public class ForexMarketStatisticWindowTests
    {
        /// <summary>
        /// Builds a table whose columns are all untyped strings; each row array must give its
        /// values in column order, and a row longer than the columns makes Rows.Add throw.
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

        /// <summary>
        /// The reply in the order the class comment lists: contracts, update time, symbols, then
        /// symbol/expiry pairs. Only the three FUTCUR rows are expected in the first grid, so the
        /// OPTCUR row is the one the instrument choice must leave out. The last column carries the
        /// broadcast key, which the grid must keep but hide.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            objReply.Tables.Add(Table(new[] { frmUIBase.TERMINAL_COLUMN_SYMBOL, "sSymbol", frmUIBase.TERMINAL_COLUMN_SINSTRUMENT_NAME, "sOptionType", frmUIBase.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE,
                    frmUIBase.TERMINAL_COLUMN_NSTRIKE_PRICE, frmUIBase.TERMINAL_COLUMN_NNO_OF_TRADES, frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE, frmUIBase.TERMINAL_COLUMN_OPEN_INTREST, "Key" },
                new[] { "USDINR 26DEC2026", "USDINR", "FUTCUR", "XX", "26DEC2026", "", "15200", "83.2450", "250000", "34|1|7001|USDINR" },
                new[] { "USDINR 28JAN2027", "USDINR", "FUTCUR", "XX", "28JAN2027", "", "4100", "83.5100", "90000", "34|1|7002|USDINR" },
                new[] { "EURINR 26DEC2026", "EURINR", "FUTCUR", "XX", "26DEC2026", "", "900", "90.1200", "15000", "34|1|7011|EURINR" },
                new[] { "USDINR 26DEC2026 83.00 CE", "USDINR", "OPTCUR", "CE", "26DEC2026", "83.00", "700", "0.3100", "42000", "34|1|7101|USDINR" }));
            // The heading is checked against this time: 2026-12-11 17:00:00 is expected back as
            // 11-Dec-2026 17:00:00.
            objReply.Tables.Add(Table(new[] { frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP }, new[] { "2026-12-11 17:00:00" }));
            // Symbols in reply order; the combo is expected to list them after ALL in this same
            // order, not sorted.
            objReply.Tables.Add(Table(new[] { "sSymbol" }, new[] { "USDINR" }, new[] { "EURINR" }));
            objReply.Tables.Add(Table(new[] { "sSymbol", frmUIBase.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE }, new[] { "USDINR", "26DEC2026" }, new[] { "USDINR", "28JAN2027" }, new[] { "EURINR", "26DEC2026" }));
            return objReply;
        }

        /// <summary>
        /// Flattens each grid row to symbol, trades, close and open interest joined by spaces, so a
        /// whole grid can be compared with one array.
        /// </summary>
        private static string[] Rows(DataGridView f_dgvGrid)
        {
            List<string> objRows = new List<string>();
            for (int i = 0; i < f_dgvGrid.Rows.Count; i++)
                objRows.Add(Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_SYMBOL) + " " + Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_NNO_OF_TRADES) + " " +
                    Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE) + " " + Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_OPEN_INTREST));
            return objRows.ToArray();
        }

        [Fact]
        public void ShowsTheExchangesFuturesThenTheChosenSymbols()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(34, 1);   // MCX-SX currency derivatives
            // Each request is recorded as code/segment/instrument type followed by the filter
            // bytes read as ASCII, for example 109/34/1|.
            List<string> objRequests = new List<string>();
            using (CFrmFOREXFAOMarketStatistic objForm = new CFrmFOREXFAOMarketStatistic())
            {
                // Assigning the ref parameter is how the window receives its data.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + "/" + f_stRequest.l_nInstrumentType + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                // Private controls are reached by field name, so renaming them in the form breaks
                // this test.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSymbol");

                // Three rows means the futures are shown and the option row is left out; the first
                // request is only read after this wait.
                PumpUntil(() => dgvGrid.Rows.Count == 3);
                Assert.Equal("109/34/1|", objRequests[0]);
                Assert.Equal(new[] { "USDINR 26DEC2026 15200 83.2450 250000", "USDINR 28JAN2027 4100 83.5100 90000", "EURINR 26DEC2026 900 90.1200 15000" }, Rows(dgvGrid));
                Assert.Equal(new[] { "ALL", "USDINR", "EURINR" }, new[] { cmbSymbol.GetItemText(cmbSymbol.Items[0]), cmbSymbol.GetItemText(cmbSymbol.Items[1]), cmbSymbol.GetItemText(cmbSymbol.Items[2]) });
                // The key column stays in the bound data but must not be visible.
                Assert.False(dgvGrid.Columns["Key"].Visible);
                Assert.Equal("FOREX - Market Statistics   LUT : 11-Dec-2026 17:00:00", objForm.Tag);

                // The user chooses EURINR and applies.
                cmbSymbol.SelectedIndex = 2;
                // Counting requests before the click lets the wait tell a fresh request from the
                // first one.
                int nAsked = objRequests.Count;
                WindowDriver.Click(objForm, "m_btnApply");
                // Both conditions are needed: a new request was made, and the grid narrowed to
                // EURINR's single future even though the reply still holds every row.
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 1);
                Assert.Equal(new[] { "EURINR 26DEC2026 900 90.1200 15000" }, Rows(dgvGrid));
            }
        }
    }
}
