/*
 * Drives the BSE announcements report window through its data web service event, answering each
 * request with a DataSet chosen by the filter string the request carries, and checks the requests
 * it sends, the rows it shows and how the symbol box narrows and pages them. Each test shows the
 * form and then polls the message loop with PumpUntil until the grid reaches the expected row
 * count before asserting. The handler records requests under a lock or with Interlocked, so the
 * shared list and counter stay consistent whichever thread the window calls it from.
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
    // The BSE announcements report (046: Corp. Info > BSE Announcements > Report): it asks the data web service for the
    // days it holds ("1102=1|1195=-1|"), then for the latest day's announcements ("1102=2|1102=<day>|1195=-1|") and shows
    // them (the story text left out of the grid); Go narrows them to the symbols starting with the letters typed (at
    // least two).
    public class BSEAnnouncementsWindowTests
    {
        /// <summary>
        /// Three rows, in the order the grid is then expected to show them, so the asserts on row 0
        /// and row 2 depend on this order.
        /// </summary>
        private static DataSet Reply(string f_strFilter)
        {
            return Reply(f_strFilter, new object[] { "TCS", "Outcome of board meeting", "The board approved ...", "3|1|532540" },
                new object[] { "TATASTEEL", "Credit rating", "CRISIL reaffirmed ...", "3|1|500470" },
                new object[] { "INFY", "Buyback", "The buyback opens ...", "3|1|500209" });
        }

        /// <summary>
        /// A filter starting with "1102=1|" is the request for the days held and gets only a Days
        /// table, whose first row is the day the second request then asks for. Any other filter
        /// gets the given rows as the Announcements table plus a one-row Stamp table.
        /// </summary>
        private static DataSet Reply(string f_strFilter, params object[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            if (f_strFilter.StartsWith("1102=1|"))
            {
                Table(objDataSet, "Days", new[] { "dtDateTime", "nDate" }, new object[] { "05-Dec-2025", "20251205" }, new object[] { "04-Dec-2025", "20251204" });
                return objDataSet;
            }
            // sStoryData is in the reply so the first test can check that the grid does not show
            // it as a visible column.
            Table(objDataSet, "Announcements", new[] { "sSymbol", "sCaption", "sStoryData", "Key" }, f_arrRows);
            Table(objDataSet, "Stamp", new[] { "MaxTimeStamp", "MaxDateTime" }, new object[] { "1449300000", "05-Dec-2025 17:45" });
            return objDataSet;
        }

        [Fact]
        public void ShowsTheLatestDaysAnnouncementsAndNarrowsThemToTheSymbolTyped()
        {
            List<string> objRequests = new List<string>();
            WindowDriver.SetVisualDefaults();
            // The catcher collects the text of each message box the window raises, so the
            // one-letter warning can be read from objBoxes.Texts.
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmBSEAnnouncements objForm = new global::SelveLor.CFrmBSEAnnouncements())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + strFilter);
                    f_objDataSet = Reply(strFilter);
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Both requests must have gone out and all three reply rows must be in the grid
                // before the asserts run.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 3);

                string strCode = (short)WebServiceConstant.MsgCode.TERMINAL_BSE_ANNOUNCEMENTS + ":";
                Assert.Equal(strCode + "1102=1|1195=-1|", objRequests[0]);
                Assert.Equal(strCode + "1102=2|1102=20251205|1195=-1|", objRequests[1]);
                Assert.Equal("TCS", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("Buyback", Cell(dgvGrid, 2, "sCaption"));
                // Passes whether the story column is missing or is present but hidden.
                Assert.False(dgvGrid.Columns.Contains("sStoryData") && dgvGrid.Columns["sStoryData"].Visible);

                // One letter is too short; "TA" keeps the one symbol starting with it.
                TextBox txtSymbol = FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol");
                txtSymbol.Text = "T";
                WindowDriver.Click(objForm, "m_BtnGO");
                PumpUntil(() => objBoxes.Texts.Count > 0);
                Assert.Equal("Symbol length can not be less than 2 characters", objBoxes.Texts[0]);
                txtSymbol.Text = "TA";
                WindowDriver.Click(objForm, "m_BtnGO");
                // Of the three reply rows only one symbol starts with "TA", so the grid drops to
                // one row.
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal("TATASTEEL", Cell(dgvGrid, 0, "sSymbol"));
            }
        }

        // 60 TATASTEEL announcements among 60 of INFY: "TA" gives two pages, and Next shows the last 10 of TATASTEEL.
        [Fact]
        public void PagesThroughTheAnnouncementsOfTheSymbolApplied()
        {
            // The two symbols alternate, so each one's rows are spread over the whole 120-row
            // reply.
            List<object[]> objRows = new List<object[]>();
            for (int nIndex = 0; nIndex < 60; nIndex++)
            {
                objRows.Add(new object[] { "TATASTEEL", "Update " + nIndex, "", "3|1|500470" });
                objRows.Add(new object[] { "INFY", "Notice " + nIndex, "", "3|1|500209" });
            }
            int nRequests = 0;
            WindowDriver.SetVisualDefaults();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmBSEAnnouncements objForm = new global::SelveLor.CFrmBSEAnnouncements())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    System.Threading.Interlocked.Increment(ref nRequests);
                    f_objDataSet = Reply(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria), objRows.ToArray());
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Unfiltered, the 120 rows fill the grid to 50, which shows that a page holds 50
                // rows.
                PumpUntil(() => nRequests >= 2 && dgvGrid.Rows.Count == 50);

                FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol").Text = "TA";
                WindowDriver.Click(objForm, "m_BtnGO");
                // The row count is 50 both before and after Go, so the second row's symbol is what
                // shows the filter took effect: unfiltered, that row belongs to the other symbol.
                PumpUntil(() => dgvGrid.Rows.Count == 50 && Cell(dgvGrid, 1, "sSymbol") == "TATASTEEL");
                // 60 matching rows at 50 a page make two pages, 50 rows on the first and 10 on the
                // second.
                Assert.Equal("1 Of 2", FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text);
                WindowDriver.Click(objForm, "m_BtnNext");
                Application.DoEvents();
                Assert.Equal(10, dgvGrid.Rows.Count);
                // The second page starts at the 51st matching row, and its caption index is 50
                // because the indexes start at 0.
                Assert.Equal("Update 50", Cell(dgvGrid, 0, "sCaption"));
                Assert.Equal("TATASTEEL", Cell(dgvGrid, 9, "sSymbol"));
            }
        }
    }
}
