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
    // The initial public offer window (046: Corp. Info > Initial Public Offer): each tab asks the data web service for its
    // issues (open, upcoming, closed), shows them ("-" subscriptions blank), and a double click on an issue's
    // subscription asks for its bidding details ("|1182=1|1018=<FT code>|1007=<issue time>|"), which it hands the main
    // program to show; an issue with no subscription figure asks nothing.
    public class InitialPublicOfferWindowTests
    {
        private static DataSet Reply(short f_nCode)
        {
            DataSet objDataSet = new DataSet();
            if (f_nCode == (short)WebServiceConstant.MsgCode.TERMINAL_IPO_ISSUE_BIDDING_DETAILS)
                Table(objDataSet, "Bids", new[] { "dtDate", "nSubscription" }, new object[] { "03-Dec-2025", "1.42" }, new object[] { "04-Dec-2025", "3.87" });
            else if (f_nCode == (short)WebServiceConstant.MsgCode.TERMINAL_IPO_OPEN_ISSUES)
                Table(objDataSet, "Issues", new[] { "sCompanyName", "nFTCode", "nIssueTime", "sIssueMode", "nOverSubscription" },
                    new object[] { "Meesho Ltd", "544610", "1449100000", "Book Building", "3.87" },
                    new object[] { "Aequs Ltd", "544611", "1449200000", "Book Building", "-" });
            else
                Table(objDataSet, "Issues", new[] { "sCompanyName", "nFTCode", "nIssueTime", "sIssueMode", "nOverSubscription" },
                    new object[] { "ICICI Pru AMC", "544700", "1450000000", "Book Building", "" });
            return objDataSet;
        }

        [Fact]
        public void ShowsEachTabsIssuesAndHandsOnTheBiddingOfAnIssueDoubleClicked()
        {
            List<string> objRequests = new List<string>();
            List<DataTable> objBiddings = new List<DataTable>();
            WindowDriver.SetVisualDefaults();
            using (global::SelveLor.CFrmInitialPublicOffer objForm = new global::SelveLor.CFrmInitialPublicOffer())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + (f_stRequest.l_btFilterCriteria == null ? "" : Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria)));
                    f_objDataSet = Reply(f_stRequest.l_nMsgCode);
                };
                objForm.m_eventProcessIPOBiddingDetails += objBiddings.Add;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_IPO_OPEN_ISSUES + ":", objRequests[0]);
                Assert.Equal("Meesho Ltd", Cell(dgvGrid, 0, "sCompanyName"));
                Assert.Equal("3.87", Cell(dgvGrid, 0, "nOverSubscription"));
                Assert.Equal("", Cell(dgvGrid, 1, "nOverSubscription"));

                // The second issue has no subscription figure: nothing is asked.
                int nColumn = dgvGrid.Columns["nOverSubscription"].Index;
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nColumn, 1));
                Assert.Single(objRequests);
                // The first one's bidding: asked for and handed on.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nColumn, 0));
                PumpUntil(() => objBiddings.Count == 1);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_IPO_ISSUE_BIDDING_DETAILS + ":|1182=1|1018=544610|1007=1449100000|", objRequests[1]);
                Assert.Equal("3.87", Convert.ToString(objBiddings[0].Rows[1]["nSubscription"]));
                Assert.Equal(2, dgvGrid.Rows.Count);

                // The upcoming issues tab, after a double click that asks nothing.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nColumn, 1));
                FormFields.Get<TabControl>(objForm, "m_TabControlIPO").SelectedIndex = 1;
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_IPO_FORTHCOMING_ISSUES + ":", objRequests[2]);
                Assert.Equal("ICICI Pru AMC", Cell(dgvGrid, 0, "sCompanyName"));
            }
        }
    }
}
