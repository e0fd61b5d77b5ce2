/*
 * Drives the technicals window through its events instead of a live data service. Open wires the
 * data request, index-name and portfolio handlers before the caller shows the form, so the request
 * made on showing is recorded and answered with three scrips. The first test checks that request,
 * the window's title and rows, then applies an index portfolio, which narrows the rows to the keys
 * the portfolio handler puts in the form's collection, and sorts by a header click. The second
 * test logs on without the index-scrip search right and expects no exchange at all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The technicals window (046: EQ > Quantitative Analysis > Technicals): on opening it asks the data web service
    // for the technicals of the first exchange the user may see and shows them; an index chosen as portfolio keeps
    // only the scrips 046 gives as its members. Its exchanges need the index-scrip search privilege.
    public class TechnicalWindowTests
    {
        /// <summary>
        /// Returns the form unshown with every handler attached, so nothing the window asks once it
        /// is shown misses the recording handler.
        /// </summary>
        private static CFrmTechnical Open(List<tagInfoFeedRequestStructure> f_objRequests, List<string> f_objPortfolios)
        {
            CFrmTechnical objForm = new CFrmTechnical();
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                lock (f_objRequests)
                    f_objRequests.Add(f_stRequest);
                // Each Key starts with 4|1, the segment and instrument the test's rights give; the
                // portfolio handler's keys take the same form, so rows can be matched against
                // them.
                DataSet objReply = Reply(0, new[] { "Key", "sSymbol", "nRSI" },
                    new[] { "4|1|2885", "RELIANCE", "61.20" }, new[] { "4|1|11536", "TCS", "48.75" }, new[] { "4|1|1594", "INFY", "35.10" });
                // The stamp is in seconds: 2 * 86400 = 172800 is two whole days, which is the LUT
                // the window's title is expected to show.
                objReply.Tables[1].Rows[0]["nMsgTimeStamp"] = (2 * 86400).ToString();   // 3 Jan 1980
                f_objDataSet = objReply;
            };
            // Three names are given, but the portfolio list keeps only two: the futures name is
            // left out, and each kept name becomes "#name.N".
            objForm.m_eventGetNSEIndexNames += delegate (ArrayList f_objNames) { f_objNames.Add("NIFTY 50"); f_objNames.Add("NSE FUT NEAR"); f_objNames.Add("NIFTY IT"); };
            // The handler leaves f_objKeys alone and writes the TCS and INFY keys straight into
            // the form's profile collection. Their values stay null, and RELIANCE's key is never
            // added.
            objForm.m_eventApplyPorfolioProfile += delegate (CFrmTechnical f_objForm, string f_strPortfolio, ref ArrayList f_objKeys)
            {
                f_objPortfolios.Add(f_strPortfolio);
                f_objForm.m_objProfileKeyCollection["4|1|11536"] = null;
                f_objForm.m_objProfileKeyCollection["4|1|1594"] = null;
            };
            return objForm;
        }

        [Fact]
        public void ShowsTheTechnicalsOfTheExchangeOrOfTheChosenIndex()
        {
            LogOnWith(1, 2, 4, 1);   // the index-scrip search item, NSE equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            List<string> objPortfolios = new List<string>();
            using (CFrmTechnical objForm = Open(objRequests, objPortfolios))
            {
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                TextBox txtCounter = FormFields.Get<TextBox>(objForm, "m_TextBoxCounter");
                // The request alone is not enough to wait on; the counter's text is also awaited,
                // because the assertions read what the reply filled in.
                PumpUntil(() => objRequests.Count >= 1 && txtCounter.Text != "");

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_TECHNICAL, objRequests[0].l_nMsgCode);
                Assert.Equal(4, objRequests[0].l_nSegmentId);
                Assert.Equal(1, objRequests[0].l_nInstrumentType);
                Assert.Equal("Quantitative Analysis - Technicals - LUT : 03-January-1980 IST", Convert.ToString(objForm.Tag));
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("61.20", Cell(dgvGrid, 0, "nRSI"));

                // NSE's indices are its portfolios, less the futures pseudo-indices; a chosen one keeps its members.
                ComboBox cboPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                // The first item sits before the two indices, so index 2 is NIFTY IT.
                Assert.Equal(3, cboPortfolio.Items.Count);
                Assert.Equal(new[] { "#NIFTY 50.N", "#NIFTY IT.N" }, new[] { (string)cboPortfolio.Items[1], (string)cboPortfolio.Items[2] });
                cboPortfolio.SelectedIndex = 2;
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                // Two rows remain because RELIANCE's key is not in the profile collection.
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 2);
                Assert.Equal(new[] { "#NIFTY IT.N" }, objPortfolios.ToArray());
                Assert.Equal(new[] { "TCS", "INFY" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 1, "sSymbol") });

                // A click on the symbol's header sorts the rows by it.
                FormFields.Call(objForm, "m_dgvGridView_CellClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["sSymbol"].Index, -1));
                // The reply gave TCS before INFY; sorting by symbol in ascending order swaps them.
                Assert.Equal(new[] { "INFY", "TCS" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 1, "sSymbol") });
            }
        }

        [Fact]
        public void ListsNoExchangeWithoutTheSearchPrivilege()
        {
            LogOnWith(4, 1);         // NSE equity only
            using (CFrmTechnical objForm = Open(new List<tagInfoFeedRequestStructure>(), new List<string>()))
            {
                objForm.Show();
                Pump(300);
                Assert.Equal(0, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items.Count);
            }
        }
    }
}
