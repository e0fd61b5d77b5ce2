/*
 * Drives the FII investments window with a handler that logs each request as code and filter, and
 * always returns the same three tables. The test waits until the grid's headers are rewritten,
 * then checks cells, headers and the reported date. It picks days in the date picker and calls the
 * private select and Apply handlers. A day after the data and a weekend day each show a message
 * and send no request, while an earlier working day sends a second request for that day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The FII investments window (046: Corp. Info > FII Investments): it asks the data web service for the FIIs' equity
    // and debt investments of a day ("1114=<date>"), shows them under headers of the reported day, month and year, with
    // zero sums blank, and asks again for a day the user selects, unless the day is after the data or a holiday.
    public class FIIInvestmentsWindowTests
    {
        /// <summary>
        /// A description, then equity and debt pairs for the day, the month and the year, all
        /// doubles, then the release stamp as text.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sSymbolDescription", "nCurrentIndexValueEQ:double", "nCurrentIndexValueDB:double",
            "nMonthlyValueEQ:double", "nMonthlyValueDB:double", "nYearlyValueEQ:double", "nYearlyValueDB:double", "nReleaseTimeStamp" };

        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            // The first row's yearly debt is 0.0 and is expected blank in the grid; the second
            // row's day equity of 98.75 is expected as "98.75".
            Table(objDataSet, "Investments", s_arrColumns,
                new object[] { "Gross Purchases", 120.5, 30.25, 2210.0, 480.0, 25100.0, 0.0, "05-Dec-2025 18:00:00" },
                new object[] { "Gross Sales", 98.75, 0.0, 1990.0, 510.5, 24800.0, 3300.0, "05-Dec-2025 18:00:00" });
            // Indicator and Updated name the same day, which is the reported date in the label and
            // the last day the test expects the window to accept.
            Table(objDataSet, "Indicator", new[] { "nIndicatorDate", "nReleaseTimeStamp" }, new object[] { "05-Dec-2025", "05-Dec-2025 18:00:00" });
            Table(objDataSet, "Updated", new[] { "nLastUpdatedDate" }, new object[] { "05-Dec-2025" });
            return objDataSet;
        }

        [Fact]
        public void ShowsTheDaysInvestmentsAndAsksForADayChosenUpToTheLastDataOnAWorkingDay()
        {
            List<string> objFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmFIIInvestments objForm = new global::SelveLor.CFrmFIIInvestments())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The yearly header must already start with "Total", so the wait does not end
                // before the window has renamed the bound columns.
                PumpUntil(() => objFilters.Count == 1 && FormFields.Get<Label>(objForm, "m_LableReportedDateValue").Text != ""
                    && dgvGrid.Columns.Contains("nYearlyValueEQ") && dgvGrid.Columns["nYearlyValueEQ"].HeaderText.StartsWith("Total"));

                // Only the code and the field number of the first request are pinned; the day it
                // asks for is not.
                Assert.StartsWith((short)WebServiceConstant.MsgCode.TERMINAL_FII_INVESTMENTS + ":1114=", objFilters[0]);
                Assert.Equal("Gross Purchases", Cell(dgvGrid, 0, "sSymbolDescription"));
                // Headers join the day, the month-year or "Total-" plus the year with "Equity" or
                // "Debt", with no space between.
                Assert.Equal("05-Dec-2025Equity", dgvGrid.Columns["nCurrentIndexValueEQ"].HeaderText);
                Assert.Equal("Dec-2025Debt", dgvGrid.Columns["nMonthlyValueDB"].HeaderText);
                Assert.Equal("Total-2025Equity", dgvGrid.Columns["nYearlyValueEQ"].HeaderText);
                Assert.Equal("98.75", Cell(dgvGrid, 1, "nCurrentIndexValueEQ"));
                Assert.Equal("", Cell(dgvGrid, 0, "nYearlyValueDB"));
                Assert.Equal("05-Dec-2025", FormFields.Get<Label>(objForm, "m_LableReportedDateValue").Text);

                // A day after the last data: the window says so and Apply asks nothing.
                DateTimePicker dtpDate = FormFields.Get<DateTimePicker>(objForm, "m_DTPSelectDate");
                dtpDate.Value = new DateTime(2025, 12, 10);
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                // Select, then Apply: a day after the last data shows the last day in its compact
                // form and sends nothing.
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objBoxes.Texts.Count > 0);
                Assert.Equal("Data available till 05Dec2025", objBoxes.Texts[0]);
                // A Saturday: a holiday.
                dtpDate.Value = new DateTime(2025, 11, 29);
                // Selecting a Saturday is refused on select alone, before Apply.
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                PumpUntil(() => objBoxes.Texts.Count > 1);
                Assert.Equal("Selected Date is a Holiday", objBoxes.Texts[1]);
                // Still one request: neither refused day reached the service.
                Assert.Equal(1, objFilters.Count);

                // A working day before it: asked for.
                dtpDate.Value = new DateTime(2025, 12, 3);
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objFilters.Count == 2);
                // Convert.ToString formats the DateTime with the current culture, so the expected
                // filter follows the machine's date format, not a fixed pattern.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FII_INVESTMENTS + ":1114=" + Convert.ToString(new DateTime(2025, 12, 3)), objFilters[1]);
            }
        }
    }
}
