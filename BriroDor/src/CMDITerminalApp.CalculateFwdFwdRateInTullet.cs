/*
 * Computes a forward-forward quote between two chosen dates for one currency and rate type, stores
 * it in a cached result table, and sends the matching row to Excel. The requested date pair is
 * first registered in m_objFWRCForwardsBrokenDatesHashTable. When the pair is new, it is added as
 * a row to the table cached in m_objFWRCForwardDataTableHashTable under the same "currency#type"
 * key, with each tenor label resolved to a date through a symbol map. Each leg is priced from the
 * tenor rows of l_objDataTable: row 0 gives the spot rates, and later rows give swap values that
 * are added to spot. A leg on the spot or current date is handled directly, and any later date is
 * found by linear interpolation. The two legs are then differenced into the FF columns and the row
 * goes to SendToExcelFwdFwdDateDataTullet, while any exception is logged instead.
 */
#region USING_DIRECTIVES
using System;
using System.Timers;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Diagnostics.Eventing;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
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
using Microsoft.Win32;

using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
#endregion
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// This function is use to calculate Forward Forward rate in Tullet. 
        /// </summary>
        private void CalculateFwdFwdRateInTullet(DataTable l_objDataTable, string f_strDate1, string f_strDate2, string f_strCurrencyName, string f_strFWRCType, int f_nQuoteFormat, System.Collections.Generic.List<IntPtr> f_objArrayListWindowHandle)
        {
            // Any failure below ends in the catch block, so the row is neither finished nor sent
            // to Excel. Examples are an unparsable date string, a source table with fewer than
            // three rows, or an absent cache key.
            try
            {
                // Index into l_objDataTable of the upper interpolation point. It starts as the
                // tenor row whose Days reaches the target, then moves forward to the first row
                // that has both a bid and an ask.
                int C = 0;   //Count to show whether bid ask found in which tenure

                TimeSpan objSpan1 = new TimeSpan();
                TimeSpan objSpan2 = new TimeSpan();
                TimeSpan objSpan3 = new TimeSpan();

                // Days from the row-0 date to the lower interpolation point, which is the nearest
                // quoted row before the target.
                double fDays = 0;  //start date identifier 
                // Days from the row-0 date to the upper interpolation point at row C.
                double fTotalDays = 0;  //end date identifier

                // In the final step fSwap3 becomes the forward-forward bid and fSwap2 the ask.
                double fSwap = 0, fSwap1 = 0, fSwap2 = 0, fSwap3 = 0;
                // Lower-point swap bid and ask, read from the nearest quoted row below the target
                // tenor and set to zero when that row is row 0.
                double fBid1 = 0, fAsk1 = 0;
                double fBid = 0, fAsk = 0;
                // sBid1 and sBid2 hold dates, not rates: the sLastForwardDate strings of the lower
                // and upper interpolation rows.
                string sBid1 = "", sBid2 = "";
                string sTempBid = "", sTempAsk = "";
                // In the final step these hold the first leg's FF1Bid and FF1Ask swap values,
                // which are subtracted crosswise from the second leg's swaps.
                double fSpotBid = 0, fSpotAsk = 0;
                // These start as the first leg's outright bid and ask and end as the
                // forward-forward outright once the FF swap is added.
                double fOutBid = 0;
                double fOutAsk = 0;
                // The cached result table for this currency and type, with one row per requested
                // date pair; the FF1, FF2 and FF columns are filled in below.
                DataTable objOriginalDataTable = new DataTable();
                // List of "date1#date2" strings already requested for this currency and type; a
                // pair found here is neither added again nor recomputed.
                System.Collections.ArrayList objBrokenDateHoldingArrayList = new ArrayList();
                // Resolved dates of the two legs, where an empty value skips that leg. They stay
                // empty when the pair was already registered, when a leg is "Select", or when its
                // label has no entry in the symbol map.
                string sDate1 = "";
                string sDate2 = "";

                // Labels written to the Symbol1 and Symbol2 columns. A custom date is stored as
                // the plain label "Custom", and its date is kept in the date column.
                string l_strDate1 = f_strDate1;
                string l_strDate2 = f_strDate2;

                //Updating the Broken Date Array List for any forward - forward change
                System.Collections.Hashtable objDateToSymbolHashTable = new System.Collections.Hashtable();

                DataTable l_objFWRCDataTableForHoliday = new DataTable();
                int f_nSpaceSize;
                StringBuilder l_strHolidayDates;
                DateTime l_objSpotDate, l_objCurrentDate, l_objValueDate;
                ArrayList l_objHolidayAndSpotDate;
                TimeSpan objInterval;
                int m_nRowIndex1;
                string sSymbol1, sSymbol2;
                double TotalDays;
                DateTime l_objDate1;
                bool l_bIsValidDate1;
                string l_strDate1_Check;
                DateTime l_objDate1_Check;
                string l_strSpotDate;
                DateTime l_objSpotTime;
                double sDays;
                string l_strBid;
                string l_strAsk;
                double l_dBid;
                double l_dAsk;
                string l_strBid1;
                string l_strAsk1;
                double l_dBid1;
                double l_dAsk1;
                string l_strBid2;
                string l_strAsk2;
                double l_dBid2;
                double l_dAsk2;
                DateTime l_objDate2;
                bool l_bIsValidDate2;
                string l_strDate2_Check;
                DateTime l_objDate2_Check;
                double l_dTotalDays;
                int l_nRecordIndex;
                bool l_bContinueFlag;
                DateTime l_objDate;
                DateTime l_objDate3;
                // The Xxed doubles are the points, slopes and intercepts of the two linear
                // interpolations; the role of each is given where it is set.
                double E1xed;
                double E2xed;
                double X1xed;
                double X2xed;
                double Yxed;
                double Zxed;
                double _Swap = 0;
                double _Swap1;
                double _Swap2;
                double _Swap3;
                double _Bid = 0;
                double _OutBid;
                double _OutAsk;
                double XB1xed;
                double XB2xed;
                double YB1xed;
                double YB2xed;
                double ZB2xed;
                double ddd;
                double ccc;

                // Date pairs are tracked per "currency#type" key, the same key that indexes the
                // result table cache.
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                {
                    objBrokenDateHoldingArrayList = (System.Collections.ArrayList)m_objFWRCForwardsBrokenDatesHashTable[f_strCurrencyName + "#" + f_strFWRCType];
                    
                    // A pair already in the list skips this whole block, so sDate1 and sDate2 stay
                    // empty. Neither leg is then recomputed, and the existing row is simply found
                    // and sent again.
                    if (!objBrokenDateHoldingArrayList.Contains(f_strDate1 + "#" + f_strDate2))
                    {
                        objBrokenDateHoldingArrayList.Add(f_strDate1 + "#" + f_strDate2);
                        m_objFWRCForwardsBrokenDatesHashTable[f_strCurrencyName + "#" + f_strFWRCType] = objBrokenDateHoldingArrayList;

                        if (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                        {
                            // The new row is added only when a result table already exists for
                            // this key; the table is changed in place and written back.
                            objOriginalDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];

                            // A "Custom" prefix carries the date itself: stripping the prefix
                            // leaves the date string in sDate1.
                            if (f_strDate1.StartsWith("Custom"))
                            {
                                sDate1 = f_strDate1.Replace("Custom", "");
                                l_strDate1 = "Custom";
                            }
                            else if (f_strDate1 != "Select")
                            {
                                // USDINR with "Month Wise Rates" has its own label-to-date map.
                                // Every other currency and type shares
                                // m_objFWRCSymbolandDateHashTable, keyed by currency name.
                                if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                                {
                                    if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];

                                        // A label missing from the map leaves sDate1 empty, which
                                        // later skips the first leg.
                                        if (objDateToSymbolHashTable.ContainsKey(f_strDate1))
                                        {
                                            sDate1 = Convert.ToString(objDateToSymbolHashTable[f_strDate1]);
                                        }
                                    }
                                }
                                else if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];

                                    if (objDateToSymbolHashTable.ContainsKey(f_strDate1))
                                    {
                                        sDate1 = Convert.ToString(objDateToSymbolHashTable[f_strDate1]);
                                    }
                                }
                            }

                            // The second leg is resolved the same way as the first, into sDate2
                            // and l_strDate2.
                            if (f_strDate2.StartsWith("Custom"))
                            {
                                sDate2 = f_strDate2.Replace("Custom", "");
                                l_strDate2 = "Custom";
                            }
                            else if (f_strDate2 != "Select")
                            {
                                if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                                {
                                    if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];

                                        if (objDateToSymbolHashTable.ContainsKey(f_strDate2))
                                        {
                                            sDate2 = Convert.ToString(objDateToSymbolHashTable[f_strDate2]);
                                        }
                                    }
                                }
                                else if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];

                                    if (objDateToSymbolHashTable.ContainsKey(f_strDate2))
                                    {
                                        sDate2 = Convert.ToString(objDateToSymbolHashTable[f_strDate2]);
                                    }
                                }
                            }
                            // The new row holds the label and resolved date of each leg; all other
                            // columns start as empty strings and are filled by the calculations
                            // below.
                            objOriginalDataTable.Rows.Add(l_strDate1, sDate1, "", "", "", "", l_strDate2, sDate2, "", "", "", "", "", "", "", "", "", "", "");
                            m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = objOriginalDataTable;
                        }
                    }
                }
                else
                {
                    // This is the first pair for this currency and type, so a fresh list holding
                    // just this pair is registered.
                    objBrokenDateHoldingArrayList.Add(f_strDate1 + "#" + f_strDate2);
                    m_objFWRCForwardsBrokenDatesHashTable.Add(f_strCurrencyName + "#" + f_strFWRCType, objBrokenDateHoldingArrayList);
                    // A result table can already exist even though no pair was registered for the
                    // key; otherwise GetFwdFwdDataTable supplies the table.
                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                        objOriginalDataTable = GetFwdFwdDataTable();
                    else
                        objOriginalDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];


                    // Date resolution mirrors the branch above. "Custom" prefixes are stripped,
                    // "Select" leaves the leg empty, and other labels go through the USDINR
                    // month-wise map or the general map.
                    if (f_strDate1.StartsWith("Custom"))
                    {
                        sDate1 = f_strDate1.Replace("Custom", "");
                        l_strDate1 = "Custom";
                    }
                    else if (f_strDate1 != "Select")
                    {
                        if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                        {
                            if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];

                                if (objDateToSymbolHashTable.ContainsKey(f_strDate1))
                                {
                                    sDate1 = Convert.ToString(objDateToSymbolHashTable[f_strDate1]);
                                }
                            }
                        }
                        else if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                        {
                            objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];

                            if (objDateToSymbolHashTable.ContainsKey(f_strDate1))
                            {
                                sDate1 = Convert.ToString(objDateToSymbolHashTable[f_strDate1]);
                            }
                        }
                    }

                    if (f_strDate2.StartsWith("Custom"))
                    {
                        sDate2 = f_strDate2.Replace("Custom", "");
                        l_strDate2 = "Custom";
                    }
                    else if (f_strDate2 != "Select")
                    {
                        if (f_strCurrencyName == "USDINR" && f_strFWRCType == "Month Wise Rates")
                        {
                            if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                            {
                                objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCUSDINRMonthWiseSymbolandDateHashTable[f_strCurrencyName];

                                if (objDateToSymbolHashTable.ContainsKey(f_strDate2))
                                {
                                    sDate2 = Convert.ToString(objDateToSymbolHashTable[f_strDate2]);
                                }
                            }
                        }
                        else if (m_objFWRCSymbolandDateHashTable.ContainsKey(f_strCurrencyName))
                        {
                            objDateToSymbolHashTable = (System.Collections.Hashtable)m_objFWRCSymbolandDateHashTable[f_strCurrencyName];

                            if (objDateToSymbolHashTable.ContainsKey(f_strDate2))
                            {
                                sDate2 = Convert.ToString(objDateToSymbolHashTable[f_strDate2]);
                            }
                        }
                    }

                    // The row is added without checking for an identical existing row; the search
                    // below takes the first match.
                    objOriginalDataTable.Rows.Add(l_strDate1, sDate1, "", "", "", "", l_strDate2, sDate2, "", "", "", "", "", "", "", "", "", "", "");

                    // The table is stored under the key whether it was newly created or reused.
                    if (!m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + f_strFWRCType))
                        m_objFWRCForwardDataTableHashTable.Add(f_strCurrencyName + "#" + f_strFWRCType, objOriginalDataTable);
                    else
                        m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = objOriginalDataTable;
                }



                // Everything from here on reads and writes the table for the currency and
                // f_strFWRCType, the same table the row above went into.
                objOriginalDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType];

                // Scale between the swap values in l_objDataTable and rate units. Swaps are
                // divided by 100 before being added to spot, and results are multiplied back,
                // unless the Excel request key for FWRC1 month-wise rates exists. The spot-date
                // case always divides.
                f_nSpaceSize = 0;
                f_nSpaceSize = 100;

                // The holiday list defaults to an empty builder when the currency has no holiday
                // entry.
                l_strHolidayDates = new StringBuilder();
                StringBuilder l_strInvalidDates = new StringBuilder();
                StringBuilder l_strInValidDates = new StringBuilder();
                l_objSpotDate = new DateTime();
                l_objCurrentDate = new DateTime();
                l_objValueDate = new DateTime();

                // The holiday entry must hold at least three StringBuilders, or the empty defaults
                // are kept. The first builder is the list handed to GetValidDateCalculate.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    l_objHolidayAndSpotDate = new ArrayList();
                    l_objHolidayAndSpotDate = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    if (l_objHolidayAndSpotDate.Count >= 3)
                    {
                        l_strHolidayDates = (StringBuilder)l_objHolidayAndSpotDate[0];
                        l_strInvalidDates = (StringBuilder)l_objHolidayAndSpotDate[1];
                        l_strInValidDates = (StringBuilder)l_objHolidayAndSpotDate[2];
                    }
                }

                // The date entry is used only when it holds exactly four items: item 0 is the spot
                // date and item 2 the current date. Otherwise both stay at DateTime.MinValue, so
                // no leg matches the spot-date case and any later date goes to interpolation.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    l_objHolidayAndSpotDate = new ArrayList();
                    l_objHolidayAndSpotDate = (System.Collections.ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    if (l_objHolidayAndSpotDate.Count == 4)
                    {
                        l_objSpotDate = Convert.ToDateTime(l_objHolidayAndSpotDate[0]);
                        l_objValueDate = Convert.ToDateTime(l_objHolidayAndSpotDate[1]);
                        l_objCurrentDate = Convert.ToDateTime(l_objHolidayAndSpotDate[2]);
                        l_objValueDate = Convert.ToDateTime(l_objHolidayAndSpotDate[3]);

                    }
                }


                objInterval = l_objValueDate - l_objCurrentDate;
                TotalDays = objInterval.TotalDays;

                // -1 marks "row not found" for the search below.
                m_nRowIndex1 = -1;

                // Finds the row for the requested pair by comparing the stored labels with the raw
                // f_strDate1 and f_strDate2 arguments.
                for (int i = 0; i < objOriginalDataTable.Rows.Count; i++)
                {
                    sSymbol1 = Convert.ToString(objOriginalDataTable.Rows[i]["Symbol1"]);
                    sSymbol2 = Convert.ToString(objOriginalDataTable.Rows[i]["Symbol2"]);
                    // Custom rows store the bare label "Custom", so the stored date is appended
                    // back to rebuild the string exactly as it was passed in.
                    if (sSymbol1 == "Custom")
                    {
                        sSymbol1 += Convert.ToString(objOriginalDataTable.Rows[i]["Date1"]);
                    }
                    if (sSymbol2 == "Custom")
                    {
                        sSymbol2 += Convert.ToString(objOriginalDataTable.Rows[i]["Date2"]);
                    }

                    if (sSymbol1 == f_strDate1 && sSymbol2 == f_strDate2)
                    {
                        m_nRowIndex1 = i;
                        break;
                    }
                }

                // When no row matches, nothing is calculated or sent to Excel.
                if (m_nRowIndex1 == -1)
                    return;


                // First leg: fills SpotBid, SpotAsk and the FF1 columns of the found row.
                if (sDate1 != "")
                {
                    l_objDate1 = Convert.ToDateTime(sDate1);
                    // The leg is priced only when GetValidDateCalculate returns false for this
                    // date against the holiday list.
                    l_bIsValidDate1 = GetValidDateCalculate(l_objDate1, l_strHolidayDates);
                    // Upper bound of the window: the sLastForwardDate of the last tenor row, the
                    // furthest date that interpolation can reach.
                    l_strDate1_Check = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    l_objDate1_Check = Convert.ToDateTime(l_strDate1_Check);

                    // Day counts are measured from the row-0 sLastForwardDate, which is read
                    // separately from the spot date held in l_objSpotDate. Both the target and the
                    // tenor points use this origin.
                    l_strSpotDate = l_objDataTable.Rows[0]["sLastForwardDate"].ToString();

                    l_objSpotTime = Convert.ToDateTime(l_strSpotDate);
                    // A date before the spot date, after the last tenor date, or failing the
                    // holiday check clears sDate1 instead. That also blocks the forward-forward
                    // step at the end.
                    if (DateTime.Compare(l_objDate1.Date, l_objSpotDate.Date) >= 0 && l_bIsValidDate1 == false && DateTime.Compare(l_objDate1.Date, l_objDate1_Check.Date) <= 0)
                    {
                        l_objDate1.ToString("dd-MMM-yyyy").ToUpper();

                       
                        // sDays counts from the row-0 spot date, like the tenor day counts used
                        // for interpolation further down.
                        objSpan1 = l_objDate1.Date - l_objSpotTime.Date;
                        // Example: a target 45 days after the row-0 date gives sDays 45, which is
                        // later compared with each row's Days.
                        sDays = objSpan1.TotalDays;

                        // The spot columns copy row 0's rates unchanged; both legs write the same
                        // values here.
                        objOriginalDataTable.Rows[m_nRowIndex1]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        objOriginalDataTable.Rows[m_nRowIndex1]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];

                        // Three cases are tested in order: the spot date, the current date, and
                        // any date after the current date. A date after the spot date but before
                        // the current date matches none of them and leaves the FF1 columns
                        // untouched.
                        if (DateTime.Compare(l_objDate1.Date, l_objSpotDate.Date) == 0)
                        {

                            l_strBid1 = "";
                            l_strAsk1 = "";
                            l_dBid1 = 0;
                            l_dAsk1 = 0;
                            l_strBid2 = "";
                            l_strAsk2 = "";
                            l_dBid2 = 0;
                            l_dAsk2 = 0;
                            // Rows 1 and 2 must exist; a row with a blank bid or ask adds 0 to
                            // both sums.
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                l_strBid1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                            }

                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                l_strBid2 = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                l_strAsk2 = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                l_dBid2 = Convert.ToDouble(l_strBid2);
                                l_dAsk2 = Convert.ToDouble(l_strAsk2);
                            }

                            // Bid and ask are crossed and negated: FF1Bid comes from the two asks
                            // and FF1Ask from the two bids, each divided by 100. Example: asks 3
                            // and 5 give FF1Bid -0.0800, and bids 2 and 4 give FF1Ask -0.0600.
                            _Swap = l_dBid1 + l_dBid2;
                            _Bid = l_dAsk1 + l_dAsk2;
                            _Bid = (-_Bid) / f_nSpaceSize;
                            _Swap = (-_Swap) / f_nSpaceSize;
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1Bid"] = Convert.ToDouble(_Bid).ToString("0.0000");
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1Ask"] = Convert.ToDouble(_Swap).ToString("0.0000");
                            // The outright is spot plus the swap: spot bid 83.0000 with FF1Bid
                            // -0.0800 gives 82.9200.
                            l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                            l_dBid1 = Convert.ToDouble(l_strBid1);
                            l_dAsk1 = Convert.ToDouble(l_strAsk1);
                            _OutBid = _Bid + l_dBid1;
                            _OutAsk = _Swap + l_dAsk1;
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"] = Convert.ToDouble(_OutBid).ToString("0.0000");
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"] = Convert.ToDouble(_OutAsk).ToString("0.0000");
                        }
                        else if (DateTime.Compare(l_objDate1.Date, l_objCurrentDate.Date) == 0)
                        {
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1Bid"] = "0.0000";
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1Ask"] = "0.0000";
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        }
                        else if (DateTime.Compare(l_objDate1.Date, l_objCurrentDate.Date) > 0)
                        {
                            // Reset so that a lower row the backward scan does not find counts as
                            // row 0.
                            l_nRecordIndex = 0;
                            // The bound lets j reach Rows.Count; the break after the first match
                            // is what normally ends the loop before that.
                            for (int j = 0; j - 1 < l_objDataTable.Rows.Count; j++)
                            {
                                l_dTotalDays = 0;
                                // Row 0 has a day count of 0; every other row uses its Days
                                // column.
                                if (j != 0)
                                {
                                    l_dTotalDays = Convert.ToDouble(l_objDataTable.Rows[j]["Days"]);
                                }
                                // Stops at the first row whose Days reaches the target. Example:
                                // with Days 30, 60 and 90 and sDays 45, it stops at the 60-day
                                // row.
                                if (l_dTotalDays >= sDays)
                                {
                                    C = j;
                                    // Fallback dates in case a scan below finds no quoted row; the
                                    // scans replace them when they succeed.
                                    sBid1 = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                    sBid2 = l_objDataTable.Rows[j - 1]["sLastForwardDate"].ToString();

                                    l_bContinueFlag = false;

                                    // Walks back from the row before j to the nearest row with
                                    // both bid and ask, which gives the lower point's date and
                                    // swap rates.
                                    for (int j1 = j - 1; j1 >= 0; j1--)
                                    {
                                        if (l_objDataTable.Rows[j1]["nBidRate"].ToString() != "" &&
                                            l_objDataTable.Rows[j1]["nAskRate"].ToString() != "")
                                        {
                                            sBid1 = l_objDataTable.Rows[j1]["sLastForwardDate"].ToString();
                                            sTempBid = l_objDataTable.Rows[j1]["nBidRate"].ToString();
                                            sTempAsk = l_objDataTable.Rows[j1]["nAskRate"].ToString();
                                            fBid1 = Convert.ToDouble(sTempBid.ToString());
                                            fAsk1 = Convert.ToDouble(sTempAsk.ToString());
                                            l_nRecordIndex = j1;
                                            break;
                                        }
                                    }

                                    // When the lower point is row 0, or no quoted row was found,
                                    // its swap is taken as 0, because row 0 holds the spot rates.
                                    if (l_nRecordIndex == 0)
                                    {
                                        sTempBid = "0";
                                        sTempAsk = "0";
                                        fBid1 = Convert.ToDouble(sTempBid.ToString());
                                        fAsk1 = Convert.ToDouble(sTempAsk.ToString());
                                        l_nRecordIndex = 0;
                                    }

                                    // Walks forward from j to the first row with both bid and ask;
                                    // that row becomes C, the upper point.
                                    for (int j2 = j; j2 < l_objDataTable.Rows.Count; j2++)
                                    {
                                        if (l_objDataTable.Rows[j2]["nBidRate"].ToString() != "" &&
                                            l_objDataTable.Rows[j2]["nAskRate"].ToString() != "")
                                        {
                                            l_bContinueFlag = true;
                                            sBid2 = l_objDataTable.Rows[j2]["sLastForwardDate"].ToString();
                                            C = j2;
                                            break;
                                        }
                                    }

                                    // Both paths leave the loop, so only the first qualifying j is
                                    // ever used.
                                    if (l_bContinueFlag == true)
                                        break;

                                    break;
                                }
                            }

                            l_objDate = Convert.ToDateTime(sBid1);
                            l_objDate3 = Convert.ToDateTime(sBid2);

                            // Example: an upper row 60 days and a lower row 30 days after the
                            // row-0 date give fTotalDays 60 and fDays 30.
                            objSpan2 = l_objDate3.Date - l_objSpotTime.Date;
                            fTotalDays = objSpan2.TotalDays;

                            objSpan3 = l_objDate.Date - l_objSpotTime.Date;
                            fDays = objSpan3.TotalDays;



                            // If the upper row has no bid or ask, the FF1 columns stay unfilled.
                            if (l_objDataTable.Rows[C]["nBidRate"].ToString() != "" && l_objDataTable.Rows[C]["nAskRate"].ToString() != "")
                            {

                                l_strBid = l_objDataTable.Rows[C]["nBidRate"].ToString();
                                l_strAsk = l_objDataTable.Rows[C]["nAskRate"].ToString();
                                l_dBid = Convert.ToDouble(l_strBid.ToString());
                                l_dAsk = Convert.ToDouble(l_strAsk.ToString());

                                l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                                l_strBid = l_objDataTable.Rows[C]["nBidRate"].ToString();
                                l_strAsk = l_objDataTable.Rows[C]["nAskRate"].ToString();
                                l_dBid = Convert.ToDouble(l_strBid.ToString());
                                l_dAsk = Convert.ToDouble(l_strAsk.ToString());

                                // Without the Excel request key, both swaps are divided by 100
                                // into rate units; with it, they are used as stored.
                                if (!m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                {
                                    l_dBid /= f_nSpaceSize;
                                    l_dAsk /= f_nSpaceSize;
                                    fBid1 /= f_nSpaceSize;
                                    fAsk1 /= f_nSpaceSize;
                                }


                                _OutBid = _Bid + l_dBid1;
                                _OutAsk = _Swap + l_dAsk1;
                                l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                                _OutBid = _Bid + l_dBid1;
                                _OutAsk = _Swap + l_dAsk1;
                                // ddd is the target day count, ccc the lower one and XB1xed the
                                // upper one.
                                ddd = sDays;
                                ccc = fDays;
                                XB1xed = fTotalDays;
                                // When the lower and upper points fall on the same day count, the
                                // upper swaps are used at both ends, which also avoids dividing by
                                // zero below.
                                if (ccc == XB1xed)
                                {
                                    fBid1 = l_dBid;
                                    fAsk1 = l_dAsk;
                                }
                                // Swaps become outright rates by adding spot: Zxed and ZB2xed are
                                // the lower bid and ask, and Yxed and YB1xed are the upper ones.
                                Zxed = fBid1 + l_dBid1;
                                ZB2xed = fAsk1 + l_dAsk1;
                                Yxed = l_dBid + l_dBid1;
                                YB1xed = l_dAsk + l_dAsk1;
                                if (ccc == XB1xed)
                                {
                                    _Swap2 = Zxed;
                                    _Swap3 = ZB2xed;
                                }
                                else
                                {
                                    // Linear interpolation written as slope times days plus
                                    // intercept. Example: lower 83.10 at 30 days, upper 83.40 at
                                    // 60 days and target 45 give slope 0.01 and intercept 82.80,
                                    // so the result is 83.25.
                                    XB2xed = Zxed - (Yxed - Zxed) / (XB1xed - ccc) * ccc;
                                    YB2xed = ZB2xed - (YB1xed - ZB2xed) / (XB1xed - ccc) * ccc;
                                    _Swap2 = (Yxed - Zxed) / (XB1xed - ccc) * ddd + XB2xed;
                                    _Swap3 = (YB1xed - ZB2xed) / (XB1xed - ccc) * ddd + YB2xed;
                                }

                                if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                {
                                    _Bid = _Swap2 - l_dBid1;
                                    _Swap = _Swap3 - l_dAsk1;
                                }
                                else
                                {
                                    _Bid = Convert.ToDouble((_Swap2 - l_dBid1) * f_nSpaceSize);
                                    _Swap = Convert.ToDouble((_Swap3 - l_dAsk1) * f_nSpaceSize);
                                }
                                // FF1Bid and FF1Ask store the interpolated outright minus spot, in
                                // rate units, without the 100 multiplier.
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF1Bid"] = Convert.ToDouble((_Swap2 - l_dBid1)).ToString("0.0000");
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF1Ask"] = Convert.ToDouble((_Swap3 - l_dAsk1)).ToString("0.0000");
                                // The outright columns store the interpolated rates themselves.
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"] = Convert.ToDouble(_Swap2).ToString("0.0000");
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"] = Convert.ToDouble(_Swap3).ToString("0.0000");
                            }
                        }

                    }
                    else
                    {
                        // Clearing sDate1 marks the first leg as unusable, so the combined step at
                        // the end is skipped.
                        sDate1 = "";
                    }
                }


                // Second leg: the same rules and cases as the first, working from sDate2 and
                // writing the FF2 columns.
                if (sDate2 != "")
                {
                   
                    l_objDate2 = Convert.ToDateTime(sDate2);
                    // The holiday check and the window bounds match the first leg's.
                    l_bIsValidDate2 = GetValidDateCalculate(l_objDate2, l_strHolidayDates);



                    l_strDate2_Check = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    l_objDate2_Check = Convert.ToDateTime(l_strDate2_Check);
                    l_strSpotDate = l_objDataTable.Rows[0]["sLastForwardDate"].ToString();
                    l_objSpotTime = Convert.ToDateTime(l_strSpotDate);


                    // A date outside the window or failing the holiday check clears sDate2 and
                    // blocks the combined step.
                    if (DateTime.Compare(l_objDate2.Date, l_objSpotDate.Date) >= 0 && l_bIsValidDate2 == false && DateTime.Compare(l_objDate2.Date, l_objDate2_Check.Date) <= 0)
                    {
                        l_objDate2.ToString("dd-MMM-yyyy").ToUpper();

                        objSpan1 = l_objDate2.Date - l_objSpotTime.Date;
                        sDays = objSpan1.TotalDays;

                        objOriginalDataTable.Rows[m_nRowIndex1]["SpotBid"] = l_objDataTable.Rows[0]["nBidRate"];
                        objOriginalDataTable.Rows[m_nRowIndex1]["SpotAsk"] = l_objDataTable.Rows[0]["nAskRate"];

                        // Spot-date case: the crossed, negated sum of rows 1 and 2, divided by
                        // 100, as in the first leg.
                        if (DateTime.Compare(l_objDate2.Date, l_objSpotDate.Date) == 0)
                        {
                            l_strBid1 = "";
                            l_strAsk1 = "";
                            l_dBid1 = 0;
                            l_dAsk1 = 0;
                            l_strBid2 = "";
                            l_strAsk2 = "";
                            l_dBid2 = 0;
                            l_dAsk2 = 0;
                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                l_strBid1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                            }

                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                l_strBid2 = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                l_strAsk2 = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                l_dBid2 = Convert.ToDouble(l_strBid2);
                                l_dAsk2 = Convert.ToDouble(l_strAsk2);
                            }

                            _Swap = l_dBid1 + l_dBid2;
                            _Bid = l_dAsk1 + l_dAsk2;
                            _Bid = (-_Bid) / f_nSpaceSize;
                            _Swap = (-_Swap) / f_nSpaceSize;
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2Bid"] = Convert.ToDouble(_Bid).ToString("0.0000");
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2Ask"] = Convert.ToDouble(_Swap).ToString("0.0000");
                            l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                            l_dBid1 = Convert.ToDouble(l_strBid1);
                            l_dAsk1 = Convert.ToDouble(l_strAsk1);

                            _OutBid = _Bid + l_dBid1;
                            _OutAsk = _Swap + l_dAsk1;

                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightBid"] = Convert.ToDouble(_OutBid).ToString("0.0000");
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightAsk"] = Convert.ToDouble(_OutAsk).ToString("0.0000");
                        }
                        else if (DateTime.Compare(l_objDate2.Date, l_objCurrentDate.Date) == 0)
                        {
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2Bid"] = "0.0000";
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2Ask"] = "0.0000";
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightBid"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightAsk"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        }
                        else if (DateTime.Compare(l_objDate2.Date, l_objCurrentDate.Date) > 0)
                        {

                            l_nRecordIndex = 0;
                            // Stops at the first row whose Days reaches sDays; the scans then
                            // settle the lower and upper quoted rows.
                            for (int j = 0; j - 1 < l_objDataTable.Rows.Count; j++)
                            {
                                l_dTotalDays = 0;
                                if (j != 0)
                                {
                                    l_dTotalDays = Convert.ToDouble(l_objDataTable.Rows[j]["Days"]);
                                }
                                if (l_dTotalDays >= sDays)
                                {
                                    C = j;
                                    sBid1 = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                    sBid2 = l_objDataTable.Rows[j - 1]["sLastForwardDate"].ToString();

                                    l_bContinueFlag = false;

                                    for (int j1 = j - 1; j1 >= 0; j1--)
                                    {
                                        if (l_objDataTable.Rows[j1]["nBidRate"].ToString() != "" &&
                                            l_objDataTable.Rows[j1]["nAskRate"].ToString() != "")
                                        {
                                            sBid1 = l_objDataTable.Rows[j1]["sLastForwardDate"].ToString();
                                            sTempBid = l_objDataTable.Rows[j1]["nBidRate"].ToString();
                                            sTempAsk = l_objDataTable.Rows[j1]["nAskRate"].ToString();
                                            fBid1 = Convert.ToDouble(sTempBid.ToString());
                                            fAsk1 = Convert.ToDouble(sTempAsk.ToString());
                                            l_nRecordIndex = j1;
                                            break;
                                        }
                                    }

                                    // A lower point at row 0, or one not found, means a zero swap.
                                    if (l_nRecordIndex == 0)
                                    {
                                        sTempBid = "0";
                                        sTempAsk = "0";
                                        fBid1 = Convert.ToDouble(sTempBid.ToString());
                                        fAsk1 = Convert.ToDouble(sTempAsk.ToString());
                                        l_nRecordIndex = 0;
                                    }

                                    for (int j2 = j; j2 < l_objDataTable.Rows.Count; j2++)
                                    {
                                        if (l_objDataTable.Rows[j2]["nBidRate"].ToString() != "" &&
                                            l_objDataTable.Rows[j2]["nAskRate"].ToString() != "")
                                        {
                                            l_bContinueFlag = true;
                                            sBid2 = l_objDataTable.Rows[j2]["sLastForwardDate"].ToString();
                                            C = j2;
                                            break;
                                        }
                                    }

                                    if (l_bContinueFlag == true)
                                        break;

                                    break;
                                }
                            }



                            // The lower and upper dates are again measured from the row-0 date.
                            l_objDate = Convert.ToDateTime(sBid1);
                            l_objDate3 = Convert.ToDateTime(sBid2);

                            objSpan2 = l_objDate3.Date - l_objSpotTime.Date;
                            fTotalDays = objSpan2.TotalDays;

                            objSpan3 = l_objDate.Date - l_objSpotTime.Date;
                            fDays = objSpan3.TotalDays;
                            // No FF2 values are written if the upper row lacks a bid or an ask.
                            if (l_objDataTable.Rows[C]["nBidRate"].ToString() != "" && l_objDataTable.Rows[C]["nAskRate"].ToString() != "")
                            {
                                l_strBid = l_objDataTable.Rows[C]["nBidRate"].ToString();
                                l_strAsk = l_objDataTable.Rows[C]["nAskRate"].ToString();
                                l_dBid = Convert.ToDouble(l_strBid.ToString());
                                l_dAsk = Convert.ToDouble(l_strAsk.ToString());
                                l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                                l_strBid = l_objDataTable.Rows[C]["nBidRate"].ToString();
                                l_strAsk = l_objDataTable.Rows[C]["nAskRate"].ToString();
                                l_dBid = Convert.ToDouble(l_strBid.ToString());
                                l_dAsk = Convert.ToDouble(l_strAsk.ToString());
                                // Swaps are divided by 100 unless the Excel request key exists.
                                if (!m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                {
                                    l_dBid /= f_nSpaceSize;
                                    l_dAsk /= f_nSpaceSize;
                                    fBid1 /= f_nSpaceSize;
                                    fAsk1 /= f_nSpaceSize;
                                }


                                _OutBid = _Bid + l_dBid1;
                                _OutAsk = _Swap + l_dAsk1;
                                l_strBid1 = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                l_strAsk1 = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                l_dBid1 = Convert.ToDouble(l_strBid1);
                                l_dAsk1 = Convert.ToDouble(l_strAsk1);
                                _OutBid = _Bid + l_dBid1;
                                _OutAsk = _Swap + l_dAsk1;




                                // The names differ from the first leg: X1xed is the target day
                                // count, XB1xed the lower one and YB1xed the upper one.
                                X1xed = sDays;
                                XB1xed = fDays;
                                YB1xed = fTotalDays;
                                // Equal lower and upper day counts use the upper swaps at both
                                // ends.
                                if (XB1xed == YB1xed)
                                {
                                    fBid1 = l_dBid;
                                    fAsk1 = l_dAsk;
                                }
                                // Yxed and YB2xed are the lower outright bid and ask; X2xed and
                                // XB2xed are the upper ones.
                                Yxed = fBid1 + l_dBid1;
                                YB2xed = fAsk1 + l_dAsk1;
                                X2xed = l_dBid + l_dBid1;
                                XB2xed = l_dAsk + l_dAsk1;
                                if (XB1xed == YB1xed)
                                {
                                    _Swap1 = Yxed;
                                    _Swap3 = YB2xed;
                                }
                                else
                                {
                                    // Intercepts E1xed and E2xed are computed first, then slope
                                    // times target days plus intercept, the same line as in the
                                    // first leg.
                                    E1xed = Yxed - (X2xed - Yxed) / (YB1xed - XB1xed) * XB1xed;
                                    E2xed = YB2xed - (XB2xed - YB2xed) / (YB1xed - XB1xed) * XB1xed;
                                    _Swap1 = (X2xed - Yxed) / (YB1xed - XB1xed) * X1xed + E1xed;
                                    _Swap3 = (XB2xed - YB2xed) / (YB1xed - XB1xed) * X1xed + E2xed;
                                }

                                if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                                {
                                    _Bid = _Swap1 - l_dBid1;
                                    _Swap = _Swap3 - l_dAsk1;
                                }
                                else
                                {
                                    _Bid = Convert.ToDouble((_Swap1 - l_dBid1) * f_nSpaceSize);
                                    _Swap = Convert.ToDouble((_Swap3 - l_dAsk1) * f_nSpaceSize);
                                }
                                _Bid = fBid1 + ((l_dBid - fBid1) / fTotalDays) * fDays;
                                // FF2Bid and FF2Ask hold the interpolated outright minus spot, in
                                // rate units.
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF2Bid"] = Convert.ToDouble((_Swap1 - l_dBid1)).ToString("0.0000");
                                _Swap = fAsk1 + ((l_dAsk - fAsk1) / fTotalDays) * fDays;
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF2Ask"] = Convert.ToDouble((_Swap3 - l_dAsk1)).ToString("0.0000");
                                // The outright columns hold the interpolated rates.
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightBid"] = Convert.ToDouble(_Swap1).ToString("0.0000");
                                objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightAsk"] = Convert.ToDouble(_Swap3).ToString("0.0000");

                            }
                        }
                    }
                    else
                    {
                        // Clearing sDate2 skips the combined step.
                        sDate2 = "";
                    }

                }

                // The forward-forward quote is built only when both legs resolved and all four leg
                // outrights are filled. This excludes pairs that were already registered and legs
                // that could not be priced.
                if (sDate1 != "" && sDate2 != "" && Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"]) != ""
                    && Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"]) != ""
                    && Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightBid"]) != ""
                    && Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF2OutrightAsk"]) != "")
                {
                    DateTime l_objMinDate = Convert.ToDateTime(sDate1);
                    DateTime l_objMaxDate = Convert.ToDateTime(sDate2);

                    // Days between the two leg dates, negative when the second date comes first.
                    // Example: dates 30 and 90 days out give 60.
                    objSpan1 = l_objMaxDate.Date - l_objMinDate.Date;
                    TotalDays = objSpan1.TotalDays;
                    objOriginalDataTable.Rows[m_nRowIndex1]["Days"] = TotalDays;

                    fSwap = 0;
                    fSwap1 = 0;
                    fSwap2 = 0;
                    fSwap3 = 0;
                    fSpotBid = 0;
                    fSpotAsk = 0;

                    // A blank swap string leaves its variable at the zero it was given.
                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1Bid"]) != "")
                    {
                        fSpotBid = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF1Bid"]);
                    }
                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1Ask"]) != "")
                    {
                        fSpotAsk = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF1Ask"]);
                    }
                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF2Bid"]) != "")
                    {
                        fBid = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF2Bid"]);
                    }
                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF2Ask"]) != "")
                    {
                        fAsk = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF2Ask"]);
                    }

                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"]) != "")
                    {
                        fOutBid = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightBid"]);
                    }
                    if (Convert.ToString(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"]) != "")
                    {
                        fOutAsk = Convert.ToDouble(objOriginalDataTable.Rows[m_nRowIndex1]["FF1OutrightAsk"]);
                    }

                    fSwap3 = 0;
                    fSwap2 = 0;

                    // Crossed difference: the bid is the second-leg bid minus the first-leg ask,
                    // and the ask is the second-leg ask minus the first-leg bid. Example: FF1
                    // 0.1000/0.1200 and FF2 0.3000/0.3300 give 0.1800 and 0.2300.
                    fSwap3 = fBid - fSpotAsk;
                    fSwap2 = fAsk - fSpotBid;

                    // The outrights add the forward-forward swap to the first leg's outright, for
                    // example 83.1000 + 0.1800 = 83.2800 on the bid.
                    fOutBid = fOutBid + fSwap3;
                    fOutAsk = fOutAsk + fSwap2;

                    // Only the swaps are scaled back by 100, for example 0.1800 to 18.0000; the
                    // outrights stay in rate units.
                    if (!m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                    {
                        fSwap3 = fSwap3 * f_nSpaceSize;
                        fSwap2 = fSwap2 * f_nSpaceSize;
                    }
                    objOriginalDataTable.Rows[m_nRowIndex1]["FFBid"] = (fSwap3).ToString("0.0000");
                    objOriginalDataTable.Rows[m_nRowIndex1]["FFAsk"] = (fSwap2).ToString("0.0000");
                    objOriginalDataTable.Rows[m_nRowIndex1]["FFOutrightBid"] = (fOutBid).ToString("0.0000");
                    objOriginalDataTable.Rows[m_nRowIndex1]["FFOutrightAsk"] = (fOutAsk).ToString("0.0000");
                }

                // The table is written back even when no value changed, so the cache holds the
                // same object that is sent.
                m_objFWRCForwardDataTableHashTable[f_strCurrencyName + "#" + f_strFWRCType] = objOriginalDataTable;
                // Sends the found row to Excel, including when the pair was already registered or
                // a leg could not be priced.
                SendToExcelFwdFwdDateDataTullet(objOriginalDataTable, m_nRowIndex1, 0, f_strCurrencyName, f_strFWRCType, f_nQuoteFormat, f_objArrayListWindowHandle, f_nSpaceSize);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the row keeps whatever was written before the
                // exception.
                TickerPlant_Common.CErrorLog.WriteLog("ExcelRTD.cs", "CalculateFwdFwdRateInForex()", ex.Message, Convert.ToInt16(TickerPlant_Common.CErrorLog.LOGTYPE.ERROR)); // Common's LOGTYPE (a class named Enum in Common would hide System.Enum)
            }
        }
    }
}
