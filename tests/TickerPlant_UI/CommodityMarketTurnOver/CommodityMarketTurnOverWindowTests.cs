using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity market turnover window (046: COMDTY > Market Turnover): it lists the commodity exchanges the user
    // may see; for MCX it asks the data web service for the turnover by commodity group first and by commodity name when
    // the user picks it (report type 2, then 1), for NCDEX by commodity, and shows the rows.
    public class CommodityMarketTurnOverWindowTests
    {
        private static DataSet Reply(string f_strFirst)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            objRows.Columns.Add("sCommodity");
            objRows.Columns.Add("nTurnOver");
            objRows.Columns.Add("nOpenInterest");
            objRows.Rows.Add(f_strFirst, "125000.50", "0");
            objRows.Rows.Add("ENERGY", "98000.25", "4100");
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Rows.Add("1481328000");
            return objReply;
        }

        [Fact]
        public void AsksForTheTurnOverByGroupThenByNameAndShowsIt()
        {
            LogOnWith(2, 1, 9, 1);   // MCX and NCDEX futures
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityMarketTurnOver objForm = new CFrmCommodityMarketTurnOver())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(objRequests.Count == 1 ? "BULLION" : "GOLD");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(new object[] { "MCX", "NCDEX" }, new[] { cmbExchange.Items[0], cmbExchange.Items[1] });
                Assert.Equal("MCX", cmbExchange.Text);
                Assert.Equal("Commodity-Group", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportBy").Text);
                tagInfoFeedRequestStructure stRequest = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_TURNOVER, stRequest.l_nMsgCode);
                Assert.Equal(new[] { 2, 1 }, new[] { stRequest.l_nSegmentId, stRequest.l_nInstrumentType });
                string strFilter = Encoding.ASCII.GetString(stRequest.l_btFilterCriteria);
                Assert.Contains("=2|", strFilter);   // report type 2: by commodity group
                Assert.EndsWith("=-1", strFilter);   // from the start: no update time yet
                DataView dvShown = (DataView)dgvGrid.DataSource;
                Assert.Equal(new[] { "BULLION", "ENERGY" }, new[] { Convert.ToString(dvShown[0]["sCommodity"]), Convert.ToString(dvShown[1]["sCommodity"]) });
                Assert.Equal("125000.50", Convert.ToString(dvShown[0]["nTurnOver"]));
                // Shown under the window's built-in columns.
                Assert.Equal("ENERGY", Convert.ToString(dgvGrid.Rows[1].Cells["sCommodity"].Value));

                // By commodity name: asked again with report type 1.
                int nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportBy").Text = "Commodity-Name";
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.DataSource is DataView && Convert.ToString(((DataView)dgvGrid.DataSource)[0]["sCommodity"]) == "GOLD");
                Assert.Contains("=1|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
                Assert.Equal("GOLD", Convert.ToString(((DataView)dgvGrid.DataSource)[0]["sCommodity"]));

                // NCDEX: asked for by commodity, no report-by choice.
                nAsked = objRequests.Count;
                cmbExchange.Text = "NCDEX";
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal(9, objRequests[objRequests.Count - 1].l_nSegmentId);
                Assert.False(FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportBy").Visible);
            }
        }
    }
}
