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
    // The benchmark rates window (046: FI&MM > Bench Mark Rates): for the provider and index picked (here FBIL's
    // certificate of deposit rates) it asks the data web service for the rates of a date range and shows them; a range
    // whose from date lies after its to date it refuses, tells the user so and asks for the last day's rates instead.
    public class DebtMoneyBenchMarkRatesWindowTests
    {
        private static string Filter(tagInfoFeedRequestStructure f_stRequest)
        {
            return f_stRequest.l_btFilterCriteria == null ? "" : Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
        }

        // The stamps the window sends: seconds from 1 Jan 1980.
        private static long Stamp(DateTime f_dtDay)
        {
            return (long)(f_dtDay.Date - new DateTime(1980, 1, 1)).TotalSeconds;
        }

        [Fact]
        public void ShowsFBILRatesOfARangeAndRefusesAReversedRange()
        {
            LogOnWith(3, 1);   // BSE equity: BSE and FBIL in the provider list
            WindowDriver.SetVisualDefaults();
            // working days (the window refuses a Saturday or Sunday at either end of the range)
            Func<DateTime, DateTime> objWorkingDay = f_dtDay => f_dtDay.DayOfWeek == DayOfWeek.Saturday ? f_dtDay.AddDays(-1) : f_dtDay.DayOfWeek == DayOfWeek.Sunday ? f_dtDay.AddDays(-2) : f_dtDay;
            DateTime dtLast = objWorkingDay(DateTime.Today.AddDays(-3)), dtFrom = objWorkingDay(dtLast.AddDays(-3)), dtBadTo = dtFrom.AddDays(-2);
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objCalendar = new CalendarPicker())
            using (CFrmDebtMoneyBenchMarkRates objForm = new CFrmDebtMoneyBenchMarkRates())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(0,
                        new[] { "sIndexName", "sLongDescription", "sCurrencyRate", "sReportDate", "Key", "nSegmentId" },
                        new[] { "CD 3M", "Certificate of Deposit 3 Month", "7.15", dtLast.ToString("yyyy-MM-dd"), "67|1|1|CD3M", "67" },
                        new[] { "CD 6M", "Certificate of Deposit 6 Month", "7.40", dtLast.ToString("yyyy-MM-dd"), "67|1|2|CD6M", "67" });
                    f_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] = dtLast.ToString("yyyy-MM-dd") + " 17:30:00";
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                TextBox txtFrom = FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate");
                TextBox txtTo = FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate");
                Assert.Equal(new[] { "BSE", "FBIL" }, new[] { FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items[0], FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items[1] });

                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").SelectedItem = "FBIL";
                // BSE's rates asked for as the window opens, then FBIL's first index (its list filled twice: two requests)
                PumpUntil(() => objRequests.Count >= 3 && dgvGrid.Rows.Count == 2);
                // FBIL's first index, its certificates of deposit (table 1), up to the last day.
                tagInfoFeedRequestStructure stFirst = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FBIL_SEGMENT, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 67, 1 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                Assert.StartsWith("10061|1|0|", Filter(stFirst));
                Assert.Equal(new[] { "CD 3M", "CD 6M" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sIndexName"));
                Assert.Equal(new[] { "7.15", "7.40" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sCurrencyRate"));
                Assert.Equal(dtLast.ToString("dd-MMM-yyyy"), Cell(dgvGrid, 0, "sReportDate"));
                Assert.Equal(dtLast.ToString("ddMMMyyyy"), txtFrom.Text, true);

                // A from date a few working days before (within the week the window offers): the rates of that range.
                PumpUntil(() => FormFields.Get<Panel>(objForm, "m_PanelHeader").Enabled);
                int nAsked = objRequests.Count;
                objCalendar.Dates.Enqueue(dtFrom);
                WindowDriver.Click(objForm, "m_TPBtnFromDate");
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal("10061|1|" + Stamp(dtFrom) + "|" + Stamp(dtLast), Filter(objRequests[objRequests.Count - 1]));

                // A to date before the from date: refused; the window asks for the last day again. (The window keeps its
                // header disabled while a request is out.)
                PumpUntil(() => FormFields.Get<Panel>(objForm, "m_PanelHeader").Enabled);
                nAsked = objRequests.Count;
                objCalendar.Dates.Enqueue(dtBadTo);
                WindowDriver.Click(objForm, "m_TPBtnToDate");
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Contains("From Date Cannot be Greater Than To Date", objBoxes.Texts);
                Assert.Equal(dtLast.ToString("ddMMMyyyy"), txtTo.Text, true);
                Assert.Equal("10061|1|" + Stamp(dtLast) + "|" + Stamp(dtLast), Filter(objRequests[objRequests.Count - 1]));
            }
        }

        // The grid's menu offers the export to Excel only to a user who holds the FI&MM export privilege (19, 21).
        [Fact]
        public void OffersTheExportOnlyToAUserWithTheExportPrivilege()
        {
            LogOnWith(3, 1);   // BSE equity, without the export privilege
            WindowDriver.SetVisualDefaults();
            bool bExport = CUIFunctions.ExportToExcel;
            CUIFunctions.ExportToExcel = true;
            try
            {
                using (CFrmDebtMoneyBenchMarkRates objForm = new CFrmDebtMoneyBenchMarkRates())
                {
                    objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                    {
                        f_objDataSet = Reply(0,
                            new[] { "sIndexName", "sCurrencyRate", "sReportDate", "Key", "nSegmentId" },
                            new[] { "CD 3M", "7.15", "2024-01-15", "67|1|1|CD3M", "67" });
                        f_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] = "2024-01-15 17:30:00";
                    };
                    objForm.Show();
                    DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                    FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").SelectedItem = "FBIL";
                    PumpUntil(() => dgvGrid.Rows.Count == 1);
                    ContextMenuStrip objMenu = FormFields.Get<ContextMenuStrip>(objForm, "m_ContextMenuStrip");
                    ToolStripMenuItem objExport = FormFields.Get<ToolStripMenuItem>(objForm, "m_ToolStripMenuItemExportExcel");

                    objMenu.Show(dgvGrid, new System.Drawing.Point(5, 5));
                    Assert.False(objExport.Enabled);
                    objMenu.Close();

                    LogOnWith(3, 1, 19, 21);
                    objMenu.Show(dgvGrid, new System.Drawing.Point(5, 5));
                    Assert.True(objExport.Enabled);
                    objMenu.Close();
                }
            }
            finally
            {
                CUIFunctions.ExportToExcel = bExport;
            }
        }
    }
}
