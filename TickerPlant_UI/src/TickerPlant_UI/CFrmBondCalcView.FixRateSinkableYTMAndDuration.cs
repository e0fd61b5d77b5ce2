/*
 * Values a fixed-rate bond whose principal is paid down on a schedule of sink dates and percentage
 * rates, read from the first table of a DataSet with columns dtScheduleDate and nScheduleRate.
 * LoadSinkStrc sums that schedule, applies the sink rows dated on or before the next coupon date,
 * and returns a SinkCurrent holding the balance, redemption percentage and multiplier, plus the
 * index of the first row it did not apply. CalcFixRateSinkableYTMProductValue walks the coupon
 * dates from that state to redemption at a trial yield. At each date it consumes newly reached
 * sink rows and discounts that period's interest and sunk principal into the ref product. It also
 * leaves m_nCouponNumber and the last-period ratio behind for CalcFixRateSinkableDuration. That
 * method repeats the walk in money terms and returns the present-value-weighted mean time in
 * years, so the product call must run first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Xml.XPath;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : TickerPlant_UI.frmUIBaseAsync, TickerPlant_UI.IGeneralUIWindow
    
    {
        /// <summary>
        /// Builds the discounted cash-flow sum for one trial yield and writes it to f_nProduct; it
        /// also sets the shared field m_nCouponNumber and, on the general path only,
        /// f_nRatioLastCpnMattolastCpnNxtCpn. The ratio arguments are per-period fractions the
        /// caller has already computed. Sink state is read from and written to f_objSinkCur as rows
        /// are consumed.
        /// </summary>
        private void CalcFixRateSinkableYTMProductValue(double f_nYTM,int f_nCouponFreq, int f_nDayConv, DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt,ref double f_nRatioLastCpnMattolastCpnNxtCpn,double f_nRatioAccAmttoFCV,ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex,SinkCurrent f_objSinkCur)
        {
            try
            {
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                double n = 0;
                // Cleared first so that the early return below and the two single-period branches
                // start from zero rather than from the caller's value.
                f_nProduct = 0;

                // Per-period growth factor: a yield of 0.06 paid twice a year gives 1 + 0.06 / 2 =
                // 1.03, and every cash flow is divided by a power of it.
                n = (1 + f_nYTM / f_nCouponFreq);

                if (n == 0) return;
                // Counts the coupon periods discounted so far; it sets the exponent of each cash
                // flow and is later read by CalcFixRateSinkableDuration to size its array, so it
                // must be reset on every call.
                m_nCouponNumber=0;
                
                DateTime dtNextIP= f_nNIPDate;
                int nNextIPIndex= f_nNIPIndexOfArray;
                DateTime dtLastIP = f_nLIPDate;
                double nCouponDaysdiff = 0;
                double nSinkToClose = 0;
                double nSinkTilSett = 0;
                SinkCurrent objSinkCurrent = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;
                double nPrincipleDueBeforSink = 0;

                // Settlement and redemption both fall before the first coupon date, so the whole
                // bond is one discounted cash flow.
                if (
                        DateTime.Compare(f_dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && 
                        DateTime.Compare(f_dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0

                   )
                {
                    m_nCouponNumber++;
                    // Redemption percentage plus the first-period coupon scaled by the
                    // issue-to-first-coupon and settlement-to-next-coupon fractions, discounted by
                    // n raised to the settlement fraction, since the coupon number is 1 here.
                    f_nProduct = objSinkCurrent.Multiplier * cPVPBf * (objSinkCurrent.RedemPct + f_nRatioCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays) / (Math.Pow(n, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else if (
                                DateTime.Compare(f_nLIPDate.Date, f_dtSettDate.Date) <= 0 && 
                                DateTime.Compare(f_dtSettDate.Date, f_nNIPDate.Date) < 0 && 
                                DateTime.Compare(f_dtRedemDate.Date, f_nNIPDate.Date) < 0
                        )
                {
                    // Settlement lies in the current coupon period and redemption comes before its
                    // end, so again only one cash flow is discounted.
                    m_nCouponNumber++;

                    // A sink date after settlement but on or before the period end splits the
                    // interest between the balance before and after the sink.
                    if (
                            DateTime.Compare(f_dtSettDate.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                            DateTime.Compare(objSinkCurrent.SinkDate.Date, dtNextIP.Date) <= 0
                        )
                    {
                        // The full period length comes from GetDaysDifference with the "Y" option,
                        // and the two sub-spans below with "D"; both sub-spans are divided by it
                        // to give fractions of the period.
                        nCouponDaysdiff = GetDaysDifference(f_nLIPDate, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                        nSinkTilSett = GetDaysDifference(f_dtSettDate, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, dtNextIP, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        // Balance is the post-sink amount and Balance + SinkVal the pre-sink
                        // amount; with Balance 0.8, SinkVal 0.2, settlement-to-sink 0.25 and
                        // sink-to-close 0.5, the interest is coupon ratio × (0.8 × 0.5 + 1.0 ×
                        // 0.25) = coupon ratio × 0.65.
                        nPrincipleDueBeforSink = f_nRatioCpnRatetoCpnFreq * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                    }
                    else
                    {
                        // No sink inside the remaining period, so interest runs on the current
                        // balance for the settlement-to-next-coupon fraction.
                        nPrincipleDueBeforSink = f_nRatioSettNIPtoCpnDays * f_nRatioCpnRatetoCpnFreq * objSinkCurrent.Balance;
                    }
                    nPrincipleDueBeforSink = nPrincipleDueBeforSink + objSinkCurrent.PrincipleSink;
                    // Sunk principal is added to one cash flow only; zeroing it keeps a later step
                    // from counting it again.
                    objSinkCurrent.PrincipleSink = 0;
                    f_nProduct = cPVPBf * objSinkCurrent.Multiplier * (objSinkCurrent.RedemPct + nPrincipleDueBeforSink) / (Math.Pow(n, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else
                {
                    // An odd first coupon between issue and first coupon date is discounted on its
                    // own before the regular periods start.
                    if (DateTime.Compare(f_dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {
                        m_nCouponNumber++;
                        if (n != 0)
                        {
                            // cPVPBf is left out here and in the loop because the whole
                            // accumulated sum is multiplied by it once at the end.
                            f_nProduct = objSinkCurrent.Multiplier * (f_nRatioCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays + objSinkCurrent.PrincipleSink) / (System.Math.Pow(n, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                        }
                        dtLastIP = dtNextIP;
                        // Moves to the next entry in the coupon date list; the list must hold a
                        // date past each one the code steps onto, or the read fails and the catch
                        // logs it.
                        dtNextIP = Convert.ToDateTime(f_objCpnDatesArrList[nNextIPIndex + 1]);
                        nNextIPIndex++;
                    }

                    // One pass per regular coupon date strictly before redemption; the redemption
                    // period is handled after the loop.
                    while (DateTime.Compare(dtNextIP.Date, dtRedemDate.Date) < 0)
                    {
                        m_nCouponNumber++;

                        // At most one schedule row is consumed per period, and only when its date
                        // lies in (last coupon, next coupon] and rows remain.
                        if (
                                DateTime.Compare(dtLastIP.Date, objSinkCurrent.NextSinkDate.Date) < 0 && 
                                DateTime.Compare(objSinkCurrent.NextSinkDate.Date, dtNextIP.Date) <= 0 &&
                                nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count
                            )
                        {
                            // SinkVal, Balance and SinkTill are fractions of face here, matching
                            // the division by 100 done in LoadSinkStrc.
                            objSinkCurrent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                            objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            // PrincipleSink keeps the raw schedule rate, unlike SinkVal just
                            // above.
                            objSinkCurrent.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]);
                            // TotalSink is in percent and SinkTill is a fraction: with a
                            // redemption ratio of 100, TotalSink 60 and SinkTill 0.3, this gives
                            // 100 × 40 / 100 + 100 × (0.6 − 0.3) = 40 + 30 = 70.
                            objSinkCurrent.RedemPct = f_nRatioRedemAt * (100 - objSinkCurrent.TotalSink) / 100 + 100 * (objSinkCurrent.TotalSink / 100 - objSinkCurrent.SinkTill);
                            nSinkDateCurrentIndex++;
                            // Peeks at the following row's date; when none remain, NextSinkDate
                            // keeps the date just consumed, which is not after later coupon dates,
                            // so no further rows match.
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCurrent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                        // Same split-interest rule as for the settlement period, but measured from
                        // the last coupon date instead of settlement.
                        if (
                                DateTime.Compare(dtLastIP.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                                DateTime.Compare(objSinkCurrent.SinkDate.Date, dtNextIP.Date) <= 0
                            )
                        {
                            nCouponDaysdiff = GetDaysDifference(dtLastIP, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                            nSinkTilSett = GetDaysDifference(dtLastIP, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, dtNextIP, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nPrincipleDueBeforSink = f_nRatioCpnRatetoCpnFreq * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                        }
                        else
                        {
                            // No sink in this period, so a full coupon on the current balance.
                            nPrincipleDueBeforSink = objSinkCurrent.Balance * f_nRatioCpnRatetoCpnFreq;
                        }
                        nPrincipleDueBeforSink = nPrincipleDueBeforSink + objSinkCurrent.PrincipleSink;
                        objSinkCurrent.PrincipleSink = 0;
                        // The dates advance before discounting, but the exponent depends only on
                        // the coupon count, so the order here does not change the value.
                        dtLastIP = dtNextIP;
                        dtNextIP = Convert.ToDateTime(f_objCpnDatesArrList[nNextIPIndex + 1]);
                        // Exponent is coupon count − 1 + settlement fraction: the third period
                        // with a settlement fraction of 0.4 is discounted by n^2.4.
                        f_nProduct = f_nProduct + objSinkCurrent.Multiplier * (nPrincipleDueBeforSink) / (Math.Pow(n, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                        nNextIPIndex++;

                    }

                    // Finds the coupon date before redemption, falling back to the issue date when
                    // no earlier list entry exists.
                    DateTime dtPrevIPCpn= m_dtIssueDateOnCalc;
                    if (nNextIPIndex != 0)
                    {
                        dtPrevIPCpn = Convert.ToDateTime(f_objCpnDatesArrList[nNextIPIndex - 1]);
                    }
                    // 12 / f_nCouponFreq is integer division, so semiannual gives 6 months and
                    // quarterly 3; the end of the notional last period is recomputed from here.
                    dtNextIP = dtPrevIPCpn.AddMonths(12 / f_nCouponFreq);
                    double nLastCpnDaysDiff = GetDaysDifference(dtPrevIPCpn, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);

                    double nLastCpnDaysDiftoCpnFreqNextIP = GetDaysDifference(dtPrevIPCpn, dtRedemDate, f_nDayConv, "D", f_nCouponFreq);
                    // Fraction of the last period that has run by redemption: 90 days out of 180
                    // gives 0.5. It is capped at 1 and returned through the ref argument for the
                    // duration call.
                    f_nRatioLastCpnMattolastCpnNxtCpn = nLastCpnDaysDiftoCpnFreqNextIP / nLastCpnDaysDiff;
                    
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1)
                    {
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1;
                    }
                    
                    // Consumes one more sink row if its date lies in (last coupon, redemption],
                    // using the same updates as inside the loop.
                    if (
                            DateTime.Compare(dtLastIP.Date, objSinkCurrent.NextSinkDate.Date) < 0 && 
                            DateTime.Compare(objSinkCurrent.NextSinkDate.Date, f_dtRedemDate.Date) <= 0 &&
                            nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count
                        )
                    {
                        objSinkCurrent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                        objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        objSinkCurrent.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]);
                        objSinkCurrent.RedemPct = f_nRatioRedemAt * (100 - objSinkCurrent.TotalSink) / 100 + 100 * (objSinkCurrent.TotalSink / 100 - objSinkCurrent.SinkTill);
                        nSinkDateCurrentIndex++;
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            objSinkCurrent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        }
                    }

                    // A positive fraction means redemption falls after the last coupon date, so a
                    // partial final coupon is paid with the redemption amount.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        if (
                                DateTime.Compare(dtLastIP.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                                DateTime.Compare(objSinkCurrent.SinkDate.Date, f_dtRedemDate.Date) <= 0
                            )
                        {
                            // dtNextIP here is the recomputed end of the notional last period, not
                            // a list entry.
                            nCouponDaysdiff = GetDaysDifference(dtLastIP, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                            nSinkTilSett = GetDaysDifference(dtLastIP, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, f_dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nPrincipleDueBeforSink = f_nRatioCpnRatetoCpnFreq * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                        }
                        else
                        {
                            // Without a sink in the final stub, interest is the full coupon on the
                            // balance scaled by the fraction of the period that ran.
                            nPrincipleDueBeforSink = f_nRatioCpnRatetoCpnFreq * objSinkCurrent.Balance * f_nRatioLastCpnMattolastCpnNxtCpn;
                        }

                        nPrincipleDueBeforSink = nPrincipleDueBeforSink + objSinkCurrent.PrincipleSink;
                        objSinkCurrent.PrincipleSink = 0;
                        // The final flow is discounted by the coupon count − 1 + settlement
                        // fraction + last fraction (3 − 1 + 0.4 + 0.5 = 2.9). The total is then
                        // scaled by cPVPBf and f_nRatioAccAmttoFCV is subtracted.
                        f_nProduct = cPVPBf * (f_nProduct + objSinkCurrent.Multiplier * (objSinkCurrent.RedemPct + nPrincipleDueBeforSink) / (System.Math.Pow(n, (m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn))) - f_nRatioAccAmttoFCV);
                    }
                    else
                    {
                        // Redemption on the last coupon date: only sunk principal and the
                        // redemption percentage remain, discounted without a stub fraction.
                        nPrincipleDueBeforSink = objSinkCurrent.PrincipleSink;
                        objSinkCurrent.PrincipleSink = 0;
                        f_nProduct = cPVPBf * (f_nProduct + objSinkCurrent.Multiplier * (nPrincipleDueBeforSink + objSinkCurrent.RedemPct) / (Math.Pow(n, (m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays))) - f_nRatioAccAmttoFCV);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so f_nProduct keeps whatever had been
                // accumulated when the failure occurred.
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableYTMProductValue()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Returns the present-value-weighted mean time of the sinking bond's cash flows in years.
        /// It uses the same period walk as CalcFixRateSinkableYTMProductValue but in money terms
        /// via f_nFaceVal and m_nNextCouponAmt. It relies on m_nCouponNumber left by that method.
        /// </summary>
        private double CalcFixRateSinkableDuration(double f_nYTM, int f_nCouponFreq, DateTime f_nLIPDate, DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioRedemAt, double f_nFaceVal, double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioIssueFirstCpntoCpnDays, double f_nRatioSettNIPtoFirstCpn, DateTime f_dtSettDate, DateTime f_dtRedemDate, DataSet f_objDataSet, int f_nSinkDateCurrentIndex,SinkCurrent f_objSinkCur, int f_nDayConv, double f_nRedemValue)
        {

            // Declared outside the try so the catch can return it; it stays 0 unless the final
            // summing loop runs.
            double n = 0;
            try
            {
                // The array has m_nCouponNumber + 1 slots, so the clamp guarantees at least two;
                // both single-flow branches write slot 0 and leave nPenIndex at 1, which the
                // summing loop still reads.
                if (m_nCouponNumber < 1) m_nCouponNumber = 1;
                double nPVal = 0;
                // One slot per cash flow holding PV × time in years; too few slots for the walk
                // throws and the method returns 0 through the catch.
                double[] arrProdOfPenWeight = new double[m_nCouponNumber + 1];
                double nPVSum = 0;
                // Per-period discount base: 1 + yield / coupon frequency.
                double nTempMat = 1 + f_nYTM / f_nCouponFreq;
                int nPenIndex = 0;
                double nSettAt = 0;
                DateTime dtSettDate = f_dtSettDate;
                DateTime dtRedemDate = f_dtRedemDate;
                DateTime dtNextIP = f_nNIPDate;
                int nNextIPIndex = f_nNIPIndexOfArray;
                DateTime dtLastIP = f_nLIPDate;
                double nCouponDaysdiff = 0;
                double nSinkToClose = 0;
                double nSinkTilSett = 0;
                double nTempCpnProdCalc = 0;
                SinkCurrent objSinkCurrent = f_objSinkCur;
                int nSinkDateCurrentIndex = f_nSinkDateCurrentIndex;

                //Added For Percentage New Value
                objSinkCurrent.PrincipleSink = (objSinkCurrent.PrincipleSink * f_nFaceVal) / 100;

                if (
                        DateTime.Compare(f_dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0 && 
                        DateTime.Compare(f_dtRedemDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0
                   )
                {
                    // Settlement and redemption before the first coupon date: a single flow timed
                    // at the settlement fraction.
                    nSettAt = nPenIndex + f_nRatioSettNIPtoCpnDays;
                    nPVal = objSinkCurrent.Multiplier * m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays * (f_nRatioSettNIPtoCpnDays / Math.Pow(nTempMat, nSettAt));
                    nPVSum = nPVSum + nPVal;
                    // Time in periods divided by frequency gives years: PV 50 at 0.4 periods, paid
                    // twice a year, adds 50 × 0.4 / 2 = 10.
                    arrProdOfPenWeight[nPenIndex] = nPVal * nSettAt * (1 / (f_nCouponFreq * 1.0));
                    dtLastIP = f_nNIPDate;
                    nPenIndex++;
                }
                else if (
                            DateTime.Compare(dtLastIP.Date, f_dtSettDate.Date) <= 0 && 
                            DateTime.Compare(f_dtSettDate.Date, f_nNIPDate.Date) < 0 && 
                            DateTime.Compare(f_dtRedemDate.Date, f_nNIPDate.Date) < 0
                        )
                {
                    // Settlement within the current period with redemption before its end; the
                    // interest split mirrors the product method.
                    nSettAt = nPenIndex + f_nRatioSettNIPtoCpnDays;

                    if (
                            DateTime.Compare(f_dtSettDate.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                            DateTime.Compare(objSinkCurrent.SinkDate.Date, dtNextIP.Date) <= 0
                        )
                    {
                        nCouponDaysdiff = GetDaysDifference(dtLastIP, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                        nSinkTilSett = GetDaysDifference(f_dtSettDate, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, dtNextIP, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        nTempCpnProdCalc = m_nNextCouponAmt * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                    }
                    else
                    {
                        nTempCpnProdCalc = objSinkCurrent.Balance * f_nRatioSettNIPtoCpnDays * m_nNextCouponAmt;
                    }
                    // Discounts interest plus sunk principal at the settlement fraction and clears
                    // PrincipleSink so it is not counted twice.
                    nPVal = objSinkCurrent.Multiplier * (nTempCpnProdCalc + objSinkCurrent.PrincipleSink) / (System.Math.Pow(nTempMat, nSettAt));
                    objSinkCurrent.PrincipleSink = 0;
                    nPVSum = nPVSum + nPVal;
                    arrProdOfPenWeight[nPenIndex] = nPVal * nSettAt * (1 / (f_nCouponFreq * 1.0));
                    dtLastIP = f_nNIPDate;
                    nPenIndex++;
                }
                else
                {
                    // Odd first coupon, scaled by the issue-to-first-coupon fraction and the
                    // current balance.
                    if (DateTime.Compare(f_dtSettDate.Date, m_dtFirstCouponDateOnCalc.Date) < 0)
                    {

                        nSettAt = nPenIndex + f_nRatioSettNIPtoCpnDays;
                        if (nTempMat != 0)
                        {
                            nPVal = (
                                        objSinkCurrent.Multiplier * 
                                        ((m_nNextCouponAmt * f_nRatioIssueFirstCpntoCpnDays * objSinkCurrent.Balance) + objSinkCurrent.PrincipleSink)
                                    ) / (System.Math.Pow(nTempMat, nSettAt));
                            objSinkCurrent.PrincipleSink = 0;
                        }
                        nPVSum = nPVSum + nPVal;
                        arrProdOfPenWeight[nPenIndex] = nPVal * nSettAt * (1 / (f_nCouponFreq * 1.0));
                        dtLastIP = dtNextIP;
                        dtNextIP = Convert.ToDateTime(f_objCpnDatesArrList[nNextIPIndex + 1]);
                        nPenIndex++;
                        nNextIPIndex++;
                    }

                    // Each regular coupon before redemption adds one flow, at time nPenIndex +
                    // settlement fraction periods.
                    while (DateTime.Compare(dtNextIP.Date, dtRedemDate.Date) < 0)
                    {

                        nSettAt = nPenIndex + f_nRatioSettNIPtoCpnDays;
                        // Consumes schedule rows with the same per-period rule as the product
                        // method. Starting from f_nSinkDateCurrentIndex, both methods see the same
                        // sink dates only when they begin from the same sink state.
                        if (
                                DateTime.Compare(dtLastIP.Date, objSinkCurrent.NextSinkDate.Date) < 0 && 
                                DateTime.Compare(objSinkCurrent.NextSinkDate.Date, dtNextIP.Date) <= 0 &&
                                nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count
                            )
                        {
                            objSinkCurrent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                            objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                            objSinkCurrent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            // Principal here is in money: SinkVal is a fraction, so 0.2 on face
                            // 1000 gives 200.
                            objSinkCurrent.PrincipleSink = objSinkCurrent.SinkVal * f_nFaceVal;
                            // Same redemption-percentage rule as the product method, driven by
                            // f_nRedemValue.
                            objSinkCurrent.RedemPct = f_nRedemValue * (100 - objSinkCurrent.TotalSink) / 100 + 100 * (objSinkCurrent.TotalSink / 100 - objSinkCurrent.SinkTill);
                            nSinkDateCurrentIndex++;
                            if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                            {
                                objSinkCurrent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                            }
                        }
                        if (
                                DateTime.Compare(dtLastIP.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                                DateTime.Compare(objSinkCurrent.SinkDate.Date, dtNextIP.Date) <= 0
                            )
                        {
                            nCouponDaysdiff = GetDaysDifference(dtLastIP, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                            nSinkTilSett = GetDaysDifference(dtLastIP, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, dtNextIP, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                            nTempCpnProdCalc = m_nNextCouponAmt * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                        }
                        else
                        {
                            nTempCpnProdCalc = objSinkCurrent.Balance * m_nNextCouponAmt;
                        }
                        nPVal = objSinkCurrent.Multiplier * (nTempCpnProdCalc + objSinkCurrent.PrincipleSink) / (Math.Pow(nTempMat, nSettAt));
                        objSinkCurrent.PrincipleSink = 0;
                        nPVSum = nPVSum + nPVal;
                        arrProdOfPenWeight[nPenIndex] = nPVal * nSettAt * (1 / (f_nCouponFreq * 1.0));
                        dtLastIP = dtNextIP;
                        dtNextIP = Convert.ToDateTime(f_objCpnDatesArrList[nNextIPIndex + 1]);
                        nNextIPIndex++;
                        nPenIndex++;
                    }
                    // Applies one last sink row dated in (last coupon, redemption].
                    if (
                            DateTime.Compare(dtLastIP.Date, objSinkCurrent.NextSinkDate.Date) < 0 && 
                            DateTime.Compare(objSinkCurrent.NextSinkDate.Date, f_dtRedemDate.Date) <= 0 &&
                            nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count
                        )
                    {
                        objSinkCurrent.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["nScheduleRate"]) / 100;
                        objSinkCurrent.Balance = objSinkCurrent.Balance - objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkTill = objSinkCurrent.SinkTill + objSinkCurrent.SinkVal;
                        objSinkCurrent.SinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        objSinkCurrent.PrincipleSink = objSinkCurrent.SinkVal * f_nFaceVal;
                        objSinkCurrent.RedemPct = f_nRedemValue * (100 - objSinkCurrent.TotalSink) / 100 + 100 * (objSinkCurrent.TotalSink / 100 - objSinkCurrent.SinkTill);
                        nSinkDateCurrentIndex++;
                        if (nSinkDateCurrentIndex < f_objDataSet.Tables[0].Rows.Count)
                        {
                            objSinkCurrent.NextSinkDate = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nSinkDateCurrentIndex]["dtScheduleDate"]);
                        }
                    }
                    // Time of the final flow: with nPenIndex 3, settlement fraction 0.4 and last
                    // fraction 0.5 it is 3.4 + 0.5 − 1 = 2.9, matching the product exponent. A
                    // fraction of 1 leaves it at 3.4.
                    nSettAt = nPenIndex + f_nRatioSettNIPtoCpnDays;
                    if (f_nRatioLastCpnMattolastCpnNxtCpn < 1)
                    {
                        nSettAt = nSettAt + f_nRatioLastCpnMattolastCpnNxtCpn - 1;
                    }
                    if (
                            DateTime.Compare(dtLastIP.Date, objSinkCurrent.SinkDate.Date) < 0 && 
                            DateTime.Compare(objSinkCurrent.SinkDate.Date, dtRedemDate.Date) <= 0
                        )
                    {
                        nCouponDaysdiff = GetDaysDifference(dtLastIP, dtNextIP, f_nDayConv, "Y", f_nCouponFreq);
                        nSinkTilSett = GetDaysDifference(dtLastIP, objSinkCurrent.SinkDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        nSinkToClose = GetDaysDifference(objSinkCurrent.SinkDate, dtRedemDate, f_nDayConv, "D", f_nCouponFreq) / nCouponDaysdiff;
                        nTempCpnProdCalc = m_nNextCouponAmt * (objSinkCurrent.Balance * nSinkToClose + (objSinkCurrent.Balance + objSinkCurrent.SinkVal) * nSinkTilSett);
                    }
                    else
                    {
                        nTempCpnProdCalc = objSinkCurrent.Balance * m_nNextCouponAmt * f_nRatioLastCpnMattolastCpnNxtCpn;
                    }
                    // Adds the redemption amount in money to the final interest and sunk
                    // principal.
                    nTempCpnProdCalc = (objSinkCurrent.RedemPct * f_nFaceVal / 100) + (nTempCpnProdCalc + objSinkCurrent.PrincipleSink);
                    nPVal = objSinkCurrent.Multiplier * nTempCpnProdCalc / (Math.Pow(nTempMat, nSettAt));
                    objSinkCurrent.PrincipleSink = 0;
                    nPVSum = nPVSum + nPVal;
                    arrProdOfPenWeight[nPenIndex] = nPVal * nSettAt * (1 / (f_nCouponFreq * 1.0));
                }
                // Divides each weighted time by the total PV and adds them up, giving Σ PV·t / Σ
                // PV; a zero total leaves the result 0.
                for (int i = 0; i <= nPenIndex; i++)
                {
                    if (nPVSum != 0)
                    {
                        n = n + arrProdOfPenWeight[i] / nPVSum;
                    }
                }
                return n;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CalcFixRateSinkableDuration()", ex.Message, 3);
                // Returns 0 when the failure came before the summing loop.
                return n;
            }
        }
        /// <summary>
        /// Builds the starting sink state at settlement from the schedule table and hands it back
        /// through l_objSinkCur. It returns the index of the first row dated after the next coupon
        /// date, the row count if no row is, or −1 for an empty table or a failure.
        /// </summary>
        public int LoadSinkStrc(ref object l_objSinkCur,double f_nRedemValue, DataSet f_objDataSet, DateTime f_dtNIPdate, DateTime f_dtSettdate)
        {
            try
            {
                SinkCurrent l_objSinking = new SinkCurrent();
                l_objSinking.TotalSink = 0;
                l_objSinking.SinkTillSett = 0;
                // Balance starts at 100 percent and is reduced by each applied row before being
                // turned into a fraction below.
                l_objSinking.Balance = 100;
                l_objSinking.BalanceTillSett = 100;
                l_objSinking.CurrentSinkIndex = -1;
                // A far-past sink date makes every "settlement before sink date" test fail until a
                // real row is applied.
                l_objSinking.SinkDate = Convert.ToDateTime("01-01-1700");
                l_objSinking.SinkVal = 0;
                l_objSinking.SinkTill = 0;
                int nIndex = -1;
                l_objSinking.PrincipleSink = 0;

                if (f_objDataSet.Tables[0].Rows.Count > 0)
                {
                    nIndex = 0;
                    for (; nIndex < f_objDataSet.Tables[0].Rows.Count; nIndex++)
                    {
                        // TotalSink is the sum of every schedule rate in percent, including rows
                        // after the next coupon date.
                        l_objSinking.TotalSink = l_objSinking.TotalSink + Convert.ToDouble(f_objDataSet.Tables[0].Rows[nIndex]["nScheduleRate"]);
                    }

                    nIndex = 0;
                    for (; nIndex < f_objDataSet.Tables[0].Rows.Count; nIndex++)
                    {
                        DateTime dtTemp = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[nIndex]["dtScheduleDate"]);
                        // Rows dated on or before the next coupon date are applied; the first
                        // later row stops the scan, so rows are taken in table order.
                        if (
                                DateTime.Compare(dtTemp.Date, f_dtNIPdate.Date) <= 0
                           )
                        {
                            // Only rows on or before settlement count toward SinkTillSett, which
                            // drives the multiplier.
                            if (
                                    DateTime.Compare(dtTemp.Date, f_dtSettdate.Date) <= 0
                                )
                            {
                                l_objSinking.SinkTillSett = l_objSinking.SinkTillSett + Convert.ToDouble(f_objDataSet.Tables[0].Rows[nIndex]["nScheduleRate"]);
                            }
                            // Each applied row overwrites SinkVal, SinkDate, CurrentSinkIndex and
                            // PrincipleSink, so they describe the last row applied.
                            l_objSinking.SinkVal = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nIndex]["nScheduleRate"]);
                            l_objSinking.Balance = l_objSinking.Balance - l_objSinking.SinkVal;
                            l_objSinking.SinkTill = l_objSinking.SinkTill + l_objSinking.SinkVal;
                            l_objSinking.SinkDate = dtTemp;
                            l_objSinking.CurrentSinkIndex = nIndex;
                            l_objSinking.PrincipleSink = Convert.ToDouble(f_objDataSet.Tables[0].Rows[nIndex]["nScheduleRate"]);
                        }
                        else
                        {
                            // Records the first unapplied date for the period walk and leaves
                            // nIndex pointing at that row.
                            l_objSinking.NextSinkDate = dtTemp;
                            break;
                        }

                    }

                }

                // Computed while SinkTill is still in percent: redemption value 100, TotalSink 60
                // and SinkTill 20 give 40 + 40 = 80.
                l_objSinking.RedemPct = f_nRedemValue * (100 - l_objSinking.TotalSink) / 100 + 100 * (l_objSinking.TotalSink - l_objSinking.SinkTill) / 100;
                // Balance, SinkTill and SinkVal become fractions of face; TotalSink, SinkTillSett
                // and PrincipleSink stay in percent.
                l_objSinking.Balance = l_objSinking.Balance / 100;
                l_objSinking.SinkTill = l_objSinking.SinkTill / 100;
                l_objSinking.BalanceTillSett = l_objSinking.Balance;
                l_objSinking.SinkVal = l_objSinking.SinkVal / 100;
                // Scales flows back up by the share not yet sunk at settlement: SinkTillSett 20
                // gives 1 / 0.8 = 1.25. At 100, the double division yields infinity.
                l_objSinking.Multiplier = 1 / (1 - l_objSinking.SinkTillSett / 100);

                l_objSinkCur = l_objSinking;
                return nIndex;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "LoadSinkStrc()", ex.Message, 3);
                // On failure l_objSinkCur is left as the caller passed it, and −1 is returned as
                // for an empty table.
                return -1;
            }
        }
    }
}
