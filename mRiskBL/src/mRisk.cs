/*
 * Values swap deals leg by leg and returns a table of per-leg analytics. ComputeMarketValue first
 * checks the error and amortization inputs, then calls GetLegWiseData to split each deal row into
 * a receiving leg and a paying leg. For each leg it takes curve sources from the curve
 * configuration and a rate to INR, then builds cash flows with Cashflow, using a fixed or a
 * floating method. Each flow is discounted on the discount curve through FimmdaCalc and logged to
 * the audit table, and the leg's flows are summed into market value, yield, duration and PV01.
 * Problems found during valuation go into the caller's dtError table, while exceptions are logged
 * through ErrorLog and make the method return null.
 */
using System;
using System.Data;
using System.Globalization;

namespace mRiskBL
{
    /// <summary>
    /// Keeps only a log path property and the ErrorLog instance used by both catch blocks; each
    /// ComputeMarketValue call builds its working tables afresh, so no valuation state survives
    /// between calls apart from what it writes into the caller's dtError and dtAuditCashFlow.
    /// </summary>
    public sealed class mRisk
    {
        private string strErrorLogPath;

        /// <summary>
        /// Inside ComputeMarketValue and GetLegWiseData the parameter named strErrorLogPath hides
        /// this backing field, so logging there uses the path passed to the call.
        /// </summary>
        public string sErrorLogPath
        {
            get { return strErrorLogPath; }
            set { strErrorLogPath = value; }
        }

        #region Members

        /// <summary>
        /// Gets the analytics.
        /// </summary>
        /// <param name="dRefDate">The d ref date.</param>
        /// <param name="dtPortfolio">The dt portfolio.</param>
        /// <param name="dtCurveConfig">The dt curve config.</param>
        /// <param name="dtCurve">The dt curve.</param>
        /// <param name="dtHoliday">The dt holiday.</param>
        /// <param name="dtAmortization">The dt amortization.</param>
        /// <param name="dtExchangeRate">The dt exchange rate.</param>
        /// <param name="dtError">The dt error.</param>
        /// <param name="strErrorLogPath">The string error log path.</param>
        /// <param name="dtAuditCashFlow">The dt audit cash flow.</param>
        /// <returns></returns>
        public DataTable ComputeMarketValue(DateTime dRefDate, DataTable dtPortfolio, DataTable dtCurveConfig,
            DataTable dtCurve, DataTable dtHoliday, DataTable dtAmortization,
            DataTable dtExchangeRate, ref DataTable dtError, string strErrorLogPath, ref DataTable dtAuditCashFlow)
        {
            // All work sits in one try block: any exception, such as a failed conversion of a
            // cell, is logged and the call returns null, while rows already written to dtError and
            // dtAuditCashFlow stay in the caller's tables.
            try
            {
                // dtError may arrive without a schema; one string column lets every later Rows.Add
                // pass a single message.
                if (dtError.Columns.Count == 0)
                {
                    dtError.Columns.Add("Error", System.Type.GetType("System.String"));
                }

                if (!dtPortfolio.Columns.Contains("sDealProductionCode") &&
                !dtPortfolio.Columns.Contains("dDealStartDate") &&
                !dtPortfolio.Columns.Contains("dMaturityDate") &&
                !dtPortfolio.Columns.Contains("sPayingLegCurrency") &&
                !dtPortfolio.Columns.Contains("sReceivingLegCurrency") &&
                !dtPortfolio.Columns.Contains("nPaymentLegNotionalAmount") &&
                !dtPortfolio.Columns.Contains("nReceiveLegNotionalAmount") &&
                !dtPortfolio.Columns.Contains("nPaymentLegCoupon") &&
                !dtPortfolio.Columns.Contains("nRecieveLegCoupen") &&
                !dtPortfolio.Columns.Contains("iRecieveLegCoupenFrequency") &&
                !dtPortfolio.Columns.Contains("iPaymentLegCouponFrequency") &&
                !dtPortfolio.Columns.Contains("sPayingFloatingRateCD") &&
                !dtPortfolio.Columns.Contains("sReceivingFloatingRateCD") &&
                !dtPortfolio.Columns.Contains("nReceivingSpread") &&
                !dtPortfolio.Columns.Contains("nPayingSpread") &&
                !dtPortfolio.Columns.Contains("sDealType"))
                {
                    dtError.Rows.Add("Invalid Table Structure for dtPortfolio!!");
                }
                // Any row in dtError stops the call here, including rows the caller left in it
                // from earlier work, so callers must pass an empty table to get a result.
                if (dtError.Rows.Count > 0)
                {
                    return null;
                }

                Cashflow objCashflow = new Cashflow();
                FimmdaCalc objFimmdaCalc = new FimmdaCalc();


                // Create Portfolio DataTable
                if (dtPortfolio.Columns.Count == 0)
                {
                    dtPortfolio.Columns.Add("sDealProductionCode", typeof(string));
                    dtPortfolio.Columns.Add("dDealStartDate", typeof(DateTime));
                    dtPortfolio.Columns.Add("dMaturityDate", typeof(DateTime));
                    dtPortfolio.Columns.Add("sPayingLegCurrency", typeof(String));
                    dtPortfolio.Columns.Add("sReceivingLegCurrency", typeof(String));
                    dtPortfolio.Columns.Add("nPaymentLegNotionalAmount", typeof(double));
                    dtPortfolio.Columns.Add("nReceiveLegNotionalAmount", typeof(double));
                    dtPortfolio.Columns.Add("nPaymentLegCoupon", typeof(double));
                    dtPortfolio.Columns.Add("nRecieveLegCoupen", typeof(double));
                    dtPortfolio.Columns.Add("iRecieveLegCoupenFrequency", typeof(int));
                    dtPortfolio.Columns.Add("iPaymentLegCouponFrequency", typeof(int));
                    dtPortfolio.Columns.Add("sPayingFloatingRateCD", typeof(string));
                    dtPortfolio.Columns.Add("sReceivingFloatingRateCD", typeof(string));
                    dtPortfolio.Columns.Add("nReceivingSpread", typeof(double));
                    dtPortfolio.Columns.Add("nPayingSpread", typeof(double));
                    dtPortfolio.Columns.Add("sDealType", typeof(string));
                    dtPortfolio.Columns.Add("sPayingDayCountConvention", typeof(string));
                    dtPortfolio.Columns.Add("sReceivingDayCountConvention", typeof(string));
                }

                // Empty tables get the columns that the lookups below filter on, so a caller with
                // no curve configuration gets a table with no rows and each leg reports a missing
                // configuration instead of a DataView exception for an unknown column.
                if (dtCurveConfig.Columns.Count == 0)
                {
                    dtCurveConfig.Columns.Add("sCurrency", typeof(String));
                    dtCurveConfig.Columns.Add("sInstrumentType", typeof(String));
                    dtCurveConfig.Columns.Add("sCFCurveSource", typeof(String));
                    dtCurveConfig.Columns.Add("sDCurveSource", typeof(String));
                }

                DataTable dtLegWiseData = new DataTable();
                // With no deals the error is recorded but the call continues; the leg loop then
                // runs zero times and an empty analytics table is returned alongside the message.
                if (dtPortfolio.Rows.Count > 0)
                {
                    dtLegWiseData = GetLegWiseData(dtPortfolio, strErrorLogPath, dRefDate);
                }
                else
                {
                    dtError.Rows.Add("Deal data not found !!!");
                }

                //Create Analytics DataTable
                DataTable dtAnalytics = new DataTable();
                // Rows are added by position in the leg loop, so this order must match that
                // Rows.Add. dDate, dMaturityDate and bIsFixed have no type and hold text.
                dtAnalytics.Columns.Add("dDate");
                dtAnalytics.Columns.Add("sCurrency");
                dtAnalytics.Columns.Add("sInstrumentType");
                dtAnalytics.Columns.Add("sProductionCode");
                dtAnalytics.Columns.Add("sLegType");
                dtAnalytics.Columns.Add("dMaturityDate");
                dtAnalytics.Columns.Add("nFaceValue", typeof(double));
                dtAnalytics.Columns.Add("nCoupon", typeof(double));
                dtAnalytics.Columns.Add("iCouponFreq", typeof(int));
                dtAnalytics.Columns.Add("nSpread", typeof(double));
                dtAnalytics.Columns.Add("bIsFixed");
                dtAnalytics.Columns.Add("dblMarketValue", typeof(double));
                dtAnalytics.Columns.Add("dblYTM", typeof(double));
                dtAnalytics.Columns.Add("dblDuration", typeof(double));
                dtAnalytics.Columns.Add("dblMD", typeof(double));
                dtAnalytics.Columns.Add("dblPVo1", typeof(double));

                // Date is matched against dRefDate in the DataView filters, and Maturity orders
                // the curve points handed to GetFIMMDAYield.
                if (dtCurve.Columns.Count == 0)
                {
                    dtCurve.Columns.Add("Date", typeof(DateTime));
                    dtCurve.Columns.Add("Source", typeof(string));
                    dtCurve.Columns.Add("Maturity", typeof(double));
                    dtCurve.Columns.Add("Yield", typeof(double));
                }

                // These are the columns the end-date check below reads; the same table goes to
                // both cash flow builders.
                if (dtAmortization.Columns.Count == 0)
                {
                    dtAmortization.Columns.Add("sProductionCode", typeof(string));
                    dtAmortization.Columns.Add("bIsPay", typeof(Boolean));
                    dtAmortization.Columns.Add("dRedemptionDate", typeof(DateTime));
                    dtAmortization.Columns.Add("dRedemptionEndDate", typeof(DateTime));
                    dtAmortization.Columns.Add("nRedemptionAmt", typeof(double));
                }


                if (dtHoliday.Columns.Count == 0)
                {
                    dtHoliday.Columns.Add("Currency", typeof(string));
                    dtHoliday.Columns.Add("Holiday", typeof(DateTime));
                }

                // The table is new, so its schema is always built; it is passed by reference to
                // the cash flow builder for every leg and is local to this call.
                DataTable caledCashFlows = new DataTable();
                if (caledCashFlows.Columns.Count == 0)
                {
                    caledCashFlows.Columns.Add(new DataColumn("PRODUCTION_CODE"));
                    caledCashFlows.Columns.Add(new DataColumn("LONG_SHORT"));
                    caledCashFlows.Columns.Add(new DataColumn("FIXED_FLOAT"));
                    caledCashFlows.Columns.Add(new DataColumn("ORG_FACE_VALUE"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_START"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_END"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_START_BDC"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_END_BDC"));
                    caledCashFlows.Columns.Add(new DataColumn("RESET_DATE"));
                    caledCashFlows.Columns.Add(new DataColumn("RESET_DATE_BDC"));
                    caledCashFlows.Columns.Add(new DataColumn("FORWARD_START"));
                    caledCashFlows.Columns.Add(new DataColumn("FORWARD_END"));
                    caledCashFlows.Columns.Add(new DataColumn("RM", typeof(decimal)));
                    caledCashFlows.Columns.Add(new DataColumn("RM_BDC", typeof(decimal)));
                    caledCashFlows.Columns.Add(new DataColumn("T1"));
                    caledCashFlows.Columns.Add(new DataColumn("T2"));
                    caledCashFlows.Columns.Add(new DataColumn("R1"));
                    caledCashFlows.Columns.Add(new DataColumn("R2"));
                    caledCashFlows.Columns.Add(new DataColumn("RATE"));
                    caledCashFlows.Columns.Add(new DataColumn("Spread"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_AMOUNT"));
                    caledCashFlows.Columns.Add(new DataColumn("CF_TYPE"));
                    caledCashFlows.Columns.Add(new DataColumn("DF"));
                    caledCashFlows.Columns.Add(new DataColumn("PV"));
                    caledCashFlows.Columns.Add(new DataColumn("PVT"));
                    caledCashFlows.Columns.Add(new DataColumn("FV"));
                    caledCashFlows.Columns.Add(new DataColumn("STYPE"));
                    caledCashFlows.Columns.Add(new DataColumn("YIELD"));
                    caledCashFlows.Columns.Add(new DataColumn("DC_SPREAD"));
                    caledCashFlows.Columns.Add(new DataColumn("sRowNumber"));
                }

                // The leg loop selects rows from sCurrency1 to INR on dRefDate; a rate stored as
                // blank is treated as 1.
                if (dtExchangeRate.Columns.Count == 0)
                {
                    dtExchangeRate.Columns.Add("dDate");
                    dtExchangeRate.Columns.Add("sCurrency1");
                    dtExchangeRate.Columns.Add("sCurrency2");
                    dtExchangeRate.Columns.Add("nExchangeRate", typeof(double));
                }

                // The builders receive holidays as a copy inside a DataSet; a table can belong to
                // only one DataSet, and the copy leaves the caller's dtHoliday outside it.
                DataSet dsDiscountHolidays = new DataSet();
                dsDiscountHolidays.Tables.Add(dtHoliday.Copy());

                // dtAuditCashFlow belongs to the caller and is never cleared here, so repeated
                // calls with the same table append; each discounted flow adds one row in leg
                // currency, before the paying-leg sign and FX rate are applied.
                if (dtAuditCashFlow.Columns.Count == 0)
                {
                    dtAuditCashFlow.Columns.Add("CashFlowDate", typeof(DateTime));
                    dtAuditCashFlow.Columns.Add("DealId", typeof(string));
                    dtAuditCashFlow.Columns.Add("LegType", typeof(string));
                    dtAuditCashFlow.Columns.Add("Cashflow", typeof(double));
                    dtAuditCashFlow.Columns.Add("RM", typeof(double));
                    dtAuditCashFlow.Columns.Add("Yield", typeof(double));
                    dtAuditCashFlow.Columns.Add("DiscountFactor", typeof(double));
                    dtAuditCashFlow.Columns.Add("PV", typeof(double));
                }

                // Per-leg scratch table, cleared at the top of each leg: RM holds time in years,
                // Rate the decimal yield and PVT the PV times time; its sums give the leg's PV and
                // duration, and FimmdaCalc.ComputeYTM reads it for the leg's yield.
                DataTable dtDiscountWorking = new DataTable();
                if (dtDiscountWorking.Columns.Count == 0)
                {
                    dtDiscountWorking.Columns.Add(new DataColumn("Amount", typeof(double)));
                    dtDiscountWorking.Columns.Add(new DataColumn("RM", typeof(double)));
                    dtDiscountWorking.Columns.Add(new DataColumn("Rate", typeof(double)));
                    dtDiscountWorking.Columns.Add(new DataColumn("DiscountFactor", typeof(double)));
                    dtDiscountWorking.Columns.Add(new DataColumn("PV", typeof(double)));
                    dtDiscountWorking.Columns.Add(new DataColumn("PVT", typeof(double)));
                }

                // Loop state lives outside the loop, so strSourceCF, strSourceD and nFXrate keep
                // the previous leg's values whenever a lookup below misses; strPayRec, bIsShort
                // and dEndedDate never change and go to the builders as they are for each leg.
                int iCouponFreq = 0;
                bool bIsLong = false;
                bool bIsLegLong = false;
                bool bIsShort = false;
                bool bIsFixed = true;
                string strPayRec = "E";
                string strcurrency = "";
                string stinstru = "";
                string strSourceCF = "";
                string strSourceD = "";
                string sProductionCode = "";
                string strDayCountConvention = "";
                string strLegType = "";
                double nCouponRate = 0;
                double nFXrate = 1;
                double dbltm = 0;
                double dblDF = 0.0;
                double dblPV = 0.0;
                double dblTotalPV = 0.0;
                double dblTotalPVT = 0.0;
                double dblTotalFaceValue = 0.0;
                double dblYield = 0.0;
                double dblDuration2 = 0.0;
                double dblDuration = 0.0;
                double dblSpread = 0.0;
                DateTime dMatDate, dtLegMaturityDate;
                DateTime dStartDate;
                DateTime dEndedDate = dRefDate;

                //Calculate Valuations for all transactions from dtPortfolio
                int nCount = dtLegWiseData.Rows.Count;

                // Every amortization row must carry an end date; DBNull converts to an empty
                // string, so a missing value fails this test and the call returns null before any
                // leg is valued.
                foreach (DataRow dr in dtAmortization.Rows)
                {
                    if (!(dr["dRedemptionEndDate"].ToString() != "" && dr["dRedemptionEndDate"].ToString() != null))
                    {
                        dtError.Rows.Add("Amortization EndDate Cannot be null.");
                        return null;
                    }
                }
                // Legs come in GetLegWiseData order, receiving then paying for each deal; a leg's
                // lookup errors are recorded without stopping the loop, so one call can both fill
                // dtError and return analytics.
                for (int i = 0; i < nCount; i++)
                {
                    dtDiscountWorking.Rows.Clear();
                    bIsLong = Convert.ToBoolean(dtLegWiseData.Rows[i]["bIsLong"]);

                    bIsFixed = Convert.ToBoolean(dtLegWiseData.Rows[i]["bIsFixed"]);
                    strcurrency = Convert.ToString(dtLegWiseData.Rows[i]["sCurrency"]);
                    stinstru = Convert.ToString(dtLegWiseData.Rows[i]["sInstrumentType"]);
                    iCouponFreq = Convert.ToInt32(dtLegWiseData.Rows[i]["iCouponFreq"]);
                    nCouponRate = Convert.ToDouble(dtLegWiseData.Rows[i]["nCoupon"]);
                    dMatDate = Convert.ToDateTime(dtLegWiseData.Rows[i]["dMaturityDate"]);
                    dtLegMaturityDate = Convert.ToDateTime(dtLegWiseData.Rows[i]["dLegMaturityDate"]);
                    dblTotalFaceValue = Convert.ToDouble(dtLegWiseData.Rows[i]["nFaceValue"]);
                    sProductionCode = Convert.ToString(dtLegWiseData.Rows[i]["sProductionCode"]);
                    dStartDate = Convert.ToDateTime(dtLegWiseData.Rows[i]["dDealStartDate"]);
                    dblSpread = Convert.ToDouble(dtLegWiseData.Rows[i]["nSpread"]);
                    strDayCountConvention = Convert.ToString(dtLegWiseData.Rows[i]["sDayCountConvention"]);

                    // Only annual, semi-annual, quarterly and monthly frequencies are accepted;
                    // any other value is reported, but the leg is still valued with it.
                    if (!(iCouponFreq == 1 || iCouponFreq == 2 || iCouponFreq == 4 || iCouponFreq == 12))
                    {
                        dtError.Rows.Add("Invalid coupon frequency for Deal : '" + sProductionCode + "'");
                    }

                    // A leg with bIsLong false is reported as "Paying" and is passed to the cash
                    // flow builders as not long; GetLegWiseData sets false on the paying-side leg
                    // of each deal.
                    if (!bIsLong)
                    {
                        bIsLegLong = false;
                        strLegType = "Paying";
                    }
                    else
                    {
                        bIsLegLong = true;
                        strLegType = "Receive";
                    }

                    // The first configuration row that matches currency and instrument type
                    // supplies the cash flow curve source and the discount curve source; on a miss
                    // the previous leg's sources are reused, which are empty for the first leg.
                    DataView dvCurveConfig = new DataView(dtCurveConfig, "sCurrency='" + strcurrency +
                       "' AND sInstrumentType='" + stinstru + "'", "", DataViewRowState.CurrentRows);
                    if (dvCurveConfig.Count > 0)
                    {
                        strSourceCF = Convert.ToString(dvCurveConfig[0]["sCFCurveSource"]);
                        strSourceD = Convert.ToString(dvCurveConfig[0]["sDCurveSource"]);
                    }
                    else
                    {
                        dtError.Rows.Add("Curve Configuration Not Found for Instrument Type: '" + stinstru + "'" +
                            " and Currency: '" + strcurrency + "' ");
                    }

                    // The filters embed dRefDate in the invariant form the DataView expression
                    // parser reads, and the source names in single quotes, so a name with a quote
                    // breaks the filter.
                    DataView dvCurveCF = new DataView(dtCurve, "Date = #" + dRefDate.ToString(CultureInfo.InvariantCulture) +
                        "# AND Source='" + strSourceCF + "'", "Maturity", DataViewRowState.CurrentRows);
                    DataView dvCurveD = new DataView(dtCurve, "Date = #" + dRefDate.ToString(CultureInfo.InvariantCulture) +
                        "# AND Source='" + strSourceD + "'", "Maturity", DataViewRowState.CurrentRows);
                    // A missing curve is only reported; if the discount curve is missing, dvCurveD
                    // stays empty and GetFIMMDAYield receives an empty table for each flow.
                    if (dvCurveCF.Count == 0)
                    {
                        dtError.Rows.Add("Curve data Not Found for Source: '" + strSourceCF + "'" +
                            " for Date: '" + dRefDate + "' ");
                    }
                    if (dvCurveD.Count == 0)
                    {
                        dtError.Rows.Add("Curve data Not Found for Source: '" + strSourceD + "'" +
                            " for Date: '" + dRefDate + "' ");
                    }

                    // Only a direct rate from the leg currency to INR on dRefDate is looked up;
                    // INR legs use 1, a blank stored rate uses 1, and a missing rate is reported
                    // while the previous leg's nFXrate stays in force.
                    DataRow[] drExchange = dtExchangeRate.Select("sCurrency1='" + strcurrency +
                        "' AND sCurrency2='INR' AND dDate=#" + dRefDate.ToString(CultureInfo.InvariantCulture) + "#");
                    if (strcurrency == "INR")
                    {
                        nFXrate = 1;
                    }
                    else
                    {
                        if (drExchange.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(drExchange[0]["nExchangeRate"].ToString()))
                            {
                                nFXrate = Convert.ToDouble(drExchange[0]["nExchangeRate"]);
                            }
                            else
                            {
                                nFXrate = 1;
                            }
                        }
                        else
                        {
                            dtError.Rows.Add("Exchange Rate Not Found for Currency: '" + strcurrency + " ' Respective to INR Currency");
                        }
                    }

                    DataTable dtCashFlow;
                    // Floating legs also take the discount source, spread, curve data, coupon and
                    // error table; fixed legs take the coupon rate and day count. Both calls pass
                    // iCouponFreq twice and add rows to caledCashFlows, and the table they return
                    // must have the TimeToMaturity, CashFlow and dDate columns that the
                    // discounting below reads.
                    if (!bIsFixed)
                    {
                        dtCashFlow = objCashflow.FloatLegCashflow(dRefDate, dMatDate, iCouponFreq, dblTotalFaceValue,
                            "S", strSourceCF, dsDiscountHolidays, dblSpread, stinstru, strPayRec,
                            sProductionCode, bIsLegLong, dtAmortization, dStartDate, dEndedDate, strcurrency,
                            bIsShort, strSourceD, iCouponFreq, "", dtCurve, ref caledCashFlows, ref dtError,
                            strErrorLogPath, nCouponRate, strDayCountConvention);
                    }
                    else
                    {
                        dtCashFlow = objCashflow.GetSwapsCashFlow(dRefDate, dMatDate, nCouponRate, dblTotalFaceValue,
                            iCouponFreq, dsDiscountHolidays, dEndedDate, dStartDate,
                            sProductionCode, bIsLegLong, dtAmortization, strPayRec, bIsShort, iCouponFreq, "", strcurrency,
                            ref caledCashFlows, strErrorLogPath, strDayCountConvention);
                    }

                    // A leg whose builder returns null or no rows adds nothing to the audit or
                    // analytics tables and records no error here.
                    if (dtCashFlow != null && dtCashFlow.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtCashFlow.Rows.Count; j++)
                        {
                            // Each flow is discounted with annual compounding at the
                            // discount-curve yield for its time. GetFIMMDAYield gives a percent,
                            // so 7 becomes 0.07; at 2 years the factor is 1 / 1.07^2 ≈ 0.8734, and
                            // a flow of 1,000 gets a PV of about 873.4.
                            dbltm = Convert.ToDouble(dtCashFlow.Rows[j]["TimeToMaturity"].ToString());
                            dblYield = objFimmdaCalc.GetFIMMDAYield(dbltm, dvCurveD.ToTable(), strErrorLogPath) / 100;
                            dblDF = 1 / Math.Pow(1 + dblYield, dbltm);
                            dblPV = Convert.ToDouble(dtCashFlow.Rows[j]["CashFlow"].ToString()) * dblDF;
                            dtDiscountWorking.Rows.Add(Convert.ToDouble(dtCashFlow.Rows[j]["CashFlow"].ToString()),
                            dbltm, dblYield, dblDF, dblPV, dblPV * dbltm);
                            dtAuditCashFlow.Rows.Add(Convert.ToDateTime(dtCashFlow.Rows[j]["dDate"].ToString()),
                                sProductionCode, strLegType, Convert.ToDouble(dtCashFlow.Rows[j]["CashFlow"].ToString()), dbltm, dblYield, dblDF, dblPV);
                        }

                        // dblTotalPVT is the PV-weighted average time in years, rounded to 4
                        // places: PVs of 50 at 1 year and 950 at 2 years give (50 + 1900) / 1000 =
                        // 1.95. It uses the unsigned total, because the paying-leg sign is applied
                        // only further down.
                        dblTotalPV = Convert.ToDouble(dtDiscountWorking.Compute("SUM(PV)", ""));
                        dblTotalPVT = Math.Round((Convert.ToDouble(dtDiscountWorking.Compute("SUM(PVT)", string.Empty))) / dblTotalPV, 4);
                        // The yield reported for the leg comes from ComputeYTM over the coupon and
                        // the working rows, scaled again from percent to decimal.
                        dblYield = FimmdaCalc.ComputeYTM(nCouponRate, dtDiscountWorking) / 100;

                        // Floating legs take duration as the years from dRefDate to the leg date
                        // set by GetLegWiseData, on a 365-day basis, so 91 days gives 0.2493.
                        // Fixed legs divide the weighted time by 1 + yield / frequency, so 1.95 at
                        // 7% semi-annual gives 1.95 / 1.035 ≈ 1.884.
                        if (!bIsFixed)
                        {
                            TimeSpan ts = dtLegMaturityDate.Subtract(dRefDate);
                            dblDuration = (ts.Days) / 365.0;
                        }
                        else
                        {
                            dblDuration = dblTotalPVT / (1 + (dblYield / iCouponFreq));
                        }

                        // Paying legs get a negative value, and the sign carries into the market
                        // value and PV01 columns.
                        if (!bIsLong)
                        {
                            dblTotalPV = dblTotalPV * (-1);
                        }

                        // PV01 in INR, the value change for one basis point: duration / 10000 × PV
                        // × FX rate. With duration 1.884, PV −1,000,000 and a rate of 1, it is
                        // about −188.4.
                        dblDuration2 = (dblDuration / 10000) * dblTotalPV * nFXrate;

                        // Market value and PV01 are converted to INR with nFXrate, while face
                        // value stays in leg currency. Values follow the dtAnalytics column order,
                        // so dblTotalPVT fills dblDuration, dblDuration fills dblMD and
                        // dblDuration2 fills dblPVo1.
                        dtAnalytics.Rows.Add(dRefDate.ToString("dd/MMM/yyyy"), strcurrency, stinstru, sProductionCode, strLegType,
                                dMatDate, dblTotalFaceValue, nCouponRate, iCouponFreq, dblSpread, bIsFixed,
                                dblTotalPV * nFXrate, dblYield, dblTotalPVT, dblDuration, dblDuration2);


                    }
                }

                return dtAnalytics;
            }

            catch (Exception ex)
            {
                // The exception is logged under this call's strErrorLogPath parameter, and the
                // caller sees only a null result.
                objErrorLog.LogError("mRiskBL", "mRisk", "ComputeMarketValue", ex.ToString(), strErrorLogPath);
                return null;
            }

        }

        #endregion


        #region Private Functions

        /// <summary>
        /// One ErrorLog per mRisk instance, shared by the catch blocks of both methods.
        /// </summary>
        ErrorLog objErrorLog = new ErrorLog();

        /// <summary>
        /// Turns each deal row into two leg rows: receiving first with bIsLong true, then paying
        /// with bIsLong false. Both share the deal type as instrument type, the production code,
        /// start and maturity. A leg is fixed when its floating rate code is empty, DBNull or "0".
        /// bIsFixed and bIsLong have no column type, so they hold "True"/"False" text that
        /// ComputeMarketValue reads back with Convert.ToBoolean; an exception on any row returns
        /// null for the whole table.
        /// </summary>
        private DataTable GetLegWiseData(DataTable dtPortfolio, string strErrorLogPath, DateTime dRefDate)
        {
            try
            {
                DataTable dtLegWiseData = new DataTable();

                dtLegWiseData.Columns.Add("sCurrency");
                dtLegWiseData.Columns.Add("sInstrumentType");
                dtLegWiseData.Columns.Add("sProductionCode");
                dtLegWiseData.Columns.Add("dDealStartDate");
                dtLegWiseData.Columns.Add("dMaturityDate");
                dtLegWiseData.Columns.Add("nFaceValue", typeof(double));
                dtLegWiseData.Columns.Add("nCoupon", typeof(double));
                dtLegWiseData.Columns.Add("iCouponFreq", typeof(int));
                dtLegWiseData.Columns.Add("nSpread", typeof(double));
                dtLegWiseData.Columns.Add("bIsFixed");
                dtLegWiseData.Columns.Add("bIsLong");
                dtLegWiseData.Columns.Add("dLegMaturityDate");
                dtLegWiseData.Columns.Add("sDayCountConvention");
                bool bIsFixed;
                DateTime dtLCDate;
                foreach (DataRow dr in dtPortfolio.Rows)
                {
                    // dtLCDate starts at deal maturity for each deal row but is not reset between
                    // the two legs, so a fixed paying leg that follows a floating receiving leg
                    // carries the receiving leg's date; ComputeMarketValue reads this date only
                    // for floating legs.
                    dtLCDate = Convert.ToDateTime(dr["dMaturityDate"]);

                    bIsFixed = false;
                    if ((string.IsNullOrEmpty(dr["sReceivingFloatingRateCD"].ToString())) || dr["sReceivingFloatingRateCD"].ToString() == "0")
                    {
                        bIsFixed = true;
                    }
                    if (!bIsFixed)
                    {
                        // For a floating leg, the leg date is what GetNIPDate returns from
                        // maturity, start, that leg's frequency and the reference date;
                        // ComputeMarketValue uses it as the floating leg's duration horizon.
                        dtLCDate = MRDateTimeFunctions.GetNIPDate(Convert.ToDateTime(dr["dMaturityDate"]),
                            Convert.ToDateTime(dr["dDealStartDate"]), Convert.ToInt32(dr["iRecieveLegCoupenFrequency"]), dRefDate);
                    }
                    // Values go in by position and must follow the column order declared above;
                    // the receiving side supplies currency, notional, coupon, frequency, spread
                    // and day count.
                    dtLegWiseData.Rows.Add(dr["sReceivingLegCurrency"], dr["sDealType"], dr["sDealProductionCode"],
                        dr["dDealStartDate"], dr["dMaturityDate"], dr["nReceiveLegNotionalAmount"], dr["nRecieveLegCoupen"],
                        dr["iRecieveLegCoupenFrequency"], dr["nReceivingSpread"], bIsFixed,
                        true, dtLCDate, dr["sReceivingDayCountConvention"]);

                    bIsFixed = false;
                    if ((string.IsNullOrEmpty(dr["sPayingFloatingRateCD"].ToString())) || dr["sPayingFloatingRateCD"].ToString() == "0")
                    {
                        bIsFixed = true;
                    }
                    if (!bIsFixed)
                    {
                        dtLCDate = MRDateTimeFunctions.GetNIPDate(Convert.ToDateTime(dr["dMaturityDate"]),
                            Convert.ToDateTime(dr["dDealStartDate"]), Convert.ToInt32(dr["iPaymentLegCouponFrequency"]), dRefDate);
                    }
                    // The paying leg takes the same fields from the paying-side columns and is
                    // marked false in bIsLong, which ComputeMarketValue reports as Paying with a
                    // negative value.
                    dtLegWiseData.Rows.Add(dr["sPayingLegCurrency"], dr["sDealType"], dr["sDealProductionCode"],
                        dr["dDealStartDate"], dr["dMaturityDate"], dr["nPaymentLegNotionalAmount"], dr["nPaymentLegCoupon"],
                        dr["iPaymentLegCouponFrequency"], dr["nPayingSpread"], bIsFixed,
                        false, dtLCDate, dr["sPayingDayCountConvention"]);
                }
                return dtLegWiseData;
            }
            catch (Exception ex)
            {
                objErrorLog.LogError("mRiskBL", "mRisk", "GetLegWiseData", ex.ToString(), strErrorLogPath);
                return null;
            }
        }

        #endregion
    }
}
