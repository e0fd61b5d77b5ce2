using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The market turnover window (046: EQ > Market TurnOver): it lists the exchanges the user holds equity rights
    // for, asks the data web service for the chosen one's turnover and shows it; the timer asks only for what
    // changed since the reply, and another exchange starts again from the whole.
    public class MarketTurnOverWindowTests
    {
        [Fact]
        public void ShowsTheTurnoverOfTheChosenExchange()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmMarketTurnOver objForm = new CFrmMarketTurnOver())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, new[] { "sHeading", "sDescription", "nTradedVolume", "nTurnOver" },
                        new[] { "", "Total", "152340", "8712.55" }, new[] { "OT", "Equity", "150000", "8600.10" }, new[] { "", "Debt", "0", "0.00" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // NSE first (its equity), the whole turnover.
                Assert.Equal(new[] { "NSE", "BSE" }, new[] { Convert.ToString(cmbExchange.Items[0]), Convert.ToString(cmbExchange.Items[1]) });
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_MARKET_TURNOVER, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 4, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));

                // Under the window's built-in columns; the refresh asks for what changed since the reply.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 3 && Cell(dgvGrid, 1, "nTurnOver") != "");
                Assert.Equal("1195=1765467300", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal("Equity", Cell(dgvGrid, 1, "sDescription"));
                Assert.Equal("8600.10", Cell(dgvGrid, 1, "nTurnOver"));
                Assert.Equal("", Cell(dgvGrid, 2, "nTradedVolume"));   // a zero is shown blank
                Assert.Contains("Equity - Market TurnOver", Convert.ToString(objForm.Tag));

                // BSE: its equity, from the whole again.
                cmbExchange.SelectedIndex = 1;
                PumpUntil(() => objRequests.Count >= 3);
                Assert.Equal(new[] { 3, 1 }, new[] { objRequests[2].l_nSegmentId, objRequests[2].l_nInstrumentType });
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(objRequests[2].l_btFilterCriteria));
            }
        }

        // A user with NSE's F&O rights only is offered NSE, and its F&O turnover is asked for.
        [Fact]
        public void OffersNseToAUserWithItsFutureAndOptionRightsOnly()
        {
            LogOnWith(4, 2);   // NSE F&O
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmMarketTurnOver objForm = new CFrmMarketTurnOver())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, new[] { "sHeading", "sDescription", "nTradedVolume", "nTurnOver" }, new[] { "", "Total", "152340", "8712.55" });
                };
                objForm.Show();
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                PumpUntil(() => objRequests.Count >= 1);
                Assert.Equal(new[] { "NSE" }, new[] { Convert.ToString(cmbExchange.Items[0]) });
                Assert.Equal(new[] { 4, 2 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
            }
        }
    }
}
