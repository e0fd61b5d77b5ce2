/*
 * Recomputes the spot rate, swap points and forward rates of the rows in a currency's cached
 * "Month Wise Rates" table when a new rate arrives. When f_nOnlineFlag is 1, each changed row is
 * also pushed to Excel through SendToExcelBrokenDateData. The cached table, the holiday lists and
 * the four boundary dates all come from shared hashtables keyed by currency name, and the method
 * writes into the cached table in place. A trimmed symbol of the expected length takes a spot
 * path, which applies m_dbBuyRate and m_dbSellRate to the swap points already in each row. Any
 * other symbol takes a swap path that rebuilds rows from the source table: row 0 gives spot, rows
 * 1 and 2 serve dates before spot, and tenors from index 3 are interpolated for dates after spot.
 * Any exception stops the loop and is only logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using TickerPlant_Common;
using System.Collections;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// l_objDataTable is the source rate table whose sLastForwardDate, Days, nBidRate,
        /// nAskRate, Bid% and Ask% columns feed the swap path. f_nRowNumber picks the source row
        /// whose sLastForwardDate decides which after-spot rows are touched. m_dbBuyRate and
        /// m_dbSellRate are read only on the spot path. f_nDefaultDivisionFactor scales raw source
        /// rates into swap points on the swap path, and f_nOnlineFlag must be 1 for rows to be
        /// pushed to Excel.
        /// </summary>
        private void LiveUpdateBrokenDateData(DataTable l_objDataTable, string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowNumber, string f_strCurrencyName, int f_nDefaultDivisionFactor, short f_nOnlineFlag)
        {
            // Every failure below lands in the single catch at the end and stops the row loop.
            // This covers a missing cached table, an unparsable date or number, and a bad cast.
            // Rows already handled in this call keep their new values; later rows are not updated
            // until the next call.
            try
            {
                DataTable l_objDataTable1 = new DataTable();
                // The hashtable holds a reference to the cached table, so every cell write below
                // changes the stored table directly. If the key is absent, the Hashtable indexer
                // returns null and the first Rows access throws into the catch.
                l_objDataTable1 = (DataTable)m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"];

                // These builders start empty, so GetValidDateCalculate always receives a non-null
                // holiday text even when the currency has no holiday entry.
                StringBuilder l_strHoliday = new StringBuilder();
                StringBuilder l_strCurrencyHoliday = new StringBuilder();
                StringBuilder l_strUSDHoliday = new StringBuilder();

                DateTime l_dtStartDate = new DateTime();
                DateTime l_dtEndDate = new DateTime();
                DateTime l_dtSpotStartDate = new DateTime();
                DateTime l_dtSpotEndDate = new DateTime();

                double l_dbNoOfDays = 0;

                // A currency with no holiday entry, or with fewer than three builders in its list,
                // leaves l_strHoliday empty. Only the first builder of the list is used anywhere
                // in this method.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objHolidayList = new ArrayList();
                    l_objHolidayList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    if (l_objHolidayList.Count >= 3)
                    {
                        l_strHoliday = (StringBuilder)l_objHolidayList[0];
                        l_strCurrencyHoliday = (StringBuilder)l_objHolidayList[1];
                        l_strUSDHoliday = (StringBuilder)l_objHolidayList[2];
                    }
                }
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objDateTimeList = new ArrayList();

                    l_objDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    // The list must hold exactly four values, in the order start, end, spot start
                    // and spot end. With any other count all four dates stay at DateTime's default
                    // value. Every row date then passes the lower bound check against the start
                    // date.
                    if (l_objDateTimeList.Count == 4)
                    {
                        l_dtStartDate = Convert.ToDateTime(l_objDateTimeList[0]);
                        l_dtEndDate = Convert.ToDateTime(l_objDateTimeList[1]);
                        l_dtSpotStartDate = Convert.ToDateTime(l_objDateTimeList[2]);
                        l_dtSpotEndDate = Convert.ToDateTime(l_objDateTimeList[3]);
                    }
                }

                // The swap path recomputes this span from the date parts just before comparing it,
                // so the value set here is not the one that is compared.
                l_dbNoOfDays = (l_dtSpotEndDate - l_dtSpotStartDate).TotalDays;

                // Each cached row is handled on its own. Every branch that changes a row stores
                // the table back and may push that one row to Excel, so Excel receives rows one at
                // a time in table order.
                for (int l_unCounter = 0; l_unCounter < l_objDataTable1.Rows.Count; l_unCounter++)
                {
                    // These are declared inside the loop, so swap points, bracket rates, day
                    // counts and l_nDaysFlag restart at zero or empty for each row. An empty swap
                    // cell therefore counts as 0 instead of carrying over a value from the
                    // previous row.
                    string l_strLastForwardDates = "";
                    string l_strLastForwardDate1 = "";
                    string l_strLastForwardDate2 = "";
                    string l_strBidRate = "";
                    string l_strAskRate = "";
                    string l_strBidRate1 = "";
                    string l_strAskRate1 = "";
                    string l_strBidRate4 = "";
                    string l_strAskRate4 = "";
                    double l_dbSwapPointBid = 0;
                    double l_dbSwapPointAsk = 0;
                    double l_dbBidRate1 = 0;
                    double l_dbAskRate1 = 0;
                    int l_unNextCounter = 0;
                    TimeSpan l_ObjSpanNoOfDays = new TimeSpan();
                    TimeSpan l_objSpanNoOfDays1 = new TimeSpan();
                    TimeSpan l_objSpanNoOfDays2 = new TimeSpan();
                    double l_dbNoOfDays1 = 0;
                    double l_dbNoOfDays2 = 0;
                    double l_dbNoOfDays3 = 0;
                    double l_dbBidRateCal = 0;
                    double l_dbAskRateCal = 0;
                    double l_dbSpotBidRateCal = 0;
                    double l_dbSpotAskRateCal = 0;
                    string l_strCompositeBidRate = "";
                    string l_strCompositeAskRate = "";
                    double l_dbBidRate4 = 0;
                    double l_dbAskRate4 = 0;
                    double l_dbBidRateCal1 = 0;
                    double l_dbAskRateCal1 = 0;
                    int l_nDaysFlag = 0;
                    string l_strLastColumn = "";
                    bool l_bCoupleFlag = false;
                    int l_nCompositeRow = 0;

                    // The test uses the same symbol for every row, so all rows in one call take
                    // the same path. A trimmed symbol containing COMP must be exactly 10
                    // characters long, and any other symbol exactly 7, to take the spot path.
                    // Every other length goes to the swap path.
                    if (m_strCompositeSymbol.Trim().Contains("COMP"))
                        l_nCompositeRow = 10;
                    else
                        l_nCompositeRow = 7;

                    if (m_strCompositeSymbol.Trim().Length == l_nCompositeRow)
                    {
                        // On this path a row is changed only if both of its spot cells already
                        // hold text. A spot tick therefore never fills a row that the swap path
                        // has not populated yet.
                        string l_strUpDateBidRate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"]);
                        string l_strUpDateAskRate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"]);

                        if (l_strUpDateBidRate != "" && l_strUpDateAskRate != "")
                        {
                            // Parsing the old spot values makes a non-numeric spot cell throw into
                            // the catch before the row is changed.
                            double dblSpotBidRate = Convert.ToDouble(l_strUpDateBidRate);

                            double dblSpotAskRate = Convert.ToDouble(l_strUpDateAskRate);


                            // Five decimals are used only when the symbol lacks INR and Excel has
                            // registered the FWRC1 request for this currency's Month Wise Rates;
                            // otherwise four. The same test sets the precision of every write in
                            // this method, except the fixed 0.0000 swap strings written on the
                            // spot start date.
                            if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(m_dbBuyRate).ToString("0.00000");
                                l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(m_dbSellRate).ToString("0.00000");
                            }
                            else
                            {
                                l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                                l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(m_dbSellRate).ToString("0.0000");
                            }
                            // Swap points are not recalculated on this path. The values already
                            // stored in the row are reused, and an empty cell counts as 0.
                            string l_strUpdateSwapPointBid = l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"].ToString();
                            string l_strUpdateSwapPointAsk = l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"].ToString();

                            if (l_strUpdateSwapPointBid != "")
                            {
                                l_dbSwapPointBid = Convert.ToDouble(l_strUpdateSwapPointBid);
                            }
                            if (l_strUpdateSwapPointAsk != "")
                            {
                                l_dbSwapPointAsk = Convert.ToDouble(l_strUpdateSwapPointAsk);
                            }

                            double l_dbBidRateCal2 = 0;
                            double l_dbAskRateCal2 = 0;

                            string l_strBrokenDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);
                            // DateTime.Parse throws on text it cannot read, which ends the method
                            // through the catch.
                            DateTime l_dtfBrokenDate = DateTime.Parse(l_strBrokenDate);

                            // Rows on the start or end date subtract the opposite side's swap
                            // point; all other rows add the same side's. Example with buy 83.2500,
                            // sell 83.2600, swap bid 0.12 and swap ask 0.14: a normal row gets
                            // 83.37 and 83.40. A start or end date row gets 83.25 - 0.14 = 83.11
                            // and 83.26 - 0.12 = 83.14.
                            if (DateTime.Compare(l_dtfBrokenDate.Date, l_dtEndDate.Date) == 0 || DateTime.Compare(l_dtfBrokenDate.Date, l_dtStartDate.Date) == 0)
                            {
                                l_dbBidRateCal2 = m_dbBuyRate - l_dbSwapPointAsk;
                                l_dbAskRateCal2 = m_dbSellRate - l_dbSwapPointBid;
                            }
                            else
                            {
                                l_dbBidRateCal2 = m_dbBuyRate + l_dbSwapPointBid;
                                l_dbAskRateCal2 = m_dbSellRate + l_dbSwapPointAsk;
                            }
                            if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = l_dbBidRateCal2.ToString("0.00000");
                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = l_dbAskRateCal2.ToString("0.00000");
                            }
                            else
                            {
                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = l_dbBidRateCal2.ToString("0.0000");
                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = l_dbAskRateCal2.ToString("0.0000");
                            }

                            // This writes the same table reference back under its key. The cell
                            // writes above have already changed that stored object.
                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objDataTable1;

                            // The row's Date text, exactly as stored, is part of the FWRC2 key. A
                            // row is pushed only when that text matches the date text in a
                            // registered FWRC2 request.
                            string l_strKeyDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);

                            if (f_nOnlineFlag == 1)
                            {
                                if (m_objExcelRequestCollection.Contains("FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"))
                                {
                                    // The registered value is cast to a list of IntPtr handles and
                                    // passed on together with the row index. A value of any other
                                    // type throws InvalidCastException into the catch.
                                    List<IntPtr> l_objRtdStatus = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"];
                                        SendToExcelBrokenDateData(l_objDataTable1, l_unCounter, 1, l_strKeyDate, f_strCurrencyName, "Month Wise Rates", l_objRtdStatus);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The source row named by f_nRowNumber supplies the reference date that
                        // sets l_nDaysFlag for after-spot rows. It is parsed for every cached row,
                        // even rows that end up skipped, so an unparsable value stops the whole
                        // method.
                        string l_strLastForwardDate = l_objDataTable.Rows[f_nRowNumber]["sLastForwardDate"].ToString();
                        DateTime l_dtLastForwardDate = Convert.ToDateTime(l_strLastForwardDate);

                        string l_strDate1 = l_objDataTable1.Rows[l_unCounter]["Date"].ToString();
                        // All comparisons below use only the Date part, so any time of day stored
                        // in the cell does not affect which branch a row takes.
                        DateTime l_dtDate1 = Convert.ToDateTime(l_strDate1);

                        // A row goes further only when GetValidDateCalculate returns false for its
                        // date, checked against the currency's holiday text.
                        bool validDate = GetValidDateCalculate(l_dtDate1, l_strHoliday);

                        // The last source row's sLastForwardDate is the upper bound, inclusive.
                        // Rows dated after the longest tenor in the source table are left
                        // untouched.
                        string l_strLastDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                        DateTime l_dtLastDate = Convert.ToDateTime(l_strLastDate);

                        if (DateTime.Compare(l_dtDate1.Date, l_dtStartDate.Date) >= 0 && (validDate == false) && DateTime.Compare(l_dtDate1.Date, l_dtLastDate.Date) <= 0)
                        {
                            // The order of these tests matters. After-spot dates are handled first
                            // and the spot start date second. The end date and start date branches
                            // are reached only for dates before the spot start date, because equal
                            // or later dates are already taken by the earlier tests.
                            if (DateTime.Compare(l_dtDate1.Date, l_dtSpotStartDate.Date) > 0)
                            {
                                // After-spot rows are recalculated only when the reference date
                                // from f_nRowNumber is itself after the spot start date.
                                if (DateTime.Compare(l_dtLastForwardDate.Date, l_dtSpotStartDate.Date) > 0)
                                {
                                    // days1 is the row's whole-day distance from spot start. It is
                                    // matched against the source Days column to find the row's
                                    // tenor and is later written to the row's Days cell.
                                    l_ObjSpanNoOfDays = l_dtDate1.Date - l_dtSpotStartDate.Date;
                                    l_dbNoOfDays1 = l_ObjSpanNoOfDays.TotalDays;
                                    l_ObjSpanNoOfDays = l_dtSpotEndDate.Date - l_dtSpotStartDate.Date;
                                    l_dbNoOfDays = l_ObjSpanNoOfDays.TotalDays;
                                    // Equal spans mean the row falls exactly on the spot end date.
                                    // The bracket then runs from the spot start date to the first
                                    // tenor whose Days is at least that span. The lower bracket
                                    // rates stay 0, so the result is a straight proportion of that
                                    // tenor's rates.
                                    if (l_dbNoOfDays == l_dbNoOfDays1)
                                    {
                                        // Source rows 0 to 2 are read directly elsewhere: row 0 as
                                        // spot, and rows 1 and 2 for dates before spot. Tenor
                                        // searches therefore start at index 3.
                                        for (int l_uncount1 = 3; l_uncount1 < l_objDataTable.Rows.Count; l_uncount1++)
                                        {
                                            if (Convert.ToDouble(l_objDataTable.Rows[l_uncount1]["Days"]) >= l_dbNoOfDays1)
                                            {
                                                l_unNextCounter = l_uncount1;
                                                l_strLastForwardDates = l_objDataTable.Rows[l_uncount1]["sLastForwardDate"].ToString();
                                                break;
                                            }
                                        }
                                        // If no tenor reaches the span, the date text is still
                                        // empty at this point. Parsing it throws and ends the
                                        // method through the catch.
                                        DateTime l_dtLastForwardDates = Convert.ToDateTime(l_strLastForwardDates);
                                        // l_nDaysFlag becomes 1 only when the reference row is the
                                        // bracketing tenor. A tick on any other tenor leaves this
                                        // row as it was.
                                        if (DateTime.Compare(l_dtLastForwardDate.Date, l_dtLastForwardDates.Date) == 0)
                                        {
                                            l_nDaysFlag = 1;
                                        }
                                        // days3 is the full bracket width measured from spot
                                        // start, and days2 is this row's distance from spot start.
                                        // For a spot end row the two differ only when the chosen
                                        // tenor lies after the spot end date.
                                        l_objSpanNoOfDays1 = l_dtLastForwardDates.Date - l_dtSpotStartDate.Date;
                                        l_dbNoOfDays3 = l_objSpanNoOfDays1.TotalDays;
                                        l_objSpanNoOfDays2 = l_dtDate1.Date - l_dtSpotStartDate.Date;
                                        l_dbNoOfDays2 = l_objSpanNoOfDays2.TotalDays;
                                    }
                                    else
                                    {
                                        // Otherwise the row falls between two tenors. The first
                                        // source row whose Days reaches the row's distance from
                                        // spot is the upper candidate, and the row before it is
                                        // the lower candidate.
                                        for (int l_uncount1 = 3; l_uncount1 < l_objDataTable.Rows.Count; l_uncount1++)
                                        {
                                            if (Convert.ToDouble(l_objDataTable.Rows[l_uncount1]["Days"]) >= l_dbNoOfDays1)
                                            {
                                                l_unNextCounter = l_uncount1;
                                                // When the match is at index 3, the lower candidate
                                                // is row 2 and the backward walk below does not run.
                                                // The lower rates then stay 0 and the lower date is
                                                // row 2's sLastForwardDate.
                                                l_strLastForwardDates = l_objDataTable.Rows[l_uncount1 - 1]["sLastForwardDate"].ToString();
                                                l_strLastForwardDate1 = l_objDataTable.Rows[l_uncount1]["sLastForwardDate"].ToString();

                                                // Walks back to the nearest earlier tenor with both
                                                // rates filled. That tenor replaces the lower
                                                // bracket date and supplies the lower rates; tenors
                                                // missing either side are skipped.
                                                for (int l_uncount2 = l_uncount1 - 1; l_uncount2 >= 3; l_uncount2--)
                                                {
                                                    if (l_objDataTable.Rows[l_uncount2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_uncount2]["nAskRate"].ToString() != "")
                                                    {
                                                        l_strLastForwardDates = l_objDataTable.Rows[l_uncount2]["sLastForwardDate"].ToString();
                                                        l_strBidRate1 = l_objDataTable.Rows[l_uncount2]["nBidRate"].ToString();
                                                        l_strAskRate1 = l_objDataTable.Rows[l_uncount2]["nAskRate"].ToString();
                                                        l_dbBidRate1 = Convert.ToDouble(l_strBidRate1.ToString());
                                                        l_dbAskRate1 = Convert.ToDouble(l_strAskRate1.ToString());
                                                        break;
                                                    }
                                                }
                                                // Walks forward from the candidate to the nearest
                                                // tenor with both rates filled, which becomes the
                                                // upper bracket. If none is found, l_unNextCounter
                                                // stays on the candidate, whose missing rate then
                                                // fails the check below and leaves the row
                                                // unchanged.
                                                for (int l_uncount3 = l_uncount1; l_uncount3 < l_objDataTable.Rows.Count; l_uncount3++)
                                                {
                                                    if (l_objDataTable.Rows[l_uncount3]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_uncount3]["nAskRate"].ToString() != "")
                                                    {
                                                        l_unNextCounter = l_uncount3;
                                                        l_strLastForwardDate1 = l_objDataTable.Rows[l_uncount3]["sLastForwardDate"].ToString();
                                                        break;
                                                    }
                                                }
                                                // Only the first tenor whose Days reaches the
                                                // distance is used; later rows are not examined.
                                                break;
                                            }
                                        }
                                        DateTime l_dtLastForwardDates = Convert.ToDateTime(l_strLastForwardDates);
                                        DateTime l_dtLastForwardDate1 = Convert.ToDateTime(l_strLastForwardDate1);
                                        // The row is recalculated only if the reference date
                                        // equals one of the two bracketing tenors, taken after any
                                        // tenors with missing rates were skipped.
                                        if (DateTime.Compare(l_dtLastForwardDate.Date, l_dtLastForwardDates.Date) == 0 || DateTime.Compare(l_dtLastForwardDate.Date, l_dtLastForwardDate1.Date) == 0)
                                        {
                                            l_nDaysFlag = 1;
                                        }
                                        // Width and offset are both measured from the lower
                                        // bracket date. Example: with the lower tenor 30 days
                                        // after spot, the upper tenor 60 days after spot and the
                                        // row 40 days after spot, days3 = 30 and days2 = 10.
                                        l_objSpanNoOfDays1 = l_dtLastForwardDate1.Date - l_dtLastForwardDates.Date;
                                        l_dbNoOfDays3 = l_objSpanNoOfDays1.TotalDays;
                                        l_objSpanNoOfDays2 = l_dtDate1.Date - l_dtLastForwardDates.Date;
                                        l_dbNoOfDays2 = l_objSpanNoOfDays2.TotalDays;
                                    }
                                    // The upper tenor must hold both rates, otherwise nothing on
                                    // this row changes.
                                    if (l_objDataTable.Rows[l_unNextCounter]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_unNextCounter]["nAskRate"].ToString() != "")
                                    {
                                        if (l_nDaysFlag == 1)
                                        {
                                            // Spot rates come from source row 0. An empty cell
                                            // leaves that side at 0.
                                            string l_strForwardSwapPointBid = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"]);
                                            string l_strForwardSwapPointAsk = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"]);
                                            l_strBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                            l_strAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                            if (l_strBidRate != "")
                                            {
                                                l_dbSpotBidRateCal = Convert.ToDouble(l_strBidRate);
                                            }
                                            if (l_strAskRate != "")
                                            {
                                                l_dbSpotAskRateCal = Convert.ToDouble(l_strAskRate);
                                            }
                                            // Both sides of this test write the same spot values
                                            // and set Days to days1. The row's spot and Days are
                                            // therefore refreshed whether or not the row already
                                            // holds swap points.
                                            if (l_strForwardSwapPointBid == "" && l_strForwardSwapPointAsk == "")
                                            {
                                                if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                {
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");

                                                }
                                                else
                                                {
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                                }
                                                l_objDataTable1.Rows[l_unCounter]["Days"] = l_dbNoOfDays1.ToString();
                                            }
                                            else
                                            {
                                                if (l_strForwardSwapPointBid != "")
                                                {
                                                    l_dbSwapPointBid = Convert.ToDouble(l_strForwardSwapPointBid);
                                                }
                                                if (l_strForwardSwapPointAsk != "")
                                                {
                                                    l_dbSwapPointAsk = Convert.ToDouble(l_strForwardSwapPointAsk);
                                                }
                                                if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                {
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                                }
                                                else
                                                {
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                                    l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");

                                                }
                                                l_objDataTable1.Rows[l_unCounter]["Days"] = l_dbNoOfDays1.ToString();
                                            }

                                            // The upper tenor's raw rates are the end point of the
                                            // interpolation.
                                            l_strBidRate4 = l_objDataTable.Rows[l_unNextCounter]["nBidRate"].ToString();
                                            l_strAskRate4 = l_objDataTable.Rows[l_unNextCounter]["nAskRate"].ToString();

                                            double l_dbBidRate41 = 0;
                                            double l_dbAskRate41 = 0;
                                            double l_dbBidRate42 = 0;
                                            double l_dbAskRate42 = 0;
                                            if (l_strBidRate4 != "")
                                            {
                                                l_dbBidRate4 = Convert.ToDouble(l_strBidRate4.ToString());
                                            }
                                            if (l_strAskRate4 != "")
                                            {
                                                l_dbAskRate4 = Convert.ToDouble(l_strAskRate4.ToString());
                                            }


                                            if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                            {
                                                // Interpolates linearly between the bracket rates,
                                                // scales the result by the division factor, then
                                                // adds spot. Example: lower bid 20, upper bid 50,
                                                // days3 30 and days2 10 give 20 + 30 / 30 * 10 = 30.
                                                // With factor 100 the swap bid is 0.30, and with
                                                // spot bid 83.25 the forward bid is 83.55. These are
                                                // double divisions, so a days3 or factor of 0 yields
                                                // infinity or NaN rather than an exception.
                                                l_dbBidRate41 = l_dbBidRate1 + (l_dbBidRate4 - l_dbBidRate1) / l_dbNoOfDays3 * l_dbNoOfDays2;
                                                l_dbBidRate41 = l_dbBidRate41 / (double)f_nDefaultDivisionFactor;
                                                l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRate41).ToString("0.00000");
                                                l_dbAskRate41 = l_dbAskRate1 + (l_dbAskRate4 - l_dbAskRate1) / l_dbNoOfDays3 * l_dbNoOfDays2;
                                                l_dbAskRate41 = l_dbAskRate41 / (double)f_nDefaultDivisionFactor;
                                                l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRate41).ToString("0.00000");
                                                l_dbBidRate42 = l_dbBidRate41 + l_dbSpotBidRateCal;
                                                l_dbAskRate42 = l_dbAskRate41 + l_dbSpotAskRateCal;
                                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRate42).ToString("0.00000");
                                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRate42).ToString("0.00000");
                                            }
                                            else
                                            {
                                                // Same calculation as the branch above, differing
                                                // only in the four-decimal format.
                                                l_dbBidRate41 = l_dbBidRate1 + (l_dbBidRate4 - l_dbBidRate1) / l_dbNoOfDays3 * l_dbNoOfDays2;
                                                l_dbBidRate41 = l_dbBidRate41 / (double)f_nDefaultDivisionFactor;
                                                l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRate41).ToString("0.0000");
                                                l_dbAskRate41 = l_dbAskRate1 + (l_dbAskRate4 - l_dbAskRate1) / l_dbNoOfDays3 * l_dbNoOfDays2;
                                                l_dbAskRate41 = l_dbAskRate41 / (double)f_nDefaultDivisionFactor;
                                                l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRate41).ToString("0.0000");
                                                l_dbBidRate42 = l_dbBidRate41 + l_dbSpotBidRateCal;
                                                l_dbAskRate42 = l_dbAskRate41 + l_dbSpotAskRateCal;
                                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRate42).ToString("0.0000");
                                                l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRate42).ToString("0.0000");
                                            }

                                            // Stores the same reference back before the row is
                                            // offered to Excel.
                                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objDataTable1;

                                            string l_strKeyDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);

                                            if (f_nOnlineFlag == 1)
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"))
                                                {
                                                    List<IntPtr> l_objRtdStatus = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"];
                                                        SendToExcelBrokenDateData(l_objDataTable1, l_unCounter, 1, l_strKeyDate, f_strCurrencyName, "Month Wise Rates", l_objRtdStatus);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            else if (DateTime.Compare(l_dtDate1.Date, l_dtSpotStartDate.Date) == 0)
                            {
                                // On the spot start date the row is filled only when both of its
                                // swap cells are empty. A row that already holds swap points keeps
                                // them and is not pushed.
                                string l_strForwardSwapPointBid = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"]);
                                string l_strForwardSwapPointAsk = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"]);
                                l_strBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();

                                if (l_strBidRate != "")
                                {
                                    l_dbSpotBidRateCal = Convert.ToDouble(l_strBidRate);
                                }
                                if (l_strAskRate != "")
                                {
                                    l_dbSpotAskRateCal = Convert.ToDouble(l_strAskRate);
                                }
                                if (l_strForwardSwapPointBid == "" && l_strForwardSwapPointAsk == "")
                                {
                                    if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                        // Swap points are zero on the spot date itself, so the
                                        // forward rates equal spot. The zero strings have four
                                        // decimals in both precision branches.
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = "0.0000";
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = "0.0000";
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = "0.0000";
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = "0.0000";
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                    }
                                    // Days is cleared for the spot start row, and the end date and
                                    // start date rows below clear it too.
                                    l_objDataTable1.Rows[l_unCounter]["Days"] = "";

                                    m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objDataTable1;

                                    string l_strKeyDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);

                                    if (f_nOnlineFlag == 1)
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"))
                                        {
                                            List<IntPtr> l_objRtdStatus = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"];
                                                SendToExcelBrokenDateData(l_objDataTable1, l_unCounter, 1, l_strKeyDate, f_strCurrencyName, "Month Wise Rates", l_objRtdStatus);
                                        }
                                    }
                                }
                            }
                            else if (DateTime.Compare(l_dtDate1.Date, l_dtEndDate.Date) == 0)
                            {
                                // The end date row is recalculated only when source row 2 has both
                                // Bid% and Ask% filled. Its nBidRate and nAskRate are then parsed
                                // without a check, so an empty one throws into the catch.
                                if (Convert.ToString(l_objDataTable.Rows[2]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[2]["Ask%"]) != "")
                                {
                                    string l_strForwardSwapPointBid = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"]);
                                    string l_strForwardSwapPointAsk = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"]);
                                    l_strBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_strAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    if (l_strBidRate != "")
                                    {
                                        l_dbSpotBidRateCal = Convert.ToDouble(l_strBidRate);
                                    }
                                    if (l_strAskRate != "")
                                    {
                                        l_dbSpotAskRateCal = Convert.ToDouble(l_strAskRate);
                                    }
                                    // Both sides of this test write the same spot values and clear
                                    // Days. The swap points written below replace whatever the row
                                    // held before.
                                    if (l_strForwardSwapPointBid == "" && l_strForwardSwapPointAsk == "")
                                    {
                                        if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                            l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                        }
                                        else
                                        {
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                            l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                        }
                                    }
                                    else
                                    {

                                        if (l_strForwardSwapPointBid != "")
                                        {
                                            l_dbSwapPointBid = Convert.ToDouble(l_strForwardSwapPointBid);
                                        }
                                        if (l_strForwardSwapPointAsk != "")
                                        {
                                            l_dbSwapPointAsk = Convert.ToDouble(l_strForwardSwapPointAsk);
                                        }
                                        if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                            l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                        }
                                        else
                                        {
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                            l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                            l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                        }
                                    }
                                    // Swap points come straight from source row 2, scaled by the
                                    // division factor, and are subtracted crosswise from spot.
                                    // Example: row 2 bid 12 and ask 15 with factor 100 give 0.12
                                    // and 0.15. With spot 83.25 and 83.26 the forward bid is 83.25
                                    // - 0.15 = 83.10 and the forward ask is 83.26 - 0.12 = 83.14.
                                    l_dbBidRateCal = Convert.ToDouble(l_objDataTable.Rows[2]["nBidRate"].ToString());
                                    l_dbAskRateCal = Convert.ToDouble(l_objDataTable.Rows[2]["nAskRate"].ToString());

                                    l_dbBidRateCal = l_dbBidRateCal / f_nDefaultDivisionFactor;
                                    l_dbAskRateCal = l_dbAskRateCal / f_nDefaultDivisionFactor;

                                    if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRateCal).ToString("0.00000");
                                        l_dbBidRateCal1 = l_dbSpotBidRateCal - l_dbAskRateCal;
                                        l_dbAskRateCal1 = l_dbSpotAskRateCal - l_dbBidRateCal;
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRateCal1).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRateCal1).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRateCal).ToString("0.0000");
                                        l_dbBidRateCal1 = l_dbSpotBidRateCal - l_dbAskRateCal;
                                        l_dbAskRateCal1 = l_dbSpotAskRateCal - l_dbBidRateCal;

                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRateCal1).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRateCal1).ToString("0.0000");
                                    }

                                    // Stores the reference and, when online, pushes this row as in
                                    // the other branches.
                                    m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objDataTable1;

                                    string l_strKeyDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);
                                    if (f_nOnlineFlag == 1)
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"))
                                        {
                                            List<IntPtr> l_objRtdStatus = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"];
                                                SendToExcelBrokenDateData(l_objDataTable1, l_unCounter, 1, l_strKeyDate, f_strCurrencyName, "Month Wise Rates", l_objRtdStatus);
                                        }
                                    }
                                }
                            }
                            else if (DateTime.Compare(l_dtDate1.Date, l_dtStartDate.Date) == 0)
                            {
                                // The start date row combines source rows 1 and 2. If either side
                                // of a pair is empty, both sides of that pair count as 0. Spot
                                // rates, by contrast, are checked one side at a time.
                                l_strCompositeBidRate = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
                                l_strCompositeAskRate = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
                                string l_strTODBidRate = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
                                string l_strTODAskRate = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);
                                l_dbBidRate4 = 0;
                                l_dbAskRate4 = 0;
                                double l_dbTODBidRate = 0;
                                double l_dbTODAskRate = 0;
                                if (l_strCompositeBidRate != "" && l_strCompositeAskRate != "")
                                {
                                    l_dbBidRate4 = Convert.ToDouble(l_strCompositeBidRate);
                                    l_dbAskRate4 = Convert.ToDouble(l_strCompositeAskRate);
                                }
                                if (l_strTODBidRate != "" && l_strTODAskRate != "")
                                {
                                    l_dbTODBidRate = Convert.ToDouble(l_strTODBidRate);
                                    l_dbTODAskRate = Convert.ToDouble(l_strTODAskRate);
                                }
                                string l_strForwardSwapPointBid = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"]);
                                string l_strForwardSwapPointAsk = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"]);
                                l_strBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                l_strAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                if (l_strBidRate != "")
                                {
                                    l_dbSpotBidRateCal = Convert.ToDouble(l_strBidRate);
                                }
                                if (l_strAskRate != "")
                                {
                                    l_dbSpotAskRateCal = Convert.ToDouble(l_strAskRate);
                                }
                                if (l_strForwardSwapPointBid == "" && l_strForwardSwapPointAsk == "")
                                {
                                    if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                    }
                                    else
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                    }
                                }
                                else
                                {
                                    if (l_strForwardSwapPointBid != "")
                                    {
                                        l_dbSwapPointBid = Convert.ToDouble(l_strForwardSwapPointBid);
                                    }
                                    if (l_strForwardSwapPointAsk != "")
                                    {
                                        l_dbSwapPointAsk = Convert.ToDouble(l_strForwardSwapPointAsk);
                                    }
                                    if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.00000");
                                        l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                    }
                                    else
                                    {
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_BID"] = Convert.ToDouble(l_dbSpotBidRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["SPOT_RATE_ASK"] = Convert.ToDouble(l_dbSpotAskRateCal).ToString("0.0000");
                                        l_objDataTable1.Rows[l_unCounter]["Days"] = "";
                                    }
                                }
                                // Example: row 1 bid 10 and ask 12 plus row 2 bid 12 and ask 15
                                // give 22 and 27, which is 0.22 and 0.27 with factor 100. With
                                // spot 83.25 and 83.26 the forward bid is 83.25 - 0.27 = 82.98 and
                                // the forward ask is 83.26 - 0.22 = 83.04.
                                l_dbBidRateCal = l_dbBidRate4 + l_dbTODBidRate;
                                l_dbAskRateCal = l_dbAskRate4 + l_dbTODAskRate;
                                l_dbBidRateCal = l_dbBidRateCal / f_nDefaultDivisionFactor;
                                l_dbAskRateCal = l_dbAskRateCal / f_nDefaultDivisionFactor;
                                if (!m_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRateCal).ToString("0.00000");
                                    l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRateCal).ToString("0.00000");
                                    l_dbBidRateCal1 = l_dbSpotBidRateCal - l_dbAskRateCal;
                                    l_dbAskRateCal1 = l_dbSpotAskRateCal - l_dbBidRateCal;
                                    l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRateCal1).ToString("0.00000");
                                    l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRateCal1).ToString("0.00000");
                                }
                                else
                                {
                                    l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_BID"] = Convert.ToDouble(l_dbBidRateCal).ToString("0.0000");
                                    l_objDataTable1.Rows[l_unCounter]["SWAP_POINT_ASK"] = Convert.ToDouble(l_dbAskRateCal).ToString("0.0000");
                                    l_dbBidRateCal1 = l_dbSpotBidRateCal - l_dbAskRateCal;
                                    l_dbAskRateCal1 = l_dbSpotAskRateCal - l_dbBidRateCal;
                                    l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_BID"] = Convert.ToDouble(l_dbBidRateCal1).ToString("0.0000");
                                    l_objDataTable1.Rows[l_unCounter]["FORWARD_RATE_ASK"] = Convert.ToDouble(l_dbAskRateCal1).ToString("0.0000");
                                }

                                // The start date row is stored and pushed like the other
                                // recalculated rows.
                                m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objDataTable1;

                                string l_strKeyDate = Convert.ToString(l_objDataTable1.Rows[l_unCounter]["Date"]);
                                if (f_nOnlineFlag == 1)
                                {
                                    if (m_objExcelRequestCollection.Contains("FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"))
                                    {
                                        List<IntPtr> l_objRtdStatus = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + f_strCurrencyName + "#" + l_strKeyDate + "#Month Wise Rates"];
                                            SendToExcelBrokenDateData(l_objDataTable1, l_unCounter, 1, l_strKeyDate, f_strCurrencyName, "Month Wise Rates", l_objRtdStatus);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception l_eTemp)
            {
                // The exception is logged with only its message and then discarded, so the caller
                // sees no failure. Rows already written in this call stay changed in the cached
                // table, and any pushes already sent to Excel stand.
                CErrorLog.WriteLog("ExcelRTD.cs", "LiveUpdateBrokenDateData()", l_eTemp.Message, 3);                

            }
        }
    }
}
