/*
 * Checks that double-clicking a scheme row in the new fund offer window opens the modal offer
 * details window with that offer's fields, and that double-clicking the fund house's title row
 * opens nothing. The served reply holds one HDFC offer, so the grid shows the house title at row 0
 * and the scheme at row 1. A timer that ticks inside the modal loop reads the details window's
 * Detail and Info cells and closes it. Closing it lets each double-click call return, so the
 * asserts can then check the count and the values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The new fund offer details (a double click on a scheme name in the new fund offer window): it opens
    // CFrmNewFundOfferDetails on that offer's particulars; a double click on a fund house's title row opens nothing.
    public class NewFundOfferDetailsWindowTests
    {
        /// <summary>
        /// The reply columns, dates as yyyy-MM-dd strings; the window shows them relabelled and
        /// reformatted in the details grid.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sMutualFundName", "sSchemeName", "nNewfundLaunchDate", "nNewFundOfferClosureDate",
            "nNewFundEarliestClosureDate", "sObjectiveOfScheme", "sSchemeType", "sSchemeCategory", "sIndicateLoadSeparately", "nOfferPrice", "sMinimumSubscriptionAmount" };

        [Fact]
        public void ADoubleClickedSchemeOpensItsOfferParticulars()
        {
            StoreMasters();
            using (CFrmNewFundOffer objForm = new CFrmNewFundOffer())
            {
                // Every request gets the same one-offer reply.
                List<Request> objRequests = Serve(objForm, r =>
                {
                    DataSet objDataSet = new DataSet();
                    DataTable objRows = objDataSet.Tables.Add("NFO");
                    foreach (string strColumn in s_arrColumns)
                        objRows.Columns.Add(strColumn);
                    objRows.Rows.Add("HDFC Mutual Fund", "HDFC Small Cap NFO", "2026-12-02", "2026-12-16", "2026-12-10",
                        "Growth from small caps", "Open Ended", "Equity", "Nil", "10", "5000");
                    return objDataSet;
                });
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The details window is modal: read it from a timer in its loop, then close it.
                List<string> objShown = new List<string>();
                int nOpened = 0;
                // A Windows Forms timer ticks on the UI thread, so it still runs while the modal
                // details window holds the message loop.
                Timer objTimer = new Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    // The open forms are copied first because closing a form removes it from
                    // Application.OpenForms during the loop.
                    foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                    {
                        CFrmNewFundOfferDetails objDetails = objOpen as CFrmNewFundOfferDetails;
                        // Skipping hidden forms keeps a details window from being counted before
                        // it is shown.
                        if (objDetails == null || !objDetails.Visible)
                            continue;
                        nOpened++;
                        foreach (DataGridViewRow objRow in FormFields.Get<DataGridView>(objDetails, "m_dgvGridView").Rows)
                            objShown.Add(Convert.ToString(objRow.Cells["Detail"].Value) + "=" + Convert.ToString(objRow.Cells["Info"].Value));
                        // Closing the window ends its modal loop, so the double-click call below
                        // returns.
                        objDetails.Close();
                    }
                };
                objTimer.Start();
                int nScheme = dgvGrid.Columns["sSchemeName"].Index;
                // Row 0 is the fund house's title row: nothing opens.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nScheme, 0));
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nScheme, 1));
                objTimer.Stop();

                // One window only: the title row at row 0 opened none, and the scheme at row 1
                // opened one.
                Assert.Equal(1, nOpened);
                Assert.Contains("Mutual Fund=HDFC Mutual Fund", objShown);
                Assert.Contains("Scheme Name=HDFC Small Cap NFO", objShown);
                Assert.Contains("Objective of Scheme=Growth from small caps", objShown);
                // The reply's 2026-12-02 is shown as dd-MMM-yyyy.
                Assert.Contains("New Fund Launch Date=02-Dec-2026", objShown);
                Assert.Contains("New Fund Offer Closure Date=16-Dec-2026", objShown);
                Assert.Contains("Offer Price (Rs.)=10", objShown);
            }
        }
    }
}
