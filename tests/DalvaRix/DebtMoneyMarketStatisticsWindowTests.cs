/*
 * Drives the debt market statistics form through its web-service event. A delegate records each
 * request under a lock on the shared list and answers with a fixed reply, so the tests can check
 * both what the form asks for and what its grid shows. The first test checks that the first
 * request covers today's dates, that the second covers the trade date the reply carries, and which
 * columns are shown or hidden. The second test checks that a sort picked by clicking a column
 * header still holds after a refresh that brings in a new row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The debt market statistics window (046: FI&MM > Market Statistics): for the exchange and instrument the user may
    // see (here BSE's corporate bonds) it asks the data web service for the day's trades, then for those of the day the
    // service last has data for, and shows each bond's trade statistics.
    public class DebtMoneyMarketStatisticsWindowTests
    {
        [Fact]
        public void ShowsTheTradesOfBSEsCorporateBondsOnTheLastDataDay()
        {
            // The segment logged on with here, 3, is the l_nSegmentId the first request is checked
            // against below.
            LogOnWith(3, 1);   // BSE
            WindowDriver.SetVisualDefaults();
            // The handler fills this list and the assertions read it after pumping, so the order
            // of entries is the order in which the form asked.
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyMarketStastics objForm = new CFrmDebtMoneyMarketStastics())
            {
                // Every request gets the same reply, so the second request, made for the reply's
                // trade date, brings back the same two rows.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // Both rows carry LastTradeDate 2026-12-11, and the second request's dates are
                    // checked against that value. nFTCode repeats sScripID in each row.
                    f_objDataSet = Reply(0,
                        new[] { "LastTradeDate", "sISIN", "sScripID", "InstrumentDescription", "nCouponRate", "nLastTradedPrice", "nLastTradedYield", "nTradedVolume", "nWAP", "nWAY", "nFTCode" },
                        new[] { "2026-12-11", "INE906B07CB9", "947381", "NHAI", "8.50", "102.35", "7.81", "120", "102.30", "7.82", "947381" },
                        new[] { "2026-12-11", "INE134E08LX2", "973526", "PFC", "7.35", "99.10", "7.52", "250", "99.05", "7.53", "973526" });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                // The grid is two levels down: the form's m_dgvGridView field holds an object
                // whose own m_dgvGridView field is the DataGridView.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                // The wait needs both conditions, since the two rows can reach the grid from the
                // first reply before the second request is sent.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                Assert.Equal("BSE", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
                Assert.Equal("CORPORATE BONDS", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxInstrumentType").Text);
                // The enum value is cast to short so it compares equal to the request's l_nMsgCode
                // field.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTMONEY_MARKETSTATICTICS_MSG_CODE, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 3, (int)CUIFunctions.enumInstrumentType.CORPORATE_BONDS_BSE }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                // Uses the same dd-MMM-yyyy pattern as the second request, for example 11 Dec 2026
                // gives "11-Dec-2026". Both dates in the first filter are today.
                string strToday = DateTime.Today.ToString("dd-MMM-yyyy");
                // The first filter ends in "ALL" and the second in "ALL1", so the two requests
                // differ in that field as well as in their dates.
                Assert.Equal("|1129=4|1128=" + strToday + "|1127=" + strToday + "|1173=ALL|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                // The reply's day (its time stamp, 11 Dec 2026): the window asks for that day's trades.
                Assert.Equal("|1129=4|1128=11-Dec-2026|1127=11-Dec-2026|1173=ALL1|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                // Rows stay in reply order here, NHAI then PFC, because no sort has been picked.
                Assert.Equal(new[] { "947381", "973526" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sScripID"));
                Assert.Equal(new[] { "NHAI", "PFC" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "InstrumentDescription"));
                Assert.Equal(new[] { "102.35", "99.10" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "nLastTradedPrice"));
                Assert.Equal(new[] { "120", "250" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "nTradedVolume"));
                // The grid holds a Key column that the form hides.
                Assert.False(dgvGrid.Columns["Key"].Visible);
            }
        }

        [Fact]
        public void KeepsTheUsersSortWhenTheTradesAreAskedAgain()
        {
            LogOnWith(3, 1);   // BSE
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            // Only seven columns are used here, and PFC comes before NHAI, so a sort by issuer
            // visibly reorders the rows.
            string[] arrColumns = { "LastTradeDate", "sISIN", "sScripID", "InstrumentDescription", "nLastTradedPrice", "nTradedVolume", "nFTCode" };
            string[][] arrRows =
            {
                new[] { "2026-12-11", "INE134E08LX2", "973526", "PFC", "99.10", "250", "973526" },
                new[] { "2026-12-11", "INE906B07CB9", "947381", "NHAI", "102.35", "120", "947381" },
            };
            using (CFrmDebtMoneyMarketStastics objForm = new CFrmDebtMoneyMarketStastics())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The reply is rebuilt from arrRows on every call. Because the delegate
                    // captures the variable, reassigning arrRows below changes the next reply.
                    f_objDataSet = Reply(0, arrColumns, arrRows);
                    // The second table also lists the bonds' descriptions, for the symbol list.
                    f_objDataSet.Tables[1].Columns.Add("InstrumentDescription");
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                // The user sorts by issuer; then asks again, and a third bond has traded since.
                FormFields.Call(objForm, "m_dgvGridView_CellClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["InstrumentDescription"].Index, -1));
                // A click on the header (row index -1) sorts by issuer ascending, so NHAI now
                // comes before PFC.
                Assert.Equal(new[] { "NHAI", "PFC" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "InstrumentDescription"));
                // A new array with IRFC added last. In reply order the rows would be PFC, NHAI,
                // IRFC.
                arrRows = new[] { arrRows[0], arrRows[1], new[] { "2026-12-11", "INE053F07AB8", "961234", "IRFC", "101.20", "90", "961234" } };
                // The apply button sends a new request, which picks up the three-row reply.
                WindowDriver.Click(objForm, "m_ButtonApplyNSEWDM");
                PumpUntil(() => dgvGrid.Rows.Count == 3);

                // IRFC arrives last but is shown first, which proves the issuer sort was applied
                // again to the fresh rows instead of keeping reply order.
                Assert.Equal(new[] { "IRFC", "NHAI", "PFC" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "InstrumentDescription"));
            }
        }
    }
}
