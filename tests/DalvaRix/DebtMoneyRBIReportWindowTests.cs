/*
 * Drives the RBI report form with a handler that returns a fixed list of reports whose dates are
 * set relative to now. The tests check the request's message code and filter, which report codes
 * become which display names, and which dates fall inside the week shown. A date-time stamp helper
 * supplies each row's numeric update time.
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
    // The RBI report window (046: FI&MM > RBI Report): it asks the data web service for the list of RBI reports and
    // shows those of the chosen type published in the chosen week, under their display names.
    public class DebtMoneyRBIReportWindowTests
    {
        /// <summary>
        /// Counts whole seconds from 1 Jan 1980 to the given date. For example, 2 Jan 1980 at
        /// midnight gives 86400. The result fills each reply row's nLastUpdateTime.
        /// </summary>
        private static int Stamp(DateTime f_dtDate)
        {
            // Integer division by TicksPerSecond drops any fraction of a second. The cast to int
            // holds up to 2147483647 seconds, about 68 years after 1980.
            return (int)((f_dtDate - new DateTime(1980, 1, 1)).Ticks / TimeSpan.TicksPerSecond);
        }

        [Fact]
        public void ShowsTheReportsOfTheWeekByType()
        {
            WindowDriver.SetVisualDefaults();
            // All three dates are at midnight. Yesterday and three days ago fall within the week;
            // twenty days ago falls outside it.
            DateTime dtYesterday = DateTime.Now.Date.AddDays(-1), dtThreeDays = DateTime.Now.Date.AddDays(-3), dtOld = DateTime.Now.Date.AddDays(-20);
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyRBIReport objForm = new CFrmDebtMoneyRBIReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // Two TBILL rows and one GOVTSEC row. The old TBILL row should be dropped by
                    // the week filter, leaving two rows.
                    f_objDataSet = Reply(1765467300, new[] { "sReportName", "sFileName", "nLastUpdateTime", "dtLastUpdateTime" },
                        new[] { "TBILL", "tbill.xls", Stamp(dtYesterday).ToString(), dtYesterday.ToString("yyyy-MM-dd") },
                        new[] { "GOVTSEC", "govtsec.xls", Stamp(dtThreeDays).ToString(), dtThreeDays.ToString("yyyy-MM-dd") },
                        new[] { "TBILL", "tbill-old.xls", Stamp(dtOld).ToString(), dtOld.ToString("yyyy-MM-dd") });   // before the week
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The request is sent by hand only when Show sent none, so the first request is
                // not doubled.
                if (objRequests.Count == 0)
                    FormFields.Call(objForm, "FormAndProcessRequest");   // as its refresh timer does
                // Two rows means the twenty-day-old TBILL was left out.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTMONEY_RBI_REPORT, objRequests[0].l_nMsgCode);
                // The filter is built from the operation-code enum's numeric value rather than a
                // literal.
                Assert.Equal("|" + (int)WebInfoFeedRequestFieldType.BACINFO_OPERATIONCODE + "=1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                // The codes TBILL and GOVTSEC are shown under these display names, in this order.
                Assert.Equal(new[] { "T-Bill Outstanding", "Secondary Market Transaction in Government Securities" },
                    DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "ReportName"));
                // The Date column shows the update day in dd-MMM-yyyy format.
                Assert.Equal(dtYesterday.ToString("dd-MMM-yyyy"), Convert.ToString(dgvGrid.Rows[0].Cells["Date"].Value));

                // One type: from the rows already there.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportType").SelectedItem = "T-Bill Outstanding";
                // Picking a type narrows the grid to the one yesterday's TBILL row.
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal(new[] { "T-Bill Outstanding" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "ReportName"));
            }
        }

        [Fact]
        public void ShowsAReportPublishedEarlierToday()
        {
            WindowDriver.SetVisualDefaults();
            // Unlike the midnight dates above, this value keeps the time of day, so its stamp
            // falls after today's midnight.
            DateTime dtToday = DateTime.Now;
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyRBIReport objForm = new CFrmDebtMoneyRBIReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, new[] { "sReportName", "sFileName", "nLastUpdateTime", "dtLastUpdateTime" },
                        new[] { "TBILL", "tbill.xls", Stamp(dtToday).ToString(), dtToday.ToString("yyyy-MM-dd") });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // As in the first test, the request is sent by hand only if Show sent none.
                if (objRequests.Count == 0)
                    FormFields.Call(objForm, "FormAndProcessRequest");
                // The week's range ends today: a report of today, after midnight, is in it.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 1);
                // The single report of today is shown under its display name.
                Assert.Equal(new[] { "T-Bill Outstanding" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "ReportName"));
            }
        }
    }
}
