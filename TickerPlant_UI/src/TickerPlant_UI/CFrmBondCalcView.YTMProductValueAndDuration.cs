/*
 * Prices a bond from a yield to maturity and then measures its duration, both by discounting each
 * coupon and the redemption amount at the per-period factor 1 + YTM / coupon frequency. Both
 * methods walk the coupon date list from the next-coupon index until a date reaches the redemption
 * date, choosing one of three cases from settlement, first coupon, last coupon and redemption
 * dates. CalcYTMProductValue writes its result and the last-period day ratio through ref
 * parameters and leaves the count of discounted coupons in m_nCouponNumber. CalcDuration reads
 * that count to size its array and takes that ratio as input, so it must run after
 * CalcYTMProductValue for the same bond.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Collections;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Methods

        /// <summary>
        /// The discount exponent for the k-th counted flow is k - 1 plus the settlement fraction,
        /// so the first flow is discounted by a part period; e.g. YTM 0.08 and frequency 2 give
        /// nR1Plusi 1.04, and with fraction 0.5 the second coupon is divided by 1.04^1.5.
        /// </summary>
        private void CalcYTMProductValue(double f_nYTM, int f_nCouponFreq, int f_nDayConv,
            DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList,
            string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays,
            double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV,
            ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate,
            DateTime f_dtRedemDate)
        {
            try
            {
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                double nR1Plusi = 0F;
                // Reset first so that the early return and any caught exception leave a defined
                // value in the ref result.
                f_nProduct = 0F;

                nR1Plusi = 1F + (f_nYTM / f_nCouponFreq);
                // The factor is zero only when YTM equals minus the frequency, e.g. -2 with
                // frequency 2; the method then returns with a product of zero.
                if (nR1Plusi == 0F)
                {
                    return;
                }
                // Shared with CalcDuration, which sizes its present-value array from this count.
                m_nCouponNumber = 0;
                DateTime dtNNIPDate = f_nNIPDate;
                int nIndexOfArray = f_nNIPIndexOfArray; // we don't want to change original NIPIndexOfArray
                // Settlement and redemption both fall before the first coupon, so a single flow is
                // discounted: redemption plus the first coupon prorated by the
                // issue-to-first-coupon and settlement ratios.
                if (dtSettDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0
                    && dtRedemDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0)  // SD less then FCD and RD less then FCD
                {
                    m_nCouponNumber++;
                    f_nProduct = cPVPBf * ((f_nRatioRedemAt + (f_nRatioCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays))
                        / System.Math.Pow(nR1Plusi, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));

                }
                else if (f_nLIPDate.Date.CompareTo(dtSettDate.Date) <= 0 && dtSettDate.Date.CompareTo(f_nNIPDate.Date) < 0 &&
                   dtRedemDate.Date.CompareTo(f_nNIPDate.Date) < 0)  // LIP less equal To SD And SD less then NIP And RD less then NIP
                {
                    // Settlement and redemption fall inside the current coupon period, so only
                    // redemption plus one settlement-prorated coupon remains.
                    m_nCouponNumber++;
                    f_nProduct = cPVPBf * ((f_nRatioRedemAt + (f_nRatioCpnRatetoCpnFreq * f_nRatioSettNIPtoCpnDays))
                        / System.Math.Pow(nR1Plusi, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else
                {

                    // A first coupon still to come is scaled by the issue-to-first-coupon ratio,
                    // and the index moves past it so the loop starts at the following date.
                    if (dtSettDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0) // SD less then FCD
                    {
                        m_nCouponNumber++;
                        // The list must hold an entry at index + 1; otherwise the exception is
                        // caught below and f_nProduct keeps the partial sum without the cPVPBf
                        // factor.
                        dtNNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nIndexOfArray + 1]);
                        f_nProduct = (f_nRatioCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays)
                                     / System.Math.Pow(nR1Plusi, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                        nIndexOfArray++;
                    }

                    // Each pass adds one full coupon and raises the exponent by one, stopping at
                    // the first date on or after redemption; the redemption flow itself is not
                    // counted here.
                    while (dtNNIPDate.Date.CompareTo(dtRedemDate.Date) < 0)
                    {
                        m_nCouponNumber++;
                        dtNNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nIndexOfArray + 1]);
                        f_nProduct = f_nProduct + (f_nRatioCpnRatetoCpnFreq
                                                   / System.Math.Pow(nR1Plusi,
                                                                     m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                        nIndexOfArray++;
                    } // (RD >= NIP) then run LOOP

                    // The coupon date before the current index, or the issue date when the index
                    // is 0, starts the final period.
                    DateTime dtPrevNIPDate = m_dtIssueDateOnCalc; // D
                    if (nIndexOfArray != 0)
                    {
                        dtPrevNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nIndexOfArray - 1]);
                    }
                    // The period length is 12 / frequency months in integer division, e.g. 3
                    // months for frequency 4.
                    dtNNIPDate = dtPrevNIPDate.AddMonths(12 / f_nCouponFreq); // Y

                    double nLastCPNtoNextCPN = GetDaysDifference(dtPrevNIPDate, dtNNIPDate, f_nDayConv, "Y", f_nCouponFreq); // Last CPN date to Next CPN Date
                    double nLastCPNtoRD = GetDaysDifference(dtPrevNIPDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq);  // Last CPN date to Redem Date

                    // A zero period length gives Infinity, clamped to 1, or NaN when both day
                    // counts are zero; NaN fails both tests and takes the redemption-only formula.
                    f_nRatioLastCpnMattolastCpnNxtCpn = nLastCPNtoRD / nLastCPNtoNextCPN; // For R formula
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1F)
                    {
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1F;
                    }
                    // A ratio of 0 means redemption falls on the last coupon date, so no prorated
                    // coupon is added; a negative ratio also takes the else branch.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0F) // Last CPN date is not equal to RD then run this formula
                    {
                        // Only this branch subtracts the accrued-amount ratio; the first two
                        // branches return the discounted flow without it.
                        f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt + (f_nRatioCpnRatetoCpnFreq * f_nRatioLastCpnMattolastCpnNxtCpn))
                            / System.Math.Pow(nR1Plusi, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn)
                            - f_nRatioAccAmttoFCV);
                    }
                    else  // Last CPN date is equal to RD then run this formula
                    {
                        f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt)
                            / System.Math.Pow(nR1Plusi, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays)
                            - f_nRatioAccAmttoFCV);
                    }
                }

            }
            catch (System.Exception exp)
            {
                // The error is logged with the form name and not rethrown, so callers cannot tell
                // a failed result from a computed one.
                CErrorLog.WriteLog(m_strFormName, "CalcYTMProductValue()", exp.Message, (short)(CErrorLog.LogTypeConst.Exception));
            }
        }

        /// <summary>
        /// Returns the present-value-weighted average time of the cash flows in years, reusing the
        /// three date cases of CalcYTMProductValue.
        /// </summary>
        private double CalcDuration(double f_nYTM, int f_nCouponFreq,
            DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList,
            string f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq,
            double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn,
            double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn,
            DateTime f_dtSettDate, DateTime f_dtRedemDate)
        {
            double nDuration = 0F;
            try
            {
                if (m_nCouponNumber < 1)
                {
                    // A minimum of 1 guarantees at least two array slots when the count was never
                    // set or was reset by the early return.
                    m_nCouponNumber = 1;
                }
                double nPV = 0F;
                // One slot per coupon counted by CalcYTMProductValue plus one for the redemption
                // flow, written at index m_nCouponNumber.
                double[] PVArray = new double[m_nCouponNumber + 1];
                double nTotalPV = 0F;
                double nR1Plusi = 1F + f_nYTM / f_nCouponFreq;
                int nDurationArrayIndex = 0;
                double nFlowYear = 0F;

                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                DateTime dtNNIPDate = f_nNIPDate;
                int nIndexOfArray = f_nNIPIndexOfArray; // we don't want to change original NIPIndexOfArray

                if (dtSettDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0 && dtRedemDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0)  // SD less then FCD and RD less then FCD
                {
                    // Flow time is in coupon periods and is divided by the frequency to give
                    // years; e.g. index 2, fraction 0.5 and frequency 2 give 2.5 periods, i.e.
                    // 1.25 years.
                    nFlowYear = nDurationArrayIndex + f_nRatioSettNIPtoCpnDays;
                    nPV = m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays *
                          ((f_nRatioSettNIPtoCpnDays) / System.Math.Pow(nR1Plusi, nFlowYear));
                    nTotalPV += nPV;
                    PVArray[nDurationArrayIndex] = nPV * nFlowYear * (1F / (f_nCouponFreq * 1F));
                    nDurationArrayIndex++;
                }
                else if (f_nLIPDate.Date.CompareTo(dtSettDate.Date) <= 0 && dtSettDate.Date.CompareTo(f_nNIPDate.Date) < 0 &&
                   dtRedemDate.Date.CompareTo(f_nNIPDate.Date) < 0)  // LIP less equal To SD And SD less then NIP And RD less then NIP
                {
                    nFlowYear = nDurationArrayIndex + f_nRatioSettNIPtoCpnDays;
                    nPV = m_nNextCouponAmt * ((f_nRatioSettNIPtoCpnDays) / System.Math.Pow(nR1Plusi, nFlowYear));
                    nTotalPV += nPV;
                    PVArray[nDurationArrayIndex] = nPV * nFlowYear * (1F / (f_nCouponFreq * 1F));
                    nDurationArrayIndex++;
                }
                else
                {
                    if (dtSettDate.Date.CompareTo(m_dtFirstCouponDateOnCalc.Date) < 0) // SD less then FCD
                    {
                        nFlowYear = nDurationArrayIndex + f_nRatioSettNIPtoCpnDays;
                        nPV = m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays / System.Math.Pow(nR1Plusi, nFlowYear);
                        nTotalPV += nPV;
                        PVArray[nDurationArrayIndex] = nPV * nFlowYear * (1F / (f_nCouponFreq * 1F));
                        dtNNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nIndexOfArray + 1]);
                        nDurationArrayIndex++;
                        nIndexOfArray++;
                    }
                    // Each coupon uses the same amount m_nNextCouponAmt and advances both the
                    // array index and the date index together.
                    while (dtNNIPDate.Date.CompareTo(dtRedemDate.Date) < 0)
                    {
                        nFlowYear = nDurationArrayIndex + f_nRatioSettNIPtoCpnDays;
                        nPV = m_nNextCouponAmt / System.Math.Pow(nR1Plusi, nFlowYear);
                        nTotalPV += nPV;
                        PVArray[nDurationArrayIndex] = nPV * nFlowYear * (1F / (f_nCouponFreq * 1F));
                        dtNNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nIndexOfArray + 1]);
                        nIndexOfArray++;
                        nDurationArrayIndex++;
                    } // (RD >= NIP) then run LOOP

                    nFlowYear = nDurationArrayIndex + f_nRatioSettNIPtoCpnDays;

                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1F)  // Last CPN date is not equal to RD then run this formula
                    {
                        // A short last period moves redemption earlier by 1 minus the ratio, e.g.
                        // index 3, fraction 0.4 and ratio 0.25 give 2.65 periods, matching the
                        // exponent used in CalcYTMProductValue.
                        nFlowYear = nFlowYear + f_nRatioLastCpnMattolastCpnNxtCpn - 1F;
                    }

                    // The redemption amount and the coupon prorated by the last-period ratio are
                    // discounted together as one flow.
                    nPV = (m_nRedemAmt + m_nNextCouponAmt * f_nRatioLastCpnMattolastCpnNxtCpn)
                          / System.Math.Pow(nR1Plusi, nFlowYear);

                    nTotalPV += nPV;
                    PVArray[nDurationArrayIndex] = nPV * nFlowYear * (1F / (f_nCouponFreq * 1F));
                }
                for (int nCounter = 0; nCounter <= nDurationArrayIndex; nCounter++)
                {
                    // With zero total present value every term is skipped and the duration stays
                    // 0.
                    if (nTotalPV != 0F)
                    {
                        nDuration += PVArray[nCounter] / nTotalPV;
                    }
                }
                return nDuration;
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CalcDuration()", exp.Message, (short)(CErrorLog.LogTypeConst.Exception));
                // Returns whatever has been summed, which is 0 when the failure happens before the
                // final loop.
                return nDuration;
            }
        }
        #endregion
    }
}
