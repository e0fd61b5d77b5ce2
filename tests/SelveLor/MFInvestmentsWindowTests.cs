/*
 * Runs the MF investments form against a canned web-service reply and records each request as
 * "<code>:<ASCII filter>". The test waits until the grid is bound and its headers have been
 * renamed, then checks cells, headers and foot notes. Days are fed through a CalendarPicker queue:
 * each date click takes the next queued day. A day after the last data and a non-working day each
 * raise one caught message box and send no request. A valid earlier day is requested only when
 * Apply is called.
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
    // The MF investments window (046: Corp. Info > MF Investments): it asks the data web service for the mutual funds'
    // equity and debt investments of a day ("1050=<date>"), shows them under headers of the reported day, month and year,
    // and asks again for a day the user picks in its calendar, unless the day is after the data or a holiday.
    public class MFInvestmentsWindowTests
    {
        /// <summary>
        /// Column spec shared by the reply: EQ/DB pairs for the current, monthly and yearly
        /// figures. The ":double" entries are the numeric columns whose display formatting is
        /// checked.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sSymbolDescription", "nCurrentIndexValueEQ:double", "nCurrentIndexValueDB:double",
            "nMonthlyValueEQ:double", "nMonthlyValueDB:double", "nYearlyValueEQ:double", "nYearlyValueDB:double", "nReleaseTimeStamp", "sFootNotes" };

        /// <summary>
        /// Besides the data table, the reply carries an indicator table, an empty extra table and
        /// the last-updated table. The passing assertions show that the empty table does not stop
        /// the window from reading the tables after it.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            // The second row checks that a negative value (-12.25) is shown as is, while 0.0 is
            // shown blank.
            Table(objDataSet, "Investments", s_arrColumns,
                new object[] { "Gross Purchases", 210.5, 1430.0, 5210.0, 30480.0, 61100.0, 350000.0, "05-Dec-2025 19:00:00", "Rs crore" },
                new object[] { "Net Investment", -12.25, 80.5, 0.0, 1510.5, 4800.0, 9300.0, "05-Dec-2025 19:00:00", "Rs crore" });
            Table(objDataSet, "Indicator", new[] { "nIndicatorDate", "nReleaseTimeStamp" }, new object[] { "05-Dec-2025", "05-Dec-2025 19:00:00" });
            Table(objDataSet, "Unused", new[] { "x" });
            Table(objDataSet, "Updated", new[] { "nLastUpdatedDate" }, new object[] { "05-Dec-2025" });
            return objDataSet;
        }

        [Fact]
        public void ShowsTheDaysInvestmentsAndAsksForADayPickedUpToTheLastDataOnAWorkingDay()
        {
            List<string> objRequests = new List<string>();
            // The calendar picker must exist before the first date click, since each click
            // consumes one date from its queue.
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objCalendar = new CalendarPicker())
            using (global::SelveLor.CFrmMFInvestments objForm = new global::SelveLor.CFrmMFInvestments())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The wait includes the "Total" header, because headers are renamed after the rows
                // bind; asserting on headers earlier could see the default column names.
                PumpUntil(() => objRequests.Count == 1 && dgvGrid.Rows.Count == 2 && dgvGrid.Columns.Contains("nYearlyValueEQ")
                    && dgvGrid.Columns["nYearlyValueEQ"].HeaderText.StartsWith("Total"));

                string strCode = (short)WebServiceConstant.MsgCode.TERMINAL_MF_INVESTMENTS + ":1050=";
                // The first request's date depends on the day the window opens, so only the
                // "1050=" prefix is checked.
                Assert.StartsWith(strCode, objRequests[0]);
                Assert.Equal("Net Investment", Cell(dgvGrid, 1, "sSymbolDescription"));
                Assert.Equal("-12.25", Cell(dgvGrid, 1, "nCurrentIndexValueEQ"));
                Assert.Equal("", Cell(dgvGrid, 1, "nMonthlyValueEQ"));
                // Header text is the indicator date followed by "Debt" for the DB column. The
                // yearly column instead uses "Total-", the year and "Debt".
                Assert.Equal("05-Dec-2025Debt", dgvGrid.Columns["nCurrentIndexValueDB"].HeaderText);
                Assert.Equal("Total-2025Debt", dgvGrid.Columns["nYearlyValueDB"].HeaderText);
                // The reply's footnote gets a space and a newline appended, then the fixed source
                // line.
                Assert.StartsWith("Rs crore \nSource : Securities Exchange Board of India", FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxFootNotes").Text);

                // A day after the last data, then a Sunday: the window says so and asks nothing.
                objCalendar.Dates.Enqueue(new DateTime(2025, 12, 9));
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                objCalendar.Dates.Enqueue(new DateTime(2025, 11, 30));
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                PumpUntil(() => objBoxes.Texts.Count > 1);
                Assert.Equal(new[] { "Data available till 05Dec2025", "Selected Date is a Holiday" }, objBoxes.Texts.ToArray());
                // Apply after two rejected picks must send nothing; the count stays at the opening
                // request.
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Assert.Equal(1, objRequests.Count);

                // A working day before it: asked for on Apply.
                objCalendar.Dates.Enqueue(new DateTime(2025, 12, 2));
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count == 2);
                // As with the first request, the date text comes from Convert.ToString of the
                // DateTime, so the culture's default format is used on both sides.
                Assert.Equal(strCode + Convert.ToString(new DateTime(2025, 12, 2)), objRequests[1]);
            }
        }
    }
}
