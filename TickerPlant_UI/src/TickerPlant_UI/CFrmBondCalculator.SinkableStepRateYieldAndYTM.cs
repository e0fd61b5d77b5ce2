/*
 * Finds a yield to maturity by bisection for a sinking-fund bond whose per-period coupon rate
 * switches at f_dtStepDate. CalcSinkableStepRateBondYield brackets a trial yield, then keeps
 * halving the bracket, calling CalcSinkableStepRateYTMProductValue each time to price the bond at
 * that yield. It leaves the answer in m_nYTM. The pricing method walks the coupon dates up to
 * redemption and applies sink-schedule rows from the DataSet's first table as their dates fall
 * inside a period. It splits each period's coupon at sink and step dates, discounts every cash
 * flow, and returns the price through a ref argument. Both methods use the form fields m_nYTM,
 * m_nCouponNumber, m_dtFirstCouponDateOnCalc and m_dtIssueDateOnCalc, and both log exceptions
 * through CErrorLog instead of throwing.
 */
namespace TickerPlant_UI {
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;

    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow {

        /// <summary>
        /// Solves for the yield at which the computed price equals f_nLTP, relying on price falling
        /// as yield rises. Every argument except the trial yield is passed through unchanged to the
        /// pricing method, so each call prices the same bond. f_nRatioLastCpnMattolastCpnNxtCpn is
        /// passed by ref and holds whatever the last pricing call wrote.
        /// </summary>
        private void CalcSinkableStepRateBondYield(double f_nLTP, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, DateTime f_dtStepDate, double f_nRatioStepRatetoCpnFreq, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur) {
            try {
                // The search starts from the bracket -1.0 to +1.0 and widens it by doubling before
                // any bisection begins.
                double nUpperYTM = 1.0;
                double nLowerYTM = -1.0;
                double nProduct = 0.0;
                double nPrevProduct = 0.0;
                this.CalcSinkableStepRateYTMProductValue(nUpperYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);
                // A price still above the target means the yield must go higher, so the upper
                // bound doubles. From 1.0 it goes 2, 4, 8, 16, and the check below stops it at 16.
                while (nProduct > f_nLTP) {
                    nUpperYTM *= 2.0;
                    this.CalcSinkableStepRateYTMProductValue(nUpperYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                    // Caps the bracket so a price that never falls to the target cannot loop
                    // forever. 16 is the first doubled value past 9.9999.
                    if (Math.Abs(nUpperYTM) > 9.9999) {
                        break;
                    }
                }

                // Reset first, because the pricing method returns early with a zero price when the
                // discount base is zero. For example, with a coupon frequency of 1 and a yield of
                // -1.0, the base is 1 + (-1/1) = 0.
                nProduct = 0.0;
                this.CalcSinkableStepRateYTMProductValue(nLowerYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                // A zero price at -1.0 means the lower bound could not be priced, so it is not
                // widened in that case.
                if (nProduct != 0.0) {
                    // A price below the target needs a lower yield, so the lower bound doubles
                    // toward -16 under the same 9.9999 cap.
                    while (nProduct < f_nLTP) {
                        nLowerYTM *= 2.0;
                        this.CalcSinkableStepRateYTMProductValue(nLowerYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);
                        if (Math.Abs(nLowerYTM) > 9.9999) {
                            break;
                        }
                    }
                }

                // The first trial yield is the bracket midpoint. For a bracket of -1 to 2, that is
                // 0.5.
                this.m_nYTM = (nUpperYTM + nLowerYTM) / 2.0;

                // In practice the loop ends through the break conditions further down, not through
                // this loop test.
                while (Math.Abs((double)(nProduct - f_nLTP)) > 1E-09 || Math.Abs(this.m_nYTM) < 9.9999) {
                    nProduct = 0.0;
                    this.CalcSinkableStepRateYTMProductValue(this.m_nYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate, f_nCpnAmt1, f_nCpnAmt2, f_dtStepDate, f_nRatioStepRatetoCpnFreq, f_objDataSet, f_nSinkDateCurrentIndex, f_objSinkCur);

                    // A price above the target means the trial yield is too low, so it becomes the
                    // new lower bound. Otherwise it becomes the new upper bound.
                    if (nProduct > f_nLTP) {
                        nLowerYTM = this.m_nYTM;
                    } else {
                        nUpperYTM = this.m_nYTM;
                    }

                    this.m_nYTM = (nUpperYTM + nLowerYTM) / 2.0;

                    // Stops when the price matches within 1E-09, when the bracket has collapsed,
                    // when the price stopped changing between passes, or when the midpoint can no
                    // longer be told apart from an end point in double precision.
                    if ((Math.Abs((double)(nProduct - f_nLTP)) < 1E-09) || (Math.Abs(nLowerYTM - nUpperYTM) <= 0.0) || (Math.Abs((double)(nProduct - nPrevProduct)) < 1E-09) || (Math.Abs(this.m_nYTM - nUpperYTM) <= 0.0) || (Math.Abs(this.m_nYTM - nLowerYTM) <= 0.0)) {
                        break;
                    }

                    // Saved so the next pass can detect a price that has stopped moving.
                    nPrevProduct = nProduct;
                }
            }
            catch (Exception exception) {
                // On any exception the search is abandoned and m_nYTM keeps the last value written
                // to it.
                CErrorLog.WriteLog(this.m_strFormName, "CalcSinkableStepRateBondYield()", exception.Message, 3);
            }
        }
        /// <summary>
        /// Prices the bond at yield f_nYTM and writes the result to f_nProduct, which it zeroes
        /// first. One of three cases applies: settlement and redemption both before the first
        /// coupon; redemption inside the current coupon period; or a walk over several coupon
        /// periods. Only the third case writes f_nRatioLastCpnMattolastCpnNxtCpn and subtracts
        /// f_nRatioAccAmttoFCV. The sink index is an int copied into a local variable, so advancing
        /// it here does not change the caller's index.
        /// </summary>
        private void CalcSinkableStepRateYTMProductValue(double f_nYTM, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, DateTime f_dtStepDate, double f_nRatioStepRatetoCpnFreq, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur) {
            try {
                DateTime settDate = f_dtSettDate;
                DateTime redemDate = f_dtRedemDate;
                DateTime lIPDate = f_dtLIPDate;
                double nDiscountBase = 0.0;
                double nCpnRate;

                f_nProduct = 0.0;

                // If settlement is on or after the step date, the stepped rate applies from the
                // start. Otherwise the original rate applies until the walk crosses the step date.
                if (DateTime.Compare(settDate.Date, f_dtStepDate.Date) >= 0) {
                    nCpnRate = f_nRatioStepRatetoCpnFreq;
                } else {
                    nCpnRate = f_nRatioCpnRatetoCpnFreq;
                }

                // This is the per-period discount factor. For example, a yield of 0.08 at
                // frequency 2 gives 1.04. Each cash flow is divided by this factor raised to the
                // number of periods from settlement.
                nDiscountBase = 1.0 + (f_nYTM / ((double)f_nCouponFreq));

                // A zero base cannot be raised to fractional powers and divided by, so the price
                // stays 0. The bisection method above checks for that zero.
                if (nDiscountBase == 0.0) {
                    return;
                }

                // Counts discounted coupons. It sets the whole-period part of each discount
                // exponent, which is m_nCouponNumber - 1 plus the settlement-to-next-coupon
                // fraction.
                this.m_nCouponNumber = 0;
                DateTime nextCpnDate = f_dtNIPDate;
                int nextCpnDateIndex = f_nNIPIndexOfArray;
                double nPeriodDays = 0.0;
                double nFraction1 = 0.0;
                double nFraction2 = 0.0;
                double nFraction3 = 0.0;
                double nCashFlow = 0.0;
                SinkCurrent objSinkCur = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;

                // Case 1: both dates fall before the first coupon. The only cash flow is the
                // redemption percentage plus the coupon, scaled by the issue-to-first-coupon and
                // settlement-to-next-coupon ratios, discounted over one fractional period.
                if ((DateTime.Compare(settDate.Date, this.m_dtFirstCouponDateOnCalc.Date) < 0) && (DateTime.Compare(redemDate.Date, this.m_dtFirstCouponDateOnCalc.Date) < 0)) {
                    this.m_nCouponNumber++;
                    f_nProduct = objSinkCur.Multiplier * 0.01 * ((objSinkCur.RedemPct + (nCpnRate * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays)) / Math.Pow(nDiscountBase, (double)(this.m_nCouponNumber - 1) + f_nRatioSettNIPtoCpnDays));
                } else if ((DateTime.Compare(f_dtLIPDate.Date, settDate.Date) <= 0) && (DateTime.Compare(settDate.Date, f_dtNIPDate.Date) < 0) && (DateTime.Compare(redemDate.Date, f_dtNIPDate.Date) < 0)) {
                    this.m_nCouponNumber++;

                    // The step date lies between settlement and redemption, so the accrual is
                    // split at the step date. It is also split at the sink date when that date
                    // lies in the same span.
                    if ((DateTime.Compare(settDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, redemDate.Date) < 0)) {
                        // Interest before the sink date accrues on Balance + SinkVal, the amount
                        // still outstanding before that sink. After the sink date it accrues on
                        // Balance alone.
                        if ((DateTime.Compare(settDate.Date, objSinkCur.SinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, redemDate.Date) <= 0)) {
                            if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0) {
                                nPeriodDays = this.GetDaysDifference(f_dtLIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                nFraction1 = this.GetDaysDifference(settDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction3 = this.GetDaysDifference(f_dtStepDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nCashFlow = f_nRatioCpnRatetoCpnFreq * (((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1) + (objSinkCur.Balance * nFraction2)) + (f_nRatioStepRatetoCpnFreq * objSinkCur.Balance * nFraction3);
                            } else {
                                nPeriodDays = this.GetDaysDifference(f_dtLIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                nFraction1 = this.GetDaysDifference(settDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction2 = this.GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction3 = this.GetDaysDifference(objSinkCur.SinkDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nCashFlow = ((objSinkCur.Balance + objSinkCur.SinkVal) * ((f_nRatioStepRatetoCpnFreq * nFraction2) + (f_nRatioCpnRatetoCpnFreq * nFraction1))) + ((objSinkCur.Balance * f_nRatioStepRatetoCpnFreq) * nFraction3);
                            }
                        } else {
                            // No sink date falls inside the span, so only the rate changes at the
                            // step date, on the unchanged balance.
                            nPeriodDays = this.GetDaysDifference(f_dtLIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nFraction1 = this.GetDaysDifference(settDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nFraction2 = this.GetDaysDifference(f_dtStepDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nCashFlow = objSinkCur.Balance * ((f_nRatioCpnRatetoCpnFreq * nFraction1) + (f_nRatioStepRatetoCpnFreq * nFraction2));
                        }
                    } else if ((DateTime.Compare(settDate.Date, objSinkCur.SinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, nextCpnDate.Date) <= 0)) {
                        nPeriodDays = this.GetDaysDifference(f_dtLIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                        nFraction1 = this.GetDaysDifference(settDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                        nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, nextCpnDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                        nCashFlow = nCpnRate * ((objSinkCur.Balance * nFraction2) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1));
                    } else {
                        // With neither date inside the span, the coupon is the
                        // settlement-to-next-coupon fraction of a full period on the current
                        // balance.
                        nCashFlow = f_nRatioSettNIPtoCpnDays * nCpnRate * objSinkCur.Balance;
                    }

                    // Any pending sunk principal is paid with this cash flow and then cleared, so
                    // it is not counted twice.
                    nCashFlow += objSinkCur.PrincipleSink;
                    objSinkCur.PrincipleSink = 0.0;
                    f_nProduct = (0.01 * objSinkCur.Multiplier) * ((objSinkCur.RedemPct + nCashFlow) / Math.Pow(nDiscountBase, (double)(this.m_nCouponNumber - 1) + f_nRatioSettNIPtoCpnDays));
                } else {
                    // Case 3. A settlement before the first coupon date first pays the irregular
                    // first coupon, plus any pending sunk principal, as coupon number 1. Then it
                    // moves the period forward by one coupon date.
                    if (DateTime.Compare(settDate.Date, this.m_dtFirstCouponDateOnCalc.Date) < 0) {
                        this.m_nCouponNumber++;
                        if (nDiscountBase != 0.0) {
                            f_nProduct = (objSinkCur.Multiplier * ((nCpnRate * f_nRatioIssueFirstCpntoCpnDays) + objSinkCur.PrincipleSink)) / Math.Pow(nDiscountBase, (double)(this.m_nCouponNumber - 1) + f_nRatioSettNIPtoCpnDays);
                            objSinkCur.PrincipleSink = 0.0;
                        }
                        lIPDate = nextCpnDate;
                        // The stepped rate takes over once the new period start is on or after the
                        // step date.
                        if (DateTime.Compare(f_dtStepDate.Date, lIPDate.Date) <= 0) {
                            nCpnRate = f_nRatioStepRatetoCpnFreq;
                        }
                        // The next coupon date is read from the list at the following index. An
                        // index past the end of the ArrayList throws, and the catch below logs it,
                        // leaving the price partly summed.
                        nextCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nextCpnDateIndex + 1]);
                        nextCpnDateIndex++;
                    }
                    // Walks every coupon date strictly before redemption. The increment clause
                    // runs after the body, so each period's cash flow is discounted with that
                    // period's coupon number before the next date is tested.
                    for (; DateTime.Compare(nextCpnDate.Date, redemDate.Date) < 0; f_nProduct += (objSinkCur.Multiplier * nCashFlow) / Math.Pow(nDiscountBase, (double)(this.m_nCouponNumber - 1) + f_nRatioSettNIPtoCpnDays)) {
                        this.m_nCouponNumber++;
                        // A scheduled sink date falling in (last coupon, next coupon] consumes the
                        // next schedule row, provided rows remain.
                        if ((DateTime.Compare(lIPDate.Date, objSinkCur.NextSinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.NextSinkDate.Date, nextCpnDate.Date) <= 0) && (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)) {
                            // nScheduleRate is divided by 100 to give the fraction taken off
                            // Balance and added to SinkTill. PrincipleSink takes the undivided
                            // value, which is paid with this period's cash flow.
                            objSinkCur.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100.0;
                            objSinkCur.Balance -= objSinkCur.SinkVal;
                            objSinkCur.SinkTill += objSinkCur.SinkVal;
                            objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            objSinkCur.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]);
                            // Worked example: with f_nRatioRedemAt 100, TotalSink 40 and SinkTill
                            // 0.1, this gives 100*60/100 + 100*(0.4-0.1) = 60 + 30 = 90.
                            objSinkCur.RedemPct = (f_nRatioRedemAt * (100.0 - objSinkCur.TotalSink)) / 100.0 + (100.0 * ((objSinkCur.TotalSink / 100.0) - objSinkCur.SinkTill));
                            nSinkDateCurrentIndex++;
                            // NextSinkDate moves forward only while rows remain. After the last
                            // row it keeps its old date, and the row-count test above stops any
                            // further sinks.
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count) {
                                objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                        // The step date falls inside this coupon period. The coupon is split at
                        // the step date and, when the sink date is also inside the period, at the
                        // sink date too, in whichever order the two dates come.
                        if ((DateTime.Compare(lIPDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, nextCpnDate.Date) <= 0)) {
                            if ((DateTime.Compare(lIPDate.Date, objSinkCur.SinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, nextCpnDate.Date) <= 0)) {
                                if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0) {
                                    nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nFraction1 = this.GetDaysDifference(lIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction3 = this.GetDaysDifference(f_dtStepDate, nextCpnDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nCashFlow = (f_nRatioCpnRatetoCpnFreq * (((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1) + (objSinkCur.Balance * nFraction2))) + ((f_nRatioStepRatetoCpnFreq * nFraction3) * objSinkCur.Balance);
                                } else {
                                    nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nFraction1 = this.GetDaysDifference(lIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction2 = this.GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction3 = this.GetDaysDifference(objSinkCur.SinkDate, nextCpnDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nCashFlow = (f_nRatioStepRatetoCpnFreq * ((objSinkCur.Balance * nFraction3) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction2))) + ((f_nRatioCpnRatetoCpnFreq * nFraction1) * (objSinkCur.Balance + objSinkCur.SinkVal));
                                }
                            } else {
                                nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                nFraction1 = this.GetDaysDifference(lIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction2 = this.GetDaysDifference(f_dtStepDate, nextCpnDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nCashFlow = objSinkCur.Balance * ((nFraction1 * f_nRatioCpnRatetoCpnFreq) + (nFraction2 * f_nRatioStepRatetoCpnFreq));
                            }
                            // Every period after the one holding the step date pays the stepped
                            // rate.
                            nCpnRate = f_nRatioStepRatetoCpnFreq;
                        } else if ((DateTime.Compare(lIPDate.Date, objSinkCur.SinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, nextCpnDate.Date) <= 0)) {
                            nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nFraction1 = this.GetDaysDifference(lIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, nextCpnDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nCashFlow = nCpnRate * ((objSinkCur.Balance * nFraction2) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1));
                        } else {
                            // A plain full period pays the current rate on the current balance.
                            nCashFlow = objSinkCur.Balance * nCpnRate;
                        }
                        nCashFlow += objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0.0;
                        // The period start moves to the coupon just paid, and the next date comes
                        // from the list. The same out-of-range rule as above applies.
                        lIPDate = nextCpnDate;
                        nextCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nextCpnDateIndex + 1]);
                        nextCpnDateIndex++;
                    }
                    // The last coupon date before redemption is the list entry just before the
                    // current index. It falls back to the issue date when the index is 0.
                    DateTime lastCpnDate = this.m_dtIssueDateOnCalc;
                    if (nextCpnDateIndex != 0) {
                        lastCpnDate = Convert.ToDateTime(f_objCpnDatesArrList[nextCpnDateIndex - 1]);
                    }
                    // Builds a notional full final period from the last coupon date. For example,
                    // 12 / 2 gives 6 months. Because the division is integer division, a frequency
                    // of 5 gives 2 months.
                    nextCpnDate = lastCpnDate.AddMonths(12 / f_nCouponFreq);
                    double nLastPeriodDays = this.GetDaysDifference(lastCpnDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                    double nLastCpnToRedemDays = this.GetDaysDifference(lastCpnDate, redemDate, f_nDayConv, "D", f_nCouponFreq);
                    // The final stub as a fraction of a full period, capped at 1. For example, 91
                    // days out of 182 gives 0.5. The value is written back to the caller through
                    // the ref parameter.
                    f_nRatioLastCpnMattolastCpnNxtCpn = nLastCpnToRedemDays / nLastPeriodDays;
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1.0) {
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1.0;
                    }
                    // A sink scheduled in the final stub, up to the redemption date, is applied
                    // the same way as inside the walk.
                    if ((DateTime.Compare(lIPDate.Date, objSinkCur.NextSinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.NextSinkDate.Date, f_dtRedemDate.Date) <= 0) && (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)) {
                        objSinkCur.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100.0;
                        objSinkCur.Balance -= objSinkCur.SinkVal;
                        objSinkCur.SinkTill += objSinkCur.SinkVal;
                        objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        objSinkCur.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]);
                        objSinkCur.RedemPct = (f_nRatioRedemAt * (100.0 - objSinkCur.TotalSink)) / 100.0 + (100.0 * ((objSinkCur.TotalSink / 100.0) - objSinkCur.SinkTill));
                        nSinkDateCurrentIndex++;
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count) {
                            objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        }
                    }
                    // A positive stub pays accrued interest up to redemption together with the
                    // redemption amount. That payment is discounted over the whole periods plus
                    // the settlement fraction plus the stub fraction.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0.0) {
                        if ((DateTime.Compare(lIPDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, redemDate.Date) <= 0)) {
                            if ((DateTime.Compare(lIPDate.Date, objSinkCur.SinkDate.Date) <= 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, redemDate.Date) <= 0)) {
                                if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0) {
                                    nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nFraction1 = this.GetDaysDifference(lIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction3 = this.GetDaysDifference(f_dtStepDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nCashFlow = (f_nRatioCpnRatetoCpnFreq * (((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1) + (objSinkCur.Balance * nFraction2))) + ((f_nRatioStepRatetoCpnFreq * objSinkCur.Balance) * nFraction3);
                                } else {
                                    nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nFraction1 = this.GetDaysDifference(lIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction2 = this.GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nFraction3 = this.GetDaysDifference(objSinkCur.SinkDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                    nCashFlow = (f_nRatioStepRatetoCpnFreq * ((objSinkCur.Balance * nFraction3) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction2))) + (f_nRatioCpnRatetoCpnFreq * (objSinkCur.Balance + objSinkCur.SinkVal)) * nFraction1;
                                }
                            } else {
                                nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                                nFraction1 = this.GetDaysDifference(lIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nFraction2 = this.GetDaysDifference(f_dtStepDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                                nCashFlow = objSinkCur.Balance * ((nFraction1 * f_nRatioCpnRatetoCpnFreq) + (nFraction2 * f_nRatioStepRatetoCpnFreq));
                            }
                        } else if ((DateTime.Compare(lIPDate.Date, objSinkCur.SinkDate.Date) < 0) && (DateTime.Compare(objSinkCur.SinkDate.Date, redemDate.Date) <= 0)) {
                            nPeriodDays = this.GetDaysDifference(lIPDate, nextCpnDate, f_nDayConv, "Y", f_nCouponFreq);
                            nFraction1 = this.GetDaysDifference(lIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nFraction2 = this.GetDaysDifference(objSinkCur.SinkDate, redemDate, f_nDayConv, "D", f_nCouponFreq) / nPeriodDays;
                            nCashFlow = nCpnRate * ((objSinkCur.Balance * nFraction2) + ((objSinkCur.Balance + objSinkCur.SinkVal) * nFraction1));
                        } else {
                            // With no step or sink in the stub, the coupon is the stub fraction of
                            // a full period on the current balance.
                            nCashFlow = nCpnRate * objSinkCur.Balance * f_nRatioLastCpnMattolastCpnNxtCpn;
                        }
                        nCashFlow = nCashFlow + objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0.0;
                        // The 0.01 factor scales the whole accumulated sum, including the coupons
                        // from the walk. The accrued ratio is subtracted before scaling, so the
                        // result is a clean price comparable to f_nLTP.
                        f_nProduct = 0.01 * (f_nProduct + (((objSinkCur.Multiplier * (objSinkCur.RedemPct + nCashFlow)) / Math.Pow(nDiscountBase, ((double)(this.m_nCouponNumber - 1)) + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn)) - f_nRatioAccAmttoFCV));
                    } else {
                        // With a zero or negative stub fraction, only sunk principal and the
                        // redemption amount are paid, discounted without any stub fraction.
                        nCashFlow = objSinkCur.PrincipleSink;
                        objSinkCur.PrincipleSink = 0.0;
                        f_nProduct = 0.01 * (f_nProduct + (((objSinkCur.Multiplier * (nCashFlow + objSinkCur.RedemPct)) / Math.Pow(nDiscountBase, ((double)(this.m_nCouponNumber - 1)) + f_nRatioSettNIPtoCpnDays)) - f_nRatioAccAmttoFCV));
                    }
                }
            }
            catch (Exception exception) {
                // On an exception, f_nProduct keeps whatever had been summed so far. The bisection
                // then uses that partial value as the price.
                CErrorLog.WriteLog(this.m_strFormName, "CalcSinkableStepRateYTMProductValue()", exception.Message, 3);
            }
        }
    }
}
