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
    // The India economic data window (046: EconData > India, CFrmWPIReport): it opens on the monthly wholesale price
    // index, asks the data web service for it and shows the four commodity groups in one grid, the month and year it
    // holds in its combos; a month chosen and applied is asked for again; with no index ticked, Apply is refused.
    public class WPIReportWindowTests
    {
        // The reply: the four groups (a table each), the release time stamps, and the range of months the service holds.
        private static DataSet Reply(string f_strIndexAll)
        {
            DataSet objDataSet = new DataSet();
            string[][] arrGroups = {
                new[] { "All Commodities", "All Commodities", f_strIndexAll, "4.10", "0.30" },
                new[] { "Primary Articles", "Food Articles", "190.20", "0", "1.20" },
                new[] { "Fuel & Power", "Mineral Oils", "151.00", "-2.40", "-0.80" },
                new[] { "Manufactured Products", "Basic Metals", "140.70", "1.90", "0.10" } };
            foreach (string[] arrGroup in arrGroups)
            {
                DataTable objTable = objDataSet.Tables.Add(arrGroup[0]);
                objTable.Columns.Add("sDescription");
                objTable.Columns.Add("nIndexValue");
                objTable.Columns.Add("nPercentChange");
                objTable.Columns.Add("%ChngM");
                objTable.Rows.Add(arrGroup[1], arrGroup[2], arrGroup[3], arrGroup[4]);
            }
            DataTable objStamps = objDataSet.Tables.Add("Release");
            objStamps.Columns.Add("nReleaseTimeStamp");
            objStamps.Columns.Add("nPostTimeStamp");
            objStamps.Rows.Add("1796083200", "2026-11-14");
            DataTable objRange = objDataSet.Tables.Add("Range");
            objRange.Columns.Add("sMaxDate");
            objRange.Columns.Add("sFirstDate");
            objRange.Rows.Add("01-10-2026", "01-04-2025");
            return objDataSet;
        }

        [Fact]
        public void AsksForTheMonthlyWPIShowsItsGroupsAndAsksAgainForTheMonthApplied()
        {
            SetDefaultVisualSettings();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmWPIReport objForm = new global::MeldaNor.CFrmWPIReport())
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(objRequests.Count == 1 ? "176.40" : "175.10");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count >= 4);

                // One request, for the monthly WPI of the ECOIND segment (38).
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_ECOIND_DATA_MSG_CODE, objRequests[0].l_nMsgCode);
                Assert.Equal(38, objRequests[0].l_nSegmentId);
                Assert.Equal("|6=18|5=6|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));

                // The four groups in one grid (a released month keeps its zero change); the newest month heads the index column.
                Assert.Equal(new[] { "All Commodities", "Food Articles", "Mineral Oils", "Basic Metals" },
                    new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 1, "sDescription"), Cell(dgvGrid, 2, "sDescription"), Cell(dgvGrid, 3, "sDescription") });
                Assert.Equal("176.40", Cell(dgvGrid, 0, "nIndexValue"));
                Assert.Equal("-2.40", Cell(dgvGrid, 2, "nPercentChange"));
                Assert.Equal("0", Cell(dgvGrid, 1, "nPercentChange"));
                Assert.Equal("*Oct-2026", dgvGrid.Columns["nIndexValue"].HeaderText);
                ComboBox cboMonth = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxMonthForWPI");
                ComboBox cboYear = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSelectYearforWPI");
                Assert.Equal("Oct", cboMonth.Text);
                Assert.Equal("2026-27", cboYear.Text);

                // August of the same year, applied: asked for by its date.
                cboMonth.Text = "Aug";
                FormFields.Get<Button>(objForm, "m_BtnApply").PerformClick();
                PumpUntil(() => objRequests.Count >= 2);
                Assert.Equal("|6=18|1=01-Aug-2026|5=6|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                PumpUntil(() => Cell(dgvGrid, 0, "nIndexValue") == "175.10");
                Assert.Equal("175.10", Cell(dgvGrid, 0, "nIndexValue"));
                Assert.Empty(objBoxes.Texts);

                // "All" unticked in the index list leaves no index: applying is refused with a message, nothing asked for.
                CheckedListBox lstIndices = FormFields.Get<CheckedListBox>(FormFields.Get<object>(objForm, "m_TPComboBoxDescr"), "m_objCheckedListBox");
                lstIndices.SelectedIndex = 0;
                lstIndices.SetItemChecked(0, false);
                FormFields.Get<Button>(objForm, "m_BtnApply").PerformClick();
                PumpUntil(() => objBoxes.Texts.Count >= 1);
                Assert.Equal(new[] { "Please select atleast one Index" }, objBoxes.Texts.ToArray());
                Assert.Equal(2, objRequests.Count);
            }
        }

        // The yearly WPI, switched to and given a financial year: Apply asks for 15 March of that year's end, the
        // date the monthly branch also gives that year's March (2025-26 holds March 2026).
        [Fact]
        public void AsksForTheYearlyWPIOfTheFinancialYearApplied()
        {
            SetDefaultVisualSettings();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmWPIReport objForm = new global::MeldaNor.CFrmWPIReport())
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Reply("176.40");
                    // The yearly reply holds its date range beside the release stamps (table 4), as Data_98_38_6=18_5=7.xml does.
                    f_objDataSet.Tables.Remove("Range");
                    f_objDataSet.Tables["Release"].Columns.Add("sMaxDate");
                    f_objDataSet.Tables["Release"].Columns.Add("sFirstDate");
                    f_objDataSet.Tables["Release"].Rows[0]["sMaxDate"] = "30-11-2026";
                    f_objDataSet.Tables["Release"].Rows[0]["sFirstDate"] = "01-04-2023";
                };
                objForm.Show();
                PumpUntil(() => objRequests.Count >= 1);

                FormFields.Get<ComboBox>(objForm, "m_TPReportTypeCombo").SelectedItem = "Wholesale Price Index (WPI) - Yearly";
                ComboBox cboYear = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSelectYearforWPI");
                PumpUntil(() => objRequests.Count >= 2 && cboYear.Items.Count == 4);
                Assert.Equal("|6=18|5=7|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal("2026-27", cboYear.Text);

                cboYear.Text = "2025-26";
                FormFields.Get<Button>(objForm, "m_BtnApply").PerformClick();
                PumpUntil(() => objRequests.Count >= 3);
                Assert.Equal("|6=18|1=15-Mar-2026|5=7|", Encoding.ASCII.GetString(objRequests[2].l_btFilterCriteria));
                Assert.Empty(objBoxes.Texts);
            }
        }

        // SIAM's auto industry output, its release stamp not yet in (the stamp table comes empty): both grids still
        // show the month's and the cumulative rows, and the notes say the data is not released.
        [Fact]
        public void ShowsTheSIAMRowsWhileTheirReleaseStampIsMissing()
        {
            SetDefaultVisualSettings();
            int nRequests = 0;
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmWPIReport objForm = new global::MeldaNor.CFrmWPIReport())
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    nRequests++;
                    f_objDataSet = nRequests == 1 ? Reply("176.40") : SIAMReply();
                };
                objForm.Show();
                PumpUntil(() => nRequests >= 1);
                FormFields.Get<ComboBox>(objForm, "m_TPReportTypeCombo").Text = "Auto Industry Output(SIAM)";
                PumpUntil(() => nRequests >= 2);

                DataGridView dgvMonth = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewTDLI");
                DataGridView dgvCumulative = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewNSA");
                PumpUntil(() => dgvMonth.Rows.Count >= 2 && dgvCumulative.Rows.Count >= 2);
                Assert.Equal("250000", Cell(dgvMonth, 0, "Production"));
                Assert.Equal("1500000", Cell(dgvCumulative, 0, "Production"));
                Assert.EndsWith("-(#NR#)", FormFields.Get<Label>(objForm, "m_LabelCPITopNotes").Text);
            }
        }

        // The SIAM reply: the month's and the cumulative rows, an empty stamp table, the segments, the months held, the notes.
        private static DataSet SIAMReply()
        {
            DataSet objDataSet = new DataSet();
            foreach (string[] arrRows in new[] { new[] { "250000", "300000" }, new[] { "1500000", "1800000" } })
            {
                DataTable objTable = objDataSet.Tables.Add();
                objTable.Columns.Add("Items");
                objTable.Columns.Add("Production");
                objTable.Rows.Add("Passenger Vehicles", arrRows[0]);
                objTable.Rows.Add("Grand Total", arrRows[1]);
            }
            objDataSet.Tables.Add("Stamps").Columns.Add("nMsgTimeStamp");
            objDataSet.Tables.Add("Segments").Columns.Add("sSymbolDescription");
            objDataSet.Tables["Segments"].Rows.Add("Passenger Vehicles");
            DataTable objRange = objDataSet.Tables.Add("Range");
            objRange.Columns.Add("sMaxDate");
            objRange.Columns.Add("sFirstDate");
            objRange.Rows.Add("01-10-2026", "01-04-2025");
            objDataSet.Tables.Add("Notes").Columns.Add("sFootNotes");
            objDataSet.Tables["Notes"].Rows.Add("Source: SIAM");
            return objDataSet;
        }

        // Indian government's finances from a reply without the budget estimate table (table 3): both grids are filled and
        // the title takes the update time.
        [Fact]
        public void IndianGovernmentsFinancesWithoutTheBudgetEstimateTableFillsItsGrids()
        {
            SetDefaultVisualSettings();
            int nRequests = 0;
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmWPIReport objForm = new global::MeldaNor.CFrmWPIReport())
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1480000000; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    nRequests++;
                    f_objDataSet = new DataSet();
                    if (Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria) != "|1=4|")
                        return;
                    DataTable objMonth = f_objDataSet.Tables.Add("Month");
                    foreach (string strColumn in new[] { "sDescription", "nIndexValue", "WkAgo", "YrAgo", "%ChngW" })
                        objMonth.Columns.Add(strColumn);
                    objMonth.Rows.Add("Total receipts", "2510.40", "2300.10", "2200.00", "9.10");
                    DataTable objCumulative = f_objDataSet.Tables.Add("Cumulative");
                    foreach (string strColumn in new[] { "sDescription", "nYearTotal", "nYearAgoTotal", "nYearBE", "nPercentChange" })
                        objCumulative.Columns.Add(strColumn);
                    objCumulative.Rows.Add("Total receipts", "14200.00", "13100.00", "30000.00", "8.40");
                    f_objDataSet.Tables.Add("Stamps").Columns.Add("nMsgTimeStamp");
                    f_objDataSet.Tables[2].Rows.Add("2026-11-30 17:00");
                };
                objForm.Show();
                PumpUntil(() => nRequests >= 1);
                FormFields.Get<ComboBox>(objForm, "m_TPReportTypeCombo").SelectedItem = "Indian government's finances";
                DataGridView dgvMonth = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewTDLI");
                DataGridView dgvCumulative = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewNSA");
                PumpUntil(() => objForm.Text.Contains("LUT"));
                Assert.Equal("2510.40", Cell(dgvMonth, 0, "nIndexValue"));
                Assert.Equal("14200.00", Cell(dgvCumulative, 0, "nYearTotal"));
                Assert.Contains("LUT : 30-November-2026 17:00 IST", objForm.Text);
            }
        }
    }
}
