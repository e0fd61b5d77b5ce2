using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.WorldCurrenciesInINR
{
    // World currencies in INR (046: World Currencies In INR). On opening, and on each refresh, it asks the data web
    // service for the cross-currency report (segment 12, instrument type 3); the reply holds the spot rows, the forward
    // rows and each one's last update time. The window shows the spot rows when the user holds the contributors' spot
    // entitlement (17/1), the forward rows under the forward one (17/3), a zero value blank, and heads itself with the
    // later of the shown parts' update times. A reply without all four tables is ignored: the last good one stays.
    // (The INR rates themselves come computed from the service; the window only chooses and shows them.)
    public class WorldCurrenciesInINRWindowTests
    {
        private static readonly string[] COLUMNS = { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "Symbol", "CURRENCYNAME", "nBid", "nAsk" };

        private static DataTable Rows(params string[][] f_arrRows)
        {
            DataTable objTable = new DataTable();
            foreach (string strColumn in COLUMNS)
                objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objTable;
        }

        private static DataTable Stamp(string f_strTime)
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("MaxDateTime");
            objTable.Rows.Add(f_strTime);
            return objTable;
        }

        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            objReply.Tables.Add(Rows(new[] { "17", "1", "901", "USDINR", "US Dollar", "83.2500", "83.2700" },
                                     new[] { "17", "1", "902", "EURINR", "Euro", "90.1100", "0" }));
            objReply.Tables.Add(Rows(new[] { "17", "3", "911", "USDINR1M", "US Dollar 1M", "83.4100", "83.4400" }));
            objReply.Tables.Add(Stamp("2026-12-11 15:30:00"));
            objReply.Tables.Add(Stamp("2026-12-11 16:05:00"));
            return objReply;
        }

        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            return new[] { Cell(f_dgvGrid, f_nRow, "CURRENCYNAME"), Cell(f_dgvGrid, f_nRow, "nBid"), Cell(f_dgvGrid, f_nRow, "nAsk") };
        }

        [Fact]
        public void ShowsTheEntitledSpotAndForwardRatesAndKeepsThemWhenAReplyIsIncomplete()
        {
            LogOnWith(17, 1, 17, 3);
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            Func<DataSet> fnReply = Reply;
            using (CFrmWorldCurrenciesInINR objForm = new CFrmWorldCurrenciesInINR())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = fnReply();
                };
                // It shows the columns of its built-in column profile.
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                PumpUntil(() => dgvGrid.Rows.Count == 3);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FOREX_CROSS_CURRENCY_REPORT, objRequests[0].l_nMsgCode);
                Assert.Equal(12, objRequests[0].l_nSegmentId);
                Assert.Equal(3, objRequests[0].l_nInstrumentType);
                Assert.Equal(new[] { "US Dollar", "83.2500", "83.2700" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "Euro", "90.1100", "" }, Row(dgvGrid, 1));   // a zero ask shows blank
                Assert.Equal(new[] { "US Dollar 1M", "83.4100", "83.4400" }, Row(dgvGrid, 2));
                // The forward part's time (16:05) is the later one.
                Assert.Equal("Forex - World Currencies In INR   LUT : 11-December-2026 16:05 IST", objForm.Tag);

                // The refresh without the forward entitlement: the spot rows only, headed with their own time.
                LogOnWith(17, 1);
                objForm.FormAndProcessRequest();
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "US Dollar", "83.2500", "83.2700" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "Euro", "90.1100", "" }, Row(dgvGrid, 1));
                Assert.Equal("Forex - World Currencies In INR   LUT : 11-December-2026 15:30 IST", objForm.Tag);

                // A reply missing its update-time tables: ignored, the grid keeps what it shows.
                fnReply = () => { DataSet objShort = Reply(); objShort.Tables.RemoveAt(3); objShort.Tables.RemoveAt(2); return objShort; };
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked);
                Pump(300);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "Euro", "90.1100", "" }, Row(dgvGrid, 1));
            }
        }
    }
}
