/*
 * Works out bid and ask swap points and forward rates for one broken date of one currency from a
 * table of quoted points. It writes them into one row of a cached "Month Wise Rates" table, stores
 * that table back in m_objFWRCCalculatedDataTableHashTable and hands the row to
 * SendToExcelBrokenDateData. Holiday lists and four reference dates are read from hashtables keyed
 * by the currency name, so these must be filled before the call. The table's row 0 holds the spot
 * rate, rows 1 and 2 hold short-dated points, and the rows after them carry a "Days" count. The
 * date's position against the reference dates picks which of several calculations runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;

namespace BriroDor
{
	public partial class CMDITerminalApp
	{
        #region Tullets Forward Points(bid-ask) , Swap Points (bid-ask)
        /// <summary>
        /// Fills row f_nRowIndex of the currency's month-wise table for the date in f_strDate,
        /// using the quotes in l_objDataTable (rows read by index, "nBidRate"/"nAskRate" as
        /// strings, "sLastForwardDate" and "Days"), and sends that row to the window handles given.
        /// </summary>
        private void CalculateFwdRateTullet(DataTable l_objDataTable, string f_strDate, string f_strCurrencyName, int f_nRowIndex, List<IntPtr> f_objArrayListWindowHandle)
        {
            try
            {
                int nSpotIndex = 0;
                TimeSpan tsDay1;
                tsDay1 = new TimeSpan();
                TimeSpan tsB;
                tsB = new TimeSpan();
                TimeSpan tss;
                tss = new TimeSpan();
                double dSwapBid = 0, dSwapAsk = 0, SB = 0, SA = 0;
                double dAfterSwapBid = 0, dAfterSwapAsk = 0;
                double dBrokenSwapBid = 0;
                double SP1A = 0, SP1B = 0;

                double dAPBid = 0, dAPAsk = 0;
                double dBPBid = 0, dBPAsk = 0;

                double dLastDate = 0, dB = 0;

                string strSP2 = "";
                string strSlastForwardDate = "";
                string strSLastForwardDate = "";

                string strSSpot1Bid = "";
                string strSSpot1Ask = "";

                string strSBidBC = "";
                string strSAskBC = "";
                string strSBidBBP = "";
                string strSAskBBP = "";

                string strSBidBA = "";
                string strSAskBA = "";
                string strSBidBB = "";
                string strSAskBB = "";

                double dSpot = 0, dSwap = 0;

                int nSwapPtsMultiplier = 0;

                // Quoted points are divided by 100 to become rate units, and computed differences
                // are multiplied by 100 to go back to points; for example 25 points become 0.25.
                nSwapPtsMultiplier = 100;

                DataTable l_objMonthWiseDataTable = new DataTable();
                // The cached table under currency + "#Month Wise Rates" is the target of every
                // write below, and each branch that changes it stores it back under the same key
                // before sending.
                l_objMonthWiseDataTable = (DataTable)m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"];

                StringBuilder bCellRCHolidayList = new StringBuilder();
                StringBuilder cCellRCHolidayList = new StringBuilder();
                StringBuilder dCellRCHolidayList = new StringBuilder();

                DateTime dtNoonB = new DateTime();
                DateTime dtNoonC = new DateTime();
                DateTime dtNoonD = new DateTime();
                DateTime dtNoonE = new DateTime();

                double hourC = 0;

                // The three holiday lists are only taken when the cached list has at least three
                // entries; otherwise they stay empty builders. Only the first list is passed to
                // the date check below.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList arrListt = new ArrayList();
                    arrListt = (System.Collections.ArrayList)(this.m_objFWRCHolidayListHashTable[f_strCurrencyName]);
                    if (arrListt.Count >= 3)
                    {
                        bCellRCHolidayList = (StringBuilder)arrListt[0];
                        cCellRCHolidayList = (StringBuilder)arrListt[1];
                        dCellRCHolidayList = (StringBuilder)arrListt[2];
                    }
                }

                // The reference dates are only loaded when exactly four entries exist, in the
                // order B, C, E, D; otherwise all four stay at DateTime's default value.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList arrListd;
                    arrListd = (System.Collections.ArrayList)(this.m_objFWRCDateTimeListHashTable[f_strCurrencyName]);
                    if (arrListd.Count == 4)
                    {
                        dtNoonB = Convert.ToDateTime(arrListd[0]);
                        dtNoonC = Convert.ToDateTime(arrListd[1]);
                        dtNoonE = Convert.ToDateTime(arrListd[2]);
                        dtNoonD = Convert.ToDateTime(arrListd[3]);
                    }
                }

                // hourC is the full-time span from dtNoonE to dtNoonD in days. It can be
                // fractional because the times of day are kept, and it is 0 when the reference
                // dates were not loaded.
                TimeSpan tsE = dtNoonD - dtNoonE;
                hourC = tsE.TotalDays;

                DateTime dtA = Convert.ToDateTime(f_strDate);
                bool bIsWeekend = false;
                // The date is only priced when GetValidDateCalculate returns false for it against
                // the first holiday list.
                bIsWeekend = GetValidDateCalculate(dtA, bCellRCHolidayList);

                // The last row's date is the upper bound for pricing, so the table needs at least
                // one row.
                string strLastDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                DateTime dtLastDate = Convert.ToDateTime(strLastDate);

                // Row 0's date is the base for the day counts in the interpolation branch below.
                string str3rd = l_objDataTable.Rows[0]["sLastForwardDate"].ToString();
                DateTime dt3rd = Convert.ToDateTime(str3rd);

                // With no spot bid and no spot ask, nothing is calculated and the row is sent as
                // it stands.
                if (l_objDataTable.Rows[0]["nBidRate"].ToString() == "" && l_objDataTable.Rows[0]["nAskRate"].ToString() == "")
                {
                    SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                }
                else
                {
                    // Pricing needs the date to be on or after dtNoonB, to pass the holiday check
                    // and to be no later than the last quoted date; any other date sends the row
                    // unchanged.
                    if (DateTime.Compare(dtA.Date, dtNoonB.Date) >= 0 && !bIsWeekend && DateTime.Compare(dtA.Date, dtLastDate.Date) <= 0)
                    {
                        // dB is the whole-day count from dtNoonE to the target date; a date 15
                        // days after dtNoonE gives 15. A date that matches none of the branches
                        // below and is not after dtNoonE leaves the row untouched and sends
                        // nothing.
                        tsDay1 = dtA.Date - dtNoonE.Date;
                        dB = tsDay1.TotalDays;

                        // On dtNoonB the swap is the sum of rows 1 and 2. Either row counts as 0
                        // when its bid or ask is empty.
                        if (DateTime.Compare(dtA.Date, dtNoonB.Date) == 0)
                        {
                            strSBidBC = "";
                            strSAskBC = "";
                            dAPBid = 0;
                            dAPAsk = 0;

                            if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                            {
                                strSBidBC = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                strSAskBC = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                dAPBid = Convert.ToDouble(strSBidBC);
                                dAPAsk = Convert.ToDouble(strSAskBC);
                            }

                            strSBidBBP = "";
                            strSAskBBP = "";
                            dBPBid = 0;
                            dBPAsk = 0;

                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                strSBidBBP = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                strSAskBBP = l_objDataTable.Rows[2]["nAskRate"].ToString();
                                dBPBid = Convert.ToDouble(strSBidBBP);
                                dBPAsk = Convert.ToDouble(strSAskBBP);
                            }

                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["Days"] = "";
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                            // Example: row 1 bid 12 and row 2 bid 8 give 20 points, which becomes
                            // 0.20 after dividing by 100.
                            dSwapBid = dAPBid + dBPBid;
                            dSwapAsk = dAPAsk + dBPAsk;

                            dSwapBid = dSwapBid / nSwapPtsMultiplier;
                            dSwapAsk = dSwapAsk / nSwapPtsMultiplier;

                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dSwapBid).ToString("0.0000");
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dSwapAsk).ToString("0.0000");

                            strSBidBA = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            strSAskBA = l_objDataTable.Rows[0]["nAskRate"].ToString();

                            dSpot = Convert.ToDouble(strSBidBA);
                            dSwap = Convert.ToDouble(strSAskBA);
                            // The forward bid subtracts the ask swap from the spot bid, and the
                            // forward ask subtracts the bid swap from the spot ask. With spot bid
                            // 150.00 and swap ask 0.25, the forward bid is 149.75.
                            dAfterSwapBid = dSpot - dSwapAsk;
                            dAfterSwapAsk = dSwap - dSwapBid;
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dAfterSwapBid).ToString("0.0000");
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dAfterSwapAsk).ToString("0.0000");
                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objMonthWiseDataTable;
                            SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                        }
                        else if (DateTime.Compare(dtA.Date, dtNoonE.Date) == 0)
                        {
                            // On dtNoonE the swap is zero and the forward rates are the spot rates
                            // copied as they are.
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["Days"] = "";
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = "0.0000";
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = "0.0000";
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"].ToString();
                            l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"].ToString();
                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objMonthWiseDataTable;
                            SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                        }
                        else if (DateTime.Compare(dtA.Date, dtNoonC.Date) == 0)
                        {
                            // On dtNoonC only row 2's points are used, with the same crossed
                            // subtraction as above. If row 2 is not fully quoted, the row is left
                            // as it was but is still sent.
                            if (l_objDataTable.Rows[2]["nBidRate"].ToString() != "" && l_objDataTable.Rows[2]["nAskRate"].ToString() != "")
                            {
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["Days"] = "";
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                                strSBidBB = l_objDataTable.Rows[2]["nBidRate"].ToString();
                                strSAskBB = l_objDataTable.Rows[2]["nAskRate"].ToString();

                                SB = Convert.ToDouble(strSBidBB);
                                SA = Convert.ToDouble(strSAskBB);

                                dSwapAsk = SA / nSwapPtsMultiplier;
                                dSwapBid = SB / nSwapPtsMultiplier;

                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dSwapBid).ToString("0.0000");
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dSwapAsk).ToString("0.0000");

                                strSBidBA = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                strSAskBA = l_objDataTable.Rows[0]["nAskRate"].ToString();

                                dSpot = Convert.ToDouble(strSBidBA);
                                dSwap = Convert.ToDouble(strSAskBA);
                                dAfterSwapBid = dSpot - dSwapAsk;
                                dAfterSwapAsk = dSwap - dSwapBid;
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dAfterSwapBid).ToString("0.0000");
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dAfterSwapAsk).ToString("0.0000");
                                m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objMonthWiseDataTable;
                            }
                            SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                        }
                        else if (DateTime.Compare(dtA.Date, dtNoonE.Date) > 0)
                        {
                            // When dB equals the dtNoonE-to-dtNoonD span, the first row from index
                            // 3 whose Days is at least dB supplies the far date. Here the near day
                            // count is dB itself, and both counts are measured from dtNoonE.
                            if (hourC == dB)
                            {
                                for (int ArrCount = 3; ArrCount < l_objDataTable.Rows.Count; ArrCount++)
                                {
                                    double dValue = Convert.ToDouble(l_objDataTable.Rows[ArrCount]["Days"]);
                                    if (dValue >= dB)
                                    {
                                        nSpotIndex = ArrCount;
                                        strSlastForwardDate = l_objDataTable.Rows[ArrCount]["sLastForwardDate"].ToString();
                                        break;
                                    }
                                }

                                // If no row reached dB, the date string is still empty,
                                // Convert.ToDateTime throws, and the catch below ends the call
                                // without sending.
                                DateTime dtsl = Convert.ToDateTime(strSlastForwardDate);
                                tsB = dtsl.Date - dtNoonE.Date;
                                dBrokenSwapBid = tsB.TotalDays;

                                tss = dtA.Date - dtNoonE.Date;
                                dLastDate = tss.TotalDays;
                            }
                            else
                            {
                                int nc = 0;
                                // Row 0 counts as 0 days. Since dB is positive in this branch, the
                                // match is the first later row whose Days is at least dB.
                                for (int ArrCount6 = 0; ArrCount6 - 1 < l_objDataTable.Rows.Count; ArrCount6++)
                                {
                                    double dValue = 0;
                                    if (ArrCount6 != 0)
                                    {
                                        dValue = Convert.ToDouble(l_objDataTable.Rows[ArrCount6]["Days"]);
                                    }

                                    if (dValue >= dB)
                                    {
                                        nSpotIndex = ArrCount6;

                                        strSlastForwardDate = l_objDataTable.Rows[ArrCount6]["sLastForwardDate"].ToString();
                                        strSLastForwardDate = l_objDataTable.Rows[ArrCount6 - 1]["sLastForwardDate"].ToString();
                                        bool bSWAP = false;
                                        // Walks back from the row before the match to the nearest
                                        // row with both bid and ask. That row gives the near
                                        // points SB/SA and the near date in strSlastForwardDate.
                                        for (int x = ArrCount6 - 1; x >= 0; x--)
                                        {
                                            if (l_objDataTable.Rows[x]["nBidRate"].ToString() != "" && l_objDataTable.Rows[x]["nAskRate"].ToString() != "")
                                            {
                                                strSlastForwardDate = l_objDataTable.Rows[x]["sLastForwardDate"].ToString();
                                                strSP2 = l_objDataTable.Rows[x]["nBidRate"].ToString();
                                                strSSpot1Ask = l_objDataTable.Rows[x]["nAskRate"].ToString();
                                                SB = Convert.ToDouble(strSP2.ToString());
                                                SA = Convert.ToDouble(strSSpot1Ask.ToString());
                                                nc = x;
                                                break;
                                            }
                                        }
                                        // When nc is still 0 after the backward scan, the near
                                        // points are set to zero.
                                        if (nc == 0)
                                        {
                                            strSP2 = "0";
                                            strSSpot1Ask = "0";
                                            SB = Convert.ToDouble(strSP2.ToString());
                                            SA = Convert.ToDouble(strSSpot1Ask.ToString());
                                            nc = 0;
                                        }
                                        // Walks forward from the match to the first fully quoted
                                        // row. That row becomes nSpotIndex and gives the far date
                                        // in strSLastForwardDate.
                                        for (int y = ArrCount6; y < l_objDataTable.Rows.Count; y++)
                                        {
                                            if (l_objDataTable.Rows[y]["nBidRate"].ToString() != "" && l_objDataTable.Rows[y]["nAskRate"].ToString() != "")
                                            {
                                                bSWAP = true;
                                                strSLastForwardDate = l_objDataTable.Rows[y]["sLastForwardDate"].ToString();
                                                nSpotIndex = y;
                                                break;
                                            }
                                        }
                                        // The outer loop stops after its first match whether or
                                        // not a far row was found.
                                        if (bSWAP)
                                            break;
                                        else
                                            break;
                                    }
                                }

                                DateTime dtfd = Convert.ToDateTime(strSlastForwardDate);
                                DateTime dtsd = Convert.ToDateTime(strSLastForwardDate);

                                // The far and near day counts here are measured from row 0's date,
                                // not from dtNoonE.
                                tsB = dtsd.Date - dt3rd.Date;
                                dBrokenSwapBid = tsB.TotalDays;

                                tss = dtfd.Date - dt3rd.Date;
                                dLastDate = tss.TotalDays;
                            }

                            // The interpolation only runs when the row at nSpotIndex has both bid
                            // and ask; otherwise the row is unchanged but still sent.
                            if (l_objDataTable.Rows[nSpotIndex]["nBidRate"].ToString() != "" && l_objDataTable.Rows[nSpotIndex]["nAskRate"].ToString() != "")
                            {
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["Days"] = dB;

                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                                // SP1A takes the far row's bid and SP1B its ask; SB/SA hold the
                                // near bid and ask.
                                strSSpot1Bid = l_objDataTable.Rows[nSpotIndex]["nBidRate"].ToString();
                                strSSpot1Ask = l_objDataTable.Rows[nSpotIndex]["nAskRate"].ToString();
                                SP1A = Convert.ToDouble(strSSpot1Bid.ToString());
                                SP1B = Convert.ToDouble(strSSpot1Ask.ToString());

                                // Without an Excel request registered under "FWRC1#" + currency +
                                // "#Month Wise Rates#1", the points are turned into rate units
                                // here and the swap is turned back into points below. With that
                                // request, points are used as they are.
                                if(!m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    SP1A = (SP1A / nSwapPtsMultiplier);
                                    SP1B = (SP1B / nSwapPtsMultiplier);
                                    SB = (SB / nSwapPtsMultiplier);
                                    SA = (SA / nSwapPtsMultiplier);
                                }

                                strSBidBA = l_objDataTable.Rows[0]["nBidRate"].ToString();
                                strSAskBA = l_objDataTable.Rows[0]["nAskRate"].ToString();
                                dSpot = Convert.ToDouble(strSBidBA);
                                dSwap = Convert.ToDouble(strSAskBA);

                                double dTargetDays = dB;
                                double dNearDays = dLastDate;
                                double dFarDays = dBrokenSwapBid;
                                // Equal near and far day counts would divide by zero in the line
                                // formula, so the far points stand in for the near ones.
                                if (dNearDays == dFarDays)
                                {
                                    SB = SP1A;
                                    SA = SP1B;
                                }

                                // The near and far points plus spot give outright rates at the
                                // near and far day counts.
                                double nSpotPoint = SB + dSpot;
                                double nAskPoint = SA + dSwap;

                                double dPoint = SP1A + dSpot;
                                double dAsk = SP1B + dSwap;

                                double dForwardBid, dForwardAsk;
                                if (dNearDays == dFarDays)
                                {
                                    dForwardBid = nSpotPoint;
                                    dForwardAsk = nAskPoint;
                                }
                                else
                                {
                                    // These lines interpolate on the straight line through (near
                                    // days, near rate) and (far days, far rate). They first extend
                                    // it back to day 0, then step forward to the target day.
                                    // Example: near 30 days at 1.10 and far 60 days at 1.16 give a
                                    // slope of 0.002 per day, an intercept of 1.04, and 1.13 at 45
                                    // days.
                                    dForwardBid = nSpotPoint - (dPoint - nSpotPoint) / (dFarDays - dNearDays) * dNearDays;
                                    dForwardAsk = nAskPoint - (dAsk - nAskPoint) / (dFarDays - dNearDays) * dNearDays;
                                    dForwardBid = (dPoint - nSpotPoint) / (dFarDays - dNearDays) * dTargetDays + dForwardBid;
                                    dForwardAsk = (dAsk - nAskPoint) / (dFarDays - dNearDays) * dTargetDays + dForwardAsk;
                                }

                                // The swap is the interpolated forward minus spot. It stays in
                                // rate units when the request key exists and is otherwise scaled
                                // by 100 back to points.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    dSwapBid = dForwardBid - dSpot;
                                    dSwapAsk = dForwardAsk - dSwap;
                                }
                                else
                                {
                                    dSwapBid = Convert.ToDouble(dForwardBid - dSpot) * nSwapPtsMultiplier;
                                    dSwapAsk = Convert.ToDouble(dForwardAsk - dSwap) * nSwapPtsMultiplier;
                                }

                                // All computed values are stored as strings with four decimals.
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dSwapBid).ToString("0.0000");
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dSwapAsk).ToString("0.0000");

                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dForwardBid).ToString("0.0000");
                                l_objMonthWiseDataTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dForwardAsk).ToString("0.0000");
                                m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month Wise Rates"] = l_objMonthWiseDataTable;
                            }
                            // The row is sent after this branch whether or not it was updated.
                            SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                        }
                    }
                    else
                    {
                        // Dates outside the priced range or failing the holiday check are sent
                        // with the row unchanged.
                        SendToExcelBrokenDateData(l_objMonthWiseDataTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month Wise Rates", f_objArrayListWindowHandle);
                    }
                }

            }
			catch (Exception objException)
			{
				// Any exception, including bad number or date text and missing rows, is only
				// logged with severity 3. Writes made before the failure stay in the table, and
				// the row is not sent.
				TickerPlant_Common.CErrorLog.WriteLog("ExcelRTD.cs", "CalculateFwdRateInForex()", objException.Message, 3);
			}
		}
        #endregion
    }
}
