/*
 * Drives the spread analysis form with a handler that answers every request with three securities.
 * A portfolio handler returns two of them, so the tests can check the request's code and segment,
 * the full grid, and the grid once a portfolio is applied. The file also holds Column, the
 * grid-reading helper the other window tests here call.
 */
using System;
using System.Collections;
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
    // The spread analysis window (046: FI&MM > Spread Analysis): it asks the data web service for CCIL's NDS-OM spreads
    // and shows every security; with a portfolio applied, only the securities 046 gives for it.
    public class DebtMoneySpreadAnalysisWindowTests
    {
        [Fact]
        public void ShowsTheSpreadsAndNarrowsThemToAPortfolio()
        {
            // Segment 24 is the l_nSegmentId the first request is checked against.
            LogOnWith(24, 1);   // CCIL NDS-OM
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            // Records each portfolio name the form passes to the portfolio handler.
            List<string> objPortfoliosAsked = new List<string>();
            using (CFrmDebtMoneySpreadAnalysis objForm = new CFrmDebtMoneySpreadAnalysis())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The same three securities are returned on every call. 7.18% GS 2037 is the
                    // one the portfolio handler below leaves out.
                    f_objDataSet = Reply(1765467300, new[] { "sSecurity", "nYield", "nSpread" },
                        new[] { "7.26% GS 2033", "7.05", "0.12" }, new[] { "7.18% GS 2037", "7.20", "0.27" }, new[] { "6.54% GS 2032", "6.98", "0.05" });
                };
                // 046's handler: the portfolio's securities.
                objForm.m_eventApplyPorfolioProfile += delegate (CFrmDebtMoneySpreadAnalysis f_objWindow, string f_strPortfolio, ref ArrayList f_objScrips)
                {
                    objPortfoliosAsked.Add(f_strPortfolio);
                    // The form receives the securities to keep through the ref ArrayList, so the
                    // handler only appends to it.
                    f_objScrips.Add("7.26% GS 2033");
                    f_objScrips.Add("6.54% GS 2032");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The first wait watches the form's Tag text for "LUT" instead of grid rows; the
                // rows are checked only after the second request.
                PumpUntil(() => objRequests.Count >= 1 && Convert.ToString(objForm.Tag).Contains("LUT"));

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_CCIL_NDSOM_SPREAD_ANALYSIS_REPORT, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 24, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });

                // A second request is sent by direct call, and the grid is read after its reply.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 3);
                Assert.Equal(new[] { "7.26% GS 2033", "7.18% GS 2037", "6.54% GS 2032" }, Column(dgvGrid, "sSecurity"));
                // Row 1 is 7.18% GS 2037, whose spread is 0.27.
                Assert.Equal("0.27", Convert.ToString(dgvGrid.Rows[1].Cells["nSpread"].Value));

                // The user picks a saved portfolio and applies it.
                ComboBox cmbPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                // The name is added to the combo by hand so there is a portfolio to pick.
                cmbPortfolio.Items.Add("Gilts");
                cmbPortfolio.SelectedItem = "Gilts";
                // The click handler is called with a null sender.
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                // The portfolio handler was called exactly once, with the picked name.
                Assert.Equal(new[] { "Gilts" }, objPortfoliosAsked);
                // 7.18% GS 2037 is gone; the kept two stay in reply order.
                Assert.Equal(new[] { "7.26% GS 2033", "6.54% GS 2032" }, Column(dgvGrid, "sSecurity"));
            }
        }

        /// <summary>
        /// Reads the named column from every grid row in display order, turning each value into a
        /// string (a null value becomes ""). The call throws if no column has that name.
        /// </summary>
        internal static List<string> Column(DataGridView f_dgvGrid, string f_strColumn)
        {
            List<string> objValues = new List<string>();
            foreach (DataGridViewRow objRow in f_dgvGrid.Rows)
                objValues.Add(Convert.ToString(objRow.Cells[f_strColumn].Value));
            return objValues;
        }
    }
}
