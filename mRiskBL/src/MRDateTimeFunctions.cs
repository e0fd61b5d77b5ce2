using System;
using System.Collections.Generic;
using System.Data;

namespace mRiskBL
{
    /// <summary>
    /// Date rules of the risk engine: coupon schedules rolled back from maturity, business days
    /// (Saturday, Sunday and the holiday table's dates of the currency are not business days),
    /// and year fractions by day count convention.
    /// </summary>
    internal static class MRDateTimeFunctions
    {
        private static ErrorLog m_objErrorLog = new ErrorLog();

        /// <summary>
        /// One coupon date of a schedule and the date its rate is fixed.
        /// </summary>
        public struct MrCashFlowDates
        {
            public DateTime CouponDate;
            public DateTime ResetDate;
        }

        /// <summary>
        /// Months in one period of a frequency given in payments a year: 1→12, 2→6, 4→3, 12→1.
        /// A frequency of 0 or less gives 0.
        /// </summary>
        public static int NumberOfMonthInFrequency(int nFrequency)
        {
            return (nFrequency > 0) ? 12 / nFrequency : 0;
        }

        /// <summary>
        /// Adds months to a date and puts the result on the schedule's roll day, the day of the
        /// maturity date: a maturity on the last day of its month rolls to month ends, any other
        /// maturity day is kept, cut to the length of a short month. So a business-day adjusted
        /// coupon date steps back to the unadjusted date of the period before it.
        /// </summary>
        public static DateTime AddMonth360(DateTime dDate, int nMonths, DateTime dMatDate)
        {
            DateTime dResult = dDate.AddMonths(nMonths);
            int nDaysInMonth = DateTime.DaysInMonth(dResult.Year, dResult.Month);
            int nDay = (dMatDate.Day == DateTime.DaysInMonth(dMatDate.Year, dMatDate.Month)) ? nDaysInMonth : Math.Min(dMatDate.Day, nDaysInMonth);
            return new DateTime(dResult.Year, dResult.Month, nDay);
        }

        /// <summary>
        /// True for Monday to Friday dates that the holiday table does not list for the currency
        /// (columns Currency and Holiday).
        /// </summary>
        private static bool IsBusinessDay(DateTime dDate, string sCurrency, DataTable dtHoliday)
        {
            if (dDate.DayOfWeek == DayOfWeek.Saturday || dDate.DayOfWeek == DayOfWeek.Sunday)
            {
                return false;
            }
            if (dtHoliday != null)
            {
                foreach (DataRow dr in dtHoliday.Rows)
                {
                    if (Convert.ToString(dr["Currency"]) == sCurrency && dr["Holiday"] != DBNull.Value &&
                        Convert.ToDateTime(dr["Holiday"]).Date == dDate.Date)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Modified following business day: the first business day on or after the date, unless
        /// that falls in the next month; then the last business day before the date.
        /// </summary>
        public static DateTime GetMDCBusinessDate(DateTime dDate, string sCurrency, DataTable dtHoliday, string strErrorLogPath)
        {
            try
            {
                DateTime dResult = dDate;
                while (!IsBusinessDay(dResult, sCurrency, dtHoliday))
                {
                    dResult = dResult.AddDays(1);
                }
                if (dResult.Month != dDate.Month)
                {
                    dResult = dDate;
                    while (!IsBusinessDay(dResult, sCurrency, dtHoliday))
                    {
                        dResult = dResult.AddDays(-1);
                    }
                }
                return dResult;
            }
            catch (Exception ex)
            {
                m_objErrorLog.LogError("mRiskBL", "MRDateTimeFunctions", "GetMDCBusinessDate", ex.Message, strErrorLogPath);
                return dDate;
            }
        }

        /// <summary>
        /// The last business day of the currency before the date.
        /// </summary>
        public static DateTime GetPreviousBusinessDate(DateTime dDate, DataTable dtHoliday, string sCurrency, string strErrorLogPath)
        {
            try
            {
                DateTime dResult = dDate.AddDays(-1);
                while (!IsBusinessDay(dResult, sCurrency, dtHoliday))
                {
                    dResult = dResult.AddDays(-1);
                }
                return dResult;
            }
            catch (Exception ex)
            {
                m_objErrorLog.LogError("mRiskBL", "MRDateTimeFunctions", "GetPreviousBusinessDate", ex.Message, strErrorLogPath);
                return dDate;
            }
        }

        /// <summary>
        /// Following business day without a holiday table: a Saturday or Sunday moves to Monday.
        /// </summary>
        public static DateTime GetBusinessDate(DateTime dDate, string strErrorLogPath)
        {
            DateTime dResult = dDate;
            while (!IsBusinessDay(dResult, null, null))
            {
                dResult = dResult.AddDays(1);
            }
            return dResult;
        }

        /// <summary>
        /// Year fraction from dStart to dEnd under the convention: ACT/365, ACT/360, ACT/ACT
        /// (days in each calendar year over that year's length), 30/360 and 30/365 (30-day months,
        /// a 31st counted as the 30th, the end's 31st only when the start is the 30th or 31st).
        /// Any other text is taken as ACT/365.
        /// </summary>
        public static double DayCountConventionWiseFactor(DateTime dStart, DateTime dEnd, string strDayCountConvention, string strErrorLogPath)
        {
            try
            {
                string strConvention = (strDayCountConvention ?? string.Empty).Trim().ToUpper();
                double dblDays = (dEnd.Date - dStart.Date).Days;
                switch (strConvention)
                {
                    case "ACT/360":
                        return dblDays / 360.0;
                    case "30/360":
                        return Days30(dStart, dEnd) / 360.0;
                    case "30/365":
                        return Days30(dStart, dEnd) / 365.0;
                    case "ACT/ACT":
                        if (dEnd < dStart)
                        {
                            return -DayCountConventionWiseFactor(dEnd, dStart, strDayCountConvention, strErrorLogPath);
                        }
                        if (dStart.Year == dEnd.Year)
                        {
                            return dblDays / (DateTime.IsLeapYear(dStart.Year) ? 366.0 : 365.0);
                        }
                        return (new DateTime(dStart.Year + 1, 1, 1) - dStart.Date).Days / (DateTime.IsLeapYear(dStart.Year) ? 366.0 : 365.0)
                            + (dEnd.Year - dStart.Year - 1)
                            + (dEnd.Date - new DateTime(dEnd.Year, 1, 1)).Days / (DateTime.IsLeapYear(dEnd.Year) ? 366.0 : 365.0);
                    default:
                        return dblDays / 365.0;
                }
            }
            catch (Exception ex)
            {
                m_objErrorLog.LogError("mRiskBL", "MRDateTimeFunctions", "DayCountConventionWiseFactor", ex.Message, strErrorLogPath);
                return 0;
            }
        }

        private static int Days30(DateTime dStart, DateTime dEnd)
        {
            int nDay1 = Math.Min(dStart.Day, 30);
            int nDay2 = (dEnd.Day == 31 && nDay1 == 30) ? 30 : dEnd.Day;
            return 360 * (dEnd.Year - dStart.Year) + 30 * (dEnd.Month - dStart.Month) + (nDay2 - nDay1);
        }

        /// <summary>
        /// The coupon dates still to come, rolled back from maturity one period at a time while
        /// they fall after the valuation date and, moved off a weekend, after the start date (a
        /// start on Friday 30 Aug stands for the roll date Saturday 31 Aug): the maturity first, the
        /// next coupon last. Each date's reset date is the date itself in arrears, else one reset
        /// period before it.
        /// </summary>
        public static List<MrCashFlowDates> GetCashFlowDatesWithReset(DateTime dMatDate, DateTime dStartDate, int nCouponFreq, DateTime dValuationDate,
            bool bIsArrear, int nResetFreq, string strErrorLogPath)
        {
            List<MrCashFlowDates> lstDates = new List<MrCashFlowDates>();
            try
            {
                int nMonths = NumberOfMonthInFrequency(nCouponFreq);
                DateTime dCouponDate = dMatDate;
                while (dCouponDate > dValuationDate && GetMDCBusinessDate(dCouponDate, null, null, strErrorLogPath) > dStartDate)
                {
                    MrCashFlowDates objDates = new MrCashFlowDates();
                    objDates.CouponDate = dCouponDate;
                    objDates.ResetDate = bIsArrear ? dCouponDate : AddMonth360(dCouponDate, -NumberOfMonthInFrequency(nResetFreq), dMatDate);
                    lstDates.Add(objDates);
                    if (nMonths <= 0)
                    {
                        break;
                    }
                    dCouponDate = AddMonth360(dCouponDate, -nMonths, dMatDate);
                }
            }
            catch (Exception ex)
            {
                m_objErrorLog.LogError("mRiskBL", "MRDateTimeFunctions", "GetCashFlowDatesWithReset", ex.Message, strErrorLogPath);
            }
            return lstDates;
        }

        /// <summary>
        /// The same schedule as GetCashFlowDatesWithReset; fixed legs pass their coupon frequency
        /// as the reset frequency.
        /// </summary>
        public static List<MrCashFlowDates> GetCashFlowDates(DateTime dMatDate, DateTime dStartDate, int nCouponFreq, DateTime dValuationDate,
            bool bIsArrear, int nResetFreq, string strErrorLogPath)
        {
            return GetCashFlowDatesWithReset(dMatDate, dStartDate, nCouponFreq, dValuationDate, bIsArrear, nResetFreq, strErrorLogPath);
        }

        /// <summary>
        /// Next interest payment date: the first coupon date of the schedule rolled back from
        /// maturity that falls after the reference date and the start date (the maturity when none
        /// comes before it).
        /// </summary>
        public static DateTime GetNIPDate(DateTime dMatDate, DateTime dStartDate, int nCouponFreq, DateTime dRefDate)
        {
            int nMonths = NumberOfMonthInFrequency(nCouponFreq);
            DateTime dNIPDate = dMatDate;
            if (nMonths > 0)
            {
                DateTime dPrevious = AddMonth360(dNIPDate, -nMonths, dMatDate);
                while (dPrevious > dRefDate && GetMDCBusinessDate(dPrevious, null, null, null) > dStartDate)
                {
                    dNIPDate = dPrevious;
                    dPrevious = AddMonth360(dNIPDate, -nMonths, dMatDate);
                }
            }
            return dNIPDate;
        }
    }
}
