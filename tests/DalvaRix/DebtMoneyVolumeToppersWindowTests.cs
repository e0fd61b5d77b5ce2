using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The volume toppers window (046: FI&MM > Volume Toppers): it asks the data web service for CCIL's NDS-OM volume
    // toppers and shows the price rows with a TOTAL row of their traded volume.
    public class DebtMoneyVolumeToppersWindowTests
    {
        [Fact]
        public void ShowsThePriceRowsAndTheirTotalVolume()
        {
            LogOnWith(24, 1);   // CCIL NDS-OM
            TickerPlant_Common.CCommonFunctions.m_objUserPrivilegesHash = CUIFunctions.m_objUserPrivilegesHash;
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyVolumeToppers objForm = new CFrmDebtMoneyVolumeToppers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300,
                        new[] { "sInstrumentShortDescription", "sInstrumentName", "sInstrumentValue", "sMarketType", "sBookIndicator", "sSettlementIndicatorValue", "cSymbolType", "nTradedVolume" },
                        new[] { "NDSOM", "7.18% GS 2037", "CG", "NORMAL", "RGLR", "T+1", "P", "2500" },
                        new[] { "NDSOM", "7.26% GS 2033", "CG", "NORMAL", "RGLR", "T+1", "P", "1500" },
                        new[] { "NDSOM", "7.26% GS 2033", "CG", "NORMAL", "RGLR", "T+1", "Y", "1500" });   // the yield row of the same trade
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Its combos each ask as they fill; once they are set, the refresh timer's tick asks again. (A combo
                // changed after the first reply only filters the rows held, so FormAndProcessRequest alone may not ask.)
                PumpUntil(() => objRequests.Count >= 1);
                Pump(1000);
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", objForm, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 3);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_VOLUME_TOPPERS, objRequests[nAsked].l_nMsgCode);
                Assert.Equal(24, objRequests[nAsked].l_nSegmentId);
                Assert.Equal(new[] { "NDSOM 7.18% GS 2037 CG NORMAL RGLR T+1", "NDSOM 7.26% GS 2033 CG NORMAL RGLR T+1", "TOTAL" },
                    DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sInstDesc"));
                Assert.Equal("4000.0000", Convert.ToString(dgvGrid.Rows[2].Cells["nTradedVolume"].Value));
            }
        }
    }
}
