/*
 * Drives the book closure window through its data request event: the handler logs each request as
 * message code and filter, and answers from Reply. Reply returns a date table for "1017=1" and a
 * closures table picked by the date at the end of any other filter. The test pumps the UI loop
 * until the grid shows the first date's closures and checks the first request and the rows. It
 * then picks the second date in the history box and checks that the grid holds only that date's
 * closure.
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
    // The book closure window (046: Corp. Info > Book Closure): it first asks the data web service for the dates it holds
    // ("1017=1"), lists them in its view-history box, then asks for the book closures of the date chosen
    // ("1017=2|1017=<date>") and shows them, each purpose on one line.
    public class BookClosureWindowTests
    {
        /// <summary>
        /// Picks the reply by filter: "1017=1" gets two dates; a filter ending in the first date
        /// gets two closures; any other filter, such as the second date's, gets one closure.
        /// </summary>
        private static DataSet Reply(string f_strFilter)
        {
            DataSet objDataSet = new DataSet();
            if (f_strFilter == "1017=1")
            {
                // The first row is the date the window is expected to ask closures for, as the
                // assertion on "1017=2|1017=" plus that date below shows.
                Table(objDataSet, "Dates", new[] { "dtDateTime" }, new object[] { "05-Dec-2025" }, new object[] { "12-Dec-2025" });
            }
            else if (f_strFilter.EndsWith("05-Dec-2025"))
            {
                // Purposes are sent as ASCII bytes, so the window has to decode them; the first
                // one holds a line break and a run of spaces, which the assertion below expects
                // shown as single spaces.
                Table(objDataSet, "Closures", new[] { "sSymbol", "nFTCode:int", "xPurpose:bytes" },
                    new object[] { "HDFCBANK", 500180, Encoding.ASCII.GetBytes("Final\ndividend   Rs 19") },
                    new object[] { "ITC", 500875, Encoding.ASCII.GetBytes("Interim dividend") });
            }
            else
            {
                Table(objDataSet, "Closures", new[] { "sSymbol", "nFTCode:int", "xPurpose:bytes" },
                    new object[] { "SBIN", 500112, Encoding.ASCII.GetBytes("AGM") });
            }
            return objDataSet;
        }

        [Fact]
        public void ListsTheDatesThenShowsTheBookClosuresOfTheDateChosen()
        {
            List<string> objRequests = new List<string>();
            using (global::SelveLor.CFrmBookClosure objForm = new global::SelveLor.CFrmBookClosure())
            {
                // The reply goes back through the ref parameter, so assigning it inside the
                // handler is how the window receives its DataSet.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + strFilter);
                    f_objDataSet = Reply(strFilter);
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The first wait needs the closures request and a bound grid; the second also
                // needs a non-empty purpose, so the assertions do not read a cell before its text
                // is filled. PumpUntil gives up after ten seconds, so a hang shows up as a failed
                // assertion.
                PumpUntil(() => objRequests.Exists(s => s.Contains("1017=2")) && dgvGrid.DataSource != null);
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sPurposeTmp") != "");

                // Cast to short so the concatenation below prints the code's number; an enum
                // joined to a string would print its name instead.
                short nCode = (short)WebServiceConstant.MsgCode.TERMINAL_BOOK_CLOSURE;
                // Only the dates request is pinned to a position; the closures request is looked
                // up anywhere in the list.
                Assert.Equal(nCode + ":1017=1", objRequests[0]);
                Assert.Contains(nCode + ":1017=2|1017=05-Dec-2025", objRequests);
                Assert.Equal("HDFCBANK", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("Final dividend Rs 19", Cell(dgvGrid, 0, "sPurposeTmp"));
                Assert.Equal("Interim dividend", Cell(dgvGrid, 1, "sPurposeTmp"));

                // The user picks the other date: its closures replace the first date's.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxViewHistory").SelectedIndex = 1;
                // One row means the second date's single closure has replaced both rows of the
                // first date.
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Contains(nCode + ":1017=2|1017=12-Dec-2025", objRequests);
                Assert.Equal("SBIN", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("AGM", Cell(dgvGrid, 0, "sPurposeTmp"));
            }
        }
    }
}
