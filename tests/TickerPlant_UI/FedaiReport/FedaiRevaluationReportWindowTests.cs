/*
 * Drives the forex revaluation window through its data-request event. A stub records each request
 * as "message code/segment/instrument type|filter" and answers with a rates table and a notes
 * table, whose USD spot depends on the filter. The test pumps the message loop until the grid
 * shows that reply. The first reply must be in the grid before the year and month change, because
 * the later waits count requests from that point and look for the March spot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.FedaiReport
{
    // FEDAI - Forex Revaluation Report (046: CfrmFedaiReport_New, charting on). On opening it asks the data web service
    // for the latest month's revaluation rates (segment 47, an empty filter); choosing an earlier month asks for that
    // month ("10059=<year>-<month>"). It shows each currency's spot and 1M-12M rates (its FT code hidden) and the
    // reply's notes under the grid.
    public class FedaiRevaluationReportWindowTests
    {
        /// <summary>
        /// The reply's rate columns in order. Reply builds its columns from this array, and its row
        /// values are positional, so adding or moving a column shifts every value after it. The
        /// last column carries the FT code that the form hides.
        /// </summary>
        private static readonly string[] COLUMNS = { "Code", "SPOT", "1M", "2M", "3M", "4M", "5M", "6M", "7M", "8M", "9M", "12M", frmUIBase.TERMINAL_COLUMN_NFTCODE };

        private static DataSet Reply(string f_strFilter)
        {
            DataSet objReply = new DataSet();
            DataTable objRates = objReply.Tables.Add("Rates");
            foreach (string strColumn in COLUMNS)
                objRates.Columns.Add(strColumn);
            // The USD spot shows which request the grid answers. An empty filter (the opening
            // request) gives 83.2350, a filter ending "-3" (March) gives 82.9100, and any other
            // filter, such as the year change, gives 83.0400.
            string strUsdSpot = f_strFilter == "" ? "83.2350" : f_strFilter.EndsWith("-3") ? "82.9100" : "83.0400";
            // Positional values: Code, SPOT, 1M to 9M, 12M, then the FT code. Only the spot varies
            // between replies.
            objRates.Rows.Add("USD", strUsdSpot, "83.41", "83.55", "83.70", "83.84", "83.97", "84.12", "84.26", "84.40", "84.55", "84.95", "5001");
            objRates.Rows.Add("JPY*", "55.6200", "55.88", "56.10", "56.35", "56.59", "56.80", "57.02", "57.25", "57.47", "57.70", "58.30", "5002");
            DataTable objNotes = objReply.Tables.Add("Notes");
            objNotes.Columns.Add("sNote");
            // The form shows these after "Notes:", each note followed by a newline.
            objNotes.Rows.Add("* per 100 units");
            objNotes.Rows.Add("Rates as at month end");
            return objReply;
        }

        /// <summary>
        /// Joins the Code, SPOT, 1M and 12M cells with spaces, for example "USD 83.2350 83.41
        /// 84.95". The other tenors are not checked.
        /// </summary>
        private static string Row(DataGridView f_dgvGrid, int f_nRow)
        {
            return Cell(f_dgvGrid, f_nRow, "Code") + " " + Cell(f_dgvGrid, f_nRow, "SPOT") + " " + Cell(f_dgvGrid, f_nRow, "1M") + " " + Cell(f_dgvGrid, f_nRow, "12M");
        }

        [Fact]
        public void ShowsTheLatestMonthsRatesThenTheChosenMonths()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objRequests = new List<string>();
            using (CfrmFedaiReport_New objForm = new CfrmFedaiReport_New())
            {
                objForm.IsChartApply = true;
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    // The list is locked because the handler may run on a different thread from
                    // the test.
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + "/" + f_stRequest.l_nInstrumentType + "|" + strFilter);
                    // The reply goes back to the form through the ref parameter.
                    f_objDataSet = Reply(strFilter);
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                PumpUntil(() => dgvGrid.Rows.Count == 2);
                // Nothing follows the bar, so the opening request carries an empty filter.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FEDAI_NEW_REPORT + "/47/4|", objRequests[0]);
                Assert.Equal("USD 83.2350 83.41 84.95", Row(dgvGrid, 0));
                Assert.Equal("JPY* 55.6200 55.88 58.30", Row(dgvGrid, 1));
                Assert.False(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NFTCODE].Visible);
                Assert.Equal("Notes:\n* per 100 units\nRates as at month end\n", FormFields.Get<Label>(objForm, "m_LabelNote").Text);

                // The user turns to March of last year.
                int nYear = DateTime.Today.Year - 1;
                // Counting the requests so far makes the next wait wait for the one the year
                // change causes, not the opening one.
                int nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxYear").SelectedItem = nYear;   // asks for the month shown, in that year
                PumpUntil(() => objRequests.Count > nAsked);
                // Gives the year's reply (spot 83.0400) time to reach the grid before the month
                // changes, so it cannot replace the March reply afterwards.
                Pump(300);
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxMonth").SelectedItem = "Mar";
                // Only a filter ending "-3" yields this spot, so the wait ends on the March reply.
                PumpUntil(() => Cell(dgvGrid, 0, "SPOT") == "82.9100");
                // Contains is used rather than an index because the year change adds its own
                // request first.
                Assert.Contains((short)WebServiceConstant.MsgCode.TERMINAL_FEDAI_NEW_REPORT + "/47/4|10059=" + nYear + "-3", objRequests);
                Assert.Equal("USD 82.9100 83.41 84.95", Row(dgvGrid, 0));
            }
        }
    }
}
