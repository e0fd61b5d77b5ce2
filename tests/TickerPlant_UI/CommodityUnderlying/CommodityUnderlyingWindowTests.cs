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
    // The commodity underlyings window (046: COMDTY > Underlyings): it lists the commodity exchanges the user may see
    // (MCX, NCDEX), asks the data web service for the chosen exchange's underlyings (of its spot instrument when the user
    // may see spot) from the start, and shows the rows with the time of the data in its title.
    public class CommodityUnderlyingWindowTests
    {
        private static DataSet Reply(string f_strSymbol)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            objRows.Columns.Add("sSymbol");
            objRows.Columns.Add("nSpotPrice");
            objRows.Rows.Add(f_strSymbol, "71250");
            objRows.Rows.Add("SILVER", "88120");
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add("MaxDateTime");
            objStamps.Rows.Add("1481328000", "11-Dec-2026 10:15:00");
            return objReply;
        }

        [Fact]
        public void AsksForTheSpotUnderlyingsOfTheChosenExchangeAndShowsThem()
        {
            LogOnWith(2, 1, 2, 2, 9, 1);   // MCX futures and spot, NCDEX futures
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityUnderlying objForm = new CFrmCommodityUnderlying())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(f_stRequest.l_nSegmentId == 2 ? "GOLD" : "GUARSEED");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 2);

                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(new object[] { "MCX", "NCDEX" }, new[] { cmbExchange.Items[0], cmbExchange.Items[1] });
                tagInfoFeedRequestStructure stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_UNDERLYINGS, stRequest.l_nMsgCode);
                Assert.Equal(new[] { 2, (int)CUIConstants.MCXInstrumentType.SPOT }, new[] { stRequest.l_nSegmentId, stRequest.l_nInstrumentType });
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));
                Assert.Equal("GOLD", Convert.ToString(((DataTable)dgvGrid.DataSource).Rows[0]["sSymbol"]));
                // Shown under the window's built-in columns.
                Assert.Equal("GOLD", Convert.ToString(dgvGrid.Rows[0].Cells["sSymbol"].Value));
                Assert.Contains("LUT : 11-December-2026", Convert.ToString(objForm.Tag));

                // NCDEX, whose spot the user may not see: asked for afresh, its rows shown.
                int nAsked = objRequests.Count;
                cmbExchange.SelectedIndex = 1;
                PumpUntil(() => objRequests.Count > nAsked && Convert.ToString(((DataTable)dgvGrid.DataSource).Rows[0]["sSymbol"]) == "GUARSEED");
                stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal(9, stRequest.l_nSegmentId);
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));
                Assert.Equal("GUARSEED", Convert.ToString(((DataTable)dgvGrid.DataSource).Rows[0]["sSymbol"]));
            }
        }
    }
}
