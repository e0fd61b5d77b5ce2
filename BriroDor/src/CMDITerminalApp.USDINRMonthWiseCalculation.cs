/*
 * Computes one row of the USDINR month-wise forward table from the USDINR forward table and pushes
 * the result to listeners. CalculationInUSDINRMonthWiseSystem reads spot rates from row 0, plus
 * rates at a month-end row and the row before it, and interpolates them by day counts to the
 * month-wise date. From that it derives outright forwards and annualised percentages and writes
 * them into the shared month-wise DataTable held in m_objFWRCUSDINRMonthWiseDataTableHashTable.
 * When the online flag is 1 it sends the row to Excel subscribers in two formats, then refreshes
 * the broken-date and forward grids if they are registered for USDINR month-wise rates. All shared
 * state lives in the form's hashtables under the key "USDINR", and any exception is logged and
 * stops the remaining work.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using System.Resources;
using System.Text;

using System.Configuration.Install;

using TickerPlant_Common;

#region LorvaDex Source Code Name Space
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_ACE;
using TickerPlant_AgriWatch;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CBOT;
using TickerPlant_CCIL;

using TickerPlant_CME;
using TickerPlant_CMOTSNews;

using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DGCX;
using TickerPlant_DowJonesNews;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NSEL;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using TickerPlant_USE;
using VelviNor;
using NorviNor;
using TorveZo;
using SelveLor;
using DalvaRix;
using TordaVia;
#endregion


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CalculationInUSDINRMonthWiseSystem

        /// <summary>
        /// This function is used to do calculation in Month Wise System of Only USDINR
        /// </summary>
        /// <param name="f_strCompositeSymbol"></param>
        /// <param name="f_nMonthEndRowNo"></param>
        /// <param name="f_nMonthWiseRowNo"></param>
        /// <param name="f_dtMonthEndDate"></param>
        /// <param name="f_dtReferenceDate"></param>
        /// <param name="f_dtMonthWiseEndDate"></param>
        /// <param name="f_nOnlineFlag"></param>
        /// <param name="f_strSource"></param>
        /// <param name="f_strTime"></param>
        private void CalculationInUSDINRMonthWiseSystem(string f_strCompositeSymbol, int f_nMonthEndRowNo,
            int f_nMonthWiseRowNo, DateTime f_dtMonthEndDate, DateTime f_dtReferenceDate,
            DateTime f_dtMonthWiseEndDate, short f_nOnlineFlag, string f_strSource, string f_strTime)
        {
            // Every step runs inside one try block, so a missing table, a short row list or an
            // unparsable cell ends the method at the catch below; writes already made to the
            // month-wise row before the failure stay in place.
            try
            {
                string strPrevBidRate = "";
                string strCurrBidRate = "";
                double nPrevBidRate = 0;
                double nCurrBidRate = 0;

                string strPrevAskRate = "";
                string strCurrAskRate = "";
                double nPrevAskRate = 0;
                double nCurrAskRate = 0;

                string strCurrHighRate = "";
                string strCurrLowRate = "";
                string strCurrOpenRate = "";
                string strCurrCloseRate = "";
                double nCurrOpenRate = 0;
                double nCurrHighRate = 0;
                double nCurrLowRate = 0;
                double nCurrCloseRate = 0;

                double nNewBidRate = 0;
                double nNewAskRate = 0;
                double nMonthWiseBidPercent = 0;
                double nMonthWiseAskPercent = 0;
                // Divisor applied only to the bid, ask and mid values sent to the "#1" Excel item,
                // so that item receives the points scaled down by 100.
                double nDividendFactor = 100;
                double nBidPercent = 0;
                double nAskPercent = 0;
                double nSpotBid = 0;
                double nSpotAsk = 0;
                // Scale between forward points and rate units: points are divided by 100 before
                // being added to spot, e.g. 15 points on a spot bid of 83.0 give an outright of
                // 83.15.
                double nIntBasis = 100;
                double nForwardOpenRate = 0;
                double nForwardHighRate = 0;
                double nForwardLowRate = 0;
                double nForwardCloseRate = 0;

                TimeSpan nDaysToMonthEndDate;
                TimeSpan nDaysToCurrentDate;
                TimeSpan nCurrentDateDiff;
                int nMonthEndDays = 0;
                int nCurrentDateurationToMonthEnd = 0;
                int nMonthWiseLastDateDuration = 0;

                // Previous-row OHLC values; they stay 0 when the previous row is not read below.
                double nOpenRate = 0;
                double nHighRate = 0;
                double nLowRate = 0;
                double nCloseRate = 0;

                // Excel message buffer, laid out as the online flag, then "@", then name=value
                // pairs separated by "|".
                StringBuilder objExcelResponseParameter = new StringBuilder();
                objExcelResponseParameter.Append(f_nOnlineFlag);
                objExcelResponseParameter.Append("@");
                string strItemName = "";
                // When "USDINR" is absent this table stays empty, so the Rows[0] read below throws
                // and the method ends in the catch.
                System.Data.DataTable objCurrencyDataTable = new System.Data.DataTable();
                if (m_objFWRCDataTableHashTable.ContainsKey("USDINR"))
                {
                    objCurrencyDataTable = (System.Data.DataTable)m_objFWRCDataTableHashTable["USDINR"];
                }
                // Row f_nMonthWiseRowNo of this table is rewritten below; the cast yields the same
                // object held in the hashtable, so the cell writes are seen by other readers of
                // that hashtable as they happen.
                System.Data.DataTable objCurrencyMonthWiseDataTable = new System.Data.DataTable();
                if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey("USDINR"))
                {
                    objCurrencyMonthWiseDataTable =
                        (System.Data.DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable["USDINR"];
                }

                // Stays DateTime.MinValue unless the stored list holds exactly four entries; only
                // the third entry is kept, as the month-end date compared with the reference date
                // and subtracted from the month-wise end date.
                DateTime dtMonthEndDate = new DateTime();
                ArrayList objDateTimeList;
                if (m_objFWRCDateTimeListHashTable.ContainsKey("USDINR"))
                {
                    objDateTimeList = new ArrayList();
                    objDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable["USDINR"];
                    if (objDateTimeList.Count == 4)
                    {
                        Convert.ToDateTime(objDateTimeList[0]);
                        Convert.ToDateTime(objDateTimeList[1]);
                        dtMonthEndDate = Convert.ToDateTime(objDateTimeList[2]);
                        Convert.ToDateTime(objDateTimeList[3]);
                    }
                }


                // Day counts use only the date parts; nMonthEndDays is the length of the
                // interpolation interval, e.g. a reference date on the 1st and a month end on the
                // 31st give 30.
                nDaysToMonthEndDate = f_dtMonthEndDate.Date - f_dtReferenceDate.Date;
                // Row 18 counts days past the month-end date rather than from the reference date,
                // and below it extrapolates from the current month-end value instead of
                // interpolating from the previous one.
                if (f_nMonthWiseRowNo == 18)
                {
                    nDaysToCurrentDate = f_dtMonthWiseEndDate.Date - f_dtMonthEndDate.Date;
                }
                else
                {
                    nDaysToCurrentDate = f_dtMonthWiseEndDate.Date - f_dtReferenceDate.Date;

                }
                // Day count used to annualise the percentages, from the stored month-end date to
                // the month-wise end date.
                nCurrentDateDiff = f_dtMonthWiseEndDate.Date - dtMonthEndDate.Date;
                nMonthEndDays = nDaysToMonthEndDate.Days;
                nCurrentDateurationToMonthEnd = nDaysToCurrentDate.Days;
                nMonthWiseLastDateDuration = nCurrentDateDiff.Days;

                // Row 0 of the USDINR table holds the spot bid and ask; double.Parse throws on an
                // empty or non-numeric cell, which ends the method in the catch.
                string strSpotBidRate = objCurrencyDataTable.Rows[0]["nBidRate"].ToString();
                nSpotBid = double.Parse(strSpotBidRate);
                string strSpotAskRate = objCurrencyDataTable.Rows[0]["nAskRate"].ToString();
                nSpotAsk = double.Parse(strSpotAskRate);

                // Previous-row rates are read only when the reference date differs from the stored
                // month-end date, and this requires f_nMonthEndRowNo to be at least 1; otherwise
                // the previous bid, ask and OHLC stay 0, so the interpolation starts from zero.
                if (DateTime.Compare(f_dtReferenceDate.Date, dtMonthEndDate.Date) != 0)
                {
                    strPrevBidRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nBidRate"]);
                    nPrevBidRate = Convert.ToDouble(strPrevBidRate);
                    strPrevAskRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nAskRate"]);
                    nPrevAskRate = Convert.ToDouble(strPrevAskRate);
                    nOpenRate = Convert.ToDouble(Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nOpenRate"]));
                    nHighRate = Convert.ToDouble(Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nHighRate"]));
                    nLowRate = Convert.ToDouble(Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nLowRate"]));
                    nCloseRate = Convert.ToDouble(Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo - 1]["nCloseRate"]));

                }
                // Row f_nMonthEndRowNo supplies the far end of the interval for bid, ask and the
                // four OHLC values.
                strCurrBidRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nBidRate"]);
                nCurrBidRate = Convert.ToDouble(strCurrBidRate);
                strCurrAskRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nAskRate"]);
                nCurrAskRate = Convert.ToDouble(strCurrAskRate);

                strCurrOpenRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nOpenRate"]);
                nCurrOpenRate = Convert.ToDouble(strCurrOpenRate);
                strCurrHighRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nHighRate"]);
                nCurrHighRate = Convert.ToDouble(strCurrHighRate);
                strCurrLowRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nLowRate"]);
                nCurrLowRate = Convert.ToDouble(strCurrLowRate);
                strCurrCloseRate = Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["nCloseRate"]);
                nCurrCloseRate = Convert.ToDouble(strCurrCloseRate);



                if (f_nMonthWiseRowNo == 18)
                {
                    // Extrapolation beyond the current month-end value: the slope per day times
                    // the days past the month end, added to the current value, e.g. prev 10, curr
                    // 20, a 30-day interval and 15 days give 20 + 10/30*15 = 25.
                    nMonthWiseBidPercent = (((nCurrBidRate - nPrevBidRate) / nMonthEndDays) *
                                            nCurrentDateurationToMonthEnd + nCurrBidRate);
                    nMonthWiseAskPercent = (((nCurrAskRate - nPrevAskRate) / nMonthEndDays) *
                                                        nCurrentDateurationToMonthEnd + nCurrAskRate);
                    nForwardOpenRate = (((nCurrOpenRate - nOpenRate) / nMonthEndDays) *
                                                    nCurrentDateurationToMonthEnd + nCurrOpenRate);
                    nForwardHighRate = (((nCurrHighRate - nHighRate) / nMonthEndDays) *
                                           nCurrentDateurationToMonthEnd + nCurrHighRate);
                    nForwardLowRate = (((nCurrLowRate - nLowRate) / nMonthEndDays) *
                                            nCurrentDateurationToMonthEnd + nCurrLowRate);
                    nForwardCloseRate = (((nCurrCloseRate - nCloseRate) / nMonthEndDays) *
                                                  nCurrentDateurationToMonthEnd + nCurrCloseRate);
                }
                else
                {
                    // Linear interpolation from the previous value, e.g. prev 10, curr 20, a
                    // 30-day interval and 15 days elapsed give 10 + 10/30*15 = 15; bid, ask and
                    // each OHLC value use the same form.
                    nMonthWiseBidPercent = (((nCurrBidRate - nPrevBidRate) / nMonthEndDays) *
                              nCurrentDateurationToMonthEnd + nPrevBidRate);
                    nMonthWiseAskPercent = (((nCurrAskRate - nPrevAskRate) / nMonthEndDays) *
                                                        nCurrentDateurationToMonthEnd + nPrevAskRate);
                    nForwardOpenRate = (((nCurrOpenRate - nOpenRate) / nMonthEndDays) *
                                    nCurrentDateurationToMonthEnd + nOpenRate);
                    nForwardHighRate = (((nCurrHighRate - nHighRate) / nMonthEndDays) *
                                           nCurrentDateurationToMonthEnd + nHighRate);
                    nForwardLowRate = (((nCurrLowRate - nLowRate) / nMonthEndDays) *
                                            nCurrentDateurationToMonthEnd + nLowRate);
                    nForwardCloseRate = (((nCurrCloseRate - nCloseRate) / nMonthEndDays) *
                                                  nCurrentDateurationToMonthEnd + nCloseRate);
                }


                // Outright forwards add the scaled points to spot, e.g. 15 points on a spot bid of
                // 83.0 give 83.15.
                nNewBidRate = ((nMonthWiseBidPercent / nIntBasis) + nSpotBid);
                nNewAskRate = ((nMonthWiseAskPercent / nIntBasis) + nSpotAsk);
                // Bid percent annualises the bid points against the spot ask, and ask percent
                // below uses the spot bid, over nMonthWiseLastDateDuration days; e.g. 15 points,
                // 30 days and a spot ask of 83 give 15*365*100/(30*83*100) ≈ 2.1988, and with a
                // zero spot the percent stays 0.
                if (nSpotAsk != 0)
                {
                    nBidPercent = ((nMonthWiseBidPercent * 365 * 100) / (nMonthWiseLastDateDuration *
                    nSpotAsk * nIntBasis));
                }
                if (nSpotBid != 0)
                {
                    nAskPercent = ((nMonthWiseAskPercent * 365 * 100) / (nMonthWiseLastDateDuration *
                    nSpotBid * nIntBasis));
                }

                // Every stored value is a string with four decimals; nBidRate and nAskRate in the
                // month-wise table hold the interpolated points, not the outright rates.
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nBidRate"] =
                    Convert.ToDouble(nMonthWiseBidPercent).ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nAskRate"] =
                    Convert.ToDouble(nMonthWiseAskPercent).ToString("0.0000");

                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["Bid%"] = nBidPercent.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["Ask%"] = nAskPercent.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["Forward Bid"] = nNewBidRate.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["Forward Ask"] = nNewAskRate.ToString("0.0000");
                // MidPrice is the average of the bid and ask points, not of the outright forwards.
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["MidPrice"] =
                Convert.ToDouble((nMonthWiseBidPercent + nMonthWiseAskPercent) / 2).ToString("0.0000");


                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nOpenRate"] =
                    nForwardOpenRate.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nHighRate"] =
                    nForwardHighRate.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nLowRate"] = nForwardLowRate.ToString("0.0000");
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["nCloseRate"] =
                    nForwardCloseRate.ToString("0.0000");

                // Source and time written to the table come from the caller, while the Excel
                // messages below take them from the USDINR table's month-end row.
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                objCurrencyMonthWiseDataTable.Rows[f_nMonthWiseRowNo]["sTimeStamp"] = f_strTime;
                // Stores the same table reference back under "USDINR".
                m_objFWRCUSDINRMonthWiseDataTableHashTable["USDINR"] = objCurrencyMonthWiseDataTable;

                // Excel pushes happen only for online updates, and each of the two subscription
                // keys gets its own message.
                if (f_nOnlineFlag == 1)
                {
                    if (m_objExcelRequestCollection.ContainsKey("FWRC1#USDINR#Month Wise Rates#0"))
                    {
                        // The stored value is the list of handles subscribed to this item, passed
                        // to Send as the recipients.
                        System.Collections.Generic.List<IntPtr> objStohr =
                        (System.Collections.Generic.List<IntPtr>)m_objExcelRequestCollection["FWRC1#USDINR#Month Wise Rates#0"];
                        strItemName = "FWRC1#USDINR#Month Wise Rates#0#";
                        // Each field name has the month-wise row number appended, e.g.
                        // "BidPrice18=…" for row 18, so one item carries fields for every row.
                        objExcelResponseParameter.Append(strItemName + "BidPrice" + f_nMonthWiseRowNo + "=" +
                                           Convert.ToDouble(nMonthWiseBidPercent).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "AskPrice" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nMonthWiseAskPercent).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Bid%" + f_nMonthWiseRowNo + "=" +
                            nBidPercent.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Ask%" + f_nMonthWiseRowNo + "=" +
                            nAskPercent.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "FwdOutrightBid" + f_nMonthWiseRowNo + "=" +
                            nNewBidRate.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "FwdOutrightAsk" + f_nMonthWiseRowNo + "=" +
                            nNewAskRate.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "MidPrice" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble((nMonthWiseBidPercent + nMonthWiseAskPercent) / 2).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Open" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardOpenRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "High" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardHighRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Low" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardLowRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Close" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardCloseRate).ToString("0.0000") + '|');
                        // Source and timestamp are taken from row f_nMonthEndRowNo of the USDINR
                        // table, not from f_strSource and f_strTime.
                        objExcelResponseParameter.Append(strItemName + "S#Source" + f_nMonthWiseRowNo + "=" +
                            Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE])
                            + '|');
                        objExcelResponseParameter.Append(strItemName + "S#Time" + f_nMonthWiseRowNo + "=" +
                            Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["sTimeStamp"]) + '|');

                        // Removes the trailing "|" left by the last pair before sending.
                        objExcelResponseParameter.Replace("|", "", objExcelResponseParameter.Length - 1, 1);
                        // Sends the finished message over the "MyDataStream" channel of
                        // m_objMasterPumpForExcel to the handles in objStohr.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(
                            Convert.ToString(objExcelResponseParameter), objStohr);

                    }

                    if (m_objExcelRequestCollection.ContainsKey("FWRC1#USDINR#Month Wise Rates#1"))
                    {
                        System.Collections.Generic.List<IntPtr> objStohr =
                        (System.Collections.Generic.List<IntPtr>)m_objExcelRequestCollection["FWRC1#USDINR#Month Wise Rates#1"];
                        // The builder still holds the "#0" message, so it is cleared and the flag
                        // prefix written again before the "#1" fields are added.
                        objExcelResponseParameter.Length = 0;
                        objExcelResponseParameter.Append(f_nOnlineFlag);
                        objExcelResponseParameter.Append("@");
                        strItemName = "FWRC1#USDINR#Month Wise Rates#1#";
                        // The "#1" item receives the points divided by nDividendFactor, so 15
                        // points are sent as 0.1500; percentages, outrights and OHLC are sent
                        // unscaled, the same as for "#0".
                        objExcelResponseParameter.Append(strItemName + "BidPrice" + f_nMonthWiseRowNo + "=" +
                                          Convert.ToDouble(nMonthWiseBidPercent / nDividendFactor).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "AskPrice" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nMonthWiseAskPercent / nDividendFactor).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Bid%" + f_nMonthWiseRowNo + "=" +
                            nBidPercent.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Ask%" + f_nMonthWiseRowNo + "=" +
                            nAskPercent.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "FwdOutrightBid" + f_nMonthWiseRowNo + "=" +
                            nNewBidRate.ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "FwdOutrightAsk" + f_nMonthWiseRowNo + "=" +
                            nNewAskRate.ToString("0.0000") + '|');
                        // The mid for "#1" averages the two scaled points, e.g. bid 15 and ask 17
                        // points give (0.15 + 0.17) / 2 = 0.1600.
                        objExcelResponseParameter.Append(strItemName + "MidPrice" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(((nMonthWiseBidPercent / nDividendFactor) +
                            (nMonthWiseAskPercent / nDividendFactor)) / 2).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Open" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardOpenRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "High" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardHighRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Low" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardLowRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "Close" + f_nMonthWiseRowNo + "=" +
                            Convert.ToDouble(nForwardCloseRate).ToString("0.0000") + '|');
                        objExcelResponseParameter.Append(strItemName + "S#Source" + f_nMonthWiseRowNo + "=" +
                            Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE])
                            + '|');
                        objExcelResponseParameter.Append(strItemName + "S#Time" + f_nMonthWiseRowNo + "=" +
                            Convert.ToString(objCurrencyDataTable.Rows[f_nMonthEndRowNo]["sTimeStamp"]) + '|');

                        objExcelResponseParameter.Replace("|", "", objExcelResponseParameter.Length - 1, 1);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(
                            Convert.ToString(objExcelResponseParameter), objStohr);

                    }
                }

                // The broken-date and forward grids are refreshed only when registered under
                // "USDINR#Month Wise Rates", and each receives the updated table and the unscaled
                // points.
                if (m_objFWRCBrokenDatesHashTable.ContainsKey("USDINR#Month Wise Rates"))
                {
                    // Both grid updates are passed 100 as nInverseFlag.
                    int nInverseFlag = 100;
                    LiveUpdateBrokenDateData(objCurrencyMonthWiseDataTable, f_strCompositeSymbol, nMonthWiseBidPercent,
                    nMonthWiseAskPercent, f_nMonthWiseRowNo, "USDINR", nInverseFlag, f_nOnlineFlag);
                }
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey("USDINR#Month Wise Rates"))
                {
                    int nInverseFlag = 100;
                    LiveUpdateForwardGridForIntlForex(objCurrencyMonthWiseDataTable, f_strCompositeSymbol, nMonthWiseBidPercent,
                    nMonthWiseAskPercent, f_nMonthWiseRowNo, "USDINR", nInverseFlag, f_nOnlineFlag);
                }
            }
            catch (Exception excep)
            {
                // Only the exception message is logged, with "ExcelRTD.cs" and the method name as
                // labels and level 3; the caller gets no indication that the update failed.
                CErrorLog.WriteLog("ExcelRTD.cs", "CalculationInUSDINRMonthWiseSystem()", excep.Message, 3);
            }
        }
        #endregion
    }
}
