/*
 * Prices options with Black-Scholes formulas that use a continuous dividend yield, and derives
 * their sensitivities. CalculateDerivativeOne computes d1. CalculateTheoreticalPrice,
 * CalculateDelta, CalculateGamma, CalculateTheta and CalculateVega build on d1 together with
 * NormsDIST, a polynomial approximation of the standard normal distribution function, and
 * CalculateExponent, the standard normal density. CalculateImpliedVolatility inverts the price by
 * calling CalculateTheoreticalPrice over and over. GetDays turns an expiry date string into the
 * time to expiry in years of 365 days, the unit the pricing methods take for T. The members are
 * static and share no state; most of them catch exceptions, log them through CErrorLog and return
 * 0.
 */
using System;

namespace TickerPlant_Common
{
    public class CCommonOptionCalFunctions
    {
        #region Constants
        /// <summary>
        /// cV is the t-substitution factor and cA1 through cA5 are the five polynomial coefficients
        /// of the approximation in NormsDIST; nothing else reads them.
        /// </summary>
        private const double INFOFEED_INTEGRATION_CONSTANTS_cV = 0.23164190000000004;
        private const double INFOFEED_INTEGRATION_CONSTANTS_cA1 = 0.31938153;
        private const double INFOFEED_INTEGRATION_CONSTANTS_cA2 = -0.35656378200000005;
        private const double INFOFEED_INTEGRATION_CONSTANTS_cA3 = 1.781477937;
        private const double INFOFEED_INTEGRATION_CONSTANTS_cA4 = -1.821255978;
        private const double INFOFEED_INTEGRATION_CONSTANTS_cA5 = 1.3302744290000001;
        /// <summary>
        /// This value is about 0.0013 above the true value of pi and is not used in this
        /// class.
        /// </summary>
        private const double INFOFEED_VALUE_PI = 3.142857143;
        /// <summary>
        /// Used only as the logarithm base for S/K in CalculateDerivativeOne.
        /// </summary>
        private const double INFOFEED_VALUE_EXPONENTIAL = 2.718281828;
        private const string INFOFEED_IN_THE_MONEY = "ITM";
        private const string INFOFEED_OUT_THE_MONEY = "OTM";
        private const string INFOFEED_AT_THE_MONEY = "ATM";
        private const double INFOFEED_MAX_ROW_LIMIT = 20;
        /// <summary>
        /// CalculateTheoreticalPrice, CalculateDelta and CalculateTheta treat any type string that
        /// starts with this as a call, and every other string as a put.
        /// </summary>
        private const string INFOFEED_OPTION_TYPE_CAll = "C";
        private const string INFOFEED_OPTION_TYPE_PUT = "P";

        #endregion

        #region Public Methods

        /// <summary>
        /// Finds by bisection the volatility at which CalculateTheoreticalPrice matches
        /// f_nMarketPrice, relying on the price rising with volatility. Each pass prices at the
        /// midpoint of [nMin, nMax] and keeps the half that can still hold the answer. A market
        /// price that cannot be reached inside the bracket drives the result toward one end. For
        /// example, a market price above every theoretical price ends near 5.
        /// </summary>
        public static double CalculateImpliedVolatility
            (
            double f_nSpotPrice,
            double f_nStrikePrice,
            double f_nDividendYield,
            double f_nExpirationTime,
            double f_nInterestRate,
            double f_nMarketPrice,
            string f_strOptionType
            )
        {
            double nImpliedVolatility = 0.0;

            try
            {
                // The search bracket starts at -0.0005 to 5, so the first price is taken at the
                // midpoint 2.49975.
                double nMax = 5;
                double nMin = -0.0005;
                double nTheoValue = 0.0;
                double nNextValue = (nMax + nMin) / 2;
                double nDiff = nMax - nMin;

                int nCount = 0;

                // The bracket starts 5.0005 wide and halves on each pass, so the loop runs 16
                // times: 5.0005 / 2^16 ≈ 0.000076 is the first width at or below 0.0001.
                while (nDiff > (double)0.0001)
                {
                    nImpliedVolatility = nNextValue;
                    nTheoValue = CalculateTheoreticalPrice(
                                                            f_nSpotPrice,
                                                            f_nStrikePrice,
                                                            f_nDividendYield,
                                                            f_nExpirationTime,
                                                            f_nInterestRate,
                                                            nNextValue,
                                                            f_strOptionType
                                                          );

                    // A theoretical price above the market price means the tried volatility is too
                    // high, so it becomes the upper bound; an equal or lower price raises the
                    // lower bound.
                    if (nTheoValue > f_nMarketPrice)
                    {
                        nMax = nNextValue;
                    }
                    else
                    {
                        nMin = nNextValue;
                    }
                    nDiff = nMax - nMin;
                    nNextValue = (nMax + nMin) / 2;

                    nCount++;
                }
            }
            catch (Exception Ex)
            {

            }

            // Returns the midpoint last priced, not the midpoint of the final, narrower bracket.
            return nImpliedVolatility;
        }

        /// <summary>
        /// Returns the call price S·e^(-qT)·N(d1) − K·e^(-rT)·N(d2) or the put price
        /// K·e^(-rT)·N(−d2) − S·e^(-qT)·N(−d1), where d2 = d1 − σ√T and N is NormsDIST. Rates,
        /// yield and volatility are per year and T is in years.
        /// </summary>
        public static double CalculateTheoreticalPrice
            (double f_nSpotPrice,
            double f_nStrikePrice,
            double f_nDividendYield,
            double f_nExpirationTime,
            double f_nInterestRate,
            double f_nVolatility,
            string f_strOptionType)
        {
            try
            {
                // A zero spot price short-cuts to a price of 0.
                if (f_nSpotPrice != 0)
                {
                    double nDerivativeOne = 0.0;
                    double nDerivativeTwo = (double)0.0;

                    nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    nDerivativeTwo = nDerivativeOne - (f_nVolatility * Math.Sqrt((double)f_nExpirationTime));

                    // Only the leading text decides the type. A null type throws inside the try,
                    // is logged, and gives 0.
                    if (f_strOptionType.StartsWith(INFOFEED_OPTION_TYPE_CAll))
                    {
                        double nNormsDerivativeOne = NormsDIST(nDerivativeOne);

                        double nNormsDerivativeTwo = NormsDIST(nDerivativeTwo);

                        return (f_nSpotPrice) * nNormsDerivativeOne * Math.Exp(-f_nDividendYield * f_nExpirationTime) - (f_nStrikePrice) * nNormsDerivativeTwo * Math.Exp(-f_nInterestRate * f_nExpirationTime);
                    }
                    else
                    {
                        double nNormsDerivativeOne = NormsDIST(-nDerivativeOne);

                        double nNormsDerivativeTwo = NormsDIST(-nDerivativeTwo);

                        return (f_nStrikePrice) * nNormsDerivativeTwo * Math.Exp(-f_nInterestRate * f_nExpirationTime) - (f_nSpotPrice) * nNormsDerivativeOne * Math.Exp(-f_nDividendYield * f_nExpirationTime);
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateTheoreticalPrice()", Ex.Message,3);
                return 0;
            }
        }

        /// <summary>
        /// Computes d1 = (log(S/K) + (r − q + σ²/2)·T) / (σ√T), with the logarithm taken in base
        /// INFOFEED_VALUE_EXPONENTIAL. Example: S = K, r = q = 0, σ = 0.2 and T = 1 give (0 + 0.02)
        /// / 0.2 = 0.1.
        /// </summary>
        public static double CalculateDerivativeOne(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility)
        {
            try
            {
                double nNumerator = Math.Log((f_nSpotPrice / f_nStrikePrice), (double)INFOFEED_VALUE_EXPONENTIAL) + (f_nInterestRate - f_nDividendYield + (((double)0.5) * f_nVolatility * f_nVolatility)) * (f_nExpirationTime);

                // Double division does not throw, so T = 0 or σ = 0 yields ±Infinity, or NaN when
                // the numerator is also 0, instead of reaching the catch.
                double nDenominator = f_nVolatility * Math.Sqrt((double)f_nExpirationTime);

                return nNumerator / nDenominator;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateDerivativeOne()", Ex.Message, 3);
                return 0;
            }
        }

        /// <summary>
        /// Approximates the standard normal cumulative distribution N(x). For x ≥ 0 it returns 1 −
        /// φ(x)·(a1·t + a2·t² + a3·t³ + a4·t⁴ + a5·t⁵), with t = 1/(1 + cV·x) and φ the same
        /// density CalculateExponent gives. For x &lt; 0 it uses the symmetry N(x) = 1 − N(−x).
        /// </summary>
        public static double NormsDIST(double f_nValue)
        {
            double nReturnValue = 0.0;

            try
            {
                if (f_nValue >= 0)
                {
                    double nTemp = (double)1 / ((double)1 + INFOFEED_INTEGRATION_CONSTANTS_cV * f_nValue);

                    double nTemp2 = Math.Exp(-1 * f_nValue * f_nValue / (double)2) / Math.Sqrt(6.283185307179581);

                    nReturnValue = 1 - nTemp2 * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * nTemp + INFOFEED_INTEGRATION_CONSTANTS_cA2 * Math.Pow(nTemp, 2) + INFOFEED_INTEGRATION_CONSTANTS_cA3 * Math.Pow(nTemp, 3) + INFOFEED_INTEGRATION_CONSTANTS_cA4 * Math.Pow(nTemp, 4) + INFOFEED_INTEGRATION_CONSTANTS_cA5 * Math.Pow(nTemp, 5));
                }
                else
                {
                    double nTemp = (double)1 / ((double)1 + INFOFEED_INTEGRATION_CONSTANTS_cV * -f_nValue);

                    double nTemp2 = Math.Exp(-f_nValue * f_nValue / (double)2) / Math.Sqrt(6.283185307179581);

                    nReturnValue = 1 - nTemp2 * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * nTemp + INFOFEED_INTEGRATION_CONSTANTS_cA2 * Math.Pow(nTemp, 2) + INFOFEED_INTEGRATION_CONSTANTS_cA3 * Math.Pow(nTemp, 3) + INFOFEED_INTEGRATION_CONSTANTS_cA4 * Math.Pow(nTemp, 4) + INFOFEED_INTEGRATION_CONSTANTS_cA5 * Math.Pow(nTemp, 5));

                    // The formula above was evaluated at −x, so subtracting the result from 1
                    // gives N(x).
                    nReturnValue = 1 - nReturnValue;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "NormsDIST()", Ex.Message, 3);
            }
            // Example: at x = 0, t is 1 and the coefficients sum to about 1.2533; times φ(0) ≈
            // 0.39894 that is 0.5, so the result is 0.5. At x = +Infinity, t and φ are both 0 and
            // the result is 1.
            return nReturnValue;
        }

        /// <summary>
        /// Returns delta per unit of spot: e^(-qT)·N(d1) for a call and e^(-qT)·(N(d1) − 1) for a
        /// put.
        /// </summary>
        public static double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double nDeltaValue;
            try
            {
                if (f_nSpotPrice != 0)
                {
                    // A negative time is treated as expiry. At T = 0 with S > K, d1 is +Infinity
                    // and NormsDIST gives 1, so a call's delta is 1 and a put's is 0; with S < K
                    // they are 0 and −1.
                    if (f_nExpirationTime < 0)
                    {
                        f_nExpirationTime = 0;
                    }

                    double nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    double nTemp = Math.Exp(-f_nDividendYield * f_nExpirationTime) * NormsDIST(nDerivativeOne);

                    if (f_strOptionType.StartsWith(INFOFEED_OPTION_TYPE_CAll))
                    {
                        nDeltaValue = nTemp;
                    }
                    else
                    {
                        nDeltaValue = nTemp - Math.Exp(-f_nDividendYield * f_nExpirationTime);
                    }
                    return nDeltaValue;

                }
                else
                {
                    return 0;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateDelta()", Ex.Message, 3);
                return 0;
            }
        }

        /// <summary>
        /// Returns gamma e^(-qT)·φ(d1) / (S·σ·√T), which is the same value for calls and puts.
        /// </summary>
        public static double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double nGammaValue = 0.0;
            try
            {
                if (f_nExpirationTime < 0)
                {
                    f_nExpirationTime = 0;
                }
                if (f_nSpotPrice != 0)
                {
                    double nDeriVativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    nGammaValue = Math.Exp(-f_nDividendYield * f_nExpirationTime) * CalculateExponent(nDeriVativeOne) / (f_nSpotPrice * f_nVolatility * Math.Sqrt(f_nExpirationTime));
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateGamma()", Ex.Message, 3);
            }
            return nGammaValue;

        }

        /// <summary>
        /// Returns theta per calendar day: the yearly change, divided by 365. That yearly change
        /// combines a decay term in φ(d1), a rate term in K·e^(-rT)·N(±d2) and a yield term in
        /// S·e^(-qT)·N(±d1). The rate and yield terms swap signs between call and put.
        /// </summary>
        public static double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double nThetaVAlue = 0.0;
            try
            {
                if (f_nExpirationTime < 0)
                {
                    f_nExpirationTime = 0;
                }
                if (f_nSpotPrice != 0)
                {
                    double nDeriVativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    double nDerivativeTwo = CalculateDerivativeTwo(nDeriVativeOne, f_nExpirationTime, f_nVolatility);

                    double nFirstPart = Math.Exp(-f_nDividendYield * f_nExpirationTime) * f_nSpotPrice * CalculateExponent(nDeriVativeOne) * f_nVolatility / (2 * Math.Sqrt(f_nExpirationTime));

                    if (f_strOptionType.StartsWith(INFOFEED_OPTION_TYPE_CAll))
                    {
                        double nSecondPart = f_nInterestRate * f_nStrikePrice * NormsDIST(nDerivativeTwo) * Math.Exp(-f_nInterestRate * f_nExpirationTime);

                        double nThirdPart = f_nDividendYield * f_nSpotPrice * Math.Exp(-f_nDividendYield * f_nExpirationTime) * NormsDIST(nDeriVativeOne);
                        nThetaVAlue = (-nFirstPart - nSecondPart + nThirdPart) / 365;

                    }
                    else
                    {
                        double nSecondPart = f_nInterestRate * f_nStrikePrice * NormsDIST(-nDerivativeTwo) * Math.Exp(-f_nInterestRate * f_nExpirationTime);

                        double nThirdPart = f_nDividendYield * f_nSpotPrice * Math.Exp(-f_nDividendYield * f_nExpirationTime) * NormsDIST(-nDeriVativeOne);

                        nThetaVAlue = (-nFirstPart + nSecondPart - nThirdPart) / 365;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateTheta()", Ex.Message, 3);
            }
            return nThetaVAlue;

        }

        /// <summary>
        /// Returns vega S·e^(-qT)·φ(d1)·√T scaled by 0.01, so the value is the price change for a
        /// 0.01 change in volatility. Example: S = 100, q = 0, T = 1 and d1 = 0 give
        /// 0.01·100·0.39894·1 ≈ 0.399.
        /// </summary>
        public static double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                if (f_nExpirationTime < 0)
                {
                    f_nExpirationTime = 0;
                }
                if (f_nSpotPrice != 0)
                {
                    double nDeriVativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    return 0.01 * f_nSpotPrice * Math.Exp(-f_nDividendYield * f_nExpirationTime) * CalculateExponent(nDeriVativeOne) * Math.Sqrt(f_nExpirationTime);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateVega()", Ex.Message, 3);
                return 0;
            }
        }

        /// <summary>
        /// Computes d2 = d1 − σ√T, the same step CalculateTheoreticalPrice performs inline.
        /// </summary>
        public static double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
        {
            try
            {
                return f_nDerivativeOne - f_nVolatility * Math.Sqrt(f_nExpirationTime);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateDerivativeTwo()", Ex.Message, 3);
                return 0;
            }
        }

        /// <summary>
        /// Standard normal density φ(x) = e^(−x²/2)/√(2π); for example φ(0) ≈ 0.39894.
        /// </summary>
        public static double CalculateExponent(double f_nValue)
        {
            try
            {
                return Math.Exp(-1 * f_nValue * f_nValue * 0.5) / Math.Sqrt((2 * Math.PI));
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateExponent()", Ex.Message,3);
                return 0;
            }
        }
        /// <summary>
        /// Returns the time from the current clock to 16.5 hours after the parsed expiry value, in
        /// years of 365 days. Convert.ToDateTime sits outside any try, so a string it cannot parse
        /// throws to the caller.
        /// </summary>
        public static double GetDays(string f_strExpiry)
        {
            DateTime objTemp;
            DateTime objCurrentDateTime;

            objTemp = new DateTime(1980, 1, 1);

            // The current moment is taken as a second count and rebuilt by adding it to objTemp,
            // so the count must be measured from that same base.
            double nCurrentDateTime = CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now,"4");

            DateTime objExpiry = Convert.ToDateTime(f_strExpiry).AddHours(16.5);

            objCurrentDateTime = objTemp.AddSeconds(nCurrentDateTime);

            string var = objCurrentDateTime.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

            double a = CCommonOptionCalFunctions.GetDaysUntilExpiration(objCurrentDateTime, objExpiry);
            double InBtwnTime = Math.Round(a, 4);
            // Example: 36 hours to expiry gives a = 1.5 days, and 1.5 / 365 ≈ 0.00411 years.
            double b = a / 365;

            return b;
        }


        #endregion

        #region Public Module Functions
        /// <summary>
        /// Returns the signed, fractional difference in days. It turns negative once the settlement
        /// moment has passed; for example, 12 hours late gives −0.5.
        /// </summary>
        public static double GetDaysUntilExpiration(DateTime f_objTradeDateTimeStamp, DateTime f_objSettlementDate)
        {
            double nDaysUntilExpiration = 0;
            try
            {
                TimeSpan objTimeLeft = f_objSettlementDate - f_objTradeDateTimeStamp;

                nDaysUntilExpiration = objTimeLeft.TotalDays;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "GetDaysUntilExpiration()", Ex.Message, 3);
            }

            return nDaysUntilExpiration;
        }

        #endregion

    }
}
