/*
 * These tests open the index weightage window with a built index watch reply and a starting set of
 * weightages. They check the grid, labels and index list the window shows without asking the
 * service for anything. Choosing another index in the list must then raise the request event with
 * the message code, the segment and a filter naming that index's FT code, and the grid must swap
 * in the three rows the handler returns. The second test repeats the fetch with the watch's time
 * stamp row removed.
 */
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
    // The index weightage window: opened over an index watch with the watch's reply (its table 3 the indices, table 4
    // the server time) and the weightages of the chosen index; it shows those, and asks the data web service for the
    // weightages of another index picked in its list.
    public class IndexWeightageDetailsWindowTests
    {
        /// <summary>
        /// Tables T0 to T2 stay empty and only pad the set, so that Indices lands at index 3 and
        /// Stamps at index 4. Dropping them would shift both tables.
        /// </summary>
        private static DataSet IndexWatch()
        {
            DataSet objDataSet = new DataSet();
            for (int i = 0; i < 3; i++)
                objDataSet.Tables.Add("T" + i);
            DataTable objIndices = objDataSet.Tables.Add("Indices");
            objIndices.Columns.Add("IndexName");
            objIndices.Columns.Add("nFTCode");
            // The FT codes are strings here. NIFTY BANK's "23" is the code the later filter must
            // carry.
            objIndices.Rows.Add("NIFTY 50", "26");
            objIndices.Rows.Add("NIFTY BANK", "23");
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("nMsgTimeStamp");
            // This stamp is what the last-update label must show as "11-December-2026 15:30 IST".
            objStamps.Rows.Add("2026-12-11 15:30:00");
            return objDataSet;
        }

        [Fact]
        public void ShowsTheIndexsWeightagesAndAsksForAnotherIndexs()
        {
            LogOnWith(4, 1);         // NSE equity
            List<string> objFilters = new List<string>();
            // TCS's "0" is the zero that must be shown blank.
            DataSet objWeightages = Reply(0, new[] { "sSymbol", "nWeightage" }, new[] { "RELIANCE", "10.25" }, new[] { "TCS", "0" });
            // The exchange, FT code 26 and name match NIFTY 50's row in the watch.
            using (CFrmIndexWeightageDetails objForm = new CFrmIndexWeightageDetails(IndexWatch(), objWeightages, "NSE", 26, 0, "NIFTY 50"))
            {
                // Each request is recorded as message code, segment and filter in one string. The
                // list is locked because the polling lambda reads it.
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + ":" + f_stRequest.l_nSegmentId + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    // Three rows, against the two the window opened with, let the wait tell the
                    // new data apart by row count.
                    f_objDataSet = Reply(0, new[] { "sSymbol", "nWeightage" }, new[] { "HDFCBANK", "28.40" }, new[] { "ICICIBANK", "24.10" }, new[] { "SBIN", "9.05" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource != null);

                // What it was opened with, under its built-in columns; a zero weightage is shown blank.
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("10.25", Cell(dgvGrid, 0, "nWeightage"));
                Assert.Equal("", Cell(dgvGrid, 1, "nWeightage"));
                Assert.Equal("11-December-2026 15:30 IST", FormFields.Get<Label>(objForm, "m_lblLastUpdateTime").Text);
                // On open the window only shows what it was given, so no request has been made
                // yet.
                Assert.Empty(objFilters);

                // Another index of the list: the NSE weightages of index 23.
                ComboBox cboIndex = FormFields.Get<ComboBox>(objForm, "m_ComboBoxIndex");
                // "ALL" comes first, then the watch's indices in their table order.
                Assert.Equal(new[] { "ALL", "NIFTY 50", "NIFTY BANK" }, new[] { (string)cboIndex.Items[0], (string)cboIndex.Items[1], (string)cboIndex.Items[2] });
                // Setting Text is enough to pick the item and trigger the fetch.
                cboIndex.Text = "NIFTY BANK";
                // The test waits for both the request and the new row count, since the grid
                // updates after the event returns.
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.Rows.Count == 3);
                // Segment 4 comes from NSE, and 23 from NIFTY BANK's row in the watch.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INDEX_WATCH_WEIGHTAGE_DETAILS + ":4:1041=1|1151=1|1152=23", objFilters[0]);
                Assert.Equal("ICICIBANK", Cell(dgvGrid, 1, "sSymbol"));
                Assert.Equal("Index Weightage On Index [ NIFTY BANK ]", FormFields.Get<Label>(objForm, "m_LabelIndexName").Text);
            }
        }

        [Fact]
        public void OpensWithoutTheWatchsTimeStampRowAndStillAsksForAnotherIndexs()
        {
            LogOnWith(4, 1);         // NSE equity
            List<string> objFilters = new List<string>();
            DataSet objIndexWatch = IndexWatch();
            // The Stamps table is kept but left with no rows, so table 4 still exists and is
            // empty.
            objIndexWatch.Tables["Stamps"].Rows.Clear();
            DataSet objWeightages = Reply(0, new[] { "sSymbol", "nWeightage" }, new[] { "RELIANCE", "10.25" });
            using (CFrmIndexWeightageDetails objForm = new CFrmIndexWeightageDetails(objIndexWatch, objWeightages, "NSE", 26, 0, "NIFTY 50"))
            {
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply(0, new[] { "sSymbol", "nWeightage" }, new[] { "HDFCBANK", "28.40" }, new[] { "ICICIBANK", "24.10" }, new[] { "SBIN", "9.05" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource != null);

                // The load ends as with a stamp: the refresh is armed and another index is fetched.
                Assert.Equal("RELIANCE", Cell(dgvGrid, 0, "sSymbol"));
                // The refresh timer is armed even though there was no time stamp to read.
                Assert.True(FormFields.Get<Timer>(objForm, "m_objRefreshTimer").Enabled);
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxIndex").Text = "NIFTY BANK";
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.Rows.Count == 3);
                // The same filter as the first test, compared here without the code and segment
                // prefix.
                Assert.Equal("1041=1|1151=1|1152=23", objFilters[0]);
            }
        }
    }
}
