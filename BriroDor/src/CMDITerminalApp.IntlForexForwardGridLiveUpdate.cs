/*
 * Recomputes the forward-forward rows of one currency's cached "Month Wise Rates" table from a new
 * buy/sell rate pair, then pushes each recomputed row out through SendToExcelFwdFwdDateData. The
 * cached table, per-currency holiday builders and four reference dates come from three class
 * hashtables. For each row, one of two paths runs, chosen only by the trimmed length of the
 * composite symbol. One path adds the incoming rates to the points already in the row. The other
 * derives fresh points from the rate table passed in. The near (FF1) and far (FF2) legs are then
 * differenced into the FF columns, and output goes out only when f_nOnlineFlag is 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// l_objDataTable must hold at least one row, because its last row's sLastForwardDate caps
        /// every usable date. On the derived path it also needs a row at f_nRowNumber and, in some
        /// cases, rows 0 to 2. m_dbBuyRate and m_dbSellRate are read only on the direct path.
        /// f_nDefaultDivisionFactor scales raw points into rate units on the derived path and is
        /// passed on to SendToExcelFwdFwdDateData on both paths.
        /// </summary>
        private void LiveUpdateForwardGridForIntlForex(DataTable l_objDataTable, string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber, string f_strCurrencyName, int f_nDefaultDivisionFactor, short f_nOnlineFlag)
        {
            // Any exception inside, such as a date or number string that does not convert, jumps
            // to the catch at the end. The catch logs it and skips all remaining rows, while
            // values already written to earlier rows stay in place.
            try
            {
                // Starts empty so that, when the currency has no cached table, the row loop below
                // runs zero times and nothing is written or sent.
                DataTable l_FwdFwdLiveDataTable = new DataTable();
                if (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates"))
                {
                    // DataTable is a reference type, so every cell written below changes the table
                    // held in m_objFWRCForwardDataTableHashTable itself, and later readers of that
                    // hashtable see the updated values.
                    l_FwdFwdLiveDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"];
                }

                StringBuilder l_PublicHoliday = new StringBuilder();
                StringBuilder l_fwdForBusinessMonth = new StringBuilder();
                StringBuilder l_WorkingDay = new StringBuilder();
                // These dates keep DateTime's default of midnight on 1 January of year 1 unless
                // the currency's date list holds exactly four entries. With the default
                // month-start date, the lower bound in the usability test below admits any parsed
                // date.
                DateTime l_MonthStartDate = new DateTime();
                DateTime l_WeekStartDate = new DateTime();
                DateTime l_DailyStartDate = new DateTime();
                DateTime l_CustomDate = new DateTime();
                double l_dbDaysDifference = 0;
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objFWRCHolidayList = new ArrayList();
                    l_objFWRCHolidayList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    // Entries past the third are ignored, and a shorter list leaves all three
                    // builders as freshly created. A list item that is not a StringBuilder makes
                    // the cast throw, which ends the update through the catch.
                    if (l_objFWRCHolidayList.Count >= 3)
                    {
                        l_PublicHoliday = (StringBuilder)l_objFWRCHolidayList[0];
                        l_fwdForBusinessMonth = (StringBuilder)l_objFWRCHolidayList[1];
                        l_WorkingDay = (StringBuilder)l_objFWRCHolidayList[2];
                    }
                }
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objFWRCDateTimeList = new ArrayList();
                    l_objFWRCDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    // The four entries must come in this order: month start, week start, custom,
                    // daily start. Any other count keeps all four at the default, and each entry
                    // must convert to a DateTime.
                    if (l_objFWRCDateTimeList.Count == 4)
                    {
                        l_MonthStartDate = Convert.ToDateTime(l_objFWRCDateTimeList[0]);
                        l_WeekStartDate = Convert.ToDateTime(l_objFWRCDateTimeList[1]);
                        l_CustomDate = Convert.ToDateTime(l_objFWRCDateTimeList[2]);
                        l_DailyStartDate = Convert.ToDateTime(l_objFWRCDateTimeList[3]);
                    }
                }
                // Each row pairs a near leg (Date1, Symbol1, the FF1 columns) with a far leg
                // (Date2, Symbol2, the FF2 columns), and every result is written back into that
                // same row. All locals below are declared inside the loop, so they start from
                // their initial values again for each row.
                for (int l_nRow = 0; l_nRow <= l_FwdFwdLiveDataTable.Rows.Count - 1; l_nRow++)
                {
                    string l_strTransactionName;
                    string l_strEndingName;
                    string l_strSymbol1;
                    string l_strSymbol2;
                    string l_strFirstForwardBidRate = "";
                    string l_strFirstForwardAskRate = "";
                    string l_strSecondForwardBidRate = "";
                    string l_strSecondForwardAskRate = "";
                    string l_strFirstOutrightBidRate = "";
                    string l_strFirstOutrightAskRate = "";
                    string l_strSecondOutrightBidRate = "";
                    string l_strSecondOutrightAskRate = "";
                    double l_dbFirstBidRate = 0;
                    double l_dbFirstAskRate = 0;
                    double l_dbFirstOutrightBid = 0;
                    double l_dbFirstOutrightAsk = 0;
                    double l_dbSecondBidRate = 0;
                    double l_dbSecondAskRate = 0;
                    double l_dbSecondOutrightBid = 0;
                    double l_dbSecondOutrightAsk = 0;
                    double l_dbSpotBid = 0;
                    double l_dbSpotAsk = 0;
                    double l_dbForwardOutrightBid = 0;
                    double l_dbForwardOutrightAsk = 0;
                    string l_strSymbolOrder1 = "";
                    string l_strSymbolOrder2 = "";
                    string l_strNextBidRate = "";
                    string l_strNextAskRate = "";
                    string l_strPrevBidRate = "";
                    string l_strPrevAskRate = "";
                    string l_strSpotBid = "";
                    string l_strSpotAsk = "";
                    string l_strsLastForwardDate = "0";
                    TimeSpan l_tsDateTime;
                    TimeSpan l_tsEndDateTime;
                    TimeSpan l_tsStartDateTime;
                    double l_dbEndDate = 0;
                    double l_dbDate = 0;
                    double l_dbDays = 0;
                    double l_dbEndingDaysAsk = 0;
                    double l_dbEndingDaysBid = 0;
                    double l_dbNextBidRate = 0;
                    double l_dbNextAskRate = 0;
                    double l_dbCalcBidRate = 0;
                    double l_dbCalcAskRate = 0;
                    double l_dbBaseSpotBid = 0;
                    double l_dbBaseSpotAsk = 0;
                    string strFirstBidRate = "";
                    string strFirstAskRate = "";
                    string strSecondBidRate = "";
                    string strSecondAskRate = "";
                    double dFirstBidRate = 0;
                    double dFirstAskRate = 0;
                    double dSecondBidRate = 0;
                    double dSecondAskRate = 0;
                    string ll_strFF1Bid;
                    string ll_strFF1Ask;
                    string ll_strFF2Bid;
                    string ll_strFF2Ask;
                    // Does double duty. It first serves as the width compared against the
                    // composite symbol's length to pick the path. On the derived path it then
                    // becomes the row index in l_objDataTable whose rates are the interpolation
                    // target for the current leg.
                    int l_nDivisionFactor = 0;
                    // True on the direct path as soon as it is chosen. On the derived path it
                    // starts false and may be set by the near-leg section, so the far-leg section
                    // and the final combine and send steps see whatever the near leg left, not
                    // only the far leg's own result.
                    bool l_bIsInterBankFwdFwdRequest = false;
                    //Assigning width of spread symbols of FF1 and FF2 on the basis of composite symbols
                    if (m_strCompositeSymbol.Trim().Contains("COMP"))
                    {
                        // Example: a ten-character trimmed symbol containing "COMP" gives width 10
                        // and takes the direct path below. A seven-character symbol without "COMP"
                        // gives width 7 and also takes it. An eight-character symbol takes the
                        // derived path in either case.
                        l_nDivisionFactor = 10;
                    }
                    else
                    {
                        l_nDivisionFactor = 7;
                    }

                    //BUY= BuyRate + Bid and Sell= SellRate + Ask
                    ll_strFF1Bid = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"]);
                    // Point cells are read as strings so an empty cell can be told apart from
                    // zero. An empty cell leaves the matching double at 0 below.
                    ll_strFF1Ask = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"]);
                    ll_strFF2Bid = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"]);
                    ll_strFF2Ask = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"]);
                    // Date1 and Date2 may be empty, which disables that leg on both paths. When
                    // present they are parsed with DateTime.Parse under the current culture, and
                    // unparseable text ends the update through the catch.
                    l_strTransactionName = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["Date1"]);
                    l_strEndingName = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["Date2"]);
                    l_strSymbol1 = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["Symbol1"]);
                    l_strSymbol2 = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["Symbol2"]);
                    // A "Custom" leg has its date text appended, so the FWRC3 request key built
                    // later from Symbol1 and Symbol2 differs for each custom date, e.g. "Custom"
                    // followed by the Date1 text.
                    if (l_strSymbol1 == "Custom")
                    {
                        l_strSymbol1 += l_strTransactionName;
                    }
                    if (l_strSymbol2 == "Custom")
                    {
                        l_strSymbol2 += l_strEndingName;
                    }
                    // These existing outright strings are only tested for emptiness. On the direct
                    // path a leg whose outright cells are empty gets no new outrights. On both
                    // paths an empty outright cell blocks the combined FF step for the row.
                    l_strFirstForwardBidRate = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"]);
                    l_strFirstForwardAskRate = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"]);
                    l_strSecondForwardBidRate = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"]);
                    l_strSecondForwardAskRate = Convert.ToString(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"]);
                    // A non-empty cell that is not numeric throws here and ends the whole update
                    // through the catch below.
                    if (ll_strFF1Bid != "")
                    {
                        l_dbFirstBidRate = Convert.ToDouble(ll_strFF1Bid);
                    }
                    if (ll_strFF1Ask != "")
                    {
                        l_dbFirstAskRate = Convert.ToDouble(ll_strFF1Ask);
                    }
                    if (ll_strFF2Bid != "")
                    {
                        l_dbSecondBidRate = Convert.ToDouble(ll_strFF2Bid);
                    }
                    if (ll_strFF2Ask != "")
                    {
                        l_dbSecondAskRate = Convert.ToDouble(ll_strFF2Ask);
                    }

                    //For time period the holidays are not getting included to resolve that purpose
                    // workingDate calculation main date should not be equals to holiday.
                    DataRow ldr_LastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1];
                    // The last row of l_objDataTable supplies the furthest date any leg may use.
                    // The table must not be empty, and this value must convert to a DateTime or
                    // the update stops.
                    l_strsLastForwardDate = Convert.ToString(ldr_LastForwardDate["sLastForwardDate"]);

                    DateTime l_dbLastForwardDate = Convert.ToDateTime(l_strsLastForwardDate);
                    bool l_blnforwardDate1 = false;
                    bool l_blnforwardDate2 = false;
                    DateTime l_dbforwardDate1 = new DateTime();
                    DateTime l_dbforwardDate2 = new DateTime();
                    if (l_strTransactionName != "")
                    {
                        l_dbforwardDate1 = DateTime.Parse(l_strTransactionName);
                        bool ll_blnValidDateCalculate = GetValidDateCalculate(l_dbforwardDate1, l_PublicHoliday);
                        // A leg counts as usable only when three things hold: its date is on or
                        // after the month-start date, on or before the last forward date, and
                        // GetValidDateCalculate returns false for it against the public-holiday
                        // builder. An unusable leg is not recomputed, and on its own it is no
                        // reason to send the row.
                        if (DateTime.Compare(l_dbforwardDate1.Date, l_MonthStartDate.Date) >= 0 && !ll_blnValidDateCalculate && DateTime.Compare(l_dbforwardDate1.Date, l_dbLastForwardDate.Date) <= 0)
                        {
                            l_blnforwardDate1 = true;
                        }
                    }
                    if (l_strEndingName != "")
                    {
                        // The far leg is tested by the same rule independently of the near leg, so
                        // a row can have one usable leg and one not.
                        l_dbforwardDate2 = DateTime.Parse(l_strEndingName);
                        bool ll_blnValidDateCalculate = GetValidDateCalculate(l_dbforwardDate2, l_PublicHoliday);
                        if (DateTime.Compare(l_dbforwardDate2.Date, l_MonthStartDate.Date) >= 0 && !ll_blnValidDateCalculate && DateTime.Compare(l_dbforwardDate2.Date, l_dbLastForwardDate.Date) <= 0)
                        {
                            l_blnforwardDate2 = true;
                        }
                    }
                    // Direct path: the incoming rates act as the spot, and each leg's stored
                    // points are added to it. The else branch instead rebuilds the points from
                    // l_objDataTable and ignores the incoming rates.
                    if (m_strCompositeSymbol.Trim().Length == l_nDivisionFactor)
                    {
                        l_bIsInterBankFwdFwdRequest = true;
                        // This test recurs before every write in the method. It gives five
                        // decimals when the currency name lacks "INR" and the key
                        // "FWRC1#<currency>#Month Wise Rates#1" exists, and four decimals
                        // otherwise. Example: 1.10304 is written as "1.10304" or "1.1030".
                        if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                        {
                            // Spot cells are rewritten for every row on this path, whether or not
                            // either leg is usable.
                            l_FwdFwdLiveDataTable.Rows[l_nRow]["SpotBid"] = Convert.ToDouble((m_dbBuyRate)).ToString("0.00000");
                            l_FwdFwdLiveDataTable.Rows[l_nRow]["SpotAsk"] = Convert.ToDouble((m_dbSellRate)).ToString("0.00000");
                        }
                        else
                        {
                            l_FwdFwdLiveDataTable.Rows[l_nRow]["SpotBid"] = Convert.ToDouble((m_dbBuyRate)).ToString("0.0000");
                            l_FwdFwdLiveDataTable.Rows[l_nRow]["SpotAsk"] = Convert.ToDouble((m_dbSellRate)).ToString("0.0000");
                        }
                        // Worked example: take buy 1.1000, sell 1.1002, FF1 points 0.0010/0.0012
                        // and FF2 points 0.0030/0.0033. That gives FF1 outrights 1.1010/1.1014 and
                        // FF2 outrights 1.1030/1.1035.
                        l_dbSpotBid = m_dbBuyRate + l_dbFirstBidRate;
                        l_dbSpotAsk = m_dbSellRate + l_dbFirstAskRate;
                        l_dbForwardOutrightBid = m_dbBuyRate + l_dbSecondBidRate;
                        l_dbForwardOutrightAsk = m_dbSellRate + l_dbSecondAskRate;

                        // The near outrights are written only when both stored outright cells and
                        // Date1 are non-empty and the near date is usable.
                        if (l_strFirstForwardBidRate != "" && l_strFirstForwardAskRate != "" && l_strTransactionName != "")
                        {

                            if (l_blnforwardDate1)
                            {
                                if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = l_dbSpotBid.ToString("0.00000");
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = l_dbSpotAsk.ToString("0.00000");
                                }
                                else
                                {
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = l_dbSpotBid.ToString("0.0000");
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = l_dbSpotAsk.ToString("0.0000");
                                }
                            }
                        }

                        // The far outrights follow the same rule with Date2 and the far outright
                        // cells. Each leg is handled on its own, so one can be updated while the
                        // other keeps its old values.
                        if (l_strSecondForwardBidRate != "" && l_strSecondForwardAskRate != "" && l_strEndingName != "")
                        {
                            if (l_blnforwardDate2)
                            {
                                if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = l_dbForwardOutrightBid.ToString("0.00000");
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = l_dbForwardOutrightAsk.ToString("0.00000");
                                }
                                else
                                {
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = l_dbForwardOutrightBid.ToString("0.0000");
                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = l_dbForwardOutrightAsk.ToString("0.0000");
                                }
                            }
                        }

                        // The combined values need every outright cell, both dates and both legs
                        // usable. Otherwise FFBid, FFAsk, FFOutrightBid, FFOutrightAsk and Days
                        // keep their previous contents.
                        if (l_strFirstForwardBidRate != "" && l_strFirstForwardAskRate != "" && l_strSecondForwardBidRate != "" && l_strSecondForwardAskRate != "" && l_strTransactionName != "" && l_strEndingName != "")
                        {

                            if (l_bIsInterBankFwdFwdRequest)
                            {
                                if (l_blnforwardDate1)
                                {
                                    if (l_blnforwardDate2)
                                    {
                                        l_dbforwardDate1 = Convert.ToDateTime(l_FwdFwdLiveDataTable.Rows[l_nRow]["Date1"]);
                                        l_dbforwardDate2 = Convert.ToDateTime(l_FwdFwdLiveDataTable.Rows[l_nRow]["Date2"]);
                                        // Days is the calendar-day gap between the legs with time
                                        // of day dropped. For example, legs 30 and 91 days out
                                        // give 61.
                                        l_tsDateTime = l_dbforwardDate2.Date - l_dbforwardDate1.Date;
                                        l_dbDaysDifference = l_tsDateTime.TotalDays;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["Days"] = l_dbDaysDifference;
                                        // Continuing the example, bid is crossed against ask:
                                        // FFBid = 0.0030 - 0.0012 = 0.0018 and FFAsk = 0.0033 -
                                        // 0.0010 = 0.0023. Adding these to the near outrights
                                        // 1.1010/1.1014 gives FFOutright 1.1028/1.1037.
                                        l_dbFirstOutrightBid = l_dbSecondBidRate - l_dbFirstAskRate;
                                        l_dbFirstOutrightAsk = l_dbSecondAskRate - l_dbFirstBidRate;
                                        l_dbSecondOutrightBid = l_dbSpotBid + l_dbFirstOutrightBid;
                                        l_dbSecondOutrightAsk = l_dbSpotAsk + l_dbFirstOutrightAsk;
                                        if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFBid"] = l_dbFirstOutrightBid.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFAsk"] = l_dbFirstOutrightAsk.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightBid"] = l_dbSecondOutrightBid.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightAsk"] = l_dbSecondOutrightAsk.ToString("0.00000");
                                        }
                                        else
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFBid"] = l_dbFirstOutrightBid.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFAsk"] = l_dbFirstOutrightAsk.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightBid"] = l_dbSecondOutrightBid.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightAsk"] = l_dbSecondOutrightAsk.ToString("0.0000");
                                        }
                                    }
                                }
                            }
                        }

                        // A row is sent when at least one leg is usable. With f_nOnlineFlag other
                        // than 1 the table is still updated, but nothing is sent.
                        if (l_bIsInterBankFwdFwdRequest == true && (l_blnforwardDate1 == true || l_blnforwardDate2 == true))
                        {
                            if (f_nOnlineFlag == 1)
                            {
                                //Should replace and only that row should be exported and replaced in excell.
                                if (m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#0"))
                                {
                                    // The FWRC3 key joins the currency, both symbols (with any
                                    // custom date appended) and a trailing 0 or 1. Each key found
                                    // passes its IntPtr list to SendToExcelFwdFwdDateData together
                                    // with that same trailing number.
                                    List<IntPtr> l_nUniqueNo = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#0"];
                                    SendToExcelFwdFwdDateData(l_FwdFwdLiveDataTable, l_nRow, 1, f_strCurrencyName, "Month Wise Rates", 0, l_nUniqueNo, f_nDefaultDivisionFactor);
                                }
                                // The "#1" key is checked independently of the "#0" key, so the
                                // same row can be sent once for each key present.
                                if (m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#1"))
                                {
                                    List<IntPtr> l_nUniqueNo = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#1"];
                                    SendToExcelFwdFwdDateData(l_FwdFwdLiveDataTable, l_nRow, 1, f_strCurrencyName, "Month Wise Rates", 1, l_nUniqueNo, f_nDefaultDivisionFactor);
                                }
                            }
                        }
                    }
                    else
                    {

                        // Derived path: the reference date comes from row f_nRowNumber, not from
                        // the last row. A leg reaches the interpolation write only when a
                        // bracketing row date matches this reference date, or when the near-leg
                        // section has already set the flag.
                        string ll_strLastDate = Convert.ToString(l_objDataTable.Rows[f_nRowNumber]["sLastForwardDate"]);
                        DateTime ll_dtLastDate = Convert.ToDateTime(ll_strLastDate);
                        //For FF1Startdate
                        if (l_strTransactionName != "")
                        {
                            // Cleared for each leg, so the far-leg section does not start from the
                            // row index left by the near leg.
                            l_nDivisionFactor = 0;
                            //if starting forward date is greater than spot date.
                            if (l_blnforwardDate1)
                            {
                                // The near date is tested in this order: after the custom date,
                                // equal to it, equal to the week-start date, then equal to the
                                // month-start date. Only the first match runs, and a usable date
                                // matching none of them leaves the FF1 cells unchanged.
                                if (DateTime.Compare(l_dbforwardDate1.Date, l_CustomDate.Date) > 0)
                                {
                                    // A near date after the custom date is recomputed only if row
                                    // f_nRowNumber's date is also after the custom date.
                                    if (DateTime.Compare(ll_dtLastDate.Date, l_CustomDate.Date) > 0)
                                    {
                                        // Both day counts are measured from the custom date. For
                                        // example, a near date 35 days after it gives 35, and the
                                        // single-row branch below runs only when that count equals
                                        // the daily-start count, which means the near date is the
                                        // daily-start date.
                                        l_tsStartDateTime = l_dbforwardDate1.Date - l_CustomDate.Date;
                                        l_dbDate = l_tsStartDateTime.TotalDays;
                                        l_tsStartDateTime = l_DailyStartDate.Date - l_CustomDate.Date;
                                        l_dbDaysDifference = l_tsStartDateTime.TotalDays;

                                        //if starting forward date is equal to the last available day
                                        if (l_dbDaysDifference == l_dbDate)
                                        {
                                            // Scans from index 3 for the first row whose Days is
                                            // at least the leg's day count, and Days must convert
                                            // on every row visited. If none qualifies, the date
                                            // string stays empty and the conversion after the loop
                                            // throws, ending the update.
                                            for (int l_nCount = 3; l_nCount < l_objDataTable.Rows.Count; l_nCount++)
                                            {
                                                if (Convert.ToDouble(l_objDataTable.Rows[l_nCount]["Days"]) >= l_dbDate)
                                                {
                                                    l_nDivisionFactor = l_nCount;
                                                    l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nCount]["sLastForwardDate"]);
                                                    break;
                                                }
                                            }

                                            // The flag is set only when the found row's date
                                            // equals the reference date from row f_nRowNumber.
                                            DateTime ll_dtDateCalculation2 = Convert.ToDateTime(l_strSymbolOrder1);
                                            if (DateTime.Compare(ll_dtLastDate.Date, ll_dtDateCalculation2.Date) == 0)
                                            {
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                            // Here the interpolation spans from the custom date to
                                            // the found row's date, and for the near leg the
                                            // starting rates l_dbEndingDaysBid/Ask are still 0.
                                            // Example: a found row 40 days out with bid points 50
                                            // and a near date 35 days out give 0 + (50 - 0) / 40 *
                                            // 35 = 43.75 before scaling.
                                            l_tsEndDateTime = ll_dtDateCalculation2.Date - l_CustomDate.Date;
                                            l_dbEndDate = l_tsEndDateTime.TotalDays;
                                            l_tsDateTime = l_dbforwardDate1.Date - l_CustomDate.Date;
                                            l_dbDays = l_tsDateTime.TotalDays;
                                        }
                                        else
                                        {
                                            // Here the leg lies between tenor rows. The first row
                                            // with Days at least the day count gives the upper
                                            // bound and the row before it the lower bound. Both
                                            // bounds are then moved outward past rows with an
                                            // empty bid or ask.
                                            for (int l_nCount = 3; l_nCount < l_objDataTable.Rows.Count; l_nCount++)
                                            {
                                                if (Convert.ToDouble(l_objDataTable.Rows[l_nCount]["Days"]) >= l_dbDate)
                                                {
                                                    l_nDivisionFactor = l_nCount;
                                                    l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nCount - 1]["sLastForwardDate"]);
                                                    l_strSymbolOrder2 = Convert.ToString(l_objDataTable.Rows[l_nCount]["sLastForwardDate"]);
                                                    //Check next available rate in each row
                                                    for (int l_nSymbolRow = l_nCount - 1; l_nSymbolRow >= 3; l_nSymbolRow--)
                                                    {
                                                        // Walks down from the row below the upper bound to
                                                        // index 3 for a row with both rates, and takes its
                                                        // date and rates as the lower end. If the upper
                                                        // bound is row 3, or no quoted row is found, the
                                                        // lower end keeps the row just below the upper bound
                                                        // with starting rates of 0.
                                                        if (Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]) != "")
                                                        {
                                                            l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["sLastForwardDate"]);
                                                            l_strPrevBidRate = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]);
                                                            l_strPrevAskRate = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]);
                                                            l_dbEndingDaysBid = Convert.ToDouble(l_strPrevBidRate.ToString());
                                                            l_dbEndingDaysAsk = Convert.ToDouble(l_strPrevAskRate.ToString());
                                                            break;
                                                        }
                                                    }
                                                    // Walks up from the upper bound for the first row
                                                    // with both rates, which becomes the interpolation
                                                    // target. If none has them, the index stays at the
                                                    // first qualifying row and the rate check below
                                                    // skips the leg.
                                                    for (int l_nSymbolRow = l_nCount; l_nSymbolRow < l_objDataTable.Rows.Count; l_nSymbolRow++)
                                                    {
                                                        if (Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]) != "")
                                                        {
                                                            l_nDivisionFactor = l_nSymbolRow;
                                                            l_strSymbolOrder2 = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["sLastForwardDate"]);
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                            DateTime ll_dateCalculation1 = Convert.ToDateTime(l_strSymbolOrder1);
                                            DateTime ll_dateCalculation2 = Convert.ToDateTime(l_strSymbolOrder2);
                                            // Either bracket date matching the reference date sets
                                            // the flag. Otherwise the leg is left as it was unless
                                            // the flag is already true.
                                            if (DateTime.Compare(ll_dtLastDate.Date, ll_dateCalculation1.Date) == 0 || DateTime.Compare(ll_dtLastDate.Date, ll_dateCalculation2.Date) == 0)
                                            {
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                            // Example: the lower row is 30 days out with bid
                                            // points 20, the upper row is 60 days out with bid
                                            // points 50, and the near date is 40 days out. Then
                                            // l_dbEndDate = 30 and l_dbDays = 10, so the bid
                                            // becomes 20 + (50 - 20) / 30 * 10 = 30 before
                                            // scaling.
                                            l_tsEndDateTime = ll_dateCalculation2.Date - ll_dateCalculation1.Date;
                                            l_dbEndDate = l_tsEndDateTime.TotalDays;
                                            l_tsStartDateTime = l_dbforwardDate1.Date - ll_dateCalculation1.Date;
                                            l_dbDays = l_tsStartDateTime.TotalDays;
                                        }
                                        // The target row must have both rates and the flag must be
                                        // set. Otherwise the near leg's cells keep their previous
                                        // values.
                                        if (l_objDataTable.Rows[l_nDivisionFactor]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nDivisionFactor]["nAskRate"].ToString() != "")
                                        {
                                            if (l_bIsInterBankFwdFwdRequest == true)
                                            {
                                                // Row 0 of l_objDataTable supplies the base rates
                                                // that the scaled points are added to, so the
                                                // incoming buy and sell rates play no part on this
                                                // path.
                                                l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                                l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                                l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                                l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                                l_strNextBidRate = l_objDataTable.Rows[l_nDivisionFactor]["nBidRate"].ToString();
                                                l_strNextAskRate = l_objDataTable.Rows[l_nDivisionFactor]["nAskRate"].ToString();
                                                l_dbNextBidRate = Convert.ToDouble(l_strNextBidRate.ToString());
                                                l_dbNextAskRate = Convert.ToDouble(l_strNextAskRate.ToString());
                                                if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                {
                                                    // This is linear interpolation by days, followed by
                                                    // division by f_nDefaultDivisionFactor to turn
                                                    // points into rate units. Continuing the example, 30
                                                    // / 10000 = 0.0030, and a row-0 bid of 1.1000 gives
                                                    // a near outright bid of 1.1030. The ask side
                                                    // repeats this with the ask rates.
                                                    l_dbCalcBidRate = (l_dbEndingDaysBid + ((l_dbNextBidRate - l_dbEndingDaysBid) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcBidRate = (l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                                    l_dbCalcAskRate = (l_dbEndingDaysAsk + ((l_dbNextAskRate - l_dbEndingDaysAsk) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcAskRate = (l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                                    l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                                    l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.00000");
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.00000");
                                                }
                                                else
                                                {
                                                    l_dbCalcBidRate = (l_dbEndingDaysBid + ((l_dbNextBidRate - l_dbEndingDaysBid) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcBidRate = (l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                                    l_dbCalcAskRate = (l_dbEndingDaysAsk + ((l_dbNextAskRate - l_dbEndingDaysAsk) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcAskRate = (l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                                    l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                                    l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.0000");
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.0000");
                                                }
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                        }
                                    }
                                }
                                //If starting forward date is equals to spot
                                else if (DateTime.Compare(l_dbforwardDate1.Date, l_CustomDate.Date) == 0)
                                {
                                    // At the custom date the leg carries no points, so FF1Bid and
                                    // FF1Ask are written as zero and the outrights equal row 0's
                                    // rates. This case sets the flag without any comparison
                                    // against the reference date.
                                    l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    l_dbSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dbSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = "0.00000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = "0.00000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = "0.0000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = "0.0000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.0000");
                                    }
                                    l_bIsInterBankFwdFwdRequest = true;
                                }

                                //If starting forward date is equals to  Tomorrow.
                                else if (DateTime.Compare(l_dbforwardDate1.Date, l_WeekStartDate.Date) == 0)
                                {
                                    // Needs row 2 to have both rates. Otherwise nothing is written
                                    // and this case leaves the flag unchanged.
                                    if (Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]) != "")
                                    {
                                        l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                        l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                        l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                        l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                        // Bid and ask are swapped and negated. For example, row 2
                                        // bid 3 and ask 5 with factor 10000 give FF1Bid -0.0005
                                        // and FF1Ask -0.0003. A row-0 rate pair of 1.1000/1.1002
                                        // then gives outrights 1.0995/1.0999.
                                        l_dbCalcBidRate = Convert.ToDouble(l_objDataTable.Rows[2]["nAskRate"].ToString());
                                        l_dbCalcAskRate = Convert.ToDouble(l_objDataTable.Rows[2]["nBidRate"].ToString());
                                        l_dbCalcBidRate = (-l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                        l_dbCalcAskRate = (-l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                        if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                            l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                            l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.00000");
                                        }
                                        else
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                            l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                            l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.0000");
                                        }
                                        l_bIsInterBankFwdFwdRequest = true;
                                    }
                                }
                                //If starting forward date is equals to  Today.
                                else if (DateTime.Compare(l_dbforwardDate1.Date, l_MonthStartDate.Date) == 0)
                                {
                                    // Rows 1 and 2 are summed. A row with either rate empty
                                    // contributes 0 on both sides instead of stopping the case, so
                                    // the flag is set even when both rows are empty.
                                    strFirstBidRate = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
                                    strFirstAskRate = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
                                    strSecondBidRate = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
                                    strSecondAskRate = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);
                                    dFirstBidRate = 0;
                                    dFirstAskRate = 0;
                                    dSecondBidRate = 0;
                                    dSecondAskRate = 0;
                                    if (strFirstBidRate != "" && strFirstAskRate != "")
                                    {
                                        dFirstBidRate = Convert.ToDouble(strFirstBidRate);
                                        dFirstAskRate = Convert.ToDouble(strFirstAskRate);
                                    }
                                    if (strSecondBidRate != "" && strSecondAskRate != "")
                                    {
                                        dSecondBidRate = Convert.ToDouble(strSecondBidRate);
                                        dSecondAskRate = Convert.ToDouble(strSecondAskRate);
                                    }
                                    l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    // The same swap and negation applies to the sums. Row 1 at 2/4
                                    // and row 2 at 3/5 give bid -(4 + 5) / 10000 = -0.0009 and ask
                                    // -(2 + 3) / 10000 = -0.0005, so 1.1000/1.1002 becomes
                                    // 1.0991/1.0997.
                                    l_dbCalcAskRate = (dFirstBidRate + dSecondBidRate);
                                    l_dbCalcBidRate = (dFirstAskRate + dSecondAskRate);
                                    l_dbCalcBidRate = (-l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                    l_dbCalcAskRate = (-l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                    if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                        l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                        l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                        l_dbSpotBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                        l_dbSpotAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"] = Convert.ToDouble(l_dbSpotBid).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSpotAsk).ToString("0.0000");
                                    }
                                    l_bIsInterBankFwdFwdRequest = true;
                                }
                            }
                        }

                        //For FF2Enddate
                        if (l_strEndingName != "")
                        {
                            // The far leg repeats the near leg's cases against Date2 and writes
                            // the FF2 columns. It reuses the same day-count and rate locals, so it
                            // must run after the near leg has finished with them.
                            l_nDivisionFactor = 0;
                            if (l_blnforwardDate2)
                            {
                                // Same order of tests as the near leg: after the custom date,
                                // equal to it, then equal to the week-start and month-start dates.
                                if (DateTime.Compare(l_dbforwardDate2.Date, l_CustomDate.Date) > 0)
                                {
                                    if (DateTime.Compare(ll_dtLastDate.Date, l_CustomDate.Date) > 0)
                                    {
                                        // Day counts are again taken from the custom date, and
                                        // equality with the daily-start count selects the
                                        // single-row search.
                                        l_tsStartDateTime = l_dbforwardDate2.Date - l_CustomDate.Date;
                                        l_dbDate = l_tsStartDateTime.TotalDays;
                                        l_tsStartDateTime = l_DailyStartDate.Date - l_CustomDate.Date;
                                        l_dbDaysDifference = l_tsStartDateTime.TotalDays;
                                        //if ending forward date is equal to the last available day
                                        if (l_dbDaysDifference == l_dbDate)
                                        {
                                            // Same single-row search as for the near leg. An
                                            // unmatched search leaves the date string empty, and
                                            // the conversion after it throws.
                                            for (int l_nCount = 3; l_nCount < l_objDataTable.Rows.Count; l_nCount++)
                                            {
                                                if (Convert.ToDouble(l_objDataTable.Rows[l_nCount]["Days"]) >= l_dbDate)
                                                {
                                                    l_nDivisionFactor = l_nCount;
                                                    l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nCount]["sLastForwardDate"]);
                                                    break;
                                                }
                                            }
                                            // The flag is set here only on a date match. A flag
                                            // already set by the near leg stays set, so the far
                                            // leg can be recomputed without a match of its own.
                                            DateTime ll_dtDateCalculation2 = Convert.ToDateTime(l_strSymbolOrder1);
                                            if (DateTime.Compare(ll_dtLastDate.Date, ll_dtDateCalculation2.Date) == 0)
                                            {
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                            // The far leg's span runs from the custom date to the
                                            // found row's date, with l_dbDays counted from the
                                            // custom date to Date2.
                                            l_tsEndDateTime = ll_dtDateCalculation2.Date - l_CustomDate.Date;
                                            l_dbEndDate = l_tsEndDateTime.TotalDays;
                                            l_tsDateTime = l_dbforwardDate2.Date - l_CustomDate.Date;
                                            l_dbDays = l_tsDateTime.TotalDays;
                                        }
                                        else
                                        {
                                            // Bracketing search as for the near leg. The upper
                                            // bound is the first row with Days at least the far
                                            // leg's day count, and both ends are moved past rows
                                            // lacking a bid or ask.
                                            for (int l_nCount = 3; l_nCount < l_objDataTable.Rows.Count; l_nCount++)
                                            {
                                                if (Convert.ToDouble(l_objDataTable.Rows[l_nCount]["Days"]) >= l_dbDate)
                                                {
                                                    l_nDivisionFactor = l_nCount;
                                                    l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nCount - 1]["sLastForwardDate"]);
                                                    l_strSymbolOrder2 = Convert.ToString(l_objDataTable.Rows[l_nCount]["sLastForwardDate"]);
                                                    //Getting the next bid and ask start date
                                                    for (int l_nSymbolRow = l_nCount - 1; l_nSymbolRow >= 3; l_nSymbolRow--)
                                                    {
                                                        // Lower end: walks down to index 3 for a row with
                                                        // both rates and takes its rates as the starting
                                                        // values of the interpolation.
                                                        if (Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]) != "")
                                                        {
                                                            l_strSymbolOrder1 = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["sLastForwardDate"]);
                                                            l_strPrevBidRate = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]);
                                                            l_strPrevAskRate = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]);
                                                            l_dbEndingDaysBid = Convert.ToDouble(l_strPrevBidRate.ToString());
                                                            l_dbEndingDaysAsk = Convert.ToDouble(l_strPrevAskRate.ToString());
                                                            break;
                                                        }
                                                    }
                                                    // Upper end: walks up for a quoted row, which
                                                    // becomes the target whose rates the check below
                                                    // requires.
                                                    for (int l_nSymbolRow = l_nCount; l_nSymbolRow < l_objDataTable.Rows.Count; l_nSymbolRow++)
                                                    {
                                                        if (Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["nAskRate"]) != "")
                                                        {
                                                            l_nDivisionFactor = l_nSymbolRow;
                                                            l_strSymbolOrder2 = Convert.ToString(l_objDataTable.Rows[l_nSymbolRow]["sLastForwardDate"]);
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }

                                            }
                                            DateTime ll_dtDateCalculation1 = Convert.ToDateTime(l_strSymbolOrder1);
                                            DateTime ll_dtDateCalculation2 = Convert.ToDateTime(l_strSymbolOrder2);
                                            // Either bracket date matching row f_nRowNumber's date
                                            // sets the flag.
                                            if (DateTime.Compare(ll_dtLastDate.Date, ll_dtDateCalculation1.Date) == 0 || DateTime.Compare(ll_dtLastDate.Date, ll_dtDateCalculation2.Date) == 0)
                                            {
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                            // l_dbEndDate is the bracket width in days and
                                            // l_dbDays is the far date's offset from the lower
                                            // end, as in the near leg's worked example.
                                            l_tsEndDateTime = ll_dtDateCalculation2.Date - ll_dtDateCalculation1.Date;
                                            l_dbEndDate = l_tsEndDateTime.TotalDays;
                                            l_tsStartDateTime = l_dbforwardDate2.Date - ll_dtDateCalculation1.Date;
                                            l_dbDays = l_tsStartDateTime.TotalDays;
                                        }
                                        // Skipped when the target row lacks a rate or the flag is
                                        // unset, leaving the FF2 cells as they were.
                                        if (l_objDataTable.Rows[l_nDivisionFactor]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nDivisionFactor]["nAskRate"].ToString() != "")
                                        {
                                            if (l_bIsInterBankFwdFwdRequest == true)
                                            {
                                                l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                                l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                                l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                                l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                                l_strNextBidRate = l_objDataTable.Rows[l_nDivisionFactor]["nBidRate"].ToString();
                                                l_strNextAskRate = l_objDataTable.Rows[l_nDivisionFactor]["nAskRate"].ToString();
                                                l_dbNextBidRate = Convert.ToDouble(l_strNextBidRate.ToString());
                                                l_dbNextAskRate = Convert.ToDouble(l_strNextAskRate.ToString());
                                                if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                {
                                                    // Same interpolation and scaling as the near leg.
                                                    // The results go into l_dbForwardOutrightBid/Ask and
                                                    // the FF2 columns instead of the FF1 ones.
                                                    l_dbCalcBidRate = (l_dbEndingDaysBid + ((l_dbNextBidRate - l_dbEndingDaysBid) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcBidRate = (l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                                    l_dbCalcAskRate = (l_dbEndingDaysAsk + ((l_dbNextAskRate - l_dbEndingDaysAsk) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcAskRate = (l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                                    l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                                    l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.00000");
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.00000");
                                                }
                                                else
                                                {
                                                    l_dbCalcBidRate = (l_dbEndingDaysBid + ((l_dbNextBidRate - l_dbEndingDaysBid) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcBidRate = (l_dbCalcBidRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                                    l_dbCalcAskRate = (l_dbEndingDaysAsk + ((l_dbNextAskRate - l_dbEndingDaysAsk) / l_dbEndDate * l_dbDays));
                                                    l_dbCalcAskRate = (l_dbCalcAskRate / f_nDefaultDivisionFactor);
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                                    l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                                    l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.0000");
                                                    l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.0000");
                                                }
                                                l_bIsInterBankFwdFwdRequest = true;
                                            }
                                        }
                                    }
                                }
                                //If ending forward date is equals to spot
                                else if (DateTime.Compare(l_dbforwardDate2.Date, l_CustomDate.Date) == 0)
                                {
                                    // At the custom date the far leg gets zero points and row 0's
                                    // rates as outrights, and sets the flag without a date match.
                                    l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    l_dbForwardOutrightBid = Convert.ToDouble(l_strSpotBid);
                                    l_dbForwardOutrightAsk = Convert.ToDouble(l_strSpotAsk);
                                    if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = "0.00000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = "0.00000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = "0.0000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = "0.0000";
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.0000");
                                    }
                                    l_bIsInterBankFwdFwdRequest = true;
                                }
                                //If ending forward date is equals to  Tomorrow.
                                else if (DateTime.Compare(l_dbforwardDate2.Date, l_WeekStartDate.Date) == 0)
                                {
                                    if (Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]) != "")
                                    {
                                        l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                        l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                        l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                        l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                        // Week-start case as for the near leg: row 2's ask feeds
                                        // the bid and its bid feeds the ask. Both are negated,
                                        // scaled, then added to row 0's rates.
                                        l_dbCalcBidRate = Convert.ToDouble(l_objDataTable.Rows[2]["nAskRate"].ToString());
                                        l_dbCalcAskRate = Convert.ToDouble(l_objDataTable.Rows[2]["nBidRate"].ToString());
                                        l_dbCalcBidRate = -l_dbCalcBidRate / f_nDefaultDivisionFactor;
                                        l_dbCalcAskRate = -l_dbCalcAskRate / f_nDefaultDivisionFactor;
                                        if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                            l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                            l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.00000");
                                        }
                                        else
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                            l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                            l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.0000");
                                        }
                                        l_bIsInterBankFwdFwdRequest = true;
                                    }
                                }
                                //If ending forward date is equals to  Today.
                                else if (DateTime.Compare(l_dbforwardDate2.Date, l_MonthStartDate.Date) == 0)
                                {
                                    strFirstBidRate = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
                                    strFirstAskRate = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
                                    strSecondBidRate = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
                                    strSecondAskRate = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);
                                    dFirstBidRate = 0;
                                    dFirstAskRate = 0;
                                    dSecondBidRate = 0;
                                    dSecondAskRate = 0;
                                    if (strFirstBidRate != "" && strFirstAskRate != "")
                                    {
                                        dFirstBidRate = Convert.ToDouble(strFirstBidRate);
                                        dFirstAskRate = Convert.ToDouble(strFirstAskRate);
                                    }
                                    if (strSecondBidRate != "" && strSecondAskRate != "")
                                    {
                                        dSecondBidRate = Convert.ToDouble(strSecondBidRate);
                                        dSecondAskRate = Convert.ToDouble(strSecondAskRate);
                                    }
                                    l_strSpotBid = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_strSpotAsk = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    l_dbBaseSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dbBaseSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    // Month-start case as for the near leg: rows 1 and 2 are
                                    // summed with the same swap, negation and scaling.
                                    l_dbCalcAskRate = dFirstBidRate + dSecondBidRate;
                                    l_dbCalcBidRate = dFirstAskRate + dSecondAskRate;
                                    l_dbCalcBidRate = -l_dbCalcBidRate / f_nDefaultDivisionFactor;
                                    l_dbCalcAskRate = -l_dbCalcAskRate / f_nDefaultDivisionFactor;
                                    if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.00000");
                                        l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                        l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.00000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"] = Convert.ToDouble(l_dbCalcBidRate).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"] = Convert.ToDouble(l_dbCalcAskRate).ToString("0.0000");
                                        l_dbForwardOutrightBid = l_dbCalcBidRate + l_dbBaseSpotBid;
                                        l_dbForwardOutrightAsk = l_dbCalcAskRate + l_dbBaseSpotAsk;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"] = Convert.ToDouble(l_dbForwardOutrightBid).ToString("0.0000");
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dbForwardOutrightAsk).ToString("0.0000");
                                    }
                                    l_bIsInterBankFwdFwdRequest = true;
                                }
                            }
                        }
                        // The combine step runs only after both leg sections, because it reads
                        // back the FF1 and FF2 cells they may have just written. A leg that was
                        // not rewritten contributes whatever its cells already held.
                        if (l_strEndingName != "" && l_strTransactionName != "")
                        {
                            if (l_bIsInterBankFwdFwdRequest == true)
                            {
                                if (l_blnforwardDate1 == true && l_blnforwardDate2 == true)
                                {
                                    // The outright strings tested here were read at the top of the
                                    // row, before either section wrote. So a row whose outrights
                                    // were empty on entry is not combined, even if a section has
                                    // since filled them.
                                    if (l_strFirstForwardBidRate != "" && l_strFirstForwardAskRate != "" && l_strSecondForwardBidRate != "" && l_strSecondForwardAskRate != "")
                                    {

                                        // Values are read back from the formatted cells, so they
                                        // carry the four- or five-decimal rounding applied when
                                        // written. A cell that is empty or not numeric throws here
                                        // and ends the update.
                                        l_dbSpotBid = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightBid"]);
                                        l_dbSpotAsk = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1OutrightAsk"]);
                                        l_dbForwardOutrightBid = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightBid"]);
                                        l_dbForwardOutrightAsk = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2OutrightAsk"]);
                                        l_dbFirstBidRate = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Bid"]);
                                        l_dbFirstAskRate = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF1Ask"]);
                                        l_dbSecondBidRate = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Bid"]);
                                        l_dbSecondAskRate = Convert.ToDouble(l_FwdFwdLiveDataTable.Rows[l_nRow]["FF2Ask"]);
                                        // Days and the FF columns use the same formulas as the
                                        // direct path. Days is Date2 minus Date1 in calendar days,
                                        // FFBid = FF2Bid - FF1Ask, FFAsk = FF2Ask - FF1Bid, and
                                        // the FF outrights add these to the FF1 outrights.
                                        l_tsDateTime = l_dbforwardDate2.Date - l_dbforwardDate1.Date;
                                        l_dbDays = l_dbDaysDifference = l_tsDateTime.TotalDays;
                                        l_FwdFwdLiveDataTable.Rows[l_nRow]["Days"] = l_dbDays;
                                        l_dbFirstOutrightBid = l_dbSecondBidRate - l_dbFirstAskRate;
                                        l_dbFirstOutrightAsk = l_dbSecondAskRate - l_dbFirstBidRate;
                                        l_dbSecondOutrightBid = l_dbSpotBid + l_dbFirstOutrightBid;
                                        l_dbSecondOutrightAsk = l_dbSpotAsk + l_dbFirstOutrightAsk;
                                        if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFBid"] = l_dbFirstOutrightBid.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFAsk"] = l_dbFirstOutrightAsk.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightBid"] = l_dbSecondOutrightBid.ToString("0.00000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightAsk"] = l_dbSecondOutrightAsk.ToString("0.00000");
                                        }
                                        else
                                        {
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFBid"] = l_dbFirstOutrightBid.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFAsk"] = l_dbFirstOutrightAsk.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightBid"] = l_dbSecondOutrightBid.ToString("0.0000");
                                            l_FwdFwdLiveDataTable.Rows[l_nRow]["FFOutrightAsk"] = l_dbSecondOutrightAsk.ToString("0.0000");
                                        }
                                    }
                                }
                            }
                        }
                        // Sending follows the same rule and keys as on the direct path: the flag
                        // must be set, at least one leg usable, and f_nOnlineFlag equal to 1.
                        if (l_bIsInterBankFwdFwdRequest == true && (l_blnforwardDate1 == true || l_blnforwardDate2 == true))
                        {
                            if (f_nOnlineFlag == 1)
                            {
                                if (m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#0"))
                                {
                                    List<IntPtr> l_nUniqueNo = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#0"];
                                    SendToExcelFwdFwdDateData(l_FwdFwdLiveDataTable, l_nRow, 1, f_strCurrencyName, "Month Wise Rates", 0, l_nUniqueNo, f_nDefaultDivisionFactor);
                                }
                                if (m_objExcelRequestCollection.Contains("FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#1"))
                                {
                                    List<IntPtr> l_nUniqueNo = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + f_strCurrencyName + "#" + l_strSymbol1 + "#" + l_strSymbol2 + "#Month Wise Rates#1"];
                                    SendToExcelFwdFwdDateData(l_FwdFwdLiveDataTable, l_nRow, 1, f_strCurrencyName, "Month Wise Rates", 1, l_nUniqueNo, f_nDefaultDivisionFactor);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the exception message under the fixed names given here, at level 3,
                // then returns. Earlier rows keep their new values and any sends already made,
                // while later rows are left untouched.
                TickerPlant_Common.CErrorLog.WriteLog("ExcelRTD.cs", "LiveUpdateForwardGridForIntlForex()", ex.Message, 3);
            }
        }
    }
}
