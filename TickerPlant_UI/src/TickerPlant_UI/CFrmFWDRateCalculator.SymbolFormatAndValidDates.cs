/*
 * Converts forward-tenor session symbols into a month label and a month-end date string, finds
 * business days against a pipe-separated holiday list plus weekends, and passes calendar picks
 * from the rate grid to one of the forward-rate calculations. FormatExchangeSymbol first works out
 * a spot month, moving to the next month when the spot date is that month's last business day. It
 * then adds the tenor's months or years and asks GetMonthEndDate for the end-date text. The
 * holiday scans share one test: the date is listed or falls on a Saturday or Sunday. GetValidDate
 * rolls forward, GetValidDscDateforMonthlySystem rolls back, and GetValidDateforMonthlySystem
 * combines the two so the result stays inside the month. A grid cell click opens a modal calendar
 * form, and the date chosen there goes to monthCalendar1_DateSelected, which checks row limits and
 * bid/ask data before choosing a calculation by currency pair and rate mode.
 */
#region USING DIRECTIVES

using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

#endregion

namespace TickerPlant_UI
{
    #region CLASS DECLARATION

    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region METHODS

        #region PRIVATE METHODS

        /*=====================================================================*\
          FUNCTION      : FormatExchangeSymbol
          DESCRIPTION   : Splits the session symbol and returns single symbol 
                          & date for the other part.
		  PARAMETERS    : f_strSymbol(string)
                          l_strFinalSymbol(string)
                          l_strDate(string)
          RETURN TYPE   : void
        \*=====================================================================*/
        private void FormatExchangeSymbol(string f_strSymbol, ref string l_strFinalSymbol, ref string l_strDate, ref string l_strFWMonthSymbol)
        {
            // The whole body runs under one catch that only logs. If anything throws, the ref
            // outputs keep whatever was assigned before the failure, and the caller gets no
            // signal.
            try
            {
                string l_strMonth = string.Empty;
                // Only the length of this literal is used. Ten characters are cut from the front
                // of any symbol, whatever its actual prefix, so every symbol passed in must start
                // with a ten-character pair code.
                string l_strSymbol = "USDINRCOMP";
                // The remainder keeps its leading space. For example, "USDINRCOMP Fwd 1M" leaves "
                // Fwd 1M" (7 characters), and the Substring offsets below depend on that single
                // untrimmed space.
                l_strMonth = f_strSymbol.Remove(0, l_strSymbol.Length );
                l_strFinalSymbol = "";
                l_strDate = "";
                // The spot date comes from form state and is the base date that every tenor below
                // is counted from.
                DateTime l_dtSpot = m_dtCalculateSpotdate;
                //If we select spot date as last day of month & that date's not a holiday then we have to start date from next day M-1
                /// <summary>
                /// For Monthly effective system consider HOlidays & CutOff while calculating Month end date 
                /// </summary>
                string DateMonthEnd = GetMonthEndDate(m_dtCalculateSpotdate.Month, l_dtSpot.Year);
                // The month end is rolled back past weekends and listed holidays to the month's
                // last business day. Only when the spot date is exactly that day does the base
                // move into the following month.
                if (DateTime.Compare(GetValidDscDateforMonthlySystem(DateTime.Parse(DateMonthEnd), m_strHolidayList).Date, m_dtCalculateSpotdate.Date) == 0)
                {
                    // The day after the calendar month end is always the 1st of the next month.
                    // Tenors are then counted from that month, so a spot on March's last business
                    // day makes April the base month.
                    l_dtSpot = DateTime.Parse(DateMonthEnd).AddDays(1);
                }

                // When nothing follows the pair code, the symbol is the spot itself. No date is
                // produced, and l_strFWMonthSymbol is left untouched in this case.
                if (l_strMonth.Trim() == "")
                {
                    l_strFinalSymbol = "SPOT RATE";
                    l_strDate = "";
                }
                else
                {
                    l_strDate = "";

                    string strDisplaySymbol = string.Empty;
                    // This untrimmed remainder is the label that is returned whenever the tenor
                    // code below matches no case.
                    l_strFinalSymbol = l_strMonth.Trim();
                    //We had make changes in raw data for Euro negative Spot Date
                    /// <summary>
                    /// We have made the changes in the Extrapolation for EURINR Forward Summary Page.
                    /// so doinf the same changes Here too
                    /// </summary>
                    if (f_strSymbol == "EURINRCOMP Fwd 02Y" || f_strSymbol == "EURINRCOMP Fwd 03Y" || f_strSymbol == "EURINRCOMP Fwd 04Y" || f_strSymbol == "EURINRCOMP Fwd 05Y")
                    {
                        // These four symbols take a two-character code with a leading space added,
                        // so they match the " 2Y" to " 5Y" cases. For "EURINRCOMP Fwd 02Y" the
                        // remainder " Fwd 02Y" has length 8, and Substring(5, 2) of the trimmed
                        // "Fwd 02Y" gives "2Y".
                        strDisplaySymbol = " " + l_strMonth.Trim().Substring(l_strMonth.Length - 2 - 1, 2);
                    }
                    else
                    {
                        // This takes the last three characters of the trimmed text, using the
                        // untrimmed length minus one as the offset. " Fwd 1M" (length 7) gives
                        // Substring(3, 3) = " 1M", and " Fwd 10M" (length 8) gives "10M", matching
                        // the case labels.
                        strDisplaySymbol = l_strMonth.Trim().Substring(l_strMonth.Length - 3 - 1, 3);
                    }

                    //adding EURINR,GBPINR,JPYINR
                    if ((m_TPComboBoxMonthRates as ComboBox).Text == "Month End Rates" && ((m_TPComboBoxCurrencyName as ComboBox).Text == "EURINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "GBPINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "JPYINR"))
                    {
                        // In this month-end mode for EURINR, GBPINR and JPYINR, " 1M" is the base
                        // month itself, so each nM case adds n-1 months. With an April base, " 3M"
                        // gives "JUN-yyyy" and "30-JUN-yyyy". The " 1Y" case uses the same
                        // eleven-month offset as "12M", while the 2Y to 5Y cases add whole years.
                        switch (strDisplaySymbol)
                        {
                            case " 1M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.Month, l_dtSpot.Year);
                                break;
                            case " 2M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(1).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(1).Month, l_dtSpot.AddMonths(1).Year);
                                break;
                            case " 3M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(2).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(2).Month, l_dtSpot.AddMonths(2).Year);
                                break;
                            case " 4M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(3).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(3).Month, l_dtSpot.AddMonths(3).Year);
                                break;
                            case " 5M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(4).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(4).Month, l_dtSpot.AddMonths(4).Year);
                                break;
                            case " 6M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(5).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(5).Month, l_dtSpot.AddMonths(5).Year);
                                break;
                            case " 7M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(6).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(6).Month, l_dtSpot.AddMonths(6).Year);
                                break;

                            case " 8M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(7).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(7).Month, l_dtSpot.AddMonths(7).Year);
                                break;
                            case " 9M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(8).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(8).Month, l_dtSpot.AddMonths(8).Year);
                                break;
                            case "10M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(9).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(9).Month, l_dtSpot.AddMonths(9).Year);
                                break;
                            case "11M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(10).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(10).Month, l_dtSpot.AddMonths(10).Year);
                                break;
                            case "12M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(11).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(11).Month, l_dtSpot.AddMonths(11).Year);
                                break;

                            case " 1Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(11).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(11).Month, l_dtSpot.AddMonths(11).Year);
                                break;

                            case " 2Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(2).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(2).Month, l_dtSpot.AddYears(2).Year);
                                break;
                            case " 3Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(3).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(3).Month, l_dtSpot.AddYears(3).Year);
                                break;
                            case " 4Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(4).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(4).Month, l_dtSpot.AddYears(4).Year);
                                break;
                            case " 5Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(5).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(5).Month, l_dtSpot.AddYears(5).Year);
                                break;

                            // When a code is not recognised, the trimmed remainder becomes the
                            // forward month symbol. The label stays as the remainder and the date
                            // stays empty.
                            default:
                                strDisplaySymbol = l_strMonth.Trim();
                                break;
                        }
                        // This passes back the bare tenor code, such as "3M" or "2Y", with its
                        // padding space removed.
                        l_strFWMonthSymbol = strDisplaySymbol.Trim();
                    }
                    else
                    {
                        // In every other currency or mode, " 0M" is the base month and each nM
                        // case adds n months. With an April base, " 3M" gives "JUL-yyyy" and
                        // "31-JUL-yyyy", and " 1Y" gives April of the next year.
                        switch (strDisplaySymbol)
                        {
                            case " 0M":
                                // Labels are upper-cased month-year text, and the date string
                                // always comes from GetMonthEndDate for the same shifted month and
                                // year.
                                l_strFinalSymbol = ((DateTime)l_dtSpot).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.Month, l_dtSpot.Year);
                                break;
                            case " 1M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(1).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(1).Month, l_dtSpot.AddMonths(1).Year);
                                break;
                            case " 2M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(2).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(2).Month, l_dtSpot.AddMonths(2).Year);
                                break;
                            case " 3M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(3).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(3).Month, l_dtSpot.AddMonths(3).Year);
                                break;
                            case " 4M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(4).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(4).Month, l_dtSpot.AddMonths(4).Year);
                                break;
                            case " 5M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(5).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(5).Month, l_dtSpot.AddMonths(5).Year);
                                break;
                            case " 6M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(6).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(6).Month, l_dtSpot.AddMonths(6).Year);
                                break;
                            case " 7M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(7).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(7).Month, l_dtSpot.AddMonths(7).Year);
                                break;
                            case " 8M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(8).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(8).Month, l_dtSpot.AddMonths(8).Year);
                                break;
                            case " 9M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(9).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(9).Month, l_dtSpot.AddMonths(9).Year);
                                break;
                            case "10M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(10).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(10).Month, l_dtSpot.AddMonths(10).Year);
                                break;
                            case "11M":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddMonths(11).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddMonths(11).Month, l_dtSpot.AddMonths(11).Year);
                                break;

                            case " 1Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(1).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(1).Month, l_dtSpot.AddYears(1).Year);
                                break;
                            case " 2Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(2).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(2).Month, l_dtSpot.AddYears(2).Year);
                                break;
                            case " 3Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(3).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(3).Month, l_dtSpot.AddYears(3).Year);
                                break;
                            case " 4Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(4).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(4).Month, l_dtSpot.AddYears(4).Year);
                                break;
                            case " 5Y":
                                l_strFinalSymbol = ((DateTime)l_dtSpot).AddYears(5).ToString("MMM-yyyy").ToUpper();
                                l_strDate = GetMonthEndDate(l_dtSpot.AddYears(5).Month, l_dtSpot.AddYears(5).Year);
                                break;

                            default:
                                strDisplaySymbol = l_strMonth.Trim();
                                break;
                        }
                        // This branch hands back the same kind of trimmed code as the month-end
                        // branch.
                        l_strFWMonthSymbol = strDisplaySymbol.Trim();
                    }
                }
            }
            catch (Exception _objException)
            {
                //Write the exception into error log 
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FormatExchangeSymbol()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
        }

        /*=====================================================================*\
          FUNCTION      : GetMonthEndDate
          DESCRIPTION   : gets the montendedt according to the passed month & year.
		  PARAMETERS    : f_nMonth(int),f_nYear(int)
          RETURN TYPE   : string
        \*=====================================================================*/
        private string GetMonthEndDate(int f_nMonth, int f_nYear)
        {
            // This builds an upper-case "dd-MMM-yyyy" string for the last calendar day of the
            // month; holidays are not considered here. A month number outside 1 to 12 matches no
            // case and returns an empty string.
            string l_strDate = "";
            try
            {
                l_strDate = "";
                switch (f_nMonth)
                {
                    case 1:
                        l_strDate = "31" + '-' + "JAN" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 2:
                        // February has 29 days whenever the year divides by 4, so 2024 gives
                        // "29-FEB-2024" and 2023 gives "28-FEB-2023".
                        if (f_nYear % 4 == 0)
                        {
                            l_strDate = "29" + '-' + "FEB" + '-' + System.Convert.ToString(f_nYear);
                        }
                        else
                        {
                            l_strDate = "28" + '-' + "FEB" + '-' + System.Convert.ToString(f_nYear);
                        }
                        break;
                    case 3:
                        l_strDate = "31" + '-' + "MAR" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 4:
                        l_strDate = "30" + '-' + "APR" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 5:
                        l_strDate = "31" + '-' + "MAY" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 6:
                        l_strDate = "30" + '-' + "JUN" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 7:
                        l_strDate = "31" + '-' + "JUL" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 8:
                        l_strDate = "31" + '-' + "AUG" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 9:
                        l_strDate = "30" + '-' + "SEP" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 10:
                        l_strDate = "31" + '-' + "OCT" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 11:
                        l_strDate = "30" + '-' + "NOV" + '-' + System.Convert.ToString(f_nYear);
                        break;
                    case 12:
                        l_strDate = "31" + '-' + "DEC" + '-' + System.Convert.ToString(f_nYear);
                        break;
                }
            }
            catch (Exception _objException)
            {
                //Write the exception into error log 
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GetMonthEndDate()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
                l_strDate = "";
            }
            // Callers pass this string to DateTime.Parse, so an empty result for a bad month would
            // make their parse throw.
            return l_strDate;
        }

        /*=====================================================================*\
          FUNCTION      : FormatLastForwardDate
          DESCRIPTION   : gets the formated lastforward date from the string.
		  PARAMETERS    : f_strLastForwardDate(string)
          RETURN TYPE   : string
        \*=====================================================================*/
        private string FormatLastForwardDate(string f_strLastForwardDate)
        {
            // This expects text such as "05-January-2025" and rebuilds it as day, short month and
            // year joined by '-'. April, June and July keep longer forms, for example
            // "05-April-2025".
            string l_strMonth = "";
            string l_strDate = "";
            try
            {
                // There must be at least three '-' separated parts. With fewer, the indexing
                // throws, the catch logs it, and the method returns an empty string.
                string[] l_strMonthSplit = f_strLastForwardDate.Split('-');

                // Month names are matched exactly, with case counting. An unrecognised name leaves
                // the month empty, which gives text like "05--2025".
                if (l_strMonthSplit[1].ToString() == "January")
                {
                    l_strMonth = "Jan";
                }
                else if (l_strMonthSplit[1].ToString() == "February")
                {
                    l_strMonth = "Feb";
                }
                else if (l_strMonthSplit[1].ToString() == "March")
                {
                    l_strMonth = "Mar";
                }
                else if (l_strMonthSplit[1].ToString() == "April")
                {
                    l_strMonth = "April";
                }
                else if (l_strMonthSplit[1].ToString() == "May")
                {
                    l_strMonth = "May";
                }
                else if (l_strMonthSplit[1].ToString() == "June")
                {
                    l_strMonth = "June";
                }
                else if (l_strMonthSplit[1].ToString() == "July")
                {
                    l_strMonth = "July";
                }
                else if (l_strMonthSplit[1].ToString() == "August")
                {
                    l_strMonth = "Aug";
                }
                else if (l_strMonthSplit[1].ToString() == "September")
                {
                    l_strMonth = "Sep";
                }
                else if (l_strMonthSplit[1].ToString() == "October")
                {
                    l_strMonth = "Oct";
                }
                else if (l_strMonthSplit[1].ToString() == "November")
                {
                    l_strMonth = "Nov";
                }
                else if (l_strMonthSplit[1].ToString() == "December")
                {
                    l_strMonth = "Dec";
                }

                l_strDate = l_strMonthSplit[0].ToString() + '-' + l_strMonth + '-' + l_strMonthSplit[2].ToString();


            }
            catch (Exception _objException)
            {
                //Write the exception into error log 
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FormatLastForwardDate()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
            return l_strDate;
        }
        /*=====================================================================\
          FUNCTION      : GetValidDate
          DESCRIPTION   : Get Valid Date.
          PARAMETERS    : f_objDate(DateTime)
         \=====================================================================*/
        private DateTime GetValidDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // This is the forward roll. A date that is listed in the holiday text or falls on a
            // weekend is replaced by the next day, recursively, until a business day is reached. A
            // Saturday not in the list therefore returns the following Monday.
            bool l_bValidate = false;
            try
            {
                //Split the holidaylist
                string l_strTemp = f_strHolidayList.ToString();
                // Entries are '|' separated and must match the upper-cased "dd-MMM-yyyy" form
                // exactly to count as holidays.
                string[] l_strHolidayList = l_strTemp.Split('|');

                //Convert gettoday date to formatted date
                string l_strGetDate = f_objDate.ToString("dd-MMM-yyyy").ToUpper();

                for (int i = 0; i < l_strHolidayList.Length; i++)
                {
                    // The weekend test sits inside the loop, so it only runs when the split
                    // produces at least one entry. It is repeated on each pass, but the first hit
                    // ends the scan.
                    if ((l_strGetDate.Equals(l_strHolidayList[i].ToString())) || f_objDate.DayOfWeek == System.DayOfWeek.Sunday || f_objDate.DayOfWeek == System.DayOfWeek.Saturday)
                    {
                        l_bValidate = true;
                        break;
                    }
                    else
                    {
                        l_bValidate = false;
                    }
                }
            }
            catch (Exception _objException)
            {
                //Write the exception into error log   
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GetValidDate()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
            #region CALL GET VALID DATE RECURSIVELY

            // Each recursion step adds one day. A run of consecutive weekends and holidays costs
            // one stack frame per day skipped.
            if (l_bValidate == true)
            {
                return GetValidDate(f_objDate.AddDays(1), f_strHolidayList);
            }
            else
            {
                return f_objDate;
            }
            #endregion
        }

        /// <summary>
        /// Get Valid Date for Month Effective system For Ascending dates
        /// </summary>
        private DateTime GetValidDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // The original date is kept so the month check below can compare against it after the
            // forward roll.
            DateTime l_dtActualDateentered = f_objDate;
            DateTime l_dtvaliDate= GetValidDate(f_objDate, f_strHolidayList);
            // If rolling forward stays in the same month, the forward result is used. For example,
            // a Saturday 14th becomes Monday the 16th.
            if (l_dtActualDateentered.Month == l_dtvaliDate.Month)
            {
                return l_dtvaliDate;
            }
            else
            {
                /// If valid date taken is of the next month then go back one date and find valid date
                return GetValidDscDateforMonthlySystem(l_dtActualDateentered.AddDays(-1), f_strHolidayList);
            }
           
        }


        /// <summary>
        /// Get Valid Dsc Date for Month Effective System
        /// </summary>
        private DateTime GetValidDscDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // This mirrors GetValidDate but steps backward one day at a time until the date is
            // neither listed nor on a weekend. FormatExchangeSymbol uses it to find a month's last
            // business day.
            bool l_bValidate = false;
            try
            {
                //Split the holidaylist
                string l_strTemp = f_strHolidayList.ToString();
                // The holiday text is split the same way as in the forward roll, so the same exact
                // "dd-MMM-yyyy" matching applies.
                string[] l_strHolidayList = l_strTemp.Split('|');

                //Convert gettoday date to formatted date
                string l_strGetDate = f_objDate.ToString("dd-MMM-yyyy").ToUpper();

                for (int i = 0; i < l_strHolidayList.Length; i++)
                {
                    if ((l_strGetDate.Equals(l_strHolidayList[i].ToString())) || f_objDate.DayOfWeek == System.DayOfWeek.Sunday || f_objDate.DayOfWeek == System.DayOfWeek.Saturday)
                    {
                        l_bValidate = true;
                        break;
                    }
                    else
                    {
                        l_bValidate = false;
                    }
                }
            }
            catch (Exception _objException)
            {
                //Write the exception into error log   
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GetValidDscDateforMonthlySystem()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
            #region CALL GET VALID DATE RECURSIVELY

            // If the catch fires before the flag is set, the flag stays false, and the date is
            // returned unchanged instead of being rolled.
            if (l_bValidate == true)
            {
                return GetValidDscDateforMonthlySystem(f_objDate.AddDays(-1), f_strHolidayList);
            }
            else
            {
                return f_objDate;
            }
            #endregion
        }
        /*=====================================================================\
         FUNCTION      : GetValidDateCalculate
         DESCRIPTION   : Get Valid Date.
          PARAMETERS    : f_objDateCalculate(DateTime)
        \=====================================================================*/
        private bool GetValidDateCalculate(DateTime f_objDateCalculate, StringBuilder f_strHolidayList)
        {
            // This runs the same holiday and weekend test without rolling. True means the date is
            // a listed holiday or a weekend day, and false means it is a business day or the scan
            // failed and was logged.
            bool l_bValDate = false;
            try
            {
                //Split the holidaylist
                string l_strTemp = f_strHolidayList.ToString();
                string[] l_strHolidayList = l_strTemp.Split('|');

                //Convert gettoday date to formatted date
                string l_strGetDate = f_objDateCalculate.ToString("dd-MMM-yyyy").ToUpper();

                for (int i = 0; i < l_strHolidayList.Length; i++)
                {
                    if ((l_strGetDate.Equals(l_strHolidayList[i].ToString())) || f_objDateCalculate.DayOfWeek == System.DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == System.DayOfWeek.Saturday)
                    {
                        l_bValDate = true;
                        break;
                    }
                    else
                    {
                        l_bValDate = false;
                    }
                }
            }
            catch (Exception _objException)
            {
                //Write the exception into error log   
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GetValidDateCalculate()", _objException.Message, (System.Int16)eLogLevel.LOG_MAX);
            }

            // Both branches return the flag unchanged, so the result is simply the outcome of the
            // scan.
            if (l_bValDate == true)
            {
                return l_bValDate;
            }
            else
            {
                return l_bValDate;
            }
        }


        /*=====================================================================*\
		     PURPOSE : To get calender date from calender form 
		     INPUT PARAMETERS  : 1. Sender
		                       : 2. DataGridViewCellEventArgs
         	RETURN TYPES      : void
        \*=====================================================================*/
        private void m_dgvGridViewCalculator_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any click replaces the previous calendar form with a new one, even when the click is
            // outside column 0.
            try
            {
                // The previous calendar form is disposed before the field is overwritten, so only
                // one instance is held at a time.
                if (m_objCalender != null)
                {
                    m_objCalender.Dispose();
                }
                m_objCalender = new CFrmCalender();
                // Only clicks on real rows (index 0 or higher; -1 is the header) in the first
                // column open the calendar. Any other cell hides the inline monthCalendar1
                // instead.
                if (e.RowIndex > -1 && e.ColumnIndex == 0)
                {
                    m_objCalender.Focus();
                    m_objCalender.StartPosition = FormStartPosition.Manual;
                    // The dialog is placed at the current mouse position so it opens next to the
                    // clicked cell.
                    m_objCalender.Location = new System.Drawing.Point(MousePosition.X, MousePosition.Y);

                    // The modal dialog is shown only when the rate grid has data. With an empty
                    // grid, the flags below are read without any new pick being made.
                    if (this.m_dgvGridView.Rows.Count != 0)
                    {
                        m_objCalender.TopMost = true;
                        m_objCalender.ShowDialog();
                    }
                    // Both shared flags on frmUIBase must be set before the date in
                    // CUIFunctions.CalenderDate is used.
                    if (frmUIBase.m_bCalenderDate == true && frmUIBase.m_bCalenderDateFrom == true)
                    {
                        // The stored calendar date text is converted to a DateTime and wrapped as
                        // a one-day range, so the same handler serves both the inline calendar and
                        // this dialog.
                        DateTime l_strCalderDate = System.Convert.ToDateTime(CUIFunctions.CalenderDate);
                        DateRangeEventArgs l_ObjDate = new DateRangeEventArgs(l_strCalderDate, l_strCalderDate);

                        // The clicked row is saved before the handler runs, presumably so the
                        // calculation methods know which row to fill.
                        this.m_nRowIndex = e.RowIndex;

                        monthCalendar1_DateSelected(null, l_ObjDate);

                        // Both flags are cleared afterwards so a later click that shows no dialog
                        // cannot reuse this date.
                        frmUIBase.m_bCalenderDate = false;
                        frmUIBase.m_bCalenderDateFrom = false;
                    }
                }
                else
                {
                    // m_bShowCalendar is reset together with hiding the control, keeping the
                    // visibility flag in step with the control.
                    monthCalendar1.Visible = false;
                    m_bShowCalendar = false;
                }
            }
            catch (Exception _objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewCalculator_CellClick()", _objExcep.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
        }

        // The MonthCalendar DateSelected event handler.
        /*=====================================================================*\
              PURPOSE : To DateSelected event
              RETURN TYPES      : void
        \*=====================================================================*/
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                // New calculations are refused once the calculator grid already holds more than 12
                // rows, and the user sees a limit message.
                if (m_dgvGridViewCalculator.Rows.Count <= 12)
                {
                    if (this.m_dgvGridView.Rows.Count != 0)
                    {
                        // Row 0 of the rate grid must have non-empty bid and ask cells. Otherwise
                        // "Data Not Available" is shown and nothing is calculated.
                        if (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                        {
                            // USDINR is handled apart from the other pairs, even though both paths
                            // currently call the same pair of methods.
                            if ((m_TPComboBoxCurrencyName as ComboBox).Text == "USDINR")
                            {
                                // The rate-mode combo decides the method: "Month Wise Rates" calls
                                // CalculateFwdRateInForex and "Month End Rates" calls
                                // CalculateFwdRateInTPContributor. Any other mode text does
                                // nothing.
                                if ((m_TPComboBoxMonthRates as ComboBox).Text == "Month Wise Rates")
                                {
                                    //Write the function to calculate the forwardrate in fornex.
                                    CalculateFwdRateInForex(e.Start, 0);
                                }
                                else if ((m_TPComboBoxMonthRates as ComboBox).Text == "Month End Rates")
                                {
                                    CalculateFwdRateInTPContributor(e.Start, 0);
                                }
                            }
                                //Add EURINR,JPYINR & GBPINR for Forex Calculation
                            else if ((m_TPComboBoxCurrencyName as ComboBox).Text == "EURUSD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "AUDUSD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "GBPUSD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDCHF" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDCAD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDJPY" || (m_TPComboBoxCurrencyName as ComboBox).Text == "EURINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "JPYINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "GBPINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "AUDINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "CHFINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "NZDUSD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "NZDINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "SGDINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "NOKINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDSGD" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDNOK" || (m_TPComboBoxCurrencyName as ComboBox).Text == "CADINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDMYR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "THBINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "ZARINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "AEDINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "CNYINR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDZAR" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDPLN" || (m_TPComboBoxCurrencyName as ComboBox).Text == "USDSEK" || (m_TPComboBoxCurrencyName as ComboBox).Text == "AEDUSD")
                            {
                                // Every pair in this list is routed the same way as USDINR, with
                                // the start of the selected range as the date and 0 as the second
                                // argument.
                                if ((m_TPComboBoxMonthRates as ComboBox).Text == "Month Wise Rates")
                                {
                                    //Calculate for user from fwd1m to fwd5y using Forward Points
                                    CalculateFwdRateInForex(e.Start, 0);
                                }
                                else if ((m_TPComboBoxMonthRates as ComboBox).Text == "Month End Rates")
                                {
                                    // The month-end mode here matches the EURINR, GBPINR and
                                    // JPYINR month-end branch in FormatExchangeSymbol.
                                    CalculateFwdRateInTPContributor(e.Start, 0);
                                }
                            }
                            else if ((m_TPComboBoxCurrencyName as ComboBox).Text == "NDFINR")
                            {
                                //Calculate in Tullet Format.
                                CalculateFwdRateTullet(e.Start, 0);
                            }
                        }
                        else
                        {
                            CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        // This message is shown when the rate grid has no rows at all, as opposed
                        // to rows whose bid or ask is blank.
                        CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Max limit Exceeding.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception _objExcep)
            {
                // Errors are only logged, so a failed calculation leaves the grids as they were.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "monthCalendar1_DateSelected()", _objExcep.Message, (System.Int16)eLogLevel.LOG_MAX);
            }
        }
        #endregion

        #endregion
    }

    #endregion
}
