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
    // The statistical analysis window (Sharpe / Sortino / Treynor ratio of a NIFTY 50 stock): restored from a
    // workspace, it asks the data web service again with its stored filter ('~' for '|'), and from the monthly
    // closes (in hundredths), index closes and risk-free rates of the reply it shows, for each month from the 13th
    // on, the past 12 months' mean log return, deviation, Sharpe, Sortino, beta and Treynor ratio (truncated).
    public class StatisticAnalysisWindowTests
    {
        [Fact]
        public void ShowsTheRatiosOfEachTwelveMonthWindow()
        {
            int[] arrClose = { 100, 102, 101, 105, 107, 106, 110, 112, 111, 115, 117, 116, 120, 123 };
            int[] arrIndex = { 1000, 1010, 1005, 1020, 1030, 1025, 1040, 1050, 1045, 1060, 1070, 1065, 1080, 1090 };
            string[] arrRiskFree = { "0.005", "0.006", "0.005", "0.007", "0.006", "0.005", "0.006", "0.007", "0.005", "0.006", "0.006", "0.005", "0.007", "0.006" };
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (FrmStatisticAnalysis objForm = new FrmStatisticAnalysis("Sharpe"))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    foreach (string strColumn in new[] { "EquityExpiry", frmUIBase.TERMINAL_COLUMN_NCLOSING_PRICE, frmUIBase.TERMINAL_COLUMN_NCLOSE_INDEXVALUE,
                        "nRiskFreeRate", frmUIBase.TERMINAL_COLUMN_NOPENING_PRICE, "High", "Low" })
                        objRows.Columns.Add(strColumn);
                    for (int i = 0; i < arrClose.Length; i++)
                        objRows.Rows.Add("M" + i, (arrClose[i] * 100).ToString(), (arrIndex[i] * 100).ToString(), arrRiskFree[i], (arrClose[i] * 100 - 50).ToString(), "", "");
                    f_objDataSet = objReply;
                };
                objForm.Value = "1182=4~1041=1~1019=22~";   // the workspace's stored filter
                objForm.Show();
                Pump(200);
                Assert.Empty(objRequests);   // a new window waits for the symbol
                Assert.Equal(frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO, Convert.ToString(objForm.Tag));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_STATISTICAL_REPORT, objRequests[0].l_nMsgCode);
                Assert.Equal("1182=4|1041=1|1019=22|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal(2, dgvGrid.Rows.Count);   // months 13 and 14
                string[] arrRow0 = Row(dgvGrid, 0), arrRow1 = Row(dgvGrid, 1);
                Assert.Equal(new[] { "M12", "120", "0.0151", "0.0187", "0.5", "1.1", "2.2779", "0.004", "119.5", "0" }, arrRow0);
                Assert.Equal(new[] { "M13", "123", "0.0156", "0.0188", "0.51", "1.12", "2.3208", "0.004", "122.5", "0" }, arrRow1);
            }
        }

        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            string[] arrCells = new string[f_dgvGrid.Columns.Count];
            for (int i = 0; i < arrCells.Length; i++)
                arrCells[i] = Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[i].Value, System.Globalization.CultureInfo.InvariantCulture);
            return arrCells;
        }
    }
}
