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
    // The LIBOR report window (046: FI&MM > LIBOR): it asks the data web service for the current LIBOR fixings and shows
    // them, each row keyed (segment|instrument|FT code|symbol) for the chart and the market watch; the matrix view asks
    // for the matrix instead.
    public class DebtMoneyLIBORReportWindowTests
    {
        [Fact]
        public void ShowsTheFixingsKeyedForTheChart()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyLIBORReport objForm = new CFrmDebtMoneyLIBORReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300,
                        new[] { "sIndexName", "sLongDescription", "sFixingType", "sCurrencyName", "sCurrencyRate", "nSegmentId", "nInstrumentType", "nFTCode", "sSymbol", "nDate" },
                        new[] { "USD LIBOR 3M", "US Dollar 3 Month", "3M", "USD", "5.32", "27", "1", "101", "USD3M", "2026-12-10" },
                        new[] { "GBP LIBOR 6M", "Sterling 6 Month", "6M", "GBP", "5.10", "27", "1", "205", "GBP6M", "2026-12-10" });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { CUIFunctions.GetSegmentIdForString("LIBOR"), 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                // A window newly opened asks for the latest fixings: no from or to date.
                Assert.Equal("|0|0", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
                int nAsked = objRequests.Count;
                Assert.Equal(new[] { "USD LIBOR 3M", "GBP LIBOR 6M" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sIndexName"));
                Assert.Equal(new[] { "27|1|101|USD3M", "27|1|205|GBP6M" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "Key"));
                Assert.Equal("10-Dec-2026", Convert.ToString(dgvGrid.Rows[0].Cells["Date"].Value));
                Assert.False(dgvGrid.Columns["sLongDescription"].Visible);

                // The matrix view asks for the matrix.
                objForm.ViewType = 2;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_LIBOR_MATRIX, objRequests[nAsked].l_nMsgCode);
            }
        }
    }
}
