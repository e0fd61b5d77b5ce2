/*
 * Drives the board meeting window through its web service and timestamp events, answering every
 * request with the same four-table reply. The timestamp event hands the window a value equal to
 * the sDateTime of the two meetings with DateDiff 0. The first test checks the request code, that
 * only those two meetings show, that a purpose broken over lines and runs of spaces becomes one
 * line with single spaces, and that Apply with a company picked keeps only that company's row. The
 * second test checks the meeting-dates box after a forthcoming company is picked, unpicked and
 * picked again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The board meeting window (046: Corp. Info > Board Meeting): on opening it asks the data web service for the board
    // meetings (MSGCODE_INFOFEED, the board meeting report), shows today's (DateDiff 0) with each purpose on one line, and
    // Apply narrows them to the company picked in its symbol box.
    public class BoardMeetingWindowTests
    {
        /// <summary>
        /// Meetings, the symbols for the symbol box keyed by nFTCode, a forthcoming company's
        /// meeting dates, and a one-row Dates table. Only the first two meetings have DateDiff 0;
        /// the third, with DateDiff 3, is the forthcoming company whose two meeting dates the
        /// second test expects.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            // The first purpose mixes line breaks and repeated spaces, so the test can check that
            // it is collapsed into sPurposeTmp as one line.
            Table(objDataSet, "Meetings", new[] { "sSymbol", "nFTCode:int", "xPurpose:bytes", "sPurposeTmp", "DateDiff:int", "sDateTime:int" },
                new object[] { "INFY", 500209, Encoding.ASCII.GetBytes("Quarterly\n  results   and\ninterim dividend"), "", 0, 1449100000 },
                new object[] { "TCS", 532540, Encoding.ASCII.GetBytes("Audited results"), "", 0, 1449100000 },
                new object[] { "WIPRO", 507685, Encoding.ASCII.GetBytes("Bonus issue"), "", 3, 1449400000 });
            Table(objDataSet, "Symbols", new[] { "sFTSymbol", "nFTCode:int", "DateDiff:int" },
                new object[] { "INFY", 500209, 0 }, new object[] { "TCS", 532540, 0 }, new object[] { "WIPRO", 507685, 3 });
            Table(objDataSet, "MeetingDates", new[] { "dtDateTime", "nMeetingTime:int", "nFTCode:int" },
                new object[] { "06-Dec-2025", 1449400000, 507685 }, new object[] { "20-Dec-2025", 1450600000, 507685 });
            Table(objDataSet, "Dates", new[] { "dtDateTime", "nMeetingTime:int" }, new object[] { "06-Dec-2025", 1449400000 });
            return objDataSet;
        }

        [Fact]
        public void ShowsTodaysMeetingsWithTheirPurposeOnOneLineAndNarrowsThemToTheCompanyPicked()
        {
            List<short> objCodes = new List<short>();
            using (global::SelveLor.CFrmBoardMeeting objForm = new global::SelveLor.CFrmBoardMeeting())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objCodes)
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    f_objDataSet = Reply();
                };
                // The window gets its timestamp through this ref event, and here it matches
                // sDateTime of the two DateDiff 0 meetings.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1449100000; };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objCodes.Count >= 1 && dgvGrid.Rows.Count == 2);
                // Pumps a while longer, so any later handling of the reply has settled before the
                // asserts; the row count alone would not show this.
                Pump(300);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_BOARD_MEETING_MSG_CODE, objCodes[0]);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("INFY", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("Quarterly results and interim dividend", Cell(dgvGrid, 0, "sPurposeTmp"));
                Assert.Equal("TCS", Cell(dgvGrid, 1, "sSymbol"));

                // The user picks TCS and applies: only its meeting of today stays.
                ComboBox cboSymbol = FormFields.Get<ComboBox>(objForm, "m_ComboBoxSymbol");
                // Picks the company by its nFTCode, the value the Symbols table carries for each
                // symbol.
                cboSymbol.SelectedValue = 532540;
                // Apply is called directly instead of through a click on the button.
                FormFields.Call(objForm, "btn_Apply_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("Audited results", Cell(dgvGrid, 0, "sPurposeTmp"));
            }
        }

        [Fact]
        public void AForthcomingCompanyPickedAgainListsAllOnceBeforeItsMeetingDates()
        {
            using (System.Threading.ManualResetEvent objLoaded = new System.Threading.ManualResetEvent(false))
            using (global::SelveLor.CFrmBoardMeeting objForm = new global::SelveLor.CFrmBoardMeeting())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The reply comes once the window has loaded, as a server's does.
                    objLoaded.WaitOne(10000);
                    f_objDataSet = Reply();
                };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1449100000; };
                objForm.Show();
                objLoaded.Set();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                // Forthcoming meetings: WIPRO picked, then All, then WIPRO again.
                FormFields.Get<ComboBox>(objForm, "m_comboboxSearch").SelectedIndex = 1;
                ComboBox cboSymbol = FormFields.Get<ComboBox>(objForm, "m_ComboBoxSymbol");
                ComboBox cboDates = FormFields.Get<ComboBox>(objForm, "m_comboBoxExpDt");
                cboSymbol.SelectedValue = 507685;
                // Index 0 is the All entry, and choosing it between two picks of the same company
                // is the case under test.
                cboSymbol.SelectedIndex = 0;
                cboSymbol.SelectedValue = 507685;
                Application.DoEvents();
                // The dates box should list All once and then the company's two dates from
                // MeetingDates; the picks in between must not add a second All.
                Assert.Equal(new[] { "All", "06-Dec-2025", "20-Dec-2025" },
                    cboDates.Items.Cast<DataRowView>().Select(r => Convert.ToString(r["dtDateTime"])).ToArray());
            }
        }
    }
}
