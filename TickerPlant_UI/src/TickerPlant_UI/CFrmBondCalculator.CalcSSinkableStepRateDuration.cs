/*
 * Computes a duration in years for a sinkable bond whose coupon steps from one amount to a second
 * on a step date. Each cash flow is discounted at 1 + YTM/frequency per period and weighted by its
 * time, and the weighted sum is divided by the total present value. The method follows one of
 * three paths, chosen by where settlement and redemption fall against the first coupon date and
 * the last and next interest dates. Sinking state is held in a SinkCurrent object and advanced row
 * by row from the first table of the passed DataSet. Within a coupon period, the coupon is accrued
 * in pieces split at the sink date and the step date, using shared fields m_nCouponNumber and
 * m_dtFirstCouponDateOnCalc and the helper GetDaysDifference.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Returns the sum of PV × time in years, divided by the total PV. f_nRatioSettNIPtoCpnDays
        /// is added to every period count, so each flow's distance is whole periods plus that
        /// offset. f_objCpnDatesArrList must hold coupon dates in order, with f_nNIPIndexOfArray
        /// pointing at the next interest date. The DataSet's first table supplies sink rows from
        /// f_nSinkDateCurrentIndex onward, with columns nScheduleRate and dtScheduleDate.
        /// </summary>
        private double CalcSSinkableStepRateDuration(double f_nYTM, int f_nCouponFreq, DateTime f_dtLIPDate, DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, int f_nDayConv, DateTime f_dtStepDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur)
        {
            double nOverallDuration = 0;
            try
            {
                // This clamps the shared field itself so nTime has at least two slots. Later
                // readers of m_nCouponNumber see 1 rather than 0 or a negative value.
                if (m_nCouponNumber < 1)
                    m_nCouponNumber = 1;
                double nRetValPer = 0;
                // There is one slot per flow, indexed by nCounter. The loop below fills one slot
                // per coupon date before redemption, so the coupon count must be at least that
                // large.
                double[] nTime = new double[m_nCouponNumber + 1];
                double nFlowVal = 0;
                // This is the per-period growth factor. A YTM of 0.08 with semiannual coupons
                // gives 1.04, and a flow 1.5 periods away is divided by 1.04^1.5 ≈ 1.0606.
                double nMultiplier = 1 + f_nYTM / f_nCouponFreq;
                int nCounter = 0;
                double nPeriod = 0;
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                DateTime dtNIPDate = f_dtNIPDate;
                DateTime dtLIPDate = f_dtLIPDate;
                int nNIPIndex = f_nNIPIndexOfArray;
                double nNIPDays, nRatioSettNIPtoNIPDays, nRatioNIPLIPtoNIPDays, nRatioNIPSinktoNIPDays;
                nNIPDays = nRatioSettNIPtoNIPDays = nRatioNIPLIPtoNIPDays = nRatioNIPSinktoNIPDays = 0;
                SinkCurrent objSinkCur = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;
                // Converts the pending principal from a percent of face into an amount; for
                // example, 5 on a face of 1000 becomes 50. The first flow below that adds
                // PrincipleSink then consumes it.
                objSinkCur.PrincipleSink = objSinkCur.PrincipleSink * f_nFaceVal / 100;
                double nAmtThisCoupon = 0;
                double nCpnAmt = f_nCpnAmt1;
                // Sets the coupon amount used for whole periods: the second amount once settlement
                // is on or after the step date, and the first amount otherwise.
                if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) >= 0)
                {
                    nCpnAmt = f_nCpnAmt2;
                }
                // Case one: settlement and redemption both precede the first coupon date. Only one
                // flow is produced, and neither the sink balance nor any principal enters it.
                if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                {
                    nPeriod = nCounter + f_nRatioSettNIPtoCpnDays;
                    // The coupon is scaled by the issue-to-first-coupon ratio and again by the
                    // settlement ratio before it is discounted.
                    nFlowVal = objSinkCur.Multiplier * nCpnAmt * f_nRatioIssueFirstCpntoCpnDays * (f_nRatioSettNIPtoCpnDays / Math.Pow(nMultiplier, nPeriod));
                    nRetValPer += nFlowVal;
                    // The time weight is in years: flow × periods / frequency. With two coupons a
                    // year, 1.5 periods weighs as 0.75 years.
                    nTime[nCounter] = nFlowVal * nPeriod * (1.0 / (f_nCouponFreq * 1.0));
                    ++nCounter;
                }
                else if (DateTime.Compare(f_dtLIPDate.Date, dtSettDate.Date) <= 0
                    && DateTime.Compare(dtSettDate.Date, f_dtNIPDate.Date) < 0
                    && DateTime.Compare(dtRedemDate.Date, f_dtNIPDate.Date) < 0)
                {
                    #region Ref : Sequence of code in this Block is very IMP
                    //settlement date between lip & nip of redemption
                    nPeriod = nCounter + f_nRatioSettNIPtoCpnDays;
                    // Case two: settlement is on or after the last interest date and redemption is
                    // before the next one, so a single flow covers settlement to redemption. When
                    // the step date falls strictly inside that span, the coupon is split at the
                    // step date, and also at the sink date if a sink falls between settlement and
                    // redemption.
                    if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) < 0
                        && DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) < 0)
                    {
                        if (DateTime.Compare(dtSettDate.Date, objSinkCur.SinkDate.Date) < 0
                        && DateTime.Compare(objSinkCur.SinkDate.Date, dtRedemDate.Date) <= 0)
                        {
                            // When the sink is on or before the step, there are three pieces.
                            // Settlement→sink accrues at the first coupon on the pre-sink balance
                            // (Balance + SinkVal). Sink→step accrues at the first coupon on
                            // Balance. Step→redemption accrues at the second coupon on Balance.
                            // Each piece is a day count divided by the LIP→NIP count.
                            if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0)
                            {
                                nNIPDays = GetDaysDifference(f_dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtSettDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPSinktoNIPDays = GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = f_nCpnAmt1 * ((objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays + objSinkCur.Balance * nRatioNIPSinktoNIPDays) + f_nCpnAmt2 * objSinkCur.Balance * nRatioNIPLIPtoNIPDays;
                            }
                            else
                            {
                                // When the sink comes after the step, settlement→step uses the
                                // first coupon and step→sink the second, both on the pre-sink
                                // balance. Sink→redemption then uses the second coupon on Balance.
                                nNIPDays = GetDaysDifference(f_dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPSinktoNIPDays = GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPLIPtoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = (objSinkCur.Balance + objSinkCur.SinkVal) * (f_nCpnAmt2 * nRatioNIPSinktoNIPDays + f_nCpnAmt1 * nRatioSettNIPtoNIPDays) + objSinkCur.Balance * f_nCpnAmt2 * nRatioNIPLIPtoNIPDays;
                            }
                        }
                        else
                        {
                            // The step is inside but no sink falls in range, so only the step
                            // splits the accrual, all on the current Balance.
                            nNIPDays = GetDaysDifference(f_dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                            nRatioSettNIPtoNIPDays = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                            nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                            nAmtThisCoupon = objSinkCur.Balance * (f_nCpnAmt1 * nRatioSettNIPtoNIPDays + f_nCpnAmt2 * nRatioNIPLIPtoNIPDays);
                        }
                    }
                    else if (DateTime.Compare(dtSettDate.Date, objSinkCur.SinkDate.Date) < 0
                        && DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0)
                    {
                        // There is no step inside, but a sink falls between settlement and the
                        // next interest date. nCpnAmt accrues on the pre-sink balance up to the
                        // sink date and on Balance from the sink to NIP.
                        nNIPDays = GetDaysDifference(f_dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                        nRatioSettNIPtoNIPDays = GetDaysDifference(dtSettDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                        nRatioNIPSinktoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                        nAmtThisCoupon = nCpnAmt * (objSinkCur.Balance * nRatioNIPSinktoNIPDays + (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays);
                    }
                    else
                    {
                        // no sinking in this interval
                        nAmtThisCoupon = (objSinkCur.Balance * f_nRatioSettNIPtoCpnDays) * nCpnAmt;
                    }
                    // Adds any pending principal, then discounts. PrincipleSink is cleared on the
                    // next line so the same principal is never counted in two flows.
                    nFlowVal = objSinkCur.Multiplier * (nAmtThisCoupon + objSinkCur.PrincipleSink) / Math.Pow(nMultiplier, nPeriod);
                    objSinkCur.PrincipleSink = 0;
                    nRetValPer += nFlowVal;
                    nTime[nCounter] = nFlowVal * nPeriod * (1.0 / (f_nCouponFreq * 1.0));
                    ++nCounter;
                    #endregion Ref : Sequence of code in this Block is very IMP
                }
                else
                {
                    //present to first coupon in between NIP,NIP block
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        // Case three, first flow: when settlement precedes the first coupon date,
                        // the first coupon (scaled by the issue-to-first ratio and the balance)
                        // plus any pending principal is discounted at the settlement offset.
                        nPeriod = nCounter + f_nRatioSettNIPtoCpnDays;
                        // Guards against a yield equal to minus the frequency, which would make
                        // the factor 0. In that case the flow stays 0.
                        if (nMultiplier != 0)
                        {
                            nFlowVal = objSinkCur.Multiplier * (nCpnAmt * f_nRatioIssueFirstCpntoCpnDays * objSinkCur.Balance + objSinkCur.PrincipleSink) / Math.Pow(nMultiplier, nPeriod);
                            objSinkCur.PrincipleSink = 0;
                        }
                        nRetValPer += nFlowVal;
                        nTime[nCounter] = nFlowVal * nPeriod * (1.0 / (f_nCouponFreq * 1.0));
                        // Rolls the window forward one coupon, so the old next date becomes the
                        // last date. The step-up takes effect for later periods once the step date
                        // is on or before that last date.
                        dtLIPDate = dtNIPDate;
                        if (DateTime.Compare(f_dtStepDate.Date, dtLIPDate.Date) <= 0)
                        {
                            nCpnAmt = f_nCpnAmt2;
                        }
                        // Reads the coupon date after the new last date. The list must extend past
                        // this index, or the lookup throws and the catch returns 0.
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndex + 1]);
                        ++nCounter;
                        ++nNIPIndex;
                    }
                    // Case three, middle flows: one iteration runs per coupon date strictly before
                    // redemption. Each produces a coupon plus any principal sunk in that period,
                    // but not the redemption amount.
                    while (DateTime.Compare(dtNIPDate.Date, dtRedemDate.Date) < 0)
                    {
                        // interm block for nip and lip greater than setttlemeny
                        // amt for partial sinking in this coupon period
                        nPeriod = nCounter + f_nRatioSettNIPtoCpnDays;
                        // Takes at most one schedule row per period: one dated after the last
                        // interest date and on or before the next, and only while rows remain.
                        if (DateTime.Compare(dtLIPDate.Date, objSinkCur.NextSinkDate.Date) < 0
                            && DateTime.Compare(objSinkCur.NextSinkDate.Date, dtNIPDate.Date) <= 0
                            && nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            // nScheduleRate is a percent of face. A rate of 10 gives SinkVal 0.1,
                            // so Balance drops by 0.1 and SinkTill grows by 0.1; with a face of
                            // 1000, PrincipleSink becomes 100.
                            objSinkCur.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                            objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;
                            objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;
                            objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            objSinkCur.PrincipleSink = objSinkCur.SinkVal * f_nFaceVal;
                            // Sets the redemption percent used in the final flow. With
                            // f_nRatioRedemAt 100, TotalSink 30 and SinkTill 0.1, it is 100 × 70 /
                            // 100 + 100 × (0.3 − 0.1) = 90.
                            objSinkCur.RedemPct = f_nRatioRedemAt * (100 - objSinkCur.TotalSink) / 100 + 100 * (objSinkCur.TotalSink / 100 - objSinkCur.SinkTill);
                            nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;
                            // NextSinkDate advances only while rows remain. After the last row it
                            // keeps its old date, and the row-count test stops any further
                            // sinking.
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                        // When the step date falls inside this period, the coupon is split as in
                        // case two but from the last interest date rather than settlement.
                        // Afterwards nCpnAmt switches to the second amount for all later periods.
                        if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0
                        && DateTime.Compare(f_dtStepDate.Date, dtNIPDate.Date) <= 0)
                        {
                            if (DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0
                                && DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0)
                            {
                                // When the sink is on or before the step: LIP→sink at the first
                                // coupon on the pre-sink balance, sink→step at the first coupon on
                                // Balance, and step→NIP at the second on Balance. Otherwise:
                                // LIP→step at the first and step→sink at the second, both on the
                                // pre-sink balance, then sink→NIP at the second on Balance.
                                if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0)
                                {
                                    nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nRatioNIPSinktoNIPDays = GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nAmtThisCoupon = f_nCpnAmt1 * ((objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays + objSinkCur.Balance * nRatioNIPSinktoNIPDays) + f_nCpnAmt2 * nRatioNIPLIPtoNIPDays * objSinkCur.Balance;
                                }
                                else
                                {
                                    nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                    nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nRatioNIPSinktoNIPDays = GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nRatioNIPLIPtoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                    nAmtThisCoupon = f_nCpnAmt2 * (objSinkCur.Balance * nRatioNIPLIPtoNIPDays + (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioNIPSinktoNIPDays) + f_nCpnAmt1 * nRatioSettNIPtoNIPDays * (objSinkCur.Balance + objSinkCur.SinkVal);
                                }
                            }
                            else
                            {
                                // No sink falls in this period, so the step alone splits the
                                // accrual on Balance.
                                nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = objSinkCur.Balance * (nRatioSettNIPtoNIPDays * f_nCpnAmt1 + nRatioNIPLIPtoNIPDays * f_nCpnAmt2);
                            }
                            nCpnAmt = f_nCpnAmt2;
                        }
                        else
                        {
                            // The step is not inside. A sink in this period splits the current
                            // coupon between the pre-sink balance and Balance; with no sink, the
                            // whole coupon accrues on Balance.
                            if (DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0
                            && DateTime.Compare(objSinkCur.SinkDate.Date, dtNIPDate.Date) <= 0)
                            {
                                nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPSinktoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtNIPDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = nCpnAmt * (objSinkCur.Balance * nRatioNIPSinktoNIPDays + (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays);
                            }
                            else
                            {
                                nAmtThisCoupon = objSinkCur.Balance * nCpnAmt;
                            }
                        }
                        // Discounts at nCounter plus the settlement offset. Any principal sunk
                        // this period is added and then cleared.
                        nFlowVal = objSinkCur.Multiplier * (nAmtThisCoupon + objSinkCur.PrincipleSink) / Math.Pow(nMultiplier, nPeriod);
                        objSinkCur.PrincipleSink = 0;
                        nRetValPer += nFlowVal;
                        nTime[nCounter] = nFlowVal * nPeriod * (1.0 / (f_nCouponFreq * 1.0));
                        // Moves to the next coupon window. When the new next date reaches
                        // redemption, the loop stops and the final flow is built below.
                        dtLIPDate = dtNIPDate;
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndex + 1]);
                        ++nNIPIndex;
                        ++nCounter;
                    }
                    // One more sink check, for a row dated after the last interest date and on or
                    // before redemption. This lets a sink in the final period feed both the final
                    // flow and RedemPct.
                    if (DateTime.Compare(dtLIPDate.Date, objSinkCur.NextSinkDate.Date) < 0 && DateTime.Compare(objSinkCur.NextSinkDate.Date, dtRedemDate.Date) <= 0 && nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                    {
                        objSinkCur.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                        objSinkCur.Balance = objSinkCur.Balance - objSinkCur.SinkVal;
                        objSinkCur.SinkTill = objSinkCur.SinkTill + objSinkCur.SinkVal;
                        objSinkCur.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        objSinkCur.PrincipleSink = objSinkCur.SinkVal * f_nFaceVal;
                        objSinkCur.RedemPct = f_nRatioRedemAt * (100 - objSinkCur.TotalSink) / 100 + 100 * (objSinkCur.TotalSink / 100 - objSinkCur.SinkTill);
                        nSinkDateCurrentIndex = nSinkDateCurrentIndex + 1;
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            objSinkCur.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        }
                    }
                    /*	following block is right upper block */
                    nPeriod = nCounter + f_nRatioSettNIPtoCpnDays;
                    // Shortens the period count when the last period is a short stub. With
                    // nCounter 4, a settlement offset of 0.5 and a ratio of 0.25, nPeriod becomes
                    // 4.5 + 0.25 − 1 = 3.75.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
                    {
                        nPeriod = nPeriod + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    }
                    //dtNIPDate and dtRedem diff <=1
                    //Lip,setl,NIP
                    if (DateTime.Compare(dtLIPDate.Date, f_dtStepDate.Date) < 0
                        && DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) <= 0)
                    {
                        // Final-period accrual mirrors the loop's splits but ends at redemption
                        // rather than the next interest date. The day-count denominator still
                        // spans the full LIP→NIP period.
                        if (DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0
                        && DateTime.Compare(objSinkCur.SinkDate.Date, dtRedemDate.Date) <= 0)
                        {
                            if (DateTime.Compare(objSinkCur.SinkDate.Date, f_dtStepDate.Date) <= 0)
                            {
                                nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPSinktoNIPDays = GetDaysDifference(objSinkCur.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = (f_nCpnAmt1 * ((objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays + objSinkCur.Balance * nRatioNIPSinktoNIPDays)) + f_nCpnAmt2 * nRatioNIPLIPtoNIPDays * objSinkCur.Balance;
                            }
                            else
                            {
                                nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPSinktoNIPDays = GetDaysDifference(f_dtStepDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nRatioNIPLIPtoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                                nAmtThisCoupon = (f_nCpnAmt2 * (objSinkCur.Balance * nRatioNIPLIPtoNIPDays + (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioNIPSinktoNIPDays)) + (f_nCpnAmt1 * (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays);
                            }
                        }
                        else
                        {
                            nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                            nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                            nRatioNIPLIPtoNIPDays = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                            nAmtThisCoupon = objSinkCur.Balance * (f_nCpnAmt1 * nRatioSettNIPtoNIPDays + f_nCpnAmt2 * nRatioNIPLIPtoNIPDays);
                        }
                    }
                    else if (DateTime.Compare(dtLIPDate.Date, objSinkCur.SinkDate.Date) < 0
                        && DateTime.Compare(objSinkCur.SinkDate.Date, dtRedemDate.Date) <= 0)
                    {
                        // There is no step inside, so the sink date alone splits nCpnAmt between
                        // the pre-sink balance and Balance.
                        nNIPDays = GetDaysDifference(dtLIPDate, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                        nRatioSettNIPtoNIPDays = GetDaysDifference(dtLIPDate, objSinkCur.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                        nRatioNIPLIPtoNIPDays = GetDaysDifference(objSinkCur.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nNIPDays;
                        nAmtThisCoupon = nCpnAmt * (objSinkCur.Balance * nRatioNIPLIPtoNIPDays + (objSinkCur.Balance + objSinkCur.SinkVal) * nRatioSettNIPtoNIPDays);
                    }
                    else
                    {
                        // With neither a step nor a sink, the coupon on Balance is scaled by the
                        // last-period ratio.
                        nAmtThisCoupon = objSinkCur.Balance * nCpnAmt * f_nRatioLastCpnMattolastCpnNxtCpn;
                    }
                    // The final flow adds redemption, RedemPct percent of face, to the coupon and
                    // pending principal. With RedemPct 90 and a face of 1000, the redemption part
                    // is 900.
                    nFlowVal = objSinkCur.Multiplier * (objSinkCur.RedemPct * f_nFaceVal / 100 + (nAmtThisCoupon + objSinkCur.PrincipleSink)) / Math.Pow(nMultiplier, nPeriod);
                    objSinkCur.PrincipleSink = 0;
                    nRetValPer += nFlowVal;
                    // nCounter is not incremented here, so this flow sits at index nCounter, which
                    // the summing loop includes through its <= bound.
                    nTime[nCounter] = nFlowVal * nPeriod * (1.0 / (f_nCouponFreq * 1.0));
                }
                // Duration is Σ nTime[i] divided by the total PV. In cases one and two, the slot
                // at nCounter was never written and adds 0.
                for (int iCount = 0; iCount <= nCounter; ++iCount)
                {
                    // A total PV of zero, for example when every flow is 0, leaves the duration at
                    // 0 rather than dividing by zero.
                    if (nRetValPer != 0)
                        nOverallDuration = nOverallDuration + (nTime[iCount] / nRetValPer);
                }
                return nOverallDuration;
            }
            catch (Exception objException)
            {
                // Logs the message under the form name and returns the duration accumulated so
                // far. That is 0 unless the exception came during the final sum.
                CErrorLog.WriteLog(m_strFormName, "CalcSSinkableStepRateDuration()", objException.Message, 3);
                return nOverallDuration;
            }
        }
    }
}
