/*
 * Turns a forward-rate symbol into a display name and a date stamp counted from the spot date in
 * m_dtCalculateSpotdate. GetMonthWiseDate strips the fixed prefix and reads a three-character
 * tenor code such as 01W, 3M or 02Y from the rest of the symbol. It moves the spot date forward by
 * that tenor and passes the result to GetValidDateforMonthlySystem. That method falls back to
 * GetValidDscDateforMonthlySystem, which walks backward past weekends and the '|'-separated
 * holidays in m_strHolidayList. GetMonthEndDate builds the month-end text that the spot-date check
 * parses. Every method here except GetValidDateforMonthlySystem catches its own errors and logs
 * them through CErrorLog.
 */
using System;
using TickerPlant_Common;
using FennoRel;
using System.Text;
using System.Data.OleDb;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region GetMonthWiseDate
        /// <summary>
        /// Results come back through ref parameters. l_strFinalSymbol gets the text after the
        /// prefix. l_strDate is filled only when the symbol text itself has to stand in for the
        /// date. l_nFWMonthDate gets seconds since the start of 1980 for the tenor date, and is not
        /// touched when the symbol is the bare prefix.
        /// </summary>
        private void GetMonthWiseDate(String f_strSymbol, ref String l_strFinalSymbol, ref String l_strDate, ref Int32 l_nFWMonthDate)
        {
            try
            {
                const String l_cstrSpotIndicationFX = "USDINRCOMP";
                // Drops the first ten characters, which is the length of the constant. A symbol
                // shorter than that makes Remove throw. Because this runs before the outputs are
                // reset, the catch below logs the error and every ref output keeps the caller's
                // value.
                String l_strAfterSymbolName = (f_strSymbol.Remove(0, l_cstrSpotIndicationFX.Length));
                l_strFinalSymbol = "";
                l_strDate = "";
                DateTime l_objTempFinalDate = new DateTime();
                DateTime l_objCalculateSpotdate = m_dtCalculateSpotdate;
                String l_objMonthEndDate = GetMonthEndDate(m_dtCalculateSpotdate.Month, l_objCalculateSpotdate.Year);
                String l_strSubSymbol = "";

                // Finds the last business day of the spot month by stepping back from the month
                // end past weekends and holidays. If that day equals the spot date, the local copy
                // moves to the first day of the next month.
                if (DateTime.Compare(GetValidDscDateforMonthlySystem(DateTime.Parse(l_objMonthEndDate), m_strHolidayList).Date, m_dtCalculateSpotdate.Date) == 0)
                {
                    l_objCalculateSpotdate = DateTime.Parse(l_objMonthEndDate).AddDays(1);
                }

                // A symbol that is exactly the prefix, or the prefix followed by blanks, is the
                // spot quote itself, so no tenor date is computed.
                if (l_strAfterSymbolName.Trim() == "")
                {
                    l_strFinalSymbol = "SPOT RATE";
                    l_strDate = "";
                }
                else
                {


                    // For symbols ending in P, the tenor code is read three characters further
                    // from the end. With a 10-character remainder, Substring(4, 3) reads positions
                    // 4 to 6 and leaves out the last three characters. A remainder of six
                    // characters or fewer gets no code and matches no case below.
                    if (l_strAfterSymbolName.EndsWith("P"))
                    {
                        l_strFinalSymbol = l_strAfterSymbolName.Trim();

                        if (l_strAfterSymbolName.Trim().Length > 6)
                        {
                            l_strSubSymbol = l_strAfterSymbolName.Trim().Substring(l_strAfterSymbolName.Length - 6, 3);

                        }

                    }
                    else
                    {
                        l_strDate = "";
                        l_strFinalSymbol = l_strAfterSymbolName.Trim();
                        if (l_strAfterSymbolName.Length > 3)
                        {
                            // Reads the three characters just before the final one. For example,
                            // an 8-character remainder yields positions 4 to 6.
                            l_strSubSymbol = l_strAfterSymbolName.Trim().Substring(l_strAfterSymbolName.Length - 3 - 1, 3);
                        }

                    }


                    // Each tenor accepts a blank-padded and a zero-padded form, so ' 3M' and '03M'
                    // reach the same case. Weeks add 7, 14 or 21 days, months use AddMonths, and
                    // 12M, 1Y and 01Y all mean twelve months. A code with no case leaves
                    // l_objTempFinalDate at DateTime's default value.
                    switch (l_strSubSymbol)
                    {

                        case " 1W":
                        case "01W":

                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(7), m_strHolidayList);
                            break;

                        case " 2W":
                        case "02W":

                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(14), m_strHolidayList);
                            break;
                        case " 3W":
                        case "03W":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddDays(21), m_strHolidayList);
                            break;

                        case " 1M":
                        case "01M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(1), m_strHolidayList);
                            break;
                        case " 2M":
                        case "02M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(2), m_strHolidayList);
                            break;
                        case " 3M":
                        case "03M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(3), m_strHolidayList);
                            break;
                        case " 4M":
                        case "04M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(4), m_strHolidayList);
                            break;
                        case " 5M":
                        case "05M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(5), m_strHolidayList);
                            break;
                        case " 6M":
                        case "06M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(6), m_strHolidayList);
                            break;

                        case " 7M":
                        case "07M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(7), m_strHolidayList);
                            break;
                        case " 8M":
                        case "08M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(8), m_strHolidayList);
                            break;
                        case " 9M":
                        case "09M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(9), m_strHolidayList);
                            break;
                        case "10M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(10), m_strHolidayList);
                            break;
                        case "11M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(11), m_strHolidayList);
                            break;
                        case " 1Y":
                        case "01Y":
                        case "12M":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddMonths(12), m_strHolidayList);
                            break;

                        case " 2Y":
                        case "02Y":

                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(2), m_strHolidayList);
                            break;

                        case " 3Y":
                        case "03Y":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(3), m_strHolidayList);
                            break;
                        case " 4Y":
                        case "04Y":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(4), m_strHolidayList);
                            break;
                        case " 5Y":
                        case "05Y":
                            l_objTempFinalDate = GetValidDateforMonthlySystem(m_dtCalculateSpotdate.AddYears(5), m_strHolidayList);
                            break;
                    }



                    // The stamp is whole seconds from midnight of the 1980 start date given here,
                    // so a tenor date one day after it gives 86400. An Int32 count of seconds
                    // covers about 68 years from that start.
                    DateTime l_objStartDate = new DateTime(1980, 1, 1);
                    TimeSpan l_objTimeDifference = l_objTempFinalDate.Subtract(l_objStartDate);

                    l_nFWMonthDate = (Int32)l_objTimeDifference.TotalSeconds;
                    // When the stamp is zero or negative, the symbol text is returned in l_strDate
                    // instead, after the two trims below.
                    if (l_nFWMonthDate <= 0)
                    {
                        // Removes the last two characters when the text ends in P and contains '
                        // P' anywhere, so 'X 2M P' becomes 'X 2M'.
                        if (l_strFinalSymbol.Contains(" P") && l_strFinalSymbol.EndsWith("P"))
                        {
                            l_strFinalSymbol = l_strFinalSymbol.Remove((l_strFinalSymbol.Length - 2), 2);
                        }

                        // Removes the first four characters, the 'Fwd ' prefix, when the text
                        // starts with Fwd and also contains 'Fwd '.
                        if (l_strFinalSymbol.Contains("Fwd ") && l_strFinalSymbol.StartsWith("Fwd"))
                        {
                            l_strFinalSymbol = l_strFinalSymbol.Remove(0, 4);
                        }


                        l_strDate = l_strFinalSymbol;
                    }
                }

            }
            catch (Exception l_ex)
            {
                // Failures are only logged. The outputs keep whatever values they had reached when
                // the exception was raised.
                CErrorLog.WriteLog("MarketwatchData.cs", "FormatExchangeSymbol()", l_ex.Message, enmLogType.PRINTANDFILE);
            }
        }
        #endregion

        #region GetValidDateforMonthlySystem
        /// <summary>
        /// Takes the date as adjusted by GetValidDate. If that adjustment has moved it into a
        /// different month, the method instead searches backward starting from the day before the
        /// requested date. Only Month is compared, not Year.
        /// </summary>
        private DateTime GetValidDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            DateTime l_objOriginalDateTime = f_objDate;
            DateTime l_objValidDate = GetValidDate(f_objDate, f_strHolidayList);
            if (l_objOriginalDateTime.Month == l_objValidDate.Month)
            {
                return l_objValidDate;
            }
            else
            {
                return GetValidDscDateforMonthlySystem(l_objOriginalDateTime.AddDays(-1), f_strHolidayList);
            }
        }
        #endregion

        #region GetMonthEndDate

        /// <summary>
        /// Builds upper-case 'dd-MMM-yyyy' text for the last day of the month, for example 30-APR-
        /// followed by the year. February gets 29 days whenever the year divides by 4. A month
        /// outside 1 to 12 matches no case and returns an empty string, as does any exception.
        /// </summary>
        private String GetMonthEndDate(Int32 f_nMonth, Int32 f_nYear)
        {
            String l_strEndDate;
            try
            {
                l_strEndDate = "";
                switch (f_nMonth)
                {

                    case 1:
                        l_strEndDate = "31-JAN-" + Convert.ToString(f_nYear);
                        break;
                    case 2:
                        if (f_nYear % 4 == 0)
                        {
                            l_strEndDate = "29-FEB-" + Convert.ToString(f_nYear);
                        }
                        else
                        {
                            l_strEndDate = "28-FEB-" + Convert.ToString(f_nYear);
                        }
                        break;
                    case 3:
                        l_strEndDate = "31-MAR-" + Convert.ToString(f_nYear);
                        break;
                    case 4:
                        l_strEndDate = "30-APR-" + Convert.ToString(f_nYear);
                        break;
                    case 5:
                        l_strEndDate = "31-MAY-" + Convert.ToString(f_nYear);
                        break;
                    case 6:
                        l_strEndDate = "30-JUN-" + Convert.ToString(f_nYear);
                        break;
                    case 7:
                        l_strEndDate = "31-JUL-" + Convert.ToString(f_nYear);
                        break;
                    case 8:
                        l_strEndDate = "31-AUG-" + Convert.ToString(f_nYear);
                        break;
                    case 9:
                        l_strEndDate = "30-SEP-" + Convert.ToString(f_nYear);
                        break;
                    case 10:
                        l_strEndDate = "31-OCT-" + Convert.ToString(f_nYear);
                        break;
                    case 11:
                        l_strEndDate = "30-NOV-" + Convert.ToString(f_nYear);
                        break;
                    case 12:
                        l_strEndDate = "31-DEC-" + Convert.ToString(f_nYear);
                        break;
                }
                return l_strEndDate;
            }
            catch (Exception x)
            {
                CErrorLog.WriteLog("MarketwatchData.cs", "GetMonthEndDate()", x.Message, enmLogType.PRINTANDFILE);
                return "";
            }

        }
        #endregion

        #region GetValidDscDateforMonthlySystem
        /// <summary>
        /// Steps back one day at a time, recursively, until the date is not a Saturday, not a
        /// Sunday and not in the holiday list. The recursion depth equals the number of consecutive
        /// days skipped.
        /// </summary>
        private DateTime GetValidDscDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            Boolean l_blnIsHoliday = false;
            try
            {
                String l_strHoliday = f_strHolidayList.ToString();
                String[] l_arrHoliday = l_strHoliday.Split('|');

                // Holiday entries must match this upper-cased day-month-year text exactly. The
                // month abbreviation comes from the current culture.
                String l_strDate = f_objDate.ToString("dd-MMM-yyyy").ToUpper();

                for (int l_nHoliday = 0; l_nHoliday < l_arrHoliday.Length; l_nHoliday++)
                {
                    // Split always returns at least one element, so the loop runs at least once
                    // and weekends are caught even when the holiday list is empty. DayOfWeek value
                    // 0 is Sunday.
                    if (l_strDate.Equals(l_arrHoliday[l_nHoliday].ToString()) || f_objDate.DayOfWeek == 0 || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        l_blnIsHoliday = true;
                        break;
                    }
                    else
                    {
                        l_blnIsHoliday = false;
                    }
                }
            }
            catch (Exception x)
            {
                // If reading the list throws, the flag stays false and the date is returned
                // unchanged.
                CErrorLog.WriteLog("MarketwatchData.cs", "GetValidDscDateforMonthlySystem()", x.Message, enmLogType.PRINTANDFILE);
            }
            if (l_blnIsHoliday)
            {
                DateTime l_objNewDate = f_objDate.AddDays(-1);
                return GetValidDscDateforMonthlySystem(l_objNewDate, f_strHolidayList);

            }
            return f_objDate;


        }
        #endregion
    }


}
