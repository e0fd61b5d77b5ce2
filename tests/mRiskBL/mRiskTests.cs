using System;
using System.Data;
using System.Linq;
using mRiskBL;
using Xunit;

namespace Tests.RiskEngine
{
    /// <summary>
    /// Swaps valued through mRisk.ComputeMarketValue, as the derivative pricer calls it, against
    /// values worked by hand. Curves are flat unless said, so a discount factor is 1 / 1.08^t.
    /// </summary>
    public class mRiskTests
    {
        private static readonly DateTime RefDate = new DateTime(2024, 1, 15);

        private static DataTable Portfolio()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sDealProductionCode", typeof(string));
            dt.Columns.Add("dDealStartDate", typeof(DateTime));
            dt.Columns.Add("dMaturityDate", typeof(DateTime));
            dt.Columns.Add("sPayingLegCurrency", typeof(string));
            dt.Columns.Add("sReceivingLegCurrency", typeof(string));
            dt.Columns.Add("nPaymentLegNotionalAmount", typeof(double));
            dt.Columns.Add("nReceiveLegNotionalAmount", typeof(double));
            dt.Columns.Add("nPaymentLegCoupon", typeof(double));
            dt.Columns.Add("nRecieveLegCoupen", typeof(double));
            dt.Columns.Add("iRecieveLegCoupenFrequency", typeof(int));
            dt.Columns.Add("iPaymentLegCouponFrequency", typeof(int));
            dt.Columns.Add("sPayingFloatingRateCD", typeof(string));
            dt.Columns.Add("sReceivingFloatingRateCD", typeof(string));
            dt.Columns.Add("nReceivingSpread", typeof(double));
            dt.Columns.Add("nPayingSpread", typeof(double));
            dt.Columns.Add("sDealType", typeof(string));
            dt.Columns.Add("sPayingDayCountConvention", typeof(string));
            dt.Columns.Add("sReceivingDayCountConvention", typeof(string));
            return dt;
        }

        /// <summary>One deal: receive leg (currency, notional, coupon, rate code, spread), pay leg the same.</summary>
        private static void AddDeal(DataTable dt, string sCode, DateTime dStart, DateTime dMat, int nFreq, string sDayCount,
            string sRecCur, double dRecAmt, double dRecCoupon, string sRecRateCD, double dRecSpread,
            string sPayCur, double dPayAmt, double dPayCoupon, string sPayRateCD)
        {
            dt.Rows.Add(sCode, dStart, dMat, sPayCur, sRecCur, dPayAmt, dRecAmt, dPayCoupon, dRecCoupon, nFreq, nFreq,
                sPayRateCD, sRecRateCD, dRecSpread, 0.0, "IRS", sDayCount, sDayCount);
        }

        private class Run
        {
            public DataTable Holiday = new DataTable(), Amortization = new DataTable(), ExchangeRate = new DataTable();
            public DataTable CurveConfig = new DataTable(), Curve = new DataTable(), Error = new DataTable(), Audit = new DataTable();
            public DataTable Result;

            public Run()
            {
                CurveConfig.Columns.Add("sCurrency"); CurveConfig.Columns.Add("sInstrumentType");
                CurveConfig.Columns.Add("sCFCurveSource"); CurveConfig.Columns.Add("sDCurveSource");
                CurveConfig.Rows.Add("INR", "IRS", "MIFOR", "MIFOR");
                CurveConfig.Rows.Add("USD", "IRS", "SOFR", "SOFR");
                Curve.Columns.Add("Date", typeof(DateTime)); Curve.Columns.Add("Source", typeof(string));
                Curve.Columns.Add("Maturity", typeof(double)); Curve.Columns.Add("Yield", typeof(double));
                Holiday.Columns.Add("Currency", typeof(string)); Holiday.Columns.Add("Holiday", typeof(DateTime));
            }

            public void FlatCurve(DateTime dDate, string sSource, double dYield)
            {
                Curve.Rows.Add(dDate, sSource, 0.25, dYield);
                Curve.Rows.Add(dDate, sSource, 10.0, dYield);
            }

            public DataTable Value(DateTime dRefDate, DataTable dtPortfolio)
            {
                Result = new mRisk().ComputeMarketValue(dRefDate, dtPortfolio, CurveConfig, Curve, Holiday, Amortization,
                    ExchangeRate, ref Error, "Risk_ErrorLog", ref Audit);
                return Result;
            }

            public double[][] Flows(string sDealId)
            {
                return Audit.Rows.Cast<DataRow>().Where(r => (string)r["DealId"] == sDealId)
                    .Select(r => new[] { (double)r["Cashflow"], (double)r["RM"] }).ToArray();
            }

            public string[] Errors()
            {
                return Error.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            }
        }

        [Fact]
        public void FixedAgainstFloatSwapIsValuedLegByLegOnTheCurve()
        {
            // 2 years annual on 1,000,000, 30/360: receive fixed 8 %, pay float whose running
            // coupon is fixed at 7 %; curve flat at 8 %.
            Run objRun = new Run();
            objRun.FlatCurve(RefDate, "MIFOR", 8);
            DataTable dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "D1", RefDate, new DateTime(2026, 1, 15), 1, "30/360",
                "INR", 1000000, 8, "", 0, "INR", 1000000, 7, "MIFOR");

            DataTable dt = objRun.Value(RefDate, dtPortfolio);

            Assert.Empty(objRun.Errors());
            Assert.Equal(2, dt.Rows.Count);
            // fixed leg: 80,000 / 1.08 + 1,080,000 / 1.08^2 = 1,000,000 (par), yield 8 %,
            // Macaulay (74,074.07 x 1 + 925,925.93 x 2) / 1,000,000 = 1.9259, modified 1.9259 / 1.08
            DataRow drFixed = dt.Rows[0];
            Assert.Equal("Receive", drFixed["sLegType"]);
            Assert.Equal("Paying", dt.Rows[1]["sLegType"]);
            Assert.Equal(1000000.0, (double)drFixed["dblMarketValue"], 2);
            Assert.Equal(0.08, (double)drFixed["dblYTM"], 8);
            Assert.Equal(1.9259, (double)drFixed["dblDuration"], 4);
            Assert.Equal(1.9259 / 1.08, (double)drFixed["dblMD"], 6);
            Assert.Equal(1.9259 / 1.08 / 10000 * 1000000, (double)drFixed["dblPVo1"], 4);
            // float leg, paid so negative: the running coupon 70,000 at year 1, then the forward
            // from year 1 to 2 on the flat 8 % curve (8 %) gives 80,000 plus the notional at year 2:
            // -(70,000 / 1.08 + 1,080,000 / 1.08^2) = -990,740.74; its duration is the time to the
            // next payment, 366 / 365 days, and PV01 that times the value over 10,000
            DataRow drFloat = dt.Rows[1];
            Assert.Equal(-990740.74, (double)drFloat["dblMarketValue"], 2);
            Assert.Equal(366 / 365.0, (double)drFloat["dblMD"], 8);
            Assert.Equal(366 / 365.0 / 10000 * -990740.7407, (double)drFloat["dblPVo1"], 3);
            double[][] arrFloat = objRun.Flows("D1").Skip(3).ToArray();
            Assert.Equal(70000, arrFloat[0][0], 4);
            Assert.Equal(80000, arrFloat[1][0], 4);
            Assert.Equal(1000000, arrFloat[2][0], 4);
        }

        [Fact]
        public void CouponDatesOnHolidaysAndWeekendsMoveToTheModifiedFollowingBusinessDay()
        {
            Run objRun = new Run();
            DataTable dtPortfolio = Portfolio();
            // H1: ACT/365 10 % annual, matures Sunday 15 Mar 2026; 15 Mar 2025 is a Saturday and
            // Monday 17 Mar 2025 an INR holiday, so that coupon is paid Tuesday 18 Mar.
            DateTime dRef = new DateTime(2024, 3, 15);
            objRun.FlatCurve(dRef, "MIFOR", 10);
            objRun.Holiday.Rows.Add("INR", new DateTime(2025, 3, 17));
            objRun.Holiday.Rows.Add("USD", new DateTime(2025, 3, 18));
            AddDeal(dtPortfolio, "H1", dRef, new DateTime(2026, 3, 15), 1, "ACT/365",
                "INR", 1000000, 10, "", 0, "INR", 1000000, 10, "");
            // M1: matures Sunday 31 Aug 2025; following would be 1 Sep, in the next month, so the
            // coupon goes back to Friday 29 Aug, and its period starts Friday 30 Aug 2024.
            AddDeal(dtPortfolio, "M1", new DateTime(2024, 8, 30), new DateTime(2025, 8, 31), 1, "ACT/365",
                "INR", 1000000, 10, "", 0, "INR", 1000000, 10, "");

            objRun.Value(dRef, dtPortfolio);

            double[][] arrH1 = objRun.Flows("H1");
            // 15 Mar 2024 to Tue 18 Mar 2025: 368 days; 18 Mar 2025 to Mon 16 Mar 2026: 363 days
            Assert.Equal(100000 * 368 / 365.0, arrH1[0][0], 4);
            Assert.Equal(368 / 365.0, arrH1[0][1], 8);
            Assert.Equal(100000 * 363 / 365.0, arrH1[1][0], 4);
            Assert.Equal(731 / 365.0, arrH1[1][1], 8);
            Assert.Equal(1000000, arrH1[2][0], 4);
            Assert.Equal(2.0, arrH1[2][1], 8);
            double[][] arrM1 = objRun.Flows("M1");
            // one coupon, 30 Aug 2024 to 29 Aug 2025: 364 days, paid 532 days after 15 Mar 2024
            Assert.Equal(100000 * 364 / 365.0, arrM1[0][0], 4);
            Assert.Equal(532 / 365.0, arrM1[0][1], 8);
            Assert.Equal(1000000, arrM1[1][0], 4);
        }

        [Fact]
        public void FloatLegWithoutRunningCouponFixesOnTheCurveOfTheLastBusinessDayBeforeItsStart()
        {
            // the period starts Monday 15 Jan 2024, Friday 12 Jan is an INR holiday, so the rate is
            // the curve of Thursday 11 Jan (6 %) plus the 0.5 % spread, not the 12 Jan curve (5 %)
            Run objRun = new Run();
            objRun.FlatCurve(new DateTime(2024, 1, 11), "MIFOR", 6);
            objRun.FlatCurve(new DateTime(2024, 1, 12), "MIFOR", 5);
            objRun.FlatCurve(RefDate, "MIFOR", 8);
            objRun.Holiday.Rows.Add("INR", new DateTime(2024, 1, 12));
            DataTable dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "F1", RefDate, new DateTime(2025, 1, 15), 1, "30/360",
                "INR", 1000000, 0, "MIFOR", 0.5, "INR", 1000000, 8, "");

            DataTable dt = objRun.Value(RefDate, dtPortfolio);

            double[][] arrFlows = objRun.Flows("F1");
            Assert.Equal(65000, arrFlows[0][0], 4);
            Assert.Equal(1000000, arrFlows[1][0], 4);
            // 1,065,000 / 1.08
            Assert.Equal(986111.11, (double)dt.Rows[0]["dblMarketValue"], 2);
        }

        [Fact]
        public void SwapIsValuedTheSameUnderADayFirstCulture()
        {
            // the deal of the test above, valued where dates are written day first (15/01/2024)
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                Run objRun = new Run();
                objRun.FlatCurve(new DateTime(2024, 1, 11), "MIFOR", 6);
                objRun.FlatCurve(new DateTime(2024, 1, 12), "MIFOR", 5);
                objRun.FlatCurve(RefDate, "MIFOR", 8);
                objRun.Holiday.Rows.Add("INR", new DateTime(2024, 1, 12));
                DataTable dtPortfolio = Portfolio();
                AddDeal(dtPortfolio, "F1", RefDate, new DateTime(2025, 1, 15), 1, "30/360",
                    "INR", 1000000, 0, "MIFOR", 0.5, "INR", 1000000, 8, "");

                DataTable dt = objRun.Value(RefDate, dtPortfolio);

                Assert.Empty(objRun.Errors());
                Assert.Equal(65000, objRun.Flows("F1")[0][0], 4);
                Assert.Equal(986111.11, (double)dt.Rows[0]["dblMarketValue"], 2);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = objCulture;
            }
        }

        [Fact]
        public void AmortisedNotionalPaysBackOnItsScheduleAndCouponsRunOnTheRest()
        {
            // 400,000 of the 1,000,000 is repaid on 15 Jan 2025: coupons 80,000 then 8 % of
            // 600,000 = 48,000; flows 480,000 at year 1 and 648,000 at year 2 still price at par
            Run objRun = new Run();
            objRun.FlatCurve(RefDate, "MIFOR", 8);
            objRun.Amortization.Columns.Add("sProductionCode", typeof(string));
            objRun.Amortization.Columns.Add("bIsPay", typeof(bool));
            objRun.Amortization.Columns.Add("dRedemptionDate", typeof(DateTime));
            objRun.Amortization.Columns.Add("dRedemptionEndDate", typeof(DateTime));
            objRun.Amortization.Columns.Add("nRedemptionAmt", typeof(double));
            objRun.Amortization.Rows.Add("A1", true, new DateTime(2025, 1, 15), new DateTime(2025, 1, 15), 400000.0);
            DataTable dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "A1", RefDate, new DateTime(2026, 1, 15), 1, "30/360",
                "INR", 1000000, 8, "", 0, "INR", 1000000, 8, "");

            DataTable dt = objRun.Value(RefDate, dtPortfolio);

            double[][] arrFlows = objRun.Flows("A1").Take(4).ToArray();
            Assert.Equal(new[] { 80000.0, 48000.0, 400000.0, 600000.0 }, arrFlows.Select(f => Math.Round(f[0], 4)));
            Assert.Equal(new[] { 1.0, 2.0, 1.0, 2.0 }, arrFlows.Select(f => Math.Round(f[1], 8)));
            Assert.Equal(1000000.0, (double)dt.Rows[0]["dblMarketValue"], 2);
            // the pay leg keeps its whole notional: 80,000 / 1.08 + 1,080,000 / 1.08^2
            Assert.Equal(-1000000.0, (double)dt.Rows[1]["dblMarketValue"], 2);
        }

        [Fact]
        public void ForeignCurrencyLegIsValuedInRupeesAtTheDaysExchangeRate()
        {
            // receive 1,000,000 USD at 8 % on a flat 8 % SOFR curve (par), pay 83,000,000 INR at 8 %
            Run objRun = new Run();
            objRun.FlatCurve(RefDate, "MIFOR", 8);
            objRun.FlatCurve(RefDate, "SOFR", 8);
            objRun.ExchangeRate.Columns.Add("dDate", typeof(DateTime));
            objRun.ExchangeRate.Columns.Add("sCurrency1"); objRun.ExchangeRate.Columns.Add("sCurrency2");
            objRun.ExchangeRate.Columns.Add("nExchangeRate", typeof(double));
            objRun.ExchangeRate.Rows.Add(RefDate, "USD", "INR", 83.0);
            DataTable dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "C1", RefDate, new DateTime(2026, 1, 15), 1, "30/360",
                "USD", 1000000, 8, "", 0, "INR", 83000000, 8, "");

            DataTable dt = objRun.Value(RefDate, dtPortfolio);

            Assert.Empty(objRun.Errors());
            Assert.Equal(83000000.0, (double)dt.Rows[0]["dblMarketValue"], 1);
            Assert.Equal(1000000.0, (double)dt.Rows[0]["nFaceValue"], 2);
            Assert.Equal(-83000000.0, (double)dt.Rows[1]["dblMarketValue"], 1);
        }

        [Fact]
        public void BadInputsAreReportedInTheErrorTable()
        {
            // a deal table without the deal columns is refused
            Run objRun = new Run();
            DataTable dtWrong = new DataTable();
            dtWrong.Columns.Add("sSymbol");
            Assert.Null(objRun.Value(RefDate, dtWrong));
            Assert.Equal(new[] { "Invalid Table Structure for dtPortfolio!!" }, objRun.Errors());

            // a redemption without an end date stops the run
            objRun = new Run();
            objRun.Amortization.Columns.Add("sProductionCode"); objRun.Amortization.Columns.Add("dRedemptionEndDate");
            objRun.Amortization.Rows.Add("E1", "");
            DataTable dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "E1", RefDate, new DateTime(2026, 1, 15), 1, "30/360", "INR", 1000000, 8, "", 0, "INR", 1000000, 8, "");
            Assert.Null(objRun.Value(RefDate, dtPortfolio));
            Assert.Equal(new[] { "Amortization EndDate Cannot be null." }, objRun.Errors());

            // a currency without curve configuration, no curve for the day and no exchange rate,
            // and a frequency other than 1, 2, 4, 12 are listed while the deal is still valued
            objRun = new Run();
            objRun.CurveConfig.Rows.Clear();
            dtPortfolio = Portfolio();
            AddDeal(dtPortfolio, "E2", RefDate, new DateTime(2026, 1, 15), 3, "30/360", "EUR", 1000000, 8, "", 0, "EUR", 1000000, 8, "");
            Assert.NotNull(objRun.Value(RefDate, dtPortfolio));
            string[] arrErrors = objRun.Errors();
            Assert.Contains("Invalid coupon frequency for Deal : 'E2'", arrErrors);
            Assert.Contains("Curve Configuration Not Found for Instrument Type: 'IRS' and Currency: 'EUR' ", arrErrors);
            Assert.Contains(arrErrors, s => s.StartsWith("Curve data Not Found for Source: ''"));
            Assert.Contains("Exchange Rate Not Found for Currency: 'EUR ' Respective to INR Currency", arrErrors);
        }
    }
}
