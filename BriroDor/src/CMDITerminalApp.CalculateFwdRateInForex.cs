namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using TickerPlant_NSE;
    using TickerPlant_ICEX;
    using TickerPlant_NCDEX;
    using TickerPlant_NMCE;
    using TickerPlant_MCX;
    using TickerPlant_CCIL;
    using TickerPlant_NCX;
    using TickerPlant_TPContributors;
    using SelveLor;
    using TordaVia;
    using DalvaRix;
    using TorveZo;
    using TickerPlant_UI;
    using TickerPlant_BSE;
    using TickerPlant_LME;
    using TickerPlant_NYMEX;
    using TickerPlant_COMEX;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_DowJonesNews;
    using TickerPlant_NorviNor;
    using TickerPlant_Insurance;
    using TickerPlant_MoneyMarket;
    using TickerPlant_ECOIND;
    using NorviNor;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_MCX_SE;
    using TickerPlant_MutualFund;
    using TickerPlant_NSECOM;
    using TickerPlant_BSECOM;
    using TickerPlant_TPContentsNews;
    using TickerPlant_AgriWatch;
    using TickerPlant_SGX;
    using VelviNor;
    using TickerPlant_Tullett;
    using TickerPlant_DGCX;
    using TickerPlant_GlobalIndices;
    using TickerPlant_FIMMDA;
    using TickerPlant_FBIL;
    using TickerPlant_CMOTSNews;
    using TickerPlant_GeneralFeed;
    using Tickerplant_SpreadSymbol;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_ICE;
    using TickerPlant_LIFFE;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_BSEINX;
    using TickerPlant_SMX;
    using TickerPlant_GBOT;
    using TickerPlant_USE;
    using Microsoft.Win32;
    using TickerPlant_DCE;
    using TickerPlant_CSE;
    using TickerPlant_ACE;
    using TickerPlant_NSEL;

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes into row f_nRowIndex of the table cached under "&lt;pair&gt;#Month Wise Rates",
        /// so that entry must already exist and contain that row. A missing key leaves the local
        /// table null. f_strDate is parsed with Convert.ToDateTime. f_objArrayListWindowHandle is
        /// only passed through to SendToExcelBrokenDateData. Row 0 and the last row of the source
        /// table are always read, and rows 1 and 2 are read on the tenor-start and tenor-end paths.
        /// </summary>
        private void CalculateFwdRateInForex(DataTable l_objDataTable, string f_strDate, string f_strCurrencyName, int f_nRowIndex, List<IntPtr> f_objArrayListWindowHandle)
        {
            try
            {
                int nDayDiff = 0;
                TimeSpan objTimeDiff = new TimeSpan();
                TimeSpan objTimeDiff1 = new TimeSpan();
                TimeSpan objTimeDiff2 = new TimeSpan();
                double dDayDiff = 0;
                double dDayDiff1 = 0;
                double dAskPoint = 0;
                double dBidPoint = 0;
                double dForwardBid = 0;
                double dForwardAsk = 0;
                double dBidRate1 = 0;
                double dASkRate1 = 0;
                double dDiff = 0;
                double dDiff1 = 0;
                string strBidRate = "", strAskRate = "", strAskRate1 = "", strBidRate1 = "";
                string strLastForwardDate = "", strLastForwardDate1 = "", strSpotRateBid = "", strSpotRateAsk = "";
                double dSpotRateBid = 0;
                double dSpotRateAsk = 0;
                int nPointDecimalNoForSwapPoint = 0;
                // The divisor turns raw point quotes into price units. For example, a bid point of
                // 25 on USDINR becomes 25 / 100 = 0.25. Any pair not named in these tests leaves
                // the divisor at 0.
                if (f_strCurrencyName == "USDJPY" || f_strCurrencyName == "USDINR" || f_strCurrencyName == "EURINR")
                {
                    nPointDecimalNoForSwapPoint = 100;
                }
                else if (
                    f_strCurrencyName == "EURUSD" || f_strCurrencyName == "AUDUSD" || f_strCurrencyName == "AEDUSD"
                    || f_strCurrencyName == "USDCHF" || f_strCurrencyName == "USDCAD" || f_strCurrencyName == "JPYINR"
                    || f_strCurrencyName == "CHFINR" || f_strCurrencyName == "AUDINR" || f_strCurrencyName == "GBPINR"
                    || f_strCurrencyName == "CADINR" || f_strCurrencyName == "USDMYR" || f_strCurrencyName == "NZDINR" || f_strCurrencyName == "NZDUSD"
                    || f_strCurrencyName == "NOKINR" || f_strCurrencyName == "SGDINR"
                     || f_strCurrencyName == "USDNOK" || f_strCurrencyName == "USDSGD"
                    || f_strCurrencyName == "USDZAR" || f_strCurrencyName == "USDPLN"
                    || f_strCurrencyName == "ZARINR" || f_strCurrencyName == "THBINR"
                    || f_strCurrencyName == "AEDINR" || f_strCurrencyName == "CNYINR"
                    || f_strCurrencyName == "USDSEK")
                {
                    // This pair group and GBPUSD below share the divisor
                    // INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS instead of 100.
                    nPointDecimalNoForSwapPoint = INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS;
                }
                else if (f_strCurrencyName == "GBPUSD")
                {
                    nPointDecimalNoForSwapPoint = INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS;

                }

                DataTable objFinalDatatable_FWRC = new DataTable(); ;


                // The Hashtable indexer returns null for a missing key, and the cast then yields a
                // null table, so the empty table created on the line above is never the one used.
                // The key for USDINR is "USDINR#Month Wise Rates".
                objFinalDatatable_FWRC = (DataTable)m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"];

                StringBuilder strSBFWRCHoliday = new StringBuilder();

                StringBuilder strSBNonDealingDay = new StringBuilder();

                StringBuilder strSBNonReportingMonth = new StringBuilder();

                DateTime dtTenorDateMarkStart = new DateTime();
                DateTime dtTenorDateMarkEnd = new DateTime();
                DateTime dtSwapSrtdate = new DateTime();
                DateTime dtSwapEndDate = new DateTime();

                double dDayDiffSwap = 0;

                // The holiday entry is an ArrayList of StringBuilders. Only the first one, the
                // holiday list, feeds the holiday check below. With fewer than three entries all
                // three builders stay empty, and the date is checked against an empty holiday
                // list.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    System.Collections.ArrayList objArrayList = new ArrayList();
                    objArrayList = (System.Collections.ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    if (objArrayList.Count >= 3)
                    {
                        strSBFWRCHoliday = (StringBuilder)objArrayList[0];
                        strSBNonDealingDay = (StringBuilder)objArrayList[1];
                        strSBNonReportingMonth = (StringBuilder)objArrayList[2];
                    }
                }

                // The date entry must hold exactly four values in the order tenor start, tenor
                // end, swap start, swap end. Any other count leaves all four at default(DateTime),
                // the earliest representable date, which makes the tenor-start lower bound below
                // pass for any date.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    System.Collections.ArrayList objArrayList = new ArrayList();
                    objArrayList = (System.Collections.ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    if (objArrayList.Count == 4)
                    {
                        dtTenorDateMarkStart = Convert.ToDateTime(objArrayList[0]);
                        dtTenorDateMarkEnd = Convert.ToDateTime(objArrayList[1]);
                        dtSwapSrtdate = Convert.ToDateTime(objArrayList[2]);
                        dtSwapEndDate = Convert.ToDateTime(objArrayList[3]);
                    }
                }

                //For Swap srt date & Swapenddate
                TimeSpan objSwapDateTimeDiff = new TimeSpan();

                // This span in whole days is compared later with the requested date's distance
                // from swap start, to detect a date lying exactly on the swap end. For example, a
                // swap start on the 1st and a swap end 30 days later give 30.
                objSwapDateTimeDiff = dtSwapEndDate - dtSwapSrtdate;
                dDayDiffSwap = objSwapDateTimeDiff.TotalDays;


                // Despite its name, dtSpotDate is the requested date being priced. A calculation
                // runs only when GetValidDateCalculate returns false for it against the holiday
                // list.
                DateTime dtSpotDate = Convert.ToDateTime(f_strDate);
                bool bIsHoliday = GetValidDateCalculate(dtSpotDate, strSBFWRCHoliday);

                // The last source row's sLastForwardDate caps the dates that can be priced, so the
                // source table must have at least one row.
                string strNewLastFwdDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                DateTime dtLastFwdDate1 = Convert.ToDateTime(strNewLastFwdDate);

                // With no spot bid and no spot ask there is nothing to build on, so the row is
                // sent as it stands and nothing is cached.
                if (l_objDataTable.Rows[0]["nBidRate"].ToString() == "" && l_objDataTable.Rows[0]["nAskRate"].ToString() == "")
                {
                    SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    return;

                }

                // The gate requires a date from tenor start up to the last forward date that is
                // not flagged as a holiday. Anything else falls to the final else and is sent
                // untouched.
                if (dtSpotDate.Date >= dtTenorDateMarkStart.Date && bIsHoliday == false && dtSpotDate.Date <= dtLastFwdDate1.Date)
                {
                    string strDate = dtSpotDate.ToString("dd-MMM-yyyy").ToUpper();
                    // dDayDiffTenor is negative for dates before swap start. It is used only in
                    // the after-swap-start branch and as the Days value written there.
                    objTimeDiff = dtSpotDate.Date - dtSwapSrtdate.Date;
                    double dDayDiffTenor = objTimeDiff.TotalDays;

                    // Tenor-start case: spot is offset by the sum of the two fixed quotes in rows
                    // 1 and 2. This test runs first, so it wins if tenor start coincides with
                    // another boundary date.
                    if (dtSpotDate.Date == dtTenorDateMarkStart.Date)
                    {
                        string strBidRate_1 = "", strAskRate_1 = "";
                        double dbidRate_1 = 0, dAskRate_1 = 0;

                        string strBidRate_2 = "", strAskRate_2 = "";
                        double dbidRate_2 = 0, dAskRate_2 = 0;

                        // Each of rows 1 and 2 contributes only when both its bid and ask are
                        // non-empty. Otherwise its values stay 0, and the sum uses the other row
                        // alone.
                        if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                        {
                            strBidRate_1 = l_objDataTable.Rows[1]["nBidRate"].ToString();
                            strAskRate_1 = l_objDataTable.Rows[1]["nAskRate"].ToString();
                            dbidRate_1 = Convert.ToDouble(strBidRate_1);
                            dAskRate_1 = Convert.ToDouble(strAskRate_1);
                        }

                        if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                        {
                            strBidRate_2 = l_objDataTable.Rows[2]["nBidRate"].ToString();
                            strAskRate_2 = l_objDataTable.Rows[2]["nAskRate"].ToString();
                            dbidRate_2 = Convert.ToDouble(strBidRate_2);
                            dAskRate_2 = Convert.ToDouble(strAskRate_2);
                        }

                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["Days"] = "";
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];



                        // Bid and ask quotes are summed separately and then scaled. For example,
                        // bids 20 and 30 with divisor 100 give dDiff = 0.50, and asks 22 and 33
                        // give dDiff1 = 0.55.
                        dDiff = dbidRate_1 + dbidRate_2;
                        dDiff1 = dAskRate_1 + dAskRate_2;

                        dDiff = dDiff / nPointDecimalNoForSwapPoint;
                        dDiff1 = dDiff1 / nPointDecimalNoForSwapPoint;



                        // Five decimals are used only for a non-INR pair with an Excel request
                        // registered under "FWRC1#<pair>#Month Wise Rates#1". Every other case
                        // uses four decimals. The same rule repeats for every value this method
                        // formats.
                        if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff).ToString("0.00000");
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff1).ToString("0.00000");
                        }
                        else
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff).ToString("0.0000");
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff1).ToString("0.0000");
                        }

                        strSpotRateBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                        strSpotRateAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        dSpotRateBid = Convert.ToDouble(strSpotRateBid);
                        dSpotRateAsk = Convert.ToDouble(strSpotRateAsk);

                        // The sides cross: the forward bid subtracts the ask-side points and the
                        // forward ask subtracts the bid-side points. Continuing the example, a
                        // spot bid of 83.10 gives 83.10 - 0.55 = 82.55.
                        dForwardBid = dSpotRateBid - dDiff1;
                        dForwardAsk = dSpotRateAsk - dDiff;

                        if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                        {

                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.00000");
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.00000");
                        }
                        else
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.0000");
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                        }
                        // The table is stored back under the key it was read from before the row
                        // is sent.
                        m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = objFinalDatatable_FWRC;
                        SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    }

                    else if (dtSpotDate.Date == dtSwapSrtdate.Date)
                    {
                        // Swap-start case: swap points are zero and the forward rate is the spot
                        // rate copied as text.
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["Days"] = "";
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                        if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = "0.00000";
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = "0.00000";
                        }
                        else
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = "0.0000";
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = "0.0000";
                        }
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                        objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                        m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = objFinalDatatable_FWRC;
                        SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    }
                    else if (dtSpotDate.Date == dtTenorDateMarkEnd.Date)
                    {
                        // Tenor-end case uses row 2 alone. If row 2 lacks a bid or an ask, no cell
                        // is written and the row is still sent below as it stands.
                        if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                        {
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["Days"] = "";
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                            // dAskPoint receives row 2's bid and dBidPoint receives its ask. The
                            // variable names do not match the sides they hold.
                            strAskRate = l_objDataTable.Rows[2]["nBidRate"].ToString();
                            strBidRate = l_objDataTable.Rows[2]["nAskRate"].ToString();
                            dAskPoint = Convert.ToDouble(strAskRate);
                            dBidPoint = Convert.ToDouble(strBidRate);


                            // SWAP_POINT_BID therefore shows row 2's bid divided by the divisor.
                            // The forward bid below subtracts row 2's ask divided by the divisor,
                            // the same crossing as in the tenor-start case.
                            dDiff1 = dBidPoint / nPointDecimalNoForSwapPoint;
                            dDiff = dAskPoint / nPointDecimalNoForSwapPoint;
                            if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                            {
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff).ToString("0.00000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff1).ToString("0.00000");
                            }
                            else
                            {
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff).ToString("0.0000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff1).ToString("0.0000");
                            }

                            strSpotRateBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            strSpotRateAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                            dSpotRateBid = Convert.ToDouble(strSpotRateBid);
                            dSpotRateAsk = Convert.ToDouble(strSpotRateAsk);
                            dForwardBid = dSpotRateBid - dDiff1; //Acc to ccil at the time of month change the rates get changed in the first row only
                            dForwardAsk = dSpotRateAsk - dDiff;
                            if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                            {
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.00000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.00000");
                            }
                            else
                            {
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }
                            // The cache is refreshed only when row 2 was quoted, but the row is
                            // sent either way.
                            m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = objFinalDatatable_FWRC;
                        }
                        SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);

                    }
                    else if (dtSpotDate.Date > dtSwapSrtdate.Date)
                    {
                        // Dates after swap start are priced by linear interpolation. Equal day
                        // counts mean the requested date lies exactly at swap end, and in that
                        // case the interpolation runs from zero points at swap start.
                        if (dDayDiffSwap == dDayDiffTenor)
                        {
                            // Finds the first tenor row, from index 3, whose Days is at least the
                            // requested distance from swap start. The Days values are compared as
                            // numbers after conversion.
                            for (int i = 3; i < l_objDataTable.Rows.Count; i++)
                            {
                                if (Convert.ToDouble(l_objDataTable.Rows[i]["Days"]) >= dDayDiffTenor)
                                {
                                    nDayDiff = i;
                                    strLastForwardDate = l_objDataTable.Rows[i]["sLastForwardDate"].ToString();
                                    break;
                                }
                            }
                            // If no tenor row qualified, strLastForwardDate is still empty, so
                            // this conversion throws and the catch block logs it without sending
                            // the row.
                            DateTime lastFWdDate = new DateTime();
                            lastFWdDate = Convert.ToDateTime(strLastForwardDate);
                            // On this path dAskPoint and dBidPoint are still 0. The span runs from
                            // swap start to the found row, so the points grow from zero. For
                            // example, a row 60 days out quoting 120 gives 120 * 30 / 60 = 60
                            // points at day 30.
                            objTimeDiff1 = lastFWdDate.Date - dtSwapSrtdate.Date;
                            dDayDiff = objTimeDiff1.TotalDays;

                            objTimeDiff2 = dtSpotDate.Date - dtSwapSrtdate.Date;
                            dDayDiff1 = objTimeDiff2.TotalDays;

                        }
                        else
                        {
                            // Brackets the requested date: row i is the first tenor row reaching
                            // the requested day count, and row i-1 is its provisional lower
                            // neighbour.
                            for (int i = 3; i < l_objDataTable.Rows.Count; i++)
                            {
                                if (Convert.ToDouble(l_objDataTable.Rows[i]["Days"]) >= dDayDiffTenor)
                                {
                                    nDayDiff = i;
                                    strLastForwardDate = l_objDataTable.Rows[i - 1]["sLastForwardDate"].ToString();
                                    strLastForwardDate1 = l_objDataTable.Rows[i]["sLastForwardDate"].ToString();

                                    bool bIsPresent = false;
                                    // Walks back to the nearest quoted row below i, using its date
                                    // and points as the lower end. If none is quoted, the lower
                                    // date stays row i-1's and both lower points stay 0. When i is
                                    // 3, that row is row 2.
                                    for (int j = i - 1; j >= 3; j--)
                                    {
                                        if (l_objDataTable.Rows[j]["nBidRate"].ToString() != "" && l_objDataTable.Rows[j]["nAskRate"].ToString() != "")
                                        {
                                            strLastForwardDate = l_objDataTable.Rows[j]["sLastForwardDate"].ToString();
                                            strAskRate = l_objDataTable.Rows[j]["nBidRate"].ToString();
                                            strBidRate = l_objDataTable.Rows[j]["nAskRate"].ToString();
                                            dAskPoint = Convert.ToDouble(strAskRate.ToString());
                                            dBidPoint = Convert.ToDouble(strBidRate.ToString());
                                            break;
                                        }
                                    }

                                    // Walks forward from i to the nearest quoted row, which
                                    // becomes the upper end. nDayDiff then points at it for the
                                    // interpolation below.
                                    for (int k = i; k < l_objDataTable.Rows.Count; k++)
                                    {
                                        if (l_objDataTable.Rows[k]["nBidRate"].ToString() != "" && l_objDataTable.Rows[k]["nAskRate"].ToString() != "")
                                        {
                                            bIsPresent = true;
                                            nDayDiff = k;
                                            strLastForwardDate1 = l_objDataTable.Rows[k]["sLastForwardDate"].ToString();
                                            break;
                                        }
                                    }

                                    if (bIsPresent)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // With no quoted row at or beyond the bracket there is no
                                        // upper end to interpolate toward, so the row is sent
                                        // unchanged and the method returns.
                                        SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                                        return;
                                    }
                                }
                            }
                            // Both dates stay empty if no tenor row reached the requested day
                            // count. The conversion then throws and the exception is logged.
                            DateTime lastFWdDate = new DateTime();
                            DateTime nextFWdDate = new DateTime();

                            lastFWdDate = Convert.ToDateTime(strLastForwardDate);
                            nextFWdDate = Convert.ToDateTime(strLastForwardDate1);

                            // For example, a lower date of the 10th, an upper date of the 10th of
                            // the next 30-day month, and a requested date of the 20th give
                            // dDayDiff = 30 and dDayDiff1 = 10.
                            objTimeDiff1 = nextFWdDate.Date - lastFWdDate.Date;
                            dDayDiff = objTimeDiff1.TotalDays;

                            objTimeDiff2 = dtSpotDate.Date - lastFWdDate.Date;
                            dDayDiff1 = objTimeDiff2.TotalDays;
                        }


                        // On the exact-swap-end path the found row may be unquoted. In that case
                        // no cell is written and the row is sent below unchanged.
                        if (l_objDataTable.Rows[nDayDiff]["nBidRate"].ToString() != "" && l_objDataTable.Rows[nDayDiff]["nAskRate"].ToString() != "")
                        {
                            // Days receives the distance from swap start, not the width of the
                            // interpolation span.
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["Days"] = dDayDiffTenor;
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                            objFinalDatatable_FWRC.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                            // As on the tenor-end path, dBidRate1 holds the upper row's bid and
                            // dASkRate1 holds its ask, despite the string names.
                            strAskRate1 = l_objDataTable.Rows[nDayDiff]["nBidRate"].ToString();
                            strBidRate1 = l_objDataTable.Rows[nDayDiff]["nAskRate"].ToString();
                            dBidRate1 = Convert.ToDouble(strAskRate1.ToString());
                            dASkRate1 = Convert.ToDouble(strBidRate1.ToString());



                            if (!f_strCurrencyName.Contains("INR") && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates" + "#1")))
                            {
                                // This interpolates bid points linearly: lower + (upper - lower) /
                                // span * offset. For example, lower 20, upper 50, span 30 and
                                // offset 10 give 20 + 30 / 30 * 10 = 30, which scales to 0.30 with
                                // divisor 100.
                                dDiff1 = dAskPoint + (dBidRate1 - dAskPoint) / dDayDiff * (dDayDiff1);
                                dDiff1 = dDiff1 / nPointDecimalNoForSwapPoint;
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff1).ToString("0.00000");
                                dDiff = dBidPoint + (dASkRate1 - dBidPoint) / dDayDiff * (dDayDiff1);
                                dDiff = dDiff / nPointDecimalNoForSwapPoint;
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff).ToString("0.00000");

                                strSpotRateBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                strSpotRateAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                dSpotRateBid = Convert.ToDouble(strSpotRateBid);
                                dSpotRateAsk = Convert.ToDouble(strSpotRateAsk);
                                // Here the forward rate is spot plus points, whereas the
                                // tenor-start and tenor-end cases subtract. Continuing the
                                // example, 83.10 + 0.30 = 83.40.
                                dForwardBid = dDiff1 + dSpotRateBid;
                                dForwardAsk = dDiff + dSpotRateAsk;

                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.00000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.00000");

                            }
                            else
                            {
                                // Same interpolation and scaling as the five-decimal branch,
                                // differing only in the four-decimal formatting.
                                dDiff1 = dAskPoint + (dBidRate1 - dAskPoint) / dDayDiff * (dDayDiff1);
                                dDiff1 = dDiff1 / nPointDecimalNoForSwapPoint;
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dDiff1).ToString("0.0000");

                                dDiff = dBidPoint + (dASkRate1 - dBidPoint) / dDayDiff * (dDayDiff1);
                                dDiff = dDiff / nPointDecimalNoForSwapPoint;
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dDiff).ToString("0.0000");

                                strSpotRateBid = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                strSpotRateAsk = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                dSpotRateBid = Convert.ToDouble(strSpotRateBid);
                                dSpotRateAsk = Convert.ToDouble(strSpotRateAsk);
                                dForwardBid = dDiff1 + dSpotRateBid;
                                dForwardAsk = dDiff + dSpotRateAsk;

                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                objFinalDatatable_FWRC.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                            }
                            // The cache is updated only when the upper row was quoted.
                            m_objFWRCCalculatedDataTableHashTable[(f_strCurrencyName + "#Month Wise Rates")] = objFinalDatatable_FWRC;
                        }
                        // The row is sent whether or not it was recalculated.
                        SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    }

                }
                else
                {
                    // Dates outside the window from tenor start to the last forward date, and
                    // flagged holidays, are sent without any calculation.
                    SendToExcelBrokenDateData(objFinalDatatable_FWRC, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Conversion failures and missing rows or tables all end here. The row is not
                // sent, and any cells written before the failure remain in the cached table
                // because the table is modified in place.
                CErrorLog.WriteLog("ExcelRTD.cs", "CalculateFwdRateInForex()", ex.Message, (short)3);
            }
        }
    }
}
