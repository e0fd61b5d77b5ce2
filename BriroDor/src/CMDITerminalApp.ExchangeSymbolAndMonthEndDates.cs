using System;
using System.Text;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_Common;
using VelviNor;
using TickerPlant_UI;
using NorviNor;
using TickerPlant_GlobalIndices;
using TickerPlant_TPContentsNews;
using SelveLor;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //Getting exchange symbol in required format
        private void FormatExchangeSymbolMonthEnd(DateTime f_dtCalculateSpotdate, StringBuilder f_strHolidayList, string f_strSymbol, ref string l_strFinalSymbol,
                                     ref string l_strDate, ref string l_strFWMonthSymbol)
        {
            string l_strTempSymbol;
            try
            {
                string m_strBaseSymbol = "USDINRCOMP";
                // This drops a fixed ten characters, the length of "USDINRCOMP", whatever the
                // prefix really is. "EURINRCOMP" is also ten long, so both work. "USDINRCOMP Fwd
                // 3M" leaves " Fwd 3M". A symbol shorter than ten characters throws, which is
                // logged in the catch, and the ref outputs keep any values already set.
                l_strTempSymbol = f_strSymbol.Remove(0, m_strBaseSymbol.Length);
                string l_strFWMonth = String.Empty;
                l_strFinalSymbol = l_strTempSymbol.Trim();
                l_strDate = "";
                DateTime l_objCalculateDate = f_dtCalculateSpotdate;
                string l_strHoliday = GetMonthEndDate(f_dtCalculateSpotdate.Month, l_objCalculateDate.Year);

                // The month end is first rolled back past weekends and listed holidays. If the
                // spot date falls on that last business day, the base date moves to the first day
                // of the next month, so tenor offsets count from the following month.
                if (DateTime.Compare(GetValidDscDateforMonthlySystem(DateTime.Parse(l_strHoliday), f_strHolidayList).Date,
                                     f_dtCalculateSpotdate.Date) == 0)
                {
                    // DateTime.Parse reads the "dd-MMM-yyyy" string from GetMonthEndDate with the
                    // current culture. The added day always lands on the 1st of the next month,
                    // for example "30-APR-yyyy" becomes 1 May.
                    l_objCalculateDate = DateTime.Parse(l_strHoliday).AddDays(1);
                }


                // An empty suffix means the bare base symbol, shown as the spot rate with no
                // settlement date.
                if (l_strTempSymbol.Trim() == "")
                {
                    l_strFinalSymbol = "SPOT RATE";
                    l_strDate = "";
                }
                else
                {
                    if (f_strSymbol == "EURINRCOMP Fwd 02Y" || f_strSymbol == "EURINRCOMP Fwd 03Y" || f_strSymbol == "EURINRCOMP Fwd 04Y" || f_strSymbol == "EURINRCOMP Fwd 05Y")
                    {
                        // The start index uses the untrimmed length on the trimmed string. For
                        // "EURINRCOMP Fwd 02Y" the suffix " Fwd 02Y" has length 8, so Substring(5,
                        // 2) of "Fwd 02Y" gives "2Y". The added leading space makes it " 2Y" to
                        // match the switch labels.
                        l_strFWMonth = " " + l_strTempSymbol.Trim().Substring(l_strTempSymbol.Length - 2 - 1, 2);
                    }
                    else
                    {
                        // This relies on exactly one leading space being trimmed. " Fwd 3M" has
                        // length 7, so Substring(3, 3) of "Fwd 6M"-style text gives " 3M", a
                        // three-character key with the space kept for single digits.
                        l_strFWMonth = l_strTempSymbol.Trim().Substring(l_strTempSymbol.Length - 3 - 1, 3);
                    }
                    l_strDate = "";
                    l_strFinalSymbol = l_strTempSymbol.Trim();

                    l_strFWMonth = String.Empty;
                    l_strFinalSymbol = l_strTempSymbol.Trim();
                    if (f_strSymbol == "EURINRCOMP Fwd 02Y" || f_strSymbol == "EURINRCOMP Fwd 03Y" || f_strSymbol == "EURINRCOMP Fwd 04Y" || f_strSymbol == "EURINRCOMP Fwd 05Y")
                    {
                        l_strFWMonth = " " + l_strTempSymbol.Trim().Substring(l_strTempSymbol.Length - 2 - 1, 2);
                    }
                    else
                    {
                        l_strFWMonth = l_strTempSymbol.Trim().Substring(l_strTempSymbol.Length - 3 - 1, 3);
                    }
                    // In this method " 1M" maps to the base month itself and each later label adds
                    // one month less than its number.
                    switch (l_strFWMonth)
                    {
                        case " 1M":
                            l_strFinalSymbol = l_objCalculateDate.ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.Month, l_objCalculateDate.Year);
                            break;
                        case " 2M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(1).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(1).Month, l_objCalculateDate.AddMonths(1).Year);
                            break;
                        case " 3M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(2).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(2).Month, l_objCalculateDate.AddMonths(2).Year);
                            break;
                        case " 4M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(3).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(3).Month, l_objCalculateDate.AddMonths(3).Year);
                            break;
                        case " 5M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(4).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(4).Month, l_objCalculateDate.AddMonths(4).Year);
                            break;
                        case " 6M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(5).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(5).Month, l_objCalculateDate.AddMonths(5).Year);
                            break;
                        case " 7M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(6).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(6).Month, l_objCalculateDate.AddMonths(6).Year);
                            break;
                        case " 8M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(7).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(7).Month, l_objCalculateDate.AddMonths(7).Year);
                            break;
                        case " 9M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(8).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(8).Month, l_objCalculateDate.AddMonths(8).Year);
                            break;
                        case "10M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(9).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(9).Month, l_objCalculateDate.AddMonths(9).Year);
                            break;
                        case "11M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(10).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(10).Month, l_objCalculateDate.AddMonths(10).Year);
                            break;
                        case "12M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(11).Month, l_objCalculateDate.AddMonths(11).Year);
                            break;
                        case " 1Y":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(11).Month, l_objCalculateDate.AddMonths(11).Year);
                            break;
                        case " 2Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(2).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(2).Month, l_objCalculateDate.AddYears(2).Year);
                            break;
                        case " 3Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(3).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(3).Month, l_objCalculateDate.AddYears(3).Year);
                            break;
                        case " 4Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(4).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(4).Month, l_objCalculateDate.AddYears(4).Year);
                            break;
                        case " 5Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(5).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(5).Month, l_objCalculateDate.AddYears(5).Year);
                            break;

                        default:
                            // For an unknown tenor no date is produced. l_strFinalSymbol stays the
                            // trimmed suffix, and the returned tenor becomes that whole suffix.
                            l_strFWMonth = l_strTempSymbol.Trim();
                            break;
                    }
                    // This is only assigned when a tenor suffix exists. For "SPOT RATE" the
                    // caller's value of l_strFWMonthSymbol is left unchanged.
                    l_strFWMonthSymbol = l_strFWMonth.Trim();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelRTD.cs", "FormatExchangeSymbol()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This is the same mapping as FormatExchangeSymbolMonthEnd, except " 0M" is the base month
        /// and " nM" adds n months. Only the three-character suffix form is parsed here.
        /// </summary>
        private void FormatExchangeSymbol(DateTime f_dtCalculateSpotdate, StringBuilder f_strHolidayList, string f_strSymbol, ref string l_strFinalSymbol,
                                     ref string l_strDate, ref string l_strFWMonthSymbol)
        {
            try
            {
                string m_strBaseSymbol = "USDINRCOMP";
                // This drops the first ten characters, the length of "USDINRCOMP". Shorter input
                // throws, and that is caught and logged below.
                string m_strTempSymbol = f_strSymbol.Remove(0, m_strBaseSymbol.Length);
                l_strFinalSymbol = "";
                l_strDate = "";
                DateTime l_objCalculateDate = f_dtCalculateSpotdate;
                string l_strHoliday = GetMonthEndDate(f_dtCalculateSpotdate.Month, l_objCalculateDate.Year);

                // Month end is moved back past weekends and holidays. When the spot date is that
                // business day, counting starts from the 1st of next month.
                if (DateTime.Compare(GetValidDscDateforMonthlySystem(DateTime.Parse(l_strHoliday), f_strHolidayList).Date,
                                     f_dtCalculateSpotdate.Date) == 0)
                {
                    l_objCalculateDate = DateTime.Parse(l_strHoliday).AddDays(1);
                }

                string l_strFWMonth;

                if (m_strTempSymbol.Trim() == "")
                {
                    l_strFinalSymbol = "SPOT RATE";
                    l_strDate = "";
                }
                else
                {
                    l_strDate = "";
                    l_strFinalSymbol = m_strTempSymbol.Trim();

                    // As above, the untrimmed length minus 4 on the trimmed text relies on one
                    // leading space. " Fwd 3M" yields " 3M".
                    l_strFWMonth = m_strTempSymbol.Trim().Substring(m_strTempSymbol.Length - 3 - 1, 3);
                    switch (l_strFWMonth)
                    {
                        case " 0M":
                            l_strFinalSymbol = l_objCalculateDate.ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.Month, l_objCalculateDate.Year);
                            break;
                        case " 1M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(1).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(1).Month, l_objCalculateDate.AddMonths(1).Year);
                            break;
                        case " 2M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(2).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(2).Month, l_objCalculateDate.AddMonths(2).Year);
                            break;
                        case " 3M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(3).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(3).Month, l_objCalculateDate.AddMonths(3).Year);
                            break;
                        case " 4M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(4).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(4).Month, l_objCalculateDate.AddMonths(4).Year);
                            break;
                        case " 5M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(5).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(5).Month, l_objCalculateDate.AddMonths(5).Year);
                            break;
                        case " 6M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(6).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(6).Month, l_objCalculateDate.AddMonths(6).Year);
                            break;
                        case " 7M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(7).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(7).Month, l_objCalculateDate.AddMonths(7).Year);
                            break;
                        case " 8M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(8).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(8).Month, l_objCalculateDate.AddMonths(8).Year);
                            break;
                        case " 9M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(9).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(9).Month, l_objCalculateDate.AddMonths(9).Year);
                            break;
                        case "10M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(10).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(10).Month, l_objCalculateDate.AddMonths(10).Year);
                            break;
                        case "11M":
                            l_strFinalSymbol = l_objCalculateDate.AddMonths(11).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddMonths(11).Month, l_objCalculateDate.AddMonths(11).Year);
                            break;
                        case " 1Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(1).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(1).Month, l_objCalculateDate.AddYears(1).Year);
                            break;
                        case " 2Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(2).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(2).Month, l_objCalculateDate.AddYears(2).Year);
                            break;
                        case " 3Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(3).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(3).Month, l_objCalculateDate.AddYears(3).Year);
                            break;
                        case " 4Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(4).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(4).Month, l_objCalculateDate.AddYears(4).Year);
                            break;
                        case " 5Y":
                            l_strFinalSymbol = l_objCalculateDate.AddYears(5).ToString("MMM-yyyy").ToUpper();
                            l_strDate = GetMonthEndDate(l_objCalculateDate.AddYears(5).Month, l_objCalculateDate.AddYears(5).Year);
                            break;

                        default:
                            // An unrecognised tenor returns the whole trimmed suffix and an empty
                            // date.
                            l_strFWMonth = m_strTempSymbol.Trim();
                            break;
                    }
                    // This is left untouched on the spot path.
                    l_strFWMonthSymbol = l_strFWMonth.Trim();
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelRTD.cs", "FormatExchangeSymbol()", ex.Message, 3);
            }

        }


        /// <summary>
        /// Returns the last day of a month as an upper-case "dd-MMM-yyyy" string, which callers
        /// pass to DateTime.Parse. A month outside 1 to 12 returns an empty string, and parsing
        /// that throws in the caller.
        /// </summary>
        private string GetMonthEndDate(int f_nMonth, int f_nYear)
        {
            string l_strMonthEndDate;
            try
            {
                l_strMonthEndDate = "";
                switch (f_nMonth)
                {
                    case 1:
                        l_strMonthEndDate = "31-JAN-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 2:
                        // February gets 29 days whenever the year divides by 4.
                        if (f_nYear % 4 == 0)
                        {
                            l_strMonthEndDate = "29-FEB-" +
                                                Convert.ToString(f_nYear);
                        }
                        else
                        {
                            l_strMonthEndDate = "28-FEB-" +
                                                Convert.ToString(f_nYear);
                        }
                        break;
                    case 3:
                        l_strMonthEndDate = "31-MAR-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 4:
                        l_strMonthEndDate = "30-APR-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 5:
                        l_strMonthEndDate = "31-MAY-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 6:
                        l_strMonthEndDate = "30-JUN-" +
                                            Convert.ToString(f_nYear);
                        break;
                    case 7:
                        l_strMonthEndDate = "31-JUL-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 8:
                        l_strMonthEndDate = "31-AUG-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 9:
                        l_strMonthEndDate = "30-SEP-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 10:
                        l_strMonthEndDate = "31-OCT-" +
                                            Convert.ToString(f_nYear);
                        break;

                    case 11:
                        l_strMonthEndDate = "30-NOV-" +
                                            Convert.ToString(f_nYear);
                        break;


                    case 12:
                        l_strMonthEndDate = "31-DEC-" +
                                            Convert.ToString(f_nYear);
                        break;


                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelRTD.cs", "GetMonthEndDate()", ex.Message, 3);
                l_strMonthEndDate = "";
            }

            return l_strMonthEndDate;
        }




        /// <summary>
        /// Steps back one day at a time, recursively, until the date is neither a Saturday, a
        /// Sunday, nor an entry in the holiday list. The list is pipe-separated in the same
        /// upper-case "dd-MMM-yyyy" form, and matching is exact text, so spacing or case
        /// differences miss.
        /// </summary>
        private DateTime GetValidDscDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool isValid = false;
            try
            {
                string l_strHolidays = f_strHolidayList.ToString();
                // Splitting an empty list still yields one empty token. The loop therefore runs
                // once, and weekends are still detected.
                string[] Holidays = l_strHolidays.Split('|');
                String l_strGetFormateDate = f_objDate.ToString("dd-MMM-yyyy").ToUpper();

                for (int i = 0; i < Holidays.Length; i++)
                {
                    // The weekend test sits inside the loop, so it only takes effect because the
                    // loop always runs at least once.
                    if (l_strGetFormateDate.Equals(Holidays[i].ToString()) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        isValid = true;
                        break;
                    }
                    else
                    {
                        isValid = false;

                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelRTD.cs", "GetValidDscDateforMonthlySystem()", ex.Message, 3);
            }

            // If formatting or splitting throws, isValid keeps its last value and the date is
            // returned or stepped back on that basis.
            if (isValid)
            {
                return GetValidDscDateforMonthlySystem(f_objDate.AddDays(-1), f_strHolidayList);
            }
            return f_objDate;

        }



        /// <summary>
        /// Returns true when the date is a Saturday, a Sunday, or a listed holiday, using the same
        /// exact-text match as GetValidDscDateforMonthlySystem. It does not move the date.
        /// </summary>
        private bool GetValidDateCalculate(DateTime f_objDateCalculate, StringBuilder f_strHolidayList)
        {
            //Return true is Input date is SAT or Sunday or holiday 
            bool isValid = false;
            try
            {
                string l_strHolidays = f_strHolidayList.ToString();
                string[] Holidays = l_strHolidays.Split('|');
                String l_strGetFormateDate = f_objDateCalculate.ToString("dd-MMM-yyyy").ToUpper();

                for (int i = 0; i < Holidays.Length; i++)
                {
                    if (l_strGetFormateDate.Equals(Holidays[i].ToString()) || f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        isValid = true;
                        break;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the result is whatever isValid held when it was thrown.
                CErrorLog.WriteLog("ExcelRTD.cs", "GetValidDateCalculate()", ex.Message, 3);
            }
            if (isValid)
            {
                return isValid;
            }
            return isValid;

        }

        /// <summary>
        /// Treats the input as seconds elapsed since midnight at the start of 1 January 1980. For
        /// example, 86400 gives midnight of 2 January 1980.
        /// </summary>
        private string ConvertToDate(double f_dblSeconds)
        {
            string l_strDateTime = "";
            try
            {
                // DateTime.Parse reads this with the current culture. Where day and month order
                // differ the value is the same, because both fields are 01.
                string l_strSeconds = "01/01/1980 00:00:00";
                DateTime dt = (DateTime.Parse(l_strSeconds));
                double l_dbl = Convert.ToDouble(f_dblSeconds);
                // The output uses the current culture's default date and time format. Any failure,
                // such as a result beyond DateTime's range, returns an empty string.
                l_strDateTime = dt.AddSeconds(l_dbl).ToString();
            }
            catch (Exception)
            {

            }
            return l_strDateTime.Trim();
        }



    }
}
