/*
 * Computes a present-value-weighted average time to cash flow, in years, for a bond whose
 * principal is paid down on a sinking schedule and whose coupon moves from one amount to another
 * on a step date. In the general case it walks the coupon-date list from the next coupon date up
 * to redemption. For each period it builds the cash flow from the outstanding balance, the coupon
 * amount in force and any sink principal due, then discounts it by the per-period yield. Sink
 * events are read in order from the first table of the supplied DataSet and written into the
 * SinkCurrent object as their dates are passed. Any exception raised while building the flows is
 * logged, and the method then returns 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : TickerPlant_UI.frmUIBaseAsync , IGeneralUIWindow 
    {
        /// <summary>
        /// Returns sum(PV × t) / sum(PV), with t in years; each PV is one flow scaled by Multiplier
        /// and discounted at (1 + f_nYTM / f_nCouponFreq) raised to its period count. f_nCpnAmt1 is
        /// the coupon before f_dtStepDate and f_nCpnAmt2 the coupon from it on.
        /// f_nSinkDateCurrentIndex is the first schedule row not yet applied. The coupon-date list
        /// is read from f_nNIPIndexOfArray + 1 onward, so that index is expected to point at
        /// f_dtNIPDate.
        /// </summary>
        private double CalcSSinkableStepRateDuration(double f_nYTM, int f_nCouponFreq, DateTime f_dtLIPDate, DateTime f_dtNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn, DateTime f_dtSettDate, DateTime f_dtRedemDate, double f_nCpnAmt1, double f_nCpnAmt2, int f_nDayConv, DateTime f_dtStepDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex, SinkCurrent f_objSinkCur)
        {
            // ynup accumulates the discounted flows and becomes the denominator of the final
            // ratio; nModiDur is only filled in by the summation at the end, so it is still 0 if
            // anything throws earlier.
            double nModiDur = 0, ynup = 0;
            try
            {
                //There should be atleast one coupon number
                if ((this.m_nCouponNumber < 1))
                {
                    // The clamp writes back to the field, so later readers of m_nCouponNumber also
                    // see at least 1; it guarantees the array below has at least two slots for the
                    // single-flow branches, which write slot 0 and leave i at 1.
                    this.m_nCouponNumber = 1;
                }

                // One slot per cash flow, holding PV × time in years; if there are more flows than
                // m_nCouponNumber + 1, the write raises an index exception that lands in the catch
                // block and gives a result of 0.
                double[] arrDurNum = new double[(this.m_nCouponNumber + 1)];
                double nImme = 0;
                // Per-period growth factor: a yield of 0.06 paid twice a year gives 1.03, so a
                // flow 2.5 periods away is divided by 1.03^2.5.
                double nYieldperCPF = 1 + (f_nYTM / f_nCouponFreq);
                int i = 0;
                double Yperiod = 0;
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                DateTime dtNextIPDate = f_dtNIPDate;
                // dtCurrentIPDate walks forward through the coupon dates as the end of the period
                // being valued, with dtLastCouponDate one date behind it and cpnIndex holding its
                // position in the list.
                DateTime dtCurrentIPDate = f_dtNIPDate;
                DateTime dtLastCouponDate = f_dtLIPDate;
                int cpnIndex = f_nNIPIndexOfArray;
                double dblYperiodCPD = 0;
                double dblSDiffDaysCpnPeriodSD = 0;
                double dblRedDiffCpnPeriodRD = 0;
                double dblDiffDaysstepDate = 0;
                SinkCurrent f_objSinkCurent = f_objSinkCur;
                int sinkDateCurrentIndex = f_nSinkDateCurrentIndex;
                // Converts the pending sink principal from a percent of par into an amount, so a
                // PrincipleSink of 20 with a face of 1000 becomes 200; later sinks are set
                // directly as amounts (SinkVal × face), so this scaling applies only to the value
                // passed in.
                f_objSinkCurent.PrincipleSink = f_objSinkCurent.PrincipleSink * f_nFaceVal / 100;
                double cpnValue = 0;
                // cpnAmt1 is the coupon in force for periods that contain no step date; starting
                // it at f_nCpnAmt2 when settlement is already on or after the step keeps the old
                // amount out of every later period.
                double cpnAmt1 = f_nCpnAmt1;
                if (DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) >= 0)
                {
                    cpnAmt1 = f_nCpnAmt2;
                }
                
                // Settlement and redemption both precede the first coupon, so there is one flow at
                // Yperiod equal to the settlement fraction, and its coupon is prorated twice: by
                // the issue-to-first-coupon fraction and by the settlement fraction.
                if ((DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0) &&  (DateTime.Compare(dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0))
                {
                    //Irregular First Coupon (IFC)
                    Yperiod = i + f_nRatioSettNIPtoCpnDays;
                    nImme = f_objSinkCurent.Multiplier * (cpnAmt1) * (f_nRatioIssueFirstCpntoCpnDays) * (f_nRatioSettNIPtoCpnDays / (Math.Pow(nYieldperCPF, Yperiod)));
                    ynup += nImme;
                    // Yperiod counts coupon periods, so dividing by the frequency gives years: 0.5
                    // periods with semiannual pay becomes 0.25 years.
                    arrDurNum[i] = nImme * Yperiod * (1.0 / (f_nCouponFreq * 1.0));
                    i = i + 1;
                }
                else if ((DateTime.Compare(f_dtLIPDate.Date, dtSettDate.Date) <= 0) && (DateTime.Compare(dtSettDate.Date, f_dtNIPDate.Date) < 0) && (DateTime.Compare(dtRedemDate.Date, f_dtNIPDate.Date) < 0))
                {
                    //Last interest before settlement date; NIP is observable in between
                    Yperiod = i + f_nRatioSettNIPtoCpnDays;
                    // The step date falls strictly inside settlement to redemption, so the span is
                    // cut at the step and, if a sink lands in it, also at the sink date; each
                    // segment's fraction of the full coupon period multiplies the rate and balance
                    // in force there.
                    if ((DateTime.Compare(dtSettDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) < 0))
                    {
                        if ((DateTime.Compare(dtSettDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtRedemDate.Date) <= 0))
                        {
                            // Sink on or before the step: settlement to sink earns the old rate on
                            // the pre-sink balance (Balance + SinkVal), sink to step earns the old
                            // rate on the reduced Balance, and step to redemption earns the new
                            // rate on Balance.
                            if (DateTime.Compare(f_objSinkCurent.SinkDate.Date, f_dtStepDate.Date) <= 0)
                            {
                                dblYperiodCPD = GetDaysDifference(f_dtLIPDate, dtNextIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtSettDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblDiffDaysstepDate = GetDaysDifference(f_objSinkCurent.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblRedDiffCpnPeriodRD = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                cpnValue = (f_nCpnAmt1) * ((f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD + f_objSinkCurent.Balance * dblDiffDaysstepDate) + (f_nCpnAmt2) * (f_objSinkCurent.Balance) * dblRedDiffCpnPeriodRD;

                            }
                            else
                            {
                                // Step before the sink: settlement to step earns the old rate on
                                // the pre-sink balance, step to sink earns the new rate on the
                                // pre-sink balance, and sink to redemption earns the new rate on
                                // the reduced Balance.
                                dblYperiodCPD = GetDaysDifference(f_dtLIPDate, dtNextIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblDiffDaysstepDate = GetDaysDifference(f_dtStepDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblRedDiffCpnPeriodRD = GetDaysDifference(f_objSinkCurent.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                cpnValue = (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * ((f_nCpnAmt2) * dblDiffDaysstepDate + (f_nCpnAmt1) * dblSDiffDaysCpnPeriodSD) + (f_objSinkCurent.Balance) * (f_nCpnAmt2) * dblRedDiffCpnPeriodRD;
                            }
                        }
                        else
                        {
                            // No sink falls inside the span, so only the rate changes at the step
                            // and Balance applies throughout.
                            dblYperiodCPD = GetDaysDifference(f_dtLIPDate, dtNextIPDate, f_nDayConv, "Y", f_nCouponFreq);
                            dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtSettDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            dblRedDiffCpnPeriodRD = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            cpnValue = f_objSinkCurent.Balance * ((f_nCpnAmt1) * dblSDiffDaysCpnPeriodSD + (f_nCpnAmt2) * dblRedDiffCpnPeriodRD);
                        }
                    }
                    else if ((DateTime.Compare(dtSettDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtNextIPDate.Date) <= 0))
                    {
                        // For example, a sink 0.4 of a period after settlement and 0.6 before the
                        // next coupon, with Balance 0.8, SinkVal 0.2 and cpnAmt1 3, gives 3 × (0.8
                        // × 0.6 + 1.0 × 0.4) = 2.64.
                        dblYperiodCPD = GetDaysDifference(f_dtLIPDate, dtNextIPDate, f_nDayConv, "Y", f_nCouponFreq);
                        dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtSettDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                        dblRedDiffCpnPeriodRD = GetDaysDifference(f_objSinkCurent.SinkDate, dtNextIPDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                        // This is a sink inside the current period with no step. The two fractions
                        // are taken of the full period, so together they already cover settlement to
                        // the next coupon.
                        cpnValue = (cpnAmt1) * ((f_objSinkCurent.Balance) * dblRedDiffCpnPeriodRD + (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD);
                    }
                    else
                    {
                        // Neither a step nor a sink falls inside the span, so the outstanding
                        // balance earns cpnAmt1 for the fraction of the period from settlement to
                        // the next coupon.
                        cpnValue = (f_objSinkCurent.Balance) * (f_nRatioSettNIPtoCpnDays) * (cpnAmt1);
                    }
                    nImme = f_objSinkCurent.Multiplier * (cpnValue + f_objSinkCurent.PrincipleSink) / Math.Pow(nYieldperCPF, Yperiod);
                    // The pending sink principal has now been paid in this flow; clearing it stops
                    // it from being added again to a later flow.
                    f_objSinkCurent.PrincipleSink = 0;
                    ynup += nImme;
                    arrDurNum[i] = nImme * Yperiod * (1.0 / (f_nCouponFreq * 1.0));
                    i = i + 1;
                }
                else
                {
                    // Reached only when redemption is on or after the first coupon. If settlement
                    // still precedes that coupon, the irregular first coupon on the current
                    // balance, plus any pending sink principal, is valued first, and the walk then
                    // moves on to the next listed date.
                    if (DateTime.Compare(dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        Yperiod = i + f_nRatioSettNIPtoCpnDays;
                        // If the yield is exactly minus the frequency the factor is 0; nImme then
                        // stays 0, so this flow adds nothing.
                        if (nYieldperCPF != 0)
                        {
                            nImme = f_objSinkCurent.Multiplier * ((cpnAmt1) * (f_nRatioIssueFirstCpntoCpnDays) * f_objSinkCurent.Balance + f_objSinkCurent.PrincipleSink) / Math.Pow(nYieldperCPF, Yperiod);
                            f_objSinkCurent.PrincipleSink = 0;
                        }
                        ynup += nImme;
                        arrDurNum[i] = nImme * Yperiod * (1.0 / (f_nCouponFreq * 1.0));
                        dtLastCouponDate = dtCurrentIPDate;
                        // Once the step date is at or before the coupon just valued, the later
                        // regular periods use the stepped amount.
                        if (DateTime.Compare(f_dtStepDate.Date, dtLastCouponDate.Date) <= 0)
                        {
                            cpnAmt1 = f_nCpnAmt2;
                        }
                        // Reads the following coupon date; the list must hold an entry after
                        // cpnIndex, or the read throws into the catch block.
                        dtCurrentIPDate = Convert.ToDateTime(f_objCpnDatesArrList[cpnIndex + 1]);
                        i = i + 1;
                        cpnIndex = cpnIndex + 1;
                    }

                    // Each pass values one coupon date strictly before redemption; the last,
                    // possibly short, period ending at redemption is valued after the loop.
                    while (DateTime.Compare(dtCurrentIPDate.Date, dtRedemDate.Date) < 0)
                    {

                        Yperiod = i + f_nRatioSettNIPtoCpnDays;
                        // A scheduled sink dated after the previous coupon and on or before the
                        // current one is applied before this period's coupon is built; because
                        // this is an if, at most one schedule row is consumed per coupon period.
                        if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.NextSinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.NextSinkDate.Date, dtCurrentIPDate.Date) <= 0) && (sinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count))
                        {
                            // nScheduleRate is a percent of par: a rate of 10 gives SinkVal 0.1
                            // and cuts Balance by 0.1, and with a face of 1000 it puts 100 of
                            // principal into this period's flow.
                            f_objSinkCurent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["nScheduleRate"]) / 100;
                            f_objSinkCurent.Balance = f_objSinkCurent.Balance - f_objSinkCurent.SinkVal;
                            f_objSinkCurent.SinkTill = f_objSinkCurent.SinkTill + f_objSinkCurent.SinkVal;
                            f_objSinkCurent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["dtScheduleDate"]);
                            f_objSinkCurent.PrincipleSink = f_objSinkCurent.SinkVal * f_nFaceVal;
                            // Redemption percent left for the final payment: with f_nRatioRedemAt
                            // 100, TotalSink 60 and SinkTill 0.2 it is 100 × 40 / 100 + 100 × (0.6
                            // − 0.2) = 80.
                            f_objSinkCurent.RedemPct = f_nRatioRedemAt * (100 - f_objSinkCurent.TotalSink) / 100 + 100 * ((f_objSinkCurent.TotalSink / 100) - f_objSinkCurent.SinkTill);
                            sinkDateCurrentIndex = sinkDateCurrentIndex + 1;
                            // When the schedule is used up, NextSinkDate is left as it is, and the
                            // row-count test above stops any further sinks.
                            if (sinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                f_objSinkCurent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                        // The step date lies in this period, so the period is split at the step,
                        // and also at the sink date if the sink applied above falls here; each
                        // fraction is days from a split point divided by the length of the whole
                        // period starting at dtLastCouponDate.
                        if ((DateTime.Compare(dtLastCouponDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, dtCurrentIPDate.Date) <= 0))
                        {
                            if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtCurrentIPDate.Date) <= 0))
                            {
                                if (DateTime.Compare(f_objSinkCurent.SinkDate.Date, f_dtStepDate.Date) <= 0)
                                {
                                    dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                    dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    dblDiffDaysstepDate = GetDaysDifference(f_objSinkCurent.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    dblRedDiffCpnPeriodRD = GetDaysDifference(f_dtStepDate, dtCurrentIPDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    cpnValue = f_nCpnAmt1 * ((f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD + f_objSinkCurent.Balance * dblDiffDaysstepDate) + f_nCpnAmt2 * dblRedDiffCpnPeriodRD * f_objSinkCurent.Balance;
                                }
                                else
                                {
                                    dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                    dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    dblDiffDaysstepDate = GetDaysDifference(f_dtStepDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    dblRedDiffCpnPeriodRD = GetDaysDifference(f_objSinkCurent.SinkDate, dtCurrentIPDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                    cpnValue = (f_nCpnAmt2) * ((f_objSinkCurent.Balance) * dblRedDiffCpnPeriodRD + (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblDiffDaysstepDate) + f_nCpnAmt1 * dblSDiffDaysCpnPeriodSD * (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal);
                                }

                            }
                            else
                            {
                                dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblDiffDaysstepDate = GetDaysDifference(f_dtStepDate, dtCurrentIPDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                cpnValue = f_objSinkCurent.Balance * (dblSDiffDaysCpnPeriodSD * f_nCpnAmt1 + dblDiffDaysstepDate * f_nCpnAmt2);
                            }
                            // Every period after the one that holds the step pays the stepped
                            // coupon.
                            cpnAmt1 = (f_nCpnAmt2);
                        }
                        else if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtCurrentIPDate.Date) <= 0))
                        {
                            // Sink without a step: days before the sink earn on the pre-sink
                            // balance and days after it on the reduced Balance, both at cpnAmt1.
                            dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                            dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            dblDiffDaysstepDate = GetDaysDifference(f_objSinkCurent.SinkDate, dtCurrentIPDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            cpnValue = cpnAmt1 * ((f_objSinkCurent.Balance) * dblDiffDaysstepDate + (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD);
                        }
                        else
                        {
                            // A regular full period pays the full coupon amount on the outstanding
                            // balance.
                            cpnValue = f_objSinkCurent.Balance * (cpnAmt1);
                        }

                        // Each flow includes any sink principal set above for this period.
                        nImme = f_objSinkCurent.Multiplier * (cpnValue + f_objSinkCurent.PrincipleSink) / Math.Pow(nYieldperCPF, Yperiod);
                        f_objSinkCurent.PrincipleSink = 0;
                        ynup += nImme;
                        arrDurNum[i] = nImme * Yperiod * (1.0 / (f_nCouponFreq * 1.0));
                        dtLastCouponDate = dtCurrentIPDate;
                        // Advances to the next listed date; this read also happens after the last
                        // date before redemption, so the list needs at least one date on or after
                        // redemption.
                        dtCurrentIPDate = Convert.ToDateTime(f_objCpnDatesArrList[cpnIndex + 1]);
                        cpnIndex = cpnIndex + 1;
                        i = i + 1;
                    }

                    // Applies a sink dated after the last coupon and on or before redemption, so
                    // its principal and the updated RedemPct both enter the final flow.
                    if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.NextSinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.NextSinkDate.Date, dtRedemDate.Date) <= 0) && (sinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count))
                    {

                        f_objSinkCurent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["nScheduleRate"]) / 100;
                        f_objSinkCurent.Balance = f_objSinkCurent.Balance - f_objSinkCurent.SinkVal;
                        f_objSinkCurent.SinkTill = f_objSinkCurent.SinkTill + f_objSinkCurent.SinkVal;
                        f_objSinkCurent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["dtScheduleDate"]);
                        f_objSinkCurent.PrincipleSink = f_objSinkCurent.SinkVal * f_nFaceVal;
                        f_objSinkCurent.RedemPct = f_nRatioRedemAt * (100 - f_objSinkCurent.TotalSink) / 100 + 100 * ((f_objSinkCurent.TotalSink / 100) - f_objSinkCurent.SinkTill);
                        sinkDateCurrentIndex = sinkDateCurrentIndex + 1;
                        if (sinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            f_objSinkCurent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[sinkDateCurrentIndex]["dtScheduleDate"]);
                        }
                    }
                    // When the last period is short, a ratio below 1 pulls the time in: i = 4,
                    // settlement fraction 0.5 and last-period ratio 0.3 give 4.5 + 0.3 − 1 = 3.8
                    // periods.
                    Yperiod = i + f_nRatioSettNIPtoCpnDays;
                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
                    {
                        Yperiod = Yperiod + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    }
                    // Same splitting as in the loop, but the segments end at redemption rather
                    // than at the next coupon, while the denominator is still the full period from
                    // dtLastCouponDate to dtCurrentIPDate.
                    if ((DateTime.Compare(dtLastCouponDate.Date, f_dtStepDate.Date) < 0) && (DateTime.Compare(f_dtStepDate.Date, dtRedemDate.Date) <= 0))
                    {
                        if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtRedemDate.Date) <= 0))
                        {
                            if (DateTime.Compare(f_objSinkCurent.SinkDate.Date, f_dtStepDate.Date) <= 0)
                            {
                                dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblDiffDaysstepDate = GetDaysDifference(f_objSinkCurent.SinkDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblRedDiffCpnPeriodRD = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                cpnValue = (f_nCpnAmt1) * ((f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD + f_objSinkCurent.Balance * dblDiffDaysstepDate) + (f_nCpnAmt2) * f_objSinkCurent.Balance * dblRedDiffCpnPeriodRD;
                            }
                            else
                            {
                                dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                                dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblDiffDaysstepDate = GetDaysDifference(f_dtStepDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                dblRedDiffCpnPeriodRD = GetDaysDifference(f_objSinkCurent.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                                cpnValue = f_nCpnAmt2 * ((f_objSinkCurent.Balance) * dblRedDiffCpnPeriodRD + (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblDiffDaysstepDate) + (f_nCpnAmt1) * (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD;
                            }

                        }
                        else
                        {
                            dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                            dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_dtStepDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            dblRedDiffCpnPeriodRD = GetDaysDifference(f_dtStepDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                            cpnValue = f_objSinkCurent.Balance * (dblSDiffDaysCpnPeriodSD * f_nCpnAmt1 + dblRedDiffCpnPeriodRD * f_nCpnAmt2);
                        }
                    }
                    else if ((DateTime.Compare(dtLastCouponDate.Date, f_objSinkCurent.SinkDate.Date) < 0) && (DateTime.Compare(f_objSinkCurent.SinkDate.Date, dtRedemDate.Date) <= 0))
                    {
                        dblYperiodCPD = GetDaysDifference(dtLastCouponDate, dtCurrentIPDate, f_nDayConv, "Y", f_nCouponFreq);
                        dblSDiffDaysCpnPeriodSD = GetDaysDifference(dtLastCouponDate, f_objSinkCurent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                        dblRedDiffCpnPeriodRD = GetDaysDifference(f_objSinkCurent.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / dblYperiodCPD;
                        cpnValue = (cpnAmt1) * ((f_objSinkCurent.Balance) * dblRedDiffCpnPeriodRD + (f_objSinkCurent.Balance + f_objSinkCurent.SinkVal) * dblSDiffDaysCpnPeriodSD);
                    }
                    else
                    {
                        // No step or sink falls in the last period, so the coupon is prorated by
                        // the last-period ratio, e.g. 0.3 of a full coupon for a short stub.
                        cpnValue = f_objSinkCurent.Balance * (cpnAmt1) * f_nRatioLastCpnMattolastCpnNxtCpn;
                    }
                    // The final flow adds the redemption, RedemPct percent of face, to the last
                    // coupon and any pending sink principal.
                    nImme = f_objSinkCurent.Multiplier * (f_objSinkCurent.RedemPct * f_nFaceVal / 100 + (cpnValue + f_objSinkCurent.PrincipleSink)) / Math.Pow(nYieldperCPF, Yperiod);
                    f_objSinkCurent.PrincipleSink = 0;
                    ynup = ynup + nImme;
                    // i is not incremented after this write, which is why the summation below runs
                    // to j <= i.
                    arrDurNum[i] = nImme * Yperiod * (1.0 / (f_nCouponFreq * 1.0));
                }


                // In the two single-flow branches, i was incremented after the write, so
                // arrDurNum[i] is still 0 and the inclusive bound adds nothing there.
                for (int j = 0; (j <= i); j++)
                {
                    // If every flow discounted to 0, the result stays 0 instead of becoming
                    // infinity or NaN.
                    if (ynup != 0)
                    {
                        nModiDur = nModiDur + arrDurNum[j] / ynup;
                    }
                }
                return nModiDur;
            }
            catch (Exception ex)
            {
                // A missing coupon date, an index past the array or a schedule value that cannot
                // be converted all end here; the message is logged under this form's name, and the
                // method returns nModiDur, which has not been accumulated yet and so is 0.
                CErrorLog.WriteLog(m_strFormName, "CalcSSinkableStepRateDuration()", ex.Message, (short)3);
                return nModiDur;
            }
            
        }
    }
}
