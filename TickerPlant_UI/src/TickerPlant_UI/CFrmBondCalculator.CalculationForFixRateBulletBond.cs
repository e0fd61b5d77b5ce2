/*
 * Prices one fixed-rate bullet bond row of the calculator grid: from either a price or a yield it
 * derives the other, then duration, convexity, price value of a basis point and accrued figures,
 * and writes each result to both the backing DataTable and the DataGridView. The request arrives
 * as a four-item array: row index, row key, a pipe-delimited descriptor and a load flag. It checks
 * that the row still matches, reads the input value and bond terms, takes the coupon schedule from
 * GetNIPIndex and keeps only future dates. It then solves for the yield by bisection when none is
 * known. The finally block always hands the same four values to m_objDelProcessStatus on the
 * calling form, early returns included.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    #region :: CLASS CFrmBondCalculator ::

    /// <summary>
    /// Description        : Main UI class for Bond Calculator.
    /// </summary>
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Fixed Rate Bullet Bond Calculation Function
        /// <summary>
        /// Calculation for Fixed Rate Bullet Bond.
        /// </summary>
        /// <param name="f_objForm">UI Form Name, which calls the function</param>
        /// <param name="f_objValue">Value associated with the calculation</param>
        private void CalculationForFixRateBulletBond(Form f_objForm, object[] f_objValue)
        {
            int nFirstIndex = 0;
            string strRIC = string.Empty;
            string strKeyForIndex = string.Empty;
            string strIndex = string.Empty;
            double dPrice = 0;
            double dYield = 0;
            int nCouponFrequency = 0;
            int nBaseMethod = 0;
            int nNIPIndex = 0;
            double dCoupon = 0;
            double dEffCoupon = 0;
            // Date fields are filled from descriptor fields further down. Those still at default
            // keep year 1, which ToOADate turns into 0.
            DateTime dtDatedDate;
            DateTime dtIssueDate = new DateTime();
            DateTime dtLastInterestPaidDate = new DateTime();
            DateTime dtMaturityDate = new DateTime();
            DateTime dtSettlementDate;
            string strUsageIndic = string.Empty;
            // Whole OLE Automation day numbers for the dates, filled after parsing.
            long lIssueDate = 0;
            long lSettlementDate = 0;
            long lLastInterestPaidDate = 0;
            long lMaturityDate = 0;

            // arrlists holds the full coupon schedule from GetNIPIndex; arrlistnipsdates holds
            // only the remaining dates, as strings, and its count sets how many periods are
            // discounted.
            ArrayList arrlists = new ArrayList();
            ArrayList arrlistnipsdates = new ArrayList();
            int nFcnt;

            // Model dirty prices at the trial yield and at one basis point above and below it. The
            // last values left here feed the price value of a basis point outputs.
            double dPriceDn = 0;
            double dPriceUp = 0;
            double dPrice2 = 0;
            double dYieldUp = 0;
            double dYieldDn = 0;
            double dCouponPerPeriod;
            double dPVCoupon;
            double dConvexityCalc = 0;

            int nCount = 0;
            // Counts write attempts in the retry loop below.
            int nRetryCount = 0;
            // Once set, the solver stops halving and moves the yield in fixed 0.0001 steps;
            // nothing resets it during the call.
            bool bIncorrectYield = false;
            // Trial yield in percent, for example 8 for 8%.
            double dTempYield = 0;

            // When true, the CUSTOM marker and the input price or yield are not written to the
            // grid in the input phase, and the marker is not written to the DataTable either. The
            // input value is still stored in the DataTable.
            bool frmLoadFromReading = false;

            try
            {
                // The same four values are passed back unchanged to the status delegate in the
                // finally block.
                nFirstIndex = Convert.ToInt32(f_objValue[0]);
                strRIC = Convert.ToString(f_objValue[1]);
                strIndex = Convert.ToString(f_objValue[2]);
                frmLoadFromReading = Convert.ToBoolean(f_objValue[3]);

                string strRicWithStripName = string.Empty;

                // An index past the end of the table ends the call; the finally block still
                // reports status.
                if (nFirstIndex + 1 > m_objDataTable.Rows.Count)
                {
                    return;
                }
                strKeyForIndex = Convert.ToString(m_objDataTable.Rows[nFirstIndex]["Key"]);
                strUsageIndic = Convert.ToString(m_objDataTable.Rows[nFirstIndex]["KeyForIndex"]);


                // If the row at this index no longer holds this key and descriptor, nothing is
                // computed, so results are never written into a row that holds other data.
                if (strKeyForIndex != strRIC || strUsageIndic != strIndex)
                {
                    return;
                }
                string[] arrSplitString = strUsageIndic.Split(new char[] { '|' });


                // At least 20 fields are required, so the later length checks up to index 19
                // always pass from here on.
                if (arrSplitString.Length <= 19)
                {
                    return;
                }

                if (arrSplitString.Length > 0)
                    strRicWithStripName = arrSplitString[0];


                // A first field of "SB" takes the input mode from m_objLTPorLTYStringHashTable by
                // row key. "P" then reads a price from m_objLTPHashTable and "Y" a yield from
                // m_objLTYHashTable. Any other first field takes the mode from field 18 and the
                // value from field 3.
                if (strRicWithStripName == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strKeyForIndex))
                    {
                        if (Convert.ToString(m_objLTPorLTYStringHashTable[strKeyForIndex]) == "P")
                        {
                            if (!frmLoadFromReading)
                                m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CUSTOM] = "UMP";

                            if ((m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !frmLoadFromReading))
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nFirstIndex].Value = "UMP";

                            if (m_objLTPHashTable.ContainsKey(strKeyForIndex))
                            {
                                dPrice = Convert.ToDouble(m_objLTPHashTable[strKeyForIndex]);
                                // The DataTable gets the value formatted with
                                // m_strRoundOffConstant, while the grid gets a number rounded to
                                // m_nRoundOffConstant places.
                                m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NPRICE] = dPrice.ToString(m_strRoundOffConstant);

                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && (!frmLoadFromReading))
                                    m_dgvGridView[TERMINAL_COLUMN_NPRICE, nFirstIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);
                            }
                        }
                        else if (Convert.ToString(m_objLTPorLTYStringHashTable[strKeyForIndex]) == "Y")
                        {
                            if (!frmLoadFromReading)
                                m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CUSTOM] = "UMY";

                            if ((m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && (!frmLoadFromReading)))
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nFirstIndex].Value = "UMY";

                            if (m_objLTYHashTable.ContainsKey(strKeyForIndex))
                            {
                                dYield = Convert.ToDouble(m_objLTYHashTable[strKeyForIndex]);
                                m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NYTM] = dYield.ToString(m_strRoundOffConstant);

                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && (!frmLoadFromReading))
                                    m_dgvGridView[TERMINAL_COLUMN_NYTM, nFirstIndex].Value = Math.Round(dYield, m_nRoundOffConstant);
                            }
                        }
                    }
                }
                else
                {
                    // The variable is reused here: it now holds the input mode from field 18, not
                    // field 0.
                    if (arrSplitString.Length > 18)
                    {
                        strRicWithStripName = Convert.ToString(arrSplitString[18]);
                    }

                    if (strRicWithStripName == "P")
                    {
                        if (!frmLoadFromReading)
                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CUSTOM] = "UCP";

                        if ((m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !frmLoadFromReading))
                            m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nFirstIndex].Value = "UCP";

                        if (arrSplitString.Length > 3)
                        {
                            dPrice = Convert.ToDouble(arrSplitString[3]);
                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NPRICE] = dPrice.ToString(m_strRoundOffConstant);

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && (!frmLoadFromReading))
                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nFirstIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);
                        }
                    }
                    else if (strRicWithStripName == "Y")
                    {

                        if (!frmLoadFromReading)
                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CUSTOM] = "UCY";

                        if ((m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && (!frmLoadFromReading)))
                            m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nFirstIndex].Value = "UCY";

                        if (arrSplitString.Length > 3)
                        {
                            dYield = Convert.ToDouble(arrSplitString[3]);
                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NYTM] = dYield.ToString(m_strRoundOffConstant);

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && (!frmLoadFromReading))
                                m_dgvGridView[TERMINAL_COLUMN_NYTM, nFirstIndex].Value = Math.Round(dYield, m_nRoundOffConstant);
                        }
                    }
                }

                // Field 2 is a code mapped to nCouponFrequency, for example 3 gives 2 and 5 gives
                // 4. Codes outside 1–5, or zero, leave it 0. nCouponFrequency only reaches the
                // day-difference helpers; the discounting below divides by nBaseMethod.
                if (arrSplitString.Length > 2 && Convert.ToInt32(arrSplitString[2]) > 0)
                {
                    switch (Convert.ToInt32(arrSplitString[2]))
                    {
                        case 5:
                            nCouponFrequency = 4;
                            break;
                        case 4:
                            nCouponFrequency = 3;
                            break;
                        case 3:
                            nCouponFrequency = 2;
                            break;
                        case 2:
                            nCouponFrequency = 4;
                            break;
                        case 1:
                            nCouponFrequency = 1;
                            break;
                        default:
                            break;
                    }
                }

                if (arrSplitString.Length > 4)
                {
                    dCoupon = Convert.ToDouble(arrSplitString[4]);
                }
                if (arrSplitString.Length > 5)
                {
                    // Field 5 is the number of periods per year used in every discount and coupon
                    // formula below, for example 2 for semiannual.
                    nBaseMethod = Convert.ToInt32(arrSplitString[5]);
                }

                if (arrSplitString.Length > 6)
                {
                    // Field 6 is the annual coupon per 100 of face that drives all cash flows; the
                    // pricing block runs only when it is above zero.
                    dEffCoupon = Convert.ToDouble(arrSplitString[6]);
                }
                if (arrSplitString.Length > 7)
                {
                    double tmp = Convert.ToDouble(arrSplitString[7]);
                }
                if (arrSplitString.Length > 8)
                {
                    dtDatedDate = Convert.ToDateTime(arrSplitString[8]);
                }
                if (arrSplitString.Length > 9)
                {
                    // Field 9 is the date accrual and the remaining schedule are measured from.
                    dtIssueDate = Convert.ToDateTime(arrSplitString[9]);
                }
                if (arrSplitString.Length > 10)
                {
                    DateTime tmp = Convert.ToDateTime(arrSplitString[10]);
                }
                if (arrSplitString.Length > 11)
                {
                    dtLastInterestPaidDate = Convert.ToDateTime(arrSplitString[11]);
                }
                if (arrSplitString.Length > 12)
                {
                    dtMaturityDate = Convert.ToDateTime(arrSplitString[12]);
                }

                // Field 15 is stored in a form field only when it is non-empty, so an empty field
                // keeps the value from an earlier call.
                if (arrSplitString.Length > 15 && arrSplitString[15] != "")
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(arrSplitString[15]);

                // Field 19 selects the schedule that GetNIPIndex returns.
                if (arrSplitString.Length > 19)
                    nNIPIndex = Convert.ToInt32(arrSplitString[19]);

                dtSettlementDate = new DateTime();
                if (arrSplitString.Length > 16)
                {
                    // Convert.ToDateTime parses with the current culture. A field it cannot parse
                    // throws, and the outer catch logs the error and clears the outputs.
                    dtSettlementDate = Convert.ToDateTime(arrSplitString[16]);
                }

                // ClearOutputParameters is also called in the outer catch, so a failure after this
                // point ends in the same cleared state.
                ClearOutputParameters();

                // ToOADate of a date with a time of day has a fractional part, and int.Parse then
                // throws on the string, which sends control to the outer catch.
                lIssueDate = int.Parse(Convert.ToDateTime(dtIssueDate).ToOADate().ToString());
                lSettlementDate = int.Parse(Convert.ToDateTime(dtSettlementDate).ToOADate().ToString());
                lLastInterestPaidDate = int.Parse(Convert.ToDateTime(dtLastInterestPaidDate).ToOADate().ToString());
                lMaturityDate = int.Parse(Convert.ToDateTime(dtMaturityDate).ToOADate().ToString());

                arrlists = new ArrayList();
                arrlistnipsdates = new ArrayList();


                // arrlists is filled by reference from the NIP index and maturity. Each entry is
                // later read back through Convert.ToDateTime of its string form. An empty schedule
                // ends the call with no outputs.
                GetNIPIndex(nNIPIndex, dtMaturityDate, ref arrlists);

                if (arrlists.Count == 0)
                {
                    return;
                }

                // Only coupon dates strictly after today and after the settlement date (field 9,
                // held in dtIssueDate) count as remaining cash flows. The count of these sets the
                // number of periods discounted below.
                for (nFcnt = 0; nFcnt < arrlists.Count; nFcnt++)
                {
                    if (Convert.ToDateTime(arrlists[nFcnt].ToString()) > (dtIssueDate.Date > DateTime.Now.Date ? dtIssueDate.Date : DateTime.Now.Date))
                    {
                        arrlistnipsdates.Add(arrlists[nFcnt].ToString());
                    }
                }

                double dSumCount = 0;
                double dDaysDiff = 0;
                double dDaysDiff2 = 0;
                double dDaysDiff4 = 0;
                double dPrice3 = 0;
                double dPrice4 = 0;
                double dPriceTemp = 0;

                // Both calls write dSumCount and the day difference by reference. The first
                // measures from the last interest date to the field 9 date, the second from the
                // last interest date to maturity. The second call's dSumCount is what remains for
                // the duration loop.
                GetBondDaysDifference(nCouponFrequency, nBaseMethod, ref dSumCount, ref dDaysDiff, dtLastInterestPaidDate, dtIssueDate);
                GetBondDaysDifference(nCouponFrequency, nBaseMethod, ref dSumCount, ref dDaysDiff2, dtLastInterestPaidDate, dtMaturityDate);

                if (dEffCoupon > 0)
                {
                    // Elapsed fraction, rounded to 6 decimals. Period k is discounted at exponent
                    // k minus this value. For example, 45 over 180 gives 0.25, so the first
                    // remaining coupon is discounted over 0.75 periods.
                    dDaysDiff4 = Math.Round((dDaysDiff / dDaysDiff2), 6);

                    // Accrued amount is one period's coupon times the elapsed fraction, for
                    // example (8 / 2) * 0.25 = 1.0.
                    m_nAccruedAmt = (dEffCoupon / nBaseMethod) * dDaysDiff4;

                    // A yield of 0 means no yield was supplied, so the yield is solved from the
                    // price.
                    if (dYield == 0)
                    {
                        // The target is the dirty price, because the model price discounts full
                        // coupons. For example, a clean price of 98 plus accrued 1.0 gives 99.
                        dPriceTemp = m_nAccruedAmt + dPrice;
                        // Upper yield bound starts at the effective coupon and the lower bound
                        // dPrice4 at 0. bUpperFound stops the doubling once any guess has priced
                        // below the target.
                        dPrice3 = dEffCoupon;
                        bool bUpperFound = false;

                        // Bisection between dPrice3 and dPrice4. It starts with bounds of the
                        // effective coupon and 0, so the first guess is half the coupon. A guess
                        // whose model price is below the target becomes the new upper yield bound,
                        // otherwise the lower, and the upper bound doubles until it lies above the
                        // yield. When the bounds match to 4 decimals, it switches to steps of
                        // 0.0001 toward the target.
                        while (Math.Round(dPriceTemp, 6) != Math.Round(dPrice2, 6))
                        {
                            nCount++;

                            // The bounds agree to 4 decimals, so halving has stalled and stepping
                            // takes over for the rest of the search.
                            if (Math.Round(dPrice3, 4) == Math.Round(dPrice4, 4))
                            {
                                bIncorrectYield = true;
                            }

                            if (bIncorrectYield == true)
                            {
                                if (Math.Round(dPriceTemp, 6) > Math.Round(dPrice2, 6))
                                {
                                    dTempYield -= 0.0001;
                                }
                                else
                                {
                                    dTempYield += 0.0001;
                                }
                            }
                            else
                            {
                                dTempYield = (dPrice3 + dPrice4) / 2;
                            }

                            // Each trial rebuilds all three prices from zero.
                            dPrice2 = 0;
                            dPriceUp = 0;
                            dPriceDn = 0;

                            for (nFcnt = 0; nFcnt < arrlistnipsdates.Count; nFcnt++)
                            {
                                if (nFcnt < arrlistnipsdates.Count - 1)
                                {
                                    // Per-period discount rate is yield / 100 / nBaseMethod. With
                                    // 8 and 2 that is 1.04, so two remaining dates at fraction
                                    // 0.25 give 4 / 1.04^0.75 + 104 / 1.04^1.75. Only the last
                                    // date adds the redemption of 100.
                                    dPrice2 += (dEffCoupon / nBaseMethod) / Math.Pow((1 + ((dTempYield / 100) / nBaseMethod)), nFcnt + 1 - dDaysDiff4);
                                }
                                else
                                {
                                    dPrice2 += (dEffCoupon / nBaseMethod) / Math.Pow((1 + ((dTempYield / 100) / nBaseMethod)), nFcnt + 1 - dDaysDiff4);
                                    dPrice2 += (100 / Math.Pow((1 + ((dTempYield / 100) / nBaseMethod)), nFcnt + 1 - dDaysDiff4));
                                }


                                // One basis point as a decimal, added to and taken from the trial
                                // yield for the bumped prices.
                                dYieldUp = (dTempYield / 100) + 0.0001;
                                dYieldDn = (dTempYield / 100) - 0.0001;

                                if (nFcnt < arrlistnipsdates.Count - 1)
                                {
                                    dPriceUp += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldUp / nBaseMethod), nFcnt + 1 - dDaysDiff4);
                                }
                                else
                                {
                                    dPriceUp += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldUp / nBaseMethod), nFcnt + 1 - dDaysDiff4);
                                    dPriceUp += (100 / Math.Pow((1 + dYieldUp / nBaseMethod), nFcnt + 1 - dDaysDiff4));
                                }

                                if (nFcnt < arrlistnipsdates.Count - 1)
                                {
                                    dPriceDn += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldDn / nBaseMethod), nFcnt + 1 - dDaysDiff4);
                                }
                                else
                                {
                                    dPriceDn += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldDn / nBaseMethod), nFcnt + 1 - dDaysDiff4);
                                    dPriceDn += (100 / Math.Pow((1 + dYieldDn / nBaseMethod), nFcnt + 1 - dDaysDiff4));
                                }

                            }

                            // Worked trace with coupon 8: the first guess is 4. If its model price
                            // is at or above the target, 4 becomes the lower bound and the upper
                            // doubles to 16, so the next guess is 10.
                            if (Math.Round(dPriceTemp, 6) > Math.Round(dPrice2, 6))
                            {
                                dPrice3 = dTempYield;
                                bUpperFound = true;
                            }
                            else
                            {
                                dPrice4 = dTempYield;
                                if (!bUpperFound)
                                    dPrice3 = dPrice3 * 2;
                            }

                            // Stops once the model and target prices agree within 0.0009 at 4
                            // decimals, or the bounds are within 0.0001. The while condition also
                            // ends the loop on exact agreement at 6 decimals.
                            if (((Math.Abs((Math.Round(dPriceTemp, 4)) - (Math.Round(dPrice2, 4))) <= 0.0009 || Math.Abs((Math.Round(dPrice3, 4)) - (Math.Round(dPrice4, 4))) <= 0.0001)))
                            {
                                break;
                            }
                        }
                        // The last trial becomes the yield. dPrice2, dPriceUp and dPriceDn keep
                        // that trial's values for the outputs below.
                        dYield = dTempYield;
                    }

                    // Writes all outputs, retrying the whole block when any step throws, such as a
                    // grid cell being unavailable mid-update. It logs and gives up after 100
                    // attempts. Sums that add into fields are reset at the start of each attempt.
                    while (true)
                    {
                        try
                        {
                            nRetryCount++;
                            m_nPrincipal = 0;
                            m_nDuration = 0;
                            dConvexityCalc = 0;

                            // Writing to the grid can throw, which sends control to the retry
                            // catch and restarts the whole output block.
                            m_dgvGridView[TERMINAL_COLUMN_NYTM, nFirstIndex].Value = Math.Round(dYield, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NYTM] = dYield;

                            if (dPrice != 0)
                            {
                                // Current yield is the annual coupon over the clean price, for
                                // example 8 * 100 / 98 = 8.163.
                                m_nCurrentYield = (dEffCoupon * 100) / dPrice;
                            }
                            else
                            {
                                // Yield-only input: the dirty price and the bumped prices are
                                // built from the known yield with the same formula as the solver.
                                // The clean price is the dirty price minus accrued.
                                for (int x = 0; x < arrlistnipsdates.Count; x++)
                                {
                                    if (x < arrlistnipsdates.Count - 1)
                                    {
                                        dPrice2 += (dEffCoupon / nBaseMethod) / Math.Pow((1 + (dYield / 100) / nBaseMethod), x + 1 - dDaysDiff4);
                                    }
                                    else
                                    {
                                        dPrice2 += (dEffCoupon / nBaseMethod) / Math.Pow((1 + (dYield / 100) / nBaseMethod), x + 1 - dDaysDiff4);
                                        dPrice2 += (100 / Math.Pow((1 + (dYield / 100) / nBaseMethod), x + 1 - dDaysDiff4));
                                    }


                                    dYieldUp = (dYield / 100) + 0.0001;
                                    dYieldDn = (dYield / 100) - 0.0001;

                                    if (x < arrlistnipsdates.Count - 1)
                                    {
                                        dPriceUp += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldUp / nBaseMethod), x + 1 - dDaysDiff4);
                                    }
                                    else
                                    {
                                        dPriceUp += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldUp / nBaseMethod), x + 1 - dDaysDiff4);
                                        dPriceUp += (100 / Math.Pow((1 + dYieldUp / nBaseMethod), x + 1 - dDaysDiff4));
                                    }

                                    if (x < arrlistnipsdates.Count - 1)
                                    {
                                        dPriceDn += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldDn / nBaseMethod), x + 1 - dDaysDiff4);
                                    }
                                    else
                                    {
                                        dPriceDn += (dEffCoupon / nBaseMethod) / Math.Pow((1 + dYieldDn / nBaseMethod), x + 1 - dDaysDiff4);
                                        dPriceDn += (100 / Math.Pow((1 + dYieldDn / nBaseMethod), x + 1 - dDaysDiff4));
                                    }

                                }

                                // This value from the dirty price is replaced below by the one
                                // from the clean price, so only the clean-price figure is written.
                                m_nCurrentYield = (dEffCoupon * 100) / dPrice2;
                                dPrice = dPrice2 - m_nAccruedAmt;

                                m_dgvGridView[TERMINAL_COLUMN_NPRICE, nFirstIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);

                                m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NPRICE] = dPrice;

                                m_nCurrentYield = (dEffCoupon * 100) / dPrice;
                            }

                            //Duration Calculation Starts Here
                            List<BondCalculation> lstBondCalculations = new List<BondCalculation>();

                            // Builds one BondCalculation per remaining date. The sums below use
                            // only PriceValue, AdjustedPeriod and Weight.
                            for (int x = 0; x < arrlistnipsdates.Count; x++)
                            {
                                BondCalculation bondCalculation = new BondCalculation();
                                // The interval runs from the first date of the full schedule to
                                // this remaining date. dDaysDiff2 and dSumCount are overwritten on
                                // each pass.
                                GetBondDaysDifference(nCouponFrequency, nBaseMethod, ref dSumCount, ref dDaysDiff2, Convert.ToDateTime(arrlists[0].ToString()), Convert.ToDateTime(arrlistnipsdates[x].ToString()));

                                bondCalculation.CouponFrequencyDifference = dDaysDiff2;
                                bondCalculation.DayDifference = dDaysDiff2 * (nBaseMethod / dSumCount);
                                // Same shifted exponent as in pricing, so the present values here
                                // match the solver's model price.
                                bondCalculation.AdjustedPeriod = Math.Round((x + 1 - dDaysDiff4), 6);
                                bondCalculation.Period = x + 1;
                                bondCalculation.CouponRates = dEffCoupon / nBaseMethod;

                                if (x != arrlistnipsdates.Count - 1)
                                {
                                    bondCalculation.PriceValue = bondCalculation.CouponRates / Math.Pow((1 + (dYield / 100) / nBaseMethod), bondCalculation.AdjustedPeriod);
                                }
                                else
                                {
                                    // The final date discounts its coupon plus the redemption of
                                    // 100.
                                    bondCalculation.PriceValue = (bondCalculation.CouponRates + 100) / Math.Pow((1 + (dYield / 100) / nBaseMethod), bondCalculation.AdjustedPeriod);
                                }

                                // The rounded present values add up to the model dirty price,
                                // which each weight below is divided by.
                                m_nPrincipal += Math.Round(bondCalculation.PriceValue, 6);
                                lstBondCalculations.Add(bondCalculation);
                            }

                            // With no remaining dates the list is empty, so duration and convexity
                            // stay 0.
                            if (lstBondCalculations != null && lstBondCalculations.Count > 0)
                            {
                                for (int x = 0; x < lstBondCalculations.Count; x++)
                                {
                                    lstBondCalculations[x].Weight = lstBondCalculations[x].PriceValue / m_nPrincipal;
                                    lstBondCalculations[x].WeightPrice = lstBondCalculations[x].Period * lstBondCalculations[x].Weight;
                                    // Duration in periods is the weighted sum of adjusted periods,
                                    // then divided by nBaseMethod to give years. For example,
                                    // weights 0.04 and 0.96 at 0.75 and 1.75 give 1.71 periods,
                                    // which is 0.855 years.
                                    lstBondCalculations[x].Duration = lstBondCalculations[x].Weight * lstBondCalculations[x].AdjustedPeriod;
                                    // Each term is t(t + 1) times its weight over (1 + y/n)^2. The
                                    // total is divided by nBaseMethod squared to give annual
                                    // units.
                                    lstBondCalculations[x].Convexity = (lstBondCalculations[x].AdjustedPeriod * (1 + lstBondCalculations[x].AdjustedPeriod) * lstBondCalculations[x].Weight) / Math.Pow((1 + (dYield / 100) / nBaseMethod), 2);

                                    dConvexityCalc += lstBondCalculations[x].Convexity;

                                    m_nDuration += lstBondCalculations[x].Duration;
                                }

                                m_nDuration /= nBaseMethod;

                                // Modified duration divides by one plus the per-period yield, for
                                // example 0.855 / 1.04 = 0.822.
                                double tmpm_nMDuration = 1 / (1 + (dYield / 100) / nBaseMethod);


                                m_nMDuration = m_nDuration * tmpm_nMDuration;

                                dConvexityCalc /= nBaseMethod * nBaseMethod;
                            }

                            m_dgvGridView[TERMINAL_COLUMN_CUR_YLD, nFirstIndex].Value = Math.Round(m_nCurrentYield, m_nRoundOffConstant);

                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CUR_YLD] = Math.Round(m_nCurrentYield, m_nRoundOffConstant);


                            // Annual equivalent yield compounds at the bond's coupon frequency
                            // (nBaseMethod). For example, 8% semiannual gives (1.04^2 - 1) * 100 = 8.16.
                            m_nAnnualEqYTM = (Math.Pow(1 + (dYield / 100 / nBaseMethod), nBaseMethod) - 1) * 100;


                            m_dgvGridView[TERMINAL_COLUMN_ANN_EQ_YLD, nFirstIndex].Value = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_ANN_EQ_YLD] = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);

                            m_dgvGridView[TERMINAL_COLUMN_DURATION, nFirstIndex].Value = Math.Round(m_nDuration, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_DURATION] = Math.Round(m_nDuration, m_nRoundOffConstant);


                            m_dgvGridView[TERMINAL_COLUMN_M_DURATION, nFirstIndex].Value = Math.Round(m_nMDuration, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_M_DURATION] = Math.Round(m_nMDuration, m_nRoundOffConstant);

                            // Price fall for a rise of one basis point, a positive number. For
                            // example, 99.000 − 98.990 = 0.010.
                            m_nPVPBup = dPrice2 - dPriceUp;

                            m_dgvGridView[TERMINAL_COLUMN_PVPB_UP, nFirstIndex].Value = Math.Round(m_nPVPBup, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_PVPB_UP] = Math.Round(m_nPVPBup, m_nRoundOffConstant);

                            // Price rise for a fall of one basis point, also positive. For
                            // example, 99.011 − 99.000 = 0.011, so the average below is 0.0105.
                            m_nPVPBdn = -(dPrice2 - dPriceDn);

                            m_dgvGridView[TERMINAL_COLUMN_PVPB_DN, nFirstIndex].Value = Math.Round(m_nPVPBdn, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_PVPB_DN] = Math.Round(m_nPVPBdn, m_nRoundOffConstant);

                            m_nPVPB = (m_nPVPBdn + m_nPVPBup) / 2;

                            m_dgvGridView[TERMINAL_COLUMN_PVPB, nFirstIndex].Value = Math.Round(m_nPVPB, m_nRoundOffConstant);

                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_PVPB] = Math.Round(m_nPVPB, m_nRoundOffConstant);

                            m_dgvGridView[TERMINAL_COLUMN_CONVEXITY, nFirstIndex].Value = Math.Round(dConvexityCalc, m_nRoundOffConstant);

                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_CONVEXITY] = Math.Round(dConvexityCalc, m_nRoundOffConstant);

                            // Days between the field 9 date and the last interest date. The sign
                            // is made positive whatever the order of the dates.
                            m_nAccrueddays = (GetDaysDifference(dtIssueDate, dtLastInterestPaidDate, nCouponFrequency, "D", nBaseMethod));

                            if (m_nAccrueddays < 0)
                            {
                                m_nAccrueddays = m_nAccrueddays * -1;
                            }
                            // The grid gets the raw day count, while the DataTable gets the
                            // rounded value.
                            m_dgvGridView[TERMINAL_COLUMN_ACC_DAYS, nFirstIndex].Value = m_nAccrueddays;


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_ACC_DAYS] = Math.Round(m_nAccrueddays, m_nRoundOffConstant);

                            // One period's coupon, for example 8 / 2 = 4.
                            dCouponPerPeriod = dEffCoupon / nBaseMethod;

                            m_dgvGridView[TERMINAL_COLUMN_NXT_CPN_PAY, nFirstIndex].Value = dCouponPerPeriod;


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_NXT_CPN_PAY] = Math.Round(dCouponPerPeriod, m_nRoundOffConstant);
                            // Per-period coupon times periods per year times 10, for example 4 * 2
                            // * 10 = 80.
                            dPVCoupon = dCouponPerPeriod * nBaseMethod * 10;
                            m_dgvGridView[TERMINAL_COLUMN_TOT_CPN_PAY, nFirstIndex].Value = dPVCoupon;


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_TOT_CPN_PAY] = dPVCoupon;

                            m_dgvGridView[TERMINAL_COLUMN_ACC_AMT, nFirstIndex].Value = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_ACC_AMT] = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);

                            // The PRINCIPAL column shows the clean price, while TOT_PRINCIPAL
                            // below shows the dirty model price dPrice2.
                            m_dgvGridView[TERMINAL_COLUMN_PRINCIPAL, nFirstIndex].Value = Math.Round(dPrice, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_PRINCIPAL] = Math.Round(dPrice, m_nRoundOffConstant);

                            // Sum of present values plus accrued. It is stored in a form field
                            // only, not written to the grid here.
                            m_nTotalPrincipal = m_nPrincipal + m_nAccruedAmt;

                            m_dgvGridView[TERMINAL_COLUMN_TOT_PRINCIPAL, nFirstIndex].Value = Math.Round(dPrice2, m_nRoundOffConstant);


                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_TOT_PRINCIPAL] = Math.Round(dPrice2, m_nRoundOffConstant);

                            // Text in the redemption box that does not parse throws, so the block
                            // is retried and after 100 failures logged.
                            m_nGrossTotal = Convert.ToDouble(m_TPTextBoxRedemptionValue.Text) + dPVCoupon + m_nInterest;

                            m_dgvGridView[TERMINAL_COLUMN_TOT_RECEV, nFirstIndex].Value = Math.Round(m_nGrossTotal, m_nRoundOffConstant);

                            m_objDataTable.Rows[nFirstIndex][TERMINAL_COLUMN_TOT_RECEV] = Math.Round(m_nGrossTotal, m_nRoundOffConstant);

                            // All outputs were written, so the retry loop ends.
                            break;
                        }
                        catch (Exception objRetryEx)
                        {
                            // Earlier failures are swallowed and the block is simply retried.
                            // Outputs written before the failing step of the last attempt stay as
                            // written.
                            if (nRetryCount == 100)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", objRetryEx.StackTrace, 3);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Only failures outside the retry loop, such as descriptor parsing, reach this
                // catch. It logs the stack trace and clears the outputs.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", objEx.StackTrace, 3);
                ClearOutputParameters();
            }
            finally
            {
                // Control.Invoke runs the status delegate on the thread that owns the calling form
                // and waits for it to finish. It runs after every return and every exception.
                f_objForm.Invoke(m_objDelProcessStatus, new object[] { nFirstIndex, strRIC, strIndex, frmLoadFromReading });
            }
        }
        #endregion
    }
    #endregion
}
