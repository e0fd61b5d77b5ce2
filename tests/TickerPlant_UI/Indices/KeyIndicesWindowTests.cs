/*
 * Drives the key indices window through its web-service event. Each test hooks
 * GetWebServiceDataEvent to hand back a canned reply built by Reply, shows the form, and pumps the
 * message loop with PumpUntil until the grid is filled before reading it through FormFields. The
 * first test records each request's filter and message code, so it can check that a later request
 * carries the time stamp of the earlier reply. The second test sets a saved row order before Show
 * and checks the order of the rows shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Indices
{
    // The key indices window (046: Markets > Indices > Key Indices): it asks the data web service for the key indices
    // changed since its last reply ("|1195=<last time stamp>|", -1 the first time) and shows them, each row keyed
    // "<exchange>|<instrument>|<region>|<NFT code>|<symbol>" for its chart.
    public class KeyIndicesWindowTests
    {
        /// <summary>
        /// Builds a reply in the shape the window reads. Table 0 holds the index rows and table 1
        /// holds a single row with the newest time stamp as text. Rows.Add takes values by
        /// position, so each row array must follow the column order: name, value, change, NFT code,
        /// region, symbol.
        /// </summary>
        private static DataSet Reply(long f_nMaxTimeStamp, params object[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Indices");
            objRows.Columns.Add("IndexName");
            objRows.Columns.Add("INDEX_VALUE");
            objRows.Columns.Add("INDEX_CHANGE");
            objRows.Columns.Add("nFTCode");
            objRows.Columns.Add("RegionCode");
            objRows.Columns.Add("SINDEX_SYMBOL");
            foreach (object[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            // This stamp is what the window sends back in "|1195=...|" on its next request, as the
            // first test's refresh shows.
            objStamps.Rows.Add(f_nMaxTimeStamp.ToString());
            return objDataSet;
        }

        /// <summary>
        /// Polls the condition every 20 ms and runs Application.DoEvents between polls, so the
        /// form's queued work and handlers run on this thread. It gives up after 10 s. The
        /// condition is evaluated once more after the loop, so a success that arrives just at the
        /// deadline still passes. A failure message quotes the condition's source text, which
        /// CallerArgumentExpression captures.
        /// </summary>
        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void ShowsTheKeyIndicesKeyedForTheChartAndAsksNextForWhatChanged()
        {
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            using (CFrmKeyIndices objForm = new CFrmKeyIndices())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The filter and its message code are added under one lock, so the two lists
                    // stay paired index by index.
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    }
                    // Every request gets this same reply, so a refresh brings back the same two
                    // rows and the grid stays at two.
                    f_objDataSet = Reply(1765467100,
                        new object[] { "S&P BSE SENSEX", "81250.75", "-120.5", "5", "3", "SENSEX" },
                        new object[] { "NIFTY 50", "24810.2", "0", "6", "3", "NIFTY" });
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("S&P BSE SENSEX", Convert.ToString(dgvGrid.Rows[0].Cells["IndexName"].Value));
                Assert.Equal("-120.5", Convert.ToString(dgvGrid.Rows[0].Cells["INDEX_CHANGE"].Value));
                // An unchanged index shows its change blank, not 0.
                Assert.Equal(DBNull.Value, dgvGrid.Rows[1].Cells["INDEX_CHANGE"].Value);
                // The row's RegionCode (3), nFTCode (5) and SINDEX_SYMBOL fill the last three
                // fields, after the fixed 3|1.
                Assert.Equal("3|1|3|5|SENSEX", Convert.ToString(dgvGrid.Rows[0].Cells["Key"].Value));
                Assert.Equal("3|1|3|6|NIFTY", Convert.ToString(dgvGrid.Rows[1].Cells["Key"].Value));
                Assert.Equal("|1195=-1|", objFilters[0]);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INDICES_KEY_INDICES_INFO, objCodes[0]);
                Assert.Equal("Markets - Key Indices (Delayed)", Convert.ToString(objForm.Tag));

                // The test waits for the count to grow past its current value and then reads the
                // last filter, rather than index 1, so any other request made in between does not
                // shift the check.
                int nAsked = objFilters.Count;
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objFilters.Count > nAsked);
                Assert.Equal("|1195=1765467100|", objFilters[objFilters.Count - 1]);

                // Its Indices list: NIFTY 50 chosen is unticked once (and taken off the checked set), and the box keeps its text.
                global::FennoRel.CTickerPlantCheckComboBox cboIndices = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBox>(objForm, "m_TPIndicesComboBox");
                // Single throws when the list has no such item or more than one, so this line also
                // pins that the index is listed exactly once.
                int nNifty = Enumerable.Range(0, cboIndices.Items.Count).Single(n => cboIndices.Items[n].ToString() == "NIFTY 50");
                cboIndices.SelectedIndex = nNifty;
                Assert.False(((global::FennoRel.CTickerPlantCheckComboBoxItem)cboIndices.Items[nNifty]).CheckState);
                // m_objListCheck holds the checked names as values, so ContainsValue tests by
                // display name.
                Assert.False(FormFields.Get<System.Collections.Hashtable>(objForm, "m_objListCheck").ContainsValue("NIFTY 50"));
                Assert.Equal("Select Options", cboIndices.Text);
            }
        }

        // A saved row order (the workspace's report type) that names only some indices: the indices it does not name are
        // still shown, after the saved ones.
        [Fact]
        public void KeepsTheIndicesThatTheSavedOrderDoesNotName()
        {
            using (CFrmKeyIndices objForm = new CFrmKeyIndices())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply(1765467100,
                        new object[] { "S&P BSE SENSEX", "81250.75", "-120.5", "5", "3", "SENSEX" },
                        new object[] { "NIFTY 50", "24810.2", "0", "6", "3", "NIFTY" });
                };
                // The five '~' fields repeat the second reply row's key "3|1|3|6|NIFTY". The order
                // is set before Show, so it is in place when the first reply is shown.
                objForm.ReportType = "@3~1~3~6~NIFTY";
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource != null && dgvGrid.Rows.Count > 0);

                // The row the saved order names comes first, and the unnamed row follows it.
                Assert.Equal(new[] { "NIFTY 50", "S&P BSE SENSEX" },
                    dgvGrid.Rows.Cast<DataGridViewRow>().Select(objRow => Convert.ToString(objRow.Cells["IndexName"].Value)).ToArray());
            }
        }
    }
}
