/*
 * Checks the most active underlyings window for NSE: its request, its title and how a zero or an
 * "XX" option type is shown. The handler records each request and answers with a NIFTY row holding
 * "XX" and a zero open interest, and a RELIANCE row with real values. After the first reply, a
 * refresh is checked to carry the reply's number in 1195. The grid should then show the NIFTY
 * blanks and RELIANCE's values unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.BelbeNor
{
    // Most Active Underlyings (046: DERV > Most Active Underlyings): it asks the data web service for the exchange's
    // underlyings snapshot and shows it, a zero and a future's "XX" option type left blank.
    public class MostActiveUnderlyingsWindowTests
    {
        [Fact]
        public void ShowsTheUnderlyingsSnapshotWithZerosBlank()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmMostActiveUnderlyings objForm = new global::BelbeNor.CFrmMostActiveUnderlyings((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // NIFTY's "XX" and "0" are the values expected to show as blank; RELIANCE's
                    // row keeps every value.
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sOptionType", "nContractsTraded", "nOpenInterest" },
                        new[] { "NIFTY", "XX", "125400", "0" }, new[] { "RELIANCE", "CE", "45120", "3100" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT"));

                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_UDERLYINGS, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                // 1054 is 0 and 1195 is -1 on the first request.
                Assert.Equal("|1054=0|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal("Derivatives - Most Active NSE Underlyings   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // The refresh asks for what changed since the reply.
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                // The refresh replaces -1 with the number the reply was built with.
                Assert.Equal("|1054=0|1195=1765467300|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                // The contracts count 125400 still shows; only the "XX" and the zero open interest
                // are left blank.
                Assert.Equal(new[] { "NIFTY", "", "125400", "" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 0, "sOptionType"), Cell(dgvGrid, 0, "nContractsTraded"), Cell(dgvGrid, 0, "nOpenInterest") });
                // A non-zero open interest and a "CE" option type show as sent.
                Assert.Equal(new[] { "RELIANCE", "CE", "3100" }, new[] { Cell(dgvGrid, 1, "sSymbol"), Cell(dgvGrid, 1, "sOptionType"), Cell(dgvGrid, 1, "nOpenInterest") });
            }
        }
    }
}
