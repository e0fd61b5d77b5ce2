/*
 * Tests that a double click on a fund-house row of CFrmAUMReport sends a second request and opens
 * a modal details window on its reply. Reply answers both the report request and the scheme-wise
 * request, choosing by message code. Each test stores the masters and AUM months, attaches the
 * fake service before Show, and waits for the report grid to bind. It then arms a timer that finds
 * the modal window through Application.OpenForms, reads it and closes it, and only after that
 * invokes the double-click handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The AUM report details (a double click on a fund house of the AUM report): the report asks the data web service
    // for the scheme-wise assets of that fund house (by its id) in the period chosen, and opens CFrmAUMReportDetails
    // on them: the schemes under a grand total row, headed by the fund house and the period.
    public class AUMReportDetailsWindowTests
    {
        /// <summary>
        /// Only the report code gets the fund-house table, with id 7 on the first row and id 9 on
        /// the second. Every other code, whatever its filter, gets the scheme-wise tables with two
        /// schemes and one total row.
        /// </summary>
        private static DataSet Reply(Request f_objRequest)
        {
            DataSet objDataSet = new DataSet();
            if (f_objRequest.MsgCode == (short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_AUM_REPORT)
            {
                DataTable objHouses = objDataSet.Tables.Add("AUM");
                // The id column is typed int while the others hold strings; the double-click reads
                // the id from here, so row 0 yields 7 in the filter.
                objHouses.Columns.Add("nMutualFundID", typeof(int));
                objHouses.Columns.Add("sMutualFundName");
                objHouses.Columns.Add("nAUM");
                objHouses.Rows.Add(7, "HDFC Mutual Fund", "215340.12");
                objHouses.Rows.Add(9, "SBI Mutual Fund", "98765.40");
                objDataSet.Tables.Add("Totals");
                objDataSet.Tables.Add("Time");
                return objDataSet;
            }
            DataTable objSchemes = objDataSet.Tables.Add("Schemes");
            foreach (string strColumn in new[] { "nMutualFundId", "sMutualFundName", "sSchemeType", "sAUMMonth", "sSchemeName", "nAvgExcludingFundofFunds", "nAvgFundofFunds" })
                objSchemes.Columns.Add(strColumn);
            // The fund-of-funds value of "0" here is why the expected row reads "HDFC Top 100
            // Fund=150000.50/" with nothing after the slash.
            objSchemes.Rows.Add("7", "HDFC Mutual Fund", "Open Ended", "Mar-2011", "HDFC Top 100 Fund", "150000.50", "0");
            objSchemes.Rows.Add("7", "HDFC Mutual Fund", "Open Ended", "Mar-2011", "HDFC Gilt Fund", "65339.62", "120.00");
            DataTable objTotal = objDataSet.Tables.Add("Total");
            foreach (string strColumn in new[] { "nMutualFundId", "sAUMMonth", "nAvgExcludingFundofFunds", "nAvgFundofFunds" })
                objTotal.Columns.Add(strColumn);
            // The values of this single total row come back as the first grid row,
            // "GrandTotal=215340.12/120.00".
            objTotal.Rows.Add("7", "Mar-2011", "215340.12", "120.00");
            return objDataSet;
        }

        [Fact]
        public void ADoubleClickedFundHouseOpensItsSchemesAssetsForThePeriod()
        {
            StoreMasters();
            // Two stored months; the assertions show that the request and the label use the later
            // one, as a quarter.
            Hashtable objMonths = new Hashtable();
            objMonths.Add(1, "01-Dec-2010");
            objMonths.Add(2, "01-Mar-2011");
            // Set before the form is built, since the form takes its period list from these stored
            // months.
            CUIFunctions.SetMutualFundAUMMonth(objMonths);
            using (CFrmAUMReport objForm = new CFrmAUMReport())
            {
                // Attached before Show so that the request the form makes on opening is recorded
                // and answered.
                List<Request> objRequests = Serve(objForm, Reply);
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Double-clicking before the grid is bound would find no row to read.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The details window is modal: read it from a timer in its loop, then close it.
                List<string> objSchemes = null;
                string strHouse = null, strPeriod = null, strHeader = null;
                // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
                // window's message loop.
                Timer objTimer = new Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    // The open forms are copied first because Close inside the loop changes the
                    // collection.
                    foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                    {
                        CFrmAUMReportDetails objDetails = objOpen as CFrmAUMReportDetails;
                        if (objDetails == null || !objDetails.Visible)
                            continue;
                        DataGridView dgvSchemes = FormFields.Get<DataGridView>(objDetails, "m_dgvGridView");
                        // Until the grid has bound the schemes, this tick does nothing and the
                        // next one tries again 100 ms later.
                        if (!dgvSchemes.Columns.Contains("sSchemeName"))
                            continue;
                        // Stopped before reading so that a later tick cannot read and close a
                        // second time.
                        objTimer.Stop();
                        objSchemes = new List<string>();
                        foreach (DataGridViewRow objRow in dgvSchemes.Rows)
                            objSchemes.Add(Convert.ToString(objRow.Cells["sSchemeName"].Value) + "=" + Convert.ToString(objRow.Cells["nAvgExcludingFundofFunds"].Value)
                                + "/" + Convert.ToString(objRow.Cells["nAvgFundofFunds"].Value));
                        strHeader = dgvSchemes.Columns["nAvgExcludingFundofFunds"].HeaderText;
                        strHouse = FormFields.Get<Control>(objDetails, "m_LabelAUMSelectMutualFundName").Text;
                        strPeriod = FormFields.Get<Control>(objDetails, "m_LabelSelectMutualFundRecords").Text;
                        // Closing ends the modal loop, which lets the double-click call return.
                        objDetails.Close();
                    }
                };
                objTimer.Start();
                // DataGridViewCellEventArgs takes the column index first and then the row index,
                // so this is row 0.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(0, 0));
                PumpUntil(() => objSchemes != null);
                // Stopped again in case the window never matched and the wait above failed.
                objTimer.Stop();

                // The scheme-wise code, by the fund house's id and the period's first month.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_SCHEME_WISE_AUM, objRequests[1].MsgCode);
                Assert.Equal("|1039=7|1037=Mar-2011|", objRequests[1].Filter);
                // A grand total heads the schemes; a zero is shown blank; a quarter is named as such.
                Assert.Equal(new List<string> { "GrandTotal=215340.12/120.00", "HDFC Top 100 Fund=150000.50/", "HDFC Gilt Fund=65339.62/120.00" }, objSchemes);
                Assert.Equal("HDFC Mutual Fund", strHouse);
                Assert.Equal("Avg.AUM(Ex.FundOfFunds)", strHeader);
                Assert.Equal("Average Assets Under Management(AUM) for the quarter of Mar2011-May2011 (in Lakhs)", strPeriod);
            }
        }

        [Fact]
        public void AfterSortingTheReportADoubleClickAsksForTheFundHouseOnThatRow()
        {
            StoreMasters();
            Hashtable objMonths = new Hashtable();
            objMonths.Add(1, "01-Mar-2011");
            CUIFunctions.SetMutualFundAUMMonth(objMonths);
            using (CFrmAUMReport objForm = new CFrmAUMReport())
            {
                List<Request> objRequests = Serve(objForm, Reply);
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The user sorts by fund house, Z to A: SBI is now the first row.
                dgvGrid.Sort(dgvGrid.Columns["sMutualFundName"], System.ComponentModel.ListSortDirection.Descending);
                // Only records that a details window opened; this test checks the request, not the
                // window's content.
                bool bOpened = false;
                Timer objTimer = new Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                        if (objOpen is CFrmAUMReportDetails && objOpen.Visible)
                        {
                            bOpened = true;
                            objOpen.Close();
                        }
                };
                objTimer.Start();
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(0, 0));
                PumpUntil(() => bOpened);
                objTimer.Stop();

                // Request 1 is the one made by the double click. Id 9 shows that the handler reads
                // the fund house from the sorted row, not from the reply's first row.
                Assert.Equal("|1039=9|1037=Mar-2011|", objRequests[1].Filter);
            }
        }
    }
}
