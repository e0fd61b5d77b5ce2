/*
 * Builds dated cashflow schedules for interest-rate legs. FloatLegCashflow projects floating
 * coupons from yield curves: a fixing for the first period it processes and forward rates for the
 * rest. GetSwapsCashFlow produces fixed coupons, and GenerateCashFlowOISNew derives coupons from
 * ratios of compounded overnight indices. MRDateTimeFunctions supplies schedule dates,
 * business-day adjustment and day-count factors, and FimmdaCalc reads yields off curve tables. The
 * first two methods add detail rows to the caller's ref table and return a four-column table of
 * amount, time, row id and end date. The error log is the only shared state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;

namespace mRiskBL
{
    /// <summary>
    /// This class implements methods to generate INR and FC cashflows
    /// </summary>
    internal sealed class Cashflow
    {

        /// <summary>
        /// Receives the exception message from the catch blocks of FloatLegCashflow and
        /// GetSwapsCashFlow; GenerateCashFlowOISNew never writes to it, so its exceptions reach the
        /// caller.
        /// </summary>
        private ErrorLog _objErrorLog = new ErrorLog();
        /// <summary>
        /// Builds the floating-leg schedule for one production code and side. Coupon periods are
        /// walked from the last list entry to the first. The first one processed takes a fixing
        /// (the LIP coupon or a curve yield) unless bIsArrear is set; every other period uses a
        /// forward rate from its reset date to one reset tenor later, plus dblBasis. Principal rows
        /// follow when sNominalExchange is E or T. Rows reach dCashFlow only after all are built,
        /// so the curve-missing return of null leaves dCashFlow untouched and puts the message in
        /// dtError.
        /// </summary>
        public DataTable FloatLegCashflow(DateTime stDate, DateTime Matdate, int CouponFreq, double FaceVal, string sType, string sCFCurveSorce,
                                          DataSet dsHolidays, double dblBasis, string sInstrumentType, string sNominalExchange, string sExposureProductionCD, bool bIsPay,
                                          DataTable dtAmortization, DateTime dExposureStartDate, DateTime dLIPDate, string sCurrency, bool bIsArrear, String sDCurveSource, int nresetfrequency,
                                          string AmortizingType, DataTable dtSwapsCurve, ref DataTable dCashFlow, ref DataTable dtError, string strErrorLogPath,
                                          double nLIPCoupon, string strDayCountConvention)
        {
            try
            {
                FimmdaCalc objCalc = new FimmdaCalc();
                // FaceValRemaining keeps the original notional for ORG_FACE_VALUE and the
                // principal rows, while the FaceVal parameter is reused as the outstanding
                // notional of each coupon period.
                double FaceValRemaining = FaceVal;
                // Year length for the simple T1/T2 and principal-row RM fractions: 365 days for
                // INR, 360 for every other currency. Example: 91 days gives 0.2493 in INR and
                // 0.2528 otherwise.
                int ndayyear = (sCurrency == "INR") ? 365 : 360;
                int _CouponFreq = CouponFreq;
                // Each entry supplies a CouponDate and a ResetDate; ResetDate is read only when
                // the leg is not in arrears.
                List<MRDateTimeFunctions.MrCashFlowDates> lstCouponDates = MRDateTimeFunctions.GetCashFlowDatesWithReset(Matdate, dExposureStartDate, CouponFreq, stDate, bIsArrear, nresetfrequency, strErrorLogPath);
                DataTable dtAmortizationNP = dtAmortization;
                // Amortisation rows of this code and side, sorted by redemption end date. The bool
                // is written into the filter as True or False, which the DataView expression
                // syntax accepts as literals, and dates in these filters use the invariant culture
                // between # signs, the form the expression parser reads whatever the machine's
                // culture.
                DataView dtAmortisationCFAmt = new DataView(dtAmortizationNP, "sProductionCode='" + sExposureProductionCD + "' AND bIsPay=" + bIsPay + " ", "dRedemptionEndDate", DataViewRowState.CurrentRows);
                // Clone copies only the columns of dCashFlow, so rows are gathered here and
                // appended to dCashFlow at the end in the same column order.
                DataTable dt = dCashFlow.Clone();
                // Curve points dated exactly stDate from the discount-curve source, ordered by
                // maturity; these feed the forward-rate calculation. The equality on Date includes
                // the time part, so a curve stored at another time of that day does not match.
                DataView dvSwapsCurve = new DataView(dtSwapsCurve, "Date = #" + stDate.ToString(CultureInfo.InvariantCulture) + "# AND Source='" + sDCurveSource + "'", "Maturity", DataViewRowState.CurrentRows);
                // True only on the first pass of the loop, that is for the entry at the end of
                // lstCouponDates; that pass gets the fixing and the FIRST_COUPON_CASHFLOW row
                // type.
                bool _bLastPayment = true;
                // Iterates from the last index to the first, so rows in dt, and their sRowNumber
                // suffixes, follow the reverse of the list order.
                for (int j = lstCouponDates.Count; j > 0; j--)
                {
                    DateTime _RefDate = lstCouponDates[j - 1].CouponDate;
                    // The period start is the coupon date moved back by one coupon period through
                    // AddMonth360, which also receives Matdate; start and end are then each
                    // adjusted with GetMDCBusinessDate against the first holiday table for
                    // sCurrency.
                    DateTime _Date = MRDateTimeFunctions.AddMonth360(_RefDate, -1 * MRDateTimeFunctions.NumberOfMonthInFrequency(_CouponFreq), Matdate);
                    DateTime _BusDate = _RefDate;

                    DateTime _Date_BDC = MRDateTimeFunctions.GetMDCBusinessDate(_Date, sCurrency, dsHolidays.Tables[0], strErrorLogPath);
                    DateTime _RefDate_BDC = MRDateTimeFunctions.GetMDCBusinessDate(_RefDate, sCurrency, dsHolidays.Tables[0], strErrorLogPath);
                    // In arrears the reset date is the adjusted period end; otherwise it comes
                    // from the schedule entry. The forward window then ends
                    // NumberOfMonthInFrequency(nresetfrequency) months after the reset date,
                    // business-day adjusted.
                    DateTime _ResetDate = (bIsArrear) ? _RefDate_BDC : lstCouponDates[j - 1].ResetDate;
                    DateTime _ResetForwardDate = MRDateTimeFunctions.AddMonth360(_ResetDate, MRDateTimeFunctions.NumberOfMonthInFrequency(nresetfrequency), Matdate);
                    _ResetForwardDate = MRDateTimeFunctions.GetMDCBusinessDate(_ResetForwardDate, sCurrency, dsHolidays.Tables[0], strErrorLogPath);
                    DateTime _ResetDate_BDC = MRDateTimeFunctions.GetMDCBusinessDate(_ResetDate, sCurrency, dsHolidays.Tables[0], strErrorLogPath);
                    // RM uses the unadjusted period end and RM_BDC the adjusted one, both measured
                    // from stDate with the leg's day-count convention; RM_BDC becomes
                    // TimeToMaturity in the returned table.
                    double dRM = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, _BusDate, strDayCountConvention, strErrorLogPath);
                    double dRM_BDC = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, _RefDate_BDC, strDayCountConvention, strErrorLogPath);
                    double dmyield = 0;
                    double R1 = 0;
                    // T1X and T2X are plain day counts from stDate to the adjusted reset date and
                    // to the adjusted forward end, over ndayyear. Example: 45 and 136 days in INR
                    // give 0.1233 and 0.3726.
                    double T1X = Convert.ToDouble(_ResetDate_BDC.Subtract(stDate).Days) / Convert.ToDouble(ndayyear);
                    double T2X = Convert.ToDouble(_ResetForwardDate.Subtract(stDate).Days) / Convert.ToDouble(ndayyear);
                    double R1X = 0, R2X = 0;
                    double MyieldX = 0;
                    // Fixing branch, taken only for the first processed period and never in
                    // arrears. It does not set R1X or MyieldX, so that row's R1 and RATE columns
                    // stay 0 while R2 carries the fixing R1.
                    if (_bLastPayment && !bIsArrear)
                    {
                        // Because this branch requires !bIsArrear, the start is the adjusted
                        // period start; the curve lookup below uses the business day before it,
                        // found after one more adjustment.
                        DateTime dStartDataforForward = (bIsArrear) ? _RefDate_BDC : _Date_BDC;
                        dStartDataforForward = MRDateTimeFunctions.GetMDCBusinessDate(dStartDataforForward, sCurrency, dsHolidays.Tables[0], strErrorLogPath);
                        DateTime PreviousRefDate = MRDateTimeFunctions.GetPreviousBusinessDate(dStartDataforForward, dsHolidays.Tables[0], sCurrency, strErrorLogPath);
                        // A nonzero LIP coupon is taken as the fixing directly, so no curve is
                        // read.
                        if (nLIPCoupon != 0)
                        {
                            R1 = nLIPCoupon;
                            dmyield = R1 + dblBasis;
                            R2X = R1;
                            MyieldX = MyieldX;
                        }
                        else
                        {
                            // Finds the latest curve date on or before that previous business day
                            // for the cashflow-curve source. When no such date exists, Compute
                            // yields DBNull, the block below is skipped and dmyield stays 0, so
                            // this period's coupon amount is 0.
                            object oref = dtSwapsCurve.Compute("MAX(Date)", "Date <= #" + PreviousRefDate.ToString(CultureInfo.InvariantCulture) + "# AND Source='" + sCFCurveSorce + "'");
                            if ((!(oref == null)) && (!(oref == DBNull.Value)))
                            {
                                DateTime dRefCurveDate = Convert.ToDateTime(oref);
                                if (nLIPCoupon == 0)
                                {
                                    DataView dvStartingCurve = new DataView(dtSwapsCurve, "Date = #" + dRefCurveDate.ToString(CultureInfo.InvariantCulture) + "# AND Source='" + sCFCurveSorce + "'", "Maturity", DataViewRowState.CurrentRows);
                                    // A curve date was found but no rows match it under this
                                    // filter: the message goes to dtError and the method returns
                                    // null before anything is added to dCashFlow.
                                    if (dvStartingCurve.Count == 0)
                                    {
                                        dtError.Rows.Add(new string[] { "Curve data not found for Source:'" + sCFCurveSorce + "' ,for date: '"+dRefCurveDate.ToString("dd/MMM/yyyy")+"'" });
                                        return null;
                                    }
                                    // Copies the matching curve rows into a table with
                                    // dtSwapsCurve's schema, since GetFIMMDAYield takes a
                                    // DataTable.
                                    DataTable dvStartingCurve2 = dtSwapsCurve.Clone();
                                    foreach (DataRowView v in dvStartingCurve)
                                    {   
                                        // The row is copied whole, so it keeps the columns of
                                        // dtSwapsCurve (Date, Source, Maturity, Yield).
                                        dvStartingCurve2.Rows.Add(v.Row.ItemArray);
                                    }
                                    // The fixing tenor is the reset period in months times 30,
                                    // over 365. Example: 3 months gives 90 / 365 = 0.2466 years,
                                    // read from the starting curve with the F option.
                                    R1 = objCalc.GetFIMMDAYield(Convert.ToDouble(MRDateTimeFunctions.NumberOfMonthInFrequency(nresetfrequency)) * 30 / 365.0, dvStartingCurve2,"F");
                                }
                                else
                                {
                                    R1 = nLIPCoupon;
                                }
                                dmyield = R1 + dblBasis;
                                R2X = R1;
                                MyieldX = MyieldX;
                            }
                        }
                    }
                    else
                    {
                        // Forward branch: yields at T1X and T2X come from the stDate curve, getFRA
                        // turns them into the rate for that interval, and dblBasis is added.
                        // Arrears legs take this path for every period, including the first.
                        R1X = objCalc.GetFIMMDAYield(T1X, dvSwapsCurve.ToTable(), "F");
                        R2X = objCalc.GetFIMMDAYield(T2X, dvSwapsCurve.ToTable(), "F");
                        MyieldX = FimmdaCalc.getFRA(T1X, T2X, R1X, R2X);
                        dmyield = MyieldX + dblBasis;
                    }
                    // Outstanding notional for the period: redemptions whose end date is strictly
                    // before this coupon date are subtracted from the original face value.
                    // Example: face 1,000,000 with 250,000 redeemed earlier leaves 750,000. When
                    // nothing qualifies, FaceVal keeps its value from the previous pass, which
                    // starts as the full face value.
                    object oRedemption = dtAmortisationCFAmt.ToTable().Compute("sum(nRedemptionAmt)", "dRedemptionEndDate<#" + lstCouponDates[j - 1].CouponDate.ToString(CultureInfo.InvariantCulture) + "#");
                    if (!(oRedemption == null || oRedemption == DBNull.Value))
                    {
                        FaceVal = FaceValRemaining - Convert.ToDouble(oRedemption);
                    }
                    // The coupon amount is the accrual factor between the adjusted start and end,
                    // times the rate in percent, times the notional. Example: factor 0.25, dmyield
                    // 7.5 and FaceVal 750,000 give 0.25 × 0.075 × 750,000 = 14,062.5.
                    double cf = MRDateTimeFunctions.DayCountConventionWiseFactor(_Date_BDC, _RefDate_BDC, strDayCountConvention, strErrorLogPath);
                    double Mycf = cf * dmyield / 100 * FaceVal;

                    DataRow dr = dt.NewRow();
                    // Later periods record their reset and forward dates; the first processed
                    // period instead shows its adjusted end as the reset date and leaves the
                    // forward window empty.
                    if (!_bLastPayment)
                    {
                        dr["PRODUCTION_CODE"] = sExposureProductionCD;
                        dr["LONG_SHORT"] = !bIsPay;
                        dr["FIXED_FLOAT"] = "FLOAT";
                        dr["ORG_FACE_VALUE"] = FaceValRemaining;
                        dr["CF_START"] = _Date.ToString("dd-MMM-yyyy");
                        dr["CF_END"] = _RefDate.ToString("dd-MMM-yyyy");
                        dr["CF_START_BDC"] = _Date_BDC.ToString("dd-MMM-yyyy");
                        dr["CF_END_BDC"] = _RefDate_BDC.ToString("dd-MMM-yyyy");
                        dr["RESET_DATE"] = _ResetDate.ToString("dd-MMM-yyyy");
                        dr["RESET_DATE_BDC"] = _ResetDate_BDC.ToString("dd-MMM-yyyy");
                        dr["FORWARD_START"] = _ResetDate.ToString("dd-MMM-yyyy");
                        dr["FORWARD_END"] = _ResetForwardDate.ToString("dd-MMM-yyyy");
                        dr["RM"] = dRM;
                        dr["RM_BDC"] = dRM_BDC;
                        dr["T1"] = T1X;
                        dr["T2"] = T2X;
                        dr["R1"] = R1X;
                        dr["R2"] = R2X;
                        dr["RATE"] = MyieldX;
                        dr["Spread"] = dblBasis;
                        dr["CF_AMOUNT"] = Mycf;
                        dr["CF_TYPE"] = "FUTURE_COUPON_CASHFLOW";
                        dr["DF"] = null;
                        dr["PV"] = null;
                        dr["PVT"] = null;
                        dr["FV"] = FaceVal;
                        // Row ids are the production code plus a 1-based position in dt, for
                        // example the third row of code P1 becomes P1-3; the principal rows
                        // continue the same count.
                        dr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                    }
                    else
                    {
                        dr["PRODUCTION_CODE"] = sExposureProductionCD;
                        dr["LONG_SHORT"] = !bIsPay;
                        dr["FIXED_FLOAT"] = "FLOAT";
                        dr["ORG_FACE_VALUE"] = FaceValRemaining;
                        dr["CF_START"] = _Date.ToString("dd-MMM-yyyy");
                        dr["CF_END"] = _RefDate.ToString("dd-MMM-yyyy");
                        dr["CF_START_BDC"] = _Date_BDC.ToString("dd-MMM-yyyy");
                        dr["CF_END_BDC"] = _RefDate_BDC.ToString("dd-MMM-yyyy");
                        dr["RESET_DATE"] = _RefDate_BDC.ToString("dd-MMM-yyyy");
                        dr["RESET_DATE_BDC"] = _RefDate_BDC.ToString("dd-MMM-yyyy");
                        dr["FORWARD_START"] = null;
                        dr["FORWARD_END"] = null;
                        dr["RM"] = dRM;
                        dr["RM_BDC"] = dRM_BDC;
                        dr["T1"] = T1X;
                        dr["T2"] = T2X;
                        dr["R1"] = R1X;
                        dr["R2"] = R2X;
                        dr["RATE"] = MyieldX;
                        dr["Spread"] = dblBasis;
                        dr["CF_AMOUNT"] = Mycf;
                        dr["CF_TYPE"] = "FIRST_COUPON_CASHFLOW";
                        dr["DF"] = null;
                        dr["PV"] = null;
                        dr["PVT"] = null;
                        dr["FV"] = FaceVal;
                        dr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                    }
                    // Cleared after the first pass, so every later period goes through the forward
                    // branch.
                    _bLastPayment = false;

                    dt.Rows.Add(dr);
                }

                double _dayyear = 0;
                // Principal rows are added only for nominal exchange E or T. Future redemptions
                // are those ending after stDate, in the view's natural order. Each becomes an
                // intermediate row whose RM is days from stDate over ndayyear, or 0 when its end
                // date is empty, in which case the raw value is kept as CF_END.
                if ((sNominalExchange == "E") || (sNominalExchange == "T"))
                {
                    DataView dvAmortization = new DataView(dtAmortization, "sProductionCode='" + sExposureProductionCD + "' AND dRedemptionEndDate>#" + stDate.ToString(CultureInfo.InvariantCulture) + "# AND bIsPay=" + bIsPay + " ", "", DataViewRowState.CurrentRows);
                    if (dvAmortization.Count > 0)
                    {
                        // dSum totals all future redemptions and decides whether a
                        // remaining-principal row is needed below.
                        double dSum = Convert.ToDouble(dvAmortization.ToTable().Compute("SUM(nRedemptionAmt)", ""));
                        for (int i = 0; i < dvAmortization.Count; i++)
                        {
                            DataRow nr = dt.NewRow();
                            nr["PRODUCTION_CODE"] = sExposureProductionCD;
                            nr["LONG_SHORT"] = !bIsPay;
                            nr["FIXED_FLOAT"] = "FLOAT";
                            nr["ORG_FACE_VALUE"] = FaceValRemaining;
                            nr["CF_START"] = null;
                            nr["CF_END"] = (dvAmortization[i]["dRedemptionEndDate"].ToString() == "") ? dvAmortization[i]["dRedemptionEndDate"] : Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]).ToString("dd-MMM-yyyy");
                            nr["CF_START_BDC"] = null;
                            nr["CF_END_BDC"] = null;
                            nr["RESET_DATE"] = null;
                            nr["RESET_DATE_BDC"] = null;
                            nr["FORWARD_START"] = null;
                            nr["FORWARD_END"] = null;
                            nr["RM"] = (dvAmortization[i]["dRedemptionEndDate"].ToString() == "") ? Convert.ToDouble(0) : (Convert.ToDouble(Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]).Subtract(stDate).Days) / Convert.ToDouble(ndayyear));
                            nr["RM_BDC"] = (dvAmortization[i]["dRedemptionEndDate"].ToString() == "") ? Convert.ToDouble(0) : (Convert.ToDouble(Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]).Subtract(stDate).Days) / Convert.ToDouble(ndayyear));
                            nr["T1"] = null;
                            nr["T2"] = null;
                            nr["R1"] = null;
                            nr["R2"] = null;
                            nr["RATE"] = null;
                            nr["Spread"] = null;
                            nr["CF_AMOUNT"] = dvAmortization[i]["nRedemptionAmt"];                            
                            nr["CF_TYPE"] = "INTERMEDIATE_PRINCINPICAL_CASHFLOW";
                            nr["DF"] = null;
                            nr["PV"] = null;
                            nr["PVT"] = null;
                            nr["FV"] = null;
                            nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                            dt.Rows.Add(nr);
                        }
                        // Unless the amortising type is V, any notional not covered by future
                        // redemptions is paid at maturity. Example: face 1,000,000 with 600,000 of
                        // future redemptions adds a 400,000 row dated Matdate; a sum equal to or
                        // above the face value adds nothing.
                        if (AmortizingType != "V")
                        {
                            if (FaceValRemaining - dSum > 0)
                            {
                                DataRow nr = dt.NewRow();
                                nr["PRODUCTION_CODE"] = sExposureProductionCD;
                                nr["LONG_SHORT"] = !bIsPay;
                                nr["FIXED_FLOAT"] = "FLOAT";
                                nr["ORG_FACE_VALUE"] = FaceValRemaining;
                                nr["CF_START"] = null;
                                nr["CF_END"] = Matdate.ToString("dd-MMM-yyyy");
                                nr["CF_START_BDC"] = null;
                                nr["CF_END_BDC"] = null;
                                nr["RESET_DATE"] = null;
                                nr["RESET_DATE_BDC"] = null;
                                nr["FORWARD_START"] = null;
                                nr["FORWARD_END"] = null;
                                nr["RM"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, Matdate, strDayCountConvention, strErrorLogPath);
                                nr["RM_BDC"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, Matdate, strDayCountConvention, strErrorLogPath);
                                nr["T1"] = null;
                                nr["T2"] = null;
                                nr["R1"] = null;
                                nr["R2"] = null;
                                nr["RATE"] = null;
                                nr["Spread"] = null;
                                nr["CF_AMOUNT"] = FaceValRemaining - dSum;                                
                                nr["CF_TYPE"] = "REMAINING_PRINCINPICAL_CASHFLOW";                                
                                nr["DF"] = null;
                                nr["PV"] = null;
                                nr["PVT"] = null;
                                nr["FV"] = null;
                                nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();                                
                                dt.Rows.Add(nr);
                            }
                        }
                    }
                    else
                    {
                        // With no future redemptions the whole original face value becomes one
                        // principal row at Matdate, timed by the day-count factor from stDate.
                        _dayyear = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, Matdate, strDayCountConvention, strErrorLogPath);
                        DataRow nr = dt.NewRow();
                        nr["PRODUCTION_CODE"] = sExposureProductionCD;
                        nr["LONG_SHORT"] = !bIsPay;
                        nr["FIXED_FLOAT"] = "FLOAT";
                        nr["ORG_FACE_VALUE"] = FaceValRemaining;
                        nr["CF_START"] = null;
                        nr["CF_END"] = Matdate.ToString("dd-MMM-yyyy");
                        nr["CF_START_BDC"] = null;
                        nr["CF_END_BDC"] = null;
                        nr["RESET_DATE"] = null;
                        nr["RESET_DATE_BDC"] = null;
                        nr["FORWARD_START"] = null;
                        nr["FORWARD_END"] = null;
                        nr["RM"] = _dayyear;
                        nr["RM_BDC"] = _dayyear;
                        nr["T1"] = null;
                        nr["T2"] = null;
                        nr["R1"] = null;
                        nr["R2"] = null;
                        nr["RATE"] = null;
                        nr["Spread"] = null;
                        nr["CF_AMOUNT"] = FaceValRemaining;
                        nr["CF_TYPE"] = "PRINCINPICAL_CASHFLOW";
                        nr["DF"] = null;
                        nr["PV"] = null;
                        nr["PVT"] = null;
                        nr["FV"] = null;
                        nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                        dt.Rows.Add(nr);
                    }
                }

                // The returned table has four columns created without a type, so they hold
                // strings. It maps CF_AMOUNT, RM_BDC, sRowNumber and CF_END of every detail row,
                // coupons first and principal after.
                DataTable dtFloatLegEventCashflow = new DataTable();
                dtFloatLegEventCashflow.Columns.Add(new DataColumn("CashFlow"));
                dtFloatLegEventCashflow.Columns.Add(new DataColumn("TimeToMaturity"));
                dtFloatLegEventCashflow.Columns.Add(new DataColumn("sRowNumber"));
                dtFloatLegEventCashflow.Columns.Add(new DataColumn("dDate"));

                foreach (DataRow r in dt.Rows)
                {
                    DataRow drt = dtFloatLegEventCashflow.NewRow();
                    drt["CashFlow"] = r["CF_AMOUNT"];
                    drt["TimeToMaturity"] = r["RM_BDC"];
                    drt["sRowNumber"] = r["sRowNumber"];
                    drt["dDate"] = r["CF_END"];
                    dtFloatLegEventCashflow.Rows.Add(drt);
                }

                // Copying by ItemArray relies on dCashFlow having the same column order as dt,
                // which holds because dt was cloned from it.
                foreach (DataRow r in dt.Rows)
                {
                    dCashFlow.Rows.Add(r.ItemArray);
                }


                return dtFloatLegEventCashflow;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message, and the method returns null.
                this._objErrorLog.LogError("MRSA Engine", "CashFlow", "FloatLegCashFlow", ex.Message, strErrorLogPath);
                return null;
            }
        }

        /// <summary>
        /// Builds the fixed leg of a swap for one production code and side. It makes one coupon per
        /// schedule date at Coupon percent on the outstanding notional, then the same principal
        /// rows as the float leg, timed by the day-count convention rather than by days over
        /// ndayyear. Detail rows go to dCashflow before the four-column table is built and
        /// returned. On any exception the message is logged and null is returned.
        /// </summary>
        public DataTable GetSwapsCashFlow(DateTime stDate, DateTime MatDate, double Coupon, double FaceVal, int CouponFreq,
                                          DataSet dsHoliday, DateTime LIPDate, DateTime dExposureStartDate, string sExposureProductionCD, bool bIsPay,
                                          DataTable dtAmortization, string sNominalExchange, bool bIsArrear, int nresetfrequency,
                                          string AmortizingType, string sCurrency, ref DataTable dCashflow, string strErrorLogPath, string strDayCountConvention)
        {
            // Copy then Clone leaves an empty table with dCashflow's columns. Rows are added only
            // while that table has columns, so a column-less dCashflow yields an empty result.
            DataTable dt = dCashflow.Copy().Clone();
            DataView ddt;
            double FixedRate = 0;
            DateTime _endDate, _EndDateD;
            int nDays = 0;
            double FaceValRemaining = FaceVal;
            DateTime BusDate;
            int _CouponFreq = CouponFreq;
            int ndayyear = (sCurrency == "INR") ? 365 : 360;
            try
            {
                DataTable dtAmortizationNP = dtAmortization;
                DataView dtAmortisationCFAmt = new DataView(dtAmortizationNP, "sProductionCode='" + sExposureProductionCD + "' AND bIsPay=" + bIsPay + " ", "dRedemptionEndDate", DataViewRowState.CurrentRows);

                // The schedule is built with arrears off and the reset frequency equal to the
                // coupon frequency; only each entry's CouponDate is read below.
                List<MRDateTimeFunctions.MrCashFlowDates> lstCouponDates = MRDateTimeFunctions.GetCashFlowDates(MatDate, dExposureStartDate, CouponFreq, stDate, false, Convert.ToInt32(CouponFreq), strErrorLogPath);

                _endDate = lstCouponDates[lstCouponDates.Count - 1].CouponDate;

                _endDate = MRDateTimeFunctions.GetBusinessDate(_endDate, strErrorLogPath);
                BusDate = MRDateTimeFunctions.GetMDCBusinessDate(_endDate, sCurrency, dsHoliday.Tables[0], strErrorLogPath);

                // From here CouponFreq holds months per period: 1 becomes 12, 2 becomes 6, 4
                // becomes 3, 12 becomes 1, and any other value is unchanged. _CouponFreq keeps the
                // payments-per-year value for NumberOfMonthInFrequency.
                if (CouponFreq == 1){CouponFreq = 12;}
                else if (CouponFreq == 2){CouponFreq = 6;}
                else if (CouponFreq == 4){CouponFreq = 3;}
                else if (CouponFreq == 12){CouponFreq = 1;}

                TimeSpan diff = _endDate.Subtract(stDate);
                nDays = diff.Days;
                if (sNominalExchange == "T"){
                    double dPaymentFactor = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, dExposureStartDate, strDayCountConvention, strErrorLogPath);
                }

                int _cnt = 0;
                // Walks the schedule from the last entry to the first, as the float leg does.
                for (int j = lstCouponDates.Count; j > 0; j--)
                {
                    // Unlike the float leg, the period start is derived from the already adjusted
                    // end date and is then adjusted again.
                    _endDate = MRDateTimeFunctions.GetMDCBusinessDate(lstCouponDates[j - 1].CouponDate, sCurrency, dsHoliday.Tables[0], strErrorLogPath);
                    DateTime _endDateSC = MRDateTimeFunctions.AddMonth360(_endDate, -MRDateTimeFunctions.NumberOfMonthInFrequency(_CouponFreq), MatDate);
                    DateTime _endDateSCBDC = MRDateTimeFunctions.GetMDCBusinessDate(_endDateSC, sCurrency, dsHoliday.Tables[0], strErrorLogPath);

                    // The outstanding notional is set on every pass: face value minus redemptions
                    // ending strictly before this coupon date, or the full face value when there
                    // are none.
                    object _oRedemption = dtAmortisationCFAmt.ToTable().Compute("sum(nRedemptionAmt)", "dRedemptionEndDate<#" + lstCouponDates[j - 1].CouponDate.ToString(CultureInfo.InvariantCulture) + "#");

                    if (!(_oRedemption == null || _oRedemption == DBNull.Value))
                    {
                        FaceVal = FaceValRemaining - Convert.ToDouble(_oRedemption);
                    }
                    else
                    {
                        FaceVal = FaceValRemaining;
                    }

                    // The coupon accrues over the adjusted period with the leg's day-count
                    // convention. Example: Coupon 8, FaceVal 1,000,000 and a factor of 0.25 give 8
                    // × 1,000,000 / 100 × 0.25 = 20,000.
                    double RM_BDC = MRDateTimeFunctions.DayCountConventionWiseFactor(_endDateSCBDC, _endDate, strDayCountConvention, strErrorLogPath);
                    FixedRate = Convert.ToDouble(Coupon * FaceVal / 100) * RM_BDC;

                    // Time from stDate to the adjusted end, rounded to 10 decimals, becomes RM_BDC
                    // and so this coupon's TimeToMaturity; RM uses the unadjusted coupon date.
                    double coupond1xi = Math.Round(MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, _endDate, strDayCountConvention, strErrorLogPath), 10);

                    if (dt.Columns.Count > 0)
                    {
                        DataRow dr = dt.NewRow();

                        dr["PRODUCTION_CODE"] = sExposureProductionCD;
                        dr["LONG_SHORT"] = !bIsPay;
                        dr["FIXED_FLOAT"] = "FIXED";
                        dr["ORG_FACE_VALUE"] = FaceValRemaining;
                        dr["CF_START"] = _endDateSC.ToString("dd-MMM-yyyy");
                        dr["CF_END"] = lstCouponDates[j - 1].CouponDate.ToString("dd-MMM-yyyy");
                        dr["CF_START_BDC"] = _endDateSCBDC.ToString("dd-MMM-yyyy");
                        dr["CF_END_BDC"] = _endDate.ToString("dd-MMM-yyyy");
                        dr["RESET_DATE"] = null;
                        dr["RESET_DATE_BDC"] = null;
                        dr["FORWARD_START"] = null;
                        dr["FORWARD_END"] = null;
                        dr["RM"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, lstCouponDates[j - 1].CouponDate, strDayCountConvention, strErrorLogPath);
                        dr["RM_BDC"] = coupond1xi;
                        dr["T1"] = null;
                        dr["T2"] = null;
                        dr["R1"] = null;
                        dr["R2"] = null;
                        dr["RATE"] = Coupon;
                        dr["Spread"] = null;
                        dr["CF_AMOUNT"] = FixedRate;
                        dr["CF_TYPE"] = "COUPON_CASH_FLOW";
                        dr["DF"] = null;
                        dr["PV"] = null;
                        dr["PVT"] = null;
                        dr["FV"] = FaceVal;
                        dr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                        dt.Rows.Add(dr);

                    }

                    _endDate = MRDateTimeFunctions.GetBusinessDate(_endDate.AddMonths(CouponFreq), strErrorLogPath);
                    _cnt++;
                }
                if (dt.Rows.Count > 0)
                    _endDate = MRDateTimeFunctions.GetBusinessDate(_endDate.AddMonths(-CouponFreq), strErrorLogPath);
                else
                    _endDate = LIPDate;

                if (MatDate > stDate)
                {
                    _EndDateD = MRDateTimeFunctions.GetBusinessDate(MatDate, strErrorLogPath);
                    TimeSpan diff1 = _EndDateD.Subtract(stDate);
                    nDays = diff1.Days;
                }
                else nDays = 0;

                // Principal rows follow the float-leg rules for nominal exchange E or T, but their
                // RM and RM_BDC use the day-count factor from stDate to each redemption end date.
                if ((sNominalExchange == "E") || (sNominalExchange == "T"))
                {
                    DataView dvAmortization = new DataView(dtAmortization, "sProductionCode='" + sExposureProductionCD + "' AND dRedemptionEndDate>#" + stDate.ToString(CultureInfo.InvariantCulture) + "# AND bIsPay=" + bIsPay + " ", "", DataViewRowState.CurrentRows);
                    if (dvAmortization.Count > 0)
                    {
                        double dSum = Convert.ToDouble(dvAmortization.ToTable().Compute("SUM(nRedemptionAmt)", ""));
                        for (int i = 0; i < dvAmortization.Count; i++)
                        {
                            if (dt.Columns.Count > 0)
                            {
                                DataRow nr = dt.NewRow();
                                nr["PRODUCTION_CODE"] = sExposureProductionCD;
                                nr["LONG_SHORT"] = !bIsPay;
                                nr["FIXED_FLOAT"] = "FIXED";
                                nr["ORG_FACE_VALUE"] = FaceValRemaining;
                                nr["CF_START"] = null;
                                nr["CF_END"] = (dvAmortization[i]["dRedemptionEndDate"].ToString() == "") ? dvAmortization[i]["dRedemptionEndDate"] : Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]).ToString("dd-MMM-yyyy");
                                nr["CF_START_BDC"] = null;
                                nr["CF_END_BDC"] = null;
                                nr["RESET_DATE"] = null;
                                nr["RESET_DATE_BDC"] = null;
                                nr["FORWARD_START"] = null;
                                nr["FORWARD_END"] = null;
                                nr["RM"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]), strDayCountConvention, strErrorLogPath);
                                nr["RM_BDC"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, Convert.ToDateTime(dvAmortization[i]["dRedemptionEndDate"]), strDayCountConvention, strErrorLogPath);
                                nr["T1"] = null;
                                nr["T2"] = null;
                                nr["R1"] = null;
                                nr["R2"] = null;
                                nr["RATE"] = null;
                                nr["Spread"] = null;
                                nr["CF_AMOUNT"] = dvAmortization[i]["nRedemptionAmt"];
                                nr["CF_TYPE"] = "INTERMEDIATE_PRINCINPICAL_CASHFLOW";
                                nr["DF"] = null;
                                nr["PV"] = null;
                                nr["PVT"] = null;
                                nr["FV"] = null;
                                nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                                dt.Rows.Add(nr);
                            }
                        }

                        // The remaining notional is paid at maturity unless the amortising type is
                        // V, and only a positive difference adds a row.
                        if (AmortizingType != "V")
                        {
                            if (FaceValRemaining - dSum > 0)
                            {
                                if (dt.Columns.Count > 0)
                                {
                                    DataRow nr = dt.NewRow();
                                    nr["PRODUCTION_CODE"] = sExposureProductionCD;
                                    nr["LONG_SHORT"] = !bIsPay;
                                    nr["FIXED_FLOAT"] = "FIXED";
                                    nr["ORG_FACE_VALUE"] = FaceValRemaining;
                                    nr["CF_START"] = null;
                                    nr["CF_END"] = MatDate.ToString("dd-MMM-yyyy");
                                    nr["CF_START_BDC"] = null;
                                    nr["CF_END_BDC"] = null;
                                    nr["RESET_DATE"] = null;
                                    nr["RESET_DATE_BDC"] = null;
                                    nr["FORWARD_START"] = null;
                                    nr["FORWARD_END"] = null;
                                    nr["RM"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, MatDate, strDayCountConvention, strErrorLogPath);
                                    nr["RM_BDC"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, MatDate, strDayCountConvention, strErrorLogPath);
                                    nr["T1"] = null;
                                    nr["T2"] = null;
                                    nr["R1"] = null;
                                    nr["R2"] = null;
                                    nr["RATE"] = null;
                                    nr["Spread"] = null;
                                    nr["CF_AMOUNT"] = FaceValRemaining - dSum;
                                    nr["CF_TYPE"] = "REMAINING_PRINCINPICAL_CASHFLOW";
                                    nr["DF"] = null;
                                    nr["PV"] = null;
                                    nr["PVT"] = null;
                                    nr["FV"] = null;
                                    nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                                    dt.Rows.Add(nr);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without future redemptions the full original face value is repaid at
                        // MatDate.
                        if (dt.Columns.Count > 0)
                        {
                            DataRow nr = dt.NewRow();
                            nr["PRODUCTION_CODE"] = sExposureProductionCD;
                            nr["LONG_SHORT"] = !bIsPay;
                            nr["FIXED_FLOAT"] = "FIXED";
                            nr["ORG_FACE_VALUE"] = FaceValRemaining;
                            nr["CF_START"] = null;
                            nr["CF_END"] = MatDate.ToString("dd-MMM-yyyy");
                            nr["CF_START_BDC"] = null;
                            nr["CF_END_BDC"] = null;
                            nr["RESET_DATE"] = null;
                            nr["RESET_DATE_BDC"] = null;
                            nr["FORWARD_START"] = null;
                            nr["FORWARD_END"] = null;
                            nr["RM"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, MatDate, strDayCountConvention, strErrorLogPath);
                            nr["RM_BDC"] = MRDateTimeFunctions.DayCountConventionWiseFactor(stDate, MatDate, strDayCountConvention, strErrorLogPath);
                            nr["T1"] = null;
                            nr["T2"] = null;
                            nr["R1"] = null;
                            nr["R2"] = null;
                            nr["RATE"] = null;
                            nr["Spread"] = null;
                            nr["CF_AMOUNT"] = FaceValRemaining;
                            nr["CF_TYPE"] = "PRINCINPICAL_CASHFLOW";
                            nr["DF"] = null;
                            nr["PV"] = null;
                            nr["PVT"] = null;
                            nr["FV"] = null;
                            nr["sRowNumber"] = sExposureProductionCD + "-" + (dt.Rows.Count + 1).ToString();
                            dt.Rows.Add(nr);
                        }
                    }
                }

                // Detail rows are copied into dCashflow by position, which matches because dt
                // shares its columns.
                foreach (DataRow _Row in dt.Rows)
                {
                    dCashflow.Rows.Add(_Row.ItemArray);
                }
                // Same four string columns as the float leg's result, built from the same detail
                // fields.
                DataTable dtFixedLegEventCashflow = new DataTable();
                dtFixedLegEventCashflow.Columns.Add(new DataColumn("CashFlow"));
                dtFixedLegEventCashflow.Columns.Add(new DataColumn("TimeToMaturity"));
                dtFixedLegEventCashflow.Columns.Add(new DataColumn("sRowNumber"));
                dtFixedLegEventCashflow.Columns.Add(new DataColumn("dDate"));

                foreach (DataRow r in dt.Rows)
                {
                    DataRow drt = dtFixedLegEventCashflow.NewRow();
                    drt["CashFlow"] = r["CF_AMOUNT"];
                    drt["TimeToMaturity"] = r["RM_BDC"];
                    drt["sRowNumber"] = r["sRowNumber"];
                    drt["dDate"] = r["CF_END"];
                    dtFixedLegEventCashflow.Rows.Add(drt);
                }

                return dtFixedLegEventCashflow;

            }
            catch (Exception ex)
            {
                this._objErrorLog.LogError("MRSA Engine", "CashFlow", "GetSwapsCashFlow", ex.Message, strErrorLogPath);
                return null;
            }
            finally { }
        }

        /// <summary>
        /// Builds an OIS float leg from a table of compounded rate indices (COMPRATE by DDATE and
        /// DREFDATE). Each coupon is the index at the period end over the index at its start, minus
        /// 1, times the face value; a stub to maturity and a principal row close the schedule.
        /// Table 0 holds date, amount, time and index; table 1, added only when bNoOutputResult is
        /// false, holds detail columns. Nothing is caught, so errors propagate.
        /// </summary>
        public DataSet GenerateCashFlowOISNew(DateTime dRefDate, DateTime dMatDate, double dFaceVal, double dCouponFreq, DateTime dExposureStartdate,
                                             DateTime HistoryRefDate, bool bNoOutputResult, string PRODUCTION_CODE, bool bIsPay, DataTable dtHoliday,
                                             DataTable dtFutureOISRate, string strErrorLogPath)
        {
            DateTime _StartDate, _CFStartDate, _EndDate, DatesT1;
            bool _bFormula;
            int count = 0;
            double TAlpha;
            double _CouponRate = 0;
            int _CouponFrequency = 0;
            int j = 0;
            DataTable dtOISCashFlow = new DataTable();
            DataTable dtCashflowDebug = new DataTable();
            DataSet dsOISCashFlow = new DataSet();
            object oOISRate = "";
            dsOISCashFlow.Tables.Add(dtOISCashFlow);
            dsOISCashFlow.Tables[0].TableName = "dtTBL_OISCASHFLOW";
            // Columns added by name only are string columns, so dates and doubles are stored as
            // text.
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Columns.Add("COUPONDATE");
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Columns.Add("CASHFLOW");
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Columns.Add("TIMETOMATURITY");
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Columns.Add("COMPOUNDRATE");
            // The debug table is written at index j alongside table 0, which works because while
            // it exists both tables gain exactly one row per step.
            if (!bNoOutputResult)
            {
                dsOISCashFlow.Tables.Add(dtCashflowDebug);
                dsOISCashFlow.Tables[1].TableName = "dttbl_dtCashflowDebug";
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("PRODUCTION_CODE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("LONG_SHORT");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("FIXED_FLOAT");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("ORG_FACE_VALUE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_START");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_END");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_START_BDC");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_END_BDC");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("RESET_DATE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("RESET_DATE_BDC");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("FORWARD_START");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("FORWARD_END");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("RM");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("RM_BDC");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("T1");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("T2");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("R1");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("R2");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("RATE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("Spread");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_AMOUNT");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("CF_TYPE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("DF");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("PV");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("PVT");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("FV");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("STYPE");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("YIELD");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("DC_SPREAD");
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Columns.Add("sRowNumber");
            }

            _StartDate = dExposureStartdate;
            // LONG_SHORT here receives bIsPay itself, while the other two methods store !bIsPay.
            _bFormula = bIsPay;

            // This converts payments per year into months per period. Other values leave 0 and
            // are rejected below.
            if (dCouponFreq == 1){_CouponFrequency = 12;}
            else if (dCouponFreq == 2){_CouponFrequency = 6;}
            else if (dCouponFreq == 4){_CouponFrequency = 3;}
            else if (dCouponFreq == 12){_CouponFrequency = 1;}

            _EndDate = dMatDate;

            if (_CouponFrequency == 0)
                throw new ArgumentException("Unsupported coupon frequency.", "dCouponFreq");
            //Getting last coupon date in cash flowcal
            while (_EndDate >= dRefDate)
            {
                // Steps back from maturity one period at a time until the date falls strictly
                // before dRefDate. With dRefDate two and a half periods before maturity this takes
                // three passes; if dMatDate is already before dRefDate the loop does not run.
                _EndDate = MRDateTimeFunctions.AddMonth360(_EndDate, -_CouponFrequency, dMatDate);
            }
            // _CFStartDate tracks the unadjusted start of the current period and _EndDateBDC its
            // adjusted start; both move to the previous end after each row.
            _CFStartDate = _EndDate;
            DataView dtOISRatesCF;
            DateTime dRDateCF;
            // The starting index is looked up on the adjusted period start, or on the adjusted
            // exposure start when the exposure began inside this period.
            if (_EndDate < _StartDate)
                dRDateCF = MRDateTimeFunctions.GetMDCBusinessDate(_StartDate, "INR", dtHoliday, strErrorLogPath);
            else
                dRDateCF = MRDateTimeFunctions.GetMDCBusinessDate(_EndDate, "INR", dtHoliday, strErrorLogPath);

            DateTime _EndDateBDC = MRDateTimeFunctions.GetMDCBusinessDate(_EndDate, "INR", dtHoliday, strErrorLogPath);
            // _EndDate moves to the first period end; _EndDatecf keeps it unadjusted, while
            // _EndDate and _EndDateBDCcf hold the business-day-adjusted value that drives the loop
            // and the rate lookups.
            _EndDate = MRDateTimeFunctions.AddMonth360(_EndDate, _CouponFrequency, dMatDate);
            DateTime _EndDatecf = _EndDate;
            _EndDate = MRDateTimeFunctions.GetMDCBusinessDate(_EndDate, "INR", dtHoliday, strErrorLogPath);
            DateTime _EndDateBDCcf = _EndDate;
            // Rates whose DREFDATE equals the start date, compared through the default string form
            // of the DateTime inside quotes.
            dtOISRatesCF = new DataView(dtFutureOISRate, "DREFDATE='" + dRDateCF + "' AND DREFDATE='" + dRDateCF + "'", "", DataViewRowState.CurrentRows);
            DateTime dRDateCFBusiness = MRDateTimeFunctions.GetBusinessDate(dRDateCF, strErrorLogPath);
            DataView dtOISRatesCFA = new DataView(dtFutureOISRate, "", "", DataViewRowState.CurrentRows);

            // Start index: COMPRATE of the first matching row, or 0 when there is no row or the
            // value is DBNull.
            double CI1dc1 = (dtOISRatesCF.Count == 0 || dtOISRatesCF[0]["COMPRATE"] == DBNull.Value) ? 0 : Convert.ToDouble(dtOISRatesCF[0]["COMPRATE"].ToString());

            // Fallback for a missing start index: take the latest DREFDATE before the business-day
            // form of the start date, then ask Compute for COMPRATE where DDATE and DREFDATE both
            // equal it; with no earlier date DatesT1 becomes DateTime.MinValue.
            if (CI1dc1 == 0)
            {
                oOISRate = dtOISRatesCFA.ToTable().Compute("MAX(DREFDATE)", "DREFDATE<'" + dRDateCFBusiness + "'");
                if (!(oOISRate == null) && !(oOISRate == DBNull.Value))
                {
                    DatesT1 = Convert.ToDateTime(oOISRate);
                }
                else
                {
                    DatesT1 = DateTime.MinValue;
                }
                oOISRate = "";
                oOISRate = dtOISRatesCFA.ToTable().Compute("COMPRATE", "DDATE='" + DatesT1 + "' AND DREFDATE='" + DatesT1 + "'");
                CI1dc1 = (oOISRate == null) ? 0 : Convert.ToDouble(oOISRate);
            }


            // One coupon for each adjusted period end up to and including dMatDate. The end index
            // is read with DREFDATE fixed at HistoryRefDate and falls back to the latest DDATE
            // before the period end under the same HistoryRefDate.
            while (_EndDate <= dMatDate)
            {
                oOISRate = "";
                oOISRate = dtOISRatesCFA.ToTable().Compute("COMPRATE", "DDATE='" + _EndDate + "' AND DREFDATE='" + HistoryRefDate + "'");
                double CI2dc1 = (oOISRate == null || oOISRate == DBNull.Value) ? 0 : Convert.ToDouble(oOISRate);
                if (CI2dc1 == 0)
                {
                    oOISRate = "";
                    oOISRate = dtOISRatesCFA.ToTable().Compute("MAX(DDATE)", "DDATE<'" + _EndDate + "' AND DREFDATE='" + HistoryRefDate + "'");
                    DatesT1 = (oOISRate == null || oOISRate == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(oOISRate);
                    oOISRate = "";
                    oOISRate = dtOISRatesCFA.ToTable().Compute("COMPRATE", "DDATE='" + DatesT1 + "' AND DREFDATE='" + HistoryRefDate + "'");
                    CI2dc1 = (oOISRate == null) ? 0 : Convert.ToDouble(oOISRate);
                }

                // TAlpha is dRefDate minus the period end, in days over 365, so a period ending
                // after dRefDate gives a negative value; an end 73 days after dRefDate gives -0.2.
                TAlpha = Convert.ToDouble(dRefDate.Subtract(_EndDate).Days) / 365.0;
                // Example: start index 1.0500 and end index 1.0675 give (1.0675 / 1.0500 − 1) ×
                // 1,000,000 ≈ 16,667. A start index of 0 makes the double division yield infinity
                // or NaN rather than throw.
                _CouponRate = ((CI2dc1 / CI1dc1) - 1) * dFaceVal;

                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows.Add(dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].NewRow());
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COUPONDATE"] = _EndDate;//DateTime
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["CASHFLOW"] = _CouponRate;//double
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["TIMETOMATURITY"] = TAlpha;//double
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COMPOUNDRATE"] = CI2dc1;//double
                if (!bNoOutputResult)
                {
                    count++;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows.Add(dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].NewRow());
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PRODUCTION_CODE"] = PRODUCTION_CODE;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["LONG_SHORT"] = _bFormula;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FIXED_FLOAT"] = "FLOAT";
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["ORG_FACE_VALUE"] = dFaceVal;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START"] = _CFStartDate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END"] = _EndDatecf;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START_BDC"] = _EndDateBDC;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END_BDC"] = _EndDateBDCcf;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE_BDC"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_START"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_END"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM"] = Convert.ToDouble(dRefDate.Subtract(_EndDatecf).Days) / 365.0;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM_BDC"] = TAlpha;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T1"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T2"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R1"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R2"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RATE"] = CI2dc1;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["Spread"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_AMOUNT"] = _CouponRate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_TYPE"] = "COUPON_CASH_FLOW";
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DF"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PV"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PVT"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FV"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["STYPE"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["YIELD"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DC_SPREAD"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["sRowNumber"] = PRODUCTION_CODE + "-" + Convert.ToString(count);
                }
                // The end index becomes the next period's start index, so successive coupons chain
                // and their ratios multiply to the index growth over the whole run.
                CI1dc1 = CI2dc1;

                _CFStartDate = _EndDatecf;
                _EndDateBDC = _EndDateBDCcf;

                // Both date forms advance to the next period end; the loop stops at the first
                // adjusted date past dMatDate, which the stub step below relies on.
                _EndDate = MRDateTimeFunctions.AddMonth360(_EndDate, _CouponFrequency, dMatDate);
                _EndDatecf = _EndDate;
                _EndDate = MRDateTimeFunctions.GetMDCBusinessDate(_EndDate, "INR", dtHoliday, strErrorLogPath);
                _EndDateBDCcf = _EndDate;
                j++;
            }

            //Last date
            DateTime dRDateCFX = MRDateTimeFunctions.GetBusinessDate(dMatDate, strErrorLogPath);
            // The maturity index is read at the business-day form of dMatDate under
            // HistoryRefDate, with no fallback to an earlier date.
            oOISRate = "";
            oOISRate = dtOISRatesCFA.ToTable().Compute("COMPRATE", "DDATE='" + dRDateCFX + "' AND DREFDATE='" + HistoryRefDate + "'");
            double CI2dc2 = (oOISRate == null) ? 0 : Convert.ToDouble(oOISRate);
            // _EndDate is the first adjusted date past maturity; stepping back one period with
            // DateTime.AddMonths gives the last schedule end. If that falls before dMatDate, a
            // stub coupon from it to maturity is added with the same ratio formula and dated
            // dMatDate.
            _EndDate = _EndDate.AddMonths(-_CouponFrequency);

            if (_EndDate < dMatDate)
            {
                _CouponRate = ((CI2dc2 / CI1dc1) - 1) * dFaceVal;
                TAlpha = Convert.ToDouble(dRefDate.Subtract(dMatDate).Days) / 365.0;
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows.Add(dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].NewRow());
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COUPONDATE"] = dMatDate;//DateTime
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["CASHFLOW"] = _CouponRate;//double
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["TIMETOMATURITY"] = TAlpha;//double
                dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COMPOUNDRATE"] = CI2dc2;//double
                if (!bNoOutputResult)
                {
                    count++;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows.Add(dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].NewRow());
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PRODUCTION_CODE"] = PRODUCTION_CODE;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["LONG_SHORT"] = _bFormula;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FIXED_FLOAT"] = "FLOAT";
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["ORG_FACE_VALUE"] = dFaceVal;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START"] = dRefDate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END"] = dMatDate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START_BDC"] = dRefDate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END_BDC"] = dMatDate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE_BDC"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_START"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_END"] = null;
                    // In the stub's debug row RM is the last unadjusted period end minus the first
                    // unadjusted schedule date past maturity, over 365.
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM"] = Convert.ToDouble(_CFStartDate.Subtract(_EndDatecf).Days) / 365.0;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM_BDC"] = TAlpha;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T1"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T2"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R1"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R2"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RATE"] = CI2dc2;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["Spread"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_AMOUNT"] = _CouponRate;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_TYPE"] = "COUPON_CASH_FLOW";
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DF"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PV"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PVT"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FV"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["STYPE"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["YIELD"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DC_SPREAD"] = null;
                    dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["sRowNumber"] = PRODUCTION_CODE + "-" + Convert.ToString(count);
                }
                j++;
            }
            // The principal row always closes table 0. It carries the face value at dMatDate and
            // no index, with TIMETOMATURITY measured from dRefDate to the first unadjusted
            // schedule date past maturity.
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows.Add(dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].NewRow());
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COUPONDATE"] = dMatDate;//DateTime
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["CASHFLOW"] = dFaceVal;//double
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["TIMETOMATURITY"] = Convert.ToDouble(dRefDate.Subtract(_EndDatecf).Days) / 365.0;//double
            dsOISCashFlow.Tables["dtTBL_OISCASHFLOW"].Rows[j]["COMPOUNDRATE"] = null;
            if (!bNoOutputResult)
            {
                count++;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows.Add(dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].NewRow());
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PRODUCTION_CODE"] = PRODUCTION_CODE;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["LONG_SHORT"] = _bFormula;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FIXED_FLOAT"] = "FLOAT";
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["ORG_FACE_VALUE"] = dFaceVal;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END"] = dMatDate;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_START_BDC"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_END_BDC"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RESET_DATE_BDC"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_START"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FORWARD_END"] = null;
                // The debug row measures RM to dMatDate itself, so it can differ from the
                // TIMETOMATURITY stored in table 0.
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM"] = Convert.ToDouble(dRefDate.Subtract(dMatDate).Days) / 365.0;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RM_BDC"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T1"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["T2"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R1"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["R2"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["RATE"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["Spread"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_AMOUNT"] = dFaceVal;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["CF_TYPE"] = "PRINCINPICAL_CASHFLOW";
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DF"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PV"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["PVT"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["FV"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["STYPE"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["YIELD"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["DC_SPREAD"] = null;
                dsOISCashFlow.Tables["dttbl_dtCashflowDebug"].Rows[j]["sRowNumber"] = PRODUCTION_CODE + "-" + Convert.ToString(count);
                j++;
            }
            // Both tables are reachable by name; table 1 is present only when bNoOutputResult is
            // false.
            return dsOISCashFlow;
        }
        
    }
}
