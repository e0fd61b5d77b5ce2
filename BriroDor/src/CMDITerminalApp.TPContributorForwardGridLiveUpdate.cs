/*
 * Recomputes the cached "Month End Rates" forward grid for one currency on each live rate update
 * and pushes changed rows to Excel requests. LiveUpdateForwardGridForTPContributor reads three
 * hashtables it shares with the rest of the form: the cached grid, the holiday builders, and the
 * today, tomorrow and next-to-next dates. It then walks every grid row. For a composite symbol it
 * adds the incoming buy and sell rates to the premiums already stored in the row. For any other
 * symbol it derives each leg's premium from the contributor table, either from fixed short-date
 * rows or by linear interpolation between monthly rows. Both paths then compute the
 * forward-forward spread between the two legs and, when online, hand the row to
 * SendToExcelFwdFwdDateData, writing every result into the cached table as a "0.0000" string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using System.Data.SqlClient;
using System.Timers;
using TickerPlant_NCX;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

       #region ExcelRTD
       /// <summary>
       /// l_objDataTable is the contributor table. In the non-composite path, its row 0 bid and ask
       /// are the base for every outright, rows 1 and 3 carry short-date premiums, and rows from
       /// index 4 carry monthly premiums labelled by sExchangeSymbolCal. Its last row's
       /// sLastForwardDate caps which leg dates count as valid. m_dbBuyRate and m_dbSellRate are
       /// used only for composite symbols. f_nRowCount both selects the short-date cases and
       /// indexes a contributor row. f_nOnlineFlag equal to 1 enables Excel publishing. Nothing is
       /// returned; all results land in the cached grid.
       /// </summary>
       private void LiveUpdateForwardGridForTPContributor(DataTable l_objDataTable, string m_strCompositeSymbol, double m_dbBuyRate, double m_dbSellRate, int f_nRowCount, string f_strCurrencyName, short f_nOnlineFlag)
       {
           try
           {
               // The table starts empty so that, when no grid is cached for the currency, the row
               // loop runs zero times and the call changes nothing. The cast below returns the
               // DataTable object held in the hashtable, so every cell written later changes the
               // cached grid itself, which other readers of that hashtable then see.
               DataTable l_objFWRCForwardDataTable = new DataTable();
               // The key is the currency name followed by "#Month End Rates". For example, a
               // currency name of GBPINRME is looked up as "GBPINRME#Month End Rates".
               if (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month End Rates"))
               {
                   l_objFWRCForwardDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#Month End Rates"];
               }
               StringBuilder l_objHolidaySbUsdInr = new StringBuilder();
               StringBuilder l_objHolidaySbCross = new StringBuilder();

               StringBuilder l_objHolidaySbEurInr = new StringBuilder();
               // These three dates keep DateTime's default value, its minimum, unless a four-entry
               // date list is found below. With the default, the "on or after today" test accepts
               // every parsed date, and the exact-date cases match only that minimum date.
               DateTime l_objTodayDateUsdInr = new DateTime();
               DateTime l_objTomorrowDateUsdInr = new DateTime();
               DateTime l_objNextToNextDateUsdInr = new DateTime();
               // Records whether at least one leg of the current row produced a value. The spread
               // step and publishing both depend on it, and it is reset at the top of every loop
               // pass.
               bool l_blnflagForValidCalculationOfMonthEndForwardRates = false;

               // The holiday builders come from the first key present among USDINR, EURINR, GBPINR
               // and JPYINR, in that order, whatever f_strCurrencyName is. An entry holding fewer
               // than three builders leaves the empty builders created above in place.
               if (m_objFWRCHolidayListHashTable.ContainsKey("USDINR"))
               {
                   ArrayList l_objHolidaysStringBuilderContainer = new ArrayList();
                   l_objHolidaysStringBuilderContainer = (ArrayList)m_objFWRCHolidayListHashTable["USDINR"];
                   if (l_objHolidaysStringBuilderContainer.Count >= 3)
                   {
                       // The builder at index 0 is the one passed to GetValidDateCalculate for
                       // both legs below.
                       l_objHolidaySbUsdInr = (StringBuilder)l_objHolidaysStringBuilderContainer[0];
                       l_objHolidaySbCross = (StringBuilder)l_objHolidaysStringBuilderContainer[1];
                       l_objHolidaySbEurInr = (StringBuilder)l_objHolidaysStringBuilderContainer[2];
                   }
               }
               else if (m_objFWRCHolidayListHashTable.ContainsKey("EURINR"))
               {
                   ArrayList l_objHolidaysStringBuilderContainer = new ArrayList();
                   l_objHolidaysStringBuilderContainer = (ArrayList)m_objFWRCHolidayListHashTable["EURINR"];
                   if (l_objHolidaysStringBuilderContainer.Count >= 3)
                   {
                       l_objHolidaySbUsdInr = (StringBuilder)l_objHolidaysStringBuilderContainer[0];
                       l_objHolidaySbCross = (StringBuilder)l_objHolidaysStringBuilderContainer[1];
                       l_objHolidaySbEurInr = (StringBuilder)l_objHolidaysStringBuilderContainer[2];
                   }
               }
               else if (m_objFWRCHolidayListHashTable.ContainsKey("GBPINR"))
               {
                   ArrayList l_objHolidaysStringBuilderContainer = new ArrayList();
                   l_objHolidaysStringBuilderContainer = (ArrayList)m_objFWRCHolidayListHashTable["GBPINR"];
                   if (l_objHolidaysStringBuilderContainer.Count >= 3)
                   {
                       l_objHolidaySbUsdInr = (StringBuilder)l_objHolidaysStringBuilderContainer[0];
                       l_objHolidaySbCross = (StringBuilder)l_objHolidaysStringBuilderContainer[1];
                       l_objHolidaySbEurInr = (StringBuilder)l_objHolidaysStringBuilderContainer[2];
                   }
               }
               else if (m_objFWRCHolidayListHashTable.ContainsKey("JPYINR"))
               {
                   ArrayList l_objHolidaysStringBuilderContainer = new ArrayList();
                   l_objHolidaysStringBuilderContainer = (ArrayList)m_objFWRCHolidayListHashTable["JPYINR"];
                   if (l_objHolidaysStringBuilderContainer.Count >= 3)
                   {
                       l_objHolidaySbUsdInr = (StringBuilder)l_objHolidaysStringBuilderContainer[0];
                       l_objHolidaySbCross = (StringBuilder)l_objHolidaysStringBuilderContainer[1];
                       l_objHolidaySbEurInr = (StringBuilder)l_objHolidaysStringBuilderContainer[2];
                   }
               }

               // The USDINR date list takes precedence; the list stored under f_strCurrencyName is
               // used only when USDINR is absent. A list counts only if it holds exactly four
               // entries. Index 0 is taken as today, index 1 as tomorrow, and index 2 as the
               // next-to-next date that the exact-date cases and interpolations below are anchored
               // on.
               if (m_objFWRCDateTimeListHashTable.ContainsKey("USDINR"))
               {
                   ArrayList l_objDateTimeContainer = new ArrayList();
                   l_objDateTimeContainer = (ArrayList)m_objFWRCDateTimeListHashTable["USDINR"];
                   if (l_objDateTimeContainer.Count == 4)
                   {
                       l_objTodayDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[0]);
                       l_objTomorrowDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[1]);
                       l_objNextToNextDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[2]);
                       Convert.ToDateTime(l_objDateTimeContainer[3]);
                   }
               }
               else if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
               {
                   ArrayList l_objDateTimeContainer = new ArrayList();
                   l_objDateTimeContainer = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                   if (l_objDateTimeContainer.Count == 4)
                   {
                       l_objTodayDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[0]);
                       l_objTomorrowDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[1]);
                       l_objNextToNextDateUsdInr = Convert.ToDateTime(l_objDateTimeContainer[2]);
                       Convert.ToDateTime(l_objDateTimeContainer[3]);
                   }
               }

               // Each grid row describes a pair of legs: Date1 and Symbol1 for the first, Date2
               // and Symbol2 for the second, each with a stored premium (FF1, FF2) and an
               // outright. The loop index is both the row written to and the row index handed to
               // SendToExcelFwdFwdDateData.
               for (int l_nMonthEndCount = 0; l_nMonthEndCount <= (l_objFWRCForwardDataTable.Rows.Count - 1); l_nMonthEndCount++)
               {
                   string l_strFirstFFSpotBid = "";
                   string l_strFirstFFSpotAsk = "";
                   string l_strSecondFFSpotBid = "";
                   string l_strSecondFFSpotAsk = "";

                   double l_dbFirstFFSpotBid = 0.0;
                   double l_dbFirstFFSpotAsk = 0.0;
                   double l_dbSecondFFSpotBid = 0.0;
                   double l_dbSecondFFSpotAsk = 0.0;

                   double l_dbBuyRate = 0.0;
                   double l_dbSellRate = 0.0;
                   double l_dbForwardForwardSpotBid = 0.0;
                   double l_dbForwardForwardSpotAsk = 0.0;
                   double l_dbSecondForwardForwardOutrightSpotBid = 0.0;
                   double l_dbSecondForwardForwardOutrightSpotAsk = 0.0;
                   // Resetting per row stops one row's success from triggering the spread or
                   // publishing for the next row.
                   l_blnflagForValidCalculationOfMonthEndForwardRates = false;

                   // Date strings may be empty. An empty leg skips its validity test, its
                   // calculation and the spread step.
                   string l_strDate1 = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Date1"]);
                   string l_strDate2 = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Date2"]);
                   string l_strSymbol1 = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Symbol1"]);
                   string l_strNextDateSymbol1 = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Symbol2"]);
                   // Premiums are quoted in points and divided by this factor to become rate
                   // units. GBPINRME and JPYINRME use INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS
                   // instead of 100.
                   int l_nMultiplyUsdInrFactor = 100;
                   // A "Custom" symbol gets its date text appended, so custom rows with different
                   // dates form different Excel request keys. For example, Symbol1 "Custom" with
                   // Date1 text X becomes "CustomX".
                   if (l_strSymbol1 == "Custom")
                   {
                       l_strSymbol1 = l_strSymbol1 + l_strDate1;
                   }

                   // Same rule for the second leg's symbol, using Date2.
                   if (l_strNextDateSymbol1 == "Custom")
                   {
                       l_strNextDateSymbol1 = l_strNextDateSymbol1 + l_strDate2;
                   }

                   string l_strExpDateSym1 = "";
                   string l_strExpDateSym2 = "";
                   string l_strSym1Date = "";
                   string l_strSym2Date = "";
                   double l_dbUsdInrBuyRate = 0.0;
                   double l_dbUsdInrSellRate = 0.0;
                   string l_strSym1Datee = "";
                   string l_strSym2Datee = "";
                   double l_dbDiff = 0.0;
                   double l_dbTotalDays = 0.0;
                   string l_strDate1s = "";
                   string l_strDate2s = "";
                   string l_strDate1e = "";
                   string l_strDate2e = "";

                   // The divisor is chosen from f_strCurrencyName, which carries the ME suffix,
                   // not from the composite symbol.
                   if ((f_strCurrencyName == "GBPINRME") || (f_strCurrencyName == "JPYINRME"))
                   {
                       l_nMultiplyUsdInrFactor = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                   }

                   // The stored premiums and outrights are all read before any cell in this row is
                   // overwritten. The non-empty checks below therefore reflect the row as it stood
                   // when this call began.
                   l_strFirstFFSpotBid = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"]);
                   l_strFirstFFSpotAsk = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"]);
                   l_strSecondFFSpotBid = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"]);
                   l_strSecondFFSpotAsk = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"]);
                   // The four outright strings act only as presence markers. The composite path
                   // rewrites a leg, and either path computes the spread, only when these cells
                   // were already non-empty.
                   l_strDate1e = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"]);
                   l_strDate2e = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"]);
                   l_strSym1Datee = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"]);
                   l_strSym2Datee = Convert.ToString(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"]);


                   if (l_strFirstFFSpotBid != "")
                   {
                       l_dbFirstFFSpotBid = Convert.ToDouble(l_strFirstFFSpotBid);
                   }

                   if (l_strFirstFFSpotAsk != "")
                   {
                       l_dbFirstFFSpotAsk = Convert.ToDouble(l_strFirstFFSpotAsk);
                   }

                   if (l_strSecondFFSpotBid != "")
                   {
                       l_dbSecondFFSpotBid = Convert.ToDouble(l_strSecondFFSpotBid);
                   }

                   if (l_strSecondFFSpotAsk != "")
                   {
                       l_dbSecondFFSpotAsk = Convert.ToDouble(l_strSecondFFSpotAsk);
                   }

                   // The last contributor row's sLastForwardDate is the latest date a leg may
                   // have. An empty contributor table makes Rows[-1] throw, so the call ends in
                   // the catch without touching the grid.
                   string l_strLastDate = Convert.ToString(l_objDataTable.Rows[(l_objDataTable.Rows.Count - 1)]["sLastForwardDate"]);
                   DateTime l_objLastForwardDate = Convert.ToDateTime(l_strLastDate);

                   // A leg is valid only when its date is on or after today, is not flagged by
                   // GetValidDateCalculate, and is on or before that last forward date. Time of
                   // day is ignored through .Date. For example, with today as day T and the last
                   // forward date at T+365, a non-holiday Date1 at T+40 is valid, while one at T−1
                   // is not.
                   bool l_blnIsDate1Grid1WithValidDate = false;
                   bool l_blnIsNextDate1Grid1WithValidDate = false;
                   DateTime l_objDate1Grid1Date = new DateTime();
                   DateTime l_objNextDate1Grid1Date = new DateTime();

                   bool l_blnIsDate1Grid1HolidayDate;
                   // DateTime.Parse throws on text it cannot read as a date, which ends the call
                   // through the catch.
                   if (l_strDate1 != "")
                   {
                       l_objDate1Grid1Date = DateTime.Parse(l_strDate1);

                       // A true result from GetValidDateCalculate disqualifies the date. The check
                       // uses the holiday builder picked at index 0 above.
                       l_blnIsDate1Grid1HolidayDate = GetValidDateCalculate(l_objDate1Grid1Date, l_objHolidaySbUsdInr);
                       if (DateTime.Compare(l_objDate1Grid1Date.Date, l_objTodayDateUsdInr.Date) >= 0 && l_blnIsDate1Grid1HolidayDate == false && DateTime.Compare(l_objDate1Grid1Date.Date, l_objLastForwardDate.Date) <= 0)
                       {
                           l_blnIsDate1Grid1WithValidDate = true;
                       }
                   }

                   bool l_blnIsDate2Grid1HolidayDate;
                   // The second leg gets the same three-part test, with its own holiday check
                   // against the same builder.
                   if (l_strDate2 != "")
                   {
                       l_objNextDate1Grid1Date = DateTime.Parse(l_strDate2);

                       l_blnIsDate2Grid1HolidayDate = GetValidDateCalculate(l_objNextDate1Grid1Date, l_objHolidaySbUsdInr);
                       if (DateTime.Compare(l_objNextDate1Grid1Date.Date, l_objTodayDateUsdInr.Date) >= 0 && l_blnIsDate2Grid1HolidayDate == false && DateTime.Compare(l_objNextDate1Grid1Date.Date, l_objLastForwardDate.Date) <= 0)
                       {
                           l_blnIsNextDate1Grid1WithValidDate = true;
                       }
                   }
                   // These locals are shared by both branches below. Each Sendto list receives the
                   // request list fetched from m_objExcelRequestCollection just before it is sent.
                   TimeSpan l_objDateDifference;
                   string[] l_strArraySplitExchangeSym;
                   List<IntPtr> Sendto5;
                   List<IntPtr> Sendto6;
                   List<IntPtr> Sendto7;
                   List<IntPtr> Sendto8;
                   List<IntPtr> Sendto9;
                   List<IntPtr> Sendto10;
                   List<IntPtr> Sendto11;
                   List<IntPtr> Sendto12;
                   // Composite symbols take m_dbBuyRate and m_dbSellRate as the base rate and
                   // reuse the premiums already stored in the row. Every other symbol recomputes
                   // the premiums from l_objDataTable and ignores those two arguments.
                   if (m_strCompositeSymbol == "USDINRCOMP" || m_strCompositeSymbol == "EURINRCOMP" || m_strCompositeSymbol == "GBPINRCOMP" || m_strCompositeSymbol == "JPYINRCOMP")
                   {
                       // The flag is always true in this branch. Publishing therefore depends only
                       // on date validity and the online flag, and the spread on presence of the
                       // stored strings.
                       l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                       // SpotBid and SpotAsk are rewritten for every row, even when neither leg's
                       // date turns out to be valid.
                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["SpotBid"] = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["SpotAsk"] = Convert.ToDouble(m_dbSellRate).ToString("0.0000");
                       // Each outright is the base rate plus the stored premium on the same side.
                       // For example, a base of 83.1000/83.1200 and an FF1 premium of
                       // 0.1000/0.1200 give an FF1 outright of 83.2000/83.2400.
                       l_dbForwardForwardSpotBid = m_dbBuyRate + l_dbFirstFFSpotBid;
                       l_dbForwardForwardSpotAsk = m_dbSellRate + l_dbFirstFFSpotAsk;
                       l_dbSecondForwardForwardOutrightSpotBid = m_dbBuyRate + l_dbSecondFFSpotBid;
                       l_dbSecondForwardForwardOutrightSpotAsk = m_dbSellRate + l_dbSecondFFSpotAsk;
                       // The FF1 outright is written only if the row already had both FF1 outright
                       // strings and a Date1, and the first leg is valid. Otherwise the old
                       // outright stays in the row.
                       if (l_strDate1e != "" && l_strDate2e != "" && l_strDate1 != "")
                       {
                           if (l_blnIsDate1Grid1WithValidDate)
                           {
                               l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = l_dbForwardForwardSpotBid.ToString("0.0000");
                               l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = l_dbForwardForwardSpotAsk.ToString("0.0000");
                           }
                       }

                       // The FF2 outright follows the same rule, keyed on the FF2 outright
                       // strings, Date2 and the second leg's validity.
                       if (l_strSym1Datee != "" && l_strSym2Datee != "" && l_strDate2 != "")
                       {
                           if (l_blnIsNextDate1Grid1WithValidDate)
                           {
                               l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = l_dbSecondForwardForwardOutrightSpotBid.ToString("0.0000");
                               l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = l_dbSecondForwardForwardOutrightSpotAsk.ToString("0.0000");
                           }
                       }

                       // The forward-forward spread needs both dates, all four stored outright
                       // strings and both legs valid. The nested flag test always passes here,
                       // because the flag was set above.
                       if (l_strDate1e != "" && l_strDate2e != "" && l_strSym1Datee != "" && l_strSym2Datee != "" && l_strDate1 != "" && l_strDate2 != "")
                       {
                           if (l_blnflagForValidCalculationOfMonthEndForwardRates == true)
                           {
                               if (l_blnIsDate1Grid1WithValidDate == true)
                               {
                                   if (l_blnIsNextDate1Grid1WithValidDate == true)
                                   {
                                       l_objDate1Grid1Date = Convert.ToDateTime(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Date1"]);
                                       l_objNextDate1Grid1Date = Convert.ToDateTime(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Date2"]);
                                       // Days is the calendar-day gap between the two legs, stored
                                       // as a number rather than a formatted string. For example,
                                       // legs 31 days apart store 31.
                                       l_objDateDifference = l_objNextDate1Grid1Date.Date - l_objDate1Grid1Date.Date;
                                       double l_nDateDifferenceInDays = l_objDateDifference.TotalDays;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Days"] = l_nDateDifferenceInDays;

                                       double l_dbFFDiffBid = 0;
                                       double l_dbFFDiffAsk = 0;
                                       double l_dbForwardForwardSpotBid1 = 0;
                                       double l_dbForwardForwardSpotAsk1 = 0;
                                       // The spread crosses sides: bid is the second-leg bid minus
                                       // the first-leg ask, and ask is the second-leg ask minus
                                       // the first-leg bid. For example, FF1 at 0.10/0.12 and FF2
                                       // at 0.30/0.33 give a spread of 0.18/0.23.
                                       l_dbFFDiffBid = l_dbSecondFFSpotBid - l_dbFirstFFSpotAsk;
                                       l_dbFFDiffAsk = l_dbSecondFFSpotAsk - l_dbFirstFFSpotBid;

                                       // The forward-forward outright adds the spread to the first
                                       // leg's outright. Continuing the example, 83.20/83.24 plus
                                       // 0.18/0.23 gives 83.38/83.47.
                                       l_dbForwardForwardSpotBid1 = l_dbForwardForwardSpotBid + l_dbFFDiffBid;
                                       l_dbForwardForwardSpotAsk1 = l_dbForwardForwardSpotAsk + l_dbFFDiffAsk;

                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFBid"] = l_dbFFDiffBid.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFask"] = l_dbFFDiffAsk.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFOutrightBid"] = l_dbForwardForwardSpotBid1.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFOutrightAsk"] = l_dbForwardForwardSpotAsk1.ToString("0.0000");

                                   }
                               }
                           }
                       }
                       // At least one valid leg is needed to publish. A row whose two dates are
                       // both invalid is sent nowhere, even though its SpotBid and SpotAsk were
                       // rewritten above.
                       if (l_blnflagForValidCalculationOfMonthEndForwardRates == true)
                       {
                           if ((l_blnIsDate1Grid1WithValidDate == true) || (l_blnIsNextDate1Grid1WithValidDate == true))
                           {
                               // Only f_nOnlineFlag equal to 1 sends anything. Any other value
                               // leaves the updates in the cached table only.
                               if (f_nOnlineFlag == 1)
                               {
                                   // The currency part of the request key comes from a substring
                                   // test on the composite symbol; for example, "EURINRCOMP"
                                   // contains "EURINR". USDINRCOMP, and any symbol matching none
                                   // of the three tests, uses the USDINR keys.
                                   if ((m_strCompositeSymbol.Contains("EURINR")))
                                   {
                                       // Keys take the form
                                       // "FWRC3#<currency>#<Symbol1>#<Symbol2>#Month End
                                       // Rates#<n>", with n being 0 or 1. Each key that exists is
                                       // served separately, and the same n is passed as the sixth
                                       // argument.
                                       if (m_objExcelRequestCollection.Contains("FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto5 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           // The last argument is 100 for EURINR and USDINR and
                                           // INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS for GBPINR and
                                           // JPYINR. This mirrors the premium divisor chosen from
                                           // the currency name above.
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "EURINR", "Month End Rates", 0, Sendto5, 100);
                                       }

                                       // This is the n = 1 request for the same symbol pair,
                                       // independent of whether the n = 0 key exists.
                                       if (m_objExcelRequestCollection.Contains("FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto6 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "EURINR", "Month End Rates", 1, Sendto6, 100);
                                       }
                                   }
                                   else if ((m_strCompositeSymbol.Contains("GBPINR")))
                                   {
                                       if (m_objExcelRequestCollection.Contains("FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto7 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "GBPINR", "Month End Rates", 0, Sendto7, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto8 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "GBPINR", "Month End Rates", 1, Sendto8, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }
                                   }
                                   else if ((m_strCompositeSymbol.Contains("JPYINR")))
                                   {
                                       if (m_objExcelRequestCollection.Contains("FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto9 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "JPYINR", "Month End Rates", 0, Sendto9, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto10 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "JPYINR", "Month End Rates", 1, Sendto10, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }
                                   }
                                   else
                                   {
                                       if (m_objExcelRequestCollection.Contains("FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto11 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "USDINR", "Month End Rates", 0, Sendto11, 100);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto12 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "USDINR", "Month End Rates", 1, Sendto12, 100);
                                       }
                                   }
                               }
                           }
                       }
                   }
                   else
                   {
                       // In the non-composite path, each valid leg is priced from l_objDataTable
                       // by one of four cases on its date: equal to the next-to-next date,
                       // tomorrow, today, or later than the next-to-next date. Only a case that
                       // completes sets the flag; a leg matching no case keeps its old cells.
                       l_objDateDifference = new TimeSpan();
                       TimeSpan l_DateDifferenceInTS;
                       // Rows[f_nRowCount] must exist. An out-of-range f_nRowCount throws here,
                       // and the catch ends the call before any leg of this row is touched.
                       string l_firstDate = Convert.ToString(l_objDataTable.Rows[(f_nRowCount)]["sLastForwardDate"]);
                       DateTime l_objDate1 = Convert.ToDateTime(l_firstDate);
                       int m_nextRowForFwdRate = 0;
                       // Used to split month labels of the form produced by ToString("MMM-yyyy")
                       // into their month and year parts.
                       char[] splitcharacters = new Char[] { '-' };
                       if (l_strDate1 != "")
                       {
                           // The index is reset per leg so that a row found for the first leg
                           // never carries into the second.
                           m_nextRowForFwdRate = 0;
                           DateTime sendttodate = Convert.ToDateTime(l_strDate1);

                           if (l_blnIsDate1Grid1WithValidDate == true)
                           {
                               // This is the leg's month label, upper-cased to match
                               // sExchangeSymbolCal values; for example, a date in June gives
                               // "JUN-" followed by the year.
                               l_strExpDateSym1 = sendttodate.ToString("MMM-yyyy").ToUpper();
                               // A leg on the next-to-next date has a zero premium, and its
                               // outright equals row 0's bid and ask.
                               if (DateTime.Compare(sendttodate.Date, l_objNextToNextDateUsdInr.Date) == 0)
                               {
                                   l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                   l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                   l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                   l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"] = "0.0000";
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"] = "0.0000";
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = Convert.ToDouble(l_dbBuyRate).ToString("0.0000");
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = Convert.ToDouble(l_dbSellRate).ToString("0.0000");
                                   l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                               }
                               else if ((DateTime.Compare(sendttodate.Date, l_objTomorrowDateUsdInr.Date) == 0))
                               {
                                   if ((f_nRowCount == 3))
                                   {
                                       if ((Convert.ToString(l_objDataTable.Rows[3]["Bid%"]) != "") && (Convert.ToString(l_objDataTable.Rows[3]["Ask%"]) != ""))
                                       {
                                           l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                           l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                           l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                           l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                           // The names are crossed: l_strAskValue holds row 3's
                                           // bid rate and l_strBidValue its ask rate.
                                           string l_strAskValue = Convert.ToString(l_objDataTable.Rows[3]["nBidRate"]);
                                           string l_strBidValue = Convert.ToString(l_objDataTable.Rows[3]["nAskRate"]);
                                           double l_dbBuyValue = Convert.ToDouble(l_strAskValue);
                                           double l_dbSellValue = Convert.ToDouble(l_strBidValue);
                                           // The premium is row 3's rate negated, with sides
                                           // swapped and divided by the factor: bid = −ask/factor
                                           // and ask = −bid/factor. For example, row 3 at 2.5/3.0
                                           // with factor 100 gives −0.0300/−0.0250. With row 0 at
                                           // 83.10/83.12, the outright becomes 83.0700/83.0950.
                                           l_dbForwardForwardSpotBid = -l_dbSellValue / l_nMultiplyUsdInrFactor;
                                           l_dbForwardForwardSpotAsk = -l_dbBuyValue / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                           // The outright is the row 0 rate plus the premium, on
                                           // the same side.
                                           l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                           l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                               }
                               else if (DateTime.Compare(sendttodate.Date, l_objTodayDateUsdInr.Date) == 0)
                               {
                                   if ((f_nRowCount == 1) || (f_nRowCount == 3))
                                   {
                                       // The names are crossed here too: each "Ask" string holds a
                                       // bid rate and each "Bid" string an ask rate.
                                       string l_strAskValue1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                       string l_strBidValue1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                       string l_strAskValue2 = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                       string l_strBidValue2 = l_objDataTable.Rows[3]["nAskRate"].ToString();
                                       double l_dbAskValue1 = 0;
                                       double l_dbBidValue1 = 0;
                                       double l_dbAskValue2 = 0;
                                       double l_dbBidValue2 = 0;
                                       // An empty pair counts as zero, so a missing row 1 or row 3
                                       // quote reduces the sum to the other row alone.
                                       if ((l_strAskValue1 != "") && (l_strBidValue1 != ""))
                                       {

                                           l_dbAskValue1 = Convert.ToDouble(l_strAskValue1);
                                           l_dbBidValue1 = Convert.ToDouble(l_strBidValue1);
                                       }

                                       if ((l_strAskValue2 != "") && (l_strBidValue2 != ""))
                                       {
                                           l_dbAskValue2 = Convert.ToDouble(l_strAskValue2);
                                           l_dbBidValue2 = Convert.ToDouble(l_strBidValue2);
                                       }

                                       // The premium sums rows 1 and 3, negated and crossed: bid =
                                       // −(ask1 + ask3)/factor and ask = −(bid1 + bid3)/factor.
                                       // For example, row 1 at 1.0/1.5 and row 3 at 2.5/3.0 with
                                       // factor 100 give −0.0450/−0.0350.
                                       l_dbForwardForwardSpotBid = -(l_dbBidValue2 + l_dbBidValue1) / l_nMultiplyUsdInrFactor;
                                       l_dbForwardForwardSpotAsk = -(l_dbAskValue2 + l_dbAskValue1) / l_nMultiplyUsdInrFactor;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                       l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                       l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                       l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                       l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                       l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                       l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                       l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                   }
                               }

                               // This is a separate test, not part of the chain above, and covers
                               // any date after the next-to-next date. A date before it that is
                               // neither today nor tomorrow gets no value.
                               if ((DateTime.Compare(sendttodate.Date, l_objNextToNextDateUsdInr.Date) > 0))
                               {
                                   // l_strLastDate is reused here to hold today's upper-cased
                                   // month label. The last forward date text is no longer needed
                                   // at this point.
                                   l_strLastDate = l_objTodayDateUsdInr.ToString("MMM-yyyy").ToUpper();
                                   // A leg in the current month is interpolated from zero at the
                                   // next-to-next date. A leg in a later month is interpolated
                                   // between two neighbouring contributor rows.
                                   if ((l_strExpDateSym1 == l_strLastDate))
                                   {
                                       l_strSym1Date = "";
                                       l_strSym2Date = "";
                                       // Every row is scanned, and the last one whose label equals
                                       // the leg's month label is kept, together with its
                                       // sLastForwardDate.
                                       for (int l_nExpDate = 0; l_nExpDate < l_objDataTable.Rows.Count; l_nExpDate++)
                                       {
                                           if (Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sExchangeSymbolCal"]) == l_strExpDateSym1)
                                           {
                                               m_nextRowForFwdRate = l_nExpDate;
                                               l_strDate1s = Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sLastForwardDate"]);

                                           }
                                       }

                                       // With no matching label, the index stays 0 and l_strDate1s
                                       // stays empty, so this test looks at row 0. If row 0 has
                                       // rates, parsing the empty date below throws and the catch
                                       // ends the call.
                                       if ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"])) != "" && (Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"])) != "")
                                       {
                                           l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                           l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                           l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                           l_dbSellRate = Convert.ToDouble(l_strSym2Date);

                                           string l_strFwdBidRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"]);
                                           string l_strFwdAskRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"]);
                                           double l_dbCalDate1 = Convert.ToDouble(l_strFwdBidRate);
                                           double l_dbCalDate2 = Convert.ToDouble(l_strFwdAskRate);
                                           // TotalDays spans from the next-to-next date to the
                                           // matched row's date. l_dbDiff spans from the
                                           // next-to-next date to the leg's own date.
                                           DateTime dtdatee = Convert.ToDateTime(l_strDate1s);
                                           l_objDateDifference = dtdatee.Date - l_objNextToNextDateUsdInr.Date;
                                           double TotalDays = l_objDateDifference.TotalDays;
                                           l_DateDifferenceInTS = sendttodate.Date - l_objNextToNextDateUsdInr.Date;
                                           l_dbDiff = l_DateDifferenceInTS.TotalDays;

                                           // The premium rises linearly from zero: rowRate /
                                           // TotalDays × l_dbDiff, then divided by the factor. For
                                           // example, a row bid of 20 dated 20 days past the
                                           // next-to-next date, with the leg 5 days past, gives 5,
                                           // which becomes 0.0500 with factor 100. A TotalDays of
                                           // 0 yields infinity or NaN from the double division
                                           // rather than an exception.
                                           l_dbForwardForwardSpotBid = 0 + (((l_dbCalDate1) - 0) / TotalDays) * l_dbDiff;
                                           l_dbForwardForwardSpotBid = l_dbForwardForwardSpotBid / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                           // The ask side follows the same line from zero, using
                                           // the matched row's ask rate.
                                           l_dbForwardForwardSpotAsk = 0 + (((l_dbCalDate2) - 0) / TotalDays) * l_dbDiff;
                                           l_dbForwardForwardSpotAsk = l_dbForwardForwardSpotAsk / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                           // The outright adds each interpolated premium to row
                                           // 0's rate on the same side.
                                           l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                           l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                                   else if ((l_strExpDateSym1 != l_strLastDate))
                                   {
                                       // The start values are reset per leg. From here on,
                                       // l_dbTotalDays and l_dbDiff hold the start row's bid and
                                       // ask premiums, the interpolation's starting point, not day
                                       // counts.
                                       l_strSym1Date = "";
                                       l_strSym2Date = "";
                                       l_dbTotalDays = 0;
                                       l_dbDiff = 0;
                                       // The scan starts at index 4, so rows 0 to 3 are never the
                                       // matched end row. Row 3 can still serve as the start row
                                       // when row 4 matches.
                                       for (int l_nExpDate = 4; l_nExpDate < l_objDataTable.Rows.Count; l_nExpDate++)
                                       {
                                           if ((Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sExchangeSymbolCal"]) == l_strExpDateSym1))
                                           {
                                               m_nextRowForFwdRate = l_nExpDate;
                                               // The matched row p is the end point and row p−1
                                               // gives the start date. The start premiums are taken
                                               // only when both of row p−1's rates are non-empty;
                                               // otherwise they keep their previous value,
                                               // initially 0.
                                               l_strDate1s = Convert.ToString(l_objDataTable.Rows[(l_nExpDate) - 1]["sLastForwardDate"]);

                                               l_strDate2s = Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sLastForwardDate"]);
                                               if ((Convert.ToString(l_objDataTable.Rows[(l_nExpDate) - 1]["nBidRate"]) != "") && (Convert.ToString(l_objDataTable.Rows[(l_nExpDate) - 1]["nAskRate"]) != ""))
                                               {
                                                   l_strExpDateSym2 = Convert.ToString(l_objDataTable.Rows[(l_nExpDate) - 1]["nBidRate"]);
                                                   l_strSym1Date = Convert.ToString(l_objDataTable.Rows[(l_nExpDate) - 1]["nAskRate"]);
                                                   l_dbTotalDays = Convert.ToDouble(l_strExpDateSym2.ToString());
                                                   l_dbDiff = Convert.ToDouble(l_strSym1Date.ToString());
                                               }
                                           }

                                           // From index 17 on, a row also matches when only its
                                           // year part equals the leg's, and later matches
                                           // overwrite earlier ones. The row finally used is the
                                           // highest-index row that matched either the full month
                                           // label (index 4 and up) or the year (index 17 and up).
                                           // A label without a hyphen throws at [1], and the catch
                                           // ends the call.
                                           if (l_nExpDate >= 17)
                                           {
                                               // l_strSym1Date temporarily holds the leg's year
                                               // part. It is overwritten with the start ask text if
                                               // this row matches.
                                               l_strArraySplitExchangeSym = l_strExpDateSym1.Split(splitcharacters);
                                               l_strSym1Date = (l_strArraySplitExchangeSym[1]).ToString();

                                               l_strSym2Date = l_objDataTable.Rows[l_nExpDate]["sExchangeSymbolCal"].ToString();
                                               l_strArraySplitExchangeSym = l_strSym2Date.Split(splitcharacters);
                                               l_strSym2Date = l_strArraySplitExchangeSym[1].ToString();

                                               if (l_strSym2Date == l_strSym1Date)
                                               {
                                                   m_nextRowForFwdRate = l_nExpDate;
                                                   l_strDate1s = l_objDataTable.Rows[(l_nExpDate) - 1]["sLastForwardDate"].ToString();
                                                   l_strDate2s = l_objDataTable.Rows[(l_nExpDate)]["sLastForwardDate"].ToString();
                                                   if ((l_objDataTable.Rows[(l_nExpDate) - 1]["nBidRate"].ToString() != "") && (l_objDataTable.Rows[(l_nExpDate) - 1]["nAskRate"].ToString() != ""))
                                                   {
                                                       l_strExpDateSym2 = l_objDataTable.Rows[(l_nExpDate) - 1]["nBidRate"].ToString();
                                                       l_strSym1Date = l_objDataTable.Rows[(l_nExpDate) - 1]["nAskRate"].ToString();

                                                       l_dbTotalDays = Convert.ToDouble(l_strExpDateSym2.ToString());
                                                       l_dbDiff = Convert.ToDouble(l_strSym1Date.ToString());
                                                   }
                                               }
                                           }
                                       }

                                       // If no row matched, index 0 is tested and l_strDate1s is
                                       // still empty, so parsing it below throws once row 0 has
                                       // rates.
                                       if ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"])) != "" && ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"])) != ""))
                                       {
                                           string l_strSpotBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);

                                           string l_strSpotAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                           double l_dbSym2Starting = Convert.ToDouble(l_strSpotBidRate.ToString());
                                           double l_dbSym2Ending = Convert.ToDouble(l_strSpotAskRate.ToString());

                                           string l_strFwdBidRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"]);
                                           string l_strFwdAskRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"]);
                                           double l_dbBuyvalue = Convert.ToDouble(l_strFwdBidRate.ToString());
                                           double l_dbSellValue = Convert.ToDouble(l_strFwdAskRate.ToString());

                                           // l_nTotal is the day gap between the start and end
                                           // contributor rows. l_nDateDifference is the leg's
                                           // offset from the start row.
                                           DateTime l_objSymbolDate1 = Convert.ToDateTime(l_strDate1s);
                                           DateTime l_objSymbolDate2 = Convert.ToDateTime(l_strDate2s);

                                           l_objDateDifference = l_objSymbolDate2.Date - l_objSymbolDate1.Date;
                                           double l_nTotal = l_objDateDifference.TotalDays;

                                           l_DateDifferenceInTS = sendttodate.Date - l_objSymbolDate1.Date;
                                           double l_nDateDifference = l_DateDifferenceInTS.TotalDays;

                                           double l_dbCalBuyRate = 0;

                                           // The premium is start + (end − start) / span × offset,
                                           // then divided by the factor. For example, a start of
                                           // 10/12, an end of 25/28, a 30-day span and a leg 12
                                           // days after the start give a bid of 10 + 15/30×12 =
                                           // 16, or 0.1600, and an ask of 12 + 16/30×12 = 18.4, or
                                           // 0.1840, with factor 100.
                                           l_dbCalBuyRate = l_dbTotalDays + ((l_dbBuyvalue - l_dbTotalDays) / l_nTotal) * l_nDateDifference;
                                           l_dbCalBuyRate = l_dbCalBuyRate / l_nMultiplyUsdInrFactor;

                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"] = (((Convert.ToDouble(l_dbCalBuyRate)).ToString("0.0000")));

                                           double l_dbCalSellRate = 0;
                                           l_dbCalSellRate = l_dbDiff + ((l_dbSellValue - l_dbDiff) / l_nTotal) * l_nDateDifference;
                                           l_dbCalSellRate = l_dbCalSellRate / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"] = (Convert.ToDouble(l_dbCalSellRate).ToString("0.0000"));

                                           // The outright adds the interpolated premium to row 0's
                                           // bid and ask. With row 0 at 83.10/83.12, the example
                                           // gives 83.2600/83.3040.
                                           l_dbUsdInrBuyRate = l_dbCalBuyRate + l_dbSym2Starting;
                                           l_dbUsdInrSellRate = l_dbCalSellRate + l_dbSym2Ending;

                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"] = (Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000"));
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"] = (Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000"));
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                               }
                           }
                       }

                       // The second leg repeats the first leg's four cases but writes the FF2
                       // columns. The first leg's results do not feed into it.
                       if (l_strDate2 != "")
                       {
                           // The index is reset so that the row matched for the first leg cannot
                           // be reused for the second.
                           m_nextRowForFwdRate = 0;
                           DateTime sendttodate = Convert.ToDateTime(l_strDate2);


                           if (l_blnIsNextDate1Grid1WithValidDate == true)
                           {
                               l_strExpDateSym1 = sendttodate.ToString("MMM-yyyy").ToUpper();

                               // A second leg on the next-to-next date has a zero FF2 premium, and
                               // its outright equals row 0's bid and ask.
                               if (DateTime.Compare(sendttodate.Date, l_objNextToNextDateUsdInr.Date) == 0)
                               {
                                   l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                   l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                   l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                   l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"] = "0.0000";
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"] = "0.0000";
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = Convert.ToDouble(l_dbBuyRate).ToString("0.0000");
                                   l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = Convert.ToDouble(l_dbSellRate).ToString("0.0000");
                                   l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                               }
                               else if ((DateTime.Compare(sendttodate.Date, l_objTomorrowDateUsdInr.Date) == 0))
                               {
                                   if ((f_nRowCount == 3))
                                   {
                                       if ((Convert.ToString(l_objDataTable.Rows[3]["Bid%"]) != "") && ((Convert.ToString(l_objDataTable.Rows[3]["Ask%"]) != "")))
                                       {
                                           l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                           l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                           l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                           l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                           string l_strAskValue = Convert.ToString(l_objDataTable.Rows[3]["nBidRate"]);
                                           string l_strBidValue = Convert.ToString(l_objDataTable.Rows[3]["nAskRate"]);
                                           double l_dbBuyValue = Convert.ToDouble(l_strAskValue);
                                           double l_dbSellValue = Convert.ToDouble(l_strBidValue);
                                           // As in the first leg, FF2Bid is row 3's ask and FF2Ask
                                           // is row 3's bid, each negated and divided by the
                                           // factor.
                                           l_dbForwardForwardSpotBid = -l_dbSellValue / l_nMultiplyUsdInrFactor;
                                           l_dbForwardForwardSpotAsk = -l_dbBuyValue / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                           l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                           l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                               }
                               else if (DateTime.Compare(sendttodate.Date, l_objTodayDateUsdInr.Date) == 0)
                               {
                                   if ((f_nRowCount == 1) || (f_nRowCount == 3))
                                   {
                                       string l_strAskValue1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                       string l_strBidValue1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                       string l_strAskValue2 = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                       string l_strBidValue2 = l_objDataTable.Rows[3]["nAskRate"].ToString();
                                       double l_dbAskValue1 = 0;
                                       double l_dbBidValue1 = 0;
                                       double l_dbAskValue2 = 0;
                                       double l_dbBidValue2 = 0;
                                       if ((l_strAskValue1 != "") && (l_strBidValue1 != ""))
                                       {
                                           l_dbAskValue1 = Convert.ToDouble(l_strAskValue1);
                                           l_dbBidValue1 = Convert.ToDouble(l_strBidValue1);
                                       }

                                       if ((l_strAskValue2 != "") && (l_strBidValue2 != ""))
                                       {
                                           l_dbAskValue2 = Convert.ToDouble(l_strAskValue2);
                                           l_dbBidValue2 = Convert.ToDouble(l_strBidValue2);
                                       }

                                       // These are the same crossed, negated sums as the first
                                       // leg, written to FF2Bid and FF2Ask. Example: row 1 at
                                       // 1.0/1.5, row 3 at 2.5/3.0 give −0.0450/−0.0350.
                                       l_dbForwardForwardSpotBid = -(l_dbBidValue2 + l_dbBidValue1) / l_nMultiplyUsdInrFactor;
                                       l_dbForwardForwardSpotAsk = -(l_dbAskValue2 + l_dbAskValue1) / l_nMultiplyUsdInrFactor;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                       l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                       l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                       l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                       l_dbSellRate = Convert.ToDouble(l_strSym2Date);
                                       l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                       l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                       l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                   }
                               }

                               // A second leg after the next-to-next date uses the same two
                               // interpolation forms, chosen by comparing its month label with
                               // today's.
                               if ((DateTime.Compare(sendttodate.Date, l_objNextToNextDateUsdInr.Date) > 0))
                               {
                                   l_strLastDate = l_objTodayDateUsdInr.ToString("MMM-yyyy").ToUpper();

                                   if ((l_strExpDateSym1 == l_strLastDate))
                                   {
                                       l_strSym1Date = "";
                                       l_strSym2Date = "";

                                       // This keeps the last row whose label equals the second
                                       // leg's month label, for interpolation from zero.
                                       for (int l_nExpDate = 0; l_nExpDate < l_objDataTable.Rows.Count; l_nExpDate++)
                                       {
                                           if (Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sExchangeSymbolCal"]) == l_strExpDateSym1)
                                           {
                                               m_nextRowForFwdRate = l_nExpDate;
                                               l_strDate1s = Convert.ToString(l_objDataTable.Rows[(l_nExpDate)]["sLastForwardDate"]);
                                           }
                                       }

                                       // As in the first leg, no match leaves index 0 and an empty
                                       // l_strDate1s, so parsing below throws when row 0 has
                                       // rates.
                                       if ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"])) != "" && ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"])) != ""))
                                       {
                                           l_strSym1Date = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                           l_strSym2Date = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                           l_dbBuyRate = Convert.ToDouble(l_strSym1Date);
                                           l_dbSellRate = Convert.ToDouble(l_strSym2Date);

                                           string l_strFwdBidRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"]);
                                           string l_strFwdAskRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"]);
                                           double l_dbCalDate1 = Convert.ToDouble(l_strFwdBidRate);
                                           double l_dbCalDate2 = Convert.ToDouble(l_strFwdAskRate);
                                           DateTime dtTomDate = Convert.ToDateTime(l_strDate1s);
                                           l_objDateDifference = dtTomDate.Date - l_objNextToNextDateUsdInr.Date;
                                           double TotalDays = l_objDateDifference.TotalDays;
                                           l_DateDifferenceInTS = sendttodate.Date - l_objNextToNextDateUsdInr.Date;
                                           l_dbDiff = l_DateDifferenceInTS.TotalDays;

                                           // The interpolation from zero is the same as in the
                                           // first leg; for example, 20 over 20 days, 5 days in,
                                           // gives 0.0500 with factor 100.
                                           l_dbForwardForwardSpotBid = 0 + (((l_dbCalDate1) - 0) / TotalDays) * l_dbDiff;
                                           l_dbForwardForwardSpotBid = l_dbForwardForwardSpotBid / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"] = Convert.ToDouble(l_dbForwardForwardSpotBid).ToString("0.0000");
                                           l_dbForwardForwardSpotAsk = 0 + (((l_dbCalDate2) - 0) / TotalDays) * l_dbDiff;
                                           l_dbForwardForwardSpotAsk = l_dbForwardForwardSpotAsk / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"] = Convert.ToDouble(l_dbForwardForwardSpotAsk).ToString("0.0000");
                                           l_dbUsdInrBuyRate = l_dbForwardForwardSpotBid + l_dbBuyRate;
                                           l_dbUsdInrSellRate = l_dbForwardForwardSpotAsk + l_dbSellRate;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000");
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000");
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                                   else if ((l_strExpDateSym1 != l_strLastDate))
                                   {
                                       l_strSym1Date = "";
                                       l_strSym2Date = "";
                                       l_dbTotalDays = 0;
                                       l_dbDiff = 0;
                                       // The same scan as the first leg's, using p as the index.
                                       // It starts at row 4, uses row p−1 as the start point, and
                                       // lets a year match from row 17 on override an exact match.
                                       for (int p = 4; p < l_objDataTable.Rows.Count; p++)
                                       {
                                           if ((Convert.ToString(l_objDataTable.Rows[(p)]["sExchangeSymbolCal"]) == l_strExpDateSym1))
                                           {
                                               m_nextRowForFwdRate = p;
                                               l_strDate1s = Convert.ToString(l_objDataTable.Rows[(p - 1)]["sLastForwardDate"]);
                                               l_strDate2s = Convert.ToString(l_objDataTable.Rows[(p)]["sLastForwardDate"]);
                                               // The start premiums are taken only when both of row
                                               // p−1's rates are non-empty; otherwise they keep
                                               // their prior value, initially 0.
                                               if ((Convert.ToString(l_objDataTable.Rows[(p - 1)]["nBidRate"]) != "") && (Convert.ToString(l_objDataTable.Rows[(p - 1)]["nAskRate"]) != ""))
                                               {
                                                   l_strExpDateSym2 = Convert.ToString(l_objDataTable.Rows[(p - 1)]["nBidRate"]);
                                                   l_strSym1Date = Convert.ToString(l_objDataTable.Rows[(p - 1)]["nAskRate"]);
                                                   l_dbTotalDays = Convert.ToDouble(l_strExpDateSym2.ToString());
                                                   l_dbDiff = Convert.ToDouble(l_strSym1Date.ToString());
                                               }
                                           }

                                           // From index 17, a matching year part alone is enough,
                                           // and the highest-index match wins.
                                           if (p >= 17)
                                           {
                                               l_strArraySplitExchangeSym = l_strExpDateSym1.Split(splitcharacters);
                                               l_strSym1Date = (l_strArraySplitExchangeSym[1]).ToString();

                                               l_strSym2Date = l_objDataTable.Rows[p]["sExchangeSymbolCal"].ToString();
                                               l_strArraySplitExchangeSym = l_strSym2Date.Split(splitcharacters);
                                               l_strSym2Date = l_strArraySplitExchangeSym[1].ToString();

                                               if (l_strSym2Date == l_strSym1Date)
                                               {
                                                   m_nextRowForFwdRate = p;
                                                   l_strDate1s = l_objDataTable.Rows[(p - 1)]["sLastForwardDate"].ToString();
                                                   l_strDate2s = l_objDataTable.Rows[(p)]["sLastForwardDate"].ToString();
                                                   if ((l_objDataTable.Rows[(p - 1)]["nBidRate"].ToString() != "") && (l_objDataTable.Rows[(p - 1)]["nAskRate"].ToString() != ""))
                                                   {
                                                       l_strExpDateSym2 = l_objDataTable.Rows[(p - 1)]["nBidRate"].ToString();
                                                       l_strSym1Date = l_objDataTable.Rows[(p - 1)]["nAskRate"].ToString();
                                                       l_dbTotalDays = Convert.ToDouble(l_strExpDateSym2.ToString());
                                                       l_dbDiff = Convert.ToDouble(l_strSym1Date.ToString());
                                                   }
                                               }
                                           }
                                       }

                                       // An unmatched scan leaves index 0 and an empty
                                       // l_strDate1s, so parsing below throws once row 0 has
                                       // rates.
                                       if ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"])) != "" && ((Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"])) != ""))
                                       {
                                           string l_strSpotBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);

                                           string l_strSpotAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                           double l_dbSym2Starting = Convert.ToDouble(l_strSpotBidRate.ToString());
                                           double l_dbSym2Ending = Convert.ToDouble(l_strSpotAskRate.ToString());

                                           string l_strFwdBidRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nBidRate"]);
                                           string l_strFwdAskRate = Convert.ToString(l_objDataTable.Rows[m_nextRowForFwdRate]["nAskRate"]);
                                           double l_dbBuyValue = Convert.ToDouble(l_strFwdBidRate.ToString());
                                           double l_dbSellValue = Convert.ToDouble(l_strFwdAskRate.ToString());

                                           DateTime l_objSymbolDate1 = Convert.ToDateTime(l_strDate1s);
                                           DateTime l_objSymbolDate2 = Convert.ToDateTime(l_strDate2s);
                                           l_objDateDifference = l_objSymbolDate2.Date - l_objSymbolDate1.Date;
                                           double l_nTotal = l_objDateDifference.TotalDays;

                                           l_DateDifferenceInTS = sendttodate.Date - l_objSymbolDate1.Date;
                                           double l_nDateDifference = l_DateDifferenceInTS.TotalDays;

                                           double sym1buy = 0;

                                           // The interpolation between the start and end rows is
                                           // the same as for the first leg. For example, 10 to 25
                                           // over 30 days, 12 days in, gives 0.1600 with factor
                                           // 100.
                                           sym1buy = l_dbTotalDays + ((l_dbBuyValue - l_dbTotalDays) / l_nTotal) * l_nDateDifference;
                                           sym1buy = sym1buy / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"] = (((Convert.ToDouble(sym1buy)).ToString("0.0000")));

                                           double sym1Sell = 0;
                                           sym1Sell = l_dbDiff + ((l_dbSellValue - l_dbDiff) / l_nTotal) * l_nDateDifference;
                                           sym1Sell = sym1Sell / l_nMultiplyUsdInrFactor;
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"] = (Convert.ToDouble(sym1Sell).ToString("0.0000"));

                                           // The FF2 outrights add the interpolated premiums to
                                           // row 0's bid and ask.
                                           l_dbUsdInrBuyRate = sym1buy + l_dbSym2Starting;
                                           l_dbUsdInrSellRate = sym1Sell + l_dbSym2Ending;

                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"] = (Convert.ToDouble(l_dbUsdInrBuyRate).ToString("0.0000"));
                                           l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"] = (Convert.ToDouble(l_dbUsdInrSellRate).ToString("0.0000"));
                                           l_blnflagForValidCalculationOfMonthEndForwardRates = true;
                                       }
                                   }
                               }
                           }
                       }

                       // The spread is computed only when both dates are present and the flag was
                       // set by at least one leg.
                       if (l_strDate2 != "" && l_strDate1 != "")
                       {
                           if (l_blnflagForValidCalculationOfMonthEndForwardRates == true)
                           {
                               if ((l_blnIsDate1Grid1WithValidDate == true))
                               {
                                   // Both legs must be valid, and all four outright strings must
                                   // have been non-empty when the row was read, before this call
                                   // wrote anything.
                                   if ((l_blnIsNextDate1Grid1WithValidDate == true) && (l_strDate1e != "") && (l_strDate2e != "") && (l_strSym1Datee != "") && (l_strSym2Datee != ""))
                                   {
                                       // The values read back here are the strings just written
                                       // above. A valid leg that matched none of the four cases
                                       // still holds its values from before this call, so the
                                       // spread can combine a fresh leg with an older one.
                                       l_dbForwardForwardSpotBid = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightBid"]);
                                       l_dbForwardForwardSpotAsk = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1OutrightAsk"]);
                                       l_dbSecondForwardForwardOutrightSpotBid = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightBid"]);
                                       l_dbSecondForwardForwardOutrightSpotAsk = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2OutrightAsk"]);
                                       l_dbFirstFFSpotBid = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Bid"]);
                                       l_dbFirstFFSpotAsk = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF1Ask"]);
                                       l_dbSecondFFSpotBid = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Bid"]);
                                       l_dbSecondFFSpotAsk = Convert.ToDouble(l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FF2Ask"]);

                                       // Days is the calendar-day gap between Date1 and Date2,
                                       // stored as a number; for example, legs 31 days apart give
                                       // 31.
                                       DateTime l_objSymbolDate1 = Convert.ToDateTime(l_strDate1);
                                       DateTime l_objSymbolDate2 = Convert.ToDateTime(l_strDate2);
                                       l_objDateDifference = l_objSymbolDate2.Date - l_objSymbolDate1.Date;
                                       double l_nDateDifferenceInDays = l_objDateDifference.TotalDays;
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["Days"] = l_nDateDifferenceInDays;

                                       double l_dbFFDiffBid = 0;
                                       double l_dbFFDiffAsk = 0;
                                       double l_dbForwardForwardSpotBid1 = 0;
                                       double l_dbForwardForwardSpotAsk1 = 0;
                                       // The spread crosses sides as in the composite branch. For
                                       // example, FF1 at 0.10/0.12 and FF2 at 0.30/0.33 give
                                       // 0.18/0.23, and an FF1 outright of 83.20/83.24 then gives
                                       // a forward-forward outright of 83.38/83.47.
                                       l_dbFFDiffBid = l_dbSecondFFSpotBid - l_dbFirstFFSpotAsk;
                                       l_dbFFDiffAsk = l_dbSecondFFSpotAsk - l_dbFirstFFSpotBid;

                                       l_dbForwardForwardSpotBid1 = l_dbForwardForwardSpotBid + l_dbFFDiffBid;
                                       l_dbForwardForwardSpotAsk1 = l_dbForwardForwardSpotAsk + l_dbFFDiffAsk;

                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFBid"] = l_dbFFDiffBid.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFAsk"] = l_dbFFDiffAsk.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFOutrightBid"] = l_dbForwardForwardSpotBid1.ToString("0.0000");
                                       l_objFWRCForwardDataTable.Rows[l_nMonthEndCount]["FFOutrightAsk"] = l_dbForwardForwardSpotAsk1.ToString("0.0000");
                                   }
                               }
                           }
                       }

                       // Publishing follows the same rules as in the composite branch: the flag
                       // must be set, at least one leg must be valid, and f_nOnlineFlag must be 1.
                       if (l_blnflagForValidCalculationOfMonthEndForwardRates)
                       {

                           if ((l_blnIsDate1Grid1WithValidDate) || (l_blnIsNextDate1Grid1WithValidDate))
                           {
                               if (f_nOnlineFlag == 1)
                               {
                                   // The currency part of the key again comes from a substring
                                   // test on m_strCompositeSymbol; anything without EURINR, GBPINR
                                   // or JPYINR uses the USDINR keys.
                                   if ((m_strCompositeSymbol.Contains("EURINR")))
                                   {
                                       // Keys are "FWRC3#<currency>#<Symbol1>#<Symbol2>#Month End
                                       // Rates#<n>", with n being 0 or 1. Each existing key
                                       // triggers its own send with the same n.
                                       if (m_objExcelRequestCollection.Contains("FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto5 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "EURINR", "Month End Rates", 0, Sendto5, 100);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto6 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#EURINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "EURINR", "Month End Rates", 1, Sendto6, 100);
                                       }
                                   }
                                   else if ((m_strCompositeSymbol.Contains("GBPINR")))
                                   {
                                       // GBPINR and JPYINR sends pass
                                       // INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS as the last
                                       // argument; EURINR and USDINR pass 100.
                                       if (m_objExcelRequestCollection.Contains("FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto7 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "GBPINR", "Month End Rates", 0, Sendto7, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto8 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#GBPINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "GBPINR", "Month End Rates", 1, Sendto8, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }
                                   }
                                   else if ((m_strCompositeSymbol.Contains("JPYINR")))
                                   {
                                       if (m_objExcelRequestCollection.Contains("FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto9 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "JPYINR", "Month End Rates", 0, Sendto9, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto10 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#JPYINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "JPYINR", "Month End Rates", 1, Sendto10, INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                                       }
                                   }
                                   else
                                   {
                                       // This is the fallback to USDINR keys, with 100 as the last
                                       // argument.
                                       if (m_objExcelRequestCollection.Contains("FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"))
                                       {
                                           Sendto11 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#0"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "USDINR", "Month End Rates", 0, Sendto11, 100);
                                       }

                                       if (m_objExcelRequestCollection.Contains("FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"))
                                       {
                                           Sendto12 = ((List<IntPtr>)(m_objExcelRequestCollection["FWRC3#USDINR#" + (l_strSymbol1) + "#" + (l_strNextDateSymbol1) + "#Month End Rates#1"]));
                                           SendToExcelFwdFwdDateData(l_objFWRCForwardDataTable, l_nMonthEndCount, 1, "USDINR", "Month End Rates", 1, Sendto12, 100);
                                       }
                                   }
                               }
                           }
                       }
                   }
               }
           }
           catch (Exception e_error)
           {
               // Any exception stops the loop. Rows processed before the failing one keep their
               // new values and may already have been sent. The message goes to CErrorLog.WriteLog
               // together with the method name, and nothing is rethrown to the caller.
               CErrorLog.WriteLog("ExcelRTD.cs", "LiveUpdateForwardGridForTPContributor()", e_error.Message, (Int16)1);
           }
       }
       #endregion


    }
}
