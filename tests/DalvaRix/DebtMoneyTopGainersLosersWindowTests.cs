/*
 * Feeds the top gainers and top losers forms a shared price table that mixes price rows (P) and
 * yield rows (Y), a when-issued row, and moves in both directions. The tests check which rows each
 * form shows, and in what order, by price and then by yield. A helper reads each shown row's
 * description, which joins the short description, name, value, market type, book and settlement
 * fields; yield rows carry a "Y" after the short description.
 */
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
    // The debt and money top gainers and top losers windows (046: FI&MM > Top Gainers / Top Losers): each asks the data
    // web service for CCIL's NDS-OM prices and shows the regular-book bonds whose price rose (fell), the biggest move
    // first; by yield, those whose yield rose (fell).
    public class DebtMoneyTopGainersLosersWindowTests
    {
        /// <summary>
        /// Builds two tables, Rows and Stamps. Rows has seven text columns followed by eight double
        /// columns, and each Rows.Add below must list its values in that column order.
        /// </summary>
        private static DataSet Prices()
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sInstrumentShortDescription", "sInstrumentName", "sInstrumentValue", "sMarketType", "sBookIndicator", "sSettlementIndicatorValue", "cSymbolType" })
                objRows.Columns.Add(strColumn);
            foreach (string strColumn in new[] { "nLastTradedPrice", "nClosePrice", "nNetChange", "%Change", "nLastTradedYield", "nCloseYield", "nNetChangeYield", "%ChangeYield" })
                objRows.Columns.Add(strColumn, typeof(double));
            // Price up 0.45 (100.45 against a close of 100), a riser.
            objRows.Rows.Add("NDSOM", "7.26% GS 2033", "CG", "NORMAL", "RGLR", "T+1", "P", 100.45, 100.0, 0.45, 0.45, 0, 0, 0, 0);
            // Price up 1.20, the largest regular-book rise, so it is listed first.
            objRows.Rows.Add("NDSOM", "7.18% GS 2037", "CG", "NORMAL", "RGLR", "T+1", "P", 101.2, 100.0, 1.2, 1.20, 0, 0, 0, 0);
            // Price down 0.30: a faller, which the gainers form leaves out.
            objRows.Rows.Add("NDSOM", "6.54% GS 2032", "CG", "NORMAL", "RGLR", "T+1", "P", 99.7, 100.0, -0.3, -0.30, 0, 0, 0, 0);
            objRows.Rows.Add("NDSOM", "7.10% GS 2034", "CG", "WHIS", "RGLR", "T+1", "P", 102.0, 100.0, 2.0, 2.00, 0, 0, 0, 0);   // when-issued: not the regular book
            // The yield row of 7.26% GS 2033. Its price fields are zero; its yield rose 0.06, from
            // 7.25 to 7.31, or 0.80%.
            objRows.Rows.Add("NDSOM", "7.26% GS 2033", "CG", "NORMAL", "RGLR", "T+1", "Y", 0, 0, 0, 0, 7.31, 7.25, 0.06, 0.80);
            // A second table with one message time stamp.
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("nMsgTimeStamp");
            objStamps.Rows.Add("2026-12-11 15:30:00");
            return objDataSet;
        }

        /// <summary>
        /// Reads the InstrumentDescription column of every grid row, in display order.
        /// </summary>
        private static List<string> Shown(DataGridView f_dgvGrid)
        {
            List<string> objShown = new List<string>();
            foreach (DataGridViewRow objRow in f_dgvGrid.Rows)
                objShown.Add(Convert.ToString(objRow.Cells["InstrumentDescription"].Value));
            return objShown;
        }

        [Fact]
        public void ShowsTheRisersOfTheRegularBookByPriceThenByYield()
        {
            LogOnWith(24, 1);   // CCIL NDS-OM
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyTopGainers objForm = new CFrmDebtMoneyTopGainers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Prices();
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The first wait watches the form's Tag text for "LUT"; the rows are checked after
                // the second request.
                PumpUntil(() => objRequests.Count >= 1 && Convert.ToString(objForm.Tag).Contains("LUT"));

                // The window asks again and shows the risers.
                FormFields.Call(objForm, "FormAndProcessRequest");
                // Two rows, 7.18% GS 2037 (+1.20) and 7.26% GS 2033 (+0.45). The when-issued row
                // is left out despite its +2.00, and so are the faller and the yield row.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_GAINERS, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 24, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                Assert.Equal(new[] { "NDSOM 7.18% GS 2037 CG NORMAL RGLR T+1", "NDSOM 7.26% GS 2033 CG NORMAL RGLR T+1" }, Shown(dgvGrid));

                // Switching to yield leaves one row: the Y row of 7.26% GS 2033, the only yield
                // row with a rise (+0.06).
                FormFields.Get<RadioButton>(objForm, "m_RadioButtonByYield").Checked = true;
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal(new[] { "NDSOMY 7.26% GS 2033 CG NORMAL RGLR T+1" }, Shown(dgvGrid));
            }
        }

        [Fact]
        public void ShowsTheFallersOfTheRegularBookByPriceThenByYield()
        {
            LogOnWith(24, 1);   // CCIL NDS-OM
            // The common library's static privileges are set to those the log-on put in
            // CUIFunctions before the form is built.
            TickerPlant_Common.CCommonFunctions.m_objUserPrivilegesHash = CUIFunctions.m_objUserPrivilegesHash;
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDebtMoneyTopLosers objForm = new CFrmDebtMoneyTopLosers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objPrices = Prices();
                    // 6.10% GS 2031 falls 1.20, more than 6.54% GS 2032's 0.30, so it leads the
                    // losers.
                    objPrices.Tables[0].Rows.Add("NDSOM", "6.10% GS 2031", "CG", "NORMAL", "RGLR", "T+1", "P", 98.8, 100.0, -1.2, -1.20, 0, 0, 0, 0);
                    // Its yield row falls 0.1 (-1.43%), the only yield row that falls.
                    objPrices.Tables[0].Rows.Add("NDSOM", "6.10% GS 2031", "CG", "NORMAL", "RGLR", "T+1", "Y", 0, 0, 0, 0, 6.9, 7.0, -0.1, -1.43);
                    objPrices.Tables[0].Columns.Add("nTradedVolume", typeof(double));   // the losers' reply carries the volume, which it totals
                    // Every row gets a volume of 100, the yield rows included.
                    foreach (DataRow objRow in objPrices.Tables[0].Rows) objRow["nTradedVolume"] = 100.0;
                    f_objDataSet = objPrices;
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Its combos each ask as they fill; once they are set, the refresh asks again.
                PumpUntil(() => objRequests.Count >= 1);
                // Pumping for a second lets the combos' own requests finish. The count taken next
                // makes the wait below need a request sent after the direct call.
                Pump(1000);
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 2);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_LOSERS, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 24, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                // The larger fall comes first. Risers, the when-issued row and the yield rows are
                // left out.
                Assert.Equal(new[] { "NDSOM 6.10% GS 2031 CG NORMAL RGLR T+1", "NDSOM 6.54% GS 2032 CG NORMAL RGLR T+1" }, Shown(dgvGrid));

                FormFields.Get<RadioButton>(objForm, "m_RadioButtonByYield").Checked = true;
                PumpUntil(() => dgvGrid.Rows.Count == 1);
                // By yield, only the falling yield row of 6.10% GS 2031 is shown, with "Y" in its
                // description.
                Assert.Equal(new[] { "NDSOMY 6.10% GS 2031 CG NORMAL RGLR T+1" }, Shown(dgvGrid));
            }
        }
    }
}
