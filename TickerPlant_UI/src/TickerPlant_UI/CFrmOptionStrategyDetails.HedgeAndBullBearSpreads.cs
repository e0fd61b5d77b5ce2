/*
 * Builds the strategy-detail grid and payoff chart for four two-leg strategies: a future hedged
 * with a call, a future hedged with a put, a bull put spread and a bear call spread. Each Fill
 * method splits the pipe-delimited m_strDetails string and looks up leg premiums by strike in
 * m_objHashForCE or m_objHashForPE. It writes two leg rows and a TOTAL row into m_objDataTable,
 * with Greeks from CCommonOptionCalFunctions. It then stores max profit, max loss, break-even and
 * average IV in form fields, runs the matching payoff calculation and binds m_objPayOffDataTable
 * to m_dgvPayOff. m_strDetails, m_nSpotPrice and the hash tables must be filled before a Fill
 * method runs, and any exception is logged and leaves the tables as far as they got.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Shows a sold FUTURE leg at strike field 2 and a bought CALL leg at strike field 3. The
        /// call's premium is field 0 of the m_objHashForCE entry for that strike. nCallPremium
        /// keeps its initial 0 throughout, so the future leg's premium and total are zero and the
        /// TOTAL row reflects the call alone. Results land in m_objDataTable, the m_n* summary
        /// fields and, through CalculatePayOffForHedgeCall, m_objPayOffDataTable.
        /// </summary>
        void FillHedgeCallSpread()
        {
            try
            {
                // Clearing first means a repeated call replaces the previous strategy's rows
                // instead of appending to them.
                m_objDataTable.Clear();
                // Field layout used here: 0 symbol, 2 and 3 the two strikes, 4 expiry, 5 lot size,
                // 6 break-even, 7 equity quantity, 10 instrument category, 11 percentage. Fewer
                // than 12 fields throws IndexOutOfRangeException, and non-numeric text throws
                // FormatException, both caught below.
                string[] strSplitDetails = m_strDetails.Split('|');
                double nCallPremium = 0, nPutPremium = 0;
                m_nLotSize = Convert.ToInt32(strSplitDetails[5]);
                // This value is overwritten by the computed break-even further down, before
                // CalculatePayOffForHedgeCall reads it.
                m_nBreakEven = Convert.ToDouble(strSplitDetails[6]);
                m_nPercentage = Convert.ToInt32(strSplitDetails[11]);
                m_strOption = strSplitDetails[10];
                double m_nEquityQty = Convert.ToDouble(strSplitDetails[7]);
                Symbol = strSplitDetails[0].ToString();
                m_strExpiry = strSplitDetails[4];
                double m_nStrikePrice = Convert.ToDouble(strSplitDetails[2]);
                double m_nPutStrikePrice = Convert.ToDouble(strSplitDetails[3]);
                string[] hashOptionCE = null;
                string strOptionType = "";
                // The table is keyed by the parsed strike as a double and holds a pipe-delimited
                // string per strike. A strike with no entry makes the lookup or the ToString call
                // throw, which ends the method in the catch before any row is added.
                hashOptionCE = m_objHashForCE[m_nPutStrikePrice].ToString().Split('|');
                strOptionType = "FUTURE";
                nPutPremium = Convert.ToDouble(hashOptionCE[0]);

                // Both totals are premium × lot size. With nCallPremium at 0 the first is 0; the
                // second, e.g. 2 × 50 = 100, is shown negated on the call row as -100.
                double nPutPremiumTotal = -1 * nCallPremium * m_nLotSize;
                double nCallPremiumTotal = nPutPremium * m_nLotSize;
                // GetDays turns the expiry field into the day count that every implied-volatility
                // and Greek call below takes as its time input.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strSplitDetails[4].ToString());

                DataRow dr;
                dr = m_objDataTable.NewRow();
                // The future row displays strike field 2 formatted to two decimals, while its
                // Greeks below are computed against strike field 3.
                CreateLeg(ref dr, Symbol, Convert.ToDouble(strSplitDetails[2]).ToString("0.00"), m_strExpiry, m_nLotSize, strOptionType, "SELL", -1 * nCallPremium, nPutPremiumTotal);
                double impliedVol;
                // Implied volatility is solved from the leg's premium first, because every Greek
                // for the leg takes that volatility as input.
                impliedVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, nCallPremium, strOptionType);
                double deltaValue;
                // Only the delta call gets a side suffix, here "FUTURE|BUY"; gamma, theta and vega
                // receive the bare type string.
                deltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType + "|BUY");
                double gammaValue;
                gammaValue = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double thetaValue;
                thetaValue = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double vegaValue;
                vegaValue = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                // NaN results are replaced with 0 before formatting, because a NaN would otherwise
                // also carry into the TOTAL sums.
                if (Double.IsNaN(deltaValue))
                {
                    deltaValue = 0;
                }
                if (Double.IsNaN(gammaValue))
                {
                    gammaValue = 0;
                }
                if (Double.IsNaN(thetaValue))
                {
                    thetaValue = 0;
                }
                if (Double.IsNaN(vegaValue))
                {
                    vegaValue = 0;
                }
                // Greeks are stored as four-decimal strings; the TOTAL row sums the double values,
                // not these strings.
                dr[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue.ToString("0.0000");

                // This is set only after the future row's Greeks are computed, so that row used
                // FUTURE and everything from here uses CALL.
                strOptionType = "CALL";
                m_objDataTable.Rows.Add(dr);
                DataRow dr1;
                dr1 = m_objDataTable.NewRow();
                // Call row: strike field 3 is passed as raw text, the premium comes from the hash,
                // and the total is shown as the negated premium × lot.
                CreateLeg(ref dr1, Symbol, strSplitDetails[3], m_strExpiry, m_nLotSize, strOptionType, "BUY", nPutPremium, -1 * nCallPremiumTotal);
                double impliedVol1;
                impliedVol1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, nPutPremium, strOptionType);
                double deltaValue1;
                // Every Greek of this second leg is multiplied by -1 before display and before it
                // enters the TOTAL sums.
                deltaValue1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double gammaValue1;
                gammaValue1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double thetaValue1;
                thetaValue1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double vegaValue1;
                vegaValue1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                if (Double.IsNaN(deltaValue1))
                {
                    deltaValue1 = 0;
                }
                if (Double.IsNaN(gammaValue1))
                {
                    gammaValue1 = 0;
                }
                if (Double.IsNaN(thetaValue1))
                {
                    thetaValue1 = 0;
                }
                if (Double.IsNaN(vegaValue1))
                {
                    vegaValue1 = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue1.ToString("0.0000");
                m_objDataTable.Rows.Add(dr1);
                DataRow dr2;
                dr2 = m_objDataTable.NewRow();
                // The TOTAL row carries only the action label, the net premium, the total cost and
                // the summed Greeks.
                dr2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // When the category field equals OPTCUR, the net premium is shown to four
                // decimals; otherwise it is shown to two.
                if (m_strOption == "OPTCUR")
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.00");
                }
                // Trace with call premium 2 and lot 50: 0 + -1 × 100 = -100.
                dr2[TERMINAL_COLUMN_TOTAL_COST] = (nPutPremiumTotal + -1 * nCallPremiumTotal).ToString("0.00");
                dr2[TERMINAL_COLUMN_NAME_NDELTA] = (deltaValue + deltaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NGAMMA] = (gammaValue + gammaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NTHETA] = (thetaValue + thetaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NVEGA] = (vegaValue + vegaValue1).ToString("0.0000");
                m_objDataTable.Rows.Add(dr2);
                m_nMaxProfit = 0;
                // Max profit is fixed at 0. Max loss is (call premium + strike field 3 - strike
                // field 2) × lot, e.g. (2 + 105 - 100) × 50 = 350.
                m_nMaxLoss = (nPutPremium + m_nPutStrikePrice - m_nStrikePrice) * m_nLotSize;
                // Break-even is strike field 2 minus the call premium, e.g. 100 - 2 = 98; this
                // replaces the value read from field 6.
                m_nBreakEven = m_nStrikePrice - nPutPremium;
                // Plain mean of the two legs' implied volatilities, e.g. (0.20 + 0.30) / 2 = 0.25.
                m_nAvgIV = (impliedVol + impliedVol1) / 2;
                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0.0;
                }
                // The break-even is passed as two separate arguments together with the premiums,
                // lot, equity quantity and risk figures.
                CalculatePayOffForHedgeCall(nCallPremium, nPutPremium, m_nBreakEven, m_nBreakEven, m_nLotSize, m_nEquityQty, m_nMaxProfit, m_nMaxLoss);
                // The grid is bound only after the payoff call returns, so it shows whatever that
                // call left in m_objPayOffDataTable.
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Any failure in parsing, lookup or calculation lands here and is logged with the
                // exception message at level 3. Rows already added stay in m_objDataTable.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Shows a bought FUTURE leg at strike field 2 and a bought PUT leg at strike field 3. The
        /// put premium is field 0 of the m_objHashForPE entry for that strike. As in the call
        /// variant, nCallPremium stays 0, so the future leg adds no premium or cost and the TOTAL
        /// row reflects the put alone.
        /// </summary>
        void FillHedgePutSpread()
        {
            try
            {
                m_objDataTable.Clear();
                string[] strSplitDetails = m_strDetails.Split('|');
                double nCallPremium = 0, nPutPremium = 0;
                m_nLotSize = Convert.ToInt32(strSplitDetails[5]);
                m_nBreakEven = Convert.ToDouble(strSplitDetails[6]);
                m_nPercentage = Convert.ToInt32(strSplitDetails[11]);
                m_strOption = strSplitDetails[10];
                double m_nEquityQty = Convert.ToDouble(strSplitDetails[7]);
                Symbol = strSplitDetails[0].ToString();
                m_strExpiry = strSplitDetails[4];
                double m_nStrikePrice = Convert.ToDouble(strSplitDetails[2]);
                double m_nPutStrikePrice = Convert.ToDouble(strSplitDetails[3]);

                string[] hashOptionPE = null;
                string strOptionType = "";
                // Same lookup rule as the call variant, but against the put table; a missing
                // strike throws before any row is added.
                hashOptionPE = m_objHashForPE[m_nPutStrikePrice].ToString().Split('|');
                strOptionType = "FUTURE";
                nPutPremium = Convert.ToDouble(hashOptionPE[0]);

                // Both legs' totals are the negative premium × lot here, e.g. put premium 2 and
                // lot 50 gives -100. The TOTAL cost adds them directly, with no further sign flip.
                double nCallPremiumTotal = -1 * nCallPremium * m_nLotSize;
                double nPutPremiumTotal = -1 * nPutPremium * m_nLotSize;
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strSplitDetails[4].ToString());

                DataRow dr;
                dr = m_objDataTable.NewRow();
                // The future row is marked BUY; its premium and total are zero because
                // nCallPremium is 0.
                CreateLeg(ref dr, Symbol, Convert.ToDouble(strSplitDetails[2]).ToString("0.00"), m_strExpiry, m_nLotSize, strOptionType, "BUY", -1 * nCallPremium, nCallPremiumTotal);
                double impliedVol;
                impliedVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, nCallPremium, strOptionType);
                double deltaValue;
                // Delta alone receives a side suffix, "FUTURE|SELL"; gamma, theta and vega receive
                // the bare type.
                deltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType + "|SELL");
                double gammaValue;
                gammaValue = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double thetaValue;
                thetaValue = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double vegaValue;
                vegaValue = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                // As above, a NaN Greek is shown and summed as 0.
                if (Double.IsNaN(deltaValue))
                {
                    deltaValue = 0;
                }
                if (Double.IsNaN(gammaValue))
                {
                    gammaValue = 0;
                }
                if (Double.IsNaN(thetaValue))
                {
                    thetaValue = 0;
                }
                if (Double.IsNaN(vegaValue))
                {
                    vegaValue = 0;
                }

                dr[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue.ToString("0.0000");
                // The switch to PUT sits at the end of this line: after the future row's Greeks
                // are written and before the put row is built.
                dr[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue.ToString("0.0000"); strOptionType = "PUT";
                m_objDataTable.Rows.Add(dr);
                DataRow dr1;
                dr1 = m_objDataTable.NewRow();
                // Put row: BUY at strike field 3, premium from the hash, and total equal to
                // -premium × lot.
                CreateLeg(ref dr1, Symbol, strSplitDetails[3], m_strExpiry, m_nLotSize, strOptionType, "BUY", nPutPremium, nPutPremiumTotal);
                double impliedVol1;
                impliedVol1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, nPutPremium, strOptionType);
                double deltaValue1;
                // The second leg's Greeks are negated before display and before summing into
                // TOTAL.
                deltaValue1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double gammaValue1;
                gammaValue1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double thetaValue1;
                thetaValue1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double vegaValue1;
                vegaValue1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                if (Double.IsNaN(deltaValue1))
                {
                    deltaValue1 = 0;
                }
                if (Double.IsNaN(gammaValue1))
                {
                    gammaValue1 = 0;
                }
                if (Double.IsNaN(thetaValue1))
                {
                    thetaValue1 = 0;
                }
                if (Double.IsNaN(vegaValue1))
                {
                    vegaValue1 = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue1.ToString("0.0000");
                m_objDataTable.Rows.Add(dr1);
                DataRow dr2;
                dr2 = m_objDataTable.NewRow();
                dr2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                if (m_strOption == "OPTCUR")
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.00");
                }
                // With put premium 2 and lot 50 this gives 0 + (-100) = -100.
                dr2[TERMINAL_COLUMN_TOTAL_COST] = (nCallPremiumTotal + nPutPremiumTotal).ToString("0.00");
                dr2[TERMINAL_COLUMN_NAME_NDELTA] = (deltaValue + deltaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NGAMMA] = (gammaValue + gammaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NTHETA] = (thetaValue + thetaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NVEGA] = (vegaValue + vegaValue1).ToString("0.0000");
                m_objDataTable.Rows.Add(dr2);
                m_nMaxProfit = 0;
                // Max loss is (strike field 2 + put premium - strike field 3) × lot, e.g. (100 + 2
                // - 95) × 50 = 350; max profit was fixed at 0 on the line above.
                m_nMaxLoss = (Convert.ToDouble(strSplitDetails[2]) + nPutPremium - m_nPutStrikePrice) * m_nLotSize;
                // Break-even is strike field 2 plus the put premium, e.g. 100 + 2 = 102.
                m_nBreakEven = m_nStrikePrice + nPutPremium;
                m_nAvgIV = (impliedVol + impliedVol1) / 2;
                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0.0;
                }
                // Hands the break-even twice, plus the premiums and the risk figures, to
                // CalculatePayOffForHedgePut. The grid is bound to m_objPayOffDataTable only
                // afterwards.
                CalculatePayOffForHedgePut(nCallPremium, nPutPremium, m_nBreakEven, m_nBreakEven, m_nLotSize, m_nEquityQty, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception message at level 3, and any tables filled
                // so far stay partly filled.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Buys the put at strike field 2 and sells the put at strike field 3, both priced from
        /// m_objHashForPE. From the two premiums it derives the net credit, max profit, max loss
        /// and break-even. The formulas below treat field 3 as the higher strike.
        /// </summary>
        void FillBullPutSpread()
        {
            try
            {
                m_objDataTable.Clear();
                string[] strSplitDetails = m_strDetails.Split('|');
                double nlowerPutPremium = 0, nhigherPutPremium = 0;
                m_nLotSize = Convert.ToInt32(strSplitDetails[5]);
                m_nBreakEven = Convert.ToDouble(strSplitDetails[6]);
                m_nPercentage = Convert.ToInt32(strSplitDetails[11]);
                m_strOption = strSplitDetails[10];
                double m_nEquityQty = Convert.ToDouble(strSplitDetails[7]);
                Symbol = strSplitDetails[0].ToString();
                m_strExpiry = strSplitDetails[4];
                double m_nStrikePricelower = Convert.ToDouble(strSplitDetails[2]);
                double m_nStrikePricehigher = Convert.ToDouble(strSplitDetails[3]);
                string[] hashOptionlower = null;
                string[] hashOptionhigher = null;
                string strOptionType = "";
                // Both strikes must be present in the put table; a missing one throws, and the
                // catch ends the method before any row is added.
                hashOptionlower = m_objHashForPE[m_nStrikePricelower].ToString().Split('|');
                hashOptionhigher = m_objHashForPE[m_nStrikePricehigher].ToString().Split('|');
                strOptionType = "PUT";
                // The bought lower strike takes field 1 of its entry, while the sold higher strike
                // takes field 0 of its own entry.
                nlowerPutPremium = Convert.ToDouble(hashOptionlower[1]);
                nhigherPutPremium = Convert.ToDouble(hashOptionhigher[0]);

                // Cash flows: the bought leg is negative and the sold leg positive. For example,
                // premiums 2 and 5 with lot 50 give -100 and +250.
                double nlowerPutPremiumTotal = -1 * nlowerPutPremium * m_nLotSize;
                double nhigherPutPremiumTotal = nhigherPutPremium * m_nLotSize;
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strSplitDetails[4].ToString());

                DataRow dr;
                dr = m_objDataTable.NewRow();
                // The row shows strike field 2 as given, type PUT and side BUY, with premium -2 in
                // the example.
                CreateLeg(ref dr, Symbol, strSplitDetails[2], m_strExpiry, m_nLotSize, strOptionType, "BUY", -1 * nlowerPutPremium, nlowerPutPremiumTotal);
                double impliedVol;
                // The calculator calls use the code "PE" while the rows are labelled "PUT";
                // strOptionType feeds only the two CreateLeg calls in this method.
                impliedVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[2]), 0, m_nExpiryDays, 0, nlowerPutPremium, "PE");
                double deltaValue;
                deltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[2]), 0, m_nExpiryDays, 0, impliedVol, "PE");
                double gammaValue;
                gammaValue = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[2]), 0, m_nExpiryDays, 0, impliedVol, "PE");
                double thetaValue;
                thetaValue = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[2]), 0, m_nExpiryDays, 0, impliedVol, "PE");
                double vegaValue;
                vegaValue = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[2]), 0, m_nExpiryDays, 0, impliedVol, "PE");
                // A NaN Greek is shown and summed as 0.
                if (Double.IsNaN(deltaValue))
                {
                    deltaValue = 0;
                }
                if (Double.IsNaN(gammaValue))
                {
                    gammaValue = 0;
                }
                if (Double.IsNaN(thetaValue))
                {
                    thetaValue = 0;
                }
                if (Double.IsNaN(vegaValue))
                {
                    vegaValue = 0;
                }


                dr[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue.ToString("0.0000");
                m_objDataTable.Rows.Add(dr);
                DataRow dr1;
                dr1 = m_objDataTable.NewRow();
                // Sold higher put: premium +5 and total +250 in the example.
                CreateLeg(ref dr1, Symbol, strSplitDetails[3], m_strExpiry, m_nLotSize, strOptionType, "SELL", nhigherPutPremium, nhigherPutPremiumTotal);
                double impliedVol1;
                impliedVol1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, nhigherPutPremium, "PE");
                double deltaValue1;
                // The sold leg's Greeks are negated before display and before summing, so the
                // TOTAL row nets the two puts.
                deltaValue1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, "PE");
                double gammaValue1;
                gammaValue1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, "PE");
                double thetaValue1;
                thetaValue1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, "PE");
                double vegaValue1;
                vegaValue1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strSplitDetails[3]), 0, m_nExpiryDays, 0, impliedVol1, "PE");
                if (Double.IsNaN(deltaValue1))
                {
                    deltaValue1 = 0;
                }
                if (Double.IsNaN(gammaValue1))
                {
                    gammaValue1 = 0;
                }
                if (Double.IsNaN(thetaValue1))
                {
                    thetaValue1 = 0;
                }
                if (Double.IsNaN(vegaValue1))
                {
                    vegaValue1 = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue1.ToString("0.0000");
                m_objDataTable.Rows.Add(dr1);
                DataRow dr2;
                dr2 = m_objDataTable.NewRow();
                dr2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // The net premium is the credit, -2 + 5 = 3 in the example: four decimals for
                // OPTCUR, two otherwise.
                if (m_strOption == "OPTCUR")
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nlowerPutPremium + nhigherPutPremium).ToString("0.0000");
                }
                else
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nlowerPutPremium + nhigherPutPremium).ToString("0.00");
                }
                // Total cost nets the two cash flows: -100 + 250 = 150.
                dr2[TERMINAL_COLUMN_TOTAL_COST] = (nlowerPutPremiumTotal + nhigherPutPremiumTotal).ToString("0.00");
                dr2[TERMINAL_COLUMN_NAME_NDELTA] = (deltaValue + deltaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NGAMMA] = (gammaValue + gammaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NTHETA] = (thetaValue + thetaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NVEGA] = (vegaValue + vegaValue1).ToString("0.0000");
                m_objDataTable.Rows.Add(dr2);
                // Max profit is the net credit × lot: (5 - 2) × 50 = 150.
                m_nMaxProfit = (nhigherPutPremium - nlowerPutPremium) * m_nLotSize;
                // Max loss is the strike width less the credit, × lot: (110 - 100 - 3) × 50 = 350.
                m_nMaxLoss = (m_nStrikePricehigher - m_nStrikePricelower - (nhigherPutPremium - nlowerPutPremium)) * m_nLotSize;
                // Break-even is the higher strike less the credit: 110 - 3 = 107.
                m_nBreakEven = m_nStrikePricehigher - (nhigherPutPremium - nlowerPutPremium);
                m_nAvgIV = (impliedVol + impliedVol1) / 2;
                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0.0;
                }
                // The spread payoff routine receives the bought premium first and the sold premium
                // second; unlike the hedge variants, it takes the break-even once.
                CalculatePayOffForSpread(nlowerPutPremium, nhigherPutPremium, m_nBreakEven, m_nLotSize, m_nEquityQty, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Failures are logged at level 3, and rows added before the failure stay in the
                // grid.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Both legs are calls from m_objHashForCE: m_nPutStrikePrice and nPutPremium here hold a
        /// call strike and a call premium. The call at strike field 3 is bought using field 0 of
        /// its entry; the call at strike field 2 is sold using field 1 of its entry. The formulas
        /// treat field 2 as the lower strike, so the sold call is the lower one and the position
        /// opens for a credit.
        /// </summary>
        void FillBearCallSpread()
        {
            try
            {
                m_objDataTable.Clear();
                string[] strSplitDetails = m_strDetails.Split('|');
                double nCallPremium = 0, nPutPremium = 0;
                m_nLotSize = Convert.ToInt32(strSplitDetails[5]);
                m_nBreakEven = Convert.ToDouble(strSplitDetails[6]);
                m_nPercentage = Convert.ToInt32(strSplitDetails[11]);
                m_strOption = strSplitDetails[10];
                double m_nEquityQty = Convert.ToDouble(strSplitDetails[7]);
                Symbol = strSplitDetails[0].ToString();
                m_strExpiry = strSplitDetails[4];
                double m_nStrikePrice = Convert.ToDouble(strSplitDetails[2]);
                double m_nPutStrikePrice = Convert.ToDouble(strSplitDetails[3]);
                string[] hashOptionCE = null, hashOptionPE = null;
                string strOptionType = "";
                // Both strike keys must exist in the call table, or the method ends in the catch
                // with no rows added.
                hashOptionCE = m_objHashForCE[m_nPutStrikePrice].ToString().Split('|');
                hashOptionPE = m_objHashForCE[m_nStrikePrice].ToString().Split('|');
                strOptionType = "CALL";
                nCallPremium = Convert.ToDouble(hashOptionCE[0]);
                nPutPremium = Convert.ToDouble(hashOptionPE[1]);

                // The bought leg's cash flow is negative and the sold leg's positive. For example,
                // bought premium 3, sold premium 8 and lot 50 give -150 and +400.
                double nCallPremiumTotal = -1 * nCallPremium * m_nLotSize;
                double nPutPremiumTotal = nPutPremium * m_nLotSize;
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strSplitDetails[4].ToString());

                DataRow dr;
                dr = m_objDataTable.NewRow();
                // Strikes are shown via double.ToString() here, not as the raw field text or in
                // the fixed format used by the other methods.
                CreateLeg(ref dr, Symbol, m_nPutStrikePrice.ToString(), m_strExpiry, m_nLotSize, strOptionType, "BUY", -1 * nCallPremium, nCallPremiumTotal);
                double impliedVol;
                // Unlike the hedge methods, the implied volatility and every Greek for this leg
                // use the same strike that the row shows.
                impliedVol = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, m_nPutStrikePrice, 0, m_nExpiryDays, 0, nCallPremium, strOptionType);
                double deltaValue;
                deltaValue = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, m_nPutStrikePrice, 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double gammaValue;
                gammaValue = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, m_nPutStrikePrice, 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double thetaValue;
                thetaValue = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, m_nPutStrikePrice, 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                double vegaValue;
                vegaValue = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, m_nPutStrikePrice, 0, m_nExpiryDays, 0, impliedVol, strOptionType);
                // A NaN Greek is shown and summed as 0.
                if (Double.IsNaN(deltaValue))
                {
                    deltaValue = 0;
                }
                if (Double.IsNaN(gammaValue))
                {
                    gammaValue = 0;
                }
                if (Double.IsNaN(thetaValue))
                {
                    thetaValue = 0;
                }
                if (Double.IsNaN(vegaValue))
                {
                    vegaValue = 0;
                }

                dr[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue.ToString("0.0000");
                m_objDataTable.Rows.Add(dr);
                DataRow dr1;
                dr1 = m_objDataTable.NewRow();
                // Sold lower call: premium +8 and total +400 in the example.
                CreateLeg(ref dr1, Symbol, m_nStrikePrice.ToString(), m_strExpiry, m_nLotSize, strOptionType, "SELL", nPutPremium, nPutPremiumTotal);
                double impliedVol1;
                impliedVol1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, m_nStrikePrice, 0, m_nExpiryDays, 0, nPutPremium, strOptionType);
                double deltaValue1;
                // The sold call's Greeks are negated before display and summing, so the TOTAL row
                // nets the two calls.
                deltaValue1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, m_nStrikePrice, 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double gammaValue1;
                gammaValue1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, m_nStrikePrice, 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double thetaValue1;
                thetaValue1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, m_nStrikePrice, 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                double vegaValue1;
                vegaValue1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, m_nStrikePrice, 0, m_nExpiryDays, 0, impliedVol1, strOptionType);
                if (Double.IsNaN(deltaValue1))
                {
                    deltaValue1 = 0;
                }
                if (Double.IsNaN(gammaValue1))
                {
                    gammaValue1 = 0;
                }
                if (Double.IsNaN(thetaValue1))
                {
                    thetaValue1 = 0;
                }
                if (Double.IsNaN(vegaValue1))
                {
                    vegaValue1 = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = deltaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = gammaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = thetaValue1.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = vegaValue1.ToString("0.0000");
                m_objDataTable.Rows.Add(dr1);
                DataRow dr2;
                dr2 = m_objDataTable.NewRow();
                dr2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // Net premium is -3 + 8 = 5 in the example, with four decimals only for OPTCUR.
                if (m_strOption == "OPTCUR")
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dr2[TERMINAL_COLUMN_PREMIUM] = (-1 * nCallPremium + nPutPremium).ToString("0.00");
                }
                // Total cost nets the cash flows: -150 + 400 = 250.
                dr2[TERMINAL_COLUMN_TOTAL_COST] = (nCallPremiumTotal + nPutPremiumTotal).ToString("0.00");
                dr2[TERMINAL_COLUMN_NAME_NDELTA] = (deltaValue + deltaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NGAMMA] = (gammaValue + gammaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NTHETA] = (thetaValue + thetaValue1).ToString("0.0000");
                dr2[TERMINAL_COLUMN_NAME_NVEGA] = (vegaValue + vegaValue1).ToString("0.0000");
                m_objDataTable.Rows.Add(dr2);

                // Max profit is the credit × lot: (8 - 3) × 50 = 250.
                m_nMaxProfit = (nPutPremium - nCallPremium) * m_nLotSize;
                // Max loss is the strike width minus the credit, × lot: (110 - 100 - 5) × 50 =
                // 250.
                m_nMaxLoss = (m_nPutStrikePrice - m_nStrikePrice - (nPutPremium - nCallPremium)) * m_nLotSize;
                // Break-even is the lower strike plus the credit: 100 + 5 = 105.
                m_nBreakEven = m_nStrikePrice + (nPutPremium - nCallPremium);
                // Mean of the bought and sold calls' implied volatilities.
                m_nAvgIV = (impliedVol + impliedVol1) / 2;
                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0.0;
                }
                // Same spread payoff routine as the bull put, again with the bought premium first
                // and the sold premium second.
                CalculatePayOffForSpread(nCallPremium, nPutPremium, m_nBreakEven, m_nLotSize, m_nEquityQty, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception message at level 3, and any rows already
                // added stay in m_objDataTable.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
            }
        }
    }
}
