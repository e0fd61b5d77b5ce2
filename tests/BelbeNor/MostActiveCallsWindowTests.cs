/*
 * Checks the most active calls window for MCX-SX: the request it makes, the title, the expiry
 * list, the row keys and the expiry filter. The handler records each request and answers with two
 * SX40 call rows of different expiries, giving the segment as the theory's id or name. A refresh
 * is then checked to send the reply's number in 1195. Each row's Key is checked to match the
 * MCX-SX F&O touchline key built from the row's fields. Choosing one expiry should leave only its
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.BelbeNor
{
    // Most Active Calls (046: DERV > Most Active MCX-SX / NSE Calls, IndexName the list): it asks the data web service
    // for the chosen exchange's most active calls, keys each row as that exchange's F&O touchline, lists the expiries
    // the rows carry, and shows only the chosen expiry's rows.
    public class MostActiveCallsWindowTests
    {
        // The rows' segment comes as its id or as the exchange's name.
        [Theory]
        [InlineData("34")]
        [InlineData("MCX-SX")]
        public void AsksForTheSX40CallsAndShowsTheChosenExpiry(string f_strSegment)
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(34, 4);   // MCX-SX derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            // The MCXSE segment passed here is why the request carries segment 34 and instrument
            // type 4.
            using (global::BelbeNor.CFrmMostActiveCallsAllContracts objForm = new global::BelbeNor.CFrmMostActiveCallsAllContracts((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSE))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The MCX-SX key needs the underlying identifier, so the rows carry
                    // nUnderlyingUniqueIdentifier 900.
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "nUnderlyingUniqueIdentifier", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nContractsTraded" },
                        new[] { "SX40", "OPTIDX", f_strSegment, "7001", "900", "1450000000", "26MAR2026", "15500", "CE", "9120" },
                        new[] { "SX40", "OPTIDX", f_strSegment, "7002", "900", "1452400000", "30APR2026", "15600", "CE", "4310" });
                };
                // Set before Show; it appears in the title and goes with the SX40 calls message
                // code checked below.
                objForm.IndexName = "SX40 Calls";
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExpiry = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExpiry");
                // Three items means "ALL" plus the two expiries the rows carry.
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT") && cmbExpiry.Items.Count == 3);

                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_SX_40_CALLS, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 34, 4 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                // The first request has nothing to update from, so 1195 is -1.
                Assert.Equal("|10001=15|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal("Derivatives  MCX-SX SX40 Calls   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));
                Assert.Equal(new[] { "ALL", "26MAR2026", "30APR2026" }, new[] { Convert.ToString(cmbExpiry.Items[0]), Convert.ToString(cmbExpiry.Items[1]), Convert.ToString(cmbExpiry.Items[2]) });

                // The refresh asks for what changed since the reply.
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                // 1195 now carries the number the handler's reply was built with.
                Assert.Equal("|10001=15|1195=1765467300|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                string strKey = "";
                // The strike 15600 goes in as 1560000, that is times 100; segment 34 and
                // instrument 4 are used whether the row said "34" or "MCX-SX", so both cases must
                // give this key.
                CMCXSEFAOTouchlineDetail.CreateKey(34, 4, 7002, 900, Encoding.ASCII.GetBytes("CE"), 1452400000, 1560000, ref strKey);
                Assert.Equal(strKey, Cell(dgvGrid, 1, "Key"));
                // Made from the expiry value, the strike with two decimals and the option type.
                Assert.Equal("30APR2026 15600.00 CE", Cell(dgvGrid, 1, "SeriesForChart"));

                // One expiry: only its rows.
                cmbExpiry.SelectedItem = "30APR2026";
                // 4310 is the contracts count of the 30APR2026 row only.
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal("4310", Cell(dgvGrid, 0, "nContractsTraded"));
                Assert.Equal("30APR2026", Cell(dgvGrid, 0, "sExpiryDateValue"));
            }
        }
    }
}
