/*
 * Builds the leg, total and payoff views for four two-leg option strategies on the
 * strategy-details form: a bear put spread, a long straddle, a short straddle and a long strangle.
 * Each Fill method parses the pipe-delimited m_strDetails record, reads premiums from the quote
 * entries in m_objHashForCE or m_objHashForPE keyed by strike, and asks CCommonOptionCalFunctions
 * for days to expiry, implied volatility and Greeks per leg. It then writes two leg rows and a
 * TOTAL row into m_objDataTable. It sets the shared m_n* result fields, passes them to a
 * CalculatePayOff method and binds m_dgvPayOff to m_objPayOffDataTable. Any exception is only
 * logged, so the tables keep whatever was written before it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Coding for Bear Put Spread"

        #region "Form Load"
      

        /// <summary>
        /// Buys a put at the second strike and sells a put at the first, then fills the legs grid
        /// and payoff figures. The result fields are positive only when strDet[3] is above
        /// strDet[2], and nothing here orders the two strikes.
        /// </summary>
        private void FillBearPutSpread()
        {
            try
            {

                double nBuyPremium = 0;
                double nSellPremium = 0;

                // Clearing first keeps repeated fills from stacking rows, and on success exactly
                // three rows are added below. If a later step throws, the rows already added stay
                // in the grid.
                m_objDataTable.Clear();

                // strDet must have at least 12 fields, since index 11 is read, or the indexing
                // throws and the catch logs it.
                string[] strDet = m_strDetails.Split('|');

                // Convert.ToInt32 rejects a value with a fractional part such as "12.5" with a
                // FormatException, which ends the fill in the catch block.
                m_nLotSize = Convert.ToInt32(strDet[5]);

                // This value is replaced by the computed break-even further down, so it survives
                // only if an exception stops the method first.
                m_nBreakEven = Convert.ToDouble(strDet[6]);
                m_nPercentage = Convert.ToInt32(strDet[11]);
                m_strOption = strDet[10];

                // The payoff table gets this spot from the record, while the IV and Greek calls
                // below use the separate m_nSpotPrice field.
                double nSpotPriceOfSymbol = Convert.ToDouble(strDet[7]);

                Symbol = strDet[0].ToString();
                m_strExpiry = strDet[4];

                double nStrikePrice1 = Convert.ToDouble(strDet[2]);
                double nStrikePrice2 = Convert.ToDouble(strDet[3]);

                string[] strLTP1;
                string[] strLTP2;

                string strStrikeType = "";


                // The quote entries are pipe-split strings: the bought put takes field 0 of the
                // strike-2 entry and the sold put takes field 1 of the strike-1 entry.
                strLTP1 = m_objHashForPE[nStrikePrice2].ToString().Split('|');
                strLTP2 = m_objHashForPE[nStrikePrice1].ToString().Split('|');
                strStrikeType = "PUT";

                nBuyPremium = Convert.ToDouble(strLTP1[0]);
                nSellPremium = Convert.ToDouble(strLTP2[1]);

                // Paid amounts are negative and received amounts positive, so adding the two
                // lot-scaled figures gives the net cash of the spread.
                double nTotBuyPremium = -1 * nBuyPremium * m_nLotSize;
                double nTotSellPremium = nSellPremium * m_nLotSize;

                // m_nExpiryDays must be set before the IV and Greek calls, because they all read
                // it.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strDet[4].ToString());

                DataRow dr = m_objDataTable.NewRow();
                // The bought leg's per-unit premium is passed negated to match the sign of
                // nTotBuyPremium.
                CreateLeg(ref dr, Symbol, nStrikePrice2.ToString(), m_strExpiry, m_nLotSize, strStrikeType, "BUY", -1 * nBuyPremium, nTotBuyPremium);

                // Each leg first solves for its own implied volatility from its premium, then
                // feeds that volatility into all four Greek calls for the same strike.
                double nIVLongPUT = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nBuyPremium, strStrikeType);

                double nLongPUTDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVLongPUT, strStrikeType);
                double nLongPUTGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVLongPUT, strStrikeType);
                double nLongPUTTheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVLongPUT, strStrikeType);
                double nLongPUTVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVLongPUT, strStrikeType);


                // A NaN Greek is shown as 0 so the formatted cell is numeric and the TOTAL row,
                // which adds both legs, is not turned into NaN as well.
                if (Double.IsNaN(nLongPUTDelta))
                {
                    nLongPUTDelta = 0;
                }

                if (Double.IsNaN(nLongPUTGamma))
                {
                    nLongPUTGamma = 0;
                }

                if (Double.IsNaN(nLongPUTTheta))
                {
                    nLongPUTTheta = 0;
                }

                if (Double.IsNaN(nLongPUTVega))
                {
                    nLongPUTVega = 0;
                }


                dr[TERMINAL_COLUMN_NAME_NDELTA] = nLongPUTDelta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = nLongPUTGamma.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = nLongPUTTheta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = nLongPUTVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr);

                DataRow dr1 = m_objDataTable.NewRow();
                CreateLeg(ref dr1, Symbol, nStrikePrice1.ToString(), m_strExpiry, m_nLotSize, strStrikeType, "SELL", nSellPremium, nTotSellPremium);

                double nIVShortPUT = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nSellPremium, strStrikeType);

                // The short leg's Greeks are negated so that adding them to the long leg's Greeks
                // in the TOTAL row gives the net position.
                double nShortPUTDelta = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVShortPUT, strStrikeType);
                double nShortPUTGamma = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVShortPUT, strStrikeType);
                double nShortPUTTheta = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVShortPUT, strStrikeType);
                double nShortPUTVega = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVShortPUT, strStrikeType);
                

                if (Double.IsNaN(nShortPUTDelta))
                {
                    nShortPUTDelta = 0;
                }

                if (Double.IsNaN(nShortPUTGamma))
                {
                    nShortPUTGamma = 0;
                }

                if (Double.IsNaN(nShortPUTTheta))
                {
                    nShortPUTTheta = 0;
                }

                if (Double.IsNaN(nShortPUTVega))
                {
                    nShortPUTVega = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = nShortPUTDelta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = nShortPUTGamma.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = nShortPUTTheta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = nShortPUTVega.ToString("0.0000");
                
                m_objDataTable.Rows.Add(dr1);

                // The TOTAL row sets only the action name, premium, cost and Greek columns, so its
                // other columns stay at their defaults.
                DataRow drTotal = m_objDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // When m_strOption equals "OPTCUR" the net premium is shown with four decimals,
                // and otherwise with two. The cost column is always shown with two.
                if (m_strOption == "OPTCUR")
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = ((-1 * nBuyPremium) + nSellPremium).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = ((-1 * nBuyPremium) + nSellPremium).ToString("0.00");
                }

                // Example: buy premium 7, sell premium 3, lot 50 gives -350 + 150 = "-200.00",
                // with net premium "-4.00".
                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (nTotBuyPremium + nTotSellPremium).ToString("0.00");
                
                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nLongPUTDelta + nShortPUTDelta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nLongPUTGamma + nShortPUTGamma).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nLongPUTTheta + nShortPUTTheta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nLongPUTVega + nShortPUTVega).ToString("0.0000");
                m_objDataTable.Rows.Add(drTotal);
                


                // With strike1 100, strike2 110, premiums 7 and 3 and lot 50: max profit ((110 -
                // 100) - (7 - 3)) * 50 = 300 and max loss (7 - 3) * 50 = 200.
                m_nMaxProfit = (((nStrikePrice2 - nStrikePrice1)) - ((nBuyPremium - nSellPremium))) * m_nLotSize;
                m_nMaxLoss = (nBuyPremium - nSellPremium) * m_nLotSize;
                // The same example gives a break-even of 110 - 4 = 106, computed from the bought
                // put's strike.
                m_nBreakEven = nStrikePrice2 - (nBuyPremium - nSellPremium);
                // This is a plain mean of the two legs' implied volatilities, with no weighting by
                // premium.
                m_nAvgIV = (nIVLongPUT + nIVShortPUT) / 2;

                
                // The payoff calculation receives the fields just computed, so they must be
                // assigned before this call. The grid is bound to m_objPayOffDataTable afterwards.
                CalculatePayOffForSpread(nBuyPremium, nSellPremium, m_nBreakEven, m_nLotSize, nSpotPriceOfSymbol, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Only the message is logged. The grids are not reset, so a part-filled legs table
                // can remain on screen.
                CErrorLog.WriteLog(m_strFormName, "FillBearPutSpread()", ex.Message, (short)eLEVEL.FORMAT);
            }
        }
        #endregion
        #endregion

        #region "Long Straddle Structure"

        #region "Payoff Structure Long Straddle"

        /// <summary>
        /// Buys a call and a put and fills the legs grid, the totals and the two break-evens for a
        /// long straddle. m_nMaxProfit is not assigned here, so the payoff call gets whatever value
        /// the field already holds.
        /// </summary>
        private void FillLongStraddle()
        {
            try
            {
                double nBuyCE = 0;
                double nBuyPE = 0;
                string strBuyOrSell = "";
                

                m_objDataTable.Clear();

                string[] strDet = m_strDetails.Split('|');

                m_nLotSize = Convert.ToInt32(strDet[5]);

                m_nBreakEven = Convert.ToDouble(strDet[6]);
                m_nPercentage = Convert.ToInt32(strDet[11]);
                m_strOption = strDet[10];

                double nSpotPriceOfSymbol = Convert.ToDouble(strDet[7]);

                Symbol = strDet[0].ToString();
                m_strExpiry = strDet[4];

                double nStrikePrice1 = Convert.ToDouble(strDet[2]);
                double nStrikePrice2 = Convert.ToDouble(strDet[3]);

                string[] strLTPCE;
                string[] strLTPPE;

                double nTotBuyPremiumCE = 0;
                double nTotBuyPremiumPE = 0;

                // Both bought legs take field 1 of their quote entries, unlike the bear put
                // spread, whose bought leg uses field 0.
                strLTPCE = m_objHashForCE[nStrikePrice2].ToString().Split('|');
                strLTPPE = m_objHashForPE[nStrikePrice1].ToString().Split('|');

                // When m_strStrategy differs from NETURAL_LONG_STRADLE, the premiums stay 0 and
                // the side stays an empty string. Both leg rows and the TOTAL row are still built
                // with those values.
                if (m_strStrategy == NETURAL_LONG_STRADLE)
                {
                    nBuyCE = Convert.ToDouble(strLTPCE[1]);
                    nBuyPE = Convert.ToDouble(strLTPPE[1]);
                    nTotBuyPremiumCE = -1 * nBuyCE * m_nLotSize;
                    nTotBuyPremiumPE = -1 * nBuyPE * m_nLotSize;
                    strBuyOrSell = "BUY";
                }

                // Read before the volatility calls below, which depend on m_nExpiryDays.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strDet[4].ToString());


                DataRow dr = m_objDataTable.NewRow();
                // The call leg's strike, IV and Greeks all use strDet[2], and the put leg below
                // uses strDet[3].
                CreateLeg(ref dr, Symbol, strDet[2], m_strExpiry, m_nLotSize, "CALL", strBuyOrSell, -1 * nBuyCE, nTotBuyPremiumCE);

                double nIVCE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nBuyCE, "CALL");

                double nCEDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCETheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");


                if (Double.IsNaN(nCEDelta))
                {
                    nCEDelta = 0;
                }

                if (Double.IsNaN(nCEGamma))
                {
                    nCEGamma = 0;
                }

                if (Double.IsNaN(nCETheta))
                {
                    nCETheta = 0;
                }

                if (Double.IsNaN(nCEVega))
                {
                    nCEVega = 0;
                }


                dr[TERMINAL_COLUMN_NAME_NDELTA] = nCEDelta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = nCEGamma.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = nCETheta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = nCEVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr);

                DataRow dr1 = m_objDataTable.NewRow();
                CreateLeg(ref dr1, Symbol, strDet[3], m_strExpiry, m_nLotSize, "PUT", strBuyOrSell, -1 * nBuyPE, nTotBuyPremiumPE);
                

                // The put's implied volatility is solved from its own premium, separately from the
                // call's.
                double nIVPE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nBuyPE, "PUT");

                double nPEDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPETheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");


                if (Double.IsNaN(nPEDelta))
                {
                    nPEDelta = 0;
                }

                if (Double.IsNaN(nPEGamma))
                {
                    nPEGamma = 0;
                }

                if (Double.IsNaN(nPETheta))
                {
                    nPETheta = 0;
                }

                if (Double.IsNaN(nPEVega))
                {
                    nPEVega = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = nPEDelta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = nPEGamma.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = nPETheta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = nPEVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr1);

                DataRow drTotal = m_objDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                if (m_strOption == "OPTCUR")
                {
                    // Both legs are paid for, so the net premium is the negated sum, e.g. call 5
                    // and put 4 show "-9.00".
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (-1 * (nBuyCE + nBuyPE)).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (-1 * (nBuyCE + nBuyPE)).ToString("0.00");
                }

                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (nTotBuyPremiumCE + nTotBuyPremiumPE).ToString("0.00");

                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nCEDelta + nPEDelta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nCEGamma + nPEGamma).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nCETheta + nPETheta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nCEVega + nPEVega).ToString("0.0000");
                m_objDataTable.Rows.Add(drTotal);


                // Example: strDet[2] = 100, call 5, put 4, lot 50 gives max loss 9 * 50 = 450 and
                // break-evens 100 + 9 = 109 and 100 - 9 = 91.
                m_nMaxLoss = (nBuyCE + nBuyPE) * m_nLotSize;
                m_nBreakEven = Convert.ToDouble(strDet[2]) + (nBuyCE + nBuyPE);
                m_nBreakEven2 = Convert.ToDouble(strDet[2]) - (nBuyCE + nBuyPE);
                m_nAvgIV = (nIVCE + nIVPE) / 2;


                // The two break-evens are passed as well as being kept in the m_nBreakEven and
                // m_nBreakEven2 fields.
                CalculatePayOffForStraddle(nBuyCE, nBuyPE, m_nBreakEven, m_nBreakEven2, m_nLotSize, nSpotPriceOfSymbol, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillLongStraddle()", ex.Message, (short)eLEVEL.FORMAT);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Sells a call and a put and fills the legs grid, the totals and the break-evens for a
        /// short straddle. m_nMaxLoss is not assigned here, so the payoff call receives its
        /// existing value.
        /// </summary>
        private void FillShortStraddle()
        {
            try
            {
                double nBuyCE = 0;
                double nBuyPE = 0;
                string strBuyOrSell = "";


                m_objDataTable.Clear();

                string[] strDet = m_strDetails.Split('|');
                

                m_nLotSize = Convert.ToInt32(strDet[5]);

                m_nBreakEven = Convert.ToDouble(strDet[6]);
                m_nPercentage = Convert.ToInt32(strDet[11]);
                m_strOption = strDet[10];

                double nSpotPriceOfSymbol = Convert.ToDouble(strDet[7]);

                Symbol = strDet[0].ToString();
                m_strExpiry = strDet[4];

                double nStrikePrice1 = Convert.ToDouble(strDet[2]);
                double nStrikePrice2 = Convert.ToDouble(strDet[3]);

                string[] strLTPCE;
                string[] strLTPPE;

                double nTotBuyPremiumCE = 0;
                double nTotBuyPremiumPE = 0;

                // The sold legs take field 0 of their quote entries, where the long straddle reads
                // field 1.
                strLTPCE = m_objHashForCE[nStrikePrice1].ToString().Split('|');
                strLTPPE = m_objHashForPE[nStrikePrice2].ToString().Split('|');

                // Premiums are left positive because they are received, so the totals below come
                // out as credits.
                if (m_strStrategy == NETURAL_SHORT_STRADLE)
                {
                    nBuyCE = Convert.ToDouble(strLTPCE[0]);
                    nBuyPE = Convert.ToDouble(strLTPPE[0]);
                    nTotBuyPremiumCE = nBuyCE * m_nLotSize;
                    nTotBuyPremiumPE = nBuyPE * m_nLotSize;
                    strBuyOrSell = "SELL";
                }

                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strDet[4].ToString());

                DataRow dr = m_objDataTable.NewRow();

                // This if has no braces, so it covers only the CreateLeg call. When the strategy
                // does not match, dr is added without leg details but still gets Greek columns.
                if (m_strStrategy == NETURAL_SHORT_STRADLE)

                   CreateLeg(ref dr, Symbol, strDet[2], m_strExpiry, m_nLotSize, "CALL", strBuyOrSell, nBuyCE, nTotBuyPremiumCE);

                double nIVCE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nBuyCE, "CALL");

                // Greeks are negated for both sold legs, so a short straddle's summed Greeks come
                // out with the opposite sign from the long one's.
                double nCEDelta = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEGamma = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCETheta = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEVega = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strDet[2]), 0, m_nExpiryDays, 0, nIVCE, "CALL");


                if (Double.IsNaN(nCEDelta))
                {
                    nCEDelta = 0;
                }

                if (Double.IsNaN(nCEGamma))
                {
                    nCEGamma = 0;
                }

                if (Double.IsNaN(nCETheta))
                {
                    nCETheta = 0;
                }

                if (Double.IsNaN(nCEVega))
                {
                    nCEVega = 0;
                }


                dr[TERMINAL_COLUMN_NAME_NDELTA] = nCEDelta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = nCEGamma.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = nCETheta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = nCEVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr);

                DataRow dr1 = m_objDataTable.NewRow();
                CreateLeg(ref dr1, Symbol, strDet[3], m_strExpiry, m_nLotSize, "PUT", strBuyOrSell, nBuyPE, nTotBuyPremiumPE);


                double nIVPE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nBuyPE, "PUT");

                double nPEDelta = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEGamma = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPETheta = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEVega = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strDet[3]), 0, m_nExpiryDays, 0, nIVPE, "PUT");


                if (Double.IsNaN(nPEDelta))
                {
                    nPEDelta = 0;
                }

                if (Double.IsNaN(nPEGamma))
                {
                    nPEGamma = 0;
                }

                if (Double.IsNaN(nPETheta))
                {
                    nPETheta = 0;
                }

                if (Double.IsNaN(nPEVega))
                {
                    nPEVega = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = nPEDelta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = nPEGamma.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = nPETheta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = nPEVega.ToString("0.0000");


                m_objDataTable.Rows.Add(dr1);

                DataRow drTotal = m_objDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                if (m_strOption == "OPTCUR")
                {
                    // Received premiums are added without negation, e.g. call 5 and put 4 show
                    // "9.00" and, with lot 50, a cost of "450.00".
                    drTotal[TERMINAL_COLUMN_PREMIUM] = ((nBuyCE) + (nBuyPE)).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = ((nBuyCE) + (nBuyPE)).ToString("0.00");
                }

                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (nTotBuyPremiumCE + nTotBuyPremiumPE).ToString("0.00");

                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nCEDelta + nPEDelta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nCEGamma + nPEGamma).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nCETheta + nPETheta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nCEVega + nPEVega).ToString("0.0000");
                m_objDataTable.Rows.Add(drTotal);


                // With that example the max profit is 9 * 50 = 450, and the break-evens are
                // strDet[2] plus and minus 9.
                m_nMaxProfit = (nBuyCE + nBuyPE) * m_nLotSize;
                m_nBreakEven = Convert.ToDouble(strDet[2]) + (nBuyCE + nBuyPE);
                m_nBreakEven2 = Convert.ToDouble(strDet[2]) - (nBuyCE + nBuyPE);
                m_nAvgIV = (nIVCE + nIVPE) / 2;


                // The straddle payoff routine is shared with the long straddle, and only the signs
                // of the fields and premiums set here tell the two apart.
                CalculatePayOffForStraddle(nBuyCE, nBuyPE, m_nBreakEven, m_nBreakEven2, m_nLotSize, nSpotPriceOfSymbol, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // The log entry names this method, so failures can be told apart from those of the
                // other fills.
                CErrorLog.WriteLog(m_strFormName, "FillShortStraddle()", ex.Message, (short)eLEVEL.FORMAT);
            }
        }

        #region "Long Strangle Structure"

        #region "Payoff Structure Long Strangle"

        /// <summary>
        /// Buys a put at the first strike and a call at the second strike for a long strangle. It
        /// fills the legs grid, the totals and a break-even on each side, and m_nMaxProfit is
        /// passed on without being assigned here.
        /// </summary>
        private void FillLongStrangle()
        {
            try
            {
                double nBuyCE = 0;
                double nBuyPE = 0;
                string strBuyOrSell = "";


                m_objDataTable.Clear();

                string[] strDet = m_strDetails.Split('|');

                m_nLotSize = Convert.ToInt32(strDet[5]);

                m_nBreakEven = Convert.ToDouble(strDet[6]);
                m_nPercentage = Convert.ToInt32(strDet[11]);
                m_strOption = strDet[10];

                double nSpotPriceOfSymbol = Convert.ToDouble(strDet[7]);

                Symbol = strDet[0].ToString();
                m_strExpiry = strDet[4];

                double nStrikePrice1 = Convert.ToDouble(strDet[2]);
                double nStrikePrice2 = Convert.ToDouble(strDet[3]);

                string[] strLTPCE;
                string[] strLTPPE;

                double nTotBuyPremiumCE = 0;
                double nTotBuyPremiumPE = 0;

                // The call quote comes from the strike-2 entry and the put quote from the strike-1
                // entry, each taking field 1.
                strLTPCE = m_objHashForCE[nStrikePrice2].ToString().Split('|');
                strLTPPE = m_objHashForPE[nStrikePrice1].ToString().Split('|');

                if (m_strStrategy == NETURAL_LONG_STRANGLE)
                {
                    nBuyCE = Convert.ToDouble(strLTPCE[1]);
                    nBuyPE = Convert.ToDouble(strLTPPE[1]);
                    nTotBuyPremiumCE = -1 * nBuyCE * m_nLotSize;
                    nTotBuyPremiumPE = -1 * nBuyPE * m_nLotSize;
                    strBuyOrSell = "BUY";
                }

                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strDet[4].ToString());

                DataRow dr = m_objDataTable.NewRow();
                // The strike is written from the parsed double, so its text follows double
                // formatting rather than the original field text.
                CreateLeg(ref dr, Symbol, nStrikePrice2.ToString(), m_strExpiry, m_nLotSize, "CALL", strBuyOrSell, -1 * nBuyCE, nTotBuyPremiumCE);

                double nIVCE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nBuyCE, "CALL");

                double nCEDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCETheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVCE, "CALL");
                double nCEVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIVCE, "CALL");


                if (Double.IsNaN(nCEDelta))
                {
                    nCEDelta = 0;
                }

                if (Double.IsNaN(nCEGamma))
                {
                    nCEGamma = 0;
                }

                if (Double.IsNaN(nCETheta))
                {
                    nCETheta = 0;
                }

                if (Double.IsNaN(nCEVega))
                {
                    nCEVega = 0;
                }


                dr[TERMINAL_COLUMN_NAME_NDELTA] = nCEDelta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NGAMMA] = nCEGamma.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NTHETA] = nCETheta.ToString("0.0000");
                dr[TERMINAL_COLUMN_NAME_NVEGA] = nCEVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr);

                DataRow dr1 = m_objDataTable.NewRow();
                CreateLeg(ref dr1, Symbol, nStrikePrice1.ToString(), m_strExpiry, m_nLotSize, "PUT", strBuyOrSell, -1 * nBuyPE, nTotBuyPremiumPE);

                // The put leg uses strike 1 for its lookup, its row and its Greeks, matching the
                // call leg's use of strike 2.
                double nIVPE = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nBuyPE, "PUT");

                double nPEDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPETheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVPE, "PUT");
                double nPEVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIVPE, "PUT");


                if (Double.IsNaN(nPEDelta))
                {
                    nPEDelta = 0;
                }

                if (Double.IsNaN(nPEGamma))
                {
                    nPEGamma = 0;
                }

                if (Double.IsNaN(nPETheta))
                {
                    nPETheta = 0;
                }

                if (Double.IsNaN(nPEVega))
                {
                    nPEVega = 0;
                }

                dr1[TERMINAL_COLUMN_NAME_NDELTA] = nPEDelta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NGAMMA] = nPEGamma.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NTHETA] = nPETheta.ToString("0.0000");
                dr1[TERMINAL_COLUMN_NAME_NVEGA] = nPEVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dr1);

                DataRow drTotal = m_objDataTable.NewRow();
                drTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                if (m_strOption == "OPTCUR")
                {
                    // The net premium is negative because both legs are paid for.
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (-1 * (nBuyCE + nBuyPE)).ToString("0.0000");
                }
                else
                {
                    drTotal[TERMINAL_COLUMN_PREMIUM] = (-1 * (nBuyCE + nBuyPE)).ToString("0.00");
                }


                drTotal[TERMINAL_COLUMN_TOTAL_COST] = (nTotBuyPremiumCE + nTotBuyPremiumPE).ToString("0.00");

                drTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nCEDelta + nPEDelta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nCEGamma + nPEGamma).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nCETheta + nPETheta).ToString("0.0000");
                drTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nCEVega + nPEVega).ToString("0.0000");
                m_objDataTable.Rows.Add(drTotal);


                // Example: put strike 95, call strike 105, call 3, put 2, lot 50 gives max loss
                // 250 and break-evens 105 + 5 = 110 and 95 - 5 = 90.
                m_nMaxLoss = (nBuyCE + nBuyPE) * m_nLotSize;
                m_nBreakEven = nStrikePrice2 + (nBuyCE + nBuyPE);
                m_nBreakEven2 = nStrikePrice1 - (nBuyCE + nBuyPE);
                m_nAvgIV = (nIVCE + nIVPE) / 2;


                // A separate strangle payoff routine receives the two break-evens, since here they
                // sit on different strikes.
                CalculatePayOffForStrangle(nBuyCE, nBuyPE, m_nBreakEven, m_nBreakEven2, m_nLotSize, nSpotPriceOfSymbol, m_nMaxProfit, m_nMaxLoss);
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // As in the other fills, only the exception message is logged, and the method
                // returns without rethrowing.
                CErrorLog.WriteLog(m_strFormName, "FillLongStrangle()", ex.Message, (short)eLEVEL.FORMAT);
            }
        }
        #endregion
        #endregion


    }
}
