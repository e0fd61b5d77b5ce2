/*
 * Checks the put-call ratio window: its default request, its title, the detail window a double
 * click opens, and the request a change of grouping makes. The handler records each request and
 * answers with two ratio rows. A request with 1157=4, the detail request, gets a first row
 * described "NIFTY 26MAR2026", so the detail window's row can be told apart from the main grid's
 * "NIFTY". The detail window is read and closed by a timer while the double click is handled, and
 * its title, labels and first row are then checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.BelbeNor
{
    // Put-Call Ratio (046: DERV > Put-Call Ratio): it asks the data web service for the ratios grouped as the user
    // chooses (underlying, expiry date, instrument) on volume or open interest and shows them; a double click on an
    // underlying asks for that underlying's detail and shows it in the detail window.
    public class PutCallRatioWindowTests
    {
        /// <summary>
        /// The first row's nFTCode 26000 is the one the detail request must carry.
        /// </summary>
        private static DataSet Ratios(string f_strFirst)
        {
            return Reply(1765467300, new[] { "sDescription", "nPutVolume", "nCallVolume", "nRatio", "nFTCode" },
                new[] { f_strFirst, "45120", "90240", "0.50", "26000" }, new[] { "BANKNIFTY", "30000", "20000", "1.50", "26009" });
        }

        [Fact]
        public void ShowsTheRatiosAsGroupedAndAnUnderlyingsDetail()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.FrmPutCallRatio objForm = new global::BelbeNor.FrmPutCallRatio())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // Only the detail request has 1157=4; for it the first row reads "NIFTY
                    // 26MAR2026".
                    f_objDataSet = Ratios(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria).Contains("1157=4") ? "NIFTY 26MAR2026" : "NIFTY");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_DgvGridView");
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT"));

                tagInfoFeedRequestStructure stLast = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVE_CALL_PUT_RATIO, stLast.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stLast.l_nSegmentId, stLast.l_nInstrumentType });
                // By default the grouping is Underlying, 1157=1, on Volume, 1156=0; the later
                // change to Expiry Date on OI gives 1157=2 and 1156=1.
                Assert.Equal("|1157=1|1153=0|1156=0|1195=-1|", Encoding.ASCII.GetString(stLast.l_btFilterCriteria));
                Assert.Equal("Derivatives - Put Call Ratio   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // A double click on an underlying asks for its detail and shows it in the detail window.
                int nAsked = objRequests.Count;
                // Called by name through FormFields, which then waits for the rows this request
                // returns.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 0, "sDescription") != "");
                Assert.Equal(new[] { "NIFTY", "45120", "0.50" }, new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 0, "nPutVolume"), Cell(dgvGrid, 0, "nRatio") });
                string[] arrDetail = null;
                // Ticks look for a visible detail window while the double click is handled;
                // arrDetail == null keeps only the first reading.
                using (Timer objCatcher = new Timer { Interval = 50 })
                {
                    objCatcher.Tick += delegate
                    {
                        // A copy is walked because Close removes the form from
                        // Application.OpenForms.
                        foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                        {
                            if (objOpen is global::BelbeNor.FrmPutCallRatioDetail && objOpen.Visible && arrDetail == null)
                            {
                                DataTable objShown = (DataTable)FormFields.Get<DataGridView>(objOpen, "m_dgvDataGridView").DataSource;
                                arrDetail = new[] { objOpen.Text, FormFields.Get<Label>(objOpen, "m_LblExchangeValue").Text, FormFields.Get<Label>(objOpen, "m_LblUnderlyingGroupByValue").Text,
                                    FormFields.Get<Label>(objOpen, "m_lblBasedOnValue").Text, Convert.ToString(objShown.Rows[0]["sDescription"]) };
                                objOpen.Close();
                            }
                        }
                    };
                    objCatcher.Start();
                    nAsked = objRequests.Count;
                    // Cell (0,0) is the NIFTY row; nAsked is taken just before, so
                    // objRequests[nAsked] is the detail request.
                    FormFields.Call(objForm, "m_DgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(0, 0));
                }
                // The detail request groups with 1157=4 and sends the clicked row's nFTCode 26000
                // in 1153.
                Assert.Equal("|1157=4|1153=26000|1156=0|1195=-1|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                // The labels give the exchange and the main window's Underlying and Volume
                // choices, and the first row is the one the handler sends for 1157=4.
                Assert.Equal(new[] { "Derivative Put-Call Ratio Detail-NIFTY", "NSE", "Underlying", "Volume", "NIFTY 26MAR2026" }, arrDetail);

                // Grouped by expiry date on open interest.
                nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_ComboBasedOn").SelectedItem = "OI";
                FormFields.Get<ComboBox>(objForm, "m_ComboGroupBy").SelectedItem = "Expiry Date";
                // Each of the two selections makes a request, hence nAsked + 1; the last one
                // carries both choices.
                PumpUntil(() => objRequests.Count > nAsked + 1);
                Assert.Equal("|1157=2|1153=0|1156=1|1195=-1|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
            }
        }
    }
}
