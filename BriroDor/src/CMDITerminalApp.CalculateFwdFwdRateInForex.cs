/*
 * Prices a forward-forward quote for one currency pair between two value dates and keeps the
 * result in a per-pair, per-rate-type DataTable cached in the form's FWRC hashtables. The first
 * call for a date pair registers it under the key "pair#type", turns each side's symbol or
 * "Custom" text into a date and appends a row, which is then found again by its symbols. Each leg
 * is priced as points from the TOD date, either by a fixed spot and short-date rule or by
 * straight-line interpolation between quoted tenor rows. The far leg minus the near leg gives the
 * forward-forward spread, and the updated row is handed to SendToExcelFwdFwdDateData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Text;
using Microsoft.Win32;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_CCIL;
using TickerPlant_NCDEX;
using System.Data;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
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
using TickerPlant_NYMEX;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using TickerPlant_COMEX;
using System.Timers;
using System.Data.SqlClient;
using System.Security.Permissions;
using TickerPlant_BURSAMALAYSIA;
using System.Linq;
using TickerPlant_LIFFE;
using VelviNor;
using NorviNor;
using TickerPlant_BSEINX;
using TorveZo;
using TordaVia;
using DalvaRix;
using SelveLor;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Computes forward-forward quotes for one currency pair between two value dates.
        /// l_objDataTable is read as fixed rows: row 0 is the live spot bid/ask, row 1 and row 2
        /// are short-date point rows, and rows 3 onward are tenor rows with "Days",
        /// "sLastForwardDate", "nBidRate" and "nAskRate". The result is written into the pair's
        /// table of that rate type and then sent to the spreadsheet handles. Any exception is only
        /// logged, so a caller can't tell a failed calculation from a skipped one.
        /// </summary>
        private void CalculateFwdFwdRateInForex(DataTable l_objDataTable, string f_strDate1, string f_strDate2, string f_strCurrencyName, string f_strFWRCType, int f_nQuoteFormat, List<IntPtr> f_objArrayListWindowHandle)
        {
            try
            {
                // Index of the tenor row whose quote forms the upper end of a leg's interpolation.
                // Each leg's search loops set it, and it is read when that leg's points are
                // computed.
                int l_nDifferenceRow = 0;
                TimeSpan l_objDateTimeSpan = new TimeSpan();
                TimeSpan l_objDateTimeSpanNew = new TimeSpan();
                // The two UpperDays values receive the upper row's bid and ask points, and
                // l_dblFFBeforeDateLowerDays receives the lower row's ask points. Both legs share
                // all three, and they are never reset between the legs.
                Double l_dblForwardPointsBeforeDateUpperDays = 0.0;
                Double l_dblFFBeforeDateLowerDays = 0.0;
                Double l_dblFFBeforeDateUpperDays = 0.0;
                Double l_dblRequestedDateRateForFF = 0.0;
                Double l_dblRequestedDateRateForFF1 = 0.0;
                // Holds the bid points of the lower quoted tenor row during interpolation, not a
                // spot price. It stays 0 until a backward search below finds such a row.
                Double l_dblSpotRate = 0.0;
                // l_dblDaysBetweenForwardDates is the interpolation span in days.
                // l_dblRequestedDateRateForFF1 is the leg's distance into that span.
                // l_dblRequestedDateRateForFF is the leg date's day count from the TOD date, and
                // it is used to pick tenor rows.
                Double l_dblDaysBetweenForwardDates = 0.0;
                string l_strLowerForwardDate = "";
                string l_strUpperForwardDate = "";
                string l_strSpotBid = "";
                string l_strSpotAsk = "";
                Double l_dblSpotBid = 0.0;
                Double l_dblSpotAsk = 0.0;
                Double l_dblOutrightBid = 0.0;
                Double l_dblOutrightAsk = 0.0;
                Double l_dblFFBid = 0.0;
                Double l_dblFFAsk = 0.0;
                DataTable l_objCalculatedDataTable = new DataTable();
                ArrayList l_objDatesArrayList = new ArrayList();
                string l_strBeforeDate1 = "", l_strAfterDate1 = "";
                // The symbol columns default to the caller's own strings, so a non-custom side
                // stores its symbol or "Select", while a custom side stores the literal "Custom".
                // The date variables stay empty unless a date is resolved, and an empty date means
                // that leg is not priced.
                string l_strBeforeDate2 = f_strDate1, l_strAfterDate2 = f_strDate2;
                Hashtable l_objSymbolToDateHashTable = new Hashtable();
                DataTable l_objFwdFwdMonthWiseDataTable = new DataTable();
                // Divisor that turns the source table's points into price units; it is set from
                // the pair name below.
                int l_nDivideByFactor = 0;
                StringBuilder l_strHolidaysStringBuilder = new StringBuilder();
                StringBuilder l_strWeekendHolidaysStringBuilder = new StringBuilder();
                StringBuilder l_strMondayHolidaysStringBuilder = new StringBuilder();
                // These four dates are filled from m_objFWRCDateTimeListHashTable below. If that
                // entry is missing or does not have exactly four items, they keep the default
                // DateTime value, and every comparison and day count below uses that default.
                DateTime l_strTodayDateTime = new DateTime();
                DateTime l_strFridayDateTime = new DateTime();
                DateTime l_dtCASHSWIFTDateTime = new DateTime();
                DateTime l_dtTODDateTime = new DateTime();
                // Holds the days from the TOD date to the Friday date. The combination step later
                // reuses it for the span between the two leg dates.
                Double l_dblNumberOfDays = 0;
                // The key joins the pair and the rate type with "#". The same key is used for the
                // list of date pairs and for the result table in
                // m_objFWRCForwardDataTableHashTable.
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                {
                    // The list is the instance held in the hashtable, so Add below updates it in
                    // place. Date pairs are stored as "date1#date2" strings and compared by exact
                    // text.
                    l_objDatesArrayList = (ArrayList)m_objFWRCForwardsBrokenDatesHashTable[f_strCurrencyName + "#" + f_strFWRCType];
                    // When this pair is already registered, nothing in this block runs and both
                    // resolved dates stay empty. Neither leg nor the combination is then
                    // recalculated, and the existing row is sent again as it stands.
                    if (!l_objDatesArrayList.Contains(f_strDate1 + "#" + f_strDate2))
                    {
                        l_objDatesArrayList.Add(f_strDate1 + "#" + f_strDate2);
                        m_objFWRCForwardsBrokenDatesHashTable[f_strCurrencyName + "#" + f_strFWRCType] = l_objDatesArrayList;
                        // If the pair list exists but no table is stored under the key, the pair
                        // is recorded but no row is appended.
                        if (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                        {
                            l_objCalculatedDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];
                            // A side given as "Custom" followed by a date keeps that date text
                            // directly and stores the literal "Custom" as its symbol. The row
                            // search below rebuilds the "Custom…" string from these two columns to
                            // match the argument again.
                            if (f_strDate1.StartsWith("Custom"))
                            {
                                // Replace removes every occurrence of "Custom", not just the
                                // prefix. The rebuilt string therefore equals the argument only
                                // when "Custom" appears once, at the start.
                                l_strBeforeDate1 = f_strDate1.Replace("Custom", "");
                                l_strBeforeDate2 = "Custom";
                            }
                            else if (f_strDate1 != "Select")
                            {
                                // A side that is neither custom nor "Select" is a symbol to look
                                // up. USDINR with "Month Wise Rates" uses its own symbol-to-date
                                // map; every other pair and type uses
                                // m_objFWRCSymbolandDateHashTable. A "Select" side skips both
                                // lookups and keeps an empty date, so that leg goes unpriced.
                                if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                                {
                                    if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        l_objSymbolToDateHashTable = (Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];
                                        // Both maps are keyed first by pair and then by symbol. A
                                        // symbol missing at either level leaves the date empty,
                                        // which later skips that leg and the combination.
                                        if (l_objSymbolToDateHashTable.ContainsKey(f_strDate1))
                                        {
                                            l_strBeforeDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate1]);
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        l_objSymbolToDateHashTable = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                        if (l_objSymbolToDateHashTable.ContainsKey(f_strDate1))
                                        {
                                            l_strBeforeDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate1]);
                                        }
                                    }
                                }
                                        
                            }
                            // The second side follows the same rules and fills the second symbol
                            // and date instead.
                            if (f_strDate2.StartsWith("Custom"))
                            {
                                l_strAfterDate1 = f_strDate2.Replace("Custom", "");
                                l_strAfterDate2 = "Custom";
                            }
                            else if (f_strDate2 != "Select")
                            {
                                if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                                {
                                    if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        l_objSymbolToDateHashTable = (Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];
                                        if (l_objSymbolToDateHashTable.ContainsKey(f_strDate2))
                                        {
                                            l_strAfterDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate2]);
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        l_objSymbolToDateHashTable = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                        if (l_objSymbolToDateHashTable.ContainsKey(f_strDate2))
                                        {
                                            l_strAfterDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate2]);
                                        }
                                    }
                                }
                            }
                            // Row values are positional, nineteen entries in all. The first side's
                            // symbol and date come first, the second side's symbol and date follow
                            // after four blanks, and the remaining price columns start empty. The
                            // order must therefore match the columns of the stored table.
                            l_objCalculatedDataTable.Rows.Add(l_strBeforeDate2, l_strBeforeDate1, "", "", "", "", l_strAfterDate2, l_strAfterDate1, "", "", "", "", "", "", "", "", "", "", "");
                            m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = l_objCalculatedDataTable;
                        }

                    }
                }
                else
                {
                    // This is the first request for this key, so a new list holding just this pair
                    // is registered.
                    l_objDatesArrayList.Add(f_strDate1 + "#" + f_strDate2);
                    m_objFWRCForwardsBrokenDatesHashTable.Add(f_strCurrencyName + "#" + f_strFWRCType, l_objDatesArrayList);
                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                    {
                        // GetFwdFwdDataTable supplies the table when none is stored under the key,
                        // and the positional row added below must fit its columns.
                        l_objCalculatedDataTable = GetFwdFwdDataTable();
                    }
                    else
                    {
                        l_objCalculatedDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];
                    }
                    // Date resolution here is the same as for a newly added pair in the branch
                    // above.
                    if (f_strDate1.StartsWith("Custom"))
                    {
                        l_strBeforeDate1 = f_strDate1.Replace("Custom", "");
                        l_strBeforeDate2 = "Custom";
                    }
                    else if (f_strDate1 != "Select")
                    {
                        if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                        {
                            if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                l_objSymbolToDateHashTable = (Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];
                                if (l_objSymbolToDateHashTable.ContainsKey(f_strDate1))
                                {
                                    l_strBeforeDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate1]);
                                }
                            }
                        }
                        else
                        {
                            if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                l_objSymbolToDateHashTable = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                if (l_objSymbolToDateHashTable.ContainsKey(f_strDate1))
                                {
                                    l_strBeforeDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate1]);
                                }
                            }
                        }
                    }
                    if (f_strDate2.StartsWith("Custom"))
                    {
                        l_strAfterDate1 = f_strDate2.Replace("Custom", "");
                        l_strAfterDate2 = "Custom";
                    }
                    else if (f_strDate2 != "Select")
                    {
                        if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                        {
                            if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                l_objSymbolToDateHashTable = (Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];
                                if (l_objSymbolToDateHashTable.ContainsKey(f_strDate2))
                                {
                                    l_strAfterDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate2]);
                                }
                            }
                        }
                        else
                        {
                            if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                l_objSymbolToDateHashTable = (Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];
                                if (l_objSymbolToDateHashTable.ContainsKey(f_strDate2))
                                {
                                    l_strAfterDate1 = Convert.ToString(l_objSymbolToDateHashTable[f_strDate2]);
                                }
                            }
                        }
                    }
                    // The row is added to the table instance itself. Storing the table under the
                    // key afterwards adds it the first time and otherwise reassigns the same
                    // entry.
                    l_objCalculatedDataTable.Rows.Add(l_strBeforeDate2, l_strBeforeDate1, "", "", "", "", l_strAfterDate2, l_strAfterDate1, "", "", "", "", "", "", "", "", "", "", "");
                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                    {
                        m_objFWRCForwardDataTableHashTable.Add(f_strCurrencyName + "#" + f_strFWRCType, l_objCalculatedDataTable);
                    }
                    else
                    {
                        m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = l_objCalculatedDataTable;
                    }

                }

                // Every calculation reads and writes the table of f_strFWRCType, the one the
                // row above went into.
                l_objFwdFwdMonthWiseDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];

                // Divisor choice: USDJPY, USDINR and EURINR use 100, and the longer list plus
                // GBPUSD use INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS. Any other pair keeps 0, and
                // the double divisions below then give infinity or NaN rather than throwing.
                l_nDivideByFactor = 0;

                if (f_strCurrencyName == "USDJPY" || f_strCurrencyName == "USDINR" || f_strCurrencyName == "EURINR")
                {
                    l_nDivideByFactor = 100;
                }
                else if (f_strCurrencyName == "EURUSD" || f_strCurrencyName == "AUDUSD" || f_strCurrencyName == "AEDUSD" ||
                          f_strCurrencyName == "USDCHF" || f_strCurrencyName == "USDCAD" || f_strCurrencyName == "JPYINR" ||
                          f_strCurrencyName == "CHFINR" || f_strCurrencyName == "AUDINR" || f_strCurrencyName == "GBPINR" ||
                          f_strCurrencyName == "CADINR" || f_strCurrencyName == "USDMYR" || f_strCurrencyName == "NZDINR" ||
                          f_strCurrencyName == "NZDUSD" || f_strCurrencyName == "NOKINR" || f_strCurrencyName == "SGDINR" ||
                          f_strCurrencyName == "USDNOK" || f_strCurrencyName == "USDSGD" || f_strCurrencyName == "USDZAR" ||
                          f_strCurrencyName == "USDPLN" || f_strCurrencyName == "ZARINR" || f_strCurrencyName == "THBINR" ||
                          f_strCurrencyName == "AEDINR" || f_strCurrencyName == "CNYINR" || f_strCurrencyName == "USDSEK")
                {
                    l_nDivideByFactor = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                }
                else if (f_strCurrencyName == "GBPUSD")
                {
                    l_nDivideByFactor = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                }

                // Holiday data for a pair is a list of at least three StringBuilders, and only the
                // first is passed to GetValidDateCalculate below. With no entry, or fewer than
                // three items, empty builders are used.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objHolidaysArrayList = new ArrayList();
                    l_objHolidaysArrayList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    if (l_objHolidaysArrayList.Count >= 3)
                    {
                        l_strHolidaysStringBuilder = (StringBuilder)l_objHolidaysArrayList[0];
                        l_strWeekendHolidaysStringBuilder = (StringBuilder)l_objHolidaysArrayList[1];
                        l_strMondayHolidaysStringBuilder = (StringBuilder)l_objHolidaysArrayList[2];
                    }
                }
                // Reference dates for a pair must be exactly four items, in the order today,
                // CASHSWIFT, TOD and Friday. Any other count leaves all four at their default
                // value.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList l_objDateTimeListArrayList = new ArrayList();
                    l_objDateTimeListArrayList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    if (l_objDateTimeListArrayList.Count == 4)
                    {
                        // Convert.ToDateTime takes DateTime items as they are and parses strings
                        // with the current culture. An item that is not a date throws into the
                        // catch.
                        l_strTodayDateTime = Convert.ToDateTime(l_objDateTimeListArrayList[0]);
                        l_dtCASHSWIFTDateTime = Convert.ToDateTime(l_objDateTimeListArrayList[1]);
                        l_dtTODDateTime = Convert.ToDateTime(l_objDateTimeListArrayList[2]);
                        l_strFridayDateTime = Convert.ToDateTime(l_objDateTimeListArrayList[3]);
                    }
                }
                // Day count from the TOD date to the Friday date. A leg whose date lies exactly
                // this many days after the TOD date takes the single-row branch below instead of
                // two-row interpolation.
                l_objDateTimeSpanNew = l_strFridayDateTime - l_dtTODDateTime;
                l_dblNumberOfDays = l_objDateTimeSpanNew.TotalDays;
                // A value of -1 means no row matched. The loop compares each stored row's symbols,
                // rebuilt for custom sides, with the two arguments.
                Int32 l_nFwdFwdRow = -1;
                for (int i = 0; i < l_objFwdFwdMonthWiseDataTable.Rows.Count; i++)
                {
                    string l_strSymbol1 = Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[i]["Symbol1"]);
                    string l_strSymbol2 = Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[i]["Symbol2"]);
                    // A stored symbol of "Custom" is joined with its date column so that it
                    // compares equal to the caller's "Custom…" argument.
                    if (l_strSymbol1 == "Custom")
                    {
                        l_strSymbol1 += Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[i]["Date1"]);
                    }
                    if (l_strSymbol2 == "Custom")
                    {
                        l_strSymbol2 += Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[i]["Date2"]);
                    }
                    // Both sides must match, and the first matching row wins. Any later duplicate
                    // row is never updated here.
                    if (l_strSymbol1 == f_strDate1 && l_strSymbol2 == f_strDate2)
                    {
                        l_nFwdFwdRow = i;
                        break;
                    }
                }
                // When no row matches, the call ends without writing the table back or sending
                // anything.
                if (l_nFwdFwdRow == -1)
                {
                    return;
                }
                // First leg: it is priced only when its date was resolved, so "Select", an unknown
                // symbol or an already registered pair skips it.
                if (l_strBeforeDate1 != "")
                {
                    DateTime l_dtBeforeDateTime = Convert.ToDateTime(l_strBeforeDate1);
                    // The leg is priced only when GetValidDateCalculate returns false for this
                    // date against the first holiday builder.
                    bool l_blnIsHoliday = GetValidDateCalculate(l_dtBeforeDateTime, l_strHolidaysStringBuilder);

                    // The sLastForwardDate of the source table's last row is taken as the farthest
                    // date a leg may have.
                    String l_strLastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    DateTime l_dtLAstFwdValueDateTime = Convert.ToDateTime(l_strLastForwardDate);
                    // A date before l_strTodayDateTime, flagged by the holiday check, or after
                    // that last date is rejected. The else branch then clears l_strBeforeDate1,
                    // which also blocks the combination step.
                    if (DateTime.Compare(l_dtBeforeDateTime.Date, l_strTodayDateTime.Date) >= 0 && !l_blnIsHoliday && DateTime.Compare(l_dtBeforeDateTime.Date, l_dtLAstFwdValueDateTime.Date) <= 0)
                    {
                        string l_strConvertedDate = l_dtBeforeDateTime.ToString("dd-MMM-yyyy").ToUpper();
                        // Whole days from the TOD date to the leg date; this count selects the
                        // first tenor row whose Days reaches it.
                        l_objDateTimeSpan = l_dtBeforeDateTime.Date - l_dtTODDateTime.Date;
                        l_dblRequestedDateRateForFF = l_objDateTimeSpan.TotalDays;
                        // Whichever branch prices the leg, the live spot from row 0 is copied into
                        // the row's spot columns.
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];
                        // Branches are tried in the order today, TOD date, CASHSWIFT date, then
                        // any later date, so when two reference dates coincide the earlier branch
                        // wins. A date that matches none of them and is not after the TOD date
                        // gets only the spot columns.
                        if (DateTime.Compare(l_dtBeforeDateTime.Date, l_strTodayDateTime.Date) == 0)
                        {
                            string l_strstaticSpotBid = "";
                            string l_strstaticSpotAsk = "";
                            Double l_dblstaticSpotBid = 0;
                            Double l_dblstaticSpotAsk = 0;
                            string l_strForwardBid = "";
                            string l_strForwardAsk = "";
                            Double l_dblForwardBid = 0;
                            Double l_dblForwardAsk = 0;
                            // Row 1 and row 2 each count only when both their bid and ask are
                            // present; a row that is missing either adds 0 to the sum.
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                l_strstaticSpotBid = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                l_strstaticSpotAsk = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                l_dblstaticSpotBid = Convert.ToDouble(l_strstaticSpotBid);
                                l_dblstaticSpotAsk = Convert.ToDouble(l_strstaticSpotAsk);
                            }
                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                l_strForwardBid = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                l_strForwardAsk = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                l_dblForwardBid = Convert.ToDouble(l_strForwardBid);
                                l_dblForwardAsk = Convert.ToDouble(l_strForwardAsk);
                            }
                            l_dblFFBid = l_dblstaticSpotBid + l_dblForwardBid;
                            l_dblFFAsk = l_dblstaticSpotAsk + l_dblForwardAsk;

                            // The summed points are negated and divided, and the sides swap below
                            // because negation reverses their order. Example with factor 100, row
                            // 1 at 2/3 and row 2 at 5/6: the bid sum is 7 and the ask sum is 9. So
                            // l_dblFFAsk = -0.09 and l_dblFFBid = -0.07, and FF1Bid gets -0.0900
                            // while FF1Ask gets -0.0700.
                            l_dblFFAsk = -l_dblFFAsk / l_nDivideByFactor;
                            l_dblFFBid = -l_dblFFBid / l_nDivideByFactor;

                            // Four decimals are used for any INR pair, or when
                            // m_objExcelRequestCollection has no "FWRC1#pair#Month Wise Rates#1"
                            // request. Five are used only for a non-INR pair that has that
                            // request, whatever f_strFWRCType is. The same test picks the format
                            // at every write below.
                            if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");
                            }
                            else
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");
                            }

                            l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                            l_dblSpotBid = Convert.ToDouble(l_strSpotBid);

                            l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                            // Each negated sum is added to the spot side it now stands for: bid =
                            // spot bid + l_dblFFAsk and ask = spot ask + l_dblFFBid. With the
                            // example above, a spot of 1.5000/1.5100 gives 1.4100/1.4400.
                            l_dblOutrightBid = l_dblFFAsk + l_dblSpotBid;
                            l_dblOutrightAsk = l_dblFFBid + l_dblSpotAsk;
                            if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");
                            }
                            else
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                            }
                        }
                        else if (DateTime.Compare(l_dtBeforeDateTime.Date, l_dtTODDateTime.Date) == 0)
                        {
                            // A leg on the TOD date itself carries zero points. Its outright is
                            // the spot from row 0, copied as raw text without reformatting.
                            if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = "0.0000";
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = "0.0000";
                            }
                            else
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = "0.00000";
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = "0.00000";
                            }
                            l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        }
                        else if (DateTime.Compare(l_dtBeforeDateTime.Date, l_dtCASHSWIFTDateTime.Date) == 0)
                        {
                            // A leg on the CASHSWIFT date uses row 2 alone, negated with bid and
                            // ask crossed: bid = -row 2 ask / factor and ask = -row 2 bid /
                            // factor. For example, row 2 at 5/6 with factor 100 gives -0.06/-0.05.
                            // If row 2 lacks either quote, nothing is written for this leg.
                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                string l_strBackwardBid = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                string l_strBackwardAsk = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                Double l_dblBackwardBid = Convert.ToDouble(l_strBackwardBid);
                                Double l_dblBackwardAsk = Convert.ToDouble(l_strBackwardAsk);
                                l_dblFFBid = -l_dblBackwardAsk / l_nDivideByFactor;
                                l_dblFFAsk = -l_dblBackwardBid / l_nDivideByFactor;
                                if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");
                                }
                                else
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                                }
                            }
                        }
                        else if (DateTime.Compare(l_dtBeforeDateTime.Date, l_dtTODDateTime.Date) > 0)
                        {
                            // Dates after the TOD date are interpolated from the tenor rows, which
                            // start at index 3. When the leg date lies exactly the Friday day
                            // count after the TOD date, a single row is used, and the line runs
                            // from the current lower points, which are zero on this first leg.
                            if (l_dblNumberOfDays == l_dblRequestedDateRateForFF)
                            {
                                // Takes the first tenor row whose Days is at least the requested
                                // count. If none qualifies, the lower date stays empty and
                                // Convert.ToDateTime below throws, ending in the catch.
                                for (int j = 3; j < l_objDataTable.Rows.Count; j++)
                                {
                                    if (Convert.ToDouble(l_objDataTable.Rows[j]["Days"]) >= l_dblRequestedDateRateForFF)
                                    {
                                        l_nDifferenceRow = j;
                                        l_strLowerForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                        break;
                                    }
                                }
                                DateTime l_dtAfterDateTime = Convert.ToDateTime(l_strLowerForwardDate);
                                l_objDateTimeSpan = l_dtAfterDateTime.Date - l_dtTODDateTime.Date;
                                // The span runs from the TOD date to that row's date, and the
                                // distance from the TOD date to the leg date. Example: a row 7
                                // days out with bid points 14 and a leg 3 days out give 0 + (14 -
                                // 0) / 7 * 3 = 6, which becomes 0.06 with factor 100.
                                l_dblDaysBetweenForwardDates = l_objDateTimeSpan.TotalDays;
                                l_objDateTimeSpanNew = l_dtBeforeDateTime.Date - l_dtTODDateTime.Date;
                                l_dblRequestedDateRateForFF1 = l_objDateTimeSpanNew.TotalDays;
                            }
                            else
                            {
                                // General case: the first tenor row reaching the requested days
                                // sets the upper bound, and the nearest quoted row before it sets
                                // the lower bound. Only this first qualifying row is ever tried,
                                // because both outcomes below leave the loop.
                                for (int j = 3; j < l_objDataTable.Rows.Count; j++)
                                {
                                    if (Convert.ToDouble(l_objDataTable.Rows[j]["Days"]) >= l_dblRequestedDateRateForFF)
                                    {
                                        l_nDifferenceRow = j;
                                        // Row j - 1 is the default lower date. When j is 3 this is
                                        // row 2, no earlier tenor row is searched, and the lower
                                        // points keep their current values.
                                        l_strLowerForwardDate = l_objDataTable.Rows[j - 1]["sLastForwardDate"].ToString();
                                        l_strUpperForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                        bool l_blnGoToSecondLoop = false;
                                        // Walks back from j - 1 to row 3 for the nearest row with
                                        // both quotes. That row's date, bid points (into
                                        // l_dblSpotRate) and ask points become the lower end.
                                        for (int l_nBeforeLoopEntry = j - 1; l_nBeforeLoopEntry >= 3; l_nBeforeLoopEntry--)
                                        {
                                            if (l_objDataTable.Rows[l_nBeforeLoopEntry]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nBeforeLoopEntry]["nAskRate"].ToString() != "")
                                            {
                                                l_strLowerForwardDate = l_objDataTable.Rows[l_nBeforeLoopEntry]["sLastForwardDate"].ToString();
                                                string l_strBackwardBid = l_objDataTable.Rows[l_nBeforeLoopEntry]["nBidRate"].ToString();
                                                string l_strBackwardAsk = l_objDataTable.Rows[l_nBeforeLoopEntry]["nAskRate"].ToString();
                                                l_dblSpotRate = Convert.ToDouble(l_strBackwardBid.ToString());
                                                l_dblFFBeforeDateLowerDays = Convert.ToDouble(l_strBackwardAsk.ToString());
                                                break;
                                            }
                                        }
                                        // Walks forward from j for the nearest row with both
                                        // quotes, which becomes the upper end and
                                        // l_nDifferenceRow.
                                        for (int l_nAfterLoopEntry = j; l_nAfterLoopEntry < l_objDataTable.Rows.Count; l_nAfterLoopEntry++)
                                        {
                                            if (l_objDataTable.Rows[l_nAfterLoopEntry]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nAfterLoopEntry]["nAskRate"].ToString() != "")
                                            {
                                                l_blnGoToSecondLoop = true;
                                                l_nDifferenceRow = l_nAfterLoopEntry;
                                                l_strUpperForwardDate = l_objDataTable.Rows[l_nAfterLoopEntry]["sLastForwardDate"].ToString();
                                                break;
                                            }
                                        }
                                        if (l_blnGoToSecondLoop)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // If no quoted row exists at or after j, the whole
                                            // call ends. Nothing is combined, written back or
                                            // sent, though the spot columns already set on the row
                                            // stay changed.
                                            return;
                                        }
                                    }
                                }
                                // The span is the number of days between the lower and upper rows'
                                // dates. The distance is the number of days from the lower date to
                                // the leg date.
                                DateTime l_dtBeforeDate1 = Convert.ToDateTime(l_strLowerForwardDate);
                                DateTime l_dtAfterDate1 = Convert.ToDateTime(l_strUpperForwardDate);
                                l_objDateTimeSpan = l_dtAfterDate1.Date - l_dtBeforeDate1.Date;
                                l_dblDaysBetweenForwardDates = l_objDateTimeSpan.TotalDays;
                                l_objDateTimeSpanNew = l_dtBeforeDateTime.Date - l_dtBeforeDate1.Date;
                                l_dblRequestedDateRateForFF1 = l_objDateTimeSpanNew.TotalDays;
                            }

                            // In the general case the forward search has already ensured this row
                            // is quoted. The check only matters for the single-row case, where an
                            // unquoted row leaves this leg unwritten.
                            if (l_objDataTable.Rows[l_nDifferenceRow]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nDifferenceRow]["nAskRate"].ToString() != "")
                            {
                                string l_strForwardBid = l_objDataTable.Rows[l_nDifferenceRow]["nBidRate"].ToString();
                                string l_strForwardAsk = l_objDataTable.Rows[l_nDifferenceRow]["nAskRate"].ToString();
                                l_dblForwardPointsBeforeDateUpperDays = Convert.ToDouble(l_strForwardBid.ToString());
                                l_dblFFBeforeDateUpperDays = Convert.ToDouble(l_strForwardAsk.ToString());
                                // Straight-line interpolation of the bid points, then scaling. For
                                // example, lower bid 10, upper bid 30, a 30-day span and a
                                // distance of 12 give 10 + (30 - 10) / 30 * 12 = 18, or 0.18 with
                                // factor 100. Unlike the short-date branches, nothing is negated
                                // or swapped here.
                                l_dblFFBid = l_dblSpotRate + (((l_dblForwardPointsBeforeDateUpperDays - l_dblSpotRate) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                l_dblFFBid = l_dblFFBid / l_nDivideByFactor;
                                if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");
                                    // The ask points follow the same line, between the lower and
                                    // upper asks.
                                    l_dblFFAsk = l_dblFFBeforeDateLowerDays + (((l_dblFFBeforeDateUpperDays - l_dblFFBeforeDateLowerDays) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                    l_dblFFAsk = l_dblFFAsk / l_nDivideByFactor;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                }
                                else
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");
                                    l_dblFFAsk = l_dblFFBeforeDateLowerDays + (((l_dblFFBeforeDateUpperDays - l_dblFFBeforeDateLowerDays) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                    l_dblFFAsk = l_dblFFAsk / l_nDivideByFactor;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                }
                                // The outright is the spot side plus the interpolated points of
                                // the same side.
                                l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");
                                }
                                else
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clearing the date marks the leg as unpriced, so the combination step
                        // below is skipped.
                        l_strBeforeDate1 = "";
                    }
                }
                // Second leg: it follows the same rules as the first and writes the FF2 columns
                // from the second date. It reuses the same locals without resetting them.
                if (l_strAfterDate1 != "")
                {
                    DateTime l_dtAfterDateTime = Convert.ToDateTime(l_strAfterDate1);
                    bool l_blnIsHoliday = GetValidDateCalculate(l_dtAfterDateTime, l_strHolidaysStringBuilder);

                    String l_strLastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    DateTime l_dtLAstFwdValueDateTime = Convert.ToDateTime(l_strLastForwardDate);
                    // Same window check as the first leg, against the same last forward date.
                    if (DateTime.Compare(l_dtAfterDateTime.Date, l_strTodayDateTime.Date) >= 0 && !l_blnIsHoliday && DateTime.Compare(l_dtAfterDateTime.Date, l_dtLAstFwdValueDateTime.Date) <= 0)
                    {
                        string l_strConvertedDate = l_dtAfterDateTime.ToString("dd-MMM-yyyy").ToUpper();
                        l_objDateTimeSpan = l_dtAfterDateTime.Date - l_dtTODDateTime.Date;
                        l_dblRequestedDateRateForFF = l_objDateTimeSpan.TotalDays;
                        // These overwrite the spot columns with the same row 0 values the first
                        // leg wrote.
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];
                        // The second leg's branches run in the same order as the first leg's,
                        // today first, so coinciding reference dates resolve the same way.
                        if (DateTime.Compare(l_dtAfterDateTime.Date, l_strTodayDateTime.Date) == 0)
                        {
                            string l_strstaticSpotBid = "";
                            string l_strstaticSpotAsk = "";
                            Double l_dblstaticSpotBid = 0;
                            Double l_dblstaticSpotAsk = 0;
                            string l_strForwardBid = "";
                            string l_strForwardAsk = "";
                            Double l_dblForwardBid = 0;
                            Double l_dblForwardAsk = 0;
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                l_strstaticSpotBid = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                l_strstaticSpotAsk = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                l_dblstaticSpotBid = Convert.ToDouble(l_strstaticSpotBid);
                                l_dblstaticSpotAsk = Convert.ToDouble(l_strstaticSpotAsk);
                            }
                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                l_strForwardBid = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                l_strForwardAsk = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                l_dblForwardBid = Convert.ToDouble(l_strForwardBid);
                                l_dblForwardAsk = Convert.ToDouble(l_strForwardAsk);
                            }
                            l_dblFFBid = l_dblstaticSpotBid + l_dblForwardBid;
                            l_dblFFAsk = l_dblstaticSpotAsk + l_dblForwardAsk;

                            // The summed points are negated and the sides swapped, exactly as in
                            // the first leg's today branch.
                            l_dblFFAsk = -l_dblFFAsk / l_nDivideByFactor;
                            l_dblFFBid = -l_dblFFBid / l_nDivideByFactor;

                            if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");

                                l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dblSpotBid = Convert.ToDouble(l_strSpotBid);

                                l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                l_dblOutrightBid = l_dblFFAsk + l_dblSpotBid;
                                l_dblOutrightAsk = l_dblFFBid + l_dblSpotAsk;

                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");

                            }
                            else
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");

                                l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                l_dblOutrightBid = l_dblFFAsk + l_dblSpotBid;
                                l_dblOutrightAsk = l_dblFFBid + l_dblSpotAsk;
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                            }
                        }
                        else if (DateTime.Compare(l_dtAfterDateTime.Date, l_dtTODDateTime.Date) == 0)
                        {
                            // A second leg on the TOD date has zero points and takes the raw row 0
                            // spot as its outright.
                            if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = "0.0000";
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = "0.0000";
                            }
                            else
                            {
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = "0.00000";
                                l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = "0.00000";
                            }

                            l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        }
                        else if (DateTime.Compare(l_dtAfterDateTime.Date, l_dtCASHSWIFTDateTime.Date) == 0)
                        {
                            // On the CASHSWIFT date the second leg uses row 2 negated and crossed,
                            // as the first leg does.
                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                string l_strBackwardBid = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                string l_strBackwardAsk = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                Double l_dblBackwardBid = Convert.ToDouble(l_strBackwardBid);
                                Double l_dblBackwardAsk = Convert.ToDouble(l_strBackwardAsk);
                                l_dblFFBid = -l_dblBackwardAsk / l_nDivideByFactor;
                                l_dblFFAsk = -l_dblBackwardBid / l_nDivideByFactor;

                                if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");
                                }
                                else
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                                }
                            }
                        }
                        else if (DateTime.Compare(l_dtAfterDateTime.Date, l_dtTODDateTime.Date) > 0)
                        {
                            // In this single-row case the lower points are whatever l_dblSpotRate
                            // and l_dblFFBeforeDateLowerDays already hold. They are zero if the
                            // first leg did not reach its general interpolation; otherwise they
                            // come from the lower row that leg found.
                            if (l_dblNumberOfDays == l_dblRequestedDateRateForFF)
                            {
                                for (int j = 3; j < l_objDataTable.Rows.Count; j++)
                                {
                                    if (Convert.ToDouble(l_objDataTable.Rows[j]["Days"]) >= l_dblRequestedDateRateForFF)
                                    {
                                        l_nDifferenceRow = j;
                                        l_strLowerForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                        break;
                                    }
                                }
                                DateTime l_dtAfterDateTime1 = Convert.ToDateTime(l_strLowerForwardDate);
                                l_objDateTimeSpan = l_dtAfterDateTime1.Date - l_dtTODDateTime.Date;
                                l_dblDaysBetweenForwardDates = l_objDateTimeSpan.TotalDays;
                                l_objDateTimeSpanNew = l_dtAfterDateTime.Date - l_dtTODDateTime.Date;
                                l_dblRequestedDateRateForFF1 = l_objDateTimeSpanNew.TotalDays;
                            }
                            else
                            {
                                // General case as in the first leg; the lower and upper rows found
                                // here replace the values the first leg left.
                                for (int j = 3; j < l_objDataTable.Rows.Count; j++)
                                {
                                    if (Convert.ToDouble(l_objDataTable.Rows[j]["Days"]) >= l_dblRequestedDateRateForFF)
                                    {
                                        l_nDifferenceRow = j;
                                        l_strLowerForwardDate = l_objDataTable.Rows[j - 1]["sLastForwardDate"].ToString();
                                        l_strUpperForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                        bool l_blnGoToSecondLoop = false;
                                        for (int l_nBeforeLoopEntry = j - 1; l_nBeforeLoopEntry >= 3; l_nBeforeLoopEntry--)
                                        {
                                            if (l_objDataTable.Rows[l_nBeforeLoopEntry]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nBeforeLoopEntry]["nAskRate"].ToString() != "")
                                            {
                                                l_strLowerForwardDate = l_objDataTable.Rows[l_nBeforeLoopEntry]["sLastForwardDate"].ToString();
                                                string l_strBackwardBid = l_objDataTable.Rows[l_nBeforeLoopEntry]["nBidRate"].ToString();
                                                string l_strBackwardAsk = l_objDataTable.Rows[l_nBeforeLoopEntry]["nAskRate"].ToString();
                                                l_dblSpotRate = Convert.ToDouble(l_strBackwardBid.ToString());
                                                l_dblFFBeforeDateLowerDays = Convert.ToDouble(l_strBackwardAsk.ToString());
                                                break;
                                            }
                                        }
                                        for (int l_nAfterLoopEntry = j; l_nAfterLoopEntry < l_objDataTable.Rows.Count; l_nAfterLoopEntry++)
                                        {
                                            if (l_objDataTable.Rows[l_nAfterLoopEntry]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nAfterLoopEntry]["nAskRate"].ToString() != "")
                                            {
                                                l_blnGoToSecondLoop = true;
                                                l_nDifferenceRow = l_nAfterLoopEntry;
                                                l_strUpperForwardDate = l_objDataTable.Rows[l_nAfterLoopEntry]["sLastForwardDate"].ToString();
                                                break;
                                            }
                                        }
                                        if (l_blnGoToSecondLoop)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // As in the first leg, if no quoted row exists at or
                                            // after j, the call ends before the combination and
                                            // the send. The first leg's columns already written
                                            // stay in the shared table.
                                            return;
                                        }
                                    }
                                }
                                DateTime l_dtBeforeDate1 = Convert.ToDateTime(l_strLowerForwardDate);
                                DateTime l_dtAfterDate1 = Convert.ToDateTime(l_strUpperForwardDate);
                                l_objDateTimeSpan = l_dtAfterDate1.Date - l_dtBeforeDate1.Date;
                                l_dblDaysBetweenForwardDates = l_objDateTimeSpan.TotalDays;
                                l_objDateTimeSpanNew = l_dtAfterDateTime.Date - l_dtBeforeDate1.Date;
                                l_dblRequestedDateRateForFF1 = l_objDateTimeSpanNew.TotalDays;
                            }

                            if (l_objDataTable.Rows[l_nDifferenceRow]["nBidRate"].ToString() != "" && l_objDataTable.Rows[l_nDifferenceRow]["nAskRate"].ToString() != "")
                            {
                                string l_strForwardBid = l_objDataTable.Rows[l_nDifferenceRow]["nBidRate"].ToString();
                                string l_strForwardAsk = l_objDataTable.Rows[l_nDifferenceRow]["nAskRate"].ToString();
                                l_dblForwardPointsBeforeDateUpperDays = Convert.ToDouble(l_strForwardBid.ToString());
                                l_dblFFBeforeDateUpperDays = Convert.ToDouble(l_strForwardAsk.ToString());
                                // Same interpolation as in the first leg, written to FF2Bid and
                                // FF2Ask.
                                l_dblFFBid = l_dblSpotRate + (((l_dblForwardPointsBeforeDateUpperDays - l_dblSpotRate) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                l_dblFFBid = l_dblFFBid / l_nDivideByFactor;
                                if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.0000");
                                    l_dblFFAsk = l_dblFFBeforeDateLowerDays + (((l_dblFFBeforeDateUpperDays - l_dblFFBeforeDateLowerDays) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                    l_dblFFAsk = l_dblFFAsk / l_nDivideByFactor;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.0000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.0000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.0000");
                                }
                                else
                                {
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"] = Convert.ToDouble(l_dblFFBid).ToString("0.00000");
                                    l_dblFFAsk = l_dblFFBeforeDateLowerDays + (((l_dblFFBeforeDateUpperDays - l_dblFFBeforeDateLowerDays) / l_dblDaysBetweenForwardDates) * l_dblRequestedDateRateForFF1);
                                    l_dblFFAsk = l_dblFFAsk / l_nDivideByFactor;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"] = Convert.ToDouble(l_dblFFAsk).ToString("0.00000");
                                    l_strSpotBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                    l_strSpotAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                    l_dblSpotBid = Convert.ToDouble(l_strSpotBid);
                                    l_dblSpotAsk = Convert.ToDouble(l_strSpotAsk);
                                    l_dblOutrightBid = l_dblFFBid + l_dblSpotBid;
                                    l_dblOutrightAsk = l_dblFFAsk + l_dblSpotAsk;
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"] = Convert.ToDouble(l_dblOutrightBid).ToString("0.00000");
                                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"] = Convert.ToDouble(l_dblOutrightAsk).ToString("0.00000");
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unpriced second leg clears its date, so the combination is skipped.
                        l_strAfterDate1 = "";
                    }
                }
                // The legs are combined only when both dates survived and all four outright cells
                // hold text. On a new row an unpriced leg leaves its outright cells empty, so the
                // combination needs both legs.
                if (l_strBeforeDate1 != "" && l_strAfterDate1 != "" && Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"]) != "" && Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"]) != "" && Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightBid"]) != "" && Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2OutrightAsk"]) != "")
                {
                    DateTime l_dtBeforeDate = Convert.ToDateTime(l_strBeforeDate1);
                    DateTime l_dtAfterDate = Convert.ToDateTime(l_strAfterDate1);
                    l_objDateTimeSpan = l_dtAfterDate.Date - l_dtBeforeDate.Date;
                    // The Days column is the second date minus the first. It can be negative when
                    // the second date is earlier, since nothing here orders the two dates.
                    l_dblNumberOfDays = l_objDateTimeSpan.TotalDays;
                    l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["Days"] = l_dblNumberOfDays;
                    Double l_dblFwdFwdFF1Bid = 0.0;
                    Double l_dblFwdFwdFF1Ask = 0.0;
                    Double l_dblFwdFwdFF2Bid = 0.0;
                    Double l_dblFwdFwdFF2Ask = 0.0;
                    Double l_dblFwdFwdFF1OutBid = 0.0;
                    Double l_dblFwdFwdFF1OutAsk = 0.0;
                    // Leg values are read back from the formatted cells, so the spread is built
                    // from legs already rounded to four or five decimals. An empty cell counts as
                    // 0.
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"]) != "")
                    {
                        l_dblFwdFwdFF1Bid = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Bid"]);
                    }
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"]) != "")
                    {
                        l_dblFwdFwdFF1Ask = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1Ask"]);
                    }
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"]) != "")
                    {
                        l_dblFwdFwdFF2Bid = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Bid"]);
                    }
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"]) != "")
                    {
                        l_dblFwdFwdFF2Ask = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF2Ask"]);
                    }
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"]) != "")
                    {
                        l_dblFwdFwdFF1OutBid = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightBid"]);
                    }
                    if (Convert.ToString(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"]) != "")
                    {
                        l_dblFwdFwdFF1OutAsk = Convert.ToDouble(l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FF1OutrightAsk"]);
                    }

                    Double l_dblResultantFFAndOutrightBid = 0.0;
                    Double l_dblResultantFFAndOutrightAsk = 0.0;
                    Double l_dblResultantOutrightBid = 0.0;
                    Double l_dblResultantOutrightAsk = 0.0;
                    // Forward-forward points cross the two legs' spreads: bid = FF2 bid - FF1 ask
                    // and ask = FF2 ask - FF1 bid. With FF1 at 0.1000/0.1200 and FF2 at
                    // 0.3000/0.3300, this gives 0.1800/0.2300.
                    l_dblResultantFFAndOutrightBid = l_dblFwdFwdFF2Bid - l_dblFwdFwdFF1Ask;
                    l_dblResultantFFAndOutrightAsk = l_dblFwdFwdFF2Ask - l_dblFwdFwdFF1Bid;
                    // The outright adds those points to the first leg's outright on the same side.
                    // For example, 1.2000 + 0.1800 = 1.3800 and 1.2100 + 0.2300 = 1.4400.
                    l_dblResultantOutrightBid = l_dblFwdFwdFF1OutBid + l_dblResultantFFAndOutrightBid;
                    l_dblResultantOutrightAsk = l_dblFwdFwdFF1OutAsk + l_dblResultantFFAndOutrightAsk;
                    // The results use the same decimal rule as the legs.
                    if (f_strCurrencyName.Contains("INR") || (!f_strCurrencyName.Contains("INR") && !m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1")))
                    {
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFBid"] = l_dblResultantFFAndOutrightBid.ToString("0.0000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFAsk"] = l_dblResultantFFAndOutrightAsk.ToString("0.0000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFOutrightBid"] = l_dblResultantOutrightBid.ToString("0.0000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFOutrightAsk"] = l_dblResultantOutrightAsk.ToString("0.0000");
                    }
                    else
                    {
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFBid"] = l_dblResultantFFAndOutrightBid.ToString("0.00000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFAsk"] = l_dblResultantFFAndOutrightAsk.ToString("0.00000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFOutrightBid"] = l_dblResultantOutrightBid.ToString("0.00000");
                        l_objFwdFwdMonthWiseDataTable.Rows[l_nFwdFwdRow]["FFOutrightAsk"] = l_dblResultantOutrightAsk.ToString("0.00000");
                    }
                }
                // The table is written back under its rate type's key, and the matched row is
                // pushed to the linked spreadsheets, even when a leg could not be priced.
                m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = l_objFwdFwdMonthWiseDataTable;
                // Receives the matched row's index and the divisor, so it works on the same row
                // this call found, even when a leg was not priced.
                SendToExcelFwdFwdDateData(l_objFwdFwdMonthWiseDataTable, l_nFwdFwdRow, 0, f_strCurrencyName, f_strFWRCType, f_nQuoteFormat, f_objArrayListWindowHandle, l_nDivideByFactor);
            }
            catch (Exception ex)
            {
                // The log entry carries "ExcelRTD.cs" and the method name as its labels, plus only
                // the exception message, so the stack trace is not recorded.
                CErrorLog.WriteLog("ExcelRTD.cs", "CalculateFwdFwdRateInForex()", ex.Message, 3);
            }
        }

    }
}
