/*
 * Recalculates the dated forward rows of one currency's calculated table and pushes each rewritten
 * row to Excel worksheet handles registered for that currency and date when the online flag is 1.
 * The calculated DataTable, the holiday builders and four reference dates (current and next month
 * end, current and next year end) are looked up by currency name in shared hashtables, and the
 * table is stored back under the currency name plus "#Month Wise Rates". For composite symbols
 * containing "REF", the live buy and sell rates become spot and each row's stored swap points are
 * added or subtracted. For other symbols, spot comes from row 0 of the tenor table, and swap
 * points come either from straight-line interpolation between the nearest quoted tenors or from
 * fixed tenor rows for the month ends. An exception in any row stops the loop and is logged,
 * leaving rows already updated in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using VelviNor;
using NorviNor;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using DalvaRix;
using TickerPlant_NSEL;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TorveZo;
using TordaVia;
using SelveLor;
using TickerPlant_NCX;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
	{
            /// <summary>
            /// l_objDataTable is the tenor table read only by the non-REF path. Its rows carry
            /// sLastForwardDate, Days, nBidRate and nAskRate, and row 2 also carries Bid% and Ask%.
            /// Row 0's rates serve as spot, f_nRowNumber picks the row whose sLastForwardDate gates
            /// interpolation, and the first and last rows give the earliest and latest tenor dates.
            /// m_dbBuyRate and m_dbSellRate are read only on the REF path, and
            /// f_nDefaultDivisionFactor only by the two month-end cases. Nothing is returned;
            /// results land in the calculated table's cells.
            /// </summary>
            private void LiveUpdateTulletBrokenDateData(DataTable l_objDataTable, String m_strCompositeSymbol, Double m_dbBuyRate, Double m_dbSellRate, 
                                                            int f_nRowNumber, String f_strCurrencyName, int f_nDefaultDivisionFactor, Int16 f_nOnlineFlag)
            {
                try
                {
                    DataTable l_objDataTable1 = new DataTable();
                    // The cast yields the same DataTable object held in the hashtable, so cell
                    // edits below are visible through the currency-name entry at once. A missing
                    // entry gives null, and the first Rows access then throws into the catch.
                    l_objDataTable1 = (DataTable)m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName];
                    // These are the defaults when the lookups below find no entry: empty builders
                    // and DateTime.MinValue for all four dates.
                    StringBuilder l_objHoliday = new StringBuilder();
                    StringBuilder l_objMonthHoliday = new StringBuilder();
                    StringBuilder l_objYearHoliday = new StringBuilder();
                    DateTime l_dtCurrentMonthEndDate = new DateTime();
                    DateTime l_dtNextMonthEndDate = new DateTime();
                    DateTime l_dtCurrentYearEndDate = new DateTime();
                    DateTime l_dtNextYearEndDate = new DateTime();
                    

                    if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                    {
                        ArrayList l_arrHolidays = new ArrayList();
                        l_arrHolidays = (ArrayList)(m_objFWRCHolidayListHashTable[f_strCurrencyName]);
                        // With fewer than three entries the empty builders are kept. Only index 0
                        // is passed on, to GetValidDateCalculate for each row.
                        if (l_arrHolidays.Count >= 3)
                        {
                            l_objHoliday = (StringBuilder)(l_arrHolidays[0]);
                            l_objMonthHoliday = (StringBuilder)(l_arrHolidays[1]);
                            l_objYearHoliday = (StringBuilder)(l_arrHolidays[2]);
                        }
                    }

                    // Each of the four entries goes through Convert.ToDateTime, so it may hold a
                    // DateTime or a date string.
                    if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                    {
                        ArrayList l_arrDateTime = new ArrayList();
                        l_arrDateTime = (ArrayList)(m_objFWRCDateTimeListHashTable[f_strCurrencyName]);
                        // Exactly four entries are expected, in the order current month end, next
                        // month end, current year end, next year end. With any other count all
                        // four stay at DateTime.MinValue. On the non-REF path every row date then
                        // compares as after the current year end, so every row that passes the
                        // range check reaches the interpolation case.
                        if (l_arrDateTime.Count == 4)
                        {
                            l_dtCurrentMonthEndDate = Convert.ToDateTime(l_arrDateTime[0]);
                            l_dtNextMonthEndDate = Convert.ToDateTime(l_arrDateTime[1]);
                            l_dtCurrentYearEndDate = Convert.ToDateTime(l_arrDateTime[2]);
                            l_dtNextYearEndDate = Convert.ToDateTime(l_arrDateTime[3]);
                        }
                    }

                    Double l_dbTotalSpotDays = (l_dtNextYearEndDate - l_dtCurrentYearEndDate).TotalDays;
                    // Each row of the calculated table is handled on its own, and all per-row
                    // working values are redeclared at the top of each pass. Nothing carries from
                    // one row to the next except edits already written to the shared tables.
                    for (int counter = 0; counter < l_objDataTable1.Rows.Count; counter++)
                    {
                        String Tenor2 = "";
                        String Tenor1 = "";
                        String bid0picon = "";
                        String ask0picips = "";
                        String bid2pts = "";
                        String ask2pts = "";
                        String bid1pts = "";
                        String ask1pts = "";
                        String s4 = "";
                        String ask4pts = "";
                        Double nBidPremium2 = 0;
                        Double nAskPremium2 = 0;
                        Double nBidPremium4 = 0;
                        Double nAskPremium4 = 0;
                        int m_Iterator = 0;
                        TimeSpan T1Days = new TimeSpan();
                        TimeSpan BDays = new TimeSpan();
                        TimeSpan TDays = new TimeSpan();
                        Double B = 0;
                        Double T = 0;
                        Double bid1T1 = 0;
                        Double ask1T1 = 0;
                        Double bid2T1 = 0;
                        Double ask2T1 = 0;
                        Double bid3T1 = 0;
                        Double ask3T1 = 0;
                        Double value = 0;
                        Double value1 = 0;
                        Double value2 = 0;
                        Double value3 = 0;
                        Double value4 = 0;
                        Double value5 = 0;
                        String m_strDate = "";
                        String Curr_SWAP_POINT_BID;
                        String Curr_SWAP_POINT_ASK;
                        // A case-sensitive match on "REF" anywhere in the trimmed composite symbol
                        // selects the live-rate path; every other symbol uses the tenor table.
                        if (m_strCompositeSymbol.Trim().Contains("REF"))
                        {
                            ask0picips = Convert.ToString(l_objDataTable1.Rows[counter]["SPOT_RATE_BID"]);
                            bid0picon = Convert.ToString(l_objDataTable1.Rows[counter]["SPOT_RATE_ASK"]);
                            // On this path, a row whose stored spot bid or ask is empty is skipped
                            // and gets no forward rate.
                            if (ask0picips != "" && bid0picon != "")
                            {
                                nBidPremium2 = Convert.ToDouble(ask0picips);
                                nAskPremium2 = Convert.ToDouble(bid0picon);

                                // The live rates replace the stored spot before the forward is
                                // built, so the row shows the spot it was priced from.
                                l_objDataTable1.Rows[counter]["SPOT_RATE_BID"] = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                                l_objDataTable1.Rows[counter]["SPOT_RATE_ASK"] = Convert.ToDouble(m_dbSellRate).ToString("0.0000");
                                // An empty swap point cell counts as 0, which makes that side's
                                // forward equal the new spot.
                                s4 = l_objDataTable1.Rows[counter]["SWAP_POINT_BID"].ToString();
                                ask4pts = l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"].ToString();
                                if (s4 != "")
                                {
                                    nBidPremium4 = Convert.ToDouble(s4);
                                }
                                if (ask4pts != "")
                                {
                                    nAskPremium4 = Convert.ToDouble(ask4pts);
                                }
                                // The row's Date text must parse with DateTime.Parse; a failure
                                // throws into the catch and ends the update.
                                String m_strdate4 = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                DateTime urdate4 = DateTime.Parse(m_strdate4);
                                // On the current or next month-end date, the stored swap points
                                // are subtracted with bid and ask crossed; on any other date they
                                // are added side for side. Example: buy 83.1000, sell 83.1200,
                                // swap bid 0.0500 and ask 0.0600 give 83.1500/83.1800 on a normal
                                // date and 83.0400/83.0700 on a month end.
                                if (DateTime.Compare(urdate4.Date,l_dtNextMonthEndDate.Date) == 0 || DateTime.Compare(urdate4.Date, l_dtCurrentMonthEndDate.Date) == 0)
                                {
                                    nBidPremium2 = m_dbBuyRate - nAskPremium4;
                                    nAskPremium2 = m_dbSellRate - nBidPremium4;
                                }
                                else
                                {
                                    nBidPremium2 = m_dbBuyRate + nBidPremium4;
                                    nAskPremium2 = m_dbSellRate + nAskPremium4;
                                }

                                // Every numeric cell this method writes is a four-decimal string
                                // in the "0.0000" format.
                                l_objDataTable1.Rows[counter]["FORWARD_RATE_BID"] = nBidPremium2.ToString("0.0000");
                                l_objDataTable1.Rows[counter]["FORWARD_RATE_ASK"] = nAskPremium2.ToString("0.0000");
                                // The whole table is stored again after each written row, under
                                // the "#Month Wise Rates" key rather than the plain currency key
                                // it was read from.
                                m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = l_objDataTable1;
                                m_strDate = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                // Only with the online flag at 1 is anything sent to Excel. The
                                // lookup key joins FWRC2, the currency, the row's Date text
                                // exactly as stored and "Month Wise Rates" with '#', so a
                                // registration that formats the date differently from the cell
                                // does not match.
                                if (f_nOnlineFlag == 1)
                                {
                                    
                                    if (m_objExcelRequestCollection.Contains("FWRC2"+"#"+f_strCurrencyName+"#"+m_strDate+"#"+"Month Wise Rates"))
                                    {
                                        List<IntPtr> l_objExcelWorkSheetHandleArrayList = null;
                                        l_objExcelWorkSheetHandleArrayList = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"];
                                        SendToExcelBrokenDateData(l_objDataTable1, counter, 1, m_strDate,
                                                                 f_strCurrencyName, "Month Wise Rates", l_objExcelWorkSheetHandleArrayList);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is read before any case is chosen, so f_nRowNumber must index a
                            // row whose sLastForwardDate parses, even for rows that end up
                            // untouched. Otherwise the exception ends the whole pass.
                            DateTime l_dtLastForwardDate = Convert.ToDateTime(l_objDataTable.Rows[f_nRowNumber]["sLastForwardDate"].ToString());

                            // dt is the calculated row's own date; it is the value every case
                            // below compares against the reference dates.
                            DateTime dt = Convert.ToDateTime(l_objDataTable1.Rows[counter]["Date"].ToString());

                            // Rows for which GetValidDateCalculate returns true against the
                            // holiday list are left unchanged by every case below.
                            Boolean l_bIsSpecialDate = GetValidDateCalculate(dt, l_objHoliday);

                            // monthdate is the last tenor row's date; it caps which row dates are
                            // processed at all.
                            String strmonth = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                            DateTime monthdate = Convert.ToDateTime(strmonth);

                            // yeardate is the first tenor row's date; the interpolation measures
                            // the bracketing tenors' days from it.
                            String stryear = l_objDataTable.Rows[0]["sLastForwardDate"].ToString();
                            DateTime yeardate = Convert.ToDateTime(stryear);

                            //if the date is bigger than the first date then only we check for the validity
                            //then also the special date that has been passed should be less than the last date which we are taking

                            if (DateTime.Compare(dt.Date,l_dtCurrentMonthEndDate.Date) >= 0 && l_bIsSpecialDate == false && DateTime.Compare(dt.Date,monthdate.Date) <= 0)
                            {
                                // The four cases are tested in this order and are mutually
                                // exclusive, so if two reference dates coincide the earlier case
                                // wins. An in-range date that matches none of them is left as it
                                // was.
                                if (DateTime.Compare(dt.Date, l_dtCurrentYearEndDate.Date) > 0)
                                {
                                    // Interpolation runs only when the tenor selected by
                                    // f_nRowNumber lies after the current year end; otherwise this
                                    // row is not written.
                                    if (DateTime.Compare(l_dtLastForwardDate.Date, l_dtCurrentYearEndDate.Date) > 0)
                                    {
                                        // B is the target date's distance in days from the current
                                        // year end. Because dt is strictly after that date, B is
                                        // at least 1.
                                        T1Days = dt.Date - l_dtCurrentYearEndDate.Date;
                                        B = T1Days.TotalDays;

                                        T1Days = l_dtNextYearEndDate.Date - l_dtCurrentYearEndDate.Date;
                                        T = T1Days.TotalDays;
                                        int s2 = 0;
                                        // The scan looks for the first tenor row whose Days
                                        // reaches B, treating row 0 as 0 days. Since B is at least
                                        // 1, row 0 never matches, so j - 1 below is always a valid
                                        // index. Example: Days of 30, 61 and 92 in rows 1 to 3
                                        // with B = 45 stop the scan at row 2.
                                        for (int j = 0; j - 1 < l_objDataTable.Rows.Count; j++)
                                        {
                                            double dblDays = 0;

                                            if (j != 0)
                                            {
                                                dblDays = Convert.ToDouble(l_objDataTable.Rows[j]["Days"]);
                                            }

                                            if (dblDays >= B)
                                            {
                                                m_Iterator = j;
                                                // These are provisional bounds from the matching row
                                                // and the one before it. The two searches below
                                                // replace them with the nearest rows that carry both
                                                // rates.
                                                Tenor2 = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                                Tenor1 = l_objDataTable.Rows[j - 1]["sLastForwardDate"].ToString();


                                                Boolean Flag = false;
                                                // The search walks back from the row before the
                                                // match to the nearest row with both rates. That row
                                                // becomes the lower bound in Tenor2, supplies bid2T1
                                                // and ask2T1, and its index is kept in s2.
                                                for (int n = j - 1; n >= 0; n--)
                                                {
                                                    if (l_objDataTable.Rows[n]["nBidRate"].ToString() != ""
                                                        && l_objDataTable.Rows[n]["nAskRate"].ToString() != "")
                                                    {
                                                        Tenor2 = l_objDataTable.Rows[n]["sLastForwardDate"].ToString();
                                                        bid1pts = l_objDataTable.Rows[n]["nBidRate"].ToString();
                                                        ask1pts = l_objDataTable.Rows[n]["nAskRate"].ToString();
                                                        bid2T1 = System.Convert.ToDouble(bid1pts.ToString());
                                                        ask2T1 = System.Convert.ToDouble(ask1pts.ToString());
                                                        s2 = n;
                                                        break;
                                                    }
                                                }
                                                // s2 is still 0 both when no earlier row has rates
                                                // and when the nearest one is row 0. In either case
                                                // the lower bound's points are taken as 0.
                                                if (s2 == 0)
                                                {
                                                    bid1pts = "0";
                                                    ask1pts = "0";
                                                    bid2T1 = System.Convert.ToDouble(bid1pts.ToString());
                                                    ask2T1 = System.Convert.ToDouble(ask1pts.ToString());
                                                    s2 = 0;
                                                }
                                                // The search walks forward from the matching row to
                                                // the nearest row with both rates. That row becomes
                                                // the upper bound in Tenor1, and m_Iterator points
                                                // at it; if none is found, m_Iterator stays at the
                                                // matching row.
                                                for (int h = j; h < l_objDataTable.Rows.Count; h++)
                                                {
                                                    if (l_objDataTable.Rows[h]["nBidRate"].ToString() != ""
                                                        && l_objDataTable.Rows[h]["nAskRate"].ToString() != "")
                                                    {
                                                        Flag = true;
                                                        Tenor1 = l_objDataTable.Rows[h]["sLastForwardDate"].ToString();
                                                        m_Iterator = h;
                                                        break;
                                                    }
                                                }
                                                // The outer scan ends after its first matching row,
                                                // whether or not an upper bound was found.
                                                if (Flag == true)
                                                    break;
                                                break;
                                            }
                                        }
                                        
                                        DateTime dt2 = (Convert.ToDateTime(Tenor2));
                                        DateTime dt1 = (Convert.ToDateTime(Tenor1));
                                        // days2 (TDays) is the upper bound's distance from the
                                        // first tenor date, and days1 (BDays) is the lower
                                        // bound's.
                                        TDays = dt1.Date - yeardate.Date;
                                        T = TDays.TotalDays;
                                        BDays = dt2.Date - yeardate.Date;
                                        // Nothing is written unless the row at m_Iterator has both
                                        // rates, which holds whenever the forward search found an
                                        // upper bound.
                                        if (l_objDataTable.Rows[m_Iterator]["nBidRate"].ToString() != ""
                                            && l_objDataTable.Rows[m_Iterator]["nAskRate"].ToString() != "")
                                        {
                                            bid2pts = l_objDataTable.Rows[m_Iterator]["nBidRate"].ToString();
                                            ask2pts = l_objDataTable.Rows[m_Iterator]["nAskRate"].ToString();
                                            bid3T1 = Convert.ToDouble(bid2pts.ToString());
                                            ask3T1 = Convert.ToDouble(ask2pts.ToString());
                                            // Without the FWRC1 key for this currency, the tenor
                                            // rates are treated as hundredths. All four are
                                            // divided by 100 here, and the resulting points are
                                            // multiplied back by 100 before they are written, so
                                            // only the interpolation itself runs in rate units.
                                            if (!m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                            {
                                                bid3T1 = bid3T1 / 100;
                                                ask3T1 = ask3T1 / 100;
                                                bid2T1 = bid2T1 / 100;
                                                ask2T1 = ask2T1 / 100;
                                            }
                                            value4 = nBidPremium2 + nBidPremium4;
                                            value5 = nAskPremium2 + nAskPremium4;
                                            // Row 0's rates are the spot added to every point
                                            // value. These conversions have no empty check, so an
                                            // empty row 0 rate throws into the catch.
                                            bid0picon = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                            ask0picips = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                            nBidPremium4 = Convert.ToDouble(bid0picon);
                                            nAskPremium4 = Convert.ToDouble(ask0picips);
                                            value4 = nBidPremium2 + nBidPremium4;
                                            value5 = nAskPremium2 + nAskPremium4;

                                            // days, which is B, is the target's x value, while
                                            // days1 and days2 are the two bounds' x values.
                                            Double days = B;
                                            Double days1 = BDays.TotalDays;
                                            Double days2 = TDays.TotalDays;
                                            // Equal bound days would leave the slope dividing by
                                            // zero. Instead, the lower bound takes the upper
                                            // bound's points, and the result below is simply that
                                            // tenor's outright rate.
                                            if(days1 == days2)
                                            {
                                                bid2T1 = bid3T1;
                                                ask2T1 = ask3T1;
                                            }
                                            // Points become outright rates: value2 and value3 at
                                            // the lower bound, value and value1 at the upper
                                            // bound, bid and ask.
                                            value2 = bid2T1 + nBidPremium4;
                                            value3 = ask2T1 + nAskPremium4;
                                            value = bid3T1 + nBidPremium4;
                                            value1 = ask3T1 + nAskPremium4;

                                            if (days1 == days2)
                                            {
                                                value = value2;
                                                value1 = value3;
                                            }
                                            else
                                            {
                                                // A straight line is drawn through (days1, lower)
                                                // and (days2, upper): y2 is its value at day 0, and
                                                // the result is slope times days plus y2. Example
                                                // with points already divided by 100: spot 83.00,
                                                // lower 0.20 at 30 days, upper 0.50 at 90 days and
                                                // target 60 days give value2 83.20, value 83.50,
                                                // slope 0.005, y2 83.05 and result 83.35.
                                                Double y2 = value2 - ((value - value2) / (days2 - days1)) * days1;
                                                Double y3 = value3 - ((value1 - value3) / (days2 - days1)) * days1;
                                                value = (((value - value2)) / (days2 - days1)) * days + y2;
                                                value1 = (((value1 - value3)) / (days2 - days1)) * days + y3;
                                            }

                                            // Swap points are the interpolated outright minus
                                            // spot. With the FWRC1 key they stay in rate units;
                                            // without it they go back to hundredths, so the
                                            // example above writes 0.35 or 35.0000 respectively.
                                            if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                            {
                                                nBidPremium2 = value - nBidPremium4;
                                                nAskPremium2 = value1 - nAskPremium4;
                                            }
                                            else
                                            {
                                                nBidPremium2 = Convert.ToDouble(value - nBidPremium4) * 100;
                                                nAskPremium2 = Convert.ToDouble(value1 - nAskPremium4) * 100;
                                            }

                                            // Results go to the loop row (counter), the same row
                                            // that the Excel send below uses.
                                            l_objDataTable1.Rows[counter]["SWAP_POINT_BID"] = Convert.ToDouble(nBidPremium2).ToString("0.0000");
                                            l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"] = Convert.ToDouble(nAskPremium2).ToString("0.0000");
                                            l_objDataTable1.Rows[counter]["FORWARD_RATE_BID"] = Convert.ToDouble(value).ToString("0.0000");
                                            l_objDataTable1.Rows[counter]["FORWARD_RATE_ASK"] = Convert.ToDouble(value1).ToString("0.0000");
                                            m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = l_objDataTable1;
                                            m_strDate = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                            if (f_nOnlineFlag == 1)
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"))
                                                {
                                                    List<IntPtr> l_objExcelWorkSheetHandleArrayList = null;
                                                    l_objExcelWorkSheetHandleArrayList = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"];
                                                    SendToExcelBrokenDateData(l_objDataTable1, counter, 1, m_strDate,
                                                                               f_strCurrencyName, "Month Wise Rates", l_objExcelWorkSheetHandleArrayList);
                                                }
                                            }
                                        }

                                    }
                                }
                                else if(DateTime.Compare(dt.Date, l_dtCurrentYearEndDate.Date) == 0)
                                {
                                    // At the current year end, the row is filled only if both
                                    // stored swap point cells are empty. Spot and forward then
                                    // both become row 0's rates with zero points, and Days is
                                    // cleared. A row that already holds swap points is neither
                                    // written nor sent to Excel.
                                    Curr_SWAP_POINT_BID = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_BID"]);
                                    Curr_SWAP_POINT_ASK = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"]);
                                    bid0picon = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    ask0picips = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    // An empty row 0 rate leaves that side at 0 instead of
                                    // throwing.
                                    if (bid0picon != "")
                                        nBidPremium4 = Convert.ToDouble(bid0picon);
                                    if (ask0picips != "")
                                        nAskPremium4 = Convert.ToDouble(ask0picips);

                                    if (Curr_SWAP_POINT_BID == "" && Curr_SWAP_POINT_ASK == "")
                                    {
                                        l_objDataTable1.Rows[counter]["SPOT_RATE_BID"] = Convert.ToDouble(nBidPremium4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["SPOT_RATE_ASK"] = Convert.ToDouble(nAskPremium4).ToString("0.0000");

                                        l_objDataTable1.Rows[counter]["SWAP_POINT_BID"] = "0.0000";
                                        l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"] = "0.0000";
                                        l_objDataTable1.Rows[counter]["FORWARD_RATE_BID"] = Convert.ToDouble(nBidPremium4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["FORWARD_RATE_ASK"] = Convert.ToDouble(nAskPremium4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["Days"] = "";
                                        m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = l_objDataTable1;
                                        m_strDate = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                        if (f_nOnlineFlag == 1)
                                        {

                                            if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"))
                                            {
                                                List<IntPtr> l_objExcelWorkSheetHandleArrayList = null;
                                                l_objExcelWorkSheetHandleArrayList = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"];
                                                SendToExcelBrokenDateData(l_objDataTable1, counter, 1, m_strDate,
                                                                          f_strCurrencyName, "Month Wise Rates", l_objExcelWorkSheetHandleArrayList);
                                            }
                                        }
                                    }
                                }
                                else if(DateTime.Compare(dt.Date, l_dtNextMonthEndDate.Date) == 0)
                                {
                                    // The next month end is handled only when row 2 of the tenor
                                    // table has both Bid% and Ask%. Its nBidRate and nAskRate are
                                    // then converted without an empty check, so they must parse as
                                    // numbers.
                                    if (Convert.ToString(l_objDataTable.Rows[2]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[2]["Ask%"]) != "")
                                    {
                                        Curr_SWAP_POINT_BID = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_BID"]);
                                        Curr_SWAP_POINT_ASK = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"]);
                                        bid0picon = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                        ask0picips = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                        if (bid0picon != "")
                                            nBidPremium4 = Convert.ToDouble(bid0picon);
                                        if (ask0picips != "")
                                            nAskPremium4 = Convert.ToDouble(ask0picips);

                                        // With no stored swap points, the spot cells are refreshed
                                        // from row 0 and Days is cleared. Either way, the swap
                                        // points written below come from row 2.
                                        if (Curr_SWAP_POINT_BID == "" && Curr_SWAP_POINT_ASK == "")
                                        {
                                            l_objDataTable1.Rows[counter]["SPOT_RATE_BID"] = Convert.ToDouble(nBidPremium4).ToString("0.0000");
                                            l_objDataTable1.Rows[counter]["SPOT_RATE_ASK"] = Convert.ToDouble(nAskPremium4).ToString("0.0000");
                                            l_objDataTable1.Rows[counter]["Days"] = "";

                                        }
                                        else
                                        {
                                            if (Curr_SWAP_POINT_BID != "")
                                                nBidPremium2 = Convert.ToDouble(Curr_SWAP_POINT_BID);
                                            if (Curr_SWAP_POINT_ASK != "")
                                                nAskPremium2 = Convert.ToDouble(Curr_SWAP_POINT_ASK);
                                        }
                                        nBidPremium2 = Convert.ToDouble(l_objDataTable.Rows[2]["nBidRate"].ToString());
                                        nAskPremium2 = Convert.ToDouble(l_objDataTable.Rows[2]["nAskRate"].ToString());
                                        // A double divided by the int factor is floating-point
                                        // division, so a factor of 0 gives infinity or NaN rather
                                        // than an exception.
                                        nBidPremium2 = nBidPremium2 / f_nDefaultDivisionFactor;
                                        nAskPremium2 = nAskPremium2 / f_nDefaultDivisionFactor;
                                        l_objDataTable1.Rows[counter]["SWAP_POINT_BID"] = Convert.ToDouble(nBidPremium2).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"] = Convert.ToDouble(nAskPremium2).ToString("0.0000");
                                        // Points are subtracted with bid and ask crossed: the
                                        // forward bid uses the ask points and the forward ask uses
                                        // the bid points. Example: spot 83.10/83.12, row 2 rates
                                        // 15/17 and factor 100 give points 0.15/0.17 and forward
                                        // 82.93/82.97.
                                        value4 = nBidPremium4 - nAskPremium2;
                                        value5 = nAskPremium4 - nBidPremium2;
                                        l_objDataTable1.Rows[counter]["FORWARD_RATE_BID"] = Convert.ToDouble(value4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["FORWARD_RATE_ASK"] = Convert.ToDouble(value5).ToString("0.0000");
                                        m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = l_objDataTable1;
                                        m_strDate = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                        if (f_nOnlineFlag == 1)
                                        {
                                            if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"))
                                            {
                                                List<IntPtr> l_objExcelWorkSheetHandleArrayList = null;
                                                l_objExcelWorkSheetHandleArrayList = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"];
                                                SendToExcelBrokenDateData(l_objDataTable1, counter, 1, m_strDate,
                                                                        f_strCurrencyName, "Month Wise Rates", l_objExcelWorkSheetHandleArrayList);
                                            }
                                        }
                                    }
                                }
                                else if(DateTime.Compare(dt.Date, l_dtCurrentMonthEndDate.Date) == 0)
                                {
                                    // The current month end combines rows 1 and 2 of the tenor
                                    // table. A row missing either rate adds 0 to both sides, and
                                    // unlike the next month end there is no Bid%/Ask% guard.
                                    String l_strBid1 = Convert.ToString(l_objDataTable.Rows[1]["nBidRate"]);
                                    String l_strAsk1 = Convert.ToString(l_objDataTable.Rows[1]["nAskRate"]);
                                    String l_strBid2 = Convert.ToString(l_objDataTable.Rows[2]["nBidRate"]);
                                    String l_strAsk2 = Convert.ToString(l_objDataTable.Rows[2]["nAskRate"]);

                                    if (l_strBid1 != "" && l_strAsk1 != "")
                                    {
                                        bid1T1 = Convert.ToDouble(l_strBid1);
                                        ask1T1 = Convert.ToDouble(l_strAsk1);
                                    }

                                    if (l_strBid2 != "" && l_strAsk2 != "")
                                    {
                                        bid2T1 = Convert.ToDouble(l_strBid2);
                                        ask2T1 = Convert.ToDouble(l_strAsk2);
                                    }

                                    Curr_SWAP_POINT_BID = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_BID"]);
                                    Curr_SWAP_POINT_ASK = Convert.ToString(l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"]);
                                    bid0picon = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    ask0picips = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    if (bid0picon != "")
                                        nBidPremium4 = Convert.ToDouble(bid0picon);
                                    if (ask0picips != "")
                                        nAskPremium4 = Convert.ToDouble(ask0picips);
                                    // As in the other month-end case, an empty stored swap point
                                    // pair only refreshes the spot cells from row 0 and clears
                                    // Days before the points are written.
                                    if (Curr_SWAP_POINT_BID == "" && Curr_SWAP_POINT_ASK == "")
                                    {
                                        l_objDataTable1.Rows[counter]["SPOT_RATE_BID"] = Convert.ToDouble(nBidPremium4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["SPOT_RATE_ASK"] = Convert.ToDouble(nAskPremium4).ToString("0.0000");
                                        l_objDataTable1.Rows[counter]["Days"] = "";
                                    }
                                    else
                                    {
                                        if (Curr_SWAP_POINT_BID != "")
                                            nBidPremium2 = Convert.ToDouble(Curr_SWAP_POINT_BID);
                                        if (Curr_SWAP_POINT_ASK != "")
                                            nAskPremium2 = Convert.ToDouble(Curr_SWAP_POINT_ASK);
                                    }

                                    // Swap points are the sum of rows 1 and 2 divided by the
                                    // factor, then subtracted from spot with bid and ask crossed.
                                    // Example: rows 1 and 2 at 10/12 and 15/17, factor 100 and
                                    // spot 83.10/83.12 give points 0.25/0.29 and forward
                                    // 82.81/82.87.
                                    nAskPremium2 = ask1T1 + ask2T1;
                                    nBidPremium2 = bid1T1 + bid2T1;

                                    nBidPremium2 = nBidPremium2 / f_nDefaultDivisionFactor;
                                    nAskPremium2 = nAskPremium2 / f_nDefaultDivisionFactor;

                                    l_objDataTable1.Rows[counter]["SWAP_POINT_BID"] = Convert.ToDouble(nBidPremium2).ToString("0.0000");
                                    l_objDataTable1.Rows[counter]["SWAP_POINT_ASK"] = Convert.ToDouble(nAskPremium2).ToString("0.0000");
                                    value4 = nBidPremium4 - nAskPremium2;
                                    value5 = nAskPremium4 - nBidPremium2;

                                    l_objDataTable1.Rows[counter]["FORWARD_RATE_BID"] = Convert.ToDouble(value4).ToString("0.0000");
                                    l_objDataTable1.Rows[counter]["FORWARD_RATE_ASK"] = Convert.ToDouble(value5).ToString("0.0000");
                                    m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = l_objDataTable1;
                                    m_strDate = Convert.ToString(l_objDataTable1.Rows[counter]["Date"]);
                                    if (f_nOnlineFlag == 1)
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"))
                                        {
                                            List<IntPtr> l_objExcelWorkSheetHandleArrayList = null;
                                            l_objExcelWorkSheetHandleArrayList = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + f_strCurrencyName + "#" + m_strDate + "#" + "Month Wise Rates"];
                                            SendToExcelBrokenDateData(l_objDataTable1, counter, 1, m_strDate,
                                                                       f_strCurrencyName, "Month Wise Rates", l_objExcelWorkSheetHandleArrayList);
                                        }
                                    }
                                }
                               

                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    // Any exception in any row ends the whole pass. Rows already processed keep
                    // their new values in the shared table, later rows keep their old ones, and
                    // only the exception message is logged, with the fixed arguments shown.
                    CErrorLog.WriteLog("ExcelRTD.cs", "LiveUpdateBrokenDateData()", e.Message, 3);
                }
            }

    }

}
