/*
 * Opens the commodity trends window with a handler that answers every data request with a fixed
 * reply, then runs the message loop until the grid fills. One test checks the request code and
 * that the reply's first table reaches the grid, then waits for the chart key column the window
 * fills in. The other logs on with LME metals and checks the instrument combo box and the segment,
 * instrument type and filter text of the last request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Commodity
{
    // The commodity trends window (046: COMDTY > Commodity Trends): it lists the commodity exchanges the user may
    // see, asks the data web service for the trend of the chosen one and shows the rows, with the time of the
    // data (the reply's second table) in its title.
    public class CommodityTrendsTests
    {
        /// <summary>
        /// Runs the message loop in 20 ms steps until the condition holds or 10 s pass; the
        /// compiler fills the last parameter with the caller's condition text, so a timeout names
        /// what was awaited.
        /// </summary>
        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more because the loop also stops on time, and only
            // this assert turns a timeout into a failure.
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void AsksForTheTrendOfTheAllowedExchangeAndShowsItsRows()
        {
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityTrends objForm = new CFrmCommodityTrends())
            {
                // The handler is attached before Show because the window asks for data as it
                // opens; each request is recorded under a lock in case the event is raised off the
                // test thread, and the reply goes back through the ref parameter.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstRequests)
                    {
                        lstRequests.Add(f_stRequest);
                    }
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Trends");
                    objRows.Columns.Add("Symbol");
                    objRows.Columns.Add("CompanyName");
                    objRows.Columns.Add("nLTP");
                    objRows.Rows.Add("COPPER", "Copper", "812.5");
                    objRows.Rows.Add("ZINC", "Zinc", "265.1");
                    objRows.Rows.Add("LEAD", "Lead", "181.0");
                    DataTable objTime = objReply.Tables.Add("Time");
                    objTime.Columns.Add("MaxTimeStamp");
                    objTime.Columns.Add("MaxDateTime");
                    objTime.Rows.Add("1765467100", "13-Dec-2026 10:15:00");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count >= 3);

                // Only the last request's code is checked, as the window may send more than one
                // request while it opens.
                Assert.True(lstRequests.Count > 0);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITIES_TRENDS, lstRequests[lstRequests.Count - 1].l_nMsgCode);
                Assert.Equal(3, dgvGrid.Rows.Count);
                // The grid shows the table of the reply under the window's built-in columns.
                DataTable dtShown = (DataTable)dgvGrid.DataSource;
                // The same row is read from the bound table and from the grid, so both keep the
                // reply's order: ZINC, second of three, sits at index 1 in each.
                Assert.Equal("ZINC", Convert.ToString(dtShown.Rows[1]["Symbol"]));
                Assert.Equal("ZINC", Convert.ToString(dgvGrid.Rows[1].Cells["Symbol"].Value));
                // The chart keys are built on the worker thread from each row's symbol.
                PumpUntil(() => Convert.ToString(dtShown.Rows[0]["SymbolForChart"]) != "");
                // COPPER, the first row's symbol, becomes its chart key unchanged.
                Assert.Equal("COPPER", Convert.ToString(dtShown.Rows[0]["SymbolForChart"]));
            }
        }

        [Fact]
        public void AsksForTheLmeTrendOfItsMetalsUnderTheirFirstInstrumentName()
        {
            // Visual defaults and the logon are set before the window is built, so the window
            // opens with segment 7 and instrument type 1 to choose from.
            WindowDriver.SetVisualDefaults();
            Tests.SolveLia.EquityReports.EquityReportsTestData.LogOnWith(7, 1);   // LME metals
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["7"] = "LME";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityTrends objForm = new CFrmCommodityTrends())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstRequests)
                    {
                        lstRequests.Add(f_stRequest);
                    }
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Trends");
                    objRows.Columns.Add("Symbol");
                    // One table with only a Symbol column and no time table is enough here, since
                    // the test waits for a single grid row.
                    objRows.Rows.Add("COPPER");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count >= 1);

                // LME's instrument is its metals (instrument type 1), whose first instrument name is asked for.
                Assert.Equal("METAL", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxInstrument").Text);
                tagInfoFeedRequestStructure stLast = lstRequests[lstRequests.Count - 1];
                // Both the logon's segment 7 and its instrument type 1 must appear in the last
                // request.
                Assert.Equal(new[] { 7, 1 }, new[] { stLast.l_nSegmentId, stLast.l_nInstrumentType });
                // The filter criteria bytes, read as ASCII, must begin with the pipe-delimited
                // field holding the instrument name; anything after it is not checked.
                Assert.StartsWith("|1030=FWD OFFICIAL|", System.Text.Encoding.ASCII.GetString(stLast.l_btFilterCriteria));
            }
        }
    }
}
