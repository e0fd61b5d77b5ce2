using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TordaVia;
using Xunit;
using Tests.SolveLia;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.TordaVia
{
    // Rankings Gainers / Laggards: 046 opens the one window with IndexName "Insurance Gainers" or "Insurance Laggards";
    // it asks the data web service for that list (the top gainers or losers message, its operation code, the default
    // insurer's plans and fund options, the number of records) and shows the rows, zeros blank. A number of records
    // over 100 is put back to 15 before the request goes.
    public class InsuranceTopGainersLosersWindowTests
    {
        [Fact]
        public void AsksForTheGainersOrLaggardsAndShowsThemResettingTooManyRecords()
        {
            InsuranceTestData.SetDefaultVisualSettings();
            InsuranceTestData.SetInsuranceMasters();

            List<string> objFilters = new List<string>();
            DataSet objNextReply = Reply(new[] { "Jeevan Plus Growth", "25.4120", "4.10" }, new[] { "Click2 Growth", "12.1000", "0" });
            frmUIBase.GetWebServiceData fnService = delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                objFilters.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                f_objDataSet = objNextReply;
            };
            using (CFrmInsuranceTopGainersLosers objForm = new CFrmInsuranceTopGainersLosers())
            {
                objForm.IndexName = "Insurance Gainers";
                objForm.GetWebServiceDataEvent += fnService;
                objForm.Show();
                PumpUntil(() => objFilters.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);

                Assert.Equal("Insurance Gainers", objForm.Tag);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_TOP_GAINERS + "/43:|1132=6598|1142=-1|1143=-1|1133=1|1129=1|1144=15|", objFilters[0]);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal("Jeevan Plus Growth", Cell(dgvGrid, 0, "sPolicyName"));
                Assert.Equal("4.10", Cell(dgvGrid, 0, "nPercChange"));
                Assert.Equal("", Cell(dgvGrid, 1, "nPercChange"));   // a zero is shown blank

                // Zoom in, pressed twice, grows the cells' font by 2 points each time.
                float nSize = (int)dgvGrid.DefaultCellStyle.Font.Size;
                FormFields.Call(objForm, "m_btnZoomIn_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_btnZoomIn_Click", null, EventArgs.Empty);
                Assert.Equal(nSize + 4, dgvGrid.DefaultCellStyle.Font.Size);

                // 250 records asked for: put back to 15, and 15 asked for.
                FormFields.Get<TextBox>(objForm, "m_TxtboxNumberOfRecords").Text = "250";
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objFilters.Count == 2 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                Assert.Equal("15", FormFields.Get<TextBox>(objForm, "m_TxtboxNumberOfRecords").Text);
                Assert.EndsWith("|1144=15|", objFilters[1]);
            }

            objNextReply = Reply(new[] { "Bima Gold Growth", "9.8000", "-3.20" });
            using (CFrmInsuranceTopGainersLosers objForm = new CFrmInsuranceTopGainersLosers())
            {
                objForm.IndexName = "Insurance Laggards";
                objForm.GetWebServiceDataEvent += fnService;
                objForm.Show();
                PumpUntil(() => objFilters.Count == 3 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_TOP_LOSERS + "/43:|1132=6598|1142=-1|1143=-1|1133=1|1129=2|1144=15|", objFilters[2]);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("-3.20", Cell(dgvGrid, 0, "nPercChange"));
            }
        }

        // The service's answer: the rows, the paging row, the last update.
        private static DataSet Reply(params string[][] f_arrRows)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sPolicyName", "NAV", "nPercChange" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objPages = objReply.Tables.Add("Pages");
            foreach (string strColumn in new[] { "nTotalPageCount", "nCurrentPageStartNumber", "nCurrentPageLastNumber", "nTotalRowCount" })
                objPages.Columns.Add(strColumn);
            objPages.Rows.Add("1", "1", f_arrRows.Length.ToString(), f_arrRows.Length.ToString());
            objReply.Tables.Add("LUT").Columns.Add("MaxDateTime");
            objReply.Tables[2].Rows.Add("2026-12-11 15:30:00");
            return objReply;
        }
    }
}
