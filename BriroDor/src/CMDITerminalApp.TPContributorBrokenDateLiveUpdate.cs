/*
 * Recalculates a currency pair's month-end forward rate table in place whenever a live quote
 * arrives, then pushes changed rows to Excel subscribers. The table is shared state: it is held in
 * m_objFWRCCalculatedDataTableHashTable under a "<pair>#Month End Rates" key, and it is read,
 * edited cell by cell and stored back. Holiday text and the key value dates are read from two
 * other shared hashtables, so those must be filled before any live update runs. Composite symbols
 * re-base every row on the supplied buy and sell rates. Other symbols interpolate swap points from
 * the quote table and extrapolate them for dates past its last forward date.
 */
#region Namespace

using System;
using System.Data;
using System.Collections;
using System.Timers;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Data.OleDb;

using System.Collections.Generic;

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
    #region Declaration
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rewrites SPOT_RATE, SWAP_POINT, FORWARD_RATE and Days cells of the matching month-end
        /// table, row by row. l_objDataTable is the quote table: row 0 supplies spot rates and
        /// other rows supply swap-point quotes with their sLastForwardDate and sExchangeSymbolCal
        /// month labels. f_nRowCount is the index of the quote row that changed, and it also
        /// selects the special branches. m_dbBuyRate and m_dbSellRate are read only on the
        /// composite path. When f_nOnlineFlag is 1, each recalculated row is sent to its Excel
        /// requesters.
        /// </summary>
        private void LiveUpdateBrokenDateDataInTPContributor(DataTable l_objDataTable, string m_strCompositeSymbol, double m_dbBuyRate,
            double m_dbSellRate, int f_nRowCount, Int16 f_nOnlineFlag)
        {
            // Any exception, such as a missing table, an empty cell or bad number text, ends the
            // loop at the failing row. Rows written before it keep their new values in the shared
            // table. The message is then logged by the catch below.
            try
            {
                // Several of these locals are declared outside the row loop, so they carry values
                // from one row to the next. A branch that skips an assignment, for example on an
                // empty cell, reuses the previous row's value.
                string sToDate = string.Empty;
                string sExpireDate = string.Empty;
                string sBidRateSpot = string.Empty;
                string sAskRateSpot = string.Empty;
                string sBidRateNxtMonth = string.Empty;
                string sAskRateNxtMonth = string.Empty;
                string sLastForwardDate = string.Empty;
                string sLastForwardDate1 = string.Empty;
                string m_strToDate = string.Empty;
                string sSwapPointBid = string.Empty;
                string sSwapPointAsk = string.Empty;
                double nSwapPointBid = 0.00;
                double nSwapPointAsk = 0.00;
                double fwNumberofDays = 0.00;
                double nForwardBidRate = 0.00;
                double nForwardAskRate = 0.00;
                double nSpotBidRate = 0.0;
                double nSpotAskRate = 0.0;
                double nSpotBidRateNxt = 0.0;
                double nSpotAskRateNxt = 0.0;
                double nFWDBidRate = 0.00;
                double nFWDAskRate = 0.00;
                double nDFWDBidRate = 0.00;
                double nDFWDAskRate = 0.00;
                string sSymbolCal = string.Empty;
                // This table is replaced right away by the shared table for the pair, so any
                // writes go to the object held in the hashtable.
                DataTable df1 = new DataTable();

                // The pair is picked by substring test in this order: EURINR, GBPINR, JPYINR, and
                // anything else falls to USDINR. If the key is absent, the Hashtable lookup yields
                // null and the first df1.Rows access throws into the catch.
                if (m_strCompositeSymbol.Contains("EURINR"))
                    {
                        df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"];
                    }
                else if (m_strCompositeSymbol.Contains("GBPINR"))
                    {
                        df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"];
                    }
                else if (m_strCompositeSymbol.Contains("JPYINR"))
                    {
                        df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"];
                    }
                else
                    {
                        df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"];
                    }

                // These stay empty builders when no holiday entry is found. Only strSbHoliday is
                // passed on later, to the date-validity helpers.
                StringBuilder strSbHoliday = new StringBuilder();
                StringBuilder strSbSettHoliday = new StringBuilder();
                StringBuilder strSbPowerHoliday = new StringBuilder();

                // These keep their default value (DateTime.MinValue) when no date list is found.
                // Every comparison below would then be made against that minimum date.
                DateTime dtSpotValueDate = new DateTime();
                DateTime dtDeliveryDate = new DateTime();
                DateTime dtSpotNxtdate = new DateTime();

                    #region "Logic For Tenor Date 1M,2M,3M Y  At Download Time"

                    // The holiday list is taken from the first key present, in the order USDINR,
                    // EURINR, GBPINR, JPYINR, whatever the composite symbol is. The entry must be
                    // an ArrayList of at least three StringBuilders, in the order general,
                    // settlement and power holidays. A shorter list leaves the builders empty.
                    if (m_objFWRCHolidayListHashTable.ContainsKey("USDINR"))
                    {
                        ArrayList arrDateTimeListHolidaysForMonthEnd = new ArrayList();
                        arrDateTimeListHolidaysForMonthEnd = (ArrayList)m_objFWRCHolidayListHashTable["USDINR"];
                        if (arrDateTimeListHolidaysForMonthEnd.Count >= 3)
                        {
                            strSbHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[0];
                            strSbSettHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[1];
                            strSbPowerHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[2];
                        }
                    }
                    else if (m_objFWRCHolidayListHashTable.ContainsKey("EURINR"))
                    {
                        ArrayList arrDateTimeListHolidaysForMonthEnd = new ArrayList();
                        arrDateTimeListHolidaysForMonthEnd = (ArrayList)m_objFWRCHolidayListHashTable["EURINR"];
                        if (arrDateTimeListHolidaysForMonthEnd.Count >= 3)
                        {
                            strSbHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[0];
                            strSbSettHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[1];
                            strSbPowerHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[2];
                        }
                    }
                    else if (m_objFWRCHolidayListHashTable.ContainsKey("GBPINR"))
                    {
                        ArrayList arrDateTimeListHolidaysForMonthEnd = new ArrayList();
                        arrDateTimeListHolidaysForMonthEnd = (ArrayList)m_objFWRCHolidayListHashTable["GBPINR"];
                        if (arrDateTimeListHolidaysForMonthEnd.Count >= 3)
                        {
                            strSbHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[0];
                            strSbSettHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[1];
                            strSbPowerHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[2];
                        }
                    }
                    else if (m_objFWRCHolidayListHashTable.ContainsKey("JPYINR"))
                    {
                        ArrayList arrDateTimeListHolidaysForMonthEnd = new ArrayList();
                        arrDateTimeListHolidaysForMonthEnd = (ArrayList)m_objFWRCHolidayListHashTable["JPYINR"];
                        if (arrDateTimeListHolidaysForMonthEnd.Count >= 3)
                        {
                            strSbHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[0];
                            strSbSettHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[1];
                            strSbPowerHoliday = (StringBuilder)arrDateTimeListHolidaysForMonthEnd[2];
                        }
                    }

                    // Value dates come from the first key present in the order USDINR, EURINRME,
                    // GBPINRME, JPYINRME, again whatever the symbol. The list must have exactly
                    // four entries: spot value date, delivery date and spot-next date, then a
                    // fourth date. Any other count leaves the defaults in place.
                    if (m_objFWRCDateTimeListHashTable.ContainsKey("USDINR"))
                    {
                        ArrayList arrspotnextdt = new ArrayList();
                        arrspotnextdt = (ArrayList)m_objFWRCDateTimeListHashTable["USDINR"];
                        if (arrspotnextdt.Count == 4)
                        {
                            dtSpotValueDate = Convert.ToDateTime(arrspotnextdt[0]);
                            dtDeliveryDate = Convert.ToDateTime(arrspotnextdt[1]);
                            dtSpotNxtdate = Convert.ToDateTime(arrspotnextdt[2]);
                            // The fourth entry is converted but only kept in a local, so a bad
                            // value still throws here.
                            DateTime dtSpotNxtNxtDate = Convert.ToDateTime(arrspotnextdt[3]);
                        }
                    }
                    else if (m_objFWRCDateTimeListHashTable.ContainsKey("EURINRME"))
                    {
                        ArrayList arrspotnextdt = new ArrayList();
                        arrspotnextdt = (ArrayList)m_objFWRCDateTimeListHashTable["EURINRME"];
                        if (arrspotnextdt.Count == 4)
                        {
                            dtSpotValueDate = Convert.ToDateTime(arrspotnextdt[0]);
                            dtDeliveryDate = Convert.ToDateTime(arrspotnextdt[1]);
                            dtSpotNxtdate = Convert.ToDateTime(arrspotnextdt[2]);
                            DateTime dtSpotNxtNxtDate = Convert.ToDateTime(arrspotnextdt[3]);
                        }
                    }
                    else if (m_objFWRCDateTimeListHashTable.ContainsKey("GBPINRME"))
                    {
                        ArrayList arrspotnextdt = new ArrayList();
                        arrspotnextdt = (ArrayList)m_objFWRCDateTimeListHashTable["GBPINRME"];
                        if (arrspotnextdt.Count == 4)
                        {
                            dtSpotValueDate = Convert.ToDateTime(arrspotnextdt[0]);
                            dtDeliveryDate = Convert.ToDateTime(arrspotnextdt[1]);
                            dtSpotNxtdate = Convert.ToDateTime(arrspotnextdt[2]);
                            DateTime dtSpotNxtNxtDate = Convert.ToDateTime(arrspotnextdt[3]);
                        }
                    }
                    else if (m_objFWRCDateTimeListHashTable.ContainsKey("JPYINRME"))
                    {
                        ArrayList arrspotnextdt = new ArrayList();
                        arrspotnextdt = (ArrayList)m_objFWRCDateTimeListHashTable["JPYINRME"];
                        if (arrspotnextdt.Count == 4)
                        {
                            dtSpotValueDate = Convert.ToDateTime(arrspotnextdt[0]);
                            dtDeliveryDate = Convert.ToDateTime(arrspotnextdt[1]);
                            dtSpotNxtdate = Convert.ToDateTime(arrspotnextdt[2]);
                            DateTime dtSpotNxtNxtDate = Convert.ToDateTime(arrspotnextdt[3]);
                        }
                    }


                    // Composite symbols take this path. Every row of the table is re-based on the
                    // supplied buy and sell rates, using the swap points already stored in the
                    // row.
                    if (m_strCompositeSymbol == "USDINRCOMP" || m_strCompositeSymbol == "EURINRCOMP" || m_strCompositeSymbol == "GBPINRCOMP"
                                    || m_strCompositeSymbol == "JPYINRCOMP")
                    {
                        // The bound is taken from the table fetched above. The same key is fetched
                        // again on each pass, so the bound and the rows refer to one table.
                        for (int i = 0; i < df1.Rows.Count; i++)
                        {
                            if (m_strCompositeSymbol.Contains("EURINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"];
                            }
                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"];
                            }
                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"];
                            }
                            else
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"];
                            }

                            string spotbid = "";
                            string spotask = "";

                            // Rows with an empty spot bid or ask are skipped completely: they get
                            // no new rates and no Excel push.
                            spotbid = df1.Rows[i]["SPOT_RATE_BID"].ToString();
                            spotask = df1.Rows[i]["SPOT_RATE_ASK"].ToString();

                            if (spotbid != "" && spotask != "")
                            {
                                // The old spot text is parsed before it is overwritten, so a
                                // non-numeric cell throws here and stops the whole update.
                                nSpotBidRate = Convert.ToDouble(spotbid);
                                nSpotAskRate = Convert.ToDouble(spotask);

                                // The cells hold text, so every rate is written as a four-decimal
                                // string. For example, 83.1 becomes "83.1000".
                                df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                                df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(m_dbSellRate).ToString("0.0000");

                                sSwapPointBid = Convert.ToString(df1.Rows[i]["SWAP_POINT_BID"]);
                                sSwapPointAsk = Convert.ToString(df1.Rows[i]["SWAP_POINT_ASK"]);

                                // An empty swap cell leaves the number from an earlier row, or
                                // zero on the first row, in use for this row's forward rate.
                                if (sSwapPointBid != "")
                                {
                                    nSwapPointBid = Convert.ToDouble(sSwapPointBid);
                                }
                                if (sSwapPointAsk != "")
                                {
                                    nSwapPointAsk = Convert.ToDouble(sSwapPointAsk);
                                }

                                string strSettdate = Convert.ToString(df1.Rows[i]["Date"]);
                                // DateTime.Parse uses the current culture to read the Date text,
                                // and the same text later forms the Excel request key.
                                DateTime Settdate = DateTime.Parse(strSettdate);
                                // On the delivery date or the spot value date, the swap is
                                // subtracted with bid and ask crossed. For example, buy 83.1000,
                                // sell 83.1200 and swap 0.0500/0.0600 give forwards of
                                // 83.0400/83.0700. On any other date the swap is added on the same
                                // side, which gives 83.1500/83.1800.
                                if ((DateTime.Compare(Settdate.Date, dtDeliveryDate.Date) == 0) || (DateTime.Compare(Settdate.Date, dtSpotValueDate.Date) == 0))
                                {
                                    nForwardBidRate = m_dbBuyRate - nSwapPointAsk;
                                    nForwardAskRate = m_dbSellRate - nSwapPointBid;
                                }
                                else
                                {
                                    nForwardBidRate = m_dbBuyRate + nSwapPointBid;
                                    nForwardAskRate = m_dbSellRate + nSwapPointAsk;
                                }
                                df1.Rows[i]["FORWARD_RATE_BID"] = nForwardBidRate.ToString("0.0000");
                                df1.Rows[i]["FORWARD_RATE_ASK"] = nForwardAskRate.ToString("0.0000");
                                // The store-back puts the same table reference under the same key.
                                // The cell edits above have already changed it.
                                if (m_strCompositeSymbol.Contains("EURINR"))
                                {
                                    m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                }
                                else if (m_strCompositeSymbol.Contains("GBPINR"))
                                {
                                    m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                }
                                else if (m_strCompositeSymbol.Contains("JPYINR"))
                                {
                                    m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                }
                                else
                                {
                                    m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                }

                                sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                // Only online updates are pushed. The request key is
                                // "FWRC2#<pair>#<row Date text>#Month End Rates", and rows with no
                                // subscriber for that key are not sent. The row index and the
                                // stored request handle list go along, so the receiver reads the
                                // freshly written cells.
                                if (f_nOnlineFlag == 1)
                                {
                                    if (m_strCompositeSymbol.Contains("EURINR"))
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                        {
                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                        }
                                    }
                                    else if (m_strCompositeSymbol.Contains("GBPINR"))
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                        {
                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                        }
                                    }
                                    else if (m_strCompositeSymbol.Contains("JPYINR"))
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                        {
                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                        }
                                    }
                                    else
                                    {
                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                        {
                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_strCompositeSymbol != "USDINRCOMP" || m_strCompositeSymbol != "EURINRCOMP" || m_strCompositeSymbol != "GBPINRCOMP"
                                        || m_strCompositeSymbol != "JPYINRCOMP")
                    {

                        // Every symbol other than the four composite ones reaches this path. Swap
                        // points are rebuilt from the quote table rather than taken from the
                        // stored row.
                        TimeSpan numberofDays = new TimeSpan();
                        TimeSpan numberofDays1 = new TimeSpan();

                        // f_nRowCount picks the quote row that changed; its month label
                        // ("MMM-yyyy" upper-case, e.g. "MAR-2025") and the following month's label
                        // limit which table rows are recalculated in the near-date path.
                        string strtoDate1 = Convert.ToString(l_objDataTable.Rows[f_nRowCount]["sLastForwardDate"]);
                        // f_nRowCount must be a valid row index in the quote table, and its
                        // sLastForwardDate must convert to a date. Otherwise this throws before
                        // any row is touched.
                        DateTime dtToDate1 = Convert.ToDateTime(strtoDate1);
                        string sSymbolCal1 = dtToDate1.ToString("MMM-yyyy").ToUpper();
                        // The two labels are built once per call and compared with each table
                        // row's label below. Only rows in the changed row's month or the month
                        // after are recalculated in the near-date path.
                        string sSymbolCal1Next = dtToDate1.AddMonths(1).ToString("MMM-yyyy").ToUpper();

                        // Each table row is classified by its Date. Near dates run from the spot
                        // value date up to the last quote row's forward date. All other rows fall
                        // to the long-tenor extrapolation branch.
                        for (int i = 0; i < df1.Rows.Count; i++)
                        {
                            if (m_strCompositeSymbol.Contains("EURINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"];
                            }
                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"];
                            }
                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"];
                            }
                            else
                            {
                                df1 = (System.Data.DataTable)m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"];
                            }



                            int tm = 0;
                            string dt = df1.Rows[i]["Date"].ToString();
                            DateTime dt1 = Convert.ToDateTime(dt);
                            // This result is only passed on, never inspected here. A true result
                            // sends the row to the outer else branch, even if its date is in
                            // range.
                            bool dscNoVal = GetValidDateCalculate(dt1, strSbHoliday);

                            // The upper bound of the near-date range is the sLastForwardDate of
                            // the quote table's last row. It is read again for every table row.
                            string sToDate1 = l_objDataTable.Rows[(l_objDataTable.Rows.Count - 1)]["sLastForwardDate"].ToString();
                            DateTime LastFwdDate = Convert.ToDateTime(sToDate1);

                            // A row is in the near-date range when its date is on or after the
                            // spot value date, the holiday check returned false, and it is on or
                            // before the last quote row's forward date.
                            if (((DateTime.Compare(dt1.Date, dtSpotValueDate.Date) >= 0) && (!dscNoVal)) && (DateTime.Compare(dt1.Date, LastFwdDate.Date) <= 0))
                            {
                                string m_strSymbolCal = dt1.ToString("MMM-yyyy").ToUpper();
                                // Rows in range but outside the two target months are left
                                // unchanged, with no recalculation and no push.
                                if (sSymbolCal1 == m_strSymbolCal || sSymbolCal1Next == m_strSymbolCal)
                                {
                                    // The cases are tested in this order: after spot-next, equal
                                    // to spot-next, equal to the delivery date, then equal to the
                                    // spot value date. A date that matches none of them is left as
                                    // it is.
                                    if (DateTime.Compare(dt1.Date, dtSpotNxtdate.Date) > 0)
                                    {
                                        DateTime dtMinDate = (DateTime)dtSpotValueDate;
                                        string sSymbolCal2 = dtMinDate.ToString("MMM-yyyy").ToUpper();
                                        // The first month (the spot value date's month)
                                        // interpolates from zero at the spot-next date. Later
                                        // months interpolate between two adjacent quote rows.
                                        if (m_strSymbolCal == sSymbolCal2)
                                        {
                                            double dbBidRate = 0.0;
                                            double dbAskRate = 0.0;
                                            // This scans every quote row. The last row whose
                                            // sExchangeSymbolCal equals this month's label wins
                                            // and sets tm and the forward date. With no match, tm
                                            // stays 0 and sLastForwardDate keeps its earlier
                                            // value, which may be empty.
                                            for (int month = 0; month < l_objDataTable.Rows.Count; month++)
                                            {
                                                if (l_objDataTable.Rows[month]["sExchangeSymbolCal"].ToString() == m_strSymbolCal)
                                                {
                                                    tm = month;
                                                    sLastForwardDate = l_objDataTable.Rows[month]["sLastForwardDate"].ToString();
                                                }
                                            }

                                            // Nothing is written unless the matched quote row has
                                            // both Bid% and Ask% text.
                                            if (((l_objDataTable.Rows[tm]["Bid%"].ToString()) != "") && ((l_objDataTable.Rows[tm]["Ask%"].ToString()) != ""))
                                            {
                                                // Spot comes from quote row 0. An empty spot cell
                                                // leaves the previously held spot value in use
                                                // instead of throwing.
                                                string fsSpotBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                                string fsSpotAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                                if (fsSpotBidRate != "")
                                                {
                                                    nSpotBidRate = Convert.ToDouble(fsSpotBidRate);
                                                }
                                                if (fsSpotAskRate != "")
                                                {
                                                    nSpotAskRate = Convert.ToDouble(fsSpotAskRate);
                                                }

                                                // These are the matched month's quoted swap figures.
                                                // They must be numeric, because no empty-text guard
                                                // applies here.
                                                sBidRateSpot = Convert.ToString(l_objDataTable.Rows[tm]["nBidRate"]);
                                                sAskRateSpot = Convert.ToString(l_objDataTable.Rows[tm]["nAskRate"]);
                                                double fSpotBidRate = Convert.ToDouble(sBidRateSpot.ToString());
                                                double fSpotAskRate = Convert.ToDouble(sAskRateSpot.ToString());
                                                DateTime fexpdatemm = Convert.ToDateTime(sLastForwardDate);
                                                // fmmDays is the span from spot-next to the month's
                                                // quoted forward date. fsSpotDay is how far this
                                                // row's date lies into that span. A zero span
                                                // divides by zero and gives an infinite or NaN swap,
                                                // not an exception.
                                                numberofDays = fexpdatemm.Date - dtSpotNxtdate.Date;
                                                double fmmDays = numberofDays.TotalDays;
                                                numberofDays1 = dt1.Date - dtSpotNxtdate.Date;
                                                double fsSpotDay = numberofDays1.TotalDays;
                                                // This is linear interpolation from 0 at spot-next
                                                // to the quoted figure at the forward date. For
                                                // example, a quote of 30 over a 30-day span, for a
                                                // row 10 days after spot-next, gives 0 + (30/30)×10
                                                // = 10.
                                                nSwapPointBid = dbBidRate + ((fSpotBidRate - dbBidRate) / fmmDays) * fsSpotDay;

                                                // The raw figure is divided by 10000 for GBPINR and
                                                // JPYINR and by 100 for every other pair. For
                                                // example, 10 becomes 0.1000 for USDINR.
                                                if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    nSwapPointBid = nSwapPointBid / 10000;
                                                }
                                                else
                                                {
                                                    nSwapPointBid = nSwapPointBid / 100;
                                                }

                                                df1.Rows[i]["SWAP_POINT_BID"] = Convert.ToDouble(nSwapPointBid).ToString("0.0000");
                                                nSwapPointAsk = dbAskRate + ((fSpotAskRate - dbAskRate) / fmmDays) * fsSpotDay;

                                                if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    nSwapPointAsk = nSwapPointAsk / 10000;
                                                }
                                                else
                                                {
                                                    nSwapPointAsk = nSwapPointAsk / 100;
                                                }

                                                df1.Rows[i]["SWAP_POINT_ASK"] = Convert.ToDouble(nSwapPointAsk).ToString("0.0000");
                                                // Forward equals spot plus the scaled swap on the
                                                // same side. For example, spot 83.1000 plus 0.1000
                                                // gives 83.2000.
                                                nFWDBidRate = nSwapPointBid + nSpotBidRate;
                                                nFWDAskRate = nSwapPointAsk + nSpotAskRate;

                                                df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(nFWDBidRate).ToString("0.0000");
                                                df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFWDAskRate).ToString("0.0000");
                                                df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                                df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                                // Days holds the row's distance in days from
                                                // spot-next, as plain number text.
                                                df1.Rows[i]["Days"] = fsSpotDay.ToString();
                                                // The same table reference is stored back under the
                                                // pair key, matching the selection order used at the
                                                // top.
                                                if (m_strCompositeSymbol.Contains("EURINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                                }
                                                else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                                }
                                                else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                                }
                                                else
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                                }

                                                // The row's Date text forms part of the request key,
                                                // so it must match the text the Excel request was
                                                // registered with.
                                                sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                                if (f_nOnlineFlag == 1)
                                                {
                                                    if (m_strCompositeSymbol.Contains("EURINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (m_strSymbolCal != sSymbolCal2)
                                        {
                                            // Rows in any later month interpolate between the
                                            // previous quote row (at its forward date) and the
                                            // quote row for this month (at its forward date).
                                            double dbBidRate = 0.0;
                                            double dbAskRate = 0.0;
                                            // The scan starts at row 4, so quote rows 0 to 3 are
                                            // never matched by label here. Because row 4 looks
                                            // back at row 3, the month - 1 reads stay in range.
                                            for (int month = 4; month < l_objDataTable.Rows.Count; month++)
                                            {
                                                if (l_objDataTable.Rows[month]["sExchangeSymbolCal"].ToString() == m_strSymbolCal)
                                                {

                                                    tm = month;
                                                    // The previous row gives the start date of the span,
                                                    // and the matched row gives its end.
                                                    sLastForwardDate = l_objDataTable.Rows[month - 1]["sLastForwardDate"].ToString();
                                                    sLastForwardDate1 = l_objDataTable.Rows[month]["sLastForwardDate"].ToString();

                                                    // The start value is the previous quote row's
                                                    // figure. If either of its cells is empty, the start
                                                    // stays at zero, so the interpolation runs from 0.
                                                    if (((l_objDataTable.Rows[month - 1]["nBidRate"].ToString()) != "") && ((l_objDataTable.Rows[month - 1]["nAskRate"].ToString()) != ""))
                                                    {
                                                        sBidRateNxtMonth = l_objDataTable.Rows[month - 1]["nBidRate"].ToString();
                                                        sAskRateNxtMonth = l_objDataTable.Rows[month - 1]["nAskRate"].ToString();
                                                        dbBidRate = Convert.ToDouble(sBidRateNxtMonth.ToString());
                                                        dbAskRate = Convert.ToDouble(sAskRateNxtMonth.ToString());
                                                    }
                                                }
                                                // From row 17 on, rows are also matched on the year
                                                // part of the label alone, by splitting on '-' and
                                                // comparing the second piece. A later row with the
                                                // same year overrides an earlier exact match, since
                                                // the last match wins.
                                                if (month >= 17)
                                                {
                                                    string strmSymbolCal = m_strSymbolCal;
                                                    // Both labels must contain a '-' here, otherwise
                                                    // index 1 is out of range and the update stops via
                                                    // the catch.
                                                    string[] nstrm_strSymbolCal = strmSymbolCal.Split('-');
                                                    string nstrsSymbolCal = nstrm_strSymbolCal[1].ToString();
                                                    string nstrztsSymbolCal = l_objDataTable.Rows[month]["sExchangeSymbolCal"].ToString();
                                                    string[] fstrSymbolCal = nstrztsSymbolCal.Split('-');
                                                    nstrztsSymbolCal = fstrSymbolCal[1].ToString();
                                                    if (nstrztsSymbolCal == nstrsSymbolCal)
                                                    {
                                                        tm = month;
                                                        sLastForwardDate = l_objDataTable.Rows[month - 1]["sLastForwardDate"].ToString();
                                                        sLastForwardDate1 = l_objDataTable.Rows[month]["sLastForwardDate"].ToString();

                                                        if (((l_objDataTable.Rows[month - 1]["nBidRate"].ToString()) != "") && ((l_objDataTable.Rows[month - 1]["nAskRate"].ToString()) != ""))
                                                        {
                                                            sBidRateNxtMonth = l_objDataTable.Rows[month - 1]["nBidRate"].ToString();
                                                            sAskRateNxtMonth = l_objDataTable.Rows[month - 1]["nAskRate"].ToString();
                                                            dbBidRate = Convert.ToDouble(sBidRateNxtMonth.ToString());
                                                            dbAskRate = Convert.ToDouble(sAskRateNxtMonth.ToString());
                                                        }
                                                    }
                                                }
                                            }

                                            // As in the first-month case, nothing is written
                                            // unless the chosen quote row has Bid% and Ask% text.
                                            // With no match, tm is still 0 and row 0 is used.
                                            if (((l_objDataTable.Rows[tm]["Bid%"].ToString()) != "") && ((l_objDataTable.Rows[tm]["Ask%"].ToString()) != ""))
                                            {
                                                // Unlike the first-month case, the spot text is
                                                // converted without an empty check, so an empty spot
                                                // cell throws here.
                                                string nsSpotBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                                string nsSpotAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                                nSpotBidRate = Convert.ToDouble(nsSpotBidRate.ToString());
                                                nSpotAskRate = Convert.ToDouble(nsSpotAskRate.ToString());

                                                sBidRateSpot = l_objDataTable.Rows[tm]["nBidRate"].ToString();
                                                sAskRateSpot = l_objDataTable.Rows[tm]["nAskRate"].ToString();
                                                double fSpotBidRate = Convert.ToDouble(sBidRateSpot.ToString());
                                                double fSpotAskRate = Convert.ToDouble(sAskRateSpot.ToString());

                                                // The span runs from the previous row's forward date
                                                // to this row's forward date. An empty or bad date
                                                // text stops the update through the catch.
                                                DateTime fexpdatenm = Convert.ToDateTime(sLastForwardDate);
                                                DateTime nexpdatemm = Convert.ToDateTime(sLastForwardDate1);

                                                numberofDays = nexpdatemm.Date - fexpdatenm.Date;
                                                double fnmDays = numberofDays.TotalDays;

                                                // The offset is measured from the span's start, not
                                                // from spot-next, so the interpolation weight
                                                // depends only on the two adjacent forward dates.
                                                numberofDays1 = dt1.Date - fexpdatenm.Date;
                                                double fsSpotDay = numberofDays1.TotalDays;

                                                // The Days column still reports the distance from
                                                // spot-next, even though the interpolation used the
                                                // offset from the previous forward date.
                                                TimeSpan fNumberofDays = dt1.Date - dtSpotNxtdate.Date;
                                                double fdifNing = fNumberofDays.TotalDays;

                                                double fsSpotBidRate = 0;
                                                // This interpolates between the two adjacent quotes.
                                                // For example, a previous quote of 40 and a current
                                                // quote of 70 over 30 days, for a row 15 days past
                                                // the previous date, give 40 + (30/30)×15 = 55. The
                                                // division below then turns it into 0.5500 for
                                                // USDINR.
                                                fsSpotBidRate = dbBidRate + ((fSpotBidRate - dbBidRate) / fnmDays) * fsSpotDay;

                                                if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    fsSpotBidRate = fsSpotBidRate / 10000;
                                                }
                                                else
                                                {
                                                    fsSpotBidRate = fsSpotBidRate / 100;
                                                }

                                                df1.Rows[i]["SWAP_POINT_BID"] = Convert.ToDouble(fsSpotBidRate).ToString("0.0000");

                                                double fsSpotAskRate = 0;
                                                fsSpotAskRate = dbAskRate + ((fSpotAskRate - dbAskRate) / fnmDays) * fsSpotDay;

                                                if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    fsSpotAskRate = fsSpotAskRate / 10000;
                                                }
                                                else
                                                {
                                                    fsSpotAskRate = fsSpotAskRate / 100;
                                                }

                                                df1.Rows[i]["SWAP_POINT_ASK"] = Convert.ToDouble(fsSpotAskRate).ToString("0.0000");

                                                // Forward equals spot plus the interpolated swap.
                                                // For example, 83.1000 plus 0.5500 gives 83.6500.
                                                nDFWDBidRate = fsSpotBidRate + nSpotBidRate;
                                                nDFWDAskRate = fsSpotAskRate + nSpotAskRate;

                                                df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(nDFWDBidRate).ToString("0.0000");
                                                df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(nDFWDAskRate).ToString("0.0000");
                                                df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                                df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                                df1.Rows[i]["Days"] = fdifNing.ToString();

                                                if (m_strCompositeSymbol.Contains("EURINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                                }
                                                else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                                }
                                                else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                                }
                                                else
                                                {
                                                    m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                                }

                                                sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                                if (f_nOnlineFlag == 1)
                                                {
                                                    if (m_strCompositeSymbol.Contains("EURINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                        {
                                                            List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                            SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (DateTime.Compare(dt1.Date, dtSpotNxtdate.Date) == 0)
                                    {
                                        // The spot-next row carries no swap, so its forward rates
                                        // equal the spot rates from quote row 0 and its Days cell
                                        // is blank. This case is applied for any changed row.
                                        string fsSpotBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                        string fsSpotAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                        nSpotBidRate = Convert.ToDouble(fsSpotBidRate);
                                        nSpotAskRate = Convert.ToDouble(fsSpotAskRate);

                                        df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                        df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                        // The zero swaps are written directly as text, matching
                                        // the four-decimal format used elsewhere.
                                        df1.Rows[i]["SWAP_POINT_BID"] = "0.0000";
                                        df1.Rows[i]["SWAP_POINT_ASK"] = "0.0000";
                                        df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                        df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                        df1.Rows[i]["Days"] = "";

                                        if (m_strCompositeSymbol.Contains("EURINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                        }
                                        else if (m_strCompositeSymbol.Contains("GBPINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                        }
                                        else if (m_strCompositeSymbol.Contains("JPYINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                        }
                                        else
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                        }

                                        sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                        if (f_nOnlineFlag == 1)
                                        {
                                            if (m_strCompositeSymbol.Contains("EURINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                        }
                                    }
                                    else if (DateTime.Compare(dt1.Date, dtDeliveryDate.Date) == 0)
                                    {
                                        // The delivery-date row is recalculated only when quote
                                        // row 3 is the one that changed and it has Bid% and Ask%
                                        // text. An update from any other row leaves it unchanged.
                                        if ((f_nRowCount == 3) && ((l_objDataTable.Rows[3]["Bid%"].ToString()) != "") && ((l_objDataTable.Rows[3]["Ask%"].ToString()) != ""))
                                        {
                                            string fsSpotBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                            string fsSpotAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();

                                            nSpotBidRate = Convert.ToDouble(fsSpotBidRate);
                                            nSpotAskRate = Convert.ToDouble(fsSpotAskRate);

                                            // Quote row 3's figures are used directly as the swap
                                            // for this date, scaled the same way as in the
                                            // interpolated cases.
                                            string fsSwapPointBid = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                            string fsSwapPointAsk = l_objDataTable.Rows[3]["nAskRate"].ToString();

                                            double dbFwdBidRate = Convert.ToDouble(fsSwapPointBid);
                                            double dbFwdAskRate = Convert.ToDouble(fsSwapPointAsk);

                                            if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                nSwapPointBid = dbFwdBidRate / 10000;
                                                nSwapPointAsk = dbFwdAskRate / 10000;
                                            }
                                            else
                                            {
                                                nSwapPointBid = dbFwdBidRate / 100;
                                                nSwapPointAsk = dbFwdAskRate / 100;
                                            }

                                            df1.Rows[i]["SWAP_POINT_BID"] = Convert.ToDouble(nSwapPointBid).ToString("0.0000");
                                            df1.Rows[i]["SWAP_POINT_ASK"] = Convert.ToDouble(nSwapPointAsk).ToString("0.0000");

                                            // The swap is subtracted with the sides crossed. For
                                            // example, spot 83.1000/83.1200 with a swap of
                                            // 0.0200/0.0300 gives forwards of 83.0700/83.1000.
                                            nFWDBidRate = nSpotBidRate - nSwapPointAsk;
                                            nFWDAskRate = nSpotAskRate - nSwapPointBid;

                                            df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(nFWDBidRate).ToString("0.0000");
                                            df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFWDAskRate).ToString("0.0000");
                                            df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                            df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                            df1.Rows[i]["Days"] = "";

                                            if (m_strCompositeSymbol.Contains("EURINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                            }
                                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                            }
                                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                            }
                                            else
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                            }

                                            sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                            if (f_nOnlineFlag == 1)
                                            {
                                                if (m_strCompositeSymbol.Contains("EURINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if ((DateTime.Compare(dt1.Date, dtSpotValueDate.Date) == 0) && ((f_nRowCount == 1) || (f_nRowCount == 3)))
                                    {
                                        // The spot value row is recalculated only when quote row 1
                                        // or row 3 changed. Its swap is the sum of both rows'
                                        // figures.
                                        string fsSwapPointBid1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                        string fsSwapPointAsk1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                        string fsSwapPointBid2 = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                        string fsSwapPointAsk2 = l_objDataTable.Rows[3]["nAskRate"].ToString();

                                        double dbSwpBidRate1 = 0;
                                        double dbSwpAskRate1 = 0;
                                        double dbSwpBidRate2 = 0;
                                        double dbSwpAskRate2 = 0;

                                        // Each row's pair counts only when both of its cells have
                                        // text, otherwise that row adds zero. The crossed variable
                                        // names do not matter, because only the sums are used.
                                        if (fsSwapPointBid1 != "" && fsSwapPointAsk1 != "")
                                        {
                                            dbSwpBidRate2 = Convert.ToDouble(fsSwapPointBid1);
                                            dbSwpAskRate2 = Convert.ToDouble(fsSwapPointAsk1);
                                        }
                                        if (fsSwapPointBid2 != "" && fsSwapPointAsk2 != "")
                                        {
                                            dbSwpBidRate1 = Convert.ToDouble(fsSwapPointBid2);
                                            dbSwpAskRate1 = Convert.ToDouble(fsSwapPointAsk2);
                                        }

                                        if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                        {
                                            // For example, row 1 with 5/6 and row 3 with 2/3 sum
                                            // to 7/9. That is 0.0700/0.0900 for USDINR.
                                            nSwapPointBid = (dbSwpBidRate1 + dbSwpBidRate2) / 10000;
                                            nSwapPointAsk = (dbSwpAskRate1 + dbSwpAskRate2) / 10000;
                                        }
                                        else
                                        {
                                            nSwapPointBid = (dbSwpBidRate1 + dbSwpBidRate2) / 100;
                                            nSwapPointAsk = (dbSwpAskRate1 + dbSwpAskRate2) / 100;
                                        }

                                        df1.Rows[i]["SWAP_POINT_BID"] = Convert.ToDouble(nSwapPointBid).ToString("0.0000");
                                        df1.Rows[i]["SWAP_POINT_ASK"] = Convert.ToDouble(nSwapPointAsk).ToString("0.0000");

                                        string fsSpotBidRate = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                        string fsSpotAskRate = l_objDataTable.Rows[0]["nAskRate"].ToString();

                                        nSpotBidRate = Convert.ToDouble(fsSpotBidRate);
                                        nSpotAskRate = Convert.ToDouble(fsSpotAskRate);

                                        // The subtraction is crossed as in the delivery case. With
                                        // spot 83.1000/83.1200 and the swap above, the forwards
                                        // are 83.1000 − 0.0900 = 83.0100 and 83.1200 − 0.0700 =
                                        // 83.0500.
                                        nFWDBidRate = nSpotBidRate - nSwapPointAsk;
                                        nFWDAskRate = nSpotAskRate - nSwapPointBid;

                                        df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(nFWDBidRate).ToString("0.0000");
                                        df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFWDAskRate).ToString("0.0000");
                                        df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(nSpotBidRate).ToString("0.0000");
                                        df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(nSpotAskRate).ToString("0.0000");
                                        df1.Rows[i]["Days"] = "";

                                        if (m_strCompositeSymbol.Contains("EURINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                        }
                                        else if (m_strCompositeSymbol.Contains("GBPINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                        }
                                        else if (m_strCompositeSymbol.Contains("JPYINR"))
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                        }
                                        else
                                        {
                                            m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                        }

                                        sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                        if (f_nOnlineFlag == 1)
                                        {
                                            if (m_strCompositeSymbol.Contains("EURINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                            else
                                            {
                                                if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                {
                                                    List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                    SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rows outside the near-date range, or flagged by the holiday
                                // check, come here. The extrapolation window is anchored on
                                // spot-next.
                                DateTime dtFistDay = dtSpotNxtdate;
                                // The month end of spot-next's month is found, then adjusted to a
                                // valid settlement date with the holiday text. If that settlement
                                // falls on spot-next itself, the anchor moves to the first day of
                                // the next month.
                                string strLastExpiryDate = GetMonthEndDate(dtSpotNxtdate.Month, dtFistDay.Year);
                                DateTime LstSett = GetValidDscDateforMonthlySystem(DateTime.Parse(strLastExpiryDate), strSbHoliday);

                                if (DateTime.Compare(LstSett.Date, dtSpotNxtdate.Date) == 0)
                                {
                                    dtFistDay = DateTime.Parse(strLastExpiryDate).AddDays(1);
                                }
                                // ssl is the month end 14 months after the anchor. It bounds the
                                // extrapolated range.
                                string daytoDay1 = GetMonthEndDate(((dtFistDay.AddMonths(14)).Month), ((dtFistDay.AddMonths(14)).Year));
                                DateTime ssl = DateTime.Parse(daytoDay1);

                                // A row is extrapolated only when it is on or after the spot value
                                // date, passes the holiday check and is no later than ssl. Rows
                                // that already failed the near-date range by the holiday check
                                // fail here as well.
                                if ((DateTime.Compare(dt1.Date, dtSpotValueDate.Date) >= 0) && (!dscNoVal) && (DateTime.Compare(dt1.Date, ssl.Date) <= 0))
                                {
                                    // Extrapolation runs only when quote row 14 or 15 is the one
                                    // that changed, so the quote table needs at least 16 rows on
                                    // this path.
                                    if ((f_nRowCount == 14) || (f_nRowCount == 15))
                                    {
                                        DateTime dtCur14Mntdate = new DateTime();
                                        string sPrevExpiryDate = "";
                                        double dbBidRate = 0;
                                        double dbAskRate = 0;
                                        double dbSwapPointBid1 = 0;
                                        double dbSwapPointAsk1 = 0;

                                        dbSwapPointBid1 = 0;
                                        dbSwapPointAsk1 = 0;
                                        // All four figures from rows 14 and 15 must be present,
                                        // otherwise the row is left unchanged.
                                        if (Convert.ToString(l_objDataTable.Rows[14]["nBidRate"]) != "" && (Convert.ToString(l_objDataTable.Rows[14]["nAskRate"]) != "") &&
                                            Convert.ToString(l_objDataTable.Rows[15]["nBidRate"]) != "" && (Convert.ToString(l_objDataTable.Rows[15]["nAskRate"]) != ""))
                                        {
                                            // The first segment starts at row 15's forward date
                                            // and ends at the month end 12 months after the
                                            // anchor.
                                            sPrevExpiryDate = Convert.ToString(l_objDataTable.Rows[15]["sLastForwardDate"]);
                                            strLastExpiryDate = GetMonthEndDate(((dtFistDay.AddMonths(12)).Month), ((dtFistDay.AddMonths(12)).Year));

                                            dtCur14Mntdate = DateTime.Parse(sPrevExpiryDate);
                                            DateTime dtLastExpiryDate = DateTime.Parse(strLastExpiryDate);
                                            // The step per month is row 15's figure minus row
                                            // 14's, and it is added once per month-end segment
                                            // beyond row 15.
                                            double dbSwapPointBid2 = Convert.ToDouble(l_objDataTable.Rows[14]["nBidRate"]);
                                            double dbSwapPointAsk2 = Convert.ToDouble(l_objDataTable.Rows[14]["nAskRate"]);
                                            double dbSwapPointBid = Convert.ToDouble(l_objDataTable.Rows[15]["nBidRate"]);
                                            double dbSwapPointAsk = Convert.ToDouble(l_objDataTable.Rows[15]["nAskRate"]);

                                            // In the first segment the figure moves from row 15's
                                            // value to that value plus one step. For example, with
                                            // row 14 = 600 and row 15 = 650, it runs from 650 to
                                            // 700.
                                            if ((DateTime.Compare(dt1.Date, dtLastExpiryDate.Date) <= 0))
                                            {
                                                dbSwapPointBid1 = dbSwapPointBid;
                                                dbSwapPointAsk1 = dbSwapPointAsk;

                                                dbSwapPointBid = (dbSwapPointBid - dbSwapPointBid2) + dbSwapPointBid;
                                                dbSwapPointAsk = (dbSwapPointAsk - dbSwapPointAsk2) + dbSwapPointAsk;
                                            }
                                            else
                                            {
                                                // In the second segment the span runs from the +12
                                                // month end to the +13 month end, with values going
                                                // from one to two steps above row 15. With the
                                                // figures above, that is 700 to 750.
                                                dtCur14Mntdate = dtLastExpiryDate;
                                                strLastExpiryDate = GetMonthEndDate(((dtFistDay.AddMonths(13)).Month), ((dtFistDay.AddMonths(13)).Year));
                                                dtLastExpiryDate = DateTime.Parse(strLastExpiryDate);
                                                if ((DateTime.Compare(dt1.Date, dtLastExpiryDate.Date) <= 0))
                                                {
                                                    dbSwapPointBid1 = (dbSwapPointBid - dbSwapPointBid2) + dbSwapPointBid;
                                                    dbSwapPointAsk1 = (dbSwapPointAsk - dbSwapPointAsk2) + dbSwapPointAsk;
                                                    dbSwapPointBid = 2 * (dbSwapPointBid - dbSwapPointBid2) + dbSwapPointBid;
                                                    dbSwapPointAsk = 2 * (dbSwapPointAsk - dbSwapPointAsk2) + dbSwapPointAsk;
                                                }
                                                else
                                                {
                                                    // In the third segment the span runs from the +13
                                                    // month end to the +14 month end, going from two to
                                                    // three steps, 750 to 800 in the example. ssl is
                                                    // this same +14 month end, so every row that reaches
                                                    // this test passes it.
                                                    dtCur14Mntdate = dtLastExpiryDate;
                                                    strLastExpiryDate = GetMonthEndDate(((dtFistDay.AddMonths(14)).Month), ((dtFistDay.AddMonths(14)).Year));
                                                    dtLastExpiryDate = DateTime.Parse(strLastExpiryDate);
                                                    if ((DateTime.Compare(dt1.Date, dtLastExpiryDate.Date) <= 0))
                                                    {
                                                        dbSwapPointBid1 = 2 * (dbSwapPointBid - dbSwapPointBid2) + dbSwapPointBid;
                                                        dbSwapPointAsk1 = 2 * (dbSwapPointAsk - dbSwapPointAsk2) + dbSwapPointAsk;
                                                        dbSwapPointBid = 3 * (dbSwapPointBid - dbSwapPointBid2) + dbSwapPointBid;
                                                        dbSwapPointAsk = 3 * (dbSwapPointAsk - dbSwapPointAsk2) + dbSwapPointAsk;
                                                    }
                                                }
                                            }
                                            // Spot comes from quote row 0 without an empty check,
                                            // so empty text throws here.
                                            string sBidRate = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                            string sAskRate = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);

                                            double dbSpotRateBid = Convert.ToDouble(sBidRate);
                                            double dbSpotRateAsk = Convert.ToDouble(sAskRate);

                                            // sMntDiffDays is the length of the chosen segment.
                                            // sDayDiff is the row's offset from the segment's
                                            // start date.
                                            numberofDays = dtLastExpiryDate.Date - dtCur14Mntdate.Date;
                                            numberofDays1 = dt1.Date - dtCur14Mntdate.Date;
                                            double sMntDiffDays = numberofDays.TotalDays;
                                            double sDayDiff = numberofDays1.TotalDays;
                                            TimeSpan TSfsSpotDay = dt1.Date - dtSpotNxtdate.Date;
                                            double fsSpotDay = TSfsSpotDay.TotalDays;

                                            // For example, in the first segment, with start 650
                                            // and end 700 over 30 days and a row 15 days in, the
                                            // result is 650 + (50/30)×15 = 675. The division below
                                            // then gives 6.7500 for USDINR.
                                            nSwapPointBid = dbSwapPointBid1 + ((dbSwapPointBid - dbSwapPointBid1) / sMntDiffDays) * sDayDiff;

                                            if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                nSwapPointBid = nSwapPointBid / 10000;
                                            }
                                            else
                                            {
                                                nSwapPointBid = nSwapPointBid / 100;
                                            }

                                            df1.Rows[i]["SWAP_POINT_BID"] = Convert.ToDouble(nSwapPointBid).ToString("0.0000");

                                            nSwapPointAsk = dbSwapPointAsk1 + ((dbSwapPointAsk - dbSwapPointAsk1) / sMntDiffDays) * sDayDiff;

                                            if (m_strCompositeSymbol.Contains("GBPINR") || m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                nSwapPointAsk = nSwapPointAsk / 10000;
                                            }
                                            else
                                            {
                                                nSwapPointAsk = nSwapPointAsk / 100;
                                            }

                                            df1.Rows[i]["SWAP_POINT_ASK"] = Convert.ToDouble(nSwapPointAsk).ToString("0.0000");
                                            // Forward equals spot plus the extrapolated swap, on
                                            // the same side for bid and ask.
                                            double fSwaBidForword = nSwapPointBid + dbSpotRateBid;
                                            double fSwapAskForword = nSwapPointAsk + dbSpotRateAsk;
                                            df1.Rows[i]["FORWARD_RATE_BID"] = Convert.ToDouble(fSwaBidForword).ToString("0.0000");
                                            df1.Rows[i]["FORWARD_RATE_ASK"] = Convert.ToDouble(fSwapAskForword).ToString("0.0000");
                                            df1.Rows[i]["SPOT_RATE_BID"] = Convert.ToDouble(dbSpotRateBid).ToString("0.0000");
                                            df1.Rows[i]["SPOT_RATE_ASK"] = Convert.ToDouble(dbSpotRateAsk).ToString("0.0000");
                                            // As elsewhere, Days counts from spot-next and not
                                            // from the segment start.
                                            df1.Rows[i]["Days"] = fsSpotDay.ToString();

                                            if (m_strCompositeSymbol.Contains("EURINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["EURINR#Month End Rates"] = df1;
                                            }
                                            else if (m_strCompositeSymbol.Contains("GBPINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["GBPINR#Month End Rates"] = df1;
                                            }
                                            else if (m_strCompositeSymbol.Contains("JPYINR"))
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["JPYINR#Month End Rates"] = df1;
                                            }
                                            else
                                            {
                                                m_objFWRCCalculatedDataTableHashTable["USDINR#Month End Rates"] = df1;
                                            }

                                            sSymbolCal = Convert.ToString(df1.Rows[i]["Date"]);
                                            if (f_nOnlineFlag == 1)
                                            {
                                                if (m_strCompositeSymbol.Contains("EURINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "EURINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "EURINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else if (m_strCompositeSymbol.Contains("GBPINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "GBPINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "GBPINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else if (m_strCompositeSymbol.Contains("JPYINR"))
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "JPYINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "JPYINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                                else
                                                {
                                                    if (m_objExcelRequestCollection.Contains("FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"))
                                                    {
                                                        List<IntPtr> listReqIDColl = (List<IntPtr>)m_objExcelRequestCollection["FWRC2" + "#" + "USDINR" + "#" + sSymbolCal + "#Month End Rates"];
                                                        SendToExcelBrokenDateData(df1, i, 1, sSymbolCal, "USDINR", "Month End Rates", listReqIDColl);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                #endregion
            }
            catch (Exception ex)
            {
                // The log entry names a different file and method than this one, so search the log
                // by message text, not by method name.
                CErrorLog.WriteLog("ExcelFwdRateCalc.cs", "LiveUpdateDateSelectGrid()", ex.Message, 3);
            }
        }
    }
    #endregion
}
