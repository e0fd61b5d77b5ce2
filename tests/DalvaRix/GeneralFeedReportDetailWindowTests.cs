/*
 * Builds the market report's detail form directly with a description, a code, category strings and
 * a prepared detail data set, so its first grid comes from that set. The test then picks a source
 * and clicks Apply, and checks the single request's code and filter, and that the grid now holds
 * only the reply's row. The Detail helper builds the data set in both places.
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
    // The market report's detail window (opened by the market report, CFrmGeneralFeedReport, on a double-clicked rate
    // with the detail the data web service returned): it shows each source's quote of the rate, and on Apply asks the
    // service again for the source picked and shows that one.
    public class GeneralFeedReportDetailWindowTests
    {
        /// <summary>
        /// Builds three tables: Rows from the given arrays, each with source, rate and display time
        /// in that order; Sources with two names; and Stamps with one message time stamp.
        /// </summary>
        private static DataSet Detail(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sSource", "nRate", "sDisplayTime" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objSources = objDataSet.Tables.Add("Sources");
            objSources.Columns.Add("sSource");
            // The two source names; REUTERS is the one the test picks below.
            objSources.Rows.Add("PTI");
            objSources.Rows.Add("REUTERS");
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("nMsgTimeStamp");
            objStamps.Rows.Add("2026-12-11 15:30:00");
            return objDataSet;
        }

        [Fact]
        public void ShowsEachSourcesQuoteAndAsksForTheSourcePicked()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            // Two quotes with full date-time strings, of which the grid is expected to show only
            // the time.
            DataSet objDetail = Detail(new[] { "PTI", "6.55", "2026-12-11 15:10:05" }, new[] { "REUTERS", "6.60", "2026-12-11 15:12:40" });
            // "Call Money Rate" is shown in the description label. "CALL" appears in the filter
            // after 1076=, and "MONEY MARKETS" after 1147=.
            using (CFrmGeneralFeedReportDetail objForm = new CFrmGeneralFeedReportDetail("Call Money Rate", "CALL", "MONEY MARKETS", "MONEY MARKETS", objDetail))
            {
                // This form raises m_objEventProcessRequest, not the GetWebServiceDataEvent used
                // by the other windows here.
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The reply holds only the REUTERS quote, so the grid shrinks to one row.
                    f_objDataSet = Detail(new[] { "REUTERS", "6.60", "2026-12-11 15:12:40" });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvDataGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                Assert.Equal("Call Money Rate", FormFields.Get<Label>(objForm, "m_LblDescriptionValue").Text);
                Assert.Equal(new[] { "PTI", "REUTERS" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sSource"));
                Assert.Equal(new[] { "6.55", "6.60" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "nRate"));
                // The date part is dropped: "2026-12-11 15:10:05" is shown as "15:10:05".
                Assert.Equal(new[] { "15:10:05", "15:12:40" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sDisplayTime"));

                // One source: the window asks for its quote and shows it.
                FormFields.Get<ComboBox>(objForm, "m_ComboSource").SelectedValue = "REUTERS";
                WindowDriver.Click(objForm, "m_BtnApply");
                PumpUntil(() => objRequests.Count == 1 && dgvGrid.Rows.Count == 1);
                Assert.Equal((short)WebServiceConstant.MsgCode.GENERAL_FEED_REPORT_DETAIL, objRequests[0].l_nMsgCode);
                // The picked source, REUTERS, appears after 1148= alongside the category and code
                // given to the constructor.
                Assert.Equal("|1129=2|1041=5|1147=MONEY MARKETS|1148=REUTERS|1076=CALL|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                // Only the REUTERS row from the new reply is left in the grid.
                Assert.Equal(new[] { "REUTERS" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sSource"));
            }
        }
    }
}
