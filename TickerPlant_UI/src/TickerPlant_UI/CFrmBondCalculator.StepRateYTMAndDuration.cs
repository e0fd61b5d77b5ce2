/*
 * Prices a bond whose coupon rate changes to a second rate on a step date, by discounting its
 * coupon and redemption flows at a trial yield, and measures its duration at that yield.
 * CalcStepRateYTMProductValue builds the discounted sum from rate ratios and writes it through the
 * ref product argument; it also writes the final-period ratio back through a ref argument.
 * CalcStepRateDuration walks the same coupon dates again using coupon and redemption amounts and
 * returns the PV-weighted average time in years. The two share m_nCouponNumber: the product pass
 * sets it and the duration pass sizes its weight array from it, so the product pass must run first
 * with the same dates. Both choose one of three layouts by where settlement and redemption fall
 * against the first and next coupon dates, and split any coupon period that straddles the step
 * date by day counts.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Bond Step YTM Calculations"

        /// <summary>
        /// Calculates the discounted product value of a step-rate bond for the given yield
        /// </summary>
        private void CalcStepRateYTMProductValue(double f_nYTM, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, String f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, DateTime f_dtStepDate, double f_nRatioStepRatetoCpnFreq)
        {
            DateTime dtSettDate, dtRedemDate, dtLIPDate, dtNxtCpnDate;
            double nCpnAmt1, nCpnAmt2, nStepCpnRate, nDays1, nFraction;
            int nNxCpnIndex;

            try
            {
                dtSettDate = f_dtSettDate;
                dtRedemDate = f_dtRedemDate;
                dtLIPDate = f_dtLIPDate;
                nCpnAmt1 = 0;
                nCpnAmt2 = 0;
                // The result is reset before any branch, so the early return and any exception
                // leave 0 or a partial sum in the caller's variable.
                f_nProduct = 0;
                // Coupon ratio for the current period: the pre-step ratio, switched to the step
                // ratio once settlement is on or after the step date.
                nStepCpnRate = f_nRatioCpnRatetoCpnFreq;
                if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) >= 0)
                    nStepCpnRate = f_nRatioStepRatetoCpnFreq;
                // Per-period discount base, for example yield 0.08 with frequency 2 gives 1.04.
                nFraction = 1 + f_nYTM / f_nCouponFreq;
                // A base of 0 (yield equal to minus the frequency) returns with the product still
                // 0.
                if(nFraction == 0)
                    return ;
                // Counts discounted coupon periods; the flow numbered n is discounted over n - 1 +
                // settlement-to-next-coupon ratio periods, so with ratio 0.5 the third coupon uses
                // 2.5 periods.
                m_nCouponNumber = 0;
                dtNxtCpnDate = f_dtNIPDate;
                nNxCpnIndex = f_nNIPIndexOfArray;
                // Layout one: settlement and redemption both fall before the first coupon date, so
                // there is a single flow of redemption plus a broken first coupon.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    m_nCouponNumber++;
                    // No accrued amount is subtracted in this layout.
                    f_nProduct = cPVPBf * ((f_nRatioRedemAt + nStepCpnRate * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else if (DateTime.Compare(dtLIPDate.Date, dtSettDate.Date) <= 0 && DateTime.Compare(dtSettDate.Date, f_dtNIPDate.Date) < 0 && DateTime.Compare(dtRedemDate.Date, f_dtNIPDate.Date) < 0)
                {
                    // Layout two: settlement lies in the current coupon period and redemption
                    // comes before its next coupon date, so again only one flow remains.
                    m_nCouponNumber++;
                    // If the step date falls strictly between settlement and redemption, the
                    // coupon is paid at the old rate up to the step and at the new rate after it.
                    if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) < 0)
                    {
                        // Full-period length used as the divisor for both partial spans; for
                        // example with a 182-day period and 91 days before the step, each side
                        // gets 0.5.
                        nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                        nCpnAmt1 = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        nCpnAmt2 = GetDaysDifference(f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        f_nProduct = cPVPBf * ((f_nRatioRedemAt + (f_nRatioCpnRatetoCpnFreq * nCpnAmt1 + nCpnAmt2 * f_nRatioStepRatetoCpnFreq)) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                    }
                    else
                        f_nProduct = cPVPBf * ((f_nRatioRedemAt + nStepCpnRate * f_nRatioSettNIPtoCpnDays) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else
                {
                    // Layout three, the general case: an optional broken first coupon, then whole
                    // coupons, then the final flow at redemption.
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        m_nCouponNumber++;
                        // Broken first coupon scaled by the issue-to-first-coupon ratio;
                        // f_nProduct is 0 here, so this starts the sum.
                        f_nProduct = f_nProduct + nStepCpnRate * f_nRatioIssueFirstCpntoCpnDays / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                        dtLIPDate = dtNxtCpnDate;
                        // Once the period just started begins on or after the step date, later
                        // coupons use the step ratio.
                        if (DateTime.Compare(f_dtStepDate.Date, dtLIPDate.Date) <= 0)
                            nStepCpnRate = f_nRatioStepRatetoCpnFreq;
                        // Reads the coupon list one entry ahead of the current index, so the list
                        // must hold a date on or after redemption; otherwise the index throws and
                        // the catch logs it, leaving a partial sum.
                        dtNxtCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nNxCpnIndex + 1]);
                        nNxCpnIndex = nNxCpnIndex + 1;
                    }

                    // Adds one discounted coupon for each coupon date that is strictly before
                    // redemption.
                    while (DateTime.Compare(dtNxtCpnDate.Date, dtRedemDate.Date) < 0)
                    {
                        m_nCouponNumber++;
                        // A period that starts before the step date and ends on or after it is
                        // paid pro rata at both rates, and later periods use the step ratio.
                        if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(dtNxtCpnDate.Date, f_dtStepDate.Date) >= 0)
                        {
                            nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nCpnAmt1 = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            nCpnAmt2 = GetDaysDifference(f_dtStepDate, dtNxtCpnDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            f_nProduct = f_nProduct + (f_nRatioCpnRatetoCpnFreq * nCpnAmt1 + nCpnAmt2 * f_nRatioStepRatetoCpnFreq) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                            nStepCpnRate = f_nRatioStepRatetoCpnFreq;
                        }
                        else
                            f_nProduct = f_nProduct + nStepCpnRate / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                        // Advance the period window; dtLIPDate keeps the last coupon date before
                        // redemption when the loop ends.
                        dtLIPDate = dtNxtCpnDate;
                        dtNxtCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nNxCpnIndex + 1]);
                        nNxCpnIndex = nNxCpnIndex + 1;
                    }
                    
                    DateTime dtLastCpnDate;
                    // Index 0 means no coupon date precedes the next one, so the issue date starts
                    // the final period.
                    if (nNxCpnIndex == 0)
                        dtLastCpnDate = m_dtIssueDateOnCalc;
                    else
                        dtLastCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nNxCpnIndex - 1]);
                    // Nominal end of the final period, for example 12 / 2 = 6 months after the
                    // last coupon; the integer division gives 3 months for frequency 4.
                    dtNxtCpnDate = dtLastCpnDate.AddMonths(12 / f_nCouponFreq);
                    nDays1 = GetDaysDifference(dtLastCpnDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                    
                    // Days from the last coupon to redemption over the nominal period length give
                    // the fraction of a coupon paid at redemption, also returned to the caller for
                    // the duration pass.
                    double nDays2 = GetDaysDifference(dtLastCpnDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq);
                    f_nRatioLastCpnMattolastCpnNxtCpn = nDays2 / nDays1;
                    
                    // Capped at 1 so the final coupon is never more than a full period; for
                    // example 200 days over a 182-day period becomes 1.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1)
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1;
                    
                    // A positive ratio pays redemption plus the partial coupon, discounted over
                    // the extra fractional period; otherwise redemption alone is discounted at the
                    // last counted coupon's time.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        // The final period straddles the step date, so its coupon is split between
                        // the two rates up to redemption.
                        if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(f_dtRedemDate.Date, f_dtStepDate.Date) >= 0)
                        {
                            nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nCpnAmt1 = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            nCpnAmt2 = GetDaysDifference(f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            // The whole sum is scaled by cPVPBf after the accrued ratio is
                            // subtracted, and the same scaling is used in each branch of this
                            // layout.
                            f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt + f_nRatioCpnRatetoCpnFreq * nCpnAmt1 + nCpnAmt2 * f_nRatioStepRatetoCpnFreq) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn) - f_nRatioAccAmttoFCV);
                        }
                        else
                            f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt + nStepCpnRate * f_nRatioLastCpnMattolastCpnNxtCpn) / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn) - f_nRatioAccAmttoFCV);
                    }
                    else
                        f_nProduct = cPVPBf * (f_nProduct + f_nRatioRedemAt / Math.Pow(nFraction, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays) - f_nRatioAccAmttoFCV);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at level 3 and not rethrown, so callers get whatever
                // f_nProduct held at the failure.
                CErrorLog.WriteLog(m_strFormName, "CalcStepRateYTMProductValue()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Calculates the duration of a step-rate bond from its discounted cash flows
        /// </summary>
        private double CalcStepRateDuration(double f_nYTM, int f_nCouponFreq, DateTime f_dtLIPDate, DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, String f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, int f_nDayConv, DateTime f_dtStepDate)
        {
            double nDuration = 0, nSumWtdPV = 0, nPV = 0, nFraction;
            int nNoOfLoop;
            double nCalcLoopIndex;
            DateTime dtSettDate, dtRedemDate, dtNxtCpnDate, dtLIPDate;
            double nDays1, nDays2;

            try
            {
                // A count below 1 is raised to 1 so the array has at least two slots; layouts one
                // and two use only slot 0, and slot 1 stays 0.
                if (m_nCouponNumber < 1)
                    m_nCouponNumber = 1;
                // One slot per coupon counted by the product pass plus one for the final
                // redemption flow, so this index stays in range only if those dates match the
                // product call.
                double[] arrWtdPV = new double[m_nCouponNumber + 1];
                dtSettDate = f_dtSettDate;
                dtRedemDate = f_dtRedemDate;
                dtLIPDate = f_dtLIPDate;
                dtNxtCpnDate = f_dtNIPDate;
                nDays1 = 0;
                nDays2 = 0;
                double nRatioIssueFirstCpntoCpnDays = f_nRatioIssueFirstCpntoCpnDays;
                // Same discount base as the product pass; a zero base here is not guarded, so zero
                // powers give infinite or NaN PVs.
                nFraction = 1 + f_nYTM / f_nCouponFreq;
                nNoOfLoop = 0;
                int nNxCpnIndex = f_nNIPIndexOfArray;
                // Coupon amount for the current period, before or after the step, chosen the same
                // way as the product pass chooses its ratio.
                double nCpnRateToNxtCpnDate = f_nCpnAmt1;
                if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) >= 0)
                    nCpnRateToNxtCpnDate = f_nCpnAmt2;
                // Layout one: a single flow discounted over the settlement-to-next-coupon
                // fraction.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nCalcLoopIndex = nNoOfLoop + f_nRatioSettNIPtoCpnDays;
                    nPV = nCpnRateToNxtCpnDate * nRatioIssueFirstCpntoCpnDays * (f_nRatioSettNIPtoCpnDays / Math.Pow(nFraction, nCalcLoopIndex));
                    nSumWtdPV = nSumWtdPV + nPV;
                    // Each weight is PV times time in years: periods divided by the frequency, for
                    // example 2.5 periods at frequency 2 gives 1.25 years.
                    arrWtdPV[nNoOfLoop] = nPV * nCalcLoopIndex * (1 / (f_nCouponFreq * 1.0));
                    nNoOfLoop++;
                }
                else if (DateTime.Compare(dtLIPDate.Date, dtSettDate.Date) <= 0 && DateTime.Compare(dtSettDate.Date, f_dtNIPDate.Date) < 0 && DateTime.Compare(dtRedemDate.Date, f_dtNIPDate.Date) < 0)
                {
                    nCalcLoopIndex = nNoOfLoop + f_nRatioSettNIPtoCpnDays;
                    // Step date inside the remaining span: nDays2 becomes the pre-step fraction
                    // and nDays1 is overwritten with the post-step fraction after it has served as
                    // the divisor.
                    if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) < 0)
                    {
                        nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                        nDays2 = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        nDays1 = GetDaysDifference(f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        nPV = (f_nCpnAmt1 * nDays2 + nDays1 * f_nCpnAmt2) / Math.Pow(nFraction, nCalcLoopIndex);
                    }
                    else
                    {
                        nPV = nCpnRateToNxtCpnDate * f_nRatioSettNIPtoCpnDays / Math.Pow(nFraction, nCalcLoopIndex);
                    }
                    nSumWtdPV = nSumWtdPV + nPV;
                    arrWtdPV[nNoOfLoop] = nPV * nCalcLoopIndex * (1 / (f_nCouponFreq * 1.0));
                    nNoOfLoop++;
                }
                else
                {
                    // A broken first coupon occupies slot 0 before the regular coupons.
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        nCalcLoopIndex = nNoOfLoop + f_nRatioSettNIPtoCpnDays;
                        nPV = nCpnRateToNxtCpnDate * nRatioIssueFirstCpntoCpnDays / Math.Pow(nFraction, nCalcLoopIndex);
                        nSumWtdPV = nSumWtdPV + nPV;
                        arrWtdPV[nNoOfLoop] = nPV * nCalcLoopIndex * (1 / (f_nCouponFreq * 1.0));
                        dtLIPDate = dtNxtCpnDate;
                        // Later coupons use the post-step amount once the period begins on or
                        // after the step date.
                        if (DateTime.Compare(f_dtStepDate.Date, dtLIPDate.Date) <= 0)
                            nCpnRateToNxtCpnDate = f_nCpnAmt2;
                        dtNxtCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nNxCpnIndex + 1]);
                        nNoOfLoop++;
                        nNxCpnIndex = nNxCpnIndex + 1;
                    }
                    // Mirrors the product loop, so nNoOfLoop ends equal to m_nCouponNumber when
                    // both calls see the same dates.
                    while (DateTime.Compare(dtNxtCpnDate.Date, dtRedemDate.Date) < 0)
                    {
                        nCalcLoopIndex = nNoOfLoop + f_nRatioSettNIPtoCpnDays;
                        if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(dtNxtCpnDate.Date, f_dtStepDate.Date) >= 0)
                        {
                            nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nDays2 = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            nDays1 = GetDaysDifference(f_dtStepDate, dtNxtCpnDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                            // Straddling period paid pro rata at both amounts, after which the
                            // post-step amount applies.
                            nPV = (f_nCpnAmt1 * nDays2 + nDays1 * f_nCpnAmt2) / Math.Pow(nFraction, nCalcLoopIndex);
                            nCpnRateToNxtCpnDate = f_nCpnAmt2;
                        }
                        else
                        {
                            nPV = nCpnRateToNxtCpnDate / Math.Pow(nFraction, nCalcLoopIndex);
                        }
                        nSumWtdPV = nSumWtdPV + nPV;
                        arrWtdPV[nNoOfLoop] = nPV * nCalcLoopIndex * (1 / (f_nCouponFreq * 1.0));
                        dtLIPDate = dtNxtCpnDate;
                        dtNxtCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nNxCpnIndex + 1]);
                        nNxCpnIndex = nNxCpnIndex + 1;
                        nNoOfLoop++;
                    }
                    // The final flow's time matches the product pass: with 3 coupons, settlement
                    // ratio 0.5 and final ratio 0.4, it is 3 + 0.5 + 0.4 - 1 = 2.9 periods.
                    nCalcLoopIndex = nNoOfLoop + f_nRatioSettNIPtoCpnDays;
                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
                        nCalcLoopIndex = nCalcLoopIndex + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    // The final period straddles the step date, so its coupon is split up to
                    // redemption.
                    if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0 && DateTime.Compare(f_dtRedemDate.Date, f_dtStepDate.Date) >= 0)
                    {
                        nDays1 = GetDaysDifference(dtLIPDate, dtNxtCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                        nDays2 = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        nDays1 = GetDaysDifference(f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nDays1;
                        // The redemption amount is included only in the final flow of this layout.
                        nPV = (m_nRedemAmt + f_nCpnAmt1 * nDays2 + nDays1 * f_nCpnAmt2) / Math.Pow(nFraction, nCalcLoopIndex);
                    }
                    else
                        nPV = (m_nRedemAmt + nCpnRateToNxtCpnDate * f_nRatioLastCpnMattolastCpnNxtCpn) / Math.Pow(nFraction, nCalcLoopIndex);
                    nSumWtdPV = nSumWtdPV + nPV;
                    arrWtdPV[nNoOfLoop] = nPV * nCalcLoopIndex * (1 / (f_nCouponFreq * 1.0));
                }
                // Duration is the PV-weighted average time; if every PV is 0 it stays 0 rather
                // than dividing by zero.
                for (int nIndex = 0; nIndex <= nNoOfLoop; nIndex++)
                {
                    if (nSumWtdPV != 0)
                        nDuration = nDuration + arrWtdPV[nIndex] / nSumWtdPV;
                }
                return nDuration;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and nDuration is returned, which is 0 unless the
                // failure came during the final summation.
                CErrorLog.WriteLog(m_strFormName, "CalcStepRateDuration()", ex.Message, 3);
                return nDuration;
            }
        }

        #endregion
    }
}
