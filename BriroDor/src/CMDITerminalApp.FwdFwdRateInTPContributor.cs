/*
 * Computes forward-forward swap and outright bid/ask quotes between two selected dates for a
 * currency, then passes the updated row to SendToExcelFwdFwdDateData. It first records the date
 * pair under a "currency#type" key in the form's hashtables. Each selection is resolved to a date
 * string, either from a "Custom" prefix or from the per-currency symbol-to-date table. It then
 * finds the matching row in the currency's "Month End Rates" table and derives each leg's swap
 * points from the incoming rate table: from fixed rows 1 and 3, or by linear interpolation between
 * exchange-month rows. Adding spot gives each leg's outright, and when both legs are filled the
 * spread is the second leg minus the first, crossed bid against ask. The hashtables, lists and
 * table rows live on the form, so they persist and accumulate from one call to the next.
 */
namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_UI;
    using VelviNor;
    using NorviNor;
    using TickerPlant_Insurance;
    using TorveZo;
    using TordaVia;
    using SelveLor;
    using DalvaRix;
    using System.Text;
    using BriroDor.Properties;

    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Expects l_objDataTable to hold at least four rows with nBidRate and nAskRate cells, with
        /// row 0 taken as spot. From row 4 onward each row carries an sExchangeSymbolCal month
        /// string and an sLastForwardDate, and the last row's sLastForwardDate is the latest date
        /// accepted. f_strDate1 and f_strDate2 are each a symbol, the placeholder "Select", or
        /// "Custom" followed by date text. Results are written as strings into the matching row of
        /// the "Month End Rates" table and sent on; nothing is returned.
        /// </summary>
        private void CalculateFwdFwdRateInTPContributor(DataTable l_objDataTable, string f_strDate1, string f_strDate2, string f_strCurrencyName, string f_strFWRCType, int f_nQuoteFormat, List<IntPtr> f_objArrayListWindowHandle)
        {
            // Every failure inside this block ends in the catch below: a Convert parse error, a
            // missing table, or a bad row index. The catch only logs the message, so a failed call
            // leaves the earlier bookkeeping in place and skips the Excel send.
            try
            {
                #region Variables
                TimeSpan objTimedays;
                objTimedays = new TimeSpan();

                TimeSpan objTimeInterval;
                objTimeInterval = new TimeSpan();

                TimeSpan objTimeDays1;
                objTimeDays1 = new TimeSpan();

                // Declared once for both date sections, so a month search that finds no row leaves
                // the index at whatever the previous search set: zero on first use, or the first
                // leg's value during the second leg.
                int nExchangeMonthIndex = 0;

                string sBidUsdInr = "";
                string sAskUsdInr = "";
                double Bid = 0, Ask = 0;

                double nA = 0;
                double nB = 0;
                double nC = 0;
                double nD = 0;
                double nE = 0;
                double nF = 0;


                DataTable objFWRCDataTable = new DataTable();

                // Every swap-point figure is divided by this before spot is added. It stays 100
                // unless the currency name contains GBPINR or JPYINR, where it becomes 10000. With
                // 100, a rate cell of 25 becomes 0.25; with 10000 it becomes 0.0025.
                double Divisor = 100;
                DataTable objTPContributorForwardsDataTable = new DataTable();

                ArrayList objFWRCArrayListDate = new ArrayList();
                string strFirstForward = f_strDate1;
                string strSecondForward = f_strDate2;
                string sFirstForward = "";
                string sSecondForward = "";

                Hashtable htDateSymbols = new Hashtable();

                StringBuilder objStrBldrForwardHoliday = new StringBuilder();

                StringBuilder objStrBldrBidSpotIFQ = new StringBuilder();

                StringBuilder objStrBldrAskSpotIFQ = new StringBuilder();

                DateTime dtExpiryDate = new DateTime();
                DateTime dtSpotRolloverDate = new DateTime();
                DateTime dtNextDayDate = new DateTime();
                DateTime dtTodayDate = new DateTime();

                ArrayList objArrayListHolidays;
                ArrayList objArraylistDate;
                #endregion

                // Both the broken-dates list and the per-key forwards table are stored under this
                // key. When f_strFWRCType is "Month End Rates" it is the same key the row search
                // reads further down, so the row appended in the next region is the one found
                // there. For example, "USDINR" gives "USDINR#Month End Rates".
                string strForwardKey = f_strCurrencyName + "#" + f_strFWRCType;

                #region Broken Dates
                // The broken-dates entry is an ArrayList of "date1#date2" strings, and the
                // Contains check keeps each pair in it once. When the pair is already listed,
                // nothing in this branch runs, so sFirstForward and sSecondForward stay empty and
                // both date sections below are skipped. Only the row search and the send still
                // happen.
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strForwardKey))
                {
                    objFWRCArrayListDate = (ArrayList)m_objFWRCForwardsBrokenDatesHashTable[strForwardKey];
                    if (!objFWRCArrayListDate.Contains(f_strDate1 + "#" + f_strDate2))
                    {
                        objFWRCArrayListDate.Add(f_strDate1 + "#" + f_strDate2);
                        m_objFWRCForwardsBrokenDatesHashTable[strForwardKey] = objFWRCArrayListDate;

                        // A new row is appended only when a forwards table already exists for the
                        // key. Otherwise the pair is listed but no row is added, and the resolved
                        // date strings stay empty.
                        if (m_objFWRCForwardDataTableHashTable.ContainsKey(strForwardKey))
                        {
                            objTPContributorForwardsDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[strForwardKey];

                            // A "Custom" selection carries its own date text. Replace strips the
                            // prefix and the symbol column is set to the literal "Custom", so
                            // "Custom31-MAR-2026" stores symbol "Custom" and date "31-MAR-2026".
                            // The row search later rebuilds the same combined string from those
                            // two cells.
                            if (f_strDate1.StartsWith("Custom"))
                            {
                                sFirstForward = f_strDate1.Replace("Custom", "");
                                strFirstForward = "Custom";
                            }
                            else if (f_strDate1 != "Select" && m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                // A non-custom symbol is looked up in the currency's Hashtable of
                                // symbol to date. If the currency or the symbol is missing, or the
                                // selection is "Select", the date string stays empty and that leg
                                // is not calculated. The symbol column keeps the original
                                // selection text.
                                htDateSymbols = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                if (htDateSymbols.ContainsKey(f_strDate1))
                                {
                                    sFirstForward = Convert.ToString(htDateSymbols[f_strDate1]);
                                }
                            }

                            if (f_strDate2.StartsWith("Custom"))
                            {
                                sSecondForward = f_strDate2.Replace("Custom", "");
                                strSecondForward = "Custom";
                            }
                            else if (f_strDate2 != "Select" && m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                htDateSymbols = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                if (htDateSymbols.ContainsKey(f_strDate2))
                                {
                                    sSecondForward = Convert.ToString(htDateSymbols[f_strDate2]);
                                }
                            }

                            // The 19 values must match the column count and order of the stored
                            // table. Each leg's symbol and resolved date sit in positions 0–1 and
                            // 6–7, and all other cells start as empty strings for the calculation
                            // to fill. An empty date here also means that leg is skipped later.
                            objTPContributorForwardsDataTable.Rows.Add(new object[] { strFirstForward, sFirstForward, "", "", "", "", strSecondForward, sSecondForward, "", "", "", "", "", "", "", "", "", "", "" });
                            m_objFWRCForwardDataTableHashTable[strForwardKey] = objTPContributorForwardsDataTable;
                        }
                    }
                }
                else
                {
                    // This is the first pair for this key. A new list holding just this pair is
                    // stored, and the forwards table is reused if one is already stored under the
                    // key, or taken fresh from GetFwdFwdDataTable otherwise.
                    objFWRCArrayListDate.Add(f_strDate1 + "#" + f_strDate2);
                    m_objFWRCForwardsBrokenDatesHashTable.Add(strForwardKey, objFWRCArrayListDate);

                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(strForwardKey))
                    {
                        objTPContributorForwardsDataTable = GetFwdFwdDataTable();
                    }
                    else
                    {
                        objTPContributorForwardsDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[strForwardKey];
                    }

                    // Same date resolution as in the branch above: "Custom" text is used directly,
                    // and other symbols go through the per-currency symbol table. Unlike that
                    // branch, this path always appends a row, because a table is either found or
                    // created.
                    if (f_strDate1.StartsWith("Custom"))
                    {
                        sFirstForward = f_strDate1.Replace("Custom", "");
                        strFirstForward = "Custom";
                    }
                    else if (f_strDate1 != "Select" && m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                    {
                        htDateSymbols = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                        if (htDateSymbols.ContainsKey(f_strDate1))
                        {
                            sFirstForward = Convert.ToString(htDateSymbols[f_strDate1]);
                        }
                    }

                    if (f_strDate2.StartsWith("Custom"))
                    {
                        sSecondForward = f_strDate2.Replace("Custom", "");
                        strSecondForward = "Custom";
                    }
                    else if (f_strDate2 != "Select" && m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                    {
                        htDateSymbols = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                        if (htDateSymbols.ContainsKey(f_strDate2))
                        {
                            sSecondForward = Convert.ToString(htDateSymbols[f_strDate2]);
                        }
                    }

                    objTPContributorForwardsDataTable.Rows.Add(new object[] { strFirstForward, sFirstForward, "", "", "", "", strSecondForward, sSecondForward, "", "", "", "", "", "", "", "", "", "", "" });

                    // The table is added under the key when it is new. Otherwise the existing
                    // entry is overwritten with the same table object, now carrying the extra row.
                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(strForwardKey))
                    {
                        m_objFWRCForwardDataTableHashTable.Add(strForwardKey, objTPContributorForwardsDataTable);
                    }
                    else
                    {
                        m_objFWRCForwardDataTableHashTable[strForwardKey] = objTPContributorForwardsDataTable;
                    }
                }
                #endregion

                // The calculation always works on the "Month End Rates" table for the currency,
                // whatever f_strFWRCType was. If no such table is stored, the cast yields null,
                // the row loop below throws, and the method ends in the catch without sending
                // anything.
                objFWRCDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#Month End Rates"];

                if (f_strCurrencyName.Contains("EURINR"))
                {
                    // For EURINR names, the holiday list is keyed by the name without its last two
                    // characters, so an eight-character name keeps its first six. Only the first
                    // of the three StringBuilders, the forward holiday list, is passed on to
                    // GetValidDateCalculate. A missing list, or one with fewer than three entries,
                    // leaves empty builders.
                    if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName.Remove((f_strCurrencyName.Length) - 2, 2)))
                    {
                        objArrayListHolidays = new ArrayList();
                        objArrayListHolidays = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName.Remove((f_strCurrencyName.Length) - 2, 2)];
                        if (objArrayListHolidays.Count >= 3)
                        {
                            objStrBldrForwardHoliday = (StringBuilder)objArrayListHolidays[0];
                            objStrBldrBidSpotIFQ = (StringBuilder)objArrayListHolidays[1];
                            objStrBldrAskSpotIFQ = (StringBuilder)objArrayListHolidays[2];
                        }
                    }
                }
                else
                {
                    // Every other currency looks up its holiday list under the full currency name,
                    // with the same three-entry layout as the EURINR case.
                    if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                    {
                        objArrayListHolidays = new ArrayList();
                        objArrayListHolidays = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                        if (objArrayListHolidays.Count >= 3)
                        {
                            objStrBldrForwardHoliday = (StringBuilder)objArrayListHolidays[0];
                            objStrBldrBidSpotIFQ = (StringBuilder)objArrayListHolidays[1];
                            objStrBldrAskSpotIFQ = (StringBuilder)objArrayListHolidays[2];
                        }
                    }
                }

                // The date list must hold exactly four entries, in the order spot rollover, next
                // day, today, last forward date. With any other count, or no entry at all, the
                // three dates keep DateTime's default value, the minimum date, and all comparisons
                // below run against it.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    objArraylistDate = new ArrayList();
                    objArraylistDate = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    if (objArraylistDate.Count == 4)
                    {
                        dtSpotRolloverDate = Convert.ToDateTime(objArraylistDate[0]);
                        dtNextDayDate = Convert.ToDateTime(objArraylistDate[1]);
                        dtTodayDate = Convert.ToDateTime(objArraylistDate[2]);
                        DateTime dtLastForwardDate = Convert.ToDateTime(objArraylistDate[3]);
                    }
                }

                // Minus one marks that no row has been found. The search stops at the first row
                // whose two legs both match the selections.
                int nSelectedRowIndex = -1;
                for (int nCounter = 0; nCounter < objFWRCDataTable.Rows.Count; nCounter++)
                {
                    string strDate1 = Convert.ToString(objFWRCDataTable.Rows[nCounter]["Symbol1"]);
                    string strDate2 = Convert.ToString(objFWRCDataTable.Rows[nCounter]["Symbol2"]);

                    // Custom rows store "Custom" in the symbol cell and the date in the date cell.
                    // Joining them rebuilds the "Custom…" form the caller passes, so custom and
                    // symbol selections compare against f_strDate1 and f_strDate2 the same way.
                    // For example, "Custom" plus "31-MAR-2026" gives "Custom31-MAR-2026".
                    if (strDate1 == "Custom")
                    {
                        strDate1 = strDate1 + Convert.ToString(objFWRCDataTable.Rows[nCounter]["Date1"]);
                    }
                    if (strDate2 == "Custom")
                    {
                        strDate2 = strDate2 + Convert.ToString(objFWRCDataTable.Rows[nCounter]["Date2"]);
                    }

                    if (strDate1 == f_strDate1 && strDate2 == f_strDate2)
                    {
                        nSelectedRowIndex = nCounter;
                        break;
                    }
                }
                // With no matching row there is nothing to write. The method returns before any
                // rate work and sends nothing to Excel, although the broken-dates bookkeeping
                // above has already been stored.
                if (nSelectedRowIndex == -1)
                {
                    return;
                }

                // Contains matches any name that includes these codes, so longer names built on
                // them also get the larger divisor.
                if (f_strCurrencyName.Contains("GBPINR") || f_strCurrencyName.Contains("JPYINR"))
                {
                    Divisor = 10000;
                }

                #region First Selected Date
                // The first leg runs only when the broken-dates region resolved a date for it. An
                // empty string skips straight to the second leg.
                if (sFirstForward != "")
                {
                    dtExpiryDate = Convert.ToDateTime(sFirstForward);
                    // The leg is calculated only when this call returns false for the expiry date
                    // checked against the forward holiday list.
                    bool bIsHolidayFirstForwardDate = GetValidDateCalculate(dtExpiryDate, objStrBldrForwardHoliday);

                    // The upper bound is the sLastForwardDate cell of the incoming table's last
                    // row. An empty table makes this index negative and throws, and an unparseable
                    // date throws in the conversion; both end in the catch.
                    string strLastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    DateTime dtLastForwardDate = Convert.ToDateTime(strLastForwardDate);

                    // The expiry must fall within the spot rollover date and the last forward
                    // date, both ends inclusive. Outside that window, or when the holiday check
                    // returns true, the leg's date string is cleared further down. That blocks the
                    // combined spread at the end.
                    if (DateTime.Compare(dtExpiryDate.Date, dtSpotRolloverDate.Date) >= 0 && bIsHolidayFirstForwardDate == false && DateTime.Compare(dtExpiryDate.Date, dtLastForwardDate.Date) <= 0)
                    {
                        string strRolloverDate = ""; string str1Day = ""; string str2Day = ""; string str3Day = "";

                        dtExpiryDate.ToString("dd-MMM-yyyy").ToUpper();
                        // Month keys use the "MMM-yyyy" pattern in the current culture,
                        // uppercased. An expiry of 15 March 2026 gives "MAR-2026". The key is
                        // compared with the spot rollover month to choose how to interpolate, and
                        // with the sExchangeSymbolCal cells to find the month's row.
                        string strExchangeMonthCurrDate = dtExpiryDate.ToString("MMM-yyyy").ToUpper();
                        string strExchangeMonthSpotDate = dtSpotRolloverDate.ToString("MMM-yyyy").ToUpper();

                        objTimedays = dtExpiryDate.Date - dtTodayDate.Date;
                        double nTotalDays = objTimedays.TotalDays;

                        // The date and spot cells are written before the branch choice, so they
                        // update even when no branch below fills the FF1 swap cells.
                        objFWRCDataTable.Rows[nSelectedRowIndex]["Date1"] = sFirstForward;
                        objFWRCDataTable.Rows[nSelectedRowIndex]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        objFWRCDataTable.Rows[nSelectedRowIndex]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];

                        // Only one branch runs, tested in this order: spot rollover date, today,
                        // next day, then any later date. The spot rollover test is first, so an
                        // expiry equal both to it and to today takes this branch.
                        if (DateTime.Compare(dtExpiryDate.Date, dtSpotRolloverDate.Date) == 0)
                        {
                            string BidInFWRC1Month = "";
                            string AskInFWRC1Month = "";
                            double BidInFWRC1Monthst = 0;
                            double AskInFWRC1Monthst = 0;


                            // Rows 3 and 1 are each read only when both their bid and ask cells
                            // are filled. A pair with an empty side contributes zero to both sums
                            // below.
                            if (l_objDataTable.Rows[3]["nBidRate"].ToString() != "" && l_objDataTable.Rows[3]["nAskRate"].ToString() != "")
                            {
                                BidInFWRC1Month = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                AskInFWRC1Month = l_objDataTable.Rows[3]["nAskRate"].ToString();
                                BidInFWRC1Monthst = Convert.ToDouble(BidInFWRC1Month);
                                AskInFWRC1Monthst = Convert.ToDouble(AskInFWRC1Month);
                            }

                            string sBidSpotMonth = "";
                            string sAskSpotMonth = "";

                            double dblBidSpotMonth = 0;
                            double dblAskSpotMonth = 0;
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                sBidSpotMonth = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                sAskSpotMonth = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                dblBidSpotMonth = Convert.ToDouble(sBidSpotMonth);
                                dblAskSpotMonth = Convert.ToDouble(sAskSpotMonth);
                            }

                            // Negating the sum swaps sides, so the bid is built from the two ask
                            // cells and the ask from the two bid cells. With row 3 at 2/3, row 1
                            // at 10/12 and a divisor of 100, Bid = -(3+12)/100 = -0.15 and Ask =
                            // -(2+10)/100 = -0.12.
                            Bid = (-(AskInFWRC1Monthst + dblAskSpotMonth) / Divisor); ;
                            Ask = (-(BidInFWRC1Monthst + dblBidSpotMonth) / Divisor); ;

                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"] = Convert.ToDouble(Bid).ToString("0.0000");
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                            // Outright equals swap points plus the spot cells of row 0. An empty
                            // spot cell leaves nA or nB at its current value, which is zero the
                            // first time. So with spot bid 83.10, a swap bid of -0.15 gives an
                            // outright bid of 82.95.
                            sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                            sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                            if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                            if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                            nC = Bid + nA;
                            nD = Ask + nB;
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtTodayDate.Date) == 0)
                        {
                            // The outer window already requires the expiry to be on or after the
                            // spot rollover date, so this branch is reached only when today is not
                            // before that date. Swap points are zero, and the outright cells
                            // receive row 0's spot values unformatted.
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"] = "0.0000";
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"] = "0.0000";

                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"] = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"] = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtNextDayDate.Date) == 0)
                        {
                            // The next-day figures are used only when row 3's Bid% and Ask% cells
                            // are both filled. If either is empty, the FF1 swap and outright cells
                            // are not written and keep whatever the row held from an earlier call.
                            if (Convert.ToString(l_objDataTable.Rows[3]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[3]["Ask%"]) != "")
                            {
                                string sBidNextDay = Convert.ToString(l_objDataTable.Rows[3]["nBidRate"]);
                                string sAskNextDay = Convert.ToString(l_objDataTable.Rows[3]["nAskRate"]);
                                double dblBidNextDay = 0;
                                double dblAskNextDay = 0;

                                if (sBidNextDay != "") { dblBidNextDay = Convert.ToDouble(sBidNextDay); }
                                if (sAskNextDay != "") { dblAskNextDay = Convert.ToDouble(sAskNextDay); }

                                // As with the spot rollover case, negation crosses the sides. Row
                                // 3 at bid 4 and ask 5 with a divisor of 100 gives Bid = -0.05 and
                                // Ask = -0.04.
                                Bid = -dblAskNextDay / Divisor;
                                Ask = -dblBidNextDay / Divisor;

                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"] = Convert.ToDouble(Bid).ToString("0.0000");
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                                sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                                if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                                nC = Bid + nA;
                                nD = Ask + nB;
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                            }
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtTodayDate.Date) > 0)
                        {

                            // The expiry falls in the spot rollover month. Points are scaled
                            // linearly from zero today up to that month's rate at the month's
                            // sLastForwardDate.
                            if (strExchangeMonthCurrDate == strExchangeMonthSpotDate)
                            {

                                // The loop has no break, so if several rows match, the last one
                                // supplies the index and date. If none matches, the index keeps
                                // its earlier value and strRolloverDate stays empty. The date
                                // conversion below then throws into the catch if that row's rates
                                // are filled.
                                for (int nCntr = 4; nCntr < l_objDataTable.Rows.Count; nCntr++)
                                {
                                    if (Convert.ToString(l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"]) == strExchangeMonthCurrDate)
                                    {
                                        nExchangeMonthIndex = nCntr;
                                        strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);
                                    }
                                }

                                if (Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]) != "")
                                {
                                    double nBidMonthSpot1 = 0;
                                    double nAskMonthSpot1 = 0;
                                    str2Day = Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]);
                                    str3Day = Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]);
                                    double nFWRC2Day = 0;
                                    double nFWRC3Day = 0;

                                    if (str2Day != "") { nFWRC2Day = Convert.ToDouble(str2Day); }
                                    if (str3Day != "") { nFWRC3Day = Convert.ToDouble(str3Day); }

                                    DateTime dtRolloverData = Convert.ToDateTime(strRolloverDate);
                                    // Interval is the number of days from today to the month row's
                                    // sLastForwardDate. If it is zero, the double division below
                                    // does not throw; it produces an infinite or NaN value, which
                                    // is then formatted into the cell.
                                    objTimeInterval = dtRolloverData.Date - dtTodayDate.Date;
                                    double Interval = objTimeInterval.TotalDays;

                                    objTimeDays1 = dtExpiryDate.Date - dtTodayDate.Date;
                                    double Days1 = objTimeDays1.TotalDays;

                                    // The starting value is zero, so the formula reduces to rate ×
                                    // Days1 / Interval. A month rate of 30 with Interval 20 and
                                    // Days1 10 gives 15, which is 0.15 after dividing by 100.
                                    Bid = nBidMonthSpot1 + (nFWRC2Day - nBidMonthSpot1) / Interval * Days1;
                                    Bid = Bid / Divisor;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"] = Convert.ToDouble(Bid).ToString("0.0000");

                                    Ask = nAskMonthSpot1 + (nFWRC3Day - nAskMonthSpot1) / Interval * Days1;
                                    Ask = Ask / Divisor;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                                    sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                    if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                                    if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                                    nC = Bid + nA;
                                    nD = Ask + nB;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                                }

                            }
                            else if (strExchangeMonthCurrDate != strExchangeMonthSpotDate)
                            {
                                // nE and nF are shared with the other sections and the final
                                // spread step, so they are zeroed before this leg reuses them.
                                nE = 0;
                                nF = 0;

                                #region To Find Symbol For the previous month
                                // The expiry falls in a later month than the spot rollover. Points
                                // are interpolated between the previous row's rate at its
                                // sLastForwardDate and the matched row's rate at its own date. The
                                // loop starts at row 4, so the previous row is never above row 3.
                                for (int nCntr = 4; nCntr < l_objDataTable.Rows.Count; nCntr++)
                                {
                                    if (Convert.ToString(l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"]) == strExchangeMonthCurrDate)
                                    {
                                        nExchangeMonthIndex = nCntr;
                                        strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr - 1]["sLastForwardDate"]);
                                        strLastForwardDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);
                                        break;
                                    }
                                    // From row 17 onward, a row also matches when the second
                                    // hyphen-separated part of its symbol equals the expiry's
                                    // year. "JUN-2027" would match a "…-2027" row there. A symbol
                                    // there without a hyphen makes the index throw, ending in the
                                    // catch.
                                    if (nCntr >= 17)
                                    {
                                        string[] strW = strExchangeMonthCurrDate.Split(new char[] { '-' });
                                        string strst = strW[1].ToString();
                                        string strSubString = l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"].ToString();
                                        string[] strX = strSubString.Split(new char[] { '-' });
                                        string strtValue = strX[1].ToString();

                                        if (strtValue == strst)
                                        {
                                            nExchangeMonthIndex = nCntr;
                                            strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr - 1]["sLastForwardDate"]);
                                            strLastForwardDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);
                                            break;

                                        }
                                    }

                                }
                                #endregion

                                // All four rate cells, for the matched row and the row before it,
                                // must be filled. When the search matched nothing, the index is
                                // the one left by an earlier search, and the row before it is read
                                // at that index minus one.
                                if (Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex - 1]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex - 1]["nAskRate"]) != "")
                                {
                                    str1Day = l_objDataTable.Rows[nExchangeMonthIndex - 1]["nBidRate"].ToString();
                                    str2Day = l_objDataTable.Rows[nExchangeMonthIndex - 1]["nAskRate"].ToString();
                                    nE = Convert.ToDouble(str1Day);
                                    nF = Convert.ToDouble(str2Day);

                                    str2Day = l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"].ToString();
                                    str3Day = l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"].ToString();
                                    double nBid = Convert.ToDouble(str2Day);
                                    double nAsk = Convert.ToDouble(str3Day);

                                    DateTime dtRolloverDate = Convert.ToDateTime(strRolloverDate);
                                    DateTime dtLastRolloverDate = Convert.ToDateTime(strLastForwardDate);
                                    // Interval spans the previous row's date to the matched row's
                                    // date. Days1 counts from the previous row's date to the
                                    // expiry, so an expiry on the previous row's date gives
                                    // exactly that row's rate.
                                    objTimeInterval = dtLastRolloverDate.Date - dtRolloverDate.Date;
                                    double Interval = objTimeInterval.TotalDays;

                                    objTimeDays1 = dtExpiryDate.Date - dtRolloverDate.Date;
                                    double Days1 = objTimeDays1.TotalDays;

                                    double BidFWForward1;
                                    BidFWForward1 = 0;
                                    // With previous bid 40, matched bid 70, Interval 30 and Days1
                                    // 10, the result is 40 + (30/30)×10 = 50, which is 0.50 after
                                    // dividing by 100. The ask uses the same formula on the ask
                                    // cells.
                                    BidFWForward1 = nE + (nBid - nE) / Interval * Days1;
                                    BidFWForward1 = BidFWForward1 / Divisor;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"] = Convert.ToDouble(BidFWForward1).ToString("0.0000");
                                    double AskFWForward1;
                                    AskFWForward1 = 0;
                                    AskFWForward1 = nF + (nAsk - nF) / Interval * Days1;
                                    AskFWForward1 = AskFWForward1 / Divisor;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"] = Convert.ToDouble(AskFWForward1).ToString("0.0000");

                                    sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                    // These spot locals start at zero on every pass, so an empty
                                    // row-0 cell adds nothing to the outright here. The same-month
                                    // branch instead keeps the shared nA or nB.
                                    double nSpot1Bid = 0, nSpot1Ask = 0;

                                    if (sBidUsdInr != "") { nSpot1Bid = Convert.ToDouble(sBidUsdInr); }
                                    if (sAskUsdInr != "") { nSpot1Ask = Convert.ToDouble(sAskUsdInr); }

                                    double dblFirstFWRC = BidFWForward1 + nSpot1Bid;
                                    double dblSecondFWRC = AskFWForward1 + nSpot1Ask;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"] = Convert.ToDouble(dblFirstFWRC).ToString("0.0000");
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"] = Convert.ToDouble(dblSecondFWRC).ToString("0.0000");
                                }


                            }

                        }


                    }
                    else
                    {
                        // Clearing the date string stops the combined spread at the end from
                        // running. The cells already in the row, including FF1 values from earlier
                        // calls, are left untouched.
                        sFirstForward = "";
                    }
                }
                #endregion

                #region Second Selected Date
                // The second leg repeats the first leg's logic but writes the Date2 and FF2 cells.
                // It shares Bid, Ask, nA to nF and nExchangeMonthIndex with the first leg, so
                // values set there can carry over wherever this leg does not overwrite them.
                if (sSecondForward != "")
                {
                    dtExpiryDate = Convert.ToDateTime(sSecondForward);
                    bool bIsHolidaySecondForwardDate = GetValidDateCalculate(dtExpiryDate, objStrBldrForwardHoliday);

                    string strLastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    DateTime dtLastForwardDate = Convert.ToDateTime(strLastForwardDate);

                    // The window test is the same as for the first leg: on or after the spot
                    // rollover date, not past the last row's forward date, and the holiday check
                    // returning false.
                    if (DateTime.Compare(dtExpiryDate.Date, dtSpotRolloverDate.Date) >= 0 && bIsHolidaySecondForwardDate == false && DateTime.Compare(dtExpiryDate.Date, dtLastForwardDate.Date) <= 0)
                    {
                        string strRolloverDate = ""; string str1Day = ""; string str2Day = ""; string str3Day = "";
                        dtExpiryDate.ToString("dd-MMM-yyyy").ToUpper();
                        string strExchangeMonthCurrDate = dtExpiryDate.ToString("MMM-yyyy").ToUpper();
                        string strExchangeMonthSpotDate = dtSpotRolloverDate.ToString("MMM-yyyy").ToUpper();

                        objTimedays = dtExpiryDate.Date - dtTodayDate.Date;
                        double nTotalDays = objTimedays.TotalDays;

                        // Date2 and the spot cells are written before the branch, so the spot
                        // cells reflect row 0 even if only this leg is valid.
                        objFWRCDataTable.Rows[nSelectedRowIndex]["Date2"] = sSecondForward;
                        objFWRCDataTable.Rows[nSelectedRowIndex]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        objFWRCDataTable.Rows[nSelectedRowIndex]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];

                        // The spot rollover date is tested first, then today, next day and any
                        // later date; only one branch runs.
                        if (DateTime.Compare(dtExpiryDate.Date, dtSpotRolloverDate.Date) == 0)
                        {
                            string sBidInFWRC1MonthA = "";
                            string sAskInFWRC1MonthA = "";
                            double dblBidInFWRC1MonthA = 0;
                            double dblAskInFWRC1MonthA = 0;


                            if (l_objDataTable.Rows[3]["nBidRate"].ToString() != "" && l_objDataTable.Rows[3]["nAskRate"].ToString() != "")
                            {
                                sBidInFWRC1MonthA = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                sAskInFWRC1MonthA = l_objDataTable.Rows[3]["nAskRate"].ToString();
                                dblBidInFWRC1MonthA = Convert.ToDouble(sBidInFWRC1MonthA);
                                dblAskInFWRC1MonthA = Convert.ToDouble(sAskInFWRC1MonthA);
                            }

                            string sBidFWRDSpotMonth = "";
                            string sAskFWRDSpotMonth = "";
                            double dblBidFWRDSpotMonth = 0;
                            double dblAskFWRDSpotMonth = 0;
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                sBidFWRDSpotMonth = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                sAskFWRDSpotMonth = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                dblBidFWRDSpotMonth = Convert.ToDouble(sBidFWRDSpotMonth);
                                dblAskFWRDSpotMonth = Convert.ToDouble(sAskFWRDSpotMonth);
                            }

                            // Both rows' ask cells feed the bid and both bid cells feed the ask,
                            // negated and divided. Empty pairs count as zero, as in the first leg.
                            Bid = (-(dblAskInFWRC1MonthA + dblAskFWRDSpotMonth) / Divisor); ;
                            Ask = (-(dblBidInFWRC1MonthA + dblBidFWRDSpotMonth) / Divisor); ;

                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"] = Convert.ToDouble(Bid).ToString("0.0000");
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                            sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                            sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                            if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                            if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                            nC = Bid + nA;
                            nD = Ask + nB;
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtTodayDate.Date) == 0)
                        {
                            // This branch is reached only when today is not before the spot
                            // rollover date. Swap is zero and the outright is row 0's spot, copied
                            // unformatted.
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"] = "0.0000";
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"] = "0.0000";

                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"] = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                            objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"] = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtNextDayDate.Date) == 0)
                        {
                            // Row 3's Bid% and Ask% cells must both be filled. Otherwise the FF2
                            // cells keep their earlier contents, which may be empty or left from a
                            // previous call.
                            if (Convert.ToString(l_objDataTable.Rows[3]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[3]["Ask%"]) != "")
                            {
                                string sBidNextDay = Convert.ToString(l_objDataTable.Rows[3]["nBidRate"]);
                                string sAskNextDay = Convert.ToString(l_objDataTable.Rows[3]["nAskRate"]);
                                double dblBidNextDay = 0;
                                double dblAskNextDay = 0;

                                if (sBidNextDay != "") { dblBidNextDay = Convert.ToDouble(sBidNextDay); }
                                if (sAskNextDay != "") { dblAskNextDay = Convert.ToDouble(sAskNextDay); }

                                // Bid = -ask/Divisor and Ask = -bid/Divisor, so the swap sides
                                // cross exactly as in the first leg's next-day case.
                                Bid = -dblAskNextDay / Divisor;
                                Ask = -dblBidNextDay / Divisor;

                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"] = Convert.ToDouble(Bid).ToString("0.0000");
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                                sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                                if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                                nC = Bid + nA;
                                nD = Ask + nB;
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                                objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                            }
                        }
                        else if (DateTime.Compare(dtExpiryDate.Date, dtTodayDate.Date) > 0)
                        {
                            // to find bid and ask of 2nd month.

                            if (strExchangeMonthCurrDate == strExchangeMonthSpotDate)
                            {
                                // With no break, the last matching row wins. A miss leaves the
                                // index from the first leg's search and an empty date string,
                                // whose conversion throws into the catch if that row's rates are
                                // filled.
                                for (int nCntr = 4; nCntr < l_objDataTable.Rows.Count; nCntr++)
                                {
                                    if (Convert.ToString(l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"]) == strExchangeMonthCurrDate)
                                    {
                                        nExchangeMonthIndex = nCntr;
                                        strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);

                                    }
                                }

                                if (Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]) != "")
                                {
                                    double nBidMonthSpot = 0;
                                    double nAskMonthSpot = 0;

                                    str2Day = Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]);
                                    str3Day = Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]);
                                    double nFWRC2Day = 0;
                                    double nFWRC3Day = 0;

                                    if (str2Day != "") { nFWRC2Day = Convert.ToDouble(str2Day); }
                                    if (str3Day != "") { nFWRC3Day = Convert.ToDouble(str3Day); }

                                    // Interval counts days from today to the month row's forward
                                    // date, and Days1 from today to the expiry. A zero Interval
                                    // gives an infinite or NaN result rather than an exception.
                                    DateTime dtRolloverData = Convert.ToDateTime(strRolloverDate);
                                    objTimeInterval = dtRolloverData.Date - dtTodayDate.Date;
                                    double Interval = objTimeInterval.TotalDays;

                                    objTimeDays1 = dtExpiryDate.Date - dtTodayDate.Date;
                                    double Days1 = objTimeDays1.TotalDays;

                                    // Starting from zero, Bid = rate × Days1 / Interval before the
                                    // divisor. The ask follows the same scaling on the ask cell.
                                    Bid = nBidMonthSpot + (nFWRC2Day - nBidMonthSpot) / Interval * Days1;
                                    Bid = Bid / Divisor;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"] = Convert.ToDouble(Bid).ToString("0.0000");

                                    Ask = nAskMonthSpot + (nFWRC3Day - nAskMonthSpot) / Interval * Days1;
                                    Ask = Ask / Divisor;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"] = Convert.ToDouble(Ask).ToString("0.0000");

                                    sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                    if (sBidUsdInr != "") { nA = Convert.ToDouble(sBidUsdInr); }
                                    if (sAskUsdInr != "") { nB = Convert.ToDouble(sAskUsdInr); }

                                    nC = Bid + nA;
                                    nD = Ask + nB;
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"] = Convert.ToDouble(nC).ToString("0.0000");
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"] = Convert.ToDouble(nD).ToString("0.0000");
                                }

                            }
                            else if (strExchangeMonthCurrDate != strExchangeMonthSpotDate)
                            {
                                // The shared nE and nF are reset here because the first leg may
                                // have left its previous-row rates in them.
                                nE = 0;
                                nF = 0;
                                #region To Find Symbol For the previous month
                                // Row 4 is the first row searched, so the row before a match is at
                                // least row 3. An exact month match ends the search.
                                for (int nCntr = 4; nCntr < l_objDataTable.Rows.Count; nCntr++)
                                {
                                    if (Convert.ToString(l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"]) == strExchangeMonthCurrDate)
                                    {
                                        nExchangeMonthIndex = nCntr;
                                        strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr - 1]["sLastForwardDate"]);
                                        strLastForwardDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);
                                        break;
                                    }
                                    // From row 17 on, a year-only match on the second
                                    // hyphen-separated part is accepted, as in the first leg.
                                    if (nCntr >= 17)
                                    {
                                        string[] strW = strExchangeMonthCurrDate.Split(new char[] { '-' });
                                        string strst = strW[1].ToString();
                                        string strSubString = l_objDataTable.Rows[nCntr]["sExchangeSymbolCal"].ToString();
                                        string[] strX = strSubString.Split(new char[] { '-' });
                                        string strtValue = strX[1].ToString();

                                        if (strtValue == strst)
                                        {
                                            nExchangeMonthIndex = nCntr;
                                            strRolloverDate = Convert.ToString(l_objDataTable.Rows[nCntr - 1]["sLastForwardDate"]);
                                            strLastForwardDate = Convert.ToString(l_objDataTable.Rows[nCntr]["sLastForwardDate"]);
                                            break;

                                        }
                                    }
                                }
                                #endregion

                                // Both the matched row and the row before it need filled bid and
                                // ask cells, otherwise the FF2 cells stay as they were.
                                if (Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex - 1]["nBidRate"]) != "" && Convert.ToString(l_objDataTable.Rows[nExchangeMonthIndex - 1]["nAskRate"]) != "")
                                {
                                    str1Day = l_objDataTable.Rows[nExchangeMonthIndex - 1]["nBidRate"].ToString();
                                    str2Day = l_objDataTable.Rows[nExchangeMonthIndex - 1]["nAskRate"].ToString();
                                    nE = Convert.ToDouble(str1Day);
                                    nF = Convert.ToDouble(str2Day);

                                    str2Day = l_objDataTable.Rows[nExchangeMonthIndex]["nBidRate"].ToString();
                                    str3Day = l_objDataTable.Rows[nExchangeMonthIndex]["nAskRate"].ToString();
                                    double nBid = Convert.ToDouble(str2Day);
                                    double nAsk = Convert.ToDouble(str3Day);

                                    DateTime dtRolloverDate = Convert.ToDateTime(strRolloverDate);
                                    DateTime dtLastRolloverDate = Convert.ToDateTime(strLastForwardDate);
                                    objTimeInterval = dtLastRolloverDate.Date - dtRolloverDate.Date;
                                    double Interval = objTimeInterval.TotalDays;

                                    objTimeDays1 = dtExpiryDate.Date - dtRolloverDate.Date;
                                    double Days1 = objTimeDays1.TotalDays;

                                    double BidFWForward1;
                                    BidFWForward1 = 0;
                                    // The rate moves linearly from the previous row's value at its
                                    // date to the matched row's value at its date, then is
                                    // divided. 40 and 70 over 30 days with the expiry 10 days in
                                    // gives 0.50 with a divisor of 100.
                                    BidFWForward1 = nE + (nBid - nE) / Interval * Days1;
                                    BidFWForward1 = BidFWForward1 / Divisor;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"] = Convert.ToDouble(BidFWForward1).ToString("0.0000");
                                    double AskFWForward1;
                                    AskFWForward1 = 0;
                                    AskFWForward1 = nF + (nAsk - nF) / Interval * Days1;
                                    AskFWForward1 = AskFWForward1 / Divisor;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"] = Convert.ToDouble(AskFWForward1).ToString("0.0000");

                                    sBidUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    sAskUsdInr = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                    double nSpot1Bid = 0, nSpot1Ask = 0;

                                    if (sBidUsdInr != "") { nSpot1Bid = Convert.ToDouble(sBidUsdInr); }
                                    if (sAskUsdInr != "") { nSpot1Ask = Convert.ToDouble(sAskUsdInr); }

                                    double dblFirstFWRC = BidFWForward1 + nSpot1Bid;
                                    double dblSecondFWRC = AskFWForward1 + nSpot1Ask;

                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"] = Convert.ToDouble(dblFirstFWRC).ToString("0.0000");
                                    objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"] = Convert.ToDouble(dblSecondFWRC).ToString("0.0000");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clearing the date string blocks the combined spread, while leaving the
                        // row's other cells as they were.
                        sSecondForward = "";
                    }
                }
                #endregion

                #region To Calculate FF1Bid, FF1Ask, FF1OutrightBid, FF1OutrightAsk
                // The spread is computed only when both legs passed their windows in this call and
                // all four outright cells are non-empty. These cells are read back from the row,
                // so a leg whose branch wrote nothing this time contributes values left by an
                // earlier call.
                if (sFirstForward != "" && sSecondForward != "" && Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"]) != "" && Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"]) != "" && Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightBid"]) != "" && Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2OutrightAsk"]) != "")
                {
                    DateTime dtExprityFirstDate = Convert.ToDateTime(sFirstForward);
                    DateTime dttExpiryDate = Convert.ToDateTime(sSecondForward);

                    // No ordering check is made, so Days is negative when the second date precedes
                    // the first. Dates of 31 March and 30 April give 30.
                    objTimedays = dttExpiryDate.Date - dtExprityFirstDate.Date;

                    double nDays = objTimedays.TotalDays;
                    objFWRCDataTable.Rows[nSelectedRowIndex]["Days"] = Convert.ToDouble(nDays);

                    // The shared accumulators are zeroed so an empty cell below counts as zero
                    // rather than a leftover from the leg calculations.
                    nA = 0; nB = 0; nC = 0; nD = 0; nE = 0; nF = 0;
                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"]) != "")
                    {
                        nA = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Bid"]);
                    }

                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"]) != "")
                    {
                        nB = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1Ask"]);
                    }

                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"]) != "")
                    {
                        nC = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Bid"]);
                    }

                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"]) != "")
                    {
                        nD = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF2Ask"]);
                    }

                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"]) != "")
                    {
                        nE = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightBid"]);
                    }

                    if (Convert.ToString(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"]) != "")
                    {
                        nF = Convert.ToDouble(objFWRCDataTable.Rows[nSelectedRowIndex]["FF1OutrightAsk"]);
                    }

                    double dblFWDBidValue = 0, dblFWDAskValue = 0, dblOutrightBidValue = 0, dblOutrightAskValue = 0;

                    // The spread crosses the sides: bid = second-leg bid minus first-leg ask, and
                    // ask = second-leg ask minus first-leg bid. With FF1 at 0.15/0.18 and FF2 at
                    // 0.50/0.55, the results are 0.32 and 0.40.
                    dblFWDBidValue = nC - nB;
                    dblFWDAskValue = nD - nA;

                    // The forward-forward outright adds the spread to the first leg's outright. A
                    // first-leg outright of 83.25/83.30 with that spread gives 83.57/83.70.
                    dblOutrightBidValue = nE + dblFWDBidValue;
                    dblOutrightAskValue = nF + dblFWDAskValue;

                    objFWRCDataTable.Rows[nSelectedRowIndex]["FFBid"] = Convert.ToDouble(dblFWDBidValue).ToString("0.0000");
                    objFWRCDataTable.Rows[nSelectedRowIndex]["FFAsk"] = Convert.ToDouble(dblFWDAskValue).ToString("0.0000");
                    objFWRCDataTable.Rows[nSelectedRowIndex]["FFOutrightBid"] = Convert.ToDouble(dblOutrightBidValue).ToString("0.0000");
                    objFWRCDataTable.Rows[nSelectedRowIndex]["FFOutrightAsk"] = Convert.ToDouble(dblOutrightAskValue).ToString("0.0000");
                }
                #endregion

                // The table is written back under the "Month End Rates" key, so the computed cells
                // are what later calls and readers of this hashtable see.
                m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#Month End Rates"] = objFWRCDataTable;
                // The row index and the table go to SendToExcelFwdFwdDateData. For EURINR, GBPINR
                // and JPYINR names, the currency passed loses its last two characters, matching
                // the trimmed holiday key for EURINR. GBPINR and JPYINR pass the named constant as
                // the last argument instead of 100.
                if (f_strCurrencyName.Contains("EURINR"))
                {
                    SendToExcelFwdFwdDateData(objFWRCDataTable, nSelectedRowIndex, 0, f_strCurrencyName.Remove((f_strCurrencyName.Length) - 2, 2), "Month End Rates", f_nQuoteFormat, f_objArrayListWindowHandle, 100);
                }
                else if (f_strCurrencyName.Contains("GBPINR") || f_strCurrencyName.Contains("JPYINR"))
                {
                    SendToExcelFwdFwdDateData(objFWRCDataTable, nSelectedRowIndex, 0, f_strCurrencyName.Remove((f_strCurrencyName.Length) - 2, 2), "Month End Rates", f_nQuoteFormat, f_objArrayListWindowHandle, RALRAVEL_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                }
                else
                {
                    SendToExcelFwdFwdDateData(objFWRCDataTable, nSelectedRowIndex, 0, f_strCurrencyName, "Month End Rates", f_nQuoteFormat, f_objArrayListWindowHandle, 100);
                }
            }
            catch (Exception objException)
            {
                // Only the exception message is logged; nothing is rethrown. The caller sees a
                // normal return, and the Excel send is skipped for any failure before it.
                CErrorLog.WriteLog(@"ExcelRTD.cs", "CalculateFwdFwdRateInTPContributor()", objException.Message, ErrorType.GUIException);
            }
        }
    }
}
