/*
 * Fills one market-watch row from three different feed structures, one CopyFrom overload each: a
 * CTickerPlantNSEFAOTouchline, a CTickerPlantNSEFAOSpreadTouchline and a
 * CTickerPlantBSECOMMarketPictureDetail. Each overload copies the message header first, then
 * scalar fields and fixed-length byte arrays, then builds a readable symbol string into
 * m_btSymbolInfo and sets m_nMsgType to 1. The plain NSEFAO overload also derives values: week and
 * month extremes, last-30-minute and last-hour volume, open interest and tick-rounded average
 * price from indicator records, put/call ratios and moving averages. The overloads share the
 * instance's fields, so the last call decides what the row holds.
 */
#region Namespace Inclusions
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSECOM;
#endregion

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region CopyFrom Function for NSEFAO
        /// <summary>
        /// CopyFrom Function for NSEFAO Structure
        /// </summary>
        /// <param name="f_objLorvaDexNSEFAOTouchline"></param>
        public void CopyFrom(CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline)
        {
            // The header is copied before any field so the row carries the header of the same
            // message its values came from.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEFAOTouchline.m_nFTCode;
            // The BlockCopy lengths (7, 3, 11, 101) are fixed. Source and destination arrays must
            // each hold at least that many bytes, or Buffer.BlockCopy throws ArgumentException and
            // the fields after this point stay unset.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objLorvaDexNSEFAOTouchline.m_btMarketType;
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSectorName, 0, m_btSectorName, 0, 101);
            m_btSecurityStatus = f_objLorvaDexNSEFAOTouchline.m_btSecurityStatus;
            m_nExpiryDate = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate;
            // Contract expiry mirrors the expiry date, so both fields hold the same value after
            // this call.
            m_nContractExpiry = m_nExpiryDate;
            m_nHighRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
            m_nOpenRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice;
            m_nLastTradeRate = f_objLorvaDexNSEFAOTouchline.m_nLastTradedPrice;
            // The raw strike is divided by 100 and rounded to two places, e.g. 2450000 becomes
            // 24500.00. A zero strike stays zero, and that zero later leaves the strike out of the
            // symbol string.
            m_nStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice / 100d, 2);
            m_nPreviousCloseRate = f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice;
            m_nTradedVolume = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice;
            // The three parts start empty so that a part which is skipped shows up as an empty gap
            // between spaces rather than as null text.
            string l_strSymbol = "";
            string l_strOption = "";
            string l_strStrike = "";
            // Expiry values are counts of seconds added to midnight of 1 January 1980, and this
            // base date is reused for every date in the symbol string.
            DateTime dt = new DateTime(1980,1,1);
            // An option type that reads "XX" once trailing nulls are trimmed is left out of the
            // symbol, so only real option types are appended.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType) != "XX")
            {
                l_strOption = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType);
            }
            // The strike is tested on the already scaled m_nStrikePrice but formatted again from
            // the raw value with exactly two decimals, so 2450000 gives "24500.00".
            if (m_nStrikePrice != 0)
            {
                l_strStrike = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice / 100d, 2).ToString("0.00"); 
            }
            // With an empty trimmed symbol, l_strSymbol stays "" and m_btSymbolInfo becomes an
            // empty byte array. Otherwise the text is symbol, expiry as upper-case ddMMMyyyy,
            // strike and option, each separated by one space.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol) != "")
            {
                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol) +
                " " + dt.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrike + " " +
                l_strOption;
            }

            // --- Setting Symbol Info--------
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbol);
            // Every CopyFrom overload in this class sets the message type to 1 after the symbol
            // info is built.
            m_nMsgType = 1;

            // The 52-week values are copied as they are, while the week and month extremes below
            // are worked out against today's prices.
            Week52HighPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekHigh;
            Week52LowPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekLow;

            // The week high is the larger of the feed's week high and today's high, but only when
            // today's high is positive. For example, week high 500 and today's high 520 give 520,
            // and a zero high today keeps 500.
            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0)
            {
                if (f_objLorvaDexNSEFAOTouchline.m_nWeekHigh < f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    m_nCalnWkHighPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    m_nCalnWkHighPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekHigh;
                }        
            }
            else
            {
                m_nCalnWkHighPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekHigh;
            }
            
            // The week low is the smaller of today's low and the week low, and a zero week low
            // counts as missing. For example, week low 0 with today's low 480 gives 480, while
            // week low 470 with today's low 480 gives 470.
            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0)
            {
                if (f_objLorvaDexNSEFAOTouchline.m_nWeekLow > f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else if (f_objLorvaDexNSEFAOTouchline.m_nWeekLow != 0)
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekLow;
                }
                else
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
            }
            else if (f_objLorvaDexNSEFAOTouchline.m_nWeekLow != 0)
            {
                m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekLow;
            }
            else
            {
                m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            }

            // The month high follows the same pattern as the week high but skips a zero month
            // high. If both today's high and the month high are zero or less, the result is
            // today's high.
            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0)
            {
                if (f_objLorvaDexNSEFAOTouchline.m_nMonthHigh != 0 && f_objLorvaDexNSEFAOTouchline.m_nMonthHigh < f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else if (f_objLorvaDexNSEFAOTouchline.m_nMonthHigh != 0)
                {
                    m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthHigh;
                }
                else
                {
                    m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
            }
            else if (f_objLorvaDexNSEFAOTouchline.m_nMonthHigh != 0)
            {
                m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthHigh;
            }
            else
            {
                m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
            }

            // The month low takes today's positive low when it is under a non-zero month low,
            // otherwise the non-zero month low, and today's low as the last fallback.
            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0)
            {
                if (f_objLorvaDexNSEFAOTouchline.m_nMonthLow != 0 && f_objLorvaDexNSEFAOTouchline.m_nMonthLow > f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else if (f_objLorvaDexNSEFAOTouchline.m_nMonthLow != 0)
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthLow;
                }
                else
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
            }
            else if (f_objLorvaDexNSEFAOTouchline.m_nMonthLow != 0)
            {
                m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthLow;
            }
            else
            {
                m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            }

            m_nTotalBuyQty = f_objLorvaDexNSEFAOTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objLorvaDexNSEFAOTouchline.m_nTotalSellQty;
            m_nAverageTradedPrice = f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice;
            // Turnover and the previous value are divided by 10 as doubles, so a raw 12345 becomes
            // 1234.5 without integer truncation.
            m_nTotalTurnover = f_objLorvaDexNSEFAOTouchline.m_nTotalTurnover / 10d;
            m_nPreviousOpenInterest = f_objLorvaDexNSEFAOTouchline.m_nPreviousOI;
            m_nPrevVolume = f_objLorvaDexNSEFAOTouchline.m_nPrevVolume;
            m_nPrevValue = f_objLorvaDexNSEFAOTouchline.m_nPrevValue / 10d;
            m_nPrevOpen = f_objLorvaDexNSEFAOTouchline.m_nPrevOpen;
            m_nPrevLow = f_objLorvaDexNSEFAOTouchline.m_nPrevLow;
            m_nPrevHigh = f_objLorvaDexNSEFAOTouchline.m_nPrevHigh;
            m_nMaturityDate = f_objLorvaDexNSEFAOTouchline.m_nIssueMaturityDate;
            m_nIssueDate = f_objLorvaDexNSEFAOTouchline.m_nIssueStartDate;
            m_nMarketLot = f_objLorvaDexNSEFAOTouchline.m_nMarketLot;
            // A zero market lot falls back to the minimum lot quantity, so a zero lot is kept only
            // when both values are zero.
            if (f_objLorvaDexNSEFAOTouchline.m_nMarketLot == 0)
            {
                m_nMarketLot = f_objLorvaDexNSEFAOTouchline.m_nMinimumLotQuantity;
            }
            
            m_nPrevATP = f_objLorvaDexNSEFAOTouchline.m_nPrevATP;
            m_nPreviousToPreviousDayOI = f_objLorvaDexNSEFAOTouchline.m_nPreviousToPreviousDayOI;
            m_nPreviousToPreviousDayClose = f_objLorvaDexNSEFAOTouchline.m_nPreviousToPreviousDayClose;
            m_nHistoricalLTP = f_objLorvaDexNSEFAOTouchline.m_nHistoricalLTP;
            m_nHistoricalOI = f_objLorvaDexNSEFAOTouchline.m_nHistoricalOI;
            // The two turnover accumulators start at zero, so the ATP blocks below are skipped
            // when the matching indicator record is absent.
            double l_dblOneHourTurnover = 0;
            double l_dblSinceOpenTurnOver = 0;
            // Only the first m_nNoOfRecords entries of the indicator array are read, and the array
            // must hold at least that many. Records with a value of zero are skipped entirely.
            for (int i = 0; i < f_objLorvaDexNSEFAOTouchline.m_nNoOfRecords; i++)
            {
                if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues != 0)
                {
                    // A value of -1 is turned into 0 before use, and it is written back into the
                    // caller's indicator array, so the source object is changed by this call.
                    if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == -1)
                    {
                        f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = 0;
                    }
                    switch (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType)
                    {
                        case (int)eNSEFONetworkIndicatorType.NumberOfLast30Minutes:
                            // The indicator value is subtracted from the total traded quantity.
                            // For example, a total of 10000 and an indicator of 8500 give a window
                            // volume of 1500. A -1 indicator, now 0, yields the whole total.
                            m_nLast30MinVol = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                            break;
                        case (int)eNSEFONetworkIndicatorType.TurnoverLast30Minutes:
                            // Window turnover is total quantity times ATP, minus the indicator
                            // value, divided by 100, all in double arithmetic to avoid integer
                            // overflow. The result goes into l_dblOneHourTurnover, which feeds
                            // m_nLast30MinATP below.
                            l_dblOneHourTurnover = ((Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice)) - f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues) / 100;
                            break;
                        case (int)eNSEFONetworkIndicatorType.OpenInterestLast30Minutes:
                            // A zero open interest, including one that came in as -1, is stored as
                            // -1 instead of 0.
                            m_nLast30MinOI = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == 0)
                                m_nLast30MinOI = -1;
                            break;
                        // The one-hour volume uses the same subtraction as the 30-minute case,
                        // taking the difference from the total traded quantity.
                        case (int)eNSEFONetworkIndicatorType.NumberOfLastOneHour:
                            m_nLastOneHourVol = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;                        
                            break;
                        case (int)eNSEFONetworkIndicatorType.TurnoverLastOneHour:
                            // This turnover lands in l_dblSinceOpenTurnOver, which later divides
                            // by m_nLastOneHourVol to give m_nLastOneHourATP.
                            l_dblSinceOpenTurnOver = ((Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice)) - f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues) / 100;
                            break;
                        case (int)eNSEFONetworkIndicatorType.OpenInterestLastOneHour:
                            // As in the 30-minute case, a zero one-hour open interest is stored as
                            // -1.
                            m_nLastOneHourOI = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                            if (f_objLorvaDexNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == 0)
                                m_nLastOneHourOI = -1;
                            break;
                    }
                }
            }
            int l_nTickSize = f_objLorvaDexNSEFAOTouchline.m_nTickSize;
            // The average price is worked out only when both volume and turnover are positive, so
            // the division never uses a zero volume.
            if (m_nLast30MinVol > 0 && l_dblOneHourTurnover > 0)
            {
                m_nLast30MinATP = l_dblOneHourTurnover / m_nLast30MinVol;
                // Formatting to "0.00" and parsing the text back rounds the average to two
                // decimals before the tick adjustment.
                string l_strATP = m_nLast30MinATP.ToString("0.00");
                double l_dblATP = Convert.ToDouble(l_strATP);
                // The tick step runs only for tick sizes from 2 to 100. A tick of 0 or 1, or any
                // tick above 100, leaves the two-decimal average unchanged.
                if (l_dblATP != 0 && l_nTickSize != 0 && l_nTickSize != 1 && l_nTickSize <= 100)
                {
                    // Convert.ToInt32 rounds to the nearest whole number rather than truncating,
                    // so the fraction can be negative. For example, 123.47 with tick 5 gives 123
                    // and 47, then 9.4 rounded to 9, then 0.45, so the result is 123.45. Likewise
                    // 123.57 gives 124 and -43, then -8.6 rounded to -9, then -0.45, so the result
                    // is 123.55.
                    int dblATP = Convert.ToInt32(l_dblATP);
                    l_dblATP = (l_dblATP - dblATP) * 100;
                    l_dblATP = l_dblATP / l_nTickSize;
                    l_dblATP = Math.Round(l_dblATP);
                    l_dblATP = l_dblATP * l_nTickSize / 100;
                    l_dblATP = dblATP + l_dblATP;
                    m_nLast30MinATP = l_dblATP;
                }
            }

            // The same tick rounding is applied to the one-hour average. Both averages share the
            // one tick size read above.
            if (m_nLastOneHourVol > 0 && l_dblSinceOpenTurnOver > 0)
            {
                m_nLastOneHourATP = l_dblSinceOpenTurnOver / m_nLastOneHourVol;
                string l_strSinceOpenATP = m_nLastOneHourATP.ToString("0.00");
                double l_dblSinceOpenATP = Convert.ToDouble(l_strSinceOpenATP);
                if (l_dblSinceOpenATP != 0 && l_nTickSize != 0 && l_nTickSize != 1 && l_nTickSize <= 100)
                {
                    int dblSinceOpenATP = Convert.ToInt32(l_dblSinceOpenATP);
                    l_dblSinceOpenATP = (l_dblSinceOpenATP - dblSinceOpenATP) * 100;
                    l_dblSinceOpenATP = l_dblSinceOpenATP / l_nTickSize;
                    l_dblSinceOpenATP = Math.Round(l_dblSinceOpenATP);
                    l_dblSinceOpenATP = l_dblSinceOpenATP * l_nTickSize / 100;
                    l_dblSinceOpenATP = dblSinceOpenATP + l_dblSinceOpenATP;
                    m_nLastOneHourATP = l_dblSinceOpenATP;
                }
            }

            // The put/call ratio is PE over CE, rounded to two places, with a zero CE giving 0
            // instead of dividing by zero. For example, 300 over 200 gives 1.5.
            if (f_objLorvaDexNSEFAOTouchline.m_nCEForExp != 0)
            {
                m_nPCRatioExp = Math.Round(Convert.ToDouble((Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nPEForExp) / Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nCEForExp))), 2);
            }
            else
            {
                m_nPCRatioExp = 0;
            }
            if (f_objLorvaDexNSEFAOTouchline.m_nCEForAllExp != 0)
            {
                m_nPCRatioCum = Math.Round(Convert.ToDouble((Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nPEForAllExp) / Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nCEForAllExp))), 2);
            }
            else
            {
                m_nPCRatioCum = 0;
            }
            // The stored N-day sum plus today's last trade is divided by (N+1) times 100. For
            // example, a 19-day sum of 1900000 plus an LTP of 100000 gives 2000000 / 2000 = 1000.
            // A zero sum or a zero LTP gives 0.
            if (f_objLorvaDexNSEFAOTouchline.m_nSumOf19Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf19Days = (f_objLorvaDexNSEFAOTouchline.m_nSumOf19Days + m_nLastTradeRate) / 2000d;
            }
            else
            {
                m_nSumOf19Days = 0;
            }
            // The 49-day, 99-day and 199-day values follow the same rule with divisors of 5000,
            // 10000 and 20000.
            if (f_objLorvaDexNSEFAOTouchline.m_nSumOf49Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf49Days = (f_objLorvaDexNSEFAOTouchline.m_nSumOf49Days + m_nLastTradeRate) / 5000d;
            }
            else
            {
                m_nSumOf49Days = 0;
            }
            if (f_objLorvaDexNSEFAOTouchline.m_nSumOf99Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf99Days = (f_objLorvaDexNSEFAOTouchline.m_nSumOf99Days + m_nLastTradeRate) / 10000d;
            }
            else
            {
                m_nSumOf99Days = 0;
            }
            if (f_objLorvaDexNSEFAOTouchline.m_nSumOf199Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf199Days = (f_objLorvaDexNSEFAOTouchline.m_nSumOf199Days + m_nLastTradeRate) / 20000d;
            }
            else
            {
                m_nSumOf199Days = 0;
            }
        }
        #endregion

        #region CopyFrom Function for NSEFAOSpreadTouchline
        /// <summary>
        /// CopyFrom Function for NSEFAOSpreadTouchline Structure
        /// </summary>
        /// <param name="f_objLorvaDexNSEFAOTouchline"></param>
        public void CopyFrom(CTickerPlantNSEFAOSpreadTouchline f_objLorvaDexNSEFAOTouchline)
        {
            // The spread overload fills the row from leg-one fields (FT code, instrument, option,
            // symbol, first expiry and strike), plus the price differences and totals of the
            // spread.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEFAOTouchline.m_nFTCode1;
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btInstrument1, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType1, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSymbol1, 0, m_btSymbol, 0, 11);
            m_nExpiryDate = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate1;
            m_nContractExpiry = m_nExpiryDate;
            // High, low, open and close are filled from the spread's price-difference fields, not
            // from absolute prices.
            m_nHighRate = f_objLorvaDexNSEFAOTouchline.m_nDayHighPriceDifference;
            m_nLowRate = f_objLorvaDexNSEFAOTouchline.m_nDayLowPriceDifference;
            m_nCloseRate = f_objLorvaDexNSEFAOTouchline.m_nClosePriceDifference;
            m_nOpenRate = f_objLorvaDexNSEFAOTouchline.m_nOpeningPriceDifference;
            m_nLastTradeRate = f_objLorvaDexNSEFAOTouchline.m_nClosePriceDifference;
            m_nStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice1 / 100d, 2);
            m_nPreviousCloseRate = f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice;
            m_nTradedVolume = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty;
            // Best buy and sell come from the spread's own best-price block and go into slot 0,
            // the same slot the other overloads use.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice;
            m_nContractType = f_objLorvaDexNSEFAOTouchline.m_nContractType;
            string l_strSymbol = "";
            DateTime dt = new DateTime(1980, 1, 1);
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType1) != "XX")
            {
                CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType1);
            }
            if (m_nStrikePrice != 0)
            {
                Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice1 / 100d, 2).ToString("0.00");
            }
            // The spread symbol reads as symbol, first-expiry month, a dash, second-expiry month,
            // a comma and second-expiry two-digit year, all upper-case. An empty trimmed symbol
            // leaves the text and m_btSymbolInfo empty.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol1) != "")
            {
                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol1) +
                " " + dt.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate1).ToString("MMM").ToUpper() + "-" + dt.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate2).ToString("MMM").ToUpper() + "," +
                dt.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate2).ToString("yy").ToUpper();
            }

            // --- Setting Symbol Info--------
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbol);
            m_nMsgType = 1;

            // Unlike the plain touchline, week high and low here are copied straight from the feed
            // with no comparison against today's prices.
            m_nTotalBuyQty = f_objLorvaDexNSEFAOTouchline.m_nTotalBuyQuantity;
            m_nTotalSellQty = f_objLorvaDexNSEFAOTouchline.m_nTotalSellQuantity;
            m_nPrevHigh = f_objLorvaDexNSEFAOTouchline.m_nPrevHighPrice;
            m_nPrevOpen = f_objLorvaDexNSEFAOTouchline.m_nPrevOpenPrice;
            m_nPrevLow = f_objLorvaDexNSEFAOTouchline.m_nPrevLowPrice;
            m_nPrevTotalTradeValue = f_objLorvaDexNSEFAOTouchline.m_nPrevTotalTradeValue;
            m_nPrevVolume = f_objLorvaDexNSEFAOTouchline.m_nPrevTotalTradedQty;
            Week52HighPrice = f_objLorvaDexNSEFAOTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexNSEFAOTouchline.m_nWeek52LowPrice;
            WeekHighPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekHighPrice;
            WeekLowPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekLowPrice;
        }
        #endregion

        #region CopyFrom Function for BSECOM
        /// <summary>
        /// CopyFrom Function for BSECOM Structure
        /// </summary>
        /// <param name="l_objLorvaDexBSECOMMarketPictureDetail"></param>
        public void CopyFrom(CTickerPlantBSECOMMarketPictureDetail l_objLorvaDexBSECOMMarketPictureDetail)
        {
            // Fills this row from a commodity market picture; any exception inside is passed on
            // to the caller.
            try
            {
                // The header is copied first, as in the NSE overloads, before the commodity
                // fields.
                m_objLorvaDexMsgHeader.CopyFrom(l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader);

                m_nFTCode = l_objLorvaDexBSECOMMarketPictureDetail.m_nFTCode;
                m_nScripCode = l_objLorvaDexBSECOMMarketPictureDetail.m_nScripCode;
                // The commodity symbol copies 13 bytes rather than 11, and the 26-byte price
                // quotation unit goes into a buffer only this overload fills.
                Buffer.BlockCopy(l_objLorvaDexBSECOMMarketPictureDetail.m_btInstrumentType, 0, m_btInstrument, 0, 7);
                Buffer.BlockCopy(l_objLorvaDexBSECOMMarketPictureDetail.m_btOptionType, 0, m_btOptionType, 0, 3);
                Buffer.BlockCopy(l_objLorvaDexBSECOMMarketPictureDetail.m_btPriceQuotationUnit, 0, m_btBSECOMPriceQuotationUnit, 0, 26);
                Buffer.BlockCopy(l_objLorvaDexBSECOMMarketPictureDetail.m_btSymbol, 0, m_btSymbol, 0, 13);
                m_nExpiryDate = l_objLorvaDexBSECOMMarketPictureDetail.m_nExpiryDate;
                m_nContractExpiry = m_nExpiryDate;
                m_nHighRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nHighRate;
                m_nAverageTradedPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeightedAverage;
                m_nLowRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nLowRate;
                m_nCloseRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nCloseRate;
                m_nOpenRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nOpenRate;
                m_nLastTradeRate = l_objLorvaDexBSECOMMarketPictureDetail.m_nLastTradeRate;
                // Dividing by 1 and rounding to four places keeps the raw strike in
                // m_nStrikePrice. Only the display string below is scaled by 10000.
                m_nStrikePrice = Math.Round(l_objLorvaDexBSECOMMarketPictureDetail.m_nStrikePrice / 1d, 4);
                m_nPreviousCloseRate = l_objLorvaDexBSECOMMarketPictureDetail.m_nPreviousCloseRate;
                m_nTradedVolume = l_objLorvaDexBSECOMMarketPictureDetail.m_nTradedVolume;
                m_nTotalBuyQty = l_objLorvaDexBSECOMMarketPictureDetail.m_nTotalBuyQty;
                m_nTotalSellQty = l_objLorvaDexBSECOMMarketPictureDetail.m_nTotalSellQty;
                m_nPreviousOpenInterest = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevOpenInterest;
                // The price multiplier is fixed at 0.01 for rows filled from this structure.
                m_nPriceMultiplier = 0.01;
                Week52HighPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeek52HighPrice;
                Week52LowPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeek52LowPrice;
                m_nPrevWAP = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevWAP;
                m_nPrevNoOfTrades = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevNoOfTrades;
                m_nPrevOpen = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevOpenPrice;
                m_nPrevLow = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevLowPrice;
                m_nPrevHigh = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevHighPrice;
                m_nMarketLot = l_objLorvaDexBSECOMMarketPictureDetail.m_nMarketLot;
                m_nPrevATP = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevATP;
                m_nPreviousToPreviousDayClose = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevClosePrice;
                m_nPrevTotalTradeValue = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevTotalTradeValue;
                m_nPrevSettlementPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevSettlementPrice;
                m_nMonthHighPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nMonthHighPrice;
                m_nMonthLowPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nMonthLowPrice;
                m_nWeekClosePrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeekClosePrice;
                m_nWeekHighPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeekHighPrice;
                m_nWeekLowPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nWeekLowPrice;
                m_nPrevSettlementPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevSettlementPrice;
                m_nPriceMultiplier = 0.01;
                m_nLastTradedQty = l_objLorvaDexBSECOMMarketPictureDetail.m_nLastTradeQty;
                LifeTimeLowPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nLifeTimeLowPrice;
                LifeTimeHighPrice = l_objLorvaDexBSECOMMarketPictureDetail.m_nLifeTimeHighPrice;
                m_nPriceQuoteQuantity = l_objLorvaDexBSECOMMarketPictureDetail.m_nPriceQuotationQty;
                m_nTradedValue = l_objLorvaDexBSECOMMarketPictureDetail.m_nTradedValue;
                // Turnover and traded value both take the feed's traded value unchanged, with none
                // of the divide-by-10 step used for NSE.
                m_nTotalTurnover = l_objLorvaDexBSECOMMarketPictureDetail.m_nTradedValue;
                m_nPrevVolume = l_objLorvaDexBSECOMMarketPictureDetail.m_nPrevTotalTradedQty;
                // Only level 0 of the feed's best buy/sell array is copied, so that array must
                // have at least one entry.
                m_objBestBuySell[0].m_nBuyQty = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyQty;
                m_objBestBuySell[0].m_nSellQty = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellQty;
                m_objBestBuySell[0].m_nSellRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellRate;
                m_objBestBuySell[0].m_nBuyRate = l_objLorvaDexBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyRate;
                string strSymbol = "";
                string strOption = "";
                string strStrike = "";
                DateTime dt = new DateTime(1980, 1, 1);
                if (CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSECOMMarketPictureDetail.m_btOptionType) != "XX")
                {
                    strOption = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSECOMMarketPictureDetail.m_btOptionType);
                }
                // A non-zero strike is shown with four decimals after dividing by 10000. For
                // example, a raw 12345678 becomes "1234.5678".
                if (m_nStrikePrice != 0)
                {
                    double dblStr = Math.Round(l_objLorvaDexBSECOMMarketPictureDetail.m_nStrikePrice / 10000d, 4);
                    strStrike = dblStr.ToString("0.0000");
                }
                // There is no empty-symbol check here, so an empty symbol still gives text that
                // starts with a space followed by the formatted expiry.
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSECOMMarketPictureDetail.m_btSymbol) +
                    " " + dt.AddSeconds(l_objLorvaDexBSECOMMarketPictureDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrike + " " +
                    strOption;

                // --- Setting Symbol Info--------
                m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbol);
                // The message type is set to 1 only after the symbol bytes are built. An exception
                // earlier in the block leaves it at its previous value.
                m_nMsgType = 1;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
