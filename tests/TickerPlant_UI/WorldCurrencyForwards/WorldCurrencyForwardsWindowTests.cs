using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.WorldCurrencyForwards
{
    // World currency forwards (046: World Currency Forwards). On opening it asks the data web service for the
    // international forex forwards; the reply holds one row per currency and tenor. The window folds them into one row
    // per currency with its 1M, 2M, 3M, 6M and 1Y quotes as "bid/ask": a currency's tenors are tagged in the symbol
    // (\01M ... \01Y), INR's by month offset (" 0M" is the 1M column ... " 11M" the 1Y column).
    public class WorldCurrencyForwardsWindowTests
    {
        // The reply's 18 columns (the window adds its key and chart columns after them).
        private static readonly string[] COLUMNS = { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "Symbol", "DisplayName",
            "CURRENCYNAME", frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE, "Segment", "Instrument",
            "c10", "c11", "c12", "c13", "c14", "c15", "c16", "c17" };

        private static DataSet Reply(bool f_bWithoutINR6M = false)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in COLUMNS)
                objRows.Columns.Add(strColumn);
            int nFTCode = 700;
            Action<string, string, string, string> fnRow = (f_strSymbol, f_strCurrency, f_strBid, f_strAsk) =>
                objRows.Rows.Add("12", "2", (++nFTCode).ToString(), f_strSymbol, f_strCurrency, f_strCurrency, f_strBid, f_strAsk, "", "", "", "", "", "", "", "", "", "");
            fnRow(@"EURUSD\01M", "EUR", "1.0852", "1.0855");
            fnRow(@"EURUSD\02M", "EUR", "1.0861", "1.0865");
            fnRow(@"EURUSD\03M", "EUR", "1.0871", "1.0875");
            fnRow(@"EURUSD\06M", "EUR", "1.0902", "1.0907");
            fnRow(@"EURUSD\01Y", "EUR", "1.0950", "1.0956");
            fnRow("USDINR 0M", "INR", "83.41", "83.44");
            fnRow("USDINR 1M", "INR", "83.55", "83.59");
            fnRow("USDINR 2M", "INR", "83.70", "83.75");
            if (!f_bWithoutINR6M)
                fnRow("USDINR 5M", "INR", "84.12", "84.18");
            fnRow("USDINR 11M", "INR", "84.95", "85.03");
            DataTable objStamp = objReply.Tables.Add("Stamp");
            objStamp.Columns.Add("MaxDateTime");
            objStamp.Rows.Add("2026-12-11 16:05:00");
            return objReply;
        }

        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            List<string> objCells = new List<string>();
            foreach (string strColumn in new[] { "Symbol", frmUIBase.TERMINAL_COLUMN_ONEMONTH_BIDASK, frmUIBase.TERMINAL_COLUMN_TWOMONTHS_BIDASK,
                frmUIBase.TERMINAL_COLUMN_THREEMONTHS_BIDASK, frmUIBase.TERMINAL_COLUMN_SIXMONTHS_BIDASK, frmUIBase.TERMINAL_COLUMN_ONEYEAR_BIDASK })
                objCells.Add(Cell(f_dgvGrid, f_nRow, strColumn));
            return objCells.ToArray();
        }

        [Fact]
        public void FoldsEachCurrencysTenorsIntoOneRowOfBidAskQuotes()
        {
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            bool bWithoutINR6M = false;
            using (CFrmWorldCurrencyForwards objForm = new CFrmWorldCurrencyForwards())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(bWithoutINR6M);
                };
                // It shows the columns of its built-in column profile.
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FOREX_WORLD_CURRENCY_FORWARDS, objRequests[0].l_nMsgCode);
                Assert.Equal(12, objRequests[0].l_nSegmentId);
                Assert.Equal(new[] { "EUR", "1.0852/1.0855", "1.0861/1.0865", "1.0871/1.0875", "1.0902/1.0907", "1.0950/1.0956" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "INR", "83.41/83.44", "83.55/83.59", "83.70/83.75", "84.12/84.18", "84.95/85.03" }, Row(dgvGrid, 1));
                Assert.Equal("Forex - World Currency Forwards   LUT : 11-December-2026 16:05 IST", objForm.Tag);

                // A currency without a 6M quote shows that column empty, not the previous currency's quote.
                bWithoutINR6M = true;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SIXMONTHS_BIDASK) != "84.12/84.18");
                Assert.Equal(new[] { "INR", "83.41/83.44", "83.55/83.59", "83.70/83.75", "", "84.95/85.03" }, Row(dgvGrid, 1));
            }
        }
    }
}
