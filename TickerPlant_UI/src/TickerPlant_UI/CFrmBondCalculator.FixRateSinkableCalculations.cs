/*
 * Computes the fixed-rate sinking-fund bond figures for the bond calculator form. LoadSinkStrc
 * turns a schedule table into a SinkCurrent, whose rows carry nScheduleRate as a percentage of
 * face and dtScheduleDate. CalcFixRateSinkableYTMProductValue discounts the remaining coupons,
 * sinking principal and redemption at a trial yield. CalcFixRateSinkableBondYield searches for the
 * yield whose value matches the last traded price and stores it in m_nYTM.
 * CalcFixRateSinkableDuration weights each discounted flow by its time, and since m_nCouponNumber,
 * counted by every product-value call, sizes its array, it must follow a yield run on the same
 * dates. Each method walks coupon periods along f_objCpnDatesArrList from the next-coupon index,
 * applies sink rows as their dates fall inside a period, and logs and swallows any exception.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Calculation_Sinking_Bond_FixedRate"

        /// <summary>
        /// calculate the ytm for the bond.
        /// </summary>
        /// <param name="f_nLTP">last traded price</param>
        /// <param name="f_nCouponFreq">coupon frequence</param>
        /// <param name="f_nDayConv">daycount convention</param>
        /// <param name="f_dtLIPdate"></param>
        /// <param name="f_nNIPDate"></param>
        /// <param name="f_nNIPIndexOfArray"></param>
        /// <param name="f_objCpnDatesArrList"></param>
        /// <param name="f_strKey"></param>
        /// <param name="f_nRatioCpnRatetoCpnFreq"></param>
        /// <param name="f_nRatioSettNIPtoCpnDays"></param>
        /// <param name="f_nRatioRedemAt"></param>
        /// <param name="f_nRatioLastCpnMattolastCpnNxtCpn"></param>
        /// <param name="f_nRatioAccAmttoFCV"></param>
        /// <param name="f_nRatioIssueFirstCpntoCpnDays"></param>
        /// <param name="f_dtSettDate"></param>
        /// <param name="f_dtRedemDate"></param>
        /// <param name="f_objDataSet"></param>
        /// <param name="f_nSinkDateCurrentIndex"></param>
        /// <param name="f_objSinkCur"></param>
        private void CalcFixRateSinkableBondYield(Double f_nLTP, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, System.Collections.ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref Double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur)
        {
            try
            {
                // The two bounds start at 1 and -1 and are widened by doubling. The value at
                // nMinYtm ends at or below f_nLTP and the value at nMaxYtm at or above it, unless
                // the cMaxYTM cap stops the widening first, so they bracket the yield for the
                // bisection below.
                Double nMinYtm = 1;
                Double nMaxYtm = -1;
                // nTempProduct receives each trial value through ref. nLastTempProduct keeps the
                // previous bisection pass's value so the loop can stop once the value no longer
                // moves.
                Double nTempProduct = 0;
                Double nLastTempProduct = 0;

                CalcFixRateSinkableYTMProductValue(nMinYtm, f_nCouponFreq,
                f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV,
                ref nTempProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate,
                f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                // A higher yield gives a smaller discounted value, so while the value at nMinYtm
                // is still above the price, the yield is doubled (1, 2, 4, 8 ...) until the value
                // drops to the price.
                while (nTempProduct > f_nLTP)
                {
                    nMinYtm *= 2;

                    CalcFixRateSinkableYTMProductValue(nMinYtm, f_nCouponFreq,
                        f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                        f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                        f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV,
                        ref nTempProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate,
                        f_dtRedemDate, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                    // The cap is checked after the recomputation, so the last value computed
                    // belongs to a yield already beyond cMaxYTM.
                    if (Math.Abs(nMinYtm) > cMaxYTM)
                    {
                        break;
                    }
                }

                nTempProduct = 0;

                CalcFixRateSinkableYTMProductValue(nMaxYtm, f_nCouponFreq, f_nDayConv,
                    f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList,
                    f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays,
                    f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
                    f_nRatioAccAmttoFCV, ref nTempProduct, f_nRatioIssueFirstCpntoCpnDays,
                    f_dtSettDate, f_dtRedemDate, f_objDataSet,
                    f_nSinkDateCurrentIndex, f_objSinkCur);

                // With f_nCouponFreq of 1, the yield -1 makes the discount base 1 + (-1/1) = 0.
                // The product method then returns with nTempProduct at 0, and this check skips
                // widening toward more negative yields.
                if (nTempProduct != 0)
                {
                    while (nTempProduct < f_nLTP)
                    {
                        // More negative yields raise the discounted value, so -1 becomes -2, -4
                        // ... until the value reaches the price.
                        nMaxYtm *= 2;

                        CalcFixRateSinkableYTMProductValue(nMaxYtm, f_nCouponFreq, f_nDayConv,
                            f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList,
                            f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays,
                            f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
                            f_nRatioAccAmttoFCV, ref nTempProduct, f_nRatioIssueFirstCpntoCpnDays,
                            f_dtSettDate, f_dtRedemDate, f_objDataSet,
                            f_nSinkDateCurrentIndex, f_objSinkCur);

                        if (Math.Abs(nMaxYtm) > cMaxYTM)
                        {
                            break;
                        }
                    }
                }

                m_nYTM = (nMinYtm + nMaxYtm) / 2;

                // On the first pass, nTempProduct still holds the value computed at nMaxYtm, not
                // at this midpoint. The checks at the bottom of each pass are what end the loop.
                while ((Math.Abs(nTempProduct - f_nLTP) > (cAccuracy1))
                    || (Math.Abs(m_nYTM) < cMaxYTM))
                {
                    nTempProduct = 0;

                    CalcFixRateSinkableYTMProductValue(m_nYTM, f_nCouponFreq, f_nDayConv,
                        f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList,
                        f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays,
                        f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn,
                        f_nRatioAccAmttoFCV, ref nTempProduct, f_nRatioIssueFirstCpntoCpnDays,
                        f_dtSettDate, f_dtRedemDate, f_objDataSet,
                        f_nSinkDateCurrentIndex, f_objSinkCur);

                    // A value above the price means the trial yield is too low, so it becomes the
                    // new nMaxYtm (the low-yield side); otherwise it becomes nMinYtm. Example:
                    // with bounds -1 and 2 the trial is 0.5; if its value is above the price, the
                    // bounds become 0.5 and 2 and the next trial is 1.25.
                    if (nTempProduct > f_nLTP)
                    {
                        nMaxYtm = m_nYTM;
                    }
                    else
                    {
                        nMinYtm = m_nYTM;
                    }

                    m_nYTM = (nMinYtm + nMaxYtm) / 2;

                    // Stops when the value is within cAccuracy1 of the price, when the bounds
                    // coincide, when the value changed by less than cAccuracy1 since the last
                    // pass, or when the midpoint rounds onto a bound because double precision can
                    // no longer split the interval.
                    if ((Math.Abs(nTempProduct - f_nLTP) < cAccuracy1)
                        || (Math.Abs(nMaxYtm - nMinYtm) <= 0)
                        || (Math.Abs(nTempProduct - nLastTempProduct) < cAccuracy1)
                        || (Math.Abs(m_nYTM - nMinYtm) <= 0)
                        || (Math.Abs(m_nYTM - nMaxYtm) <= 0))
                    {
                        break;
                    }

                    nLastTempProduct = nTempProduct;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at level 3 and not rethrown, so m_nYTM keeps the last
                // midpoint assigned, or its earlier value if the failure came before any midpoint.
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableBondYield()",
                    ex.Message.ToString(), 3);
            }


        }

        /// <summary>
        /// Calculates the product value, takes trial YTM and returns ytm value
        /// </summary>
        /// <param name="f_nYTM">trial YTM value</param>
        /// <param name="f_nCouponFreq">coupon frequence</param>
        /// <param name="f_nDayConv">daycount convention</param>
        /// <param name="f_nLIPDate">last interest payment</param>
        /// <param name="f_nNIPDate">next interest payment</param>
        /// <param name="f_nNIPIndexOfArray"></param>
        /// <param name="f_objCpnDatesArrList"></param>
        /// <param name="f_strKey"></param>
        /// <param name="f_nRatioCpnRatetoCpnFreq"></param>
        /// <param name="f_nRatioSettNIPtoCpnDays"></param>
        /// <param name="f_nRatioRedemAt"></param>
        /// <param name="f_nRatioLastCpnMattolastCpnNxtCpn"></param>
        /// <param name="f_nRatioAccAmttoFCV"></param>
        /// <param name="f_nProduct">yield tobe subtracted from this</param>
        /// <param name="f_nRatioIssueFirstCpntoCpnDays"></param>
        /// <param name="f_dtSettDate"></param>
        /// <param name="f_dtRedemDate"></param>
        /// <param name="f_objDataSet"></param>
        /// <param name="f_nSinkDateCurrentIndex"></param>
        /// <param name="f_objSinkCur"></param>
        private void CalcFixRateSinkableYTMProductValue(Double f_nYTM, int f_nCouponFreq,
            int f_nDayConv, DateTime f_nLIPDate, DateTime f_nNIPDate,
            int f_nNIPIndexOfArray, System.Collections.ArrayList f_objCpnDatesArrList,
            string f_strKey, Double f_nRatioCpnRatetoCpnFreq,
            Double f_nRatioSettNIPtoCpnDays, Double f_nRatioRedemAt,
            ref Double f_nRatioLastCpnMattolastCpnNxtCpn, Double f_nRatioAccAmttoFCV,
            ref Double f_nProduct, Double f_nRatioIssueFirstCpntoCpnDays,
            DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet,
            int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur)
        {
            try
            {
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                Double nProductBase = 0;

                // Cleared first so no earlier trial's value leaks into this one; every branch
                // below either overwrites it or adds into it.
                f_nProduct = 0;

                // Discount base per coupon period. A yield of 0.08 with f_nCouponFreq 2 gives
                // 1.04, and a flow t periods away is divided by 1.04^t.
                nProductBase = 1 + (f_nYTM / f_nCouponFreq);

                // A zero base returns with f_nProduct at 0, which the yield search reads as no
                // usable value.
                if (nProductBase == 0)
                    return;

                // Counts the flows as they are discounted. Each flow's exponent is m_nCouponNumber
                // - 1 + f_nRatioSettNIPtoCpnDays, so the first flow is discounted by settlement's
                // fraction of a period and each later one by one more whole period. The duration
                // method reads the final count.
                m_nCouponNumber = 0;
                //Interest payment date
                DateTime dtNIPDate = f_nNIPDate;
                int nNIPIndexOfArray = f_nNIPIndexOfArray;

                //Last interest payment date
                DateTime dtLIPDate = f_nLIPDate;
                //num of interest payment periods from lipdate to nextippdate
                Double nNumOfInterestPaymentsBtwLIPNIP = 0;
                Double nDaysIPBtwLIPDateAndSinkDate = 0;
                Double nDaysIPBtwSinkDateAndNIPDate = 0;
                SinkCurrent objSinkCur = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;

                double nNumerator = 0;

                //if both sett and red dates are before first next coupondate
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    m_nCouponNumber++;

                    f_nProduct = (objSinkCur.Multiplier * cPVPBf)
                        * ((objSinkCur.RedemPct + (f_nRatioCpnRatetoCpnFreq
                        * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays))
                        / (Math.Pow(nProductBase, (m_nCouponNumber - 1) + f_nRatioSettNIPtoCpnDays)));
                }
                else if ((DateTime.Compare(f_nLIPDate.Date, dtSettDate.Date) <= 0)
                    && (DateTime.Compare(dtSettDate.Date, f_nNIPDate.Date) < 0)
                    && (DateTime.Compare(dtRedemDate.Date, f_nNIPDate.Date) < 0))
                {
                    // Settlement lies in [LIP, NIP) and redemption before NIP, so exactly one flow
                    // remains and it is counted as period one.
                    m_nCouponNumber++;

                    // When the current sink date falls after settlement and on or before NIP, the
                    // interest is split at the sink date, because the balance was larger before
                    // it.
                    if ((DateTime.Compare(dtSettDate.Date, objSinkCur.SinkDate.Date) < 0)
                        && (DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0))
                    {
                        // The "Y" result from LIP to NIP is the divisor for both fractions below.
                        // The settlement-to-sink fraction goes into nDaysIPBtwSinkDateAndNIPDate
                        // and the sink-to-NIP fraction into nNumOfInterestPaymentsBtwLIPNIP.
                        nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference(f_nLIPDate,
                            dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                        nDaysIPBtwSinkDateAndNIPDate = (GetDaysDifference(dtSettDate,
                            objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                        nNumOfInterestPaymentsBtwLIPNIP = GetDaysDifference
                            (objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D",
                            f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate;

                        // The balance after the sink earns for the part after the sink date, and
                        // balance plus SinkVal earns for the part before. Example: fractions 1/3
                        // before and 2/3 after, Balance 0.8, SinkVal 0.1 give 0.8×2/3 + 0.9×1/3 ≈
                        // 0.833, then times the coupon ratio and settlement fraction.
                        nNumerator = f_nRatioSettNIPtoCpnDays *
                            f_nRatioCpnRatetoCpnFreq * ((objSinkCur.Balance *
                            nNumOfInterestPaymentsBtwLIPNIP) + ((objSinkCur.Balance +
                            objSinkCur.SinkVal) * nDaysIPBtwSinkDateAndNIPDate));
                    }
                    else
                    {
                        nNumerator = f_nRatioSettNIPtoCpnDays *
                            f_nRatioCpnRatetoCpnFreq * (objSinkCur.Balance);
                    }

                    // Pending sinking principal joins this flow and is then cleared, so later
                    // periods in the walk do not count it again.
                    nNumerator = nNumerator + objSinkCur.PrincipleSink;
                    objSinkCur.PrincipleSink = 0;

                    // The redemption percentage, interest and principal are discounted together
                    // and scaled by cPVPBf and the Multiplier.
                    f_nProduct = cPVPBf * objSinkCur.Multiplier * (objSinkCur.RedemPct +
                        nNumerator) /
                        (Math.Pow(nProductBase, (m_nCouponNumber - 1 +
                        f_nRatioSettNIPtoCpnDays)));

                }
                else
                {
                    // General case. If settlement is before the first coupon date, the
                    // issue-to-first-coupon interest plus any pending principal is discounted
                    // first, then the period window moves to the next coupon date.
                    if (DateTime.Compare(dtSettDate.Date,
                        m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        m_nCouponNumber++;
                        if (nProductBase != 0)
                        {
                            f_nProduct = (objSinkCur.Multiplier *
                                (f_nRatioCpnRatetoCpnFreq *
                                f_nRatioIssueFirstCpntoCpnDays +
                                objSinkCur.PrincipleSink)) /
                                (Math.Pow(nProductBase,
                                (m_nCouponNumber - 1 +
                                f_nRatioSettNIPtoCpnDays)));
                        }
                        dtLIPDate = dtNIPDate;
                        // Reads the coupon date after the current index. If the list is too short
                        // this throws, and the catch logs it, leaving f_nProduct holding whatever
                        // was summed so far.
                        dtNIPDate = Convert.ToDateTime(
                            f_objCpnDatesArrList[nNIPIndexOfArray + 1]);
                        nNIPIndexOfArray++;
                    }

                    // Adds one discounted flow for each full coupon period that ends before
                    // redemption. The period that reaches redemption is handled after the loop.
                    while (DateTime.Compare(dtNIPDate.Date,
                        dtRedemDate.Date) < 0)
                    {
                        m_nCouponNumber++;

                        // When the next scheduled sink falls in (LIP, NIP], the schedule row at
                        // nSinkDateCurrentIndex is applied. After the last row, NextSinkDate stays
                        // unchanged but the Count check prevents the row from being applied twice.
                        if ((DateTime.Compare(dtLIPDate.Date,
                            objSinkCur.NextSinkDate.Date) < 0) &&
                            (DateTime.Compare(objSinkCur.NextSinkDate.Date,
                            dtNIPDate.Date) <= 0))
                        {
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                // SinkVal, Balance and SinkTill are kept as fractions of face (a
                                // rate of 5 becomes 0.05). PrincipleSink keeps the raw percentage,
                                // the same unit as RedemPct and the interest numerator here.
                                objSinkCur.SinkVal =
                                    Convert.ToDouble(f_objDataSet.Tables[0].Rows
                                    [nSinkDateCurrentIndex]["nScheduleRate"]) /
                                    100;

                                objSinkCur.Balance = objSinkCur.Balance -
                                    objSinkCur.SinkVal;

                                objSinkCur.SinkTill = objSinkCur.SinkTill +
                                    objSinkCur.SinkVal;

                                objSinkCur.SinkDate = Convert.ToDateTime
                                    (f_objDataSet.Tables[0].Rows
                                    [nSinkDateCurrentIndex]["dtScheduleDate"]);

                                objSinkCur.PrincipleSink = Convert.ToDouble
                                    (f_objDataSet.Tables[0].Rows
                                    [nSinkDateCurrentIndex]["nScheduleRate"]);

                                // Example: f_nRatioRedemAt 100, TotalSink 40, SinkTill 0.2 give
                                // 100×60/100 + 100×(0.4 − 0.2) = 60 + 20 = 80.
                                objSinkCur.RedemPct = (f_nRatioRedemAt *
                                    (100 - (objSinkCur.TotalSink)) / 100) + (100 *
                                    ((objSinkCur.TotalSink / 100) - objSinkCur.SinkTill));

                                nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;

                                if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                                {
                                    objSinkCur.NextSinkDate = Convert.ToDateTime
                                        (f_objDataSet.Tables[0].Rows
                                        [nSinkDateCurrentIndex]["dtScheduleDate"]);
                                }
                            }
                        }

                        // Same split as above, but the period here starts at LIP rather than at
                        // settlement.
                        if ((DateTime.Compare(dtLIPDate.Date,
                            objSinkCur.SinkDate.Date) < 0) &&
                            (DateTime.Compare(objSinkCur.SinkDate.Date,
                            dtNIPDate.Date) <= 0))
                        {
                            nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference
                                (dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                            // Holds the LIP-to-sink fraction. The next variable holds the
                            // sink-to-NIP fraction, both over the "Y" period length.
                            nDaysIPBtwSinkDateAndNIPDate = (GetDaysDifference
                                (dtLIPDate, objSinkCur.SinkDate, f_nDayConv, "D",
                                f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                            nNumOfInterestPaymentsBtwLIPNIP =
                                (GetDaysDifference
                                (objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D",
                                f_nCouponFreq)) / nDaysIPBtwLIPDateAndSinkDate;

                            nNumerator = (f_nRatioCpnRatetoCpnFreq *
                                ((objSinkCur.Balance * nNumOfInterestPaymentsBtwLIPNIP) +
                                ((objSinkCur.Balance + objSinkCur.SinkVal) *
                                nDaysIPBtwSinkDateAndNIPDate)));
                        }
                        else
                        {
                            nNumerator = objSinkCur.Balance * f_nRatioCpnRatetoCpnFreq;
                        }

                        // Principal added once and cleared, as in the single-period branch.
                        nNumerator = nNumerator + objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0;

                        // The window moves forward before discounting. The exponent uses
                        // m_nCouponNumber, which was already incremented for this period.
                        dtLIPDate = dtNIPDate;
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray + 1]);

                        // The loop accumulates without cPVPBf; the closing step applies cPVPBf
                        // once to the whole sum.
                        f_nProduct = f_nProduct + (objSinkCur.Multiplier *
                            ((nNumerator) / (Math.Pow(nProductBase, (m_nCouponNumber - 1 +
                            f_nRatioSettNIPtoCpnDays)))));

                        nNIPIndexOfArray++;
                    }

                    // The final stretch is measured against a notional period. It starts at the
                    // coupon date before the current index (the issue date when the index is 0)
                    // and lasts 12 / f_nCouponFreq months in integer division, for example 6
                    // months at frequency 2 and 3 at frequency 4.
                    DateTime dtnndate = m_dtIssueDateOnCalc;
                    if (nNIPIndexOfArray != 0)
                        dtnndate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray - 1]);

                    dtNIPDate = dtnndate.AddMonths((12 / f_nCouponFreq));

                    Double nDaysBtwNIDateAndNxtIPDate = GetDaysDifference
                        (dtnndate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                    Double nDaysBtwNIDateAndRedemDate = GetDaysDifference
                        (dtnndate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq);

                    // Redemption's share of that notional period, capped at 1 (for example 45 of
                    // 90 days gives 0.5). It is written back through ref so the caller and the
                    // duration method use the same value.
                    f_nRatioLastCpnMattolastCpnNxtCpn = nDaysBtwNIDateAndRedemDate /
                        nDaysBtwNIDateAndNxtIPDate;

                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1)
                    {
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1;
                    }

                    // A sink due in (LIP, redemption] is applied before the final flow, in the
                    // same way as inside the loop.
                    if ((DateTime.Compare(dtLIPDate.Date,
                        objSinkCur.NextSinkDate.Date) < 0) &&
                        (DateTime.Compare(objSinkCur.NextSinkDate.Date,
                        dtRedemDate.Date) <= 0))
                    {
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            objSinkCur.SinkVal = Convert.ToDouble
                                (f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;

                            objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;

                            objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;

                            objSinkCur.SinkDate = Convert.ToDateTime
                                (f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);

                            objSinkCur.PrincipleSink = Convert.ToDouble
                                (f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]);

                            objSinkCur.RedemPct = (f_nRatioRedemAt * (100 - (objSinkCur.TotalSink)) / 100)
                                + (100 * ((objSinkCur.TotalSink / 100) - objSinkCur.SinkTill));

                            nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;

                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCur.NextSinkDate = Convert.ToDateTime
                                    (f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                    }
                    // With a positive share, the final flow carries partial interest, principal
                    // and redemption, and is discounted by that share of a period beyond the last
                    // whole one.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        if ((DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0)
                            && (DateTime.Compare(objSinkCur.SinkDate.Date,
                            dtRedemDate.Date) <= 0))
                        {
                            nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference(dtLIPDate,
                                dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                            nDaysIPBtwSinkDateAndNIPDate =
                                (GetDaysDifference(dtLIPDate, objSinkCur.SinkDate, f_nDayConv,
                                "D", f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                            // Sink-to-redemption fraction, used in place of sink-to-NIP because
                            // the bond ends at redemption.
                            nNumOfInterestPaymentsBtwLIPNIP =
                                (GetDaysDifference(objSinkCur.SinkDate, dtRedemDate,
                                f_nDayConv, "D", f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                            nNumerator = f_nRatioCpnRatetoCpnFreq * ((objSinkCur.Balance *
                                nNumOfInterestPaymentsBtwLIPNIP) + ((objSinkCur.Balance +
                                objSinkCur.SinkVal) * nDaysIPBtwSinkDateAndNIPDate));

                        }
                        else
                        {
                            nNumerator = f_nRatioCpnRatetoCpnFreq * objSinkCur.Balance * f_nRatioLastCpnMattolastCpnNxtCpn;
                        }

                        nNumerator = nNumerator + objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0;

                        // f_nRatioAccAmttoFCV is subtracted from the summed value before cPVPBf
                        // scales the total.
                        f_nProduct = cPVPBf *
                            (f_nProduct + (objSinkCur.Multiplier * (objSinkCur.RedemPct +
                            nNumerator) /
                            (Math.Pow(nProductBase, (m_nCouponNumber - 1 +
                            f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn)))
                            - f_nRatioAccAmttoFCV));
                    }
                    else
                    {
                        // A share of 0 or less means no final interest; only the pending principal
                        // and redemption are discounted, without the extra fraction.
                        nNumerator = objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0;//To ensure the pincipal applied only once
                        f_nProduct = cPVPBf * (f_nProduct + (objSinkCur.Multiplier *
                            (nNumerator + objSinkCur.RedemPct) / (Math.Pow(nProductBase,
                            (m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays))) - f_nRatioAccAmttoFCV));
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableYTMProductValue()",
                    ex.Message.ToString(), 3);
            }
        }

        /// <summary>
        /// Calculates the Duration
        /// </summary>
        /// <param name="f_nYTM">Bond Yield</param>
        /// <param name="f_nCouponFreq">Coupon Frequency</param>
        /// <param name="f_nLIPDate">Last Interest Payout Date</param>
        /// <param name="f_nNIPDate">Next Interest Payout Date</param>
        /// <param name="f_nNIPIndexOfArray"></param>
        /// <param name="f_objCpnDatesArrList"></param>
        /// <param name="f_strKey">Hash Key for the Credit Ref Data</param>
        /// <param name="f_nRatioRedemAt"></param>
        /// <param name="f_nFaceVal"></param>
        /// <param name="f_nRatioCpnRatetoCpnFreq"></param>
        /// <param name="f_nRatioSettNIPtoCpnDays"></param>
        /// <param name="f_nRatioLastCpnMattolastCpnNxtCpn"></param>
        /// <param name="f_nRatioIssueFirstCpntoCpnDays"></param>
        /// <param name="f_nRatioSettNIPtoFirstCpn"></param>
        /// <param name="f_dtSettDate"></param>
        /// <param name="f_dtRedemDate"></param>
        /// <param name="f_objDataSet"></param>
        /// <param name="f_nSinkDateCurrentIndex"></param>
        /// <param name="f_objSinkCur"></param>
        /// <param name="f_nDayConv"></param>
        /// <returns>Duration</returns>
        private Double CalcFixRateSinkableDuration(Double f_nYTM, int f_nCouponFreq,
            DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray,
            System.Collections.ArrayList f_objCpnDatesArrList, string f_strKey,
            Double f_nRatioRedemAt, Double f_nFaceVal, Double f_nRatioCpnRatetoCpnFreq,
            Double f_nRatioSettNIPtoCpnDays, Double f_nRatioLastCpnMattolastCpnNxtCpn,
            Double f_nRatioIssueFirstCpntoCpnDays, Double f_nRatioSettNIPtoFirstCpn,
            DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet,
            int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur, int f_nDayConv,
            double f_nRedemValue)
        {
            // Accumulated only in the closing summation, so an exception before it returns 0.
            double nDuration = 0;
            try
            {
                // m_nCouponNumber comes from the last product-value call and is clamped to 1, so
                // the array has at least two slots.
                if (m_nCouponNumber < 1)
                {
                    m_nCouponNumber = 1;
                }
                double nPV = 0;
                double[] array;
                // One slot per discounted flow, indexed by nCy. If this walk produces more flows
                // than the product-value call counted, the index overflows; the catch logs it and
                // 0 is returned.
                array = new double[(m_nCouponNumber) + 1];
                double nDenr = 0;
                double nBase = 1 + (f_nYTM / (f_nCouponFreq));
                int nCy = 0;
                double nDayBtwIP = 0;

                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;

                DateTime dtNIPDate = f_nNIPDate;
                int nNIPIndexOfArray = f_nNIPIndexOfArray;
                DateTime dtLIPDate = f_nLIPDate;
                //num of interest payment periods from lipdate to nextippdate
                //Number of Interest Payment Periods from Last Interest Payment Date to Next Interest Payment Date
                double nNumOfInterestPaymentsBtwLIPNIP = 0;
                double nDaysIPBtwLIPDateAndSinkDate = 0;
                double nDaysIPBtwSinkDateAndNIPDate = 0;
                SinkCurrent objSinkCur = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;


                // Converts the pending principal from a percentage to a face amount (5 with face
                // 1000 gives 50). Sink rows applied later set it directly as SinkVal × f_nFaceVal,
                // the same unit.
                objSinkCur.PrincipleSink = (objSinkCur.PrincipleSink
                    * f_nFaceVal) / 100;
                double nNumerator = 0;

                //Present value product terms and their summation
                //for the period if both sett and red dates
                //are before first next coupon date
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // Time of the flow in periods: nCy plus the settlement fraction, for example 0
                    // + 0.3 = 0.3. The array stores PV × time / frequency, so at frequency 2 that
                    // flow's time counts as 0.15 years.
                    nDayBtwIP = (Convert.ToInt32(nCy) + f_nRatioSettNIPtoCpnDays);

                    // Only the issue-to-first-coupon interest, scaled by the settlement fraction,
                    // is discounted in this branch.
                    nPV = (objSinkCur.Multiplier * m_nNextCouponAmt *
                        f_nRatioIssueFirstCpntoCpnDays) *
                        (f_nRatioSettNIPtoCpnDays / Math.Pow(nBase, nDayBtwIP));

                    nDenr = nDenr + nPV;

                    array[nCy] = nPV * (nDayBtwIP) * (1 / (f_nCouponFreq * 1.0));

                    dtLIPDate = dtNIPDate;
                    nCy += 1;
                }
                else if ((DateTime.Compare(dtLIPDate.Date, dtSettDate.Date) <= 0)
                    && (DateTime.Compare(dtSettDate.Date, f_nNIPDate.Date) < 0)
                    && (DateTime.Compare(dtRedemDate.Date, f_nNIPDate.Date) < 0))
                {
                    // Single remaining period, mirroring the product-value branch but using
                    // m_nNextCouponAmt as the coupon and face-value units for principal.
                    nDayBtwIP = (Convert.ToInt32(nCy) + f_nRatioSettNIPtoCpnDays);

                    if ((DateTime.Compare(dtSettDate.Date, objSinkCur.SinkDate.Date) < 0)
                        && (DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0))
                    {
                        nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference(dtLIPDate,
                            dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                        nDaysIPBtwSinkDateAndNIPDate = (GetDaysDifference(dtSettDate,
                            objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq)
                            / nDaysIPBtwLIPDateAndSinkDate);

                        nNumOfInterestPaymentsBtwLIPNIP =
                            (GetDaysDifference(objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D",
                            f_nCouponFreq)) / nDaysIPBtwLIPDateAndSinkDate;

                        nNumerator = m_nNextCouponAmt * ((objSinkCur.Balance * nNumOfInterestPaymentsBtwLIPNIP) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nDaysIPBtwSinkDateAndNIPDate));
                    }
                    else
                    {
                        nNumerator = objSinkCur.Balance * f_nRatioSettNIPtoCpnDays * (m_nNextCouponAmt);
                    }

                    // Principal is added before discounting and then cleared so it enters only
                    // this flow.
                    nPV = (objSinkCur.Multiplier * (nNumerator + objSinkCur.PrincipleSink)) / Math.Pow(nBase, (nDayBtwIP));

                    objSinkCur.PrincipleSink = 0;

                    nDenr = nDenr + nPV;

                    array[nCy] = nPV * (nDayBtwIP) * (1 / (f_nCouponFreq * 1.0));

                    dtLIPDate = dtNIPDate;
                    nCy += 1;
                }
                else
                {
                    // First broken period when settlement precedes the first coupon date; the
                    // window then moves to the next coupon date.
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        nDayBtwIP = (Convert.ToInt32(nCy) + f_nRatioSettNIPtoCpnDays);
                        if (nBase != 0)
                        {
                            nPV = objSinkCur.Multiplier * (((m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays *
                                objSinkCur.Balance) + objSinkCur.PrincipleSink) /
                                Math.Pow(nBase, (nDayBtwIP)));
                            objSinkCur.PrincipleSink = 0;
                        }
                        nDenr = nDenr + nPV;
                        array[nCy] = nPV * (nDayBtwIP) * (1 / (f_nCouponFreq * 1.0));

                        dtLIPDate = dtNIPDate;
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray + 1]);

                        nCy += 1;
                        nNIPIndexOfArray += 1;
                    }

                    // Mirrors the product-value loop: one weighted flow per full period before
                    // redemption, with nCy as that flow's whole-period offset.
                    while (DateTime.Compare(dtNIPDate.Date, dtRedemDate.Date) < 0)
                    {
                        nDayBtwIP = (Convert.ToInt32(nCy) + f_nRatioSettNIPtoCpnDays);
                        //CF of any period from lipdate to nextipdate if 
                        //(nextsinkdate lies between lipdate and nextipdate) 
                        //add sinkpayment
                        if ((DateTime.Compare(dtLIPDate.Date, objSinkCur.NextSinkDate.Date) < 0)
                            && (DateTime.Compare(objSinkCur.NextSinkDate.Date, dtNIPDate.Date) <= 0))
                        {
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCur.SinkVal =
                                    Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;

                                objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;

                                objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;

                                objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);

                                // Principal in face units, for example 0.05 × 1000 = 50. RedemPct
                                // is rebuilt from f_nRedemValue in the same way LoadSinkStrc
                                // builds it.
                                objSinkCur.PrincipleSink = objSinkCur.SinkVal * f_nFaceVal;
                                objSinkCur.RedemPct = (f_nRedemValue * (100 - (objSinkCur.TotalSink)) / 100) + (100 * ((objSinkCur.TotalSink / 100) - objSinkCur.SinkTill));

                                nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;

                                if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                                {
                                    objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                                }
                            }
                        }
                        //if anysinkdatebetween lipdate andnextippdate
                        if ((DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0)
                            && (DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0))
                        {
                            nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                            nDaysIPBtwSinkDateAndNIPDate = (GetDaysDifference(dtLIPDate, objSinkCur.SinkDate,
                                f_nDayConv, "D", f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                            nNumOfInterestPaymentsBtwLIPNIP = (GetDaysDifference(objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq)) / nDaysIPBtwLIPDateAndSinkDate;

                            nNumerator = (m_nNextCouponAmt) * ((objSinkCur.Balance * nNumOfInterestPaymentsBtwLIPNIP) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nDaysIPBtwSinkDateAndNIPDate));
                        }
                        else
                        {
                            nNumerator = objSinkCur.Balance * (m_nNextCouponAmt);
                        }

                        nPV = (objSinkCur.Multiplier * (nNumerator + objSinkCur.PrincipleSink) / Math.Pow(nBase, (nDayBtwIP)));
                        objSinkCur.PrincipleSink = 0;

                        nDenr = nDenr + nPV;

                        array[nCy] = nPV * (nDayBtwIP) * (1 / (f_nCouponFreq * 1.0));
                        dtLIPDate = dtNIPDate;
                        //if the following condition is wrong maybe u are passing array with count one less than is necessary so pass one more 
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray + 1]);
                        nNIPIndexOfArray += 1;
                        nCy += 1;
                    }

                    // A sink due between the last coupon and redemption is applied before the
                    // final flow.
                    if ((DateTime.Compare(dtLIPDate.Date, objSinkCur.NextSinkDate.Date) < 0)
                        && (DateTime.Compare(objSinkCur.NextSinkDate.Date, f_dtRedemDate.Date) <= 0))
                    {
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            objSinkCur.SinkVal =
                                Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;

                            objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;

                            objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;

                            objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);

                            objSinkCur.PrincipleSink = objSinkCur.SinkVal * f_nFaceVal;
                            objSinkCur.RedemPct = (f_nRedemValue * (100 - (objSinkCur.TotalSink)) / 100) + (100 * ((objSinkCur.TotalSink / 100) - objSinkCur.SinkTill));

                            nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;

                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                    }


                    // Time of the final flow. With nCy 3, settlement fraction 0.4 and redemption
                    // share 0.5, it gives 3.4 + 0.5 − 1 = 2.9, half a period after the previous
                    // flow at 2.4.
                    nDayBtwIP = (Convert.ToInt32(nCy) + f_nRatioSettNIPtoCpnDays);

                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
                    {
                        nDayBtwIP = nDayBtwIP + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    }

                    if ((DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0)
                        && (DateTime.Compare(objSinkCur.SinkDate.Date, dtRedemDate.Date) <= 0))
                    {
                        nDaysIPBtwLIPDateAndSinkDate = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);

                        nDaysIPBtwSinkDateAndNIPDate = (GetDaysDifference(dtLIPDate, objSinkCur.SinkDate,
                            f_nDayConv, "D", f_nCouponFreq) / nDaysIPBtwLIPDateAndSinkDate);

                        nNumOfInterestPaymentsBtwLIPNIP = (GetDaysDifference(objSinkCur.SinkDate, dtRedemDate
                            , f_nDayConv, "D", f_nCouponFreq)) / nDaysIPBtwLIPDateAndSinkDate;

                        nNumerator = (m_nNextCouponAmt) * ((objSinkCur.Balance * nNumOfInterestPaymentsBtwLIPNIP) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nDaysIPBtwSinkDateAndNIPDate));
                    }
                    else
                    {
                        nNumerator = (objSinkCur.Balance) * (m_nNextCouponAmt) * f_nRatioLastCpnMattolastCpnNxtCpn;
                    }

                    // The redemption percentage becomes a face amount (80 with face 1000 gives
                    // 800) and is added to the final interest and principal.
                    nPV = objSinkCur.Multiplier * ((objSinkCur.RedemPct * f_nFaceVal) / 100 + (nNumerator + objSinkCur.PrincipleSink)) / (Math.Pow(nBase, (nDayBtwIP)));

                    objSinkCur.PrincipleSink = 0;

                    nDenr = nDenr + nPV;
                    array[nCy] = nPV * (nDayBtwIP) * (1 / (f_nCouponFreq * 1.0));
                }

                // Sums PV_k × t_k / freq over total PV, the PV-weighted average time in years.
                // Slots never written stay 0 from array creation and add nothing, and a zero total
                // PV leaves the result at 0.
                for (int nCnt = 0; nCnt <= nCy; nCnt++)
                {
                    if (nDenr != 0)
                    {
                        nDuration = nDuration + (array[nCnt] / nDenr);
                    }
                }
                return nDuration;
            }
            catch (Exception ex)
            {
                // The exception is logged and nDuration is returned as accumulated so far, usually
                // 0.
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableDuration()",
                                       ex.Message.ToString(), 3);
                return nDuration;
            }
            #endregion "Callable_Sinking_Bond_Calculation_FixedRate"
        }

        /// <summary>
        /// Load Sinking Structure
        /// </summary>
        /// <param name="l_objSinkCur"></param>
        /// <param name="pnRedemValue"></param>
        /// <param name="l_objDS"></param>
        /// <param name="dtNIPdate"></param>
        /// <param name="dtSettdate"></param>
        /// <returns></returns>
        public int LoadSinkStrc(ref Object l_objSinkCur, double f_nRedemValue,
            DataSet f_objDataSet, DateTime f_dtNIPdate, DateTime f_dtSettdate)
        {
            try
            {
                // Starts from an unsunk bond: Balance 100 (percent of face), with nothing sunk in
                // total or by settlement.
                SinkCurrent objSinkCur = new SinkCurrent();

                objSinkCur.TotalSink = 0;
                objSinkCur.SinkTillSett = 0;
                objSinkCur.Balance = 100;
                objSinkCur.BalanceTillSett = 100;
                objSinkCur.CurrentSinkIndex = -1;
                // Sets the initial sink date in 1700, so a window check such as LIP < SinkDate
                // fails for any later LIP until a row is applied.
                objSinkCur.SinkDate = DateTime.Parse("01-01-1700");
                objSinkCur.SinkVal = 0;
                objSinkCur.SinkTill = 0;
                // Stays -1 and is returned as -1 when the schedule table has no rows.
                int nCount = -1;
                objSinkCur.PrincipleSink = 0;

                // First pass totals every row's rate into TotalSink, which is used in the RedemPct
                // formula.
                if (f_objDataSet.Tables[0].Rows.Count > 0)
                {
                    nCount = 0;
                    for (; nCount < f_objDataSet.Tables[0].Rows.Count; nCount++)
                    {
                        objSinkCur.TotalSink = objSinkCur.TotalSink + Convert.ToDouble(f_objDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
                    }

                    // Second pass applies rows on or before the NIP date in table order and stops
                    // at the first later row. A lower-dated row placed after that row is never
                    // applied.
                    nCount = 0;
                    for (; nCount < f_objDataSet.Tables[0].Rows.Count; nCount++)
                    {
                        DateTime nSinkdate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nCount]["dtScheduleDate"]);
                        if (DateTime.Compare(nSinkdate.Date, f_dtNIPdate.Date) <= 0)
                        {
                            // Rows on or before settlement also go into SinkTillSett, which drives
                            // the Multiplier.
                            if (DateTime.Compare(nSinkdate.Date, f_dtSettdate.Date) <= 0)
                            {
                                objSinkCur.SinkTillSett = objSinkCur.SinkTillSett + Convert.ToDouble(f_objDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
                            }
                            // After the loop, SinkVal and PrincipleSink hold the last applied
                            // row's rate.
                            objSinkCur.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
                            objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;
                            objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;
                            objSinkCur.SinkDate = nSinkdate;
                            objSinkCur.CurrentSinkIndex = nCount;

                            //to be used by oldassetcal
                            objSinkCur.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nCount]["nScheduleRate"]);
                        }
                        else
                        {
                            // The first row after NIP becomes NextSinkDate, and its index is what
                            // gets returned. If every row is on or before NIP, nCount ends at
                            // Rows.Count and NextSinkDate is not set here.
                            objSinkCur.NextSinkDate = nSinkdate;
                            break;
                        }
                    }
                }
                // Everything here is in percent. Example: redemption value 100, TotalSink 40,
                // SinkTill 10 give 100×60/100 + 30 = 90.
                objSinkCur.RedemPct = (f_nRedemValue * (100 - (objSinkCur.TotalSink)) / 100) + (100 * ((objSinkCur.TotalSink - objSinkCur.SinkTill)) / 100);
                // Scales to fractions of face, the units the period walks use when they apply
                // further rows.
                objSinkCur.Balance = objSinkCur.Balance / 100;
                objSinkCur.SinkTill = objSinkCur.SinkTill / 100;
                // Copies the already scaled Balance, which reflects every row up to NIP, not only
                // those up to settlement.
                objSinkCur.BalanceTillSett = objSinkCur.Balance;
                objSinkCur.SinkVal = objSinkCur.SinkVal / 100.0;
                // Example: SinkTillSett 20 gives 1 / 0.8 = 1.25. SinkTillSett 100 divides by zero
                // in double arithmetic and yields positive infinity, with no exception.
                objSinkCur.Multiplier = 1.0 / (1.0 - (objSinkCur.SinkTillSett / 100.0));
                // Handed back as object through ref, so the caller must cast it to SinkCurrent.
                l_objSinkCur = objSinkCur;
                //for aging z-spread
                return nCount;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "LoadSinkStrc()", ex.Message.ToString(), 3);
                // Errors also return -1, the same as an empty table, and leave l_objSinkCur
                // unassigned.
                return -1;
            }
        }
    }
}
