/*
 * Checks the forex report window against a stub with two kinds of answer. A currency description
 * request gets four identical symbol/description tables; every other request gets a two-table
 * report chosen by its filter. Only report requests are recorded, as segment/instrument type plus
 * the ASCII filter, so the first check sees exactly the spot request made on opening. The test
 * then switches the instrument combo to FWD, calls the forwards Apply handler directly and waits
 * until the forward rows replace the spot ones.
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
    // The forex report (046: Forex Report). On opening it asks the data web service for the currency descriptions
    // (four tables: the international and composite forwards' first and second currencies), offers SPOT and FWD as
    // the user's privileges allow, and asks for the first choice's report: spot as "|1079=<report type>|" (2: the
    // contributors' spot only), forwards with the chosen pair "|1079=0|1081=USDINR|". It shows the reply's rows in
    // its built-in columns, the symbol without its leading S/F, a zero rate blank, and heads itself with the reply's
    // update time.
    public class ForexReportWindowTests
    {
        /// <summary>
        /// Same string-column table builder: each row's values fill the columns in order.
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
        /// Four tables are returned, each holding the same EUR, USD and INR rows, so the default
        /// USD/INR pair is present whichever table the window reads.
        /// </summary>
        private static DataSet Descriptions()
        {
            DataSet objReply = new DataSet();
            string[] arrColumns = { "SYMBOL", "DESCRIPTION" };
            for (int i = 0; i < 4; i++)
                objReply.Tables.Add(Table(arrColumns, new[] { "EUR", "Euro" }, new[] { "USD", "US Dollar" }, new[] { "INR", "Indian Rupee" }));
            return objReply;
        }

        /// <summary>
        /// A report reply: rows of segment, instrument type, code, symbol, currency name, bid and
        /// ask, plus a one-row table with the time used in the heading.
        /// </summary>
        private static DataSet Report(string f_strTime, params string[][] f_arrRows)
        {
            DataSet objReply = new DataSet();
            objReply.Tables.Add(Table(new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "Symbol", "CURRENCYNAME",
                frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE }, f_arrRows));
            objReply.Tables.Add(Table(new[] { "MaxDateTime" }, new[] { f_strTime }));
            return objReply;
        }

        /// <summary>
        /// Reads the four displayed values checked per row: symbol, currency, bid and ask.
        /// </summary>
        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            return new[] { Cell(f_dgvGrid, f_nRow, "Symbol"), Cell(f_dgvGrid, f_nRow, "CURRENCYNAME"),
                Cell(f_dgvGrid, f_nRow, frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE), Cell(f_dgvGrid, f_nRow, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE) };
        }

        [Fact]
        public void ShowsTheSpotReportThenTheChosenPairsForwards()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(17, 1, 12, 1);   // contributors' spot, international forwards
            List<string> objFilters = new List<string>();
            using (CFrmForexReport objForm = new CFrmForexReport())
            {
                // Description requests return before recording, so the filter list holds report
                // requests only.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT_CURRENCY_DESCRIPTION)
                    {
                        f_objDataSet = Descriptions();
                        return;
                    }
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nSegmentId + "/" + f_stRequest.l_nInstrumentType + strFilter);
                    // A filter naming a pair (1081=) gets the forward rows stamped 16:05, and any
                    // other gets the spot rows stamped 15:30, so the heading time shows which
                    // reply is displayed. Each reply has one zero price to check blanking.
                    f_objDataSet = strFilter.Contains("1081=")
                        ? Report("2026-12-11 16:05:00", new[] { "12", "1", "811", @"FUSDINR\01M", "US Dollar", "83.4100", "83.4400" },
                                                        new[] { "12", "1", "812", @"FUSDINR\03M", "US Dollar", "83.7000", "0" })
                        : Report("2026-12-11 15:30:00", new[] { "17", "1", "901", "SUSDINRCOMP", "US Dollar", "83.2500", "83.2700" },
                                                        new[] { "17", "1", "902", "SEURINRCOMP", "Euro", "0", "90.1300" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // Two rows means the spot reply has arrived.
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                // Spot goes out on segment 12 and instrument type 2, with report type 2.
                Assert.Equal(new[] { "12/2|1079=2|" }, objFilters);
                Assert.Equal(new[] { "SPOT", "FWD" }, new[] { (string)FormFields.Get<ComboBox>(objForm, "m_TPInstrumentComboBox").Items[0], (string)FormFields.Get<ComboBox>(objForm, "m_TPInstrumentComboBox").Items[1] });
                // The leading S is stripped, so SUSDINRCOMP shows as USDINRCOMP.
                Assert.Equal(new[] { "USDINRCOMP", "US Dollar", "83.2500", "83.2700" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "EURINRCOMP", "Euro", "", "90.1300" }, Row(dgvGrid, 1));   // a zero bid shows blank
                Assert.False(dgvGrid.Columns["Key"].Visible);
                // The reply's 2026-12-11 15:30:00 becomes 11-December-2026 15:30 IST: full month
                // name, no seconds, and a zone suffix.
                Assert.Equal("Forex - Forex Report   LUT : 11-December-2026 15:30 IST", objForm.Tag);

                // The user turns to the forwards: international only, USD against INR by default.
                FormFields.Get<ComboBox>(objForm, "m_TPInstrumentComboBox").SelectedItem = "FWD";
                // Only the international forwards were granted at log-on, and that is the type
                // shown.
                Assert.Equal("International", FormFields.Get<ComboBox>(objForm, "m_TPTypeComboBox").Text);
                // The handler is invoked by name rather than through a button click.
                FormFields.Call(objForm, "m_btnApplyforFwd_Click", null, System.EventArgs.Empty);
                // The wait is on the first symbol, not the row count, because the spot and forward
                // replies both have two rows.
                PumpUntil(() => Cell(dgvGrid, 0, "Symbol").StartsWith("USDINR\\01M"));
                // Forwards use segment 12, instrument type 1, report type 0 and the default pair
                // USDINR.
                Assert.Equal("12/1|1079=0|1081=USDINR|", objFilters[1]);
                Assert.Equal(new[] { @"USDINR\01M", "US Dollar", "83.4100", "83.4400" }, Row(dgvGrid, 0));
                // Here the zero is the ask, which is likewise blank, and the leading F is
                // stripped.
                Assert.Equal(new[] { @"USDINR\03M", "US Dollar", "83.7000", "" }, Row(dgvGrid, 1));
                Assert.Equal("Forex - Forex Report   LUT : 11-December-2026 16:05 IST", objForm.Tag);
            }
        }
    }
}
