/*
 * Checks the Unusual/Crasher window's requests and grid against a handler that records each
 * request and answers every one with the same two rows. The test logs on to NSE derivatives and
 * shows the window, then waits for the first reply before checking the request's message code,
 * segment and filter text. It then changes the count and the kind, and checks the next request and
 * the rows shown. Last, it sends a count past 100 and checks that 15 is used in its place.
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
    // Unusual/Crasher (046: DERV > Unusual/Crasher): it asks the data web service for the chosen exchange's report of
    // the chosen instrument and kind (volume or open interest, unusual or crasher), as many rows as the user asks (1 to
    // 100: another count goes back to 15), and shows them.
    public class DerivativesUnusualsCrashersWindowTests
    {
        [Fact]
        public void AsksForTheChosenKindAndCountAndShowsTheRows()
        {
            WindowDriver.SetVisualDefaults();
            // The segment given here is the 4 that the request must carry in l_nSegmentId.
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmDerivativesUnusualsCrashers objForm = new global::BelbeNor.CFrmDerivativesUnusualsCrashers())
            {
                // Every call gets the same two rows whatever it asked for, handed back through the
                // ref DataSet; the request itself is kept under a lock for the checks.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nTradedVolume", "nPrevTradedVolume" },
                        new[] { "NIFTY", "FUTIDX", "4", "35001", "1450000000", "26MAR2026", "0", "XX", "152340", "52110" },
                        new[] { "BANKNIFTY", "FUTIDX", "4", "35009", "1450000000", "26MAR2026", "0", "XX", "98120", "30400" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // A "LUT" in the title (Tag) shows a reply was taken in; more than one request may
                // be made by then, so the checks read the last one.
                PumpUntil(() => objRequests.Count >= 1 && Convert.ToString(objForm.Tag).Contains("LUT"));

                Assert.Equal("NSE", FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox").Text);
                tagInfoFeedRequestStructure stLast = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_UNUSUALS_CRASHERS, stLast.l_nMsgCode);
                Assert.Equal(4, stLast.l_nSegmentId);
                // The first request carries the default count 15 in 1144, kind 1 in 1171 and -1 in
                // 1195.
                Assert.Equal("1041 =FUTIDX|1214=0|1144=15|1171=1|1195=-1", Encoding.ASCII.GetString(stLast.l_btFilterCriteria));

                // Open interest crashers, 25 of them: asked as kind 4.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text = "25";
                // The count is taken after the text is set, so objRequests[nAsked] is the request
                // the kind change makes, with 25 in 1144 and 4 in 1171.
                int nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_TpComboBoxReportBy").SelectedItem = "OI - Crasher";
                // The grid may fill after the request is sent, so the wait also needs row 1 to
                // have its symbol.
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                // StartsWith, since 1195 no longer holds -1 once a reply has come.
                Assert.StartsWith("1041 =FUTIDX|1214=0|1144=25|1171=4|1195=", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                Assert.Equal(new[] { "BANKNIFTY", "98120", "30400" }, new[] { Cell(dgvGrid, 1, "sSymbol"), Cell(dgvGrid, 1, "nTradedVolume"), Cell(dgvGrid, 1, "nPrevTradedVolume") });

                // A count past 100 goes back to 15.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text = "250";
                nAsked = objRequests.Count;
                // Sent directly, so 250 is read from the box; the request carries 15 and the box
                // is set back to 15.
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Contains("|1144=15|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                Assert.Equal("15", FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text);
            }
        }
    }
}
