/*
 * Drives the derivatives market statistics window through two xUnit tests, answering each data
 * request with a canned two-row reply. The first test logs on with NSE and MCX-SX derivative
 * rights and follows one window through its exchange and instrument lists and its first request.
 * It then covers a refresh, a choice of expiry and a change of exchange. The second test gives
 * rows of two instruments and checks that, with the default instrument FUTIDX and ALL expiries,
 * only the FUTIDX row is shown.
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
    // Market Statistics (046: DERV > Market Statistics): it lists the exchanges whose derivatives the user may see,
    // asks the data web service for the chosen exchange's statistics of the chosen instrument, lists the expiries the
    // rows carry and shows only the chosen expiry's rows.
    public class DerivativeMarketStatisticWindowTests
    {
        /// <summary>
        /// Copies a combo box's items to strings in order, so that a whole list can be compared
        /// with one Assert.Equal.
        /// </summary>
        private static string[] Items(ComboBox f_cmbBox)
        {
            string[] arrItems = new string[f_cmbBox.Items.Count];
            for (int i = 0; i < arrItems.Length; i++)
                arrItems[i] = Convert.ToString(f_cmbBox.Items[i]);
            return arrItems;
        }

        [Fact]
        public void AsksForTheChosenInstrumentsStatisticsAndShowsTheChosenExpiry()
        {
            WindowDriver.SetVisualDefaults();
            // Rights for segments 4 and 34. Segment 34 is the one the MCX-SX request carries
            // later.
            LogOnWith(4, 2, 34, 4);   // NSE and MCX-SX derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmDerivativeMarketStatistic objForm = new global::BelbeNor.CFrmDerivativeMarketStatistic())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // Two FUTIDX rows with expiries 26MAR2026 and 30APR2026, so that the expiry
                    // list has a choice and filtering by expiry leaves one row.
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nTradedVolume" },
                        new[] { "NIFTY", "FUTIDX", "4", "35001", "1450000000", "26MAR2026", "0", "XX", "152340" },
                        new[] { "NIFTY", "FUTIDX", "4", "35003", "1452400000", "30APR2026", "0", "XX", "12340" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                ComboBox cmbExpiry = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExpiry");
                // Waits both for the first reply (LUT in the Tag) and for the expiry list built
                // from its rows.
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT") && cmbExpiry.Items.Contains("30APR2026"));

                // The exchanges follow the logon rights in order, NSE then MCX-SX.
                Assert.Equal(new[] { "NSE", "MCX-SX" }, Items(cmbExchange));
                Assert.Equal(new[] { "FUTIDX", "FUTSTK", "OPTIDX" }, Items(FormFields.Get<ComboBox>(objForm, "m_TPInstrumentNameComboBox")));
                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FAO_MARKET_STATISTIC_DATA_MSG_CODE, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                // The filter carries the chosen instrument FUTIDX, a blank for field 1016 and -1
                // in field 1195, since no reply has come yet.
                Assert.Equal("|1041=FUTIDX|1016= |1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));

                // The refresh asks for what changed since the reply; one expiry shows only its rows.
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                // Only field 1195 changes on refresh: it now holds the reply's time stamp.
                Assert.Equal("|1041=FUTIDX|1016= |1195=1765467300|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                Assert.Equal("12340", Cell(dgvGrid, 1, "nTradedVolume"));
                // The test waits only on the grid after choosing an expiry, not on a new request;
                // the row count drops from 2 to 1.
                cmbExpiry.SelectedItem = "30APR2026";
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal(new[] { "30APR2026", "12340" }, new[] { Cell(dgvGrid, 0, "sExpiryDateValue"), Cell(dgvGrid, 0, "nTradedVolume") });

                // The other exchange: its segment, from the whole again.
                nAsked = objRequests.Count;
                // Changing exchange sends a new request with segment 34 and -1 in field 1195.
                cmbExchange.SelectedItem = "MCX-SX";
                PumpUntil(() => objRequests.Count > nAsked);
                // The last request is read because more than one may arrive after the change.
                Assert.Equal(34, objRequests[objRequests.Count - 1].l_nSegmentId);
                Assert.EndsWith("|1195=-1|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
            }
        }

        [Fact]
        public void ShowsOnlyTheChosenInstrumentsRowsForAllExpiries()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            using (global::BelbeNor.CFrmDerivativeMarketStatistic objForm = new global::BelbeNor.CFrmDerivativeMarketStatistic())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // A FUTIDX row and a FUTSTK row of the same expiry, so only the instrument
                    // choice can tell them apart.
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nTradedVolume" },
                        new[] { "NIFTY", "FUTIDX", "4", "35001", "1450000000", "26MAR2026", "0", "XX", "152340" },
                        new[] { "RELIANCE", "FUTSTK", "4", "35005", "1450000000", "26MAR2026", "0", "XX", "8120" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT"));
                // Extra pumping lets any later binding finish, so the row count is not read while
                // the grid is still changing.
                Pump(300);
                Assert.Equal("ALL", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExpiry").Text);
                // One of the two rows remains even with ALL expiries chosen, because the FUTSTK
                // row does not match the chosen instrument.
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("NIFTY", Cell(dgvGrid, 0, "sSymbol"));
            }
        }
    }
}
