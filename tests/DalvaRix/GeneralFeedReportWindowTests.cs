/*
 * Drives the general feed report window through its GetWebServiceDataEvent, which answers in place
 * of the web service. Each handler records the requests it sees in order. It answers the first
 * with a Types and an Instruments table and every later one with a report built by Reply. Each
 * test logs on with chosen rights, shows the form and pumps until the expected requests and grid
 * rows arrive. It then checks the filter criteria sent and what the combos and grid hold. Items
 * reads a combo's entries as the combo displays them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_Common;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The market report window (046: FI&MM > Market Report): its first request brings the general feed's instrument
    // types and instruments, of which it lists those the user holds rights for; then it asks for the chosen type's
    // report and shows it.
    public class GeneralFeedReportWindowTests
    {
        [Fact]
        public void ListsTheAllowedInstrumentsThenShowsTheirReport()
        {
            LogOnWith(47, 5, 30, 1);   // the general feed's money markets; the money market's commercial paper
            // Makes CCommonFunctions use the same privilege table as CUIFunctions, so both layers
            // see the same rights.
            CCommonFunctions.m_objUserPrivilegesHash = CUIFunctions.m_objUserPrivilegesHash;
            WindowDriver.SetVisualDefaults();
            // Requests are kept in arrival order: index 0 is the setup request and index 1 the
            // first report request.
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmGeneralFeedReport objForm = new CFrmGeneralFeedReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The count right after this add picks the reply: 1 means the window's first
                    // request, which gets the types and instruments.
                    lock (objRequests) objRequests.Add(f_stRequest);
                    if (objRequests.Count == 1)
                    {
                        f_objDataSet = new DataSet();
                        DataTable objTypes = f_objDataSet.Tables.Add("Types");
                        objTypes.Columns.Add("sInstrumentName");
                        objTypes.Rows.Add("MONEY MARKETS");
                        objTypes.Rows.Add("EQUITY");   // no type of the window's: not listed
                        DataTable objInstruments = f_objDataSet.Tables.Add("Instruments");
                        objInstruments.Columns.Add("sInstrument");
                        objInstruments.Columns.Add("nRelatedSegmentId", typeof(int));
                        objInstruments.Columns.Add("nRelatedInstrumentType", typeof(int));
                        // Each instrument names its related segment and instrument type; (30, 1)
                        // matches the second pair of rights given to LogOnWith, so CP is kept.
                        objInstruments.Rows.Add("CP", 30, 1);
                        objInstruments.Rows.Add("CD", 30, 2);   // no right to it
                    }
                    else
                    {
                        // Every later request gets the same two CP rows, whose descriptions and
                        // rates are checked against the grid below.
                        f_objDataSet = Reply(1765467300, new[] { "sInstrument", "sDescription", "nRate", "nInstrumentType" },
                            new[] { "CP", "91 Days", "7.45", "5" }, new[] { "CP", "182 Days", "7.60", "5" });
                    }
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Waits for both the setup and the report request, and for both report rows to be
                // bound to the grid.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_GENERALFEED_REPORT, objRequests[0].l_nMsgCode);
                // The filter criteria are ASCII pipe-separated tag=value pairs; the setup request
                // carries a single pair.
                Assert.Equal("|1129=0|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal(new[] { "MONEY MARKETS" }, Items(FormFields.Get<ComboBox>(objForm, "m_TPInstrumentTypeCombo")));
                // "ALL" heads the name list, followed only by the permitted CP; CD is dropped.
                Assert.Equal(new[] { "ALL", "CP" }, Items(FormFields.Get<ComboBox>(objForm, "m_ComboBoxInstrumentName")));

                // The money markets' report, all its instruments.
                Assert.Equal(new[] { 47, 5 }, new[] { objRequests[1].l_nSegmentId, objRequests[1].l_nInstrumentType });
                // The report request adds 1041=5, the same 5 it carries as l_nInstrumentType.
                Assert.Equal("|1129=0|1041=5|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal(new[] { "91 Days", "182 Days" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sDescription"));
                Assert.Equal("7.60", Convert.ToString(dgvGrid.Rows[1].Cells["nRate"].Value));
            }
        }

        [Fact]
        public void AsksForEachTypeChosenWithoutTheNameOfAnother()
        {
            // Three rights pairs here: (47, 5), (47, 0) and (30, 1).
            LogOnWith(47, 5, 47, 0, 30, 1);   // money markets and the general feed's other types; commercial paper
            CCommonFunctions.m_objUserPrivilegesHash = CUIFunctions.m_objUserPrivilegesHash;
            WindowDriver.SetVisualDefaults();
            List<string> objFilters = new List<string>();
            using (CFrmGeneralFeedReport objForm = new CFrmGeneralFeedReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // Every filter is recorded, and the report reply is set first, so any request
                    // after the first returns with it.
                    lock (objFilters) objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply(1765467300, new[] { "sInstrument", "sDescription", "nRate", "nInstrumentType" }, new[] { "CP", "91 Days", "7.45", "5" });
                    if (objFilters.Count > 1)
                        return;
                    f_objDataSet = new DataSet();
                    DataTable objTypes = f_objDataSet.Tables.Add("Types");
                    objTypes.Columns.Add("sInstrumentName");
                    objTypes.Rows.Add("MONEY MARKETS");
                    objTypes.Rows.Add("EQUITY");
                    DataTable objInstruments = f_objDataSet.Tables.Add("Instruments");
                    objInstruments.Columns.Add("sInstrument");
                    objInstruments.Columns.Add("nRelatedSegmentId", typeof(int));
                    objInstruments.Columns.Add("nRelatedInstrumentType", typeof(int));
                    objInstruments.Rows.Add("CP", 30, 1);
                };
                objForm.Show();
                ComboBox cmbType = FormFields.Get<ComboBox>(objForm, "m_TPInstrumentTypeCombo");
                ComboBox cmbName = FormFields.Get<ComboBox>(objForm, "m_ComboBoxInstrumentName");

                // "ALL" is chosen first: its report is asked for.
                PumpUntil(() => objFilters.Count >= 2);
                Assert.Equal("ALL", cmbType.Text);
                // The "ALL" request carries 1129=1, 1041=0 and an empty 1147 value.
                Assert.Equal("|1129=1|1041=0|1147=|", objFilters[1]);

                // Money markets, then another type: asked for without the money markets' name, which is hidden.
                cmbType.SelectedItem = "MONEY MARKETS";
                // Waits for the money markets request and for the name combo to reset to "ALL".
                PumpUntil(() => objFilters.Count >= 3 && cmbName.Text == "ALL");
                cmbType.SelectedItem = "EQUITY";
                PumpUntil(() => objFilters.Count >= 4);
                // The fourth request matches the "ALL" one exactly, so 1147 stays empty instead of
                // carrying the money markets' instrument name.
                Assert.Equal("|1129=1|1041=0|1147=|", objFilters[3]);
                Assert.False(cmbName.Visible);
            }
        }

        /// <summary>
        /// GetItemText gives each entry's displayed text, so the result compares against the
        /// strings the user sees.
        /// </summary>
        private static List<string> Items(ComboBox f_cmbCombo)
        {
            List<string> objItems = new List<string>();
            foreach (object objItem in f_cmbCombo.Items)
                objItems.Add(f_cmbCombo.GetItemText(objItem));
            return objItems;
        }
    }
}
