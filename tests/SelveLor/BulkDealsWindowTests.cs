/*
 * Drives the bulk deals window after a log-on that sets which exchanges the user may see. The
 * window is opened with a handler that logs each request as message code, segment and filter, and
 * answers from Reply by segment and filter. The test checks the exchange box, the order of the
 * requests and the grid. It then switches to the second exchange and checks its dates and deals.
 * Last, it logs on with one segment only and checks that nothing is asked for segment 4.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using Tests.SolveLia.EquityReports;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The bulk deals window (046: Corp. Info > Bulk Deals): its exchange box lists the cash markets the user may see (NSE,
    // BSE); for the exchange chosen it asks the data web service for the dates it holds ("1017=1"), then for the deals of
    // the date chosen ("1017=2|1017=<date>"), and shows them by symbol.
    public class BulkDealsWindowTests
    {
        /// <summary>
        /// "1017=1" gets two dates for any segment; any other filter gets two deals for segment 4
        /// and one deal for every other segment.
        /// </summary>
        private static DataSet Reply(int f_nSegment, string f_strFilter)
        {
            DataSet objDataSet = new DataSet();
            if (f_strFilter == "1017=1")
                Table(objDataSet, "Dates", new[] { "dtDateTime" }, new object[] { "05-Dec-2025" }, new object[] { "04-Dec-2025" });
            else if (f_nSegment == 4)
                Table(objDataSet, "Deals", new[] { "sSymbol", "sClientName", "nQuantity", "dtDateTime" },
                    new object[] { "YESBANK", "ABC Fund", "1500000", "05-Dec-2025" }, new object[] { "IDEA", "XYZ Capital", "9000000", "05-Dec-2025" });
            else
                Table(objDataSet, "Deals", new[] { "sSymbol", "sClientName", "nQuantity", "dtDateTime" },
                    new object[] { "SUZLON", "PQR Traders", "2500000", "05-Dec-2025" });
            return objDataSet;
        }

        /// <summary>
        /// The handler is attached before Show because the window asks for its dates as it opens,
        /// and that must be the first logged request. The caller owns the returned form and
        /// disposes it.
        /// </summary>
        private static global::SelveLor.CFrmBulkDeals Open(List<string> f_objRequests)
        {
            global::SelveLor.CFrmBulkDeals objForm = new global::SelveLor.CFrmBulkDeals();
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                lock (f_objRequests)
                    f_objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + ":" + strFilter);
                f_objDataSet = Reply(f_stRequest.l_nSegmentId, strFilter);
            };
            objForm.Show();
            return objForm;
        }

        [Fact]
        public void ShowsTheDealsOfTheExchangeAndDateChosenOnlyForTheExchangesTheUserMaySee()
        {
            short nCode = (short)WebServiceConstant.MsgCode.TERMINAL_BULK_DEALS;
            List<string> objRequests = new List<string>();
            // The test expects the box after this log-on to list both exchanges, with segment 4
            // chosen first.
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);
            using (global::SelveLor.CFrmBulkDeals objForm = Open(objRequests))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cboExchange = FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox");
                // The grid is expected to be bound to a DataView, not to the table itself; both
                // waits require it before the rows are read.
                PumpUntil(() => objRequests.Exists(s => s.Contains("1017=2")) && dgvGrid.DataSource is DataView);
                PumpUntil(() => dgvGrid.Rows.Count == 2 && dgvGrid.DataSource is DataView);

                Assert.Equal(new object[] { "NSE", "BSE" }, cboExchange.Items.Cast<object>().ToArray());
                Assert.Equal(nCode + "/4:1017=1", objRequests[0]);
                Assert.Contains(nCode + "/4:1017=2|1017=05-Dec-2025", objRequests);
                // This symbol is the second row of the reply but comes first in the grid, so the
                // rows are sorted by symbol.
                Assert.Equal("IDEA", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("XYZ Capital", Cell(dgvGrid, 0, "sClientName"));
                Assert.Equal("YESBANK", Cell(dgvGrid, 1, "sSymbol"));

                // BSE chosen: its dates, then its deals.
                cboExchange.SelectedIndex = 1;
                // Choosing the second exchange must lead to a dates request and then a deals
                // request, both for segment 3, and one deal in the grid.
                PumpUntil(() => objRequests.Contains(nCode + "/3:1017=2|1017=05-Dec-2025") && dgvGrid.Rows.Count == 1 && dgvGrid.DataSource is DataView);
                Assert.Contains(nCode + "/3:1017=1", objRequests);
                Assert.Equal("SUZLON", Cell(dgvGrid, 0, "sSymbol"));
            }

            // A user who may see BSE only is offered BSE only, and the window asks for nothing of NSE.
            objRequests.Clear();
            EquityReportsTestData.LogOnWith(3, 1);
            using (global::SelveLor.CFrmBulkDeals objForm = Open(objRequests))
            {
                // Waiting for the deals request means the window has finished its opening requests
                // before the check for segment 4 runs.
                PumpUntil(() => objRequests.Exists(s => s.Contains("1017=2")));
                Assert.Equal(new object[] { "BSE" }, FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox").Items.Cast<object>().ToArray());
                Assert.DoesNotContain(objRequests, s => s.Contains("/4:"));
            }
        }
    }
}
