/*
 * Tests that a double click on the first scheme of CFrmNAVReport requests the scheme's details and
 * then its portfolio, and shows both in a modal details window. Reply answers the report, details
 * and portfolio codes with tables built by Table, and any other code with an empty DataSet. The
 * test waits for the report to fill, then arms a timer that reads each tab of the modal window and
 * closes it. Only then does it invoke the double-click handler and check both the requests and the
 * shown values.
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
    // The NAV report details (a double click on a scheme of the NAV report): the report asks the data web service for
    // the scheme's details (by fund house, scheme type and name) and its portfolio (by scheme code), and opens
    // CFrmNAVReportDetails on them: the scheme tab (fund house, scheme, fund manager, AUM), the top holdings tab and
    // the fund house tab.
    public class NAVReportDetailsWindowTests
    {
        /// <summary>
        /// Names each table "T" plus the current table count, so names are unique and follow
        /// position (T0, T1, …). It returns the same DataSet so that the last call can be returned
        /// directly.
        /// </summary>
        private static DataSet Table(DataSet f_objDataSet, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataTable objTable = f_objDataSet.Tables.Add("T" + f_objDataSet.Tables.Count);
            foreach (string strColumn in f_arrColumns)
                objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return f_objDataSet;
        }

        private static DataSet Reply(Request f_objRequest)
        {
            DataSet objDataSet = new DataSet();
            // Codes other than the three below fall through and get an empty DataSet.
            switch ((WebServiceConstant.MsgCode)f_objRequest.MsgCode)
            {
                case WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NAV_REPORT:
                    // Feeds the follow-up requests. The fund-house name, nSchemeType "1" and the
                    // scheme name appear in the details filter, and TPSchemeCode "MF101" becomes
                    // the portfolio filter "|1146=MF101|".
                    Table(objDataSet, new[] { "MutualFund", "sPremiumName", "SubCategory", "sSchemeName", "nSchemeType", "nSchemeCategory", "TPSchemeCode", "nNAV" },
                        new[] { "HDFC Mutual Fund", "Growth", "Large Cap", "HDFC Top 100 Fund - Growth", "1", "10", "MF101", "812.5" });
                    // One page holding one row; the form's counter text box filling is the sign
                    // the test waits on.
                    Table(objDataSet, new[] { "nTotalPageCount", "nCurrentPageStartNumber", "nCurrentPageLastNumber", "nTotalRowCount" }, new[] { "1", "1", "1", "1" });
                    return Table(objDataSet, new[] { "MaxDateTime" }, new[] { "2026-12-11 21:00:00" });
                case WebServiceConstant.MsgCode.TERMINAL_MUTUAL_FUND_NAV_REPORT_DETAILS:
                    return Table(objDataSet, new[] { "SchemeName", "MutualFund", "Objective" },
                        new[] { "HDFC Top 100 Fund - Growth", "HDFC Mutual Fund", "Long term growth from large caps" });
                case WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_PORTFOLIO:
                    // An empty table with a single column that holds position 0, so the holdings
                    // table sits at position 1 and each later table follows in order.
                    Table(objDataSet, new[] { "x" });
                    Table(objDataSet, new[] { "sHoldingName", "sInstrumentName" }, new[] { "Reliance Industries", "Equity" }, new[] { "Infosys", "Equity" });
                    Table(objDataSet, new[] { "Name" }, new[] { "Priya Rao" });
                    // Shown on the holdings tab in day, short month name and year form, as the
                    // label assertion shows.
                    Table(objDataSet, new[] { "nMaxListDate" }, new[] { "2026-11-30" });
                    Table(objDataSet, new[] { "MutualFund", "Address" }, new[] { "HDFC Mutual Fund", "Mumbai" });
                    // Shown unchanged on the fund-house tab as "Avg.AUM(in Lakhs)"; the nAUM value
                    // below appears on the scheme tab as "AUM(in Crs)".
                    Table(objDataSet, new[] { "nAvgExcludingFundOfFunds" }, new[] { "4500000" });
                    Table(objDataSet, new[] { "nBeta" }, new[] { "0.9" });
                    return Table(objDataSet, new[] { "nAUM" }, new[] { "35000" });
            }
            return objDataSet;
        }

        /// <summary>
        /// Joins the first two cells of each row with "=", giving the label=value strings the
        /// assertions look for.
        /// </summary>
        private static List<string> Rows(DataGridView f_dgvGrid)
        {
            List<string> objRows = new List<string>();
            foreach (DataGridViewRow objRow in f_dgvGrid.Rows)
                objRows.Add(Convert.ToString(objRow.Cells[0].Value) + "=" + Convert.ToString(objRow.Cells[1].Value));
            return objRows;
        }

        [Fact]
        public void ADoubleClickedSchemeOpensItsDetailsPortfolioAndFundHouse()
        {
            StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable();
            objFundHouses.Add("28|7|HDFC Mutual Fund", "7");
            CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (CFrmNAVReport objForm = new CFrmNAVReport())
            {
                List<Request> objRequests = Serve(objForm, Reply);
                objForm.Show();
                // An empty counter means the report's reply is not yet bound, so there is no row
                // to double-click.
                PumpUntil(() => objRequests.Count >= 1 && FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text != "");

                // The details window is modal: read it from a timer in its loop, then close it.
                List<string> objScheme = null, objHoldings = null, objFundHouse = null;
                string strTitle = null, strHoldingsDate = null;
                Timer objTimer = new Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                    {
                        CFrmNAVReportDetails objDetails = objOpen as CFrmNAVReportDetails;
                        if (objDetails == null || !objDetails.Visible)
                            continue;
                        objTimer.Stop();
                        // Tab 0 is the scheme tab, tab 1 the top holdings and tab 2 the fund
                        // house.
                        TabControl tabDetails = FormFields.Get<TabControl>(objDetails, "m_TabControlNAVReportDetails");
                        strTitle = objDetails.Text;
                        // The scheme tab is the one open at first.
                        objScheme = Rows(FormFields.Get<DataGridView>(objDetails, "m_dgvSchemeDetailsGridView"));
                        // Choosing a tab fills its grid.
                        tabDetails.SelectedIndex = 1;
                        objHoldings = Rows(FormFields.Get<DataGridView>(objDetails, "m_dvgGridViewHoldingsDetail"));
                        strHoldingsDate = FormFields.Get<Control>(objDetails, "m_LabelLatestDate").Text;
                        tabDetails.SelectedIndex = 2;
                        objFundHouse = Rows(FormFields.Get<DataGridView>(objDetails, "m_dgvFundDetailsGridView"));
                        objDetails.Close();
                    }
                };
                objTimer.Start();
                // Unlike the AUM test, no wait follows. The assertions below rely on this call
                // having returned after the timer read and closed the modal window.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", objForm, new DataGridViewCellEventArgs(0, 0));
                objTimer.Stop();

                // Request 0 is the report itself; the details request comes before the portfolio
                // request.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUAL_FUND_NAV_REPORT_DETAILS, objRequests[1].MsgCode);
                Assert.Equal("|1034=HDFC Mutual Fund|1035=1|1042=2|1043=HDFC Top 100 Fund - Growth|1133=1|", objRequests[1].Filter);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_PORTFOLIO, objRequests[2].MsgCode);
                Assert.Equal("|1146=MF101|", objRequests[2].Filter);

                // The details window's title is the scheme name from the double-clicked row.
                Assert.Equal("HDFC Top 100 Fund - Growth", strTitle);
                Assert.Contains("Mutual Fund=HDFC Mutual Fund", objScheme);
                Assert.Contains("Objective of Scheme=Long term growth from large caps", objScheme);
                Assert.Contains("AUM(in Crs)=35000", objScheme);
                Assert.Contains("Fund Manager Name=Priya Rao", objScheme);
                Assert.Equal(new List<string> { "Reliance Industries=Equity", "Infosys=Equity" }, objHoldings);
                Assert.Equal("30-Nov-2026", strHoldingsDate);
                Assert.Contains("Avg.AUM(in Lakhs)=4500000", objFundHouse);
            }
        }
    }
}
