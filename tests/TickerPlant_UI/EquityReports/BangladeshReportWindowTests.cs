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
    // The Bangladesh reports (046: Bangladesh): on each report picked it asks the data web service (message 325) for
    // the selectors' lists (operation -1: the fiscal years, the BDT reference rate) and then for the report
    // ("|1=<operation>|<tag>=<value>|..."), and shows the report's rows under its fields.
    public class BangladeshReportWindowTests
    {
        /// <summary>
        /// Tables are added unnamed, so each one's position in the set is its order of creation.
        /// Every column is a string column, and each row array has to match the column count; with
        /// no rows the table has its columns but stays empty.
        /// </summary>
        private static DataTable Table(DataSet f_objSet, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataTable objTable = f_objSet.Tables.Add();
            foreach (string strColumn in f_arrColumns)
                objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objTable;
        }

        // The info reply: table 11 the FX reserves' fiscal years, table 13 the reference rate; the others empty.
        private static DataSet Info()
        {
            DataSet objSet = new DataSet();
            // Seventeen tables, positions 0 to 16, so the years land at position 11 and the rate
            // at 13. Every other position gets only an empty "nyear" column, which gives any other
            // report an empty year list.
            for (int i = 0; i < 17; i++)
            {
                if (i == 11)
                    Table(objSet, new[] { "nyear" }, new[] { "2024-25" }, new[] { "2023-24" });
                else if (i == 13)
                    Table(objSet, new[] { "BANGLADESH_REF_DATE", "BANGLADESH_REF_RATE" }, new[] { "11-Dec-2026", "117.80" });
                else
                    Table(objSet, new[] { "nyear" });
            }
            return objSet;
        }

        /// <summary>
        /// StartsWith lets a filter with dates appended pick the same table:
        /// "|1=4|2=2023-07-01|3=2024-06-01|" still gets the two reserve rows. Any other operation,
        /// such as "|1=3|" or "|1=5|", gets the single repo row.
        /// </summary>
        private static DataSet Answer(string f_strFilter)
        {
            DataSet objSet = new DataSet();
            if (f_strFilter.StartsWith("|1=1|"))
                Table(objSet, new[] { "sSymbol", "nBidRate", "nAskRate" }, new[] { "USD/BDT", "117.50", "118.00" }, new[] { "EUR/BDT", "127.10", "127.90" });
            else if (f_strFilter.StartsWith("|1=4|"))
                Table(objSet, new[] { "sItem", "nValue", "nyear" }, new[] { "Gross reserves", "21345.6", "2024-25" }, new[] { "Net reserves", "16021.3", "2024-25" });
            else
                Table(objSet, new[] { "sInstrument", "nAmount" }, new[] { "Repo 1 day", "1500" });
            return objSet;
        }

        private static CFrmBangladeshReport Open(List<string> f_objFilters)
        {
            CFrmBangladeshReport objForm = new CFrmBangladeshReport();
            objForm.StartPosition = FormStartPosition.CenterScreen;
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                bool bBangladesh = f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.TERMINAL_BANGLADESH_REPORT_INFO;
                // A request under any other message code is logged as "message " and its code, so
                // it breaks the exact sequence checks instead of passing unseen.
                f_objFilters.Add(bBangladesh ? strFilter : "message " + f_stRequest.l_nMsgCode);
                f_objDataSet = strFilter == "|1=-1|" ? Info() : Answer(strFilter);
            };
            // Showing the window is enough to start the first report's requests; no report is
            // picked before this.
            objForm.Show();
            return objForm;
        }

        [Fact]
        public void ShowsThePickedReportAndAsksForTheChosenFiscalYear()
        {
            List<string> objFilters = new List<string>();
            using (CFrmBangladeshReport objForm = Open(objFilters))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                // The first report, FX New York Close Rates: the lists, then its rows; the reference rate shown.
                Assert.Equal(new[] { "|1=-1|", "|1=1|" }, objFilters.ToArray());
                Assert.Equal(new[] { "USD/BDT", "118.00" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 0, "nAskRate") });
                Assert.Equal("EUR/BDT", Cell(dgvGrid, 1, "sSymbol"));
                Assert.Equal("11-Dec-2026 : BDT Ref Rate 117.80", FormFields.Get<Label>(objForm, "label11").Text);

                // FX Reserves: its years from the lists, its rows; then the user's fiscal year, July to June.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxBangladeshReport").Text = "FX Reserves";
                // The FX report already left two rows, so the row count alone would end the wait
                // at once. The wait also needs a reserve item in the first row.
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sItem") != "");
                ComboBox cmbYear = FormFields.Get<ComboBox>(objForm, "m_cmbFXReseves");
                Assert.Equal(new object[] { "2024-25", "2023-24" }, new[] { cmbYear.Items[0], cmbYear.Items[1] });
                Assert.Equal(new[] { "Gross reserves", "16021.3" }, new[] { Cell(dgvGrid, 0, "sItem"), Cell(dgvGrid, 1, "nValue") });
                // The report was first asked for with no dates, although the year list was filled.
                Assert.Equal("|1=4|", objFilters[objFilters.Count - 1]);
                // Index 1 is "2023-24": Apply then sends 2023-07-01 to 2024-06-01, that fiscal
                // year's July to June.
                cmbYear.SelectedIndex = 1;
                FormFields.Get<Button>(objForm, "m_TPButtonBDSEApply").PerformClick();
                Assert.Equal("|1=4|2=2023-07-01|3=2024-06-01|", objFilters[objFilters.Count - 1]);
            }
        }

        [Fact]
        public void AsksForAMonthlyReportWhoseYearListIsEmpty()
        {
            List<string> objFilters = new List<string>();
            using (CFrmBangladeshReport objForm = Open(objFilters))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                // Money Supply (M2) with no years in the lists: the report is still asked for, without a month or year.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxBangladeshReport").Text = "Money Supply (M2)";
                // The wait ends on the "|1=5|" request itself; the grid is not checked, since the
                // test is only that the request still goes out.
                PumpUntil(() => objFilters[objFilters.Count - 1] == "|1=5|");
            }
        }

        [Fact]
        public void SendsTheDateRangeOnlyWhenBothDatesAreFilled()
        {
            List<string> objFilters = new List<string>();
            using (CFrmBangladeshReport objForm = Open(objFilters))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The report is changed before the first one's rows are awaited. The single row
                // then comes from the repo answer.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxBangladeshReport").Text = "Repo Auction";
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal("1500", Cell(dgvGrid, 0, "nAmount"));

                // Only the from date: the report is asked for without a range.
                FormFields.Get<TextBox>(objForm, "m_TextboxFromDate").Text = "01-Dec-2026";
                FormFields.Get<Button>(objForm, "m_TPButtonBDSEApply").PerformClick();
                // The from date alone is not sent.
                Assert.Equal("|1=3|", objFilters[objFilters.Count - 1]);

                FormFields.Get<TextBox>(objForm, "m_TextboxToDate").Text = "11-Dec-2026";
                FormFields.Get<Button>(objForm, "m_TPButtonBDSEApply").PerformClick();
                // With both dates filled, both go out as typed, after the operation.
                Assert.Equal("|1=3|2=01-Dec-2026|3=11-Dec-2026|", objFilters[objFilters.Count - 1]);
            }
        }
    }
}
