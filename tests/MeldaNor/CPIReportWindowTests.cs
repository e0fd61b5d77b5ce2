/*
 * Builds web service replies in two shapes and serves them to the CPI window through
 * GetWebServiceDataEvent, chosen by the filter criteria the window sends. "|1=1|" gets the
 * two-series reply; anything else gets the single-series country reply. Each test fixes the
 * window's time stamp through m_eventGetTimeStamp, shows the form and pumps until requests and
 * grid rows arrive. It then checks the requests, cells, column header, notes label and which
 * pickers are visible. MessageBoxCatcher collects the texts of any message boxes raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using Tests.SolveLia;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;
using static Tests.MeldaNor.EconDataTestData;

namespace Tests.MeldaNor
{
    // The Global economic data window (046: EconData > Global, CFrmCPIReport): it opens on the US consumer price
    // index, asks the data web service for it and shows the seasonally adjusted and the unadjusted series in its two
    // grids under the newest month; another report chosen (the UK's) is asked for by its report code and shown.
    public class CPIReportWindowTests
    {
        /// <summary>
        /// Adjusted and NotAdjusted hold the same two rows; only the adjusted "All items" index
        /// comes from the argument, while the unadjusted one is fixed at 315.60.
        /// </summary>
        private static DataSet Reply(string f_strAllItems)
        {
            DataSet objDataSet = new DataSet();
            foreach (string strTable in new[] { "Adjusted", "NotAdjusted" })
            {
                DataTable objTable = objDataSet.Tables.Add(strTable);
                objTable.Columns.Add("sDescription");
                objTable.Columns.Add("nIndexValue");
                objTable.Columns.Add("nPercentChange");
                objTable.Rows.Add("All items", strTable == "Adjusted" ? f_strAllItems : "315.60", "2.90");
                objTable.Rows.Add(" -Energy", "0", "-1.10");
            }
            // Release carries the post time stamp that the notes label shows after "Updated On".
            DataTable objStamps = objDataSet.Tables.Add("Release");
            objStamps.Columns.Add("nReleaseTimeStamp");
            objStamps.Columns.Add("nPostTimeStamp");
            objStamps.Rows.Add("1796083200", "2026-11-13");
            // Range's sMaxDate gives the newest month, which heads the index column.
            DataTable objRange = objDataSet.Tables.Add("Range");
            objRange.Columns.Add("sMaxDate");
            objRange.Columns.Add("sFirstDate");
            objRange.Columns.Add("sFootNotes");
            objRange.Rows.Add("01-10-2026", "01-01-2024", "Source : Bureau of Labor Statistics.");
            return objDataSet;
        }

        // A European country's monthly reply: one series, then its release and update times, then its range of months.
        private static DataSet CountryReply()
        {
            // Unlike Reply, there is a single Rows table, Release has an extra nMsgTimeStamp, and
            // Range has no footnotes.
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Rows");
            objRows.Columns.Add("sDescription");
            objRows.Columns.Add("nIndexValue");
            objRows.Columns.Add("nPercentChange");
            objRows.Rows.Add("CPI", "138.20", "3.60");
            objRows.Rows.Add(" -Food", "151.70", "4.20");
            DataTable objStamps = objDataSet.Tables.Add("Release");
            objStamps.Columns.Add("nReleaseTimeStamp");
            objStamps.Columns.Add("nPostTimeStamp");
            objStamps.Columns.Add("nMsgTimeStamp");
            objStamps.Rows.Add("1796083200", "2026-11-19", "2026-11-19 12:30");
            DataTable objRange = objDataSet.Tables.Add("Range");
            objRange.Columns.Add("sMaxDate");
            objRange.Columns.Add("sFirstDate");
            objRange.Rows.Add("01-10-2026", "01-01-2024");
            return objDataSet;
        }

        [Fact]
        public void AsksForTheUSCPIShowsBothSeriesAndAsksForAnotherReportByItsCode()
        {
            SetDefaultVisualSettings();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmCPIReport objForm = new global::MeldaNor.CFrmCPIReport())
            {
                // Answers the window's time stamp query with a fixed value, so every run sees the
                // same one.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    // The reply depends only on the filter criteria, so the assertions can tell
                    // which report was requested.
                    f_objDataSet = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria) == "|1=1|" ? Reply("321.50") : CountryReply();
                };
                objForm.Show();
                DataGridView dgvAdjusted = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                DataGridView dgvNotAdjusted = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewNSA");
                // Waits for the first request and for both unadjusted rows to be bound.
                PumpUntil(() => objRequests.Count >= 1 && dgvNotAdjusted.Rows.Count >= 2);

                // The US CPI of the ECOIND segment (38), world reports.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_USAECOIND_DATA_MSG_CODE, objRequests[0].l_nMsgCode);
                Assert.Equal(38, objRequests[0].l_nSegmentId);
                // Every request so far carried "|1=1|", so opening asked only for the US report.
                Assert.All(objRequests, r => Assert.Equal("|1=1|", Encoding.ASCII.GetString(r.l_btFilterCriteria)));

                // Both series, the newest month over the index column, the release date in the notes.
                Assert.Equal("All items", Cell(dgvAdjusted, 0, "sDescription"));
                Assert.Equal("321.50", Cell(dgvAdjusted, 0, "nIndexValue"));
                Assert.Equal("315.60", Cell(dgvNotAdjusted, 0, "nIndexValue"));
                Assert.Equal("-1.10", Cell(dgvNotAdjusted, 1, "nPercentChange"));
                // The header is built from Range's sMaxDate: the month abbreviation and year,
                // prefixed with an asterisk.
                Assert.Equal("*Oct2026", dgvAdjusted.Columns["nIndexValue"].HeaderText);
                Assert.Equal("US Consumer Price Index (Base : 1982-84 = 100)            Updated On : 13-Nov-2026",
                    FormFields.Get<Label>(objForm, "m_LabelCPITopNotes").Text);

                // The UK CPI, monthly: asked for by its report code.
                int nAsked = objRequests.Count;
                ComboBox cboReport = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportType");
                // Selects the report by its item text, which raises the request.
                cboReport.SelectedIndex = cboReport.Items.IndexOf("UK-CPI");
                PumpUntil(() => objRequests.Count > nAsked);
                // UK-CPI is asked for with report code 7.
                Assert.Equal("|1=7|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
                // The grid refills after the request, so the test waits until its first row
                // changes.
                PumpUntil(() => Cell(dgvAdjusted, 0, "sDescription") == "CPI");
                Assert.Equal("138.20", Cell(dgvAdjusted, 0, "nIndexValue"));
                Assert.Equal(" -Food", Cell(dgvAdjusted, 1, "sDescription"));
                Assert.Equal("UK Consumer Price Index (Base : 2005 = 100)           Updated On :19-Nov-2026",
                    FormFields.Get<Label>(objForm, "m_LabelCPITopNotes").Text);
                // Neither report raised a message box.
                Assert.Empty(objBoxes.Texts);
            }
        }

        [Fact]
        public void LeavingTheGDPReportHidesItsQuarterlyPicker()
        {
            SetDefaultVisualSettings();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmCPIReport objForm = new global::MeldaNor.CFrmCPIReport())
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria) == "|1=1|" ? Reply("321.50") : CountryReply();
                };
                objForm.Show();
                PumpUntil(() => objRequests.Count >= 1);
                ComboBox cboReport = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportType");
                ComboBox cboGDP = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportGDP");
                // Choosing US-GDP shows the quarterly picker.
                cboReport.SelectedIndex = cboReport.Items.IndexOf("US-GDP");
                PumpUntil(() => cboGDP.Visible);
                Assert.True(cboGDP.Visible);

                // Canada's CPI shows its monthly/yearly picker in the place of the quarterly one.
                int nAsked = objRequests.Count;
                // The count is taken before the switch so the wait sees Canada's request.
                cboReport.SelectedIndex = cboReport.Items.IndexOf("CA-CPI");
                PumpUntil(() => objRequests.Count > nAsked);
                // Canada's monthly/yearly picker is shown and the GDP one hidden.
                Assert.True(FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportMY").Visible);
                Assert.False(cboGDP.Visible);
            }
        }
    }
}
