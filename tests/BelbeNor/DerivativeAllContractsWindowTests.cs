/*
 * Drives the NSE derivatives most-active-contracts window through three xUnit tests, answering its
 * data requests with canned replies instead of the web service. Each test logs on with given
 * segment rights and subscribes to GetWebServiceDataEvent before Show, so the window's first
 * request is caught. It then pumps messages until the window reaches the state under check. The
 * first test follows one window through its first request, a refresh, the keys on its rows and a
 * change of list. The second empties the reply's MaxTimeStamp and checks the refresh timer, and
 * the third withholds the derivatives right and checks that nothing is asked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.BelbeNor
{
    // All Contracts and the NIFTY / Mini NIFTY futures and options lists (046: DERV > Most Active Contracts, one window
    // class whose IndexName tells the list): it asks the data web service for the chosen list of the chosen exchange,
    // shows the contracts and keys each row as the NSE F&O touchline it is; the timer asks only for what changed.
    public class DerivativeAllContractsWindowTests
    {
        /// <summary>
        /// One future (strike 0, type XX) and one option (strike 22000.5, CE) of the same expiry,
        /// so that both series formats can be checked. 1765467300 is the time stamp the refresh is
        /// expected to send back.
        /// </summary>
        private static DataSet Contracts()
        {
            return Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nTradedVolume" },
                new[] { "NIFTY", "FUTIDX", "4", "35001", "1450000000", "26MAR2026", "0", "XX", "152340" },
                new[] { "NIFTY", "OPTIDX", "4", "35002", "1450000000", "26MAR2026", "22000.5", "CE", "98120" });
        }

        [Fact]
        public void AsksForTheChosenListAndKeysItsContracts()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmDerivativeAllContracts objForm = new global::BelbeNor.CFrmDerivativeAllContracts((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                // Records each request and answers it with the canned contracts; assigning the ref
                // parameter is how the reply reaches the window.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // Locked so that adds from the handler cannot overlap, whatever thread raises
                    // the event.
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Contracts();
                };
                // Set before Show, as the first request's message code shows: it is already the
                // NIFTY options list.
                objForm.IndexName = "NIFTY 50 Options";
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // LUT appearing in the Tag means the first reply has been applied.
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT"));
                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_OPTIONS, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                // No reply has come yet, so field 1195 carries -1 and the whole list is asked for.
                Assert.Equal("|10001=15|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal("NIFTY 50 Options", FormFields.Get<ComboBox>(objForm, "m_ComboBoxDerContracts").Text);
                Assert.EndsWith("NSE NIFTY 50 Options   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // The refresh asks for what changed since the reply.
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                // A symbol in row 1 shows that the refreshed reply has been bound, not only that a
                // request was sent.
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                // The reply's time stamp 1765467300 replaces -1 in field 1195, so the refresh asks
                // only for what changed.
                Assert.Equal("|10001=15|1195=1765467300|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                Assert.Equal("98120", Cell(dgvGrid, 1, "nTradedVolume"));

                // Each row keyed as its NSE F&O touchline; an option's chart series is its expiry, strike and type.
                string strKey = "";
                // The expected key is built from segment 4, type 2, token 35002, instrument,
                // expiry 1450000000, strike and option type. The reply's strike 22000.5 enters it
                // as 2200050, that is, times 100.
                CNSEFAOTouchlineDetail.CreateKey(4, 2, 35002, Encoding.ASCII.GetBytes("OPTIDX"), 1450000000, 2200050, Encoding.ASCII.GetBytes("CE"), ref strKey);
                Assert.Equal(strKey, Cell(dgvGrid, 1, "Key"));
                // The option's series is its expiry, its strike to two decimals and its type, so
                // 22000.5 gives 22000.50 CE. The future in row 0 shows its expiry alone.
                Assert.Equal("26MAR2026 22000.50 CE", Cell(dgvGrid, 1, "SeriesForChart"));
                Assert.Equal("26MAR2026", Cell(dgvGrid, 0, "SeriesForChart"));
                Assert.False(dgvGrid.Columns["Key"].Visible);

                // Another list: its own code, from the whole again.
                nAsked = objRequests.Count;
                // Choosing another list sends that list's message code and resets field 1195 to
                // -1.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxDerContracts").SelectedItem = "Mini NIFTY Futures";
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_MINI_NIFTY_FUTURES, objRequests[nAsked].l_nMsgCode);
                Assert.Equal("|10001=15|1195=-1|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
            }
        }

        [Fact]
        public void KeepsRefreshingAfterAReplyWithoutMaxTimeStamp()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            using (global::BelbeNor.CFrmDerivativeAllContracts objForm = new global::BelbeNor.CFrmDerivativeAllContracts((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Contracts();
                    // Empties the MaxTimeStamp cell in table 1 of the reply, the table the refresh
                    // time stamp is read from.
                    f_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] = "";
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count >= 2);
                // Gives the window time to finish handling the reply before the timer is checked.
                Pump(300);
                // The reply's empty cell does not stop the 90-second refresh.
                Assert.True(FormFields.Get<Timer>(objForm, "m_objRefreshTimer").Enabled);
            }
        }

        [Fact]
        public void AsksNothingWithoutTheExchangesDerivativesRight()
        {
            WindowDriver.SetVisualDefaults();
            // With only the equity right (4, 1), the window must neither request data nor fill its
            // list choices.
            LogOnWith(4, 1);   // NSE equity only
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmDerivativeAllContracts objForm = new global::BelbeNor.CFrmDerivativeAllContracts((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Contracts();
                };
                objForm.Show();
                // There is no event to wait for, so a fixed pump gives any request time to appear.
                Pump(500);
                Assert.Empty(objRequests);
                Assert.Empty(FormFields.Get<ComboBox>(objForm, "m_ComboBoxDerContracts").Items);
            }
        }
    }
}
