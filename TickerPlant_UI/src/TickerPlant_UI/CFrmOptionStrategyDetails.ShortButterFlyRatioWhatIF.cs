/*
 * Builds the leg-by-leg grids for a short call or put butterfly, and the what-if grids for
 * back-spread, covered call and covered put strategies, in the option strategy details form. Each
 * method splits the pipe-delimited record in m_strDetails and prices each leg with
 * CCommonOptionCalFunctions. It negates the Greeks of sold legs, doubles those of two-lot legs,
 * turns NaN into 0, and appends one DataRow per leg plus a TOTAL row. The butterfly fills
 * m_objDataTable from the quote hashes, sets m_nExpiryDays, profit, loss and break-even fields,
 * and drives the payoff grid. The what-if methods reprice legs at m_nWhatIfSpot, m_nWhatIfDays and
 * m_nWhatIfIV into m_objWhatIFDataTable. They also read original leg costs from the table bound to
 * m_dgvStrategy, so that grid and m_nExpiryDays must already be filled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Web.Services.Protocols;
using FennoRel;
using TickerPlant_Common;
using ZedGraph;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Using for Short Call/Put Butterfly strategy
        /// </summary>
        private void FillShortCallPutButterFly()
        {
            // Prices the three butterfly legs from live quotes at m_nSpotPrice and fills
            // m_objDataTable. The legs are sold at nStrikeRate2, bought twice at nStrikeRate3 and
            // sold at nStrikeRate1, followed by a TOTAL row. It then stores max profit, max loss,
            // two break-evens and the average IV in fields, and builds and binds the payoff grid.
            // On any exception the error is logged at level 3, and rows already added stay in the
            // table.
            try
            {
                // Clearing first keeps a repeated fill from appending to the rows of the previous
                // strategy.
                m_objDataTable.Clear();
                string[] strCallRowData;
                string[] strPutRowData;
                string[] strTempData;
                // Positions read from the record are 0 symbol, 2, 3 and 12 the three strikes, 4
                // expiry, 5 lot size, 6 and 7 break-even values, 10 option segment and 11
                // percentage. A record with fewer than 13 fields throws here and ends in the
                // catch.
                string[] arrRowData = m_strDetails.Split('|');
                double nPremium1 = 0, nPremium2 = 0, nPremium3 = 0;
                m_nLotSize = Convert.ToInt32(arrRowData[5]);
                // This value is overwritten further down by the computed lower break-even. The
                // figure at index 7 is kept separately in nBreakEven and handed to the payoff
                // calculation.
                m_nBreakEven = Convert.ToDouble(arrRowData[6]);
                m_nPercentage = Convert.ToInt32(arrRowData[11]);
                m_strOption = arrRowData[10];
                double nBreakEven = Convert.ToDouble(arrRowData[7]);
                Symbol = arrRowData[0].ToString();
                m_strExpiry = arrRowData[4];
                double nStrikeRate1 = Convert.ToDouble(arrRowData[2]);
                double nStrikeRate2 = Convert.ToDouble(arrRowData[3]);
                double nStrikeRate3 = Convert.ToDouble(arrRowData[12]);

                string option = "";
                string strOptType = "";
                double COST1 = 0.0;
                double COST2 = 0.0;
                double COST3 = 0.0;

                // The hashes are keyed by the strike parsed as a double, so the parsed value must
                // match a stored key. An absent strike makes this line throw and the method ends
                // in the catch. Call-side rows are the default.
                strCallRowData = m_objHashForCE[nStrikeRate2].ToString().Split('|');
                strPutRowData = m_objHashForCE[nStrikeRate1].ToString().Split('|');
                strTempData = m_objHashForCE[nStrikeRate3].ToString().Split('|');
                strOptType = "CALL";

                // Only the put butterfly switches all three lookups to the put table. Every other
                // strategy value is priced as calls.
                if (m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY)
                {
                    strCallRowData = m_objHashForPE[nStrikeRate2].ToString().Split('|');
                    strPutRowData = m_objHashForPE[nStrikeRate1].ToString().Split('|');
                    strTempData = m_objHashForPE[nStrikeRate3].ToString().Split('|');
                    strOptType = "PUT";
                }

                // The sold legs take field 0 of their quote row, and the bought leg takes field 1,
                // stored negated. That makes p1 + p2 + 2*p3 the net credit. Example: p1 = 2, p2 =
                // 12 and field 1 = 6 give p3 = -6 and a net of 2 + 12 - 12 = 2.
                nPremium1 = Convert.ToDouble(strCallRowData[0]);
                nPremium2 = Convert.ToDouble(strPutRowData[0]);
                nPremium3 = -1 * Convert.ToDouble(strTempData[1]);

                // Costs carry the same signs: sold legs positive, the bought leg negative and
                // doubled for its two lots. With lot 50 and the prices above, COST1 = 100, COST2 =
                // 600 and COST3 = -600.
                COST1 = nPremium1 * m_nLotSize;
                COST2 = nPremium2 * m_nLotSize;
                COST3 = nPremium3 * m_nLotSize * 2;

                option = "SELL";
                // The days set here are also the upper limit the what-if methods check
                // m_nWhatIfDays against.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(arrRowData[4].ToString());

                DataRow drLeg1 = m_objDataTable.NewRow();
                CreateLeg(ref drLeg1, Symbol, nStrikeRate2.ToString(), m_strExpiry, m_nLotSize, strOptType, option, nPremium1, COST1);

                // Implied volatility is solved from the leg's own premium at the live spot. That
                // IV feeds the leg's four Greeks and the average IV.
                double nIMPVL_1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikeRate2, 0, m_nExpiryDays, 0, nPremium1, strOptType);

                double nDELTA_1, nGAMMA_1, nTHETA_1, nVEGA_1;
                // A sold leg's Greeks are negated so the per-leg values can be summed directly in
                // the TOTAL row.
                nDELTA_1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikeRate2, 0, m_nExpiryDays, 0, nIMPVL_1, strOptType);
                nGAMMA_1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikeRate2, 0, m_nExpiryDays, 0, nIMPVL_1, strOptType);
                nTHETA_1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikeRate2, 0, m_nExpiryDays, 0, nIMPVL_1, strOptType);
                nVEGA_1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikeRate2, 0, m_nExpiryDays, 0, nIMPVL_1, strOptType);

                // A Greek that comes back NaN is shown as 0, so the strings and the TOTAL sums
                // stay numeric.
                if (double.IsNaN(nDELTA_1))
                {
                    nDELTA_1 = 0;
                }
                if (double.IsNaN(nGAMMA_1))
                {
                    nGAMMA_1 = 0;
                }
                if (double.IsNaN(nTHETA_1))
                {
                    nTHETA_1 = 0;
                }
                if (double.IsNaN(nVEGA_1))
                {
                    nVEGA_1 = 0;
                }

                // Per-leg Greeks are stored as text with four decimals.
                drLeg1[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_1.ToString("0.0000");
                m_objDataTable.Rows.Add(drLeg1);

                DataRow drLeg3 = m_objDataTable.NewRow();
                // The bought leg is given -1 * nPremium3 so the grid shows a positive price, while
                // its COST3 stays negative.
                CreateLeg(ref drLeg3, Symbol, nStrikeRate3.ToString(), m_strExpiry, m_nLotSize * 2, strOptType, "BUY", -1 * nPremium3, COST3);

                // IV is solved from the positive premium, hence the second negation.
                double nIMPVL_3 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikeRate3, 0, m_nExpiryDays, 0, -1 * nPremium3, strOptType);

                double nDELTA_3, nGAMMA_3, nTHETA_3, nVEGA_3;
                // Multiplied by 2 for the two lots bought, and not negated because this leg is
                // long.
                nDELTA_3 = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikeRate3, 0, m_nExpiryDays, 0, nIMPVL_3, strOptType);
                nGAMMA_3 = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikeRate3, 0, m_nExpiryDays, 0, nIMPVL_3, strOptType);
                nTHETA_3 = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikeRate3, 0, m_nExpiryDays, 0, nIMPVL_3, strOptType);
                nVEGA_3 = 2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikeRate3, 0, m_nExpiryDays, 0, nIMPVL_3, strOptType);

                if (double.IsNaN(nDELTA_3))
                {
                    nDELTA_3 = 0;
                }
                if (double.IsNaN(nGAMMA_3))
                {
                    nGAMMA_3 = 0;
                }
                if (double.IsNaN(nTHETA_3))
                {
                    nTHETA_3 = 0;
                }
                if (double.IsNaN(nVEGA_3))
                {
                    nVEGA_3 = 0;
                }

                drLeg3[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_3.ToString("0.0000");
                drLeg3[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_3.ToString("0.0000");
                drLeg3[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_3.ToString("0.0000");
                drLeg3[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_3.ToString("0.0000");
                m_objDataTable.Rows.Add(drLeg3);

                DataRow drLeg2 = m_objDataTable.NewRow();
                // strPutRowData holds the quote row for nStrikeRate1 on whichever side was chosen
                // above, whatever its name says.
                CreateLeg(ref drLeg2, Symbol, nStrikeRate1.ToString(), m_strExpiry, m_nLotSize, strOptType, option, nPremium2, COST2);

                // Same pattern as the first sold leg: IV from nPremium2, then negated Greeks with
                // NaN turned into 0.
                double nIMPVL_2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikeRate1, 0, m_nExpiryDays, 0, nPremium2, strOptType);

                double nDELTA_2, nGAMMA_2, nTHETA_2, nVEGA_2;
                nDELTA_2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikeRate1, 0, m_nExpiryDays, 0, nIMPVL_2, strOptType);
                nGAMMA_2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikeRate1, 0, m_nExpiryDays, 0, nIMPVL_2, strOptType);
                nTHETA_2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikeRate1, 0, m_nExpiryDays, 0, nIMPVL_2, strOptType);
                nVEGA_2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikeRate1, 0, m_nExpiryDays, 0, nIMPVL_2, strOptType);

                if (double.IsNaN(nDELTA_2))
                {
                    nDELTA_2 = 0;
                }
                if (double.IsNaN(nGAMMA_2))
                {
                    nGAMMA_2 = 0;
                }
                if (double.IsNaN(nTHETA_2))
                {
                    nTHETA_2 = 0;
                }
                if (double.IsNaN(nVEGA_2))
                {
                    nVEGA_2 = 0;
                }

                drLeg2[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_2.ToString("0.0000");
                m_objDataTable.Rows.Add(drLeg2);

                DataRow drTotal = m_objDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // The OPTCUR segment shows the premium to four decimals, and every other segment
                // to two. This premium sum counts the bought leg's price once, while the costs and
                // the figures below count it twice.
                if (m_strOption == "OPTCUR")
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2 + nPremium3).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2 + nPremium3).ToString("0.00");
                }
                // The total cost uses the signed costs, so with the example figures it is 100 +
                // 600 - 600 = 100.
                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (COST1 + COST2 + COST3).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDELTA_1 + nDELTA_2 + nDELTA_3).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGAMMA_1 + nGAMMA_2 + nGAMMA_3).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nTHETA_1 + nTHETA_2 + nTHETA_3).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVEGA_1 + nVEGA_2 + nVEGA_3).ToString("0.0000");
                m_objDataTable.Rows.Add(drTotal);

                // Max profit is the net credit times the lot size: a net of 2 with lot 50 gives
                // 100. Max loss uses the gap between nStrikeRate2 and nStrikeRate3 less the net:
                // strikes 120 and 110 give (10 - 2) * 50 = 400.
                m_nMaxProfit = (nPremium1 + nPremium2 + (2 * nPremium3)) * (m_nLotSize);
                m_nMaxLoss = (nStrikeRate2 - nStrikeRate3 - (nPremium1 + nPremium2 + (2 * nPremium3))) * (m_nLotSize);

                // The break-evens are nStrikeRate1 plus the net credit and nStrikeRate2 minus it.
                // Strikes 100 and 120 with a net of 2 give 102 and 118.
                m_nBreakEven = (nStrikeRate1 + (nPremium1 + nPremium2 + (2 * nPremium3)));
                m_nBreakEven2 = (nStrikeRate2 - (nPremium1 + nPremium2 + (2 * nPremium3)));

                // The IVs are not NaN-checked, so one NaN leg makes this average NaN.
                m_nAvgIV = (nIMPVL_1 + nIMPVL_2 + nIMPVL_3) / 3;

                if (DateTime.Now.Hour > 16.5)
                    m_nExpiryDays -= 0;

                // The payoff table is built from the figures just stored and then bound to the
                // payoff grid. Binding afterwards makes the grid show the freshly built
                // m_objPayOffDataTable.
                CalculatePayOffForShortButterfly(nPremium1, nPremium2, m_nBreakEven, m_nBreakEven2, m_nLotSize, nBreakEven, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // The catch logs the message under the form name at level 3. The method returns
                // without rethrowing.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Fill What IF analysis for BULLISH CALL BACK SPREAD/BEARISH PUT BACK SPREAD strategy
        /// </summary>
        private void FillBullCallPutRatioWhatIF()
        {
            // Reprices the two back-spread legs with theoretical prices at the what-if spot, days
            // and IV. Each leg's P&L is its original cost from m_dgvStrategy minus its new value,
            // and the results fill m_objWhatIFDataTable with two leg rows and a TOTAL row.
            try
            {
                // Does nothing unless what-if mode is on.
                if (!m_boolIsWhatif)
                    return;

                // The table is cleared before the day check, so an invalid day count leaves the
                // what-if grid empty.
                m_objWhatIFDataTable.Clear();
                string[] strCallRowData;
                string[] strPutRowData;
                string[] arrRowData = m_strDetails.Split('|');
                double nPremium1, nPremium2;
                double BreakEven = Convert.ToDouble(arrRowData[7]);
                string option = "";
                string strOptType = "";
                string strStrikeRate1 = "";
                string strStrikeRate2 = "";

                // m_nExpiryDays must already hold the days to expiry from an earlier fill. Asking
                // for more what-if days than that shows a message and stops.
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                // The call back spread prices both strikes as calls and the put back spread as
                // puts. Any other strategy value leaves the strike strings empty and strOptType as
                // "" for the pricing calls below.
                if (m_strStrategy == BULLLISH_CALL_BACK_SPREAD)
                {
                    strCallRowData = m_objHashForCE[Convert.ToDouble(arrRowData[2])].ToString().Split('|');
                    strPutRowData = m_objHashForCE[Convert.ToDouble(arrRowData[3])].ToString().Split('|');
                    strOptType = "CALL";
                    strStrikeRate1 = arrRowData[2];
                    strStrikeRate2 = arrRowData[3];
                }
                else if (m_strStrategy == BEARISH_PUT_BACK_SPREAD)
                {
                    strCallRowData = m_objHashForPE[Convert.ToDouble(arrRowData[3])].ToString().Split('|');
                    strPutRowData = m_objHashForPE[Convert.ToDouble(arrRowData[2])].ToString().Split('|');
                    strOptType = "PUT";
                    strStrikeRate1 = arrRowData[2];
                    strStrikeRate2 = arrRowData[3];
                }

                // Leg 1, at the strike in field 2, is the bought side in two lots, and its
                // theoretical price is negated into a debit. Leg 2, at field 3, is sold once and
                // kept positive.
                nPremium1 = -1 * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                // NaN prices become 0 so the costs and P&L below stay numeric.
                if (double.IsNaN(nPremium1))
                    nPremium1 = 0;

                if (double.IsNaN(nPremium2))
                    nPremium2 = 0;

                // Example: a theoretical price of 5 gives nPremium1 = -5, and with lot 50, COST1 =
                // -500.
                double COST1 = nPremium1 * m_nLotSize * 2;
                double COST2 = nPremium2 * m_nLotSize;

                // Column 7 of rows 0 and 1 in the table bound to m_dgvStrategy is read as each
                // leg's original cost. That grid must hold at least two rows with a numeric column
                // 7. Example: an original cost of -400 against COST1 = -500 gives PNL_1 = 100.
                double sgRate = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[7]);
                double PNL_1 = sgRate - COST1;
                double PNL_2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - COST2;

                if (double.IsNaN(PNL_1))
                    PNL_1 = 0;

                option = "BUY";

                DataRow drLeg1 = m_objWhatIFDataTable.NewRow();
                // The P&L goes into the cost position of CreateLeg, so the what-if grid's cost
                // column shows profit or loss rather than cost.
                CreateLeg(ref drLeg1, Symbol, strStrikeRate1, m_strExpiry, m_nLotSize * 2, strOptType, option, nPremium1, PNL_1);

                double nDELTA_1, nGAMMA_1, nTHETA_1, nVEGA_1;
                // The Greeks are doubled for the two lots and not negated because the leg is
                // bought.
                nDELTA_1 = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nGAMMA_1 = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nTHETA_1 = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nVEGA_1 = 2 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nDELTA_1))
                    nDELTA_1 = 0;

                if (double.IsNaN(nGAMMA_1))
                    nGAMMA_1 = 0;

                if (double.IsNaN(nTHETA_1))
                    nTHETA_1 = 0;

                if (double.IsNaN(nVEGA_1))
                    nVEGA_1 = 0;

                drLeg1[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_1.ToString("0.0000");
                m_objWhatIFDataTable.Rows.Add(drLeg1);

                // PNL_2 is NaN-checked only here, after leg 1 has been added.
                if (double.IsNaN(PNL_2))
                    PNL_2 = 0;

                option = "SELL";

                DataRow drLeg2 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref drLeg2, Symbol, strStrikeRate2, m_strExpiry, m_nLotSize, strOptType, option, nPremium2, PNL_2);

                double nDELTA_2, nGAMMA_2, nTHETA_2, nVEGA_2;
                // The sold leg's Greeks are negated so the TOTAL row can sum them directly.
                nDELTA_2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nGAMMA_2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nTHETA_2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nVEGA_2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nDELTA_2))
                    nDELTA_2 = 0;

                if (double.IsNaN(nGAMMA_2))
                    nGAMMA_2 = 0;

                if (double.IsNaN(nTHETA_2))
                    nTHETA_2 = 0;

                if (double.IsNaN(nVEGA_2))
                    nVEGA_2 = 0;

                drLeg2[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_2.ToString("0.0000");
                m_objWhatIFDataTable.Rows.Add(drLeg2);

                DataRow drTotal = m_objWhatIFDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.00");
                }
                // The TOTAL cost column is the combined P&L of both legs.
                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (PNL_1 + PNL_2).ToString("0.00");
                // The TOTAL Greeks are shown with two decimals, while the leg rows use four.
                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDELTA_1 + nDELTA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGAMMA_1 + nGAMMA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nTHETA_1 + nTHETA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVEGA_1 + nVEGA_2).ToString("0.00");

                m_objWhatIFDataTable.Rows.Add(drTotal);
            }
            catch (Exception ex)
            {
                // Failures are logged at level 3, and rows already added stay in the what-if
                // table.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Fill What IF analysis for COVERED CALL strategy
        /// </summary>
        private void FillCoveredCallRatioWhatIF()
        {
            // Treats leg 1 as a future bought at the price in field 2 and leg 2 as a call sold at
            // the strike in field 3. The future's P&L is the linear price move times the lot size,
            // and the call's is its original cost minus its theoretical value at the what-if
            // inputs.
            try
            {
                // Does nothing unless what-if mode is on, and clears the what-if table before the
                // day check below.
                if (!m_boolIsWhatif)
                    return;

                m_objWhatIFDataTable.Clear();
                string[] strCallRowData;
                string[] strPutRowData;
                string[] arrRowData = m_strDetails.Split('|');
                double nPremium1, nPremium2;
                double BreakEven = Convert.ToDouble(arrRowData[7]);
                string option = "";
                string strOptType = "";
                string strStrikeRate1 = "";
                string strStrikeRate2 = "";

                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                // Only the covered call strategy sets strOptType to FUTURE and fills the strike
                // strings. Any other value leaves them empty.
                if (m_strStrategy == OPTION_STRATEGY_COVERED_CALL)
                {
                    strCallRowData = m_objHashForCE[Convert.ToDouble(arrRowData[3])].ToString().Split('|');
                    strOptType = "FUTURE";
                    strStrikeRate1 = arrRowData[2];
                    strStrikeRate2 = arrRowData[3];
                }

                // The future leg carries no premium, so its price column shows 0.
                nPremium1 = 0;
                // This first pricing runs with the type FUTURE. COST2 and PNL_2 derived from it
                // are recomputed further down after strOptType becomes CALL, and only the later
                // values reach the grid.
                nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nPremium1))
                    nPremium1 = 0;

                if (double.IsNaN(nPremium2))
                    nPremium2 = 0;

                double COST2 = nPremium2 * m_nLotSize;

                // The future's P&L is the move from the entry price in field 2 to the what-if
                // spot, times the lot size. Example: spot 1050, entry 1000 and lot 50 give 2500.
                double PNL_1 = (m_nWhatIfSpot - Convert.ToDouble(arrRowData[2])) * m_nLotSize;
                double PNL_2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - COST2;

                if (double.IsNaN(PNL_1))
                    PNL_1 = 0;

                option = "BUY";

                DataRow drLeg1 = m_objWhatIFDataTable.NewRow();
                // The future's entry price is shown in the strike column, formatted to two
                // decimals.
                CreateLeg(ref drLeg1, Symbol, Convert.ToDouble(strStrikeRate1).ToString("0.00"), m_strExpiry, m_nLotSize, strOptType, option, nPremium1, PNL_1);

                double nDELTA_1, nGAMMA_1, nTHETA_1, nVEGA_1;
                // The future's delta is asked for with the type string "FUTURE|BUY". Gamma, theta
                // and vega are fixed at 0 for this leg.
                nDELTA_1 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType + "|" + option);
                nGAMMA_1 = 0;
                nTHETA_1 = 0;
                nVEGA_1 = 0;

                if (double.IsNaN(nDELTA_1))
                    nDELTA_1 = 0;

                if (double.IsNaN(nGAMMA_1))
                    nGAMMA_1 = 0;

                if (double.IsNaN(nTHETA_1))
                    nTHETA_1 = 0;

                if (double.IsNaN(nVEGA_1))
                    nVEGA_1 = 0;

                drLeg1[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_1.ToString("0.0000");
                // Switching to CALL here makes leg 2 priced and labelled as a call. Leg 1 was
                // already created with FUTURE.
                strOptType = "CALL";
                m_objWhatIFDataTable.Rows.Add(drLeg1);

                nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nPremium2))
                    nPremium2 = 0;

                COST2 = nPremium2 * m_nLotSize;

                // Row 1, column 7 of the strategy grid is taken as the call leg's original cost,
                // as in the back-spread method.
                PNL_2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - COST2;

                if (double.IsNaN(PNL_2))
                    PNL_2 = 0;

                option = "SELL";

                DataRow drLeg2 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref drLeg2, Symbol, strStrikeRate2, m_strExpiry, m_nLotSize, strOptType, option, nPremium2, PNL_2);

                double nDELTA_2, nGAMMA_2, nTHETA_2, nVEGA_2;
                // The sold call's Greeks are negated so they can be added to the future's delta in
                // the TOTAL row.
                nDELTA_2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nGAMMA_2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nTHETA_2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nVEGA_2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nDELTA_2))
                    nDELTA_2 = 0;

                if (double.IsNaN(nGAMMA_2))
                    nGAMMA_2 = 0;

                if (double.IsNaN(nTHETA_2))
                    nTHETA_2 = 0;

                if (double.IsNaN(nVEGA_2))
                    nVEGA_2 = 0;

                drLeg2[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_2.ToString("0.0000");
                m_objWhatIFDataTable.Rows.Add(drLeg2);

                DataRow drTotal = m_objWhatIFDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.00");
                }
                // The TOTAL cost column is the combined P&L of the future and the call, and the
                // TOTAL Greeks use two decimals.
                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (PNL_1 + PNL_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDELTA_1 + nDELTA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGAMMA_1 + nGAMMA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nTHETA_1 + nTHETA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVEGA_1 + nVEGA_2).ToString("0.00");

                m_objWhatIFDataTable.Rows.Add(drTotal);
            }
            catch (Exception ex)
            {
                // Failures are logged at level 3, and rows already added stay in the what-if
                // table.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Fill What IF analysis for COVERED PUT strategy
        /// </summary>
        private void FillCoveredPutRatioWhatIF()
        {
            // Mirrors the covered call, with a sold future at the price in field 2 and a sold put
            // at the strike in field 3. The future's P&L takes the opposite sign, gaining as the
            // what-if spot falls below the entry price.
            try
            {
                // Does nothing unless what-if mode is on, and clears the what-if table before the
                // day check below.
                if (!m_boolIsWhatif)
                    return;

                m_objWhatIFDataTable.Clear();
                string[] strCallRowData;
                string[] strPutRowData;
                string[] arrRowData = m_strDetails.Split('|');
                double nPremium1, nPremium2;
                double BreakEven = Convert.ToDouble(arrRowData[7]);
                string option = "";
                string strOptType = "";
                string strStrikeRate1 = "";
                string strStrikeRate2 = "";

                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;
                }

                // Only the covered put strategy sets strOptType to FUTURE and fills the strike
                // strings. Any other value leaves them empty.
                if (m_strStrategy == OPTION_STRATEGY_COVERED_PUT)
                {
                    strCallRowData = m_objHashForCE[Convert.ToDouble(arrRowData[3])].ToString().Split('|');
                    strOptType = "FUTURE";
                    strStrikeRate1 = arrRowData[2];
                    strStrikeRate2 = arrRowData[3];
                }

                nPremium1 = 0;
                // As in the covered call, this FUTURE-typed pricing is replaced by a second
                // pricing after strOptType becomes PUT.
                nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nPremium1))
                    nPremium1 = 0;

                if (double.IsNaN(nPremium2))
                    nPremium2 = 0;

                double COST2 = nPremium2 * m_nLotSize;

                double PNL_1 = (m_nWhatIfSpot - Convert.ToDouble(arrRowData[2])) * m_nLotSize;
                double PNL_2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - COST2;

                if (double.IsNaN(PNL_1))
                    PNL_1 = 0;

                // Both branches negate, so PNL_1 always ends as (entry - spot) * lot. Example:
                // spot 950, entry 1000 and lot 50 give -2500, which is negated to 2500.
                if (m_nWhatIfSpot > Convert.ToDouble(arrRowData[2]))
                    PNL_1 = -1 * PNL_1;
                else
                    PNL_1 = -1 * PNL_1;

                option = "SELL";

                DataRow drLeg1 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref drLeg1, Symbol, Convert.ToDouble(strStrikeRate1).ToString("0.00"), m_strExpiry, m_nLotSize, strOptType, option, nPremium1, PNL_1);

                double nDELTA_1, nGAMMA_1, nTHETA_1, nVEGA_1;
                // The future's delta is asked for with the type string "FUTURE|BUY" and used as
                // returned, although the leg row is marked SELL. The other Greeks of this leg are
                // 0.
                nDELTA_1 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType + "|BUY");
                nGAMMA_1 = 0;
                nTHETA_1 = 0;
                nVEGA_1 = 0;

                if (double.IsNaN(nDELTA_1))
                    nDELTA_1 = 0;

                if (double.IsNaN(nGAMMA_1))
                    nGAMMA_1 = 0;

                if (double.IsNaN(nTHETA_1))
                    nTHETA_1 = 0;

                if (double.IsNaN(nVEGA_1))
                    nVEGA_1 = 0;

                drLeg1[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_1.ToString("0.0000");
                drLeg1[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_1.ToString("0.0000");
                // Switching to PUT here makes leg 2 priced and labelled as a put. Leg 1 keeps
                // FUTURE.
                strOptType = "PUT";
                m_objWhatIFDataTable.Rows.Add(drLeg1);

                nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nPremium2))
                    nPremium2 = 0;

                COST2 = nPremium2 * m_nLotSize;

                // Row 1, column 7 of the strategy grid is read as the put leg's original cost. The
                // P&L is that cost minus the new theoretical value times the lot size.
                PNL_2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - COST2;

                if (double.IsNaN(PNL_2))
                    PNL_2 = 0;

                option = "SELL";


                DataRow drLeg2 = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref drLeg2, Symbol, strStrikeRate2, m_strExpiry, m_nLotSize, strOptType, option, nPremium2, PNL_2);

                double nDELTA_2, nGAMMA_2, nTHETA_2, nVEGA_2;
                // The sold put's Greeks are negated before they are summed with the future's delta
                // in TOTAL.
                nDELTA_2 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nGAMMA_2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nTHETA_2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);
                nVEGA_2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(arrRowData[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOptType);

                if (double.IsNaN(nDELTA_2))
                    nDELTA_2 = 0;

                if (double.IsNaN(nGAMMA_2))
                    nGAMMA_2 = 0;

                if (double.IsNaN(nTHETA_2))
                    nTHETA_2 = 0;

                if (double.IsNaN(nVEGA_2))
                    nVEGA_2 = 0;

                drLeg2[TERMINAL_COLUMN_NAME_NDELTA] = nDELTA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NGAMMA] = nGAMMA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NTHETA] = nTHETA_2.ToString("0.0000");
                drLeg2[TERMINAL_COLUMN_NAME_NVEGA] = nVEGA_2.ToString("0.0000");
                m_objWhatIFDataTable.Rows.Add(drLeg2);

                DataRow drTotal = m_objWhatIFDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString("0.00");
                }
                // The TOTAL row sums the P&L of both legs, and its Greeks are shown with two
                // decimals.
                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (PNL_1 + PNL_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDELTA_1 + nDELTA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGAMMA_1 + nGAMMA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nTHETA_1 + nTHETA_2).ToString("0.00");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVEGA_1 + nVEGA_2).ToString("0.00");

                m_objWhatIFDataTable.Rows.Add(drTotal);
            }
            catch (Exception ex)
            {
                // Failures are logged at level 3, and rows already added stay in the what-if
                // table.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, 3);
            }
        }
    }
}
