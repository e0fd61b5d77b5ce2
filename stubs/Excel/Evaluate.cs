// Stands in for the formula engine behind Excel's Application._Evaluate (Microsoft.Office.Interop.Excel), which needs
// Excel itself: only what 031's bond calculators hand it. A formula (with or without a leading "=") of numbers, percent
// literals ("8.5%" is 0.085), + - * / ^ and parentheses, and the bond functions YIELD, PRICE, DURATION, MDURATION and
// ACCRINT, computed as Excel's help describes them (dates are serial day numbers, basis 0 = US 30/360, 1 = actual/actual,
// 2 = actual/360, 3 = actual/365, 4 = European 30/360). A formula it cannot compute gives Excel's error value as the
// interop hands it back (an Int32: #NUM! or #VALUE!), as Excel does.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Parses a formula by recursive descent: sums over products, products over powers, powers over
    /// signed or percent values, and those over numbers, parentheses and function calls. It also
    /// computes the five bond functions from coupon dates counted back from maturity. Evaluate
    /// strips a leading "=" and runs ParseSum. Text left over gives #VALUE!, a NaN or infinite
    /// result gives #NUM!, and a CFormulaException gives its code, so a caller gets either a double
    /// or an Int32. PRICE, DURATION and MDURATION go through Period, which finds the coupons around
    /// settlement and the day counts A, E and DSC. YIELD bisects on PRICE, and ACCRINT walks
    /// quasi-coupon periods from issue to settlement.
    /// </summary>
    internal class CFormulaEvaluator
    {
        internal const int ERROR_NUM = -2146826252;     // #NUM!
        internal const int ERROR_VALUE = -2146826273;   // #VALUE!

        private class CFormulaException : Exception
        {
            public readonly int m_nErrorCode;
            public CFormulaException(int f_nErrorCode) { m_nErrorCode = f_nErrorCode; }
        }

        private readonly string m_strFormula;
        private int m_nPos;

        private CFormulaEvaluator(string f_strFormula)
        {
            m_strFormula = f_strFormula;
        }

        internal static object Evaluate(string f_strFormula)
        {
            string strFormula = (f_strFormula ?? "").Trim();
            if (strFormula.StartsWith("="))
            {
                strFormula = strFormula.Substring(1);
            }
            try
            {
                CFormulaEvaluator objEvaluator = new CFormulaEvaluator(strFormula);
                double nValue = objEvaluator.ParseSum();
                objEvaluator.SkipBlanks();
                if (objEvaluator.m_nPos != strFormula.Length)
                {
                    return ERROR_VALUE;
                }
                if (double.IsNaN(nValue) || double.IsInfinity(nValue))
                {
                    return ERROR_NUM;
                }
                return nValue;
            }
            catch (CFormulaException ex)
            {
                return ex.m_nErrorCode;
            }
        }

        // ---- expression ----

        private void SkipBlanks()
        {
            while (m_nPos < m_strFormula.Length && m_strFormula[m_nPos] == ' ')
            {
                m_nPos++;
            }
        }

        private bool Take(char f_chToken)
        {
            SkipBlanks();
            if (m_nPos < m_strFormula.Length && m_strFormula[m_nPos] == f_chToken)
            {
                m_nPos++;
                return true;
            }
            return false;
        }

        private double ParseSum()
        {
            double nValue = ParseProduct();
            while (true)
            {
                if (Take('+')) nValue += ParseProduct();
                else if (Take('-')) nValue -= ParseProduct();
                else return nValue;
            }
        }

        private double ParseProduct()
        {
            double nValue = ParsePower();
            while (true)
            {
                if (Take('*')) nValue *= ParsePower();
                else if (Take('/'))
                {
                    double nDivisor = ParsePower();
                    if (nDivisor == 0) throw new CFormulaException(-2146826281);   // #DIV/0!
                    nValue /= nDivisor;
                }
                else return nValue;
            }
        }

        private double ParsePower()
        {
            double nValue = ParseUnary();
            while (Take('^'))
            {
                nValue = Math.Pow(nValue, ParseUnary());
            }
            return nValue;
        }

        // In Excel a leading minus binds tighter than ^ (=-2^2 is 4).
        private double ParseUnary()
        {
            if (Take('-')) return -ParseUnary();
            if (Take('+')) return ParseUnary();
            double nValue = ParsePrimary();
            while (Take('%'))
            {
                nValue /= 100;
            }
            return nValue;
        }

        private double ParsePrimary()
        {
            SkipBlanks();
            if (Take('('))
            {
                double nValue = ParseSum();
                if (!Take(')')) throw new CFormulaException(ERROR_VALUE);
                return nValue;
            }
            int nStart = m_nPos;
            // A name may hold only letters and must be followed by "(". So a cell reference such
            // as A1, or a function such as LOG10, gives #VALUE! here, where Excel reads the cell
            // or calls the function.
            if (m_nPos < m_strFormula.Length && char.IsLetter(m_strFormula[m_nPos]))
            {
                while (m_nPos < m_strFormula.Length && char.IsLetter(m_strFormula[m_nPos]))
                {
                    m_nPos++;
                }
                string strName = m_strFormula.Substring(nStart, m_nPos - nStart).ToUpperInvariant();
                List<double> lstArgs = new List<double>();
                if (!Take('(')) throw new CFormulaException(ERROR_VALUE);
                if (!Take(')'))
                {
                    do
                    {
                        lstArgs.Add(ParseSum());
                    } while (Take(','));
                    if (!Take(')')) throw new CFormulaException(ERROR_VALUE);
                }
                return CallFunction(strName, lstArgs);
            }
            while (m_nPos < m_strFormula.Length && (char.IsDigit(m_strFormula[m_nPos]) || m_strFormula[m_nPos] == '.'))
            {
                m_nPos++;
            }
            // exponent of a number written by double.ToString, e.g. 1E-05
            if (m_nPos > nStart && m_nPos < m_strFormula.Length && (m_strFormula[m_nPos] == 'E' || m_strFormula[m_nPos] == 'e'))
            {
                m_nPos++;
                if (m_nPos < m_strFormula.Length && (m_strFormula[m_nPos] == '+' || m_strFormula[m_nPos] == '-')) m_nPos++;
                while (m_nPos < m_strFormula.Length && char.IsDigit(m_strFormula[m_nPos])) m_nPos++;
            }
            double nNumber;
            if (!double.TryParse(m_strFormula.Substring(nStart, m_nPos - nStart), NumberStyles.Float, CultureInfo.InvariantCulture, out nNumber))
            {
                throw new CFormulaException(ERROR_VALUE);
            }
            return nNumber;
        }

        private static double CallFunction(string f_strName, List<double> f_lstArgs)
        {
            double[] a = f_lstArgs.ToArray();
            switch (f_strName)
            {
                case "PRICE":
                    CheckArgs(a, 6, 7);
                    return Price(a[0], a[1], a[2], a[3], a[4], Freq(a[5]), Basis(a, 6));
                case "YIELD":
                    CheckArgs(a, 6, 7);
                    return Yield(a[0], a[1], a[2], a[3], a[4], Freq(a[5]), Basis(a, 6));
                case "DURATION":
                    CheckArgs(a, 5, 6);
                    return Duration(a[0], a[1], a[2], a[3], Freq(a[4]), Basis(a, 5));
                case "MDURATION":
                    CheckArgs(a, 5, 6);
                    return Duration(a[0], a[1], a[2], a[3], Freq(a[4]), Basis(a, 5)) / (1 + a[3] / Freq(a[4]));
                case "ACCRINT":
                    // Excel's ACCRINT also takes an eighth argument, calc_method. Here a call with
                    // eight arguments gives #VALUE!, and interest is always counted from issue, as
                    // Excel does when calc_method is TRUE or omitted.
                    CheckArgs(a, 6, 7);
                    return AccrInt(a[0], a[1], a[2], a[3], a[4], Freq(a[5]), Basis(a, 6));
                default:
                    // Any function but these five gives #NAME? here, SUM and ROUND among them,
                    // which Excel computes.
                    throw new CFormulaException(-2146826259);   // #NAME?
            }
        }

        private static void CheckArgs(double[] f_arrArgs, int f_nMin, int f_nMax)
        {
            if (f_arrArgs.Length < f_nMin || f_arrArgs.Length > f_nMax) throw new CFormulaException(ERROR_VALUE);
        }

        private static int Freq(double f_nFreq)
        {
            int nFreq = (int)f_nFreq;
            if (nFreq != 1 && nFreq != 2 && nFreq != 4) throw new CFormulaException(ERROR_NUM);
            return nFreq;
        }

        private static int Basis(double[] f_arrArgs, int f_nIndex)
        {
            int nBasis = f_arrArgs.Length > f_nIndex ? (int)f_arrArgs[f_nIndex] : 0;
            if (nBasis < 0 || nBasis > 4) throw new CFormulaException(ERROR_NUM);
            return nBasis;
        }

        // ---- coupon dates and day counts ----

        private static DateTime ToDate(double f_nSerial)
        {
            return DateTime.FromOADate(Math.Floor(f_nSerial));
        }

        private static bool IsMonthEnd(DateTime f_dt)
        {
            return f_dt.Day == DateTime.DaysInMonth(f_dt.Year, f_dt.Month);
        }

        // The coupon date n periods before maturity; a maturity on a month's last day keeps coupons on month ends.
        private static DateTime CouponDate(DateTime f_dtMaturity, int f_nFreq, int f_nPeriodsBack)
        {
            DateTime dt = f_dtMaturity.AddMonths(-f_nPeriodsBack * 12 / f_nFreq);
            if (IsMonthEnd(f_dtMaturity))
            {
                dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
            }
            return dt;
        }

        // Previous coupon date (on or before settlement), next coupon date and the number of coupons left.
        private static void Coupons(DateTime f_dtSettle, DateTime f_dtMaturity, int f_nFreq,
            out DateTime f_dtPrevious, out DateTime f_dtNext, out int f_nCoupons)
        {
            int n = 1;
            while (CouponDate(f_dtMaturity, f_nFreq, n) > f_dtSettle)
            {
                n++;
            }
            f_dtPrevious = CouponDate(f_dtMaturity, f_nFreq, n);
            f_dtNext = CouponDate(f_dtMaturity, f_nFreq, n - 1);
            f_nCoupons = n;
        }

        private static int Days(DateTime f_dtStart, DateTime f_dtEnd, int f_nBasis)
        {
            if (f_nBasis != 0 && f_nBasis != 4)
            {
                return (f_dtEnd - f_dtStart).Days;
            }
            int d1 = f_dtStart.Day, d2 = f_dtEnd.Day;
            if (f_nBasis == 0)
            {
                bool bStartFebEnd = f_dtStart.Month == 2 && IsMonthEnd(f_dtStart);
                if (bStartFebEnd && f_dtEnd.Month == 2 && IsMonthEnd(f_dtEnd)) d2 = 30;
                if (bStartFebEnd || d1 == 31) d1 = 30;
                if (d2 == 31 && d1 == 30) d2 = 30;
            }
            else
            {
                if (d1 == 31) d1 = 30;
                if (d2 == 31) d2 = 30;
            }
            return (f_dtEnd.Year - f_dtStart.Year) * 360 + (f_dtEnd.Month - f_dtStart.Month) * 30 + d2 - d1;
        }

        // Days in the coupon period holding settlement (E of Excel's help).
        private static double PeriodDays(DateTime f_dtPrevious, DateTime f_dtNext, int f_nFreq, int f_nBasis)
        {
            if (f_nBasis == 1) return (f_dtNext - f_dtPrevious).Days;
            if (f_nBasis == 3) return 365.0 / f_nFreq;
            return 360.0 / f_nFreq;
        }

        private class CPeriod
        {
            public double A;     // days from the period's start to settlement
            public double E;     // days in the period
            public double DSC;   // days from settlement to the next coupon
            public int N;        // coupons left
        }

        private static CPeriod Period(double f_nSettle, double f_nMaturity, int f_nFreq, int f_nBasis)
        {
            DateTime dtSettle = ToDate(f_nSettle), dtMaturity = ToDate(f_nMaturity);
            if (dtSettle >= dtMaturity) throw new CFormulaException(ERROR_NUM);
            DateTime dtPrevious, dtNext;
            CPeriod objPeriod = new CPeriod();
            Coupons(dtSettle, dtMaturity, f_nFreq, out dtPrevious, out dtNext, out objPeriod.N);
            objPeriod.A = Days(dtPrevious, dtSettle, f_nBasis);
            objPeriod.E = PeriodDays(dtPrevious, dtNext, f_nFreq, f_nBasis);
            objPeriod.DSC = (f_nBasis == 0 || f_nBasis == 4) ? objPeriod.E - objPeriod.A : (dtNext - dtSettle).Days;
            return objPeriod;
        }

        // ---- the bond functions ----

        private static double Price(double f_nSettle, double f_nMaturity, double f_nRate, double f_nYield, double f_nRedemption, int f_nFreq, int f_nBasis)
        {
            if (f_nRate < 0 || f_nYield < 0 || f_nRedemption <= 0) throw new CFormulaException(ERROR_NUM);
            CPeriod p = Period(f_nSettle, f_nMaturity, f_nFreq, f_nBasis);
            double nCoupon = 100 * f_nRate / f_nFreq;
            double nAccrued = nCoupon * p.A / p.E;
            if (p.N == 1)
            {
                return (f_nRedemption + nCoupon) / (1 + p.DSC / p.E * f_nYield / f_nFreq) - nAccrued;
            }
            double nDiscount = 1 + f_nYield / f_nFreq;
            double nPrice = f_nRedemption / Math.Pow(nDiscount, p.N - 1 + p.DSC / p.E);
            for (int k = 1; k <= p.N; k++)
            {
                nPrice += nCoupon / Math.Pow(nDiscount, k - 1 + p.DSC / p.E);
            }
            return nPrice - nAccrued;
        }

        private static double Yield(double f_nSettle, double f_nMaturity, double f_nRate, double f_nPrice, double f_nRedemption, int f_nFreq, int f_nBasis)
        {
            if (f_nRate < 0 || f_nPrice <= 0 || f_nRedemption <= 0) throw new CFormulaException(ERROR_NUM);
            CPeriod p = Period(f_nSettle, f_nMaturity, f_nFreq, f_nBasis);
            if (p.N == 1)
            {
                double nDirty = f_nPrice / 100 + p.A / p.E * f_nRate / f_nFreq;
                return (f_nRedemption / 100 + f_nRate / f_nFreq - nDirty) / nDirty * f_nFreq * p.E / (p.E - p.A);
            }
            // PRICE falls as the yield rises: bisect between a yield that prices above and one that prices below.
            double nLow = 0, nHigh = 1;
            while (Price(f_nSettle, f_nMaturity, f_nRate, nHigh, f_nRedemption, f_nFreq, f_nBasis) > f_nPrice)
            {
                nHigh *= 2;
                if (nHigh > 1e6) throw new CFormulaException(ERROR_NUM);
            }
            if (Price(f_nSettle, f_nMaturity, f_nRate, nLow, f_nRedemption, f_nFreq, f_nBasis) < f_nPrice) throw new CFormulaException(ERROR_NUM);
            for (int i = 0; i < 200 && nHigh - nLow > 1e-14; i++)
            {
                double nMid = (nLow + nHigh) / 2;
                if (Price(f_nSettle, f_nMaturity, f_nRate, nMid, f_nRedemption, f_nFreq, f_nBasis) > f_nPrice) nLow = nMid;
                else nHigh = nMid;
            }
            return (nLow + nHigh) / 2;
        }

        // Macaulay duration in years of a bond of face 100: the cash flows' times weighted by their present values.
        private static double Duration(double f_nSettle, double f_nMaturity, double f_nCoupon, double f_nYield, int f_nFreq, int f_nBasis)
        {
            if (f_nCoupon < 0 || f_nYield < 0) throw new CFormulaException(ERROR_NUM);
            CPeriod p = Period(f_nSettle, f_nMaturity, f_nFreq, f_nBasis);
            double nCoupon = 100 * f_nCoupon / f_nFreq;
            double nDiscount = 1 + f_nYield / f_nFreq;
            double nWeighted = 0, nValue = 0;
            for (int k = 1; k <= p.N; k++)
            {
                double t = k - 1 + p.DSC / p.E;
                double nFlow = k == p.N ? nCoupon + 100 : nCoupon;
                double nPresent = nFlow / Math.Pow(nDiscount, t);
                nWeighted += t * nPresent;
                nValue += nPresent;
            }
            return nWeighted / nValue / f_nFreq;
        }

        // Interest accrued from issue to settlement: par * rate / freq times the accrued share of each quasi-coupon
        // period (the periods fall on first_interest's dates).
        private static double AccrInt(double f_nIssue, double f_nFirstInterest, double f_nSettle, double f_nRate, double f_nPar, int f_nFreq, int f_nBasis)
        {
            if (f_nRate <= 0 || f_nPar <= 0) throw new CFormulaException(ERROR_NUM);
            DateTime dtIssue = ToDate(f_nIssue), dtFirst = ToDate(f_nFirstInterest), dtSettle = ToDate(f_nSettle);
            if (dtIssue >= dtSettle) throw new CFormulaException(ERROR_NUM);
            double nShare = 0;
            DateTime dtPrevious, dtNext;
            int nIgnored;
            // the quasi-coupon period holding the issue date, then each one after it up to settlement
            if (dtIssue < dtFirst)
            {
                int n = 1;
                while (CouponDate(dtFirst, f_nFreq, n) > dtIssue) n++;
                dtPrevious = CouponDate(dtFirst, f_nFreq, n);
                dtNext = CouponDate(dtFirst, f_nFreq, n - 1);
            }
            else
            {
                DateTime dtLast = dtFirst;
                while (dtLast <= dtIssue) dtLast = dtLast.AddMonths(12 / f_nFreq);
                Coupons(dtIssue, dtLast, f_nFreq, out dtPrevious, out dtNext, out nIgnored);
            }
            DateTime dtFrom = dtIssue;
            while (true)
            {
                DateTime dtTo = dtSettle < dtNext ? dtSettle : dtNext;
                nShare += Days(dtFrom, dtTo, f_nBasis) / PeriodDays(dtPrevious, dtNext, f_nFreq, f_nBasis);
                if (dtSettle <= dtNext) break;
                dtPrevious = dtNext;
                dtNext = dtNext.AddMonths(12 / f_nFreq);
                if (IsMonthEnd(dtFirst)) dtNext = new DateTime(dtNext.Year, dtNext.Month, DateTime.DaysInMonth(dtNext.Year, dtNext.Month));
                dtFrom = dtPrevious;
            }
            return f_nPar * f_nRate / f_nFreq * nShare;
        }
    }
}
