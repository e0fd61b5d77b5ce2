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
    // Most Active Puts (046: DERV > Most Active NSE Puts > NIFTY BANK Puts ..., IndexName the list): it asks the data
    // web service for the chosen list's most active puts, keys each row as an NSE F&O touchline, lists the expiries the
    // rows carry and shows only the chosen expiry's rows.
    public class MostActivePutsWindowTests
    {
        // The rows' segment comes as its id or as the exchange's name.
        [Theory]
        [InlineData("4")]
        [InlineData("NSE")]
        public void AsksForTheChosenPutsAndShowsTheChosenExpiry(string f_strSegment)
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(4, 2);   // NSE derivatives
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (global::BelbeNor.CFrmMostActivePutsAllContracts objForm = new global::BelbeNor.CFrmMostActivePutsAllContracts((short)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, new[] { "sSymbol", "sInstrumentName", "nSegmentId", "nFTCode", "sExpiryDate", "sExpiryDateValue", "nStrikePrice", "sOptionType", "nContractsTraded", "Series" },
                        new[] { "BANKNIFTY", "OPTIDX", f_strSegment, "41001", "1450000000", "26MAR2026", "48000", "PE", "8840", "PE" },
                        new[] { "BANKNIFTY", "OPTIDX", f_strSegment, "41002", "1452400000", "30APR2026", "47500.5", "PE", "2310", "PE" });
                };
                objForm.IndexName = "NIFTY BANK Puts";
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExpiry = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExpiry");
                PumpUntil(() => Convert.ToString(objForm.Tag).Contains("LUT") && cmbExpiry.Items.Count == 3);

                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_BANKNIFTY_PUTS, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 4, 2 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                Assert.Equal("|10001=15|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal("Derivatives  NSE NIFTY BANK Puts   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));
                Assert.Equal(new[] { "ALL", "26MAR2026", "30APR2026" }, new[] { Convert.ToString(cmbExpiry.Items[0]), Convert.ToString(cmbExpiry.Items[1]), Convert.ToString(cmbExpiry.Items[2]) });

                // The refresh asks for what changed since the reply.
                int nAsked = objRequests.Count;
                objForm.FormAndProcessRequest();
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count >= 2 && Cell(dgvGrid, 1, "sSymbol") != "");
                Assert.Equal("|10001=15|1195=1765467300|", Encoding.ASCII.GetString(objRequests[nAsked].l_btFilterCriteria));
                string strKey = "";
                CNSEFAOTouchlineDetail.CreateKey(4, 2, 41002, Encoding.ASCII.GetBytes("OPTIDX"), 1452400000, 4750050, Encoding.ASCII.GetBytes("PE"), ref strKey);
                Assert.Equal(strKey, Cell(dgvGrid, 1, "Key"));
                Assert.Equal("30APR2026 47500.00 PE", Cell(dgvGrid, 1, "SeriesForChart"));

                // One expiry: only its rows.
                cmbExpiry.SelectedItem = "26MAR2026";
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal("8840", Cell(dgvGrid, 0, "nContractsTraded"));
            }
        }
    }
}
