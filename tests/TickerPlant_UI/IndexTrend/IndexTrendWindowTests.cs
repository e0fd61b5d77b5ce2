using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Indices
{
    // The index trend window (046: EQ > Quantitative Analysis > Indices): it lists the equity exchanges the user
    // holds rights for, asks the data web service for the chosen one's index trends and shows them, with the date
    // of the reply (seconds since 1980) in its title; Apply asks again for the exchange now chosen.
    public class IndexTrendWindowTests
    {
        [Fact]
        public void ShowsTheIndexTrendsOfTheChosenExchangeWithTheReplyDate()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmIndexTrend objForm = new CFrmIndexTrend())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    foreach (string strColumn in new[] { "sIndexName", "nClose", "nChange1Week" })
                        objRows.Columns.Add(strColumn);
                    objRows.Rows.Add(f_stRequest.l_nSegmentId == 4 ? "NIFTY 50" : "SENSEX", "26100.5", "1.2");
                    objRows.Rows.Add(f_stRequest.l_nSegmentId == 4 ? "NIFTY BANK" : "BANKEX", "59010", "-0.4");
                    objReply.Tables.Add("Stamps").Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP);
                    objReply.Tables[1].Rows.Add("1481470200");   // 11 December 2026 15:30
                    f_objDataSet = objReply;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);
                Pump(200);

                // NSE first: its equity, no filter.
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(new[] { "NSE", "BSE" }, new[] { Convert.ToString(cmbExchange.Items[0]), Convert.ToString(cmbExchange.Items[1]) });
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_INDEX_TREND, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 4, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                Assert.Equal("", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("NIFTY BANK", Cell(dgvGrid, 1, "sIndexName"));
                Assert.Equal("Quantitative Analysis - Indices - LUT : 11-December-2026 IST", Convert.ToString(objForm.Tag));

                // BSE and Apply: BSE's equity, its indices.
                cmbExchange.SelectedIndex = 1;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sIndexName") == "SENSEX");
                Assert.Equal(new[] { 3, 1 }, new[] { objRequests[1].l_nSegmentId, objRequests[1].l_nInstrumentType });
                Assert.Equal("59010", Cell(dgvGrid, 1, "nClose"));
                Assert.Equal("-0.4", Cell(dgvGrid, 1, "nChange1Week"));
            }
        }

        // A click on the header of a column the window does not sort (the index name) leaves its data in place:
        // choosing the fields again still shows the indices.
        [Fact]
        public void KeepsTheIndicesWhenAHeaderThatDoesNotSortIsClicked()
        {
            LogOnWith(4, 1, 3, 1);
            using (CFrmIndexTrend objForm = new CFrmIndexTrend())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    foreach (string strColumn in new[] { "sIndexName", "nClose" })
                        objRows.Columns.Add(strColumn);
                    objRows.Rows.Add("NIFTY 50", "26100.5");
                    objRows.Rows.Add("NIFTY BANK", "59010");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                FormFields.Call(objForm, "m_dgvGridView_CellClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["sIndexName"].Index, -1));
                FormFields.Call(objForm, "m_objFrmUISelectFields_m_eventApplySelectFields", objForm.m_objColumnInfo);
                Pump(200);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("NIFTY BANK", Cell(dgvGrid, 1, "sIndexName"));
            }
        }
    }
}
