using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.BelbeNor
{
    // Market TurnOver (046: DERV > Market TurnOver): it lists the exchanges whose derivatives the user may see (NSE
    // only here: no MCX-SX right), asks the data web service for the chosen one's turnover and shows it; the timer asks
    // only for what changed since the reply.
    public class DerivativeMarketTurnOverWindowTests
    {
        private static DataSet TurnOver()
        {
            DataSet objReply = Reply(1765467300, new[] { "sDescription", "nNoOfContracts", "nTurnOver" },
                new[] { "Index Futures", "152340", "8712.55" }, new[] { "Stock Options", "0", "0.00" });
            objReply.Tables[1].Columns.Add("MaxDateTime");
            objReply.Tables[1].Rows[0]["MaxDateTime"] = "2026-12-11 15:30:00";
            return objReply;
        }

        [Fact]
        public void ShowsTheTurnoverOfTheExchangesTheUserMaySee()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmDerivativeMarketTurnOver objForm = new global::BelbeNor.CFrmDerivativeMarketTurnOver())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = TurnOver();
                };
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                // Each answer is bound once. Load asks twice and the first show once, each from a worker that reads the
                // window's one request member when it runs: one may read it half rebuilt by the next (its filter, set last,
                // missing), and the refresh is asked once all three are answered, so that it alone reads it.
                int nBound = 0;
                dgvGrid.DataSourceChanged += delegate { if (dgvGrid.DataSource != null) nBound++; };
                objForm.Show();
                PumpUntil(() => nBound == 3);

                Assert.Equal(1, cmbExchange.Items.Count);
                Assert.Equal("NSE", cmbExchange.Text);
                tagInfoFeedRequestStructure stFirst = objRequests.Find(r => r.l_btFilterCriteria != null);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_TURNOVER, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                Assert.Equal("|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal("Derivatives - Market TurnOver   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // The refresh asks for what changed since the reply; a zero is shown blank.
                objForm.FormAndProcessRequest();
                PumpUntil(() => nBound == 4);
                Assert.Equal("|1195=1765467300|", Encoding.ASCII.GetString(objRequests[3].l_btFilterCriteria));
                Assert.Equal(new[] { "Index Futures", "152340", "8712.55" }, new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 0, "nNoOfContracts"), Cell(dgvGrid, 0, "nTurnOver") });
                Assert.Equal("", Cell(dgvGrid, 1, "nNoOfContracts"));
            }
        }
    }
}
