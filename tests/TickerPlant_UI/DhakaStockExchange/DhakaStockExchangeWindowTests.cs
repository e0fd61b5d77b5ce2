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
    // The Dhaka Stock Exchange latest price report (046: EQ > Dhaka Stock Exchange > Latest Price Report): it asks
    // the data web service for the Dhaka indices, shows them with their names' repeated spaces dropped and their
    // zeros blank, and the next request asks only for what changed since the reply's newest time stamp.
    public class DhakaStockExchangeWindowTests
    {
        [Fact]
        public void ShowsTheIndicesAndAsksOnlyForChangesAfterTheReply()
        {
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (FrmDhakaStockExchange objForm = new FrmDhakaStockExchange())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1481470200, new[] { "IndexName", frmUIBase.TERMINAL_COLUMN_NFTCODE, frmUIBase.TERMINAL_COLUMN_SINDEX_SYMBOL,
                        frmUIBase.TERMINAL_COLUMN_INDEX_VALUE, frmUIBase.TERMINAL_COLUMN_INDEX_CHANGE },
                        new[] { "DSE  Broad Index", "1", "DSEX", "5210.4", "-12.5" }, new[] { "DSE 30 Index", "2", "DS30", "1902.1", "0" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DSE_INFO, objRequests[0].l_nMsgCode);
                Assert.Equal("|1=0|2=-1|3=-1|4=1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));   // the whole, first
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("DSE Broad Index ", Cell(dgvGrid, 0, "IndexName"));
                Assert.Equal("5210.4", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_INDEX_VALUE));
                Assert.Equal("-12.5", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_INDEX_CHANGE));
                Assert.Equal("", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_INDEX_CHANGE));   // a zero is shown blank
                Assert.Equal("1|1|0|2|DS30", Convert.ToString(((DataTable)dgvGrid.DataSource).Rows[1]["Key"]));   // the chart key

                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal("|1=0|2=-1|3=1481470200|4=1|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
            }
        }
    }
}
