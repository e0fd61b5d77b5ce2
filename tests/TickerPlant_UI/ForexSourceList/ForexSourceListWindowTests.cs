/*
 * Exercises the forex source list window on its own. The contributor spot source list is set
 * directly, and the request event is answered by a stub. The stub returns all three sources'
 * quotes when the filter ends in =ALL| and only CITI and SBI otherwise. The first test opens with
 * every source ticked and checks the combo, the first request, the rows and the heading, then
 * unticks one source and expects a request for the rest with ALL unticked. The second test sets a
 * saved tick list before Show and expects the first request to name only the saved sources still
 * in the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.ForexSourceList
{
    // The forex source list (the forex report opens it on a double-click of the composite USDINR row, its requests
    // going through the report's GetWebServiceDataEvent). It lists the contributors' spot sources (the list the main
    // program hands the UI at log-on) under "ALL", all ticked, and asks for the composite's quotes from all of them
    // ("|1=<symbol>|2=ALL|"); unticking a source asks for the others only ("|1=<symbol>|2=CITI~SBI|").
    public class ForexSourceListWindowTests
    {
        /// <summary>
        /// Builds one row per named source, in the order given, from the fixed quotes below; a name
        /// not in the dictionary throws KeyNotFoundException. The second table's timestamp feeds
        /// the heading.
        /// </summary>
        private static DataSet Reply(params string[] f_arrSources)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NAME_SOURCE, frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE, frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP })
                objRows.Columns.Add(strColumn);
            Dictionary<string, string[]> objQuotes = new Dictionary<string, string[]>
            {
                { "CITI", new[] { "CITI", "83.2400", "83.2600", "11-Dec-2026 15:29:10" } },
                { "HDFC", new[] { "HDFC", "83.2500", "83.2800", "11-Dec-2026 15:29:40" } },
                { "SBI", new[] { "SBI", "83.2300", "83.2700", "11-Dec-2026 15:28:55" } }
            };
            foreach (string strSource in f_arrSources)
                objRows.Rows.Add(objQuotes[strSource]);
            DataTable objStamp = objReply.Tables.Add("Stamp");
            objStamp.Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP);
            objStamp.Rows.Add("2026-12-11 15:30:00");
            return objReply;
        }

        /// <summary>
        /// Flattens each row to source and bid/ask, for example CITI 83.2400/83.2600.
        /// </summary>
        private static string[] Sources(DataGridView f_dgvGrid)
        {
            List<string> objSources = new List<string>();
            for (int i = 0; i < f_dgvGrid.Rows.Count; i++)
                objSources.Add(Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_NAME_SOURCE) + " " + Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE) + "/" + Cell(f_dgvGrid, i, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE));
            return objSources.ToArray();
        }

        [Fact]
        public void ListsTheCompositesQuoteFromEachTickedSource()
        {
            WindowDriver.SetVisualDefaults();
            // The sources are given as SBI, CITI, HDFC, but the combo is expected to list them
            // alphabetically after ALL.
            CUIFunctions.SetTPContributorSpotSourceList(new ArrayList { "SBI", "CITI", "HDFC" });
            List<string> objFilters = new List<string>();
            // Constructed with the instrument kind and the composite symbol; the symbol appears in
            // the filter as 1=USDINRCOMP.
            using (CFrmForexSourceList objForm = new CFrmForexSourceList("SPOT", "USDINRCOMP"))
            {
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objFilters)
                        objFilters.Add(strFilter);
                    // Any filter not ending in =ALL| gets CITI and SBI, which is what both the
                    // untick case and the restore case expect.
                    f_objDataSet = strFilter.EndsWith("=ALL|") ? Reply("CITI", "HDFC", "SBI") : Reply("CITI", "SBI");
                };
                objForm.Show();
                // The grid sits inside a paging control, so the inner grid is taken from that
                // control's field.
                DataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView").m_dgvGridView;
                global::FennoRel.CTickerPlantCheckComboBoxMVT cmbSources = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxSelectScheme");

                PumpUntil(() => dgvGrid.Rows.Count == 3);
                Assert.Equal(new object[] { "ALL", "CITI", "HDFC", "SBI" }, new ArrayList(cmbSources.Items).ToArray());
                // Four ticks: ALL plus the three sources.
                Assert.Equal(4, cmbSources.CheckedItems.Count);
                Assert.Equal("|1=USDINRCOMP|2=ALL|", objFilters[0]);
                Assert.Equal(new[] { "CITI 83.2400/83.2600", "HDFC 83.2500/83.2800", "SBI 83.2300/83.2700" }, Sources(dgvGrid));
                // This heading has four spaces before LUT, unlike the three in the forex report's
                // heading.
                Assert.Equal("Forex - SourceList    LUT : 11-December-2026 15:30 IST", objForm.Tag);

                // The user unticks HDFC: "ALL" goes too, and the other two are asked for.
                cmbSources.SetItemChecked(2, false);
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                // Read from the end of the list so the check holds however many requests the
                // untick made; kept sources are joined by ~ in list order.
                Assert.Equal("|1=USDINRCOMP|2=CITI~SBI|", objFilters[objFilters.Count - 1]);
                // ALL loses its tick once any single source is off.
                Assert.False(cmbSources.GetItemChecked(0));
                Assert.Equal(new[] { "CITI 83.2400/83.2600", "SBI 83.2300/83.2700" }, Sources(dgvGrid));
            }
        }

        // A workspace saved with a source that the list no longer holds: the other saved sources are ticked and
        // asked for.
        [Fact]
        public void RestoresTheSavedSourcesStillListed()
        {
            WindowDriver.SetVisualDefaults();
            CUIFunctions.SetTPContributorSpotSourceList(new ArrayList { "SBI", "CITI", "HDFC" });
            List<string> objFilters = new List<string>();
            using (CFrmForexSourceList objForm = new CFrmForexSourceList("SPOT", "USDINRCOMP"))
            {
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply("CITI", "SBI");
                };
                // Both are set before Show, so the saved choice, not the default ALL, decides the
                // first request.
                objForm.CheckWorkSpaceLoad = true;
                // BOA is not among the listed sources, so only CITI and SBI should be ticked and
                // asked for.
                objForm.ItemCheck = "CITI|BOA|SBI|";
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView").m_dgvGridView;
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                // Even the very first request names just the restored sources.
                Assert.Equal("|1=USDINRCOMP|2=CITI~SBI|", objFilters[0]);
                Assert.Equal(new[] { "CITI 83.2400/83.2600", "SBI 83.2300/83.2700" }, Sources(dgvGrid));
            }
        }
    }
}
