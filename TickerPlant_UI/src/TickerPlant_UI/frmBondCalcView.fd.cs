/*
 * Solves for the yield at which a bond's discounted cash flows match a target value f_nLTP, for
 * bonds whose coupon rate changes at a step date and whose principal is repaid in stages from a
 * schedule in the first table of a DataSet. CalcSinkableStepRateBondYield treats
 * CalcSinkableStepRateYTMProductValue as a price function of yield. It first widens a bracket by
 * doubling a positive and a negative trial yield, then bisects until the computed product matches
 * f_nLTP within cAccuracy1, leaving the answer in the m_nYTM field. Each evaluation walks the
 * coupon dates from the next coupon date to redemption, loading schedule rows as their dates fall
 * into a period, splitting coupon accrual at sink and step dates, and summing discounted flows
 * into the ref product. The evaluator resets and advances the shared m_nCouponNumber field and
 * writes the final-period fraction back through a ref argument that the solver passes along; both
 * methods log exceptions through CErrorLog instead of throwing.
 */
#region Using Directive
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        /*********** YTM PARAMETERS FOR SINKING ********/


        #region Calculate Variable step up/down or sinkable tenor bond yield


        /******************************** CalcSinkableStepRateBondYield ********************************
Function to Calculate YTM for floating rate/Step Up - Step Down/Stepped Rate Bond.

LOGIC :
The function starts from point X = 1.
Then it calculated the Product of present value of the future cash flows multiplied by present value
factors.

cflow * PVPB(y,m,n)

Where,
		cflow: Coupon * Freq * Difference (f_nYTM - f_nCouponRate
       PVPB(y,m,n) = 1/((1 + y/m)^n)
       y = f_nYTM,
       m = Ratio of Coupon Freg to Coupons in a year.
       n = No of Coupons

If the product is greater than f_nLTP, value of X is progressively doubled till the product obtained is
lesser than f_nLTP.
Once this is found,
Succesive approximation is used till the product of present values multiplied by PVPBf is equal to
the f_nLTP.
******************************** CalcSinkableStepRateBondYield ********************************/
        #endregion Calculate Variable step up/down or sinkable tenor bond yield
        private void CalcSinkableStepRateBondYield
            (
	 double f_nLTP, 
     int f_nCouponFreq, 
     int f_nDayConv, 
	 DateTime f_dtLIPDate, 
     DateTime f_nNIPDate, 
     int f_nNIPIndexOfArray, 
	 ArrayList f_objCpnDatesArrList, 
     string f_strKey,
	 double f_nRatioCpnRatetoCpnFreq, 
     double f_nRatioSettNIPtoCpnDays, 
     double f_nRatioRedemAt, 
	 ref double f_nRatioLastCpnMattolastCpnNxtCpn, 
     double f_nRatioAccAmttoFCV,
	 double f_nRatioIssueFirstCpntoCpnDays, 
     DateTime f_dtSettDate, 
     DateTime f_dtRedemDate, 
	 double f_nCpnAmt1, 
     double f_nCpnAmt2, 
     DateTime f_dtStepDate,
	 double f_nRatioStepRatetoCpnFreq, 
     DataSet f_objDataSet, 
     int f_nSinkDateCurrentIndex, 
     SinkCurrent f_objSinkCur
			)
        {
            try
            {
                // The doubling loops aim to leave l_nX1 at a trial yield whose product is at or
                // below f_nLTP and l_nX2 at one whose product is at or above it; the bisection
                // below keeps that split.
                double l_nX1, l_nX2;
                double l_nProduct1 = 0;
                // Product from the previous bisection step; because it starts at 0, the stall test
                // in the first pass compares against zero.
                double l_nOldProduct1 = 0;

                // Trial yields start at +1 and -1. The search relies on the product falling as the
                // yield rises, so the positive trial is widened until it prices at or below f_nLTP
                // and the negative one until it prices at or above it.
                l_nX1 = 1;
                l_nX2 = -1;
                // The ref ratio argument is overwritten by every evaluation, so after the whole
                // search it holds the value from the last call.
                CalcSinkableStepRateYTMProductValue(l_nX1, 
                    f_nCouponFreq, 
                    f_nDayConv, 
                    f_dtLIPDate, 
                    f_nNIPDate, 
                    f_nNIPIndexOfArray,
                    f_objCpnDatesArrList,
                    f_strKey,
                    f_nRatioCpnRatetoCpnFreq,
                    f_nRatioSettNIPtoCpnDays, 
                    f_nRatioRedemAt,
                    ref f_nRatioLastCpnMattolastCpnNxtCpn,
                    f_nRatioAccAmttoFCV,
                    ref l_nProduct1,
                    f_nRatioIssueFirstCpntoCpnDays,
                    f_dtSettDate,
                    f_dtRedemDate,
                    f_nCpnAmt1,
                    f_nCpnAmt2,
                    f_dtStepDate,
                    f_nRatioStepRatetoCpnFreq,
                    f_objDataSet,
                    f_nSinkDateCurrentIndex,
                    f_objSinkCur
                    );
                // Doubling gives trial yields 1, 2, 4, 8 and so on, until the product drops to
                // f_nLTP or below.
                while (l_nProduct1 > f_nLTP)
                {
                    l_nX1 = l_nX1 * 2;
                    CalcSinkableStepRateYTMProductValue(l_nX1, 
                        f_nCouponFreq, 
                        f_nDayConv, 
                        f_dtLIPDate, 
                        f_nNIPDate, 
                        f_nNIPIndexOfArray,
                        f_objCpnDatesArrList,
                        f_strKey, 
                        f_nRatioCpnRatetoCpnFreq, 
                        f_nRatioSettNIPtoCpnDays, 
                        f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                        f_nRatioAccAmttoFCV, 
                        ref l_nProduct1, 
                        f_nRatioIssueFirstCpntoCpnDays, 
                        f_dtSettDate, 
                        f_dtRedemDate, 
                        f_nCpnAmt1, 
                        f_nCpnAmt2,
                        f_dtStepDate, 
                        f_nRatioStepRatetoCpnFreq, 
                        f_objDataSet, 
                        f_nSinkDateCurrentIndex, 
                        f_objSinkCur);
                    // Widening stops once the trial yield passes cMaxYTM in size, even if the
                    // product is still above f_nLTP, so the bracket may not straddle the target.
                    if (Math.Abs(l_nX1) > cMaxYTM)
                        break;
                }

                // l_nProduct1 is reused for every evaluation, so the upper-side result is cleared
                // before the lower trial is priced.
                l_nProduct1 = 0;
                // At -1 the discount base is 1 - 1/f_nCouponFreq; with an annual frequency that
                // base is 0, and the evaluator returns at once with a product of 0.
                CalcSinkableStepRateYTMProductValue(l_nX2, 
                    f_nCouponFreq, 
                    f_nDayConv, 
                    f_dtLIPDate, 
                    f_nNIPDate, 
                    f_nNIPIndexOfArray,
                    f_objCpnDatesArrList,
                    f_strKey,
                    f_nRatioCpnRatetoCpnFreq, 
                    f_nRatioSettNIPtoCpnDays, 
                    f_nRatioRedemAt, 
                    ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                    f_nRatioAccAmttoFCV, 
                    ref l_nProduct1, 
                    f_nRatioIssueFirstCpntoCpnDays, 
                    f_dtSettDate, 
                    f_dtRedemDate, 
                    f_nCpnAmt1, 
                    f_nCpnAmt2, 
                    f_dtStepDate, 
                    f_nRatioStepRatetoCpnFreq, 
                    f_objDataSet, 
                    f_nSinkDateCurrentIndex, 
                    f_objSinkCur
                    );

                // A zero product, as in the annual-frequency case above, skips widening, so l_nX2
                // stays at -1.
                if (l_nProduct1 != 0)
                {
                    // Doubling gives -2, -4, -8 and so on, until the product reaches f_nLTP.
                    while (l_nProduct1 < f_nLTP)
                    {
                        l_nX2 = l_nX2 * 2;
                        CalcSinkableStepRateYTMProductValue(l_nX2,
                            f_nCouponFreq,
                            f_nDayConv,
                            f_dtLIPDate,
                            f_nNIPDate,
                            f_nNIPIndexOfArray,
                            f_objCpnDatesArrList,
                            f_strKey, 
                            f_nRatioCpnRatetoCpnFreq, 
                            f_nRatioSettNIPtoCpnDays, 
                            f_nRatioRedemAt, 
                            ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                            f_nRatioAccAmttoFCV, 
                            ref l_nProduct1, 
                            f_nRatioIssueFirstCpntoCpnDays, 
                            f_dtSettDate,
                            f_dtRedemDate,
                            f_nCpnAmt1,
                            f_nCpnAmt2, 
                            f_dtStepDate,
                            f_nRatioStepRatetoCpnFreq, 
                            f_objDataSet, 
                            f_nSinkDateCurrentIndex, 
                            f_objSinkCur);
                        // Same size bound as the upper side, so the loop ends even if f_nLTP is
                        // never reached.
                        if (Math.Abs(l_nX2) > cMaxYTM)
                            break;
                    }
                }

                // First bisection point; with l_nX1 = 2 and l_nX2 = -1 it is 0.5.
                m_nYTM = (l_nX1 + l_nX2) / 2;
                
                // Runs until one of the break tests at the end of the body fires, or until both
                // header conditions fail together.
                while (Math.Abs(l_nProduct1 - f_nLTP) > cAccuracy1 || Math.Abs(m_nYTM) < cMaxYTM)
                {
                    // Each pass prices the current midpoint; m_nYTM is the field that holds the
                    // result when the method returns.
                    l_nProduct1 = 0;
                    CalcSinkableStepRateYTMProductValue(m_nYTM,
                        f_nCouponFreq,
                        f_nDayConv,
                        f_dtLIPDate,
                        f_nNIPDate,
                        f_nNIPIndexOfArray,
                        f_objCpnDatesArrList,
                        f_strKey, 
                        f_nRatioCpnRatetoCpnFreq,
                        f_nRatioSettNIPtoCpnDays,
                        f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn,
                        f_nRatioAccAmttoFCV,
                        ref l_nProduct1,
                        f_nRatioIssueFirstCpntoCpnDays, 
                        f_dtSettDate, 
                        f_dtRedemDate, 
                        f_nCpnAmt1, 
                        f_nCpnAmt2, 
                        f_dtStepDate, 
                        f_nRatioStepRatetoCpnFreq, 
                        f_objDataSet, 
                        f_nSinkDateCurrentIndex, 
                        f_objSinkCur);

                    // A product above f_nLTP makes the midpoint the new l_nX2, the side pricing
                    // above the target; otherwise it becomes l_nX1. For example, bracket -1 to 2
                    // with midpoint 0.5 pricing above f_nLTP becomes 0.5 to 2, and the next
                    // midpoint is 1.25.
                    if (l_nProduct1 > f_nLTP)
                        l_nX2 = m_nYTM;
                    else
                        l_nX1 = m_nYTM;
                    // m_nYTM moves to the new midpoint before the exit tests, so on break the
                    // result is the midpoint of the narrowed bracket, not the yield just priced.
                    m_nYTM = (l_nX1 + l_nX2) / 2;
                    // Stops when the product is within cAccuracy1 of f_nLTP, when the bracket or
                    // midpoint can no longer shrink in double precision, or when two successive
                    // products differ by less than cAccuracy1.
                    if (Math.Abs(l_nProduct1 - f_nLTP) < cAccuracy1 ||
                        Math.Abs(l_nX2 - l_nX1) <= 0 ||
                        Math.Abs(l_nProduct1 - l_nOldProduct1) < cAccuracy1 ||
                        Math.Abs(m_nYTM - l_nX1) <= 0 ||
                        Math.Abs(m_nYTM - l_nX2) <= 0)
                        break;
                    // Kept for the stall test on the next pass.
                    l_nOldProduct1 = l_nProduct1;
                }

            }

            catch (Exception e1)
            {
                // The exception is logged under this method's name and not rethrown; m_nYTM keeps
                // the last midpoint assigned, or its earlier value if none was assigned.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CalcSinkableStepRateBondYield()", e1.Message, enmTTLog.Exception);
            }
        }

        /******************************** CalcSinkableStepRateBondYield ********************************/


        #region Calculate Variable step up/down or sinkable tenor bond yield value

        /******************************** CalcSinkableStepRateYTMProductValue ********************************
Gives the Product of Future Cash Flows multiplied by Present Value Factor.

cflow * PVPB(y,m,n)

Where,
		cflow: Coupon * Freq * Difference (f_nYTM - f_nCouponRate
       PVPB(y,m,n) = 1/((1 + y/m)^n)
       y = f_nYTM,
       m = Ratio of Coupon Freg to Coupons in a year.
       n = No of Coupons
******************************** CalcSinkableStepRateYTMProductValue ********************************/
        #endregion Calculate Variable step up/down or sinkable tenor bond yield value
        private void CalcSinkableStepRateYTMProductValue(
            double f_nYTM,
            int f_nCouponFreq,
            int f_nDayConv,
            DateTime f_dtLIPDate,
            DateTime f_dtNIPDate,
            int f_nNIPIndexOfArray,
            ArrayList f_objCpnDatesArrList,
            string f_strKey,
            double f_nRatioCpnRatetoCpnFreq,
            double f_nRatioSettNIPtoCpnDays,
            double f_nRatioRedemAt,
            ref double f_nRatioLastCpnMattolastCpnNxtCpn,
            double f_nRatioAccAmttoFCV,
            ref double f_nProduct,
            double f_nRatioIssueFirstCpntoCpnDays,
            DateTime f_dtSettDate, 
            DateTime f_dtRedemDate, 
            double f_nCpnAmt1, 
            double f_nCpnAmt2, 
            DateTime f_dtStepDate, 
            double f_nRatioStepRatetoCpnFreq, 
            DataSet f_objDataSet, 
            int f_nSinkDateCurrentIndex, 
            SinkCurrent f_objSinkCur)
        {
            try
            {
                // T1 is settlement and T2 redemption; T3 is the start of the period being priced
                // (first the last coupon date) and T4 its end.
                DateTime l_dtT1 = f_dtSettDate;
                DateTime l_dtT2 = f_dtRedemDate;
                DateTime l_dtT3 = f_dtLIPDate;
                double l_nPVPBFactor = 0;
                double l_nCouponRate = 0;

                // Reset on every call so the sum starts from zero whatever value the caller passed
                // by ref.
                f_nProduct = 0;

                // The per-period coupon rate in force at settlement.
                l_nCouponRate = f_nRatioCpnRatetoCpnFreq;

                // Only the date parts are compared, so settlement on the step date itself already
                // takes the step rate.
                if (DateTime.Compare(l_dtT1.Date, f_dtStepDate.Date) >= 0)
                {
                    l_nCouponRate = f_nRatioStepRatetoCpnFreq;
                }

                // Discount base per coupon period: with f_nYTM = 0.08 and f_nCouponFreq = 2 it is
                // 1.04. A flow counted as number k is divided by this base raised to k - 1 +
                // f_nRatioSettNIPtoCpnDays, so with a ratio of 0.5 the second flow is divided by
                // 1.04^1.5, about 1.0606.
                l_nPVPBFactor = 1 + f_nYTM / f_nCouponFreq;
                // Dividing by a power of a zero base would give infinity, so the call returns with
                // the product at 0, which the solver checks for at its negative trial.
                if (l_nPVPBFactor == 0)
                {
                    return;
                }

                // m_nCouponNumber is a field that is reset on each call and raised once per
                // discounted flow; it sets each flow's discount exponent.
                m_nCouponNumber = 0;
                // The walk starts at the next coupon date and its index in f_objCpnDatesArrList;
                // the index then keeps tracking the list position of l_dtT4 as the loop advances.
                DateTime l_dtT4 = f_dtNIPDate;
                int l_nArrayIndex1 = f_nNIPIndexOfArray;

                double l_nDaysPeriod = 0;
                double l_nRatioDaysNipLipToPaydate = 0;
                double l_nRatioDaysNipLipToSinkdate = 0;
                double l_nRatioDaysNipLipToStepToPaydate = 0;

                // Working sink state: Balance, SinkVal, SinkDate, PrincipleSink, RedemPct and
                // NextSinkDate are read and updated on this object as schedule rows are reached.
                SinkCurrent l_objSinkCurTemp = f_objSinkCur;
                // Position of the next unread row in f_objDataSet.Tables[0]; rows are consumed in
                // order through this index.
                int l_nSinkDateCurrentIndexTemp = f_nSinkDateCurrentIndex;

                // Coupon cash for the period being priced, as a per-period rate times the
                // outstanding balance, plus any principal sunk in it.
                double l_nRatioCouponRateValues = 0;

                // Case when the date is before the first Coupon DateTime
                #region Date is less than First coupon date

                // Comparison is based upon the settlement DateTime value and 
                // first Coupon DateTime.
                // if T1 is before the first Coupon DateTime.
                // Then use a different formula for Calculation of Future cash flows
                // Which represents the situation for the Accrued Interest.
                if (DateTime.Compare(l_dtT1.Date, m_dtFirstCouponDateOnCalc.Date) < 0 &&
                    DateTime.Compare(l_dtT2.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    // Settlement and redemption both precede the first coupon date, so the bond is
                    // one flow: redemption plus an irregular first coupon scaled by the
                    // issue-to-first-coupon and settlement ratios. Because m_nCouponNumber is 1,
                    // the discount uses only the settlement fraction, and no accrued amount is
                    // subtracted in this case.
                    m_nCouponNumber++;
                    f_nProduct = l_objSinkCurTemp.Multiplier * cPVPBf *
                        ((l_objSinkCurTemp.RedemPct + l_nCouponRate * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays) /
                        Math.Pow(l_nPVPBFactor, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                #endregion Date is less than First coupon date
                else
                {
                    //if T1 is between the previous Coupon Date and the Next Coupon DateTime
                    //i.e. LIP Date < Settlement DateTime < NIP DateTime.
                    // or is less than NIP and NIP is not equal to Redemption DateTime.
                    if (DateTime.Compare(f_dtLIPDate.Date, l_dtT1.Date) <= 0 &&
                        DateTime.Compare(l_dtT1.Date, f_dtNIPDate.Date) < 0 &&
                        DateTime.Compare(l_dtT2.Date, f_dtNIPDate.Date) < 0)
                    {
                        // Settlement is on or after the last coupon date and before the next one,
                        // and redemption comes before that next date, so only one discounted flow
                        // remains.
                        m_nCouponNumber++;
                        // Calculation of Ratio of Days between T4-T0, i.e. the fraction of days
                        // between the coupon dates and the next coupon date from settlement DateTime.
                        if (DateTime.Compare(l_dtT1.Date, f_dtStepDate.Date) < 0 &&
                            DateTime.Compare(f_dtStepDate.Date, l_dtT2.Date) < 0)
                        {
                            // The step date falls strictly between settlement and redemption, so
                            // the coupon is split at it; the sink date then decides whether a
                            // third split point is needed.
                            if (DateTime.Compare(l_dtT1.Date, l_objSinkCurTemp.SinkDate.Date) < 0 &&
                                DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, l_dtT2.Date) <= 0)
                            {
                                // Sink on or before the step: settlement to sink earns the old
                                // rate on the pre-sink amount Balance + SinkVal, sink to step
                                // earns the old rate on Balance, and step to redemption earns the
                                // step rate on Balance.
                                if (DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, f_dtStepDate.Date) <= 0)
                                {
                                    // Each segment's day count is divided by the full last-to-next
                                    // coupon period, counted with flag "Y", so segments are
                                    // fractions of one period. For example, 30, 60 and 40 days in
                                    // a 182-day period give about 0.165, 0.330 and 0.220.
                                    l_nDaysPeriod = GetDaysDifference(f_dtLIPDate, l_dtT4, f_nDayConv, "Y",
                                        f_nCouponFreq);
                                    l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                          l_dtT1, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) 
                                        / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                        l_objSinkCurTemp.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq)
                                        / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                        f_dtStepDate, l_dtT2, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioCouponRateValues = f_nRatioCpnRatetoCpnFreq *
                                                               ((l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal)
                                                                * l_nRatioDaysNipLipToPaydate + l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate)
                                                               + f_nRatioStepRatetoCpnFreq * l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToStepToPaydate;
                                }
                                else
                                {
                                    // Sink after the step: settlement to step earns the old rate
                                    // and step to sink earns the step rate, both on Balance +
                                    // SinkVal; sink to redemption earns the step rate on Balance.
                                    l_nDaysPeriod = GetDaysDifference(f_dtLIPDate, l_dtT4, 
                                        f_nDayConv, "Y", f_nCouponFreq);
                                    l_nRatioDaysNipLipToPaydate = GetDaysDifference(l_dtT1, f_dtStepDate,
                                    f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToSinkdate = GetDaysDifference(f_dtStepDate,
                                        l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(l_objSinkCurTemp.SinkDate,
                                        l_dtT2, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioCouponRateValues = (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) *
                                                               (f_nRatioStepRatetoCpnFreq * l_nRatioDaysNipLipToSinkdate
                                                                + f_nRatioCpnRatetoCpnFreq * l_nRatioDaysNipLipToPaydate) +
                                            l_objSinkCurTemp.Balance * f_nRatioStepRatetoCpnFreq * l_nRatioDaysNipLipToStepToPaydate;
                                }
                            }
                            else
                            {
                                // No sink in the window: Balance earns the old rate up to the step
                                // date and the step rate after it.
                                l_nDaysPeriod = GetDaysDifference(f_dtLIPDate, l_dtT4, f_nDayConv, "Y", 
                                    f_nCouponFreq);
                                l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                    l_dtT1, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                    f_dtStepDate, l_dtT2, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                l_nRatioCouponRateValues = l_objSinkCurTemp.Balance * (f_nRatioCpnRatetoCpnFreq * 
                                    l_nRatioDaysNipLipToPaydate + f_nRatioStepRatetoCpnFreq * l_nRatioDaysNipLipToStepToPaydate);
                            }
                        }
                        else if (DateTime.Compare(l_dtT1.Date, l_objSinkCurTemp.SinkDate.Date) < 0 &&
                        DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, l_dtT4.Date) <= 0)
                        {
                            // No step in the window but a sink date after settlement and on or
                            // before the next coupon date: Balance + SinkVal earns the current
                            // rate up to the sink, and Balance earns it from the sink to l_dtT4.
                            l_nDaysPeriod = GetDaysDifference(f_dtLIPDate, l_dtT4, f_nDayConv, "Y", 
                                f_nCouponFreq);
                            l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                    l_dtT1, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq)
                                / l_nDaysPeriod;
                            l_nRatioDaysNipLipToSinkdate = GetDaysDifference(l_objSinkCurTemp.SinkDate,
                                l_dtT4, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                            // The two day ratios together already cover Sett DateTime to the
                            // Next Coupon DateTime.
                            //coupon rate is divided by the no of coupons within a year.
                            l_nRatioCouponRateValues = l_nCouponRate *
                                                       (l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate + (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToPaydate);
                        }
                        else
                        {
                            // Addition factor is multiplied by ratio of Sett DateTime-Coupon DateTime and
                            // Coupon DateTime - Next Coupon DateTime.
                            //coupon rate is divided by the no of coupons within a year.
                            l_nRatioCouponRateValues = f_nRatioSettNIPtoCpnDays * l_nCouponRate * l_objSinkCurTemp.Balance;
                        }
                        // Principal sunk but not yet paid is added once and then cleared, so no
                        // later flow repeats it.
                        l_nRatioCouponRateValues = l_nRatioCouponRateValues + l_objSinkCurTemp.PrincipleSink;
                        l_objSinkCurTemp.PrincipleSink = 0;
                        // The single flow is the redemption percent plus coupon and principal,
                        // scaled by Multiplier and cPVPBf and discounted by the settlement
                        // fraction.
                        f_nProduct = cPVPBf * l_objSinkCurTemp.Multiplier * (l_objSinkCurTemp.RedemPct + 
                            l_nRatioCouponRateValues) / Math.Pow(l_nPVPBFactor,
                                        m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                    }
                    /******************************* For Calculating YTM when the T1 falls between the coupon DateTime. ********************************/
                    else
                    {
                        // If the Settlement DateTime is between the First Coupon Date and Issue DateTime
                        if (DateTime.Compare(l_dtT1.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                        {
                            // Settlement is before the first coupon date but redemption is later,
                            // so the first flow pays the irregular first coupon, scaled by the
                            // issue-to-first-coupon ratio, plus any pending sunk principal.
                            m_nCouponNumber++;
                            if (l_nPVPBFactor != 0)
                            {
                                f_nProduct = l_objSinkCurTemp.Multiplier * 
                                    (l_nCouponRate * f_nRatioIssueFirstCpntoCpnDays + l_objSinkCurTemp.PrincipleSink) /
                                    Math.Pow(l_nPVPBFactor, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                                l_objSinkCurTemp.PrincipleSink = 0;
                            }
                            // Moves the period window forward one coupon date; the step rate takes
                            // over if the step date is on or before the new period start.
                            l_dtT3 = l_dtT4;
                            if (DateTime.Compare(f_dtStepDate.Date, l_dtT3.Date) <= 0)
                            {
                                l_nCouponRate = f_nRatioStepRatetoCpnFreq;
                            }
                            // Reads the list entry after the current one; an index past the end
                            // throws, and the handler below logs it, leaving f_nProduct at the
                            // first flow.
                            l_dtT4 = Convert.ToDateTime(f_objCpnDatesArrList[l_nArrayIndex1 + 1]);
                            l_nArrayIndex1 = l_nArrayIndex1 + 1;
                        }

                        // Loop till the redemption DateTime.

                        /******************************* For Calculating YTM when comparing principal sinkings ********************************/

                        while (DateTime.Compare(l_dtT4.Date, l_dtT2.Date) < 0)
                        {
                            // Each coupon period ending before redemption adds one discounted
                            // flow, and the counter raises that flow's exponent by one.
                            m_nCouponNumber++;

                            // A schedule row is applied only when its date is after the period
                            // start and on or before the period end, and only while rows remain;
                            // at most one row is applied per period.
                            if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.NextSinkDate.Date) < 0 &&
                                DateTime.Compare(l_objSinkCurTemp.NextSinkDate.Date, l_dtT4.Date) <= 0 &&
                                l_nSinkDateCurrentIndexTemp < f_objDataSet.Tables[0].Rows.Count)
                            {
                                // nScheduleRate is read as a percentage. A rate of 10 makes
                                // SinkVal 0.1, lowers Balance by 0.1 and adds 0.1 to SinkTill,
                                // while PrincipleSink keeps the raw 10 as the principal paid in
                                // this period's flow.
                                l_objSinkCurTemp.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["nScheduleRate"]) / 100;
                                l_objSinkCurTemp.Balance = l_objSinkCurTemp.Balance - l_objSinkCurTemp.SinkVal;
                                l_objSinkCurTemp.SinkTill = l_objSinkCurTemp.SinkTill + l_objSinkCurTemp.SinkVal;
                                l_objSinkCurTemp.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["dtScheduleDate"]);
                                l_objSinkCurTemp.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["nScheduleRate"]);
                                // Redemption percent for the remaining principal: with
                                // f_nRatioRedemAt = 100, TotalSink = 40 and SinkTill = 0.1 it is
                                // 100 * 60 / 100 + 100 * (0.4 - 0.1) = 60 + 30 = 90.
                                l_objSinkCurTemp.RedemPct = f_nRatioRedemAt * (100 - l_objSinkCurTemp.TotalSink) / 100 + 100 * (l_objSinkCurTemp.TotalSink / 100 - l_objSinkCurTemp.SinkTill);
                                // Advances to the next row and reads its date so the next period
                                // can test it. After the last row, NextSinkDate keeps its old
                                // value and the row-count check blocks further loads.
                                l_nSinkDateCurrentIndexTemp++;
                                if (l_nSinkDateCurrentIndexTemp < f_objDataSet.Tables[0].Rows.Count)
                                {
                                    l_objSinkCurTemp.NextSinkDate = (Convert.ToDateTime(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp][
                                        "dtScheduleDate"]));
                                }
                            }
                            #region approximating sinkfund at step date

                            /******************************* For Calculating YTM when stepped tenor falls between coupon DateTimes ********************************/


                            if (DateTime.Compare(l_dtT3.Date, f_dtStepDate.Date) < 0 &&
                                DateTime.Compare(f_dtStepDate.Date, l_dtT4.Date) <= 0)
                            {
                                // Here the step date lies in this period, after its start and on
                                // or before its end; a sink date in the same period adds a second
                                // split point.
                                if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.SinkDate.Date) < 0 && DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, l_dtT4.Date) <= 0)
                                {
                                    // Sink on or before the step: start to sink earns the old rate
                                    // on Balance + SinkVal, sink to step earns the old rate on
                                    // Balance, and step to period end earns the step rate on
                                    // Balance.
                                    if (DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, f_dtStepDate.Date) <= 0)
                                    {
                                        // The period length comes from the start-to-end count with
                                        // flag "Y", and each segment ratio divides a "D" count by
                                        // it.
                                        l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, 
                                            f_nDayConv, "Y", f_nCouponFreq);
                                        l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                                l_dtT3, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                            l_objSinkCurTemp.SinkDate, f_dtStepDate, f_nDayConv, "D",
                                            f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                            f_dtStepDate, l_dtT4, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioCouponRateValues = f_nRatioCpnRatetoCpnFreq *
                                                     ((l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToPaydate +
                                                     l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate)
                                                     + f_nRatioStepRatetoCpnFreq * l_nRatioDaysNipLipToStepToPaydate * l_objSinkCurTemp.Balance;
                                    }
                                    else
                                    {
                                        // Sink after the step: start to step earns the old rate
                                        // and step to sink earns the step rate, both on Balance +
                                        // SinkVal; sink to period end earns the step rate on
                                        // Balance.
                                        l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, 
                                            f_nDayConv, "Y", f_nCouponFreq);
                                        l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                                l_dtT3, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                            f_dtStepDate, l_objSinkCurTemp.SinkDate, f_nDayConv, "D",
                                            f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                            l_objSinkCurTemp.SinkDate, l_dtT4, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioCouponRateValues = f_nRatioStepRatetoCpnFreq *
                                                     (l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToStepToPaydate +
                                                     (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToSinkdate)
                                                     + f_nRatioCpnRatetoCpnFreq * l_nRatioDaysNipLipToPaydate * (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal);
                                    }
                                }
                                else
                                {
                                    // No sink in this period: Balance earns the old rate before
                                    // the step date and the step rate after it.
                                    l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, 
                                        f_nDayConv, "Y", f_nCouponFreq);
                                    l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                            l_dtT3, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                        f_dtStepDate, l_dtT4, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioCouponRateValues = l_objSinkCurTemp.Balance * (l_nRatioDaysNipLipToPaydate * f_nRatioCpnRatetoCpnFreq
                                                            + l_nRatioDaysNipLipToStepToPaydate * f_nRatioStepRatetoCpnFreq);
                                }
                                // Whole periods from here on use the step rate.
                                l_nCouponRate = f_nRatioStepRatetoCpnFreq;
                            }
                            /******************************* For Calculating YTM when sinking tenor falls between coupon DateTimes ********************************/

                            else if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.SinkDate.Date) < 0 &&
                            DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, l_dtT4.Date) <= 0)
                            {
                                // Only a sink date falls in this period: Balance + SinkVal earns
                                // the current rate up to it, and Balance earns it from there to
                                // the period end. For example, a sink 91 days into a 182-day
                                // period with Balance 0.9, SinkVal 0.1 and rate 0.04 gives 0.04 *
                                // (0.9 * 0.5 + 1.0 * 0.5) = 0.038.
                                l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, f_nDayConv, "Y",
                                    f_nCouponFreq);
                                l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                        l_dtT3, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                    l_objSinkCurTemp.SinkDate, l_dtT4, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                l_nRatioCouponRateValues = l_nCouponRate * (l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate +
                                                           (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToPaydate);
                            }
                            else
                            {
                                // No event in the period, so a full per-period coupon is paid on
                                // the outstanding balance.
                                l_nRatioCouponRateValues = l_nCouponRate * l_objSinkCurTemp.Balance;
                            }
                            // Principal sunk in this period is added to its flow once and then
                            // cleared.
                            l_nRatioCouponRateValues = l_nRatioCouponRateValues + l_objSinkCurTemp.PrincipleSink;
                            l_objSinkCurTemp.PrincipleSink = 0;
                            // The window advances before discounting; the exponent uses only the
                            // counter and the settlement fraction, so this order does not change
                            // the flow's value.
                            l_dtT3 = l_dtT4;
                            // Requires another coupon date after the current one in the list; the
                            // loop test then compares it with redemption.
                            l_dtT4 = Convert.ToDateTime(f_objCpnDatesArrList[l_nArrayIndex1 + 1]);
                            // These interim flows are not multiplied by cPVPBf here; the final
                            // step applies cPVPBf to the whole running sum.
                            f_nProduct = f_nProduct + l_objSinkCurTemp.Multiplier * l_nRatioCouponRateValues / Math.Pow(l_nPVPBFactor, 
                                m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays);
                            l_nArrayIndex1 = l_nArrayIndex1 + 1;

                            #endregion
                        }

                        #region Calc process for Redemption DateTime between coupon periods

                        // Start date of the period containing redemption: the list entry before
                        // l_dtT4, or the issue date when l_dtT4 is the first list entry.
                        DateTime l_dtLastCpnDate;
                        if (l_nArrayIndex1 == 0)
                        {
                            l_dtLastCpnDate = m_dtIssueDateOnCalc;
                        }
                        else
                        {
                            l_dtLastCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[l_nArrayIndex1 - 1]);
                        }

                        // Nominal end of that period, one coupon interval later: 12 /
                        // f_nCouponFreq months by integer division, so 6 months for frequency 2
                        // and 3 for frequency 4.
                        l_dtT4 = l_dtLastCpnDate.AddMonths(12 / f_nCouponFreq);
                        double l_nTemp1 = GetDaysDifference(l_dtLastCpnDate, l_dtT4, f_nDayConv, "Y", f_nCouponFreq);
                        double l_nTemp2 = GetDaysDifference(l_dtLastCpnDate, l_dtT2, f_nDayConv, "D", f_nCouponFreq);
                        // Fraction of the final period elapsed at redemption; for example, 91 days
                        // against a 182-day period gives 0.5. The value is written back to the
                        // caller through the ref argument.
                        f_nRatioLastCpnMattolastCpnNxtCpn = l_nTemp2 / l_nTemp1;
                        // Capped at 1 so the final flow is never accrued or discounted past one
                        // full period.
                        if (f_nRatioLastCpnMattolastCpnNxtCpn > 1)
                        {
                            f_nRatioLastCpnMattolastCpnNxtCpn = 1;
                        }

                        #endregion Calc process for Redemption DateTime between coupon periods

                            // Applies one more schedule row if its date is after the final period
                            // start and on or before redemption, with the same updates as inside
                            // the loop.
                            if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.NextSinkDate.Date)
                                < 0  && DateTime.Compare(l_objSinkCurTemp.NextSinkDate.Date, f_dtRedemDate.Date) <= 0 &&
                                l_nSinkDateCurrentIndexTemp < f_objDataSet.Tables[0].Rows.Count)
                            {
                                l_objSinkCurTemp.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["nScheduleRate"]) / 100;
                                l_objSinkCurTemp.Balance = l_objSinkCurTemp.Balance - l_objSinkCurTemp.SinkVal;
                                l_objSinkCurTemp.SinkTill = l_objSinkCurTemp.SinkTill + l_objSinkCurTemp.SinkVal;
                                l_objSinkCurTemp.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["dtScheduleDate"]);
                                l_objSinkCurTemp.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp]["nScheduleRate"]);
                                l_objSinkCurTemp.RedemPct = f_nRatioRedemAt * (100 - l_objSinkCurTemp.TotalSink) / 100 +
                                                            100 * (l_objSinkCurTemp.TotalSink / 100 - l_objSinkCurTemp.SinkTill);
                                l_nSinkDateCurrentIndexTemp++;
                                if ((l_nSinkDateCurrentIndexTemp) < (f_objDataSet.Tables[0].Rows.Count))
                                {
                                    l_objSinkCurTemp.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[l_nSinkDateCurrentIndexTemp][
                                        "dtScheduleDate"]);
                                }
                            }

                            // A positive fraction means redemption falls after the final period
                            // start, so a partial coupon is paid with redemption; zero or less
                            // goes to the branch below.
                            if (f_nRatioLastCpnMattolastCpnNxtCpn > 0)
                            {
                                /******************************** Last Cash Flow is calculated when Redemption DateTime is between the coupon periods ********************************/

                                if (DateTime.Compare(l_dtT3.Date, f_dtStepDate.Date) < 0
                                    && DateTime.Compare(f_dtStepDate.Date, f_dtRedemDate.Date) <= 0)
                                {
                                    // Step date inside the final period: the split rules match the
                                    // loop, but segments end at redemption instead of the period
                                    // end, while the ratios still divide by the nominal full
                                    // period.
                                    if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.SinkDate.Date) <= 0 && DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, f_dtRedemDate.Date) <= 0) 
                                    {
                                        if (DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, f_dtStepDate.Date) <= 0)
                                        {
                                            // Sink on or before the step: the old rate on Balance
                                            // + SinkVal to the sink, the old rate on Balance to
                                            // the step, then the step rate on Balance to
                                            // redemption.
                                            l_nDaysPeriod = GetDaysDifference(
                                                l_dtT3, l_dtT4, f_nDayConv, "Y", f_nCouponFreq);
                                            l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                                    l_dtT3, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                                l_objSinkCurTemp.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                                f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioCouponRateValues = f_nRatioCpnRatetoCpnFreq *
                                                ((l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToPaydate
                                        + l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate) 
                                                + f_nRatioStepRatetoCpnFreq * l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToStepToPaydate;
                                        } 
                                        else
                                        { 
                                            // Sink after the step: the old rate and then the step
                                            // rate on Balance + SinkVal up to the sink, then the
                                            // step rate on Balance from the sink to redemption.
                                            l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, f_nDayConv, "Y",
                                                f_nCouponFreq);
                                            l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                                    l_dtT3, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                                f_dtStepDate, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                                l_objSinkCurTemp.SinkDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                            l_nRatioCouponRateValues = f_nRatioStepRatetoCpnFreq *
                                                (l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToStepToPaydate + (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal)
                                        * l_nRatioDaysNipLipToSinkdate) 
                                                + f_nRatioCpnRatetoCpnFreq * (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * l_nRatioDaysNipLipToPaydate;
                                        }
                                    } 
                                    else
                                    {
                                        // No sink in the final period: Balance earns the old rate
                                        // before the step date and the step rate after it.
                                        l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, f_nDayConv, "Y",
                                            f_nCouponFreq);
                                        l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                                l_dtT3, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioDaysNipLipToStepToPaydate = GetDaysDifference(
                                            f_dtStepDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                        l_nRatioCouponRateValues = l_objSinkCurTemp.Balance *
                                                    (l_nRatioDaysNipLipToPaydate * f_nRatioCpnRatetoCpnFreq
                                            + l_nRatioDaysNipLipToStepToPaydate * f_nRatioStepRatetoCpnFreq);
                                    }
                                }
                                /******************************* sinking/rambond ********************************/

                                else if (DateTime.Compare(l_dtT3.Date, l_objSinkCurTemp.SinkDate.Date) < 0 && DateTime.Compare(l_objSinkCurTemp.SinkDate.Date, f_dtRedemDate.Date) <= 0)
                                {
                                    // Only a sink in the final period: the coupon is split at the
                                    // sink date, with the second segment measured to redemption.
                                    l_nDaysPeriod = GetDaysDifference(l_dtT3, l_dtT4, f_nDayConv, "Y", 
                                        f_nCouponFreq);
                                    l_nRatioDaysNipLipToPaydate = GetDaysDifference(
                                            l_dtT3, l_objSinkCurTemp.SinkDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioDaysNipLipToSinkdate = GetDaysDifference(
                                        l_objSinkCurTemp.SinkDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / l_nDaysPeriod;
                                    l_nRatioCouponRateValues = l_nCouponRate * (l_objSinkCurTemp.Balance * l_nRatioDaysNipLipToSinkdate + (l_objSinkCurTemp.Balance + l_objSinkCurTemp.SinkVal) * 
                                            l_nRatioDaysNipLipToPaydate);
                                }
                                else
                                {
                                    // No event in the final period: the per-period coupon is
                                    // scaled by the elapsed fraction; for example, rate 0.04,
                                    // Balance 0.9 and fraction 0.5 give 0.018.
                                    l_nRatioCouponRateValues = l_nCouponRate * l_objSinkCurTemp.Balance * f_nRatioLastCpnMattolastCpnNxtCpn;
                                }

                                // Sinking principal is added once into this final flow and is
                                // then cleared.
                                double l_nPrincipleSinkLast = l_objSinkCurTemp.PrincipleSink;
                                // The pending principal is taken into a local and cleared, so it
                                // is paid in this flow only.
                                l_objSinkCurTemp.PrincipleSink = 0;
                         
                                // The final flow of redemption percent, partial coupon and sunk
                                // principal is discounted one fractional step further, by k - 1 +
                                // settlement fraction + final fraction. f_nRatioAccAmttoFCV is
                                // then subtracted from the whole sum before cPVPBf scales it.
                                f_nProduct = cPVPBf * (f_nProduct + l_objSinkCurTemp.Multiplier * (l_objSinkCurTemp.RedemPct + l_nRatioCouponRateValues + l_nPrincipleSinkLast) 
                             / Math.Pow(l_nPVPBFactor, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn) - f_nRatioAccAmttoFCV);
                            }
                            /******************************** if redemption falls exactly on Set.DateTime , tenor fallswithin set.DateTime and red.DateTime, tenor fallswithin prev. set and red.DateTime***********/

                            else
                            {
                                // Redemption is not after the final period start, so only pending
                                // sunk principal and the redemption percent remain. They are
                                // discounted at the same exponent as the last whole-period flow,
                                // with the same accrued subtraction and cPVPBf scaling.
                                l_nRatioCouponRateValues = l_objSinkCurTemp.PrincipleSink;
                                l_objSinkCurTemp.PrincipleSink = 0;
                                f_nProduct = cPVPBf * (f_nProduct + l_objSinkCurTemp.Multiplier * (l_nRatioCouponRateValues + l_objSinkCurTemp.RedemPct) / 
                                    Math.Pow(l_nPVPBFactor, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays) - f_nRatioAccAmttoFCV);
                            }
                    }
                }
            }

            catch (Exception e1)
            {
                // Logged and not rethrown; the solver then reads whatever partial value f_nProduct
                // held when the exception occurred.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CalcSinkableStepRateYTMProductValue()", e1.Message, enmTTLog.Exception);
            }
        }
        /******************************** CalcSinkableStepRateYTMProductValue ********************************/
    }
}
