/*
 * Builds profit-and-loss tables for several option strategies and handles the strategy form's
 * menu, what-if and zoom events. Each payoff routine clears m_objPayOffDataTable, builds an
 * ascending grid of underlying prices spaced f_nDiff apart, reads leg prices from the
 * pipe-separated m_strDetails, and adds one row per grid price holding the price and its P/L as
 * "0.00" text. The grid is centred either on break-even points rounded to the step or on a leg
 * strike. The what-if Apply handler stores spot, days and IV in form fields, then dispatches on
 * m_strStrategy to a matching fill routine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.XPath;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync
    {
        #region Strategy Pay Off Method

        /// <summary>
        /// Grid for a covered put: snaps f_nBreakEven2 to the nearest multiple of f_nDiff and
        /// reaches 15 steps below it, and snaps f_nBreakEven and reaches 5 steps above it. P/L uses
        /// m_strDetails field 2 as the leg strike and field 3 as the futures price.
        /// </summary>
        private void CalculatePayOffForCoveredPut(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            // Rows from any earlier strategy are dropped, so the table only ever holds the grid
            // built here.
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            // The remainder decides the rounding direction. Example with step 50: 10230 % 50 = 30,
            // which is not below 25, so it rounds up to 10230 + 20 = 10250. A remainder of exactly
            // half also rounds up.
            double dblTemp = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double dblTemp1 = 0;
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - dblTemp);
            }

            // Lower bound of the grid. With 10250 and step 50, 10250 - 750 = 9500.
            double nLowerStk = dblTemp1 - f_nDiff * 15;

            // Unlike the first break-even, this remainder passes through Convert.ToInt32, so it
            // becomes a whole number. Example: 10310 % 50 = 10, below 25, so the result is
            // Math.Round(10310) - 10 = 10300. The step must be non-zero: a zero step makes the
            // remainder NaN, and Convert.ToInt32 then throws.
            dblTemp = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) + (f_nDiff - dblTemp);
            }

            // Upper bound, 5 steps above the rounded break-even: 10300 + 250 = 10550.
            double nHigherStk = dblTemp1 + f_nDiff * 5;

            double dblTemp2 = dblTemp1;
            // Walks down from the rounded break-even to nLowerStk inclusive. Being a do-while, it
            // adds the start point even when the start already lies below the bound. With the
            // numbers above, this adds 10300 down to 9500, which is 17 prices.
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            // Starts one step above so the centre price isn't added twice. The first value is
            // always added, even if it exceeds nHigherStk. Here it adds 10350 to 10550, which is 5
            // prices.
            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            // The downward walk adds prices in descending order, so sorting puts the whole grid in
            // ascending order before rows are written.
            objStrkPrice.Sort();
            double nLstPayOff = 0;

            string[] strlegdetails = m_strDetails.Split('|');
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[2]);
            double nLegFutPrc = Convert.ToDouble(strlegdetails[3]);
            // Each row's P/L is already scaled by f_nQty.
            foreach (double nStrkPrice in objStrkPrice)
            {
                System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                // Above the futures price, P/L falls one-for-one with price. Example: strike
                // 10000, premium 80, qty 50, price 10300 gives (10000 - 10300 + 80) * 50 = -11000.
                if (nStrkPrice > nLegFutPrc)
                {
                    nLstPayOff = ((nLegStrkPrc - nStrkPrice) + f_nPremium2) * f_nQty;
                }
                else
                {
                    // At or below the futures price, the terms in nStrkPrice cancel, so P/L is
                    // flat at (strike - futures + premium) * qty. With futures 10100 this gives
                    // (-100 + 80) * 50 = -1000 at every such price.
                    nLstPayOff = ((nLegStrkPrc - nStrkPrice) - (nLegFutPrc - nStrkPrice - f_nPremium2)) * f_nQty;
                }
                dtrow["P/L"] = nLstPayOff.ToString("0.00");
                m_objPayOffDataTable.Rows.Add(dtrow);
            }
        }

        /// <summary>
        /// Grid for a put hedge, 5 steps below the rounded f_nBreakEven2 and 5 above the rounded
        /// f_nBreakEven, built the same way as the covered put grid. Here m_strDetails field 2 is
        /// the futures price and field 3 is the strike, which is the reverse of the covered put.
        /// </summary>
        private void CalculatePayOffForHedgePut(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            double dblTemp = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double dblTemp1 = 0;
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - dblTemp);
            }

            // Only 5 steps below, compared with 15 for the covered put.
            double nLowerStk = dblTemp1 - f_nDiff * 5;

            dblTemp = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) + (f_nDiff - dblTemp);
            }

            double nHigherStk = dblTemp1 + f_nDiff * 5;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;

            string[] strlegdetails = m_strDetails.Split('|');
            double nLegFutPrc = Convert.ToDouble(strlegdetails[2]);
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[3]);

            foreach (double nStrkPrice in objStrkPrice)
            {
                System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                // At or above the strike, P/L rises with price. Example: futures 10100, strike
                // 10000, premium 80, qty 50, price 10200 gives (10200 - 10100 - 80) * 50 = 1000.
                if (nStrkPrice >= nLegStrkPrc)
                {
                    nLstPayOff = (nStrkPrice - nLegFutPrc - f_nPremium2) * f_nQty;
                }
                else
                {
                    // Below the strike, the price terms cancel, giving a flat (strike - futures -
                    // premium) * qty. With the numbers above that is (10000 - 10100 - 80) * 50 =
                    // -9000.
                    nLstPayOff = ((nStrkPrice - nLegFutPrc) + (nLegStrkPrc - nStrkPrice - f_nPremium2)) * f_nQty;
                }
                dtrow["P/L"] = nLstPayOff.ToString("0.00");
                m_objPayOffDataTable.Rows.Add(dtrow);
            }
        }

        /// <summary>
        /// Grid for a call hedge: 5 steps below the rounded f_nBreakEven2 and 15 above the rounded
        /// f_nBreakEven. m_strDetails field 2 is the futures price and field 3 is the strike.
        /// </summary>
        private void CalculatePayOffForHedgeCall(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            double dblTemp = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double dblTemp1 = 0;
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - dblTemp);
            }

            double nLowerStk = dblTemp1 - f_nDiff * 5;

            dblTemp = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(Math.Round(f_nBreakEven)) + (f_nDiff - dblTemp);
            }

            // The upside reaches 15 steps, mirroring the covered put's 15-step downside.
            double nHigherStk = dblTemp1 + f_nDiff * 15;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;

            string[] strlegdetails = m_strDetails.Split('|');
            double nLegFutPrc = Convert.ToDouble(strlegdetails[2]);
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[3]);
            foreach (double nStrkPrice in objStrkPrice)
            {
                System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");

                // At or above the strike, the row takes the caller's f_nMaxLoss negated rather
                // than computing a value from the price.
                if (nStrkPrice >= nLegStrkPrc)
                {
                    nLstPayOff = -1 * f_nMaxLoss;
                }
                else
                {
                    // Below the strike, profit grows as price falls. Example: futures 10100,
                    // premium 60, qty 50, price 9900 gives (200 - 60) * 50 = 7000.
                    nLstPayOff = ((nLegFutPrc - nStrkPrice) - f_nPremium2) * f_nQty;
                }

                dtrow["P/L"] = nLstPayOff.ToString("0.00");
                m_objPayOffDataTable.Rows.Add(dtrow);
            }
        }

        /// <summary>
        /// Back-spread grid, 5 steps either side of the rounded break-evens. f_nHigherStk and
        /// f_nLowerStk from the caller choose which formula applies to each price. m_strStrategy
        /// picks the call or put branch; any other value leaves the table empty.
        /// </summary>
        private void CalculatePayOffForCallBack(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss, double f_nHigherStk, double f_nLowerStk)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            double dblTemp = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double dblTemp1 = 0;
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - dblTemp);
            }

            double nLowerStk = dblTemp1 - f_nDiff * 5;

            // Unlike the other grids, f_nBreakEven is used without Math.Round and its remainder is
            // kept fractional.
            dblTemp = Convert.ToDouble(f_nBreakEven % f_nDiff);
            if (dblTemp < f_nDiff / 2)
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven) - dblTemp;
            }
            else
            {
                dblTemp1 = Convert.ToDouble(f_nBreakEven) + (f_nDiff - dblTemp);
            }

            double nHigherStk = dblTemp1 + f_nDiff * 5;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;

            string[] strlegdetails = m_strDetails.Split('|');
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[2]);
            double nLegFutPrc = Convert.ToDouble(strlegdetails[3]);
            // The cap (f_nPremium2 - 2 * f_nPremium1) * f_nQty limits the flat side. Example:
            // premiums 120 and 40 with qty 50 give a cap of 40 * 50 = 2000.
            if (m_strStrategy == BULLLISH_CALL_BACK_SPREAD)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");

                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    // At or below f_nHigherStk, P/L is (f_nBreakEven2 - price) * qty, cut down to
                    // the cap. With f_nBreakEven2 9960 and price 9900, the raw 60 * 50 = 3000
                    // becomes 2000. Above f_nHigherStk it rises as (price - f_nBreakEven) * qty.
                    if (nStrkPrice <= f_nHigherStk)
                    {
                        nLstPayOff = (f_nBreakEven2 - nStrkPrice) * f_nQty;
                        if (nLstPayOff > (f_nPremium2 - 2 * f_nPremium1) * f_nQty)
                        {
                            nLstPayOff = (f_nPremium2 - 2 * f_nPremium1) * f_nQty;
                        }
                    }
                    else
                    {
                        nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    }
                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
            else if (m_strStrategy == BEARISH_PUT_BACK_SPREAD)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");

                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    // For the put back spread the sides swap: at or below f_nLowerStk, P/L is
                    // (f_nBreakEven2 - price) * qty with no cap.
                    if (nStrkPrice <= f_nLowerStk)
                    {
                        nLstPayOff = (f_nBreakEven2 - nStrkPrice) * f_nQty;
                    }
                    else
                    {
                        nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                        // Above f_nLowerStk, (price - f_nBreakEven) * qty is limited by the same
                        // premium cap used in the call branch.
                        if (nLstPayOff > (f_nPremium2 - 2 * f_nPremium1) * f_nQty)
                        {
                            nLstPayOff = (f_nPremium2 - 2 * f_nPremium1) * f_nQty;
                        }
                    }
                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
        }

        /// <summary>
        /// Strap and strip grids centre on the leg strike taken from m_strDetails field 2, not
        /// rounded to the step, with 8 steps on each side, which gives 17 prices. P/L is worked out
        /// per unit and then scaled by m_nLotSize rather than f_nQty.
        /// </summary>
        private void CalculatePayOffForStrapStrip(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2,
                                                int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            string[] strlegdetails = m_strDetails.Split('|');
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[2]);
            double dblTemp = Convert.ToDouble((f_nBreakEven2) % f_nDiff);
            double dblTemp1 = 0;
            dblTemp1 = nLegStrkPrc;
            // Both loops expect a positive f_nDiff: with a zero step, dblTemp2 never moves away
            // from the bound.
            double nLowerStk = dblTemp1 - f_nDiff * 8;

            double nHigherStk = dblTemp1 + f_nDiff * 8;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;
            // The strap branch compares against a constant; the strip branch compares against the
            // literal "Strip". Any other strategy value leaves the table empty.
            if (m_strStrategy == NETURAL_STRAP)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                    // A strap gains twice as fast above the strike as below, net of 2 *
                    // f_nPremium1 + f_nPremium2. Example: strike 10000, premiums 100 and 90 (cost
                    // 290), price 10200 gives 400 - 290 = 110, times a lot size of 50 = 5500.
                    if (nStrkPrice < nLegStrkPrc)
                        nLstPayOff = nLegStrkPrc - nStrkPrice - (f_nPremium1 * 2 + f_nPremium2);
                    else
                        nLstPayOff = 2 * (nStrkPrice - nLegStrkPrc) - (f_nPremium1 * 2 + f_nPremium2);
                    dtrow["P/L"] = (nLstPayOff * m_nLotSize).ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
            else if (m_strStrategy == "Strip")
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                    // A strip reverses the ratio: it gains once above the strike and twice below,
                    // net of f_nPremium1 + 2 * f_nPremium2.
                    if (nStrkPrice > nLegStrkPrc)
                        nLstPayOff = nStrkPrice - nLegStrkPrc - (f_nPremium1 + f_nPremium2 * 2);
                    else
                        nLstPayOff = 2 * (nLegStrkPrc - nStrkPrice) - (f_nPremium1 + f_nPremium2 * 2);
                    dtrow["P/L"] = (nLstPayOff * m_nLotSize).ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
        }

        /// <summary>
        /// Long butterfly grid, centred on m_strDetails field 12 (the middle strike) with 8 steps
        /// on each side. Fields 2 and 3 are the lower and upper wing strikes. The call and put
        /// branches use the same formulas.
        /// </summary>
        private void CalculatePayOffForLongButterfly(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2,
                                                int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            string[] strlegdetails = m_strDetails.Split('|');
            double nNetLegStrkPrc = Convert.ToDouble(strlegdetails[12]);
            double dblTemp = Convert.ToDouble((f_nBreakEven2) % f_nDiff);
            double dblTemp1 = 0;

            dblTemp1 = nNetLegStrkPrc;

            double nLowerStk = dblTemp1 - f_nDiff * 8;

            double nHigherStk = dblTemp1 + f_nDiff * 8;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;

            double lhsStrkPrc = Convert.ToDouble(strlegdetails[2]);
            double rhsStrkPrc = Convert.ToDouble(strlegdetails[3]);
            double nonNetStrkPrc = Convert.ToDouble(strlegdetails[12]);
            if (m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");

                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    // At or beyond either wing, P/L is the negated f_nMaxLoss.
                    if (nStrkPrice <= lhsStrkPrc)
                    {
                        nLstPayOff = -1 * f_nMaxLoss;
                    }
                    else if (nStrkPrice >= rhsStrkPrc)
                    {
                        nLstPayOff = -1 * f_nMaxLoss;
                    }
                    else if (nStrkPrice > lhsStrkPrc && nStrkPrice <= nonNetStrkPrc)
                    {
                        // Between the lower wing and the middle strike, this equals (price - lower
                        // wing) * qty - maxloss. Example: lower wing 9900, max loss 1500, qty 50,
                        // price 9950 gives 2500 - 1500 = 1000. It peaks at the middle strike 10000
                        // with 5000 - 1500 = 3500.
                        nLstPayOff = (nStrkPrice) - (lhsStrkPrc) - (f_nMaxLoss / f_nQty);
                        nLstPayOff = nLstPayOff * f_nQty;
                    }
                    else
                    {
                        // Between the middle strike and the upper wing, the P/L falls again:
                        // (upper wing - price) * qty - maxloss.
                        nLstPayOff = (rhsStrkPrc - (nStrkPrice)) - (f_nMaxLoss / f_nQty);
                        nLstPayOff = nLstPayOff * f_nQty;
                    }

                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
            else if (m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY)
            {
                // Same piecewise payoff as the call butterfly above.
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");

                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    if (nStrkPrice <= lhsStrkPrc)
                    {
                        nLstPayOff = -1 * f_nMaxLoss;
                    }
                    else if (nStrkPrice >= rhsStrkPrc)
                    {
                        nLstPayOff = -1 * f_nMaxLoss;
                    }
                    else if (nStrkPrice > lhsStrkPrc && nStrkPrice <= nonNetStrkPrc)
                    {
                        nLstPayOff = (nStrkPrice) - (lhsStrkPrc) - (f_nMaxLoss / f_nQty);
                        nLstPayOff = nLstPayOff * f_nQty;
                    }
                    else
                    {
                        nLstPayOff = (rhsStrkPrc - (nStrkPrice)) - (f_nMaxLoss / f_nQty);
                        nLstPayOff = nLstPayOff * f_nQty;
                    }

                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
        }

        /// <summary>
        /// Short butterfly: same grid and strike fields as the long butterfly, with the payoff
        /// mirrored around f_nMaxProfit.
        /// </summary>
        private void CalculatePayOffForShortButterfly(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2,
                                                int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList objStrkPrice = new ArrayList();
            string[] strlegdetails = m_strDetails.Split('|');
            double nLegStrkPrc = Convert.ToDouble(strlegdetails[12]);
            double dblTemp = Convert.ToDouble((f_nBreakEven2) % f_nDiff);
            double dblTemp1 = 0;

            dblTemp1 = nLegStrkPrc;

            double nLowerStk = dblTemp1 - f_nDiff * 8;

            double nHigherStk = dblTemp1 + f_nDiff * 8;

            double dblTemp2 = dblTemp1;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 -= f_nDiff;
            }
            while (dblTemp2 >= nLowerStk);

            dblTemp2 = dblTemp1 + f_nDiff;
            do
            {
                objStrkPrice.Add(dblTemp2);
                dblTemp2 += f_nDiff;
            }
            while (dblTemp2 <= nHigherStk);

            objStrkPrice.Sort();
            double nLstPayOff = 0;

            double lhsStrkPrc = Convert.ToDouble(strlegdetails[2]);
            double rhsStrkPrc = Convert.ToDouble(strlegdetails[3]);
            double nonNetStrkPrc = Convert.ToDouble(strlegdetails[12]);
            if (m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    if (nStrkPrice <= lhsStrkPrc)
                    {
                        // Beyond either wing, the row takes the full f_nMaxProfit.
                        nLstPayOff = f_nMaxProfit;
                    }
                    else if (nStrkPrice >= rhsStrkPrc)
                    {
                        nLstPayOff = f_nMaxProfit;
                    }
                    else if (nStrkPrice > lhsStrkPrc && nStrkPrice <= nonNetStrkPrc)
                    {
                        // Between the wings, this equals maxprofit - (price - lower wing) * qty.
                        // Example: max profit 1500, qty 50, lower wing 9900, price 9950 gives 1500
                        // - 2500 = -1000.
                        nLstPayOff = (nStrkPrice) - (lhsStrkPrc) - (f_nMaxProfit / f_nQty);
                        nLstPayOff = -1 * nLstPayOff * f_nQty;
                    }
                    else
                    {
                        nLstPayOff = (rhsStrkPrc - (nStrkPrice)) - (f_nMaxProfit / f_nQty);
                        nLstPayOff = -1 * nLstPayOff * f_nQty;
                    }

                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
            else if (m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY)
            {
                foreach (double nStrkPrice in objStrkPrice)
                {
                    System.Data.DataRow dtrow = m_objPayOffDataTable.NewRow();
                    dtrow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrkPrice.ToString("0.00");
                    nLstPayOff = (nStrkPrice - f_nBreakEven) * f_nQty;
                    if (nStrkPrice <= lhsStrkPrc)
                    {
                        nLstPayOff = f_nMaxProfit;
                    }
                    else if (nStrkPrice >= rhsStrkPrc)
                    {
                        nLstPayOff = f_nMaxProfit;
                    }
                    else if (nStrkPrice > lhsStrkPrc && nStrkPrice <= nonNetStrkPrc)
                    {
                        nLstPayOff = (nStrkPrice) - (lhsStrkPrc) - (f_nMaxProfit / f_nQty);
                        nLstPayOff = -1 * nLstPayOff * f_nQty;
                    }
                    else
                    {
                        nLstPayOff = (rhsStrkPrc - (nStrkPrice)) - (f_nMaxProfit / f_nQty);
                        nLstPayOff = -1 * nLstPayOff * f_nQty;
                    }

                    dtrow["P/L"] = nLstPayOff.ToString("0.00");
                    m_objPayOffDataTable.Rows.Add(dtrow);
                }
            }
        }

        /// <summary>
        /// Fills an existing leg row's display columns from the given values. The premium gets four
        /// decimals when m_strExchangeSymbol element 10 is "OPTCUR", and two otherwise. The total
        /// cost always gets two.
        /// </summary>
        private void CreateLeg(ref System.Data.DataRow f_DataRow, string f_StockName, string f_strikePrice, string f_Expiry, int f_nQty, string f_CallPut,
                string f_Action, double f_nPremium, double f_nTotal)
        {
            f_DataRow[TERMINAL_COLUMN_SSCRIP_NAME] = f_StockName;
            f_DataRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = f_strikePrice;
            f_DataRow[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = f_Expiry;
            f_DataRow[TERMINAL_COLUMN_QTY] = f_nQty.ToString();
            f_DataRow[TERMINAL_COLUMN_CALL_PUT] = f_CallPut;
            f_DataRow[TERMINAL_COLUMN_SACTIONNAME] = f_Action;

            // m_strExchangeSymbol must have at least 11 entries for this index to be valid.
            if (m_strExchangeSymbol[10] == "OPTCUR")
                f_DataRow[TERMINAL_COLUMN_PREMIUM] = f_nPremium.ToString("0.0000");
            else
                f_DataRow[TERMINAL_COLUMN_PREMIUM] = f_nPremium.ToString("0.00");

            f_DataRow[TERMINAL_COLUMN_TOTAL_COST] = f_nTotal.ToString("0.00");
        }

        #endregion

        #region Menu and Tool Strip
        /// <summary>
        /// Captures the grid's current column layout as the profile being edited, loads the default
        /// profile for this form's name, and shows the field selection dialog modally.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvStrategy, ref objColumnInfo);
            // The snapshot is stored in m_objColumnInfo, so the dialog starts from what the grid
            // shows now.
            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo objDefProfile = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefProfile, this.Name);

            // A new dialog is built each time. The apply handler is attached just for the modal
            // session.
            m_objFrmUISelectFields = new CFrmUISelectFields(objDefProfile, m_objColumnInfo, this);
            m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            // The handler is detached and the dialog disposed once ShowDialog returns, so a later
            // dialog doesn't trigger this handler twice.
            m_objFrmUISelectFields.m_eventApplySelectFields -= m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Called by the dialog with the chosen columns. It applies them and rebinds the strategy
        /// grid to a fresh copy of m_objDataTable.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound before the new column profile is applied and only rebound
            // afterwards.
            m_dgvStrategy.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            System.Data.DataTable dtDataTableHistory = new System.Data.DataTable();
            // The grid gets a copy, so its binding is separate from m_objDataTable itself.
            dtDataTableHistory = m_objDataTable.Copy();
            m_dgvStrategy.DataSource = dtDataTableHistory;
            // Columns named Key and KeyForIndex, when the bound copy has them, are hidden each
            // time after binding.
            if (m_dgvStrategy.Columns.Contains("Key"))
                m_dgvStrategy.Columns["Key"].Visible = false;
            if (m_dgvStrategy.Columns.Contains("KeyForIndex"))
                m_dgvStrategy.Columns["KeyForIndex"].Visible = false;
        }

        /// <summary>
        /// Records the form's size when the context menu opens. Any exception is swallowed, so
        /// opening the menu is never blocked.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_objSavedWindowSize = Size;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Activates the form when it is first shown so it takes focus.
        /// </summary>
        private void FrmOptionStrategyDetails_Shown(object sender, EventArgs e)
        {
            this.Activate();
        }

        #endregion

        #region WhatIF
        /// <summary>
        /// Toggles the what-if panel, using m_bIsFilterPanelVisible to track the current state.
        /// </summary>
        private void m_ButtonDisplaySymbolBox_Click(object sender, EventArgs e)
        {
            if (!m_bIsFilterPanelVisible)
            {
                m_pnlWhatIF.Visible = true;

                // Expanded size 706x195 with the toggle button in front. The collapsed size below
                // is 914x20.
                m_pnlFilterMain.Size = new Size(706, 195);
                m_ButtonDisplaySymbolBox.BringToFront();
                m_ButtonDisplaySymbolBox.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle;
                m_bIsFilterPanelVisible = true;
            }
            else
            {
                m_pnlWhatIF.Visible = false;
                m_pnlFilterMain.Size = new Size(914, 20);
                m_ButtonDisplaySymbolBox.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle_expand;
                m_bIsFilterPanelVisible = false;
            }
            // Re-docked after either toggle so the payoff group box fills the space that remains.
            m_groupBoxPayOff.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Reads the what-if inputs, stores them in two forms, and runs the what-if fill routine
        /// matching the current strategy.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            m_boolIsWhatif = true;
            if (m_TPUpDownSpot.Text == "")
            {
                m_TPUpDownSpot.Text = "0";
            }
            if (m_TPUpDownDays.Text == "")
            {
                m_TPUpDownDays.Text = "0";
            }
            if (m_TPUpDownIV.Text == "")
            {
                m_TPUpDownIV.Text = "0";
            }
            // The days to expiry are recomputed from m_strExpiry on every apply, ahead of the
            // dispatch.
            m_nExpiryDays = CCommonOptionCalFunctions.GetDays(m_strExpiry);

            m_nWhatIfSpot = Convert.ToDouble(m_TPUpDownSpot.Text);
            m_nWhatIfDays = GetDaysForWhatIF(Convert.ToDouble(m_TPUpDownDays.Text));
            // IV is entered as a percentage and stored as a fraction: 25 becomes 0.25.
            m_nWhatIfIV = Convert.ToDouble(m_TPUpDownIV.Text) / 100;

            // These second copies keep the raw entered values, with IV still as a percentage and
            // days not passed through GetDaysForWhatIF, alongside the expiry string.
            m_nWSWhatIfSpot = Convert.ToDouble(m_TPUpDownSpot.Text);
            m_nWSWhatIfDays = Convert.ToDouble(m_TPUpDownDays.Text);
            m_nWSWhatIfIV = Convert.ToDouble(m_TPUpDownIV.Text);
            m_sWSExpiry = m_strExpiry;

            // m_boolIsWhatif was set true at the top of this handler, so each case's guard passes.
            // Several strategies share a fill routine, and strategies with no case do nothing.
            switch (m_strStrategy)
            {
                case BULLLISH_BULL_CALL_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutSpreadWhatIF();
                    break;
                case BULLLISH_BULL_PUT_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutSpreadWhatIF();
                    break;
                case BEARISH_BEAR_CALL_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutSpreadWhatIF();
                    break;
                case BEARISH_BEAR_PUT_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutSpreadWhatIF();
                    break;
                case NETURAL_LONG_STRADLE:
                    if (m_boolIsWhatif) FillStraddleForWhatIF();
                    break;
                case NETURAL_SHORT_STRADLE:
                    if (m_boolIsWhatif) FillStraddleForWhatIF();
                    break;
                case NETURAL_LONG_STRANGLE:
                    if (m_boolIsWhatif) FillStraddleForWhatIF();
                    break;
                case NETURAL_SHORT_STRANGLE:
                    if (m_boolIsWhatif) FillStraddleForWhatIF();
                    break;
                case NETURAL_STRAP:
                    if (m_boolIsWhatif) FillStrapStripWhatIF();
                    break;
                case "Strip":
                    if (m_boolIsWhatif) FillStrapStripWhatIF();
                    break;
                case NETURAL_LONG_CALL_BUTTERFLY:
                    if (m_boolIsWhatif) FillLongButterflyForWhatIF();
                    break;
                case NETURAL_LONG_PUT_BUTTERFLY:
                    if (m_boolIsWhatif) FillLongButterflyForWhatIF();
                    break;
                case NETURAL_SHORT_CALL_BUTTERFLY:
                    if (m_boolIsWhatif) FillShortButterflyForWhatIF();
                    break;
                case NETURAL_SHORT_PUT_BUTTERFLY:
                    if (m_boolIsWhatif) FillShortButterflyForWhatIF();
                    break;
                case BULLLISH_CALL_BACK_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutRatioWhatIF();
                    break;
                case BEARISH_PUT_BACK_SPREAD:
                    if (m_boolIsWhatif) FillBullCallPutRatioWhatIF();
                    break;
                case OPTION_STRATEGY_COVERED_CALL:
                    if (m_boolIsWhatif) FillCoveredCallRatioWhatIF();
                    break;
                case OPTION_STRATEGY_COVERED_PUT:
                    if (m_boolIsWhatif) FillCoveredPutRatioWhatIF();
                    break;
                case OPTION_STRATEGY_CALL_HEDGE:
                    if (m_boolIsWhatif) FillHedgeCallRatioWhatIF();
                    break;
                case OPTION_STRATEGY_PUT_HEDGE:
                    if (m_boolIsWhatif) FillHedgePutRatioWhatIF();
                    break;
                case OPTION_STRATEGY_LONG_GUTS:
                    if (m_boolIsWhatif) FillGutsForWhatIF();
                    break;
                case OPTION_STRATEGY_SHORT_GUTS:
                    if (m_boolIsWhatif) FillGutsForWhatIF();
                    break;
            }
        }
        #endregion

        #region Add On Method

        /// <summary>
        /// Enlarges the cell and header fonts of the strategy, payoff and what-if grids by 2 points
        /// at a time.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is rounded to a whole number before 2 is added, so 8.25 becomes 8 and
                // then 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvStrategy.DefaultCellStyle.Font.Size);
                // Growth only happens while the size is 20 or less, so the largest size reached is
                // 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvStrategy.DefaultCellStyle.Font = new Font(m_dgvStrategy.Font.Name, m_nCurrentFont, m_dgvStrategy.Font.Style);
                    m_dgvStrategy.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvStrategy.Font.Name, m_nCurrentFont, m_dgvStrategy.Font.Style);

                    m_dgvPayOff.DefaultCellStyle.Font = new Font(m_dgvPayOff.Font.Name, m_nCurrentFont, m_dgvPayOff.Font.Style);
                    m_dgvPayOff.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvPayOff.Font.Name, m_nCurrentFont, m_dgvPayOff.Font.Style);

                    m_dgvWhatIf.DefaultCellStyle.Font = new Font(m_dgvWhatIf.Font.Name, m_nCurrentFont, m_dgvWhatIf.Font.Style);
                    m_dgvWhatIf.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvWhatIf.Font.Name, m_nCurrentFont, m_dgvWhatIf.Font.Style);

                    // The new size is saved in the workspace visual settings only when they exist.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with level 3 under this form's name, and the zoom is
                // abandoned.
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, 3);
            }
        }
        #endregion
    }
}
