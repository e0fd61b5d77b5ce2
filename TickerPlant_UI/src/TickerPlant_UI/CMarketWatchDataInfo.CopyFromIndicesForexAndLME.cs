/*
 * Fills a market-watch record from five feed message types through overloads of CopyFrom: an NCDEX
 * index, an NSE multiple-indices broadcast, an international FOREX touchline, an LME touchline and
 * a contributor FOREX touchline. Each overload first copies the message header, then maps prices,
 * symbols and history fields onto this object's own fields and sets m_nMsgType, to 2 for the two
 * index types and to 1 for the three touchlines. The NSE overload also merges the day's high and
 * low into week and month extremes and turns running sums into averages. The LME overload rebuilds
 * symbol and time text buffers. For composite symbols, the contributor overload builds a holiday
 * list from forex holiday data and derives a spot date and a contract expiry from it. Any field an
 * overload does not assign keeps the value it already held.
 */
using System;
using System.Data;
using System.Text;

using TickerPlant_Common;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;



namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {               
        /// <summary>
        /// Copies an NCDEX index record: close, previous close, market type and the index price as
        /// last trade rate. High, low, open, volumes and depth are not touched here, so they keep
        /// whatever this object held before.
        /// </summary>
        public void CopyFrom(CTickerPlantNCDEXIndex f_objLorvaDexNCDEXIndex)
        {
            ///*MSGHeader*/
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCDEXIndex.m_objTickerPlantMsgHeader);
            this.m_nCloseRate = f_objLorvaDexNCDEXIndex.m_nIndexClosePrice;
            this.m_nFTCode = f_objLorvaDexNCDEXIndex.m_nFTCode;
            this.m_nPreviousCloseRate = f_objLorvaDexNCDEXIndex.m_nIndexPreviousClosePrice;
            this.m_btMarketType = f_objLorvaDexNCDEXIndex.m_btMarketType;
            this.m_nLastTradeRate = f_objLorvaDexNCDEXIndex.m_nIndexPrice;
            // The same 11 symbol bytes go into both m_btSymbol and m_btSymbolInfo.
            // Buffer.BlockCopy throws ArgumentException if either the source or a destination
            // array is shorter than 11 bytes.
            Buffer.BlockCopy(f_objLorvaDexNCDEXIndex.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNCDEXIndex.m_btSymbol, 0, this.m_btSymbolInfo, 0, 11);
            this.m_nMsgType = 2;
        }

        /// <summary>
        /// Copies an NSE multiple-indices broadcast. The current index value becomes the last trade
        /// rate, and several later steps read that value back, so the steps in this method must
        /// keep their order.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQMultipleIndicesBcast f_objLorvaDexNSEEQMultipleIndicesBcast)
        {
            ///*MSGHeader*/
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader);
            this.m_nCloseRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCloseIndexValue;
            this.m_nFTCode = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nFTCode;
            this.m_nPreviousCloseRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex;
            this.m_nLastTradeRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCurrentIndexValue;
            this.m_nHighRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue;
            this.m_nLowRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
            this.m_nPercentNetChange = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPercentChange;
            this.m_nOpenRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            // The index name fills 51 bytes of both the symbol buffer and the symbol-info buffer;
            // both destinations must be at least 51 bytes long.
            Buffer.BlockCopy(f_objLorvaDexNSEEQMultipleIndicesBcast.m_btIndexName, 0, this.m_btSymbol, 0, 51);
            Buffer.BlockCopy(f_objLorvaDexNSEEQMultipleIndicesBcast.m_btIndexName, 0, this.m_btSymbolInfo, 0, 51);
            Week52HighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nWeek52LowPrice;
            this.m_nPrevHigh = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevLow;
            this.m_nPrevOpen = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevOpen;
            this.m_nPreviousToPreviousDayClose = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPreviousToPreviousDayClose;
            this.m_nWeek52HighMsgTimeStamp = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nWeek52LowMsgTimeStamp;
            this.m_nMsgType = 2;

            LifeTimeHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLifeTimeHighPrice;
            LifeTimeLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLifeTimeLowPrice;
            m_nLifeTimeHighMsgTimeStamp = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLifeTimeLowMsgTimeStamp;
            m_nBuyVolume = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nBuyVolume;
            m_nSellVolume = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSellVolume;
            m_nDatedColumn1 = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn1;
            m_nDatedColumn2 = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn2;
            m_nDatedColumn3 = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn3;
            m_nDatedColumn4 = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn4;
            m_nDatedColumn5 = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn5;
            // A zero calendar-week open is treated as not yet set and falls back to today's open
            // index value. For example, a week open of 0 with an open index value of 17500 stores
            // 17500.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkOpenPrice != 0)
            {
                m_nCalnWkOpenPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkOpenPrice;
            }
            else
            {
                // If it is zero, assign the open rate
                m_nCalnWkOpenPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            }
            // Merges today's high into the week high. Only a positive high can replace the stored
            // value, and only when it is greater. With a week high of 18000 and a day high of
            // 18200 the result is 18200; with a day high of 0 the stored 18000 is kept.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue > 0)
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkHighPrice < f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue)
                {
                    m_nCalnWkHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue;
                }
                else
                {
                    m_nCalnWkHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkHighPrice;
                }
            }
            else
            {
                m_nCalnWkHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkHighPrice;
            }

            // Merges today's low into the week low, and a stored week low of zero counts as unset.
            // With a week low of 0 and a day low of 950, the first test (0 > 950) fails and the
            // second (0 != 0) fails, so 950 is stored. With a week low of 900 and a day low of
            // 950, 900 is kept. If both values are zero, zero is stored.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue > 0)
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice > f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue)
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
                else if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice != 0)
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice;
                }
                else
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
            }
            else
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice != 0)
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice;
                }
                else
                {
                    m_nCalnWkLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
            }
            // The week close is copied as is, with no fallback, unlike the open.
            m_nCalnWkClosePrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCalnWkClosePrice;
            // Same fallback rule as the week open: a zero month open takes today's open index
            // value.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthOpenPrice != 0)
            {
                m_nMonthOpenPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthOpenPrice;
            }
            else
            {
                m_nMonthOpenPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            }
            m_nMonthClosePrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthClosePrice;
            // Same merge rule as the week high, applied to the month high.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue > 0)
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthHighPrice < f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue)
                {
                    m_nMonthHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue;
                }
                else
                {
                    m_nMonthHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthHighPrice;
                }
            }
            else
            {
                m_nMonthHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthHighPrice;
            }
            // Same merge rule as the week low, applied to the month low; a zero month low counts
            // as unset.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue > 0)
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthLowPrice > f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue)
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
                else if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthLowPrice != 0)
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthLowPrice;
                }
                else
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
            }
            else
            {
                if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthLowPrice != 0)
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nMonthLowPrice;
                }
                else
                {
                    m_nMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
            }
            // Adds the last trade rate set earlier in this method to the 19-day sum, giving 20
            // values, then divides by 20 and by 100. For example, a sum of 190000 and a last trade
            // rate of 10000 give 200000 / 2000 = 100.0. If either input is zero, the result is 0
            // rather than a partial average.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf19Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf19Days = (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf19Days + m_nLastTradeRate) / (double)(20 * 100);
            }
            else
            {
                m_nSumOf19Days = 0;
            }
            // Same pattern over 50 values, using the 49-day sum plus the last trade rate, divided
            // by 50 and by 100; the later blocks use 100 and 200 values.
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf49Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf49Days = (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf49Days + m_nLastTradeRate) / (double)(50 * 100);
            }
            else
            {
                m_nSumOf49Days = 0;
            }
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf99Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf99Days = (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf99Days + m_nLastTradeRate) / (double)(100 * 100);
            }
            else
            {
                m_nSumOf99Days = 0;
            }
            if (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf199Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf199Days = (f_objLorvaDexNSEEQMultipleIndicesBcast.m_nSumOf199Days + m_nLastTradeRate) / (double)(200 * 100);
            }
            else
            {
                m_nSumOf199Days = 0;
            }
            // Previous week and month extremes are copied as is, without the merging applied to
            // the current week and month.
            m_nPrevWeekHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevWeekHighPrice;
            m_nPrevWeekLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevWeekLowPrice;
            m_nPrevMonthHighPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevMonthHighPrice;
            m_nPrevMonthLowPrice = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevMonthLowPrice;
        }


        /// <summary>
        /// Copies an international FOREX touchline: OHLC comes from its nested OHLC object, and the
        /// last traded rate and time, previous close, exchange symbol, source names and 52-week
        /// fields follow.
        /// </summary>
        public void CopyFrom(CTickerPlantIntlFOREXTouchline f_objLorvaDexIntlFOREXTouchline)
        {
            /*MSGHeader*/
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexIntlFOREXTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;
            this.m_nOpenRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
            this.m_nLastTradeRate = f_objLorvaDexIntlFOREXTouchline.m_nLastTradedRate;
            this.m_nLastTradedTime = f_objLorvaDexIntlFOREXTouchline.m_nLastTradedTime;
            this.m_nPreviousCloseRate = f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            // The feed sends the multiplier as a power of ten, and this object stores its
            // reciprocal as a double. A feed value of 2 gives 1 / 10^2 = 0.01, and a feed value of
            // 0 gives 1.
            this.m_nPriceMultiplier = (1 / System.Math.Pow(10, f_objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
            this.m_nNetChange = f_objLorvaDexIntlFOREXTouchline.m_nNetChange;
            this.m_nPercentNetChange = f_objLorvaDexIntlFOREXTouchline.m_nPercentNetChange;
            // Only the first best buy/sell level receives rates here. Its quantities and the
            // deeper levels keep their previous values, and m_objBestBuySell[0] must already
            // exist.
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexIntlFOREXTouchline.m_nBidRate;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexIntlFOREXTouchline.m_nAskRate;


            System.String lstrSymbol = "";
            // The exchange symbol is trimmed of trailing nulls and split on backslashes. Split
            // always returns at least one element, so strSymbolArray[0] below is always present.
            string[] strSymbolArray = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol).ToString().Split('\\');
            if (strSymbolArray.Length > 1)
            {
                // With two or more parts, all leading 'F' characters are removed from the first
                // part and it is joined to the second part with a space. For example, "FEUR\USD"
                // becomes "EUR USD"; any parts after the second are dropped.
                lstrSymbol = strSymbolArray[0].TrimStart('F') + " " + strSymbolArray[1];
            }
            else
            {
                // With a single part, only a leading "S" is handled, by dropping that one
                // character: "SEURUSD" becomes "EURUSD". Any other single-part symbol leaves
                // lstrSymbol empty.
                if (strSymbolArray[0].ToString().StartsWith("S"))
                {
                    string strFOREXName = strSymbolArray[0].ToString().Substring(1);
                    lstrSymbol = strFOREXName;
                }
            }
            // The symbol-info array is replaced, not overwritten, so its length equals the text
            // length. When no rule above matched, it becomes a zero-length array.
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbol);
            this.m_nMsgType = 1;

            // The long source name takes 101 bytes and the short one 7; source and destination
            // arrays must be at least that long.
            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btSourceName, 0, this.m_btSource, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btShortSourceName, 0, this.m_btShortSource, 0, 7);

            Week52HighPrice = f_objLorvaDexIntlFOREXTouchline.m_nWeek52Highprice;
            Week52LowPrice = f_objLorvaDexIntlFOREXTouchline.m_nWeek52Lowprice;
            this.m_nPrevHigh = f_objLorvaDexIntlFOREXTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexIntlFOREXTouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objLorvaDexIntlFOREXTouchline.m_nPrevOpen;
            this.m_nWeek52HighMsgTimeStamp = f_objLorvaDexIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objLorvaDexIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp;
        }

        /// <summary>
        /// Copies an LME touchline: OHLC from its nested object, trade and volume figures, open
        /// interest, strike data, five depth levels, symbol buffers, detail text and previous-day
        /// values.
        /// </summary>
        public void CopyFrom(CTickerPlantLMETouchline f_objLorvaDexLMETouchline)
        {
            ///*MSGHeader*/
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader);
            this.m_nCloseRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate;
            this.m_nHighRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
            this.m_nOpenRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate;
            this.m_nFTCode = f_objLorvaDexLMETouchline.m_nFTCode;

            this.m_nLastTradeRate = f_objLorvaDexLMETouchline.m_nLastTradedRate;
            this.m_nLastTradedTime = f_objLorvaDexLMETouchline.m_nLastTradedTime;
            this.m_nLastTradedQty = f_objLorvaDexLMETouchline.m_nLastTradedVolume;
            this.m_nNetChange = f_objLorvaDexLMETouchline.m_nNetChange;
            this.m_nOpenInterest = f_objLorvaDexLMETouchline.m_nOpenInterest;
            this.m_nPercentNetChange = f_objLorvaDexLMETouchline.m_nPercentNetChange;
            this.m_nPreviousCloseRate = f_objLorvaDexLMETouchline.m_nPreviousCloseRate;
            // Same power-of-ten conversion as the FOREX touchline: a feed value of 3 stores 0.001.
            this.m_nPriceMultiplier = (1 / System.Math.Pow(10, f_objLorvaDexLMETouchline.m_nPriceMultiplier));
            this.m_nStrikePrice = f_objLorvaDexLMETouchline.m_nStrikePrice;
            this.m_nStrikePriceMultiplier = f_objLorvaDexLMETouchline.m_nStrikePriceMultiplier;
            this.m_nTradedVolume = f_objLorvaDexLMETouchline.m_nTotalVolumeTraded;

            System.String strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btInstrumentName);
            // For the three forward instrument names, the contract expiry is not copied, so
            // m_nContractExpiry keeps its earlier value. All other instruments overwrite it.
            if (!(strInstrumentName.Equals("FWD OFFICIAL")) && !(strInstrumentName.Equals("FWD UNOFFICIAL")) && !(strInstrumentName.Equals("FWD OUTRIGHT")))
            {
                this.m_nContractExpiry = f_objLorvaDexLMETouchline.m_nContractExpiry;
            }
            // Copies five depth levels of bid/ask rate and volume. Both the source array and
            // m_objBestBuySell must hold at least five non-null entries, or this loop throws.
            for (int lnI = 0; lnI < 5; lnI++)
            {
                this.m_objBestBuySell[lnI].m_nBuyRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[lnI].m_nBidRate;
                this.m_objBestBuySell[lnI].m_nSellRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[lnI].m_nAskRate;
                this.m_objBestBuySell[lnI].m_nBuyQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[lnI].m_nBidVolume;
                this.m_objBestBuySell[lnI].m_nSellQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[lnI].m_nAskVolume;
            }
            // The symbol and exchange symbol take 21 bytes each and the option type 3 bytes, so
            // the destination buffers must be at least that size.
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);

            System.String lstrSymbol          = "";
            string lstrExchangeSymbol         = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btExchangeSymbol);
            string strSymbolDetailInfo        = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btSymbolDetailInfo);
            string strCurrencyName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btCurrencyName);
            if ("AGG.TOTAL".Equals(strCurrencyName))
            {
                strCurrencyName = "AGG.TOTAL";
            }
            else if ("EURO".Equals(strCurrencyName))
            {
                strCurrencyName = "EURO";
            }
            else if ("STERLING".Equals(strCurrencyName))
            {
                strCurrencyName = "STERLING";
            }
            else if ("JPY".Equals(strCurrencyName))
            {
                strCurrencyName = "JPY";
            }
            else if ("USD".Equals(strCurrencyName))
            {
                strCurrencyName = "USD";
            }
            // The three forward names are shortened to the text after "FWD "; the other listed
            // names map to themselves, and unlisted names pass through unchanged.
            if ("FWD OFFICIAL".Equals(strInstrumentName))
            {
                strInstrumentName = "OFFICIAL";
            }
            else if ("FWD UNOFFICIAL".Equals(strInstrumentName))
            {
                strInstrumentName = "UNOFFICIAL";
            }

            else if ("FWD OUTRIGHT".Equals(strInstrumentName))
            {
                strInstrumentName = "OUTRIGHT";
            }
            else if ("OPTION".Equals(strInstrumentName))
            {
                strInstrumentName = "OPTION";
            }
            else if ("TAPO".Equals(strInstrumentName))
            {
                strInstrumentName = "TAPO";
            }
            else if ("WAREHOUSE".Equals(strInstrumentName))
            {
                strInstrumentName = "WAREHOUSE";
            }

            lstrSymbol = strSymbolDetailInfo;
            // When detail text is present, it becomes the symbol info and the raw 201 bytes are
            // copied. When it is empty, the detail buffer is cleared and keeps its length.
            if (strSymbolDetailInfo != "")
            {
                // m_btSymbolInfo is replaced by a new array sized to the trimmed detail text,
                // while the detail buffer gets the full 201 raw bytes. When the text is empty,
                // m_btSymbolInfo keeps its previous value.
                this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbol);
                Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btSymbolDetailInfo, 0, this.m_btSymbolDetailInfo, 0, 201);
            }
            else
            {
                Array.Clear(this.m_btSymbolDetailInfo, 0, this.m_btSymbolDetailInfo.Length);
            }
            // Copies the whole source instrument-name array, so m_btInstrument must be at least as
            // long as it, or BlockCopy throws.
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, f_objLorvaDexLMETouchline.m_btInstrumentName.Length);
            // A zero traded time leaves the text buffer unchanged. Otherwise the buffer is cleared
            // before the copy, so a shorter number does not leave trailing digits from an earlier,
            // longer one; for example, writing "945" over "12345" would otherwise read "94545".
            if (f_objLorvaDexLMETouchline.m_nLastTradedTime != 0)
            {
                byte[] LastTradedTime = System.Text.Encoding.ASCII.GetBytes((f_objLorvaDexLMETouchline.m_nLastTradedTime.ToString()).ToUpper());
                Array.Clear(this.m_btLastTradedTime, 0, this.m_btLastTradedTime.Length);
                Buffer.BlockCopy(LastTradedTime, 0, this.m_btLastTradedTime, 0, LastTradedTime.Length);
            }
            // Previous-day high, low, open, open interest and volume are copied directly from the
            // touchline.
            this.m_nPrevHigh = f_objLorvaDexLMETouchline.m_nPreviousHighRate;
            this.m_nPrevLow = f_objLorvaDexLMETouchline.m_nPreviousLowRate;
            this.m_nPrevOpen = f_objLorvaDexLMETouchline.m_nPreviousOpenRate;
            this.m_nPreviousOpenInterest = f_objLorvaDexLMETouchline.m_nPrevOpenInterest;
            this.m_nPrevVolume = f_objLorvaDexLMETouchline.m_nPrevTotalVolumeTraded;
            this.m_nMsgType = 1;
        }
              

        /// <summary>
        /// Copies a contributor FOREX touchline. For composite symbols it then works out a holiday
        /// list, a spot date and an expiry.
        /// </summary>
        public void CopyFrom(CLorvaDexTPContributorsFOREXTouchline f_objLorvaDexTPContributorsFOREXTouchline)
        {
            ///*MSGHeader*/
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
            this.m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
            if (f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == 5)
            {
                Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btDescription, 0, this.m_btSymbolInfo, 0, 65); //mkt Box name for DR since TMF value of compositename is "*"
            }
            else
            {
                Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, this.m_btSymbolInfo, 0, 41);
            }
            // Assigns the source's array reference rather than copying bytes, so this object and
            // the touchline share one m_btSource array. A later change to either array shows
            // through the other.
            this.m_btSource = f_objLorvaDexTPContributorsFOREXTouchline.m_btSource;
            // The same composite symbol bytes go to two places: 26 bytes to m_btSymbol here, and
            // 41 bytes to symbol info above when the instrument type is not 5.
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, this.m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btShortSymbol, 0, this.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btSourceShortName, 0, this.m_btShortSource, 0, 7);//new field added for mkt view
            this.m_nHighRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;
            this.m_nOpenRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
            this.m_nLastTradeRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedPrice;
            this.m_nLastTradedTime = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedTime;
            this.m_nPreviousCloseRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate;
            // The multiplier is taken directly, without the 1 / 10^n conversion used by the other
            // two touchline overloads.
            this.m_nPriceMultiplier = f_objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier;
            // Net change is computed here as close minus previous close, not copied from the feed.
            // A close of 8350 and a previous close of 8320 give 30.
            this.m_nNetChange = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice - f_objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate;
            this.m_nPercentNetChange = f_objLorvaDexTPContributorsFOREXTouchline.m_nPercentNetChange;
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice;
            this.m_nMsgType = 1;
            Week52HighPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Highprice;
            Week52LowPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Lowprice;
            this.m_nPrevHigh = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevOpen;
            this.m_nWeek52HighMsgTimeStamp = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp;


            // FOREX spot rates for India
            string lstrComposite = CCommonFunctions.RemoveTrailingNullChar(m_btSymbol);
            // Both strings are read back from this object's own buffers, so these lines must stay
            // after the symbol and short-source copies above.
            string strSrc = CCommonFunctions.RemoveTrailingNullChar(m_btShortSource);
            // A composite symbol needs "COMP" at positions 6 to 9 of the trimmed symbol, and the
            // length check keeps Substring(6, 4) from throwing. For example, "EURINRCOMP" passes,
            // while "EURCOMP" is too short and skips all spot and expiry work.
            if (lstrComposite.Contains("COMP") && lstrComposite.Length >= 10 && (lstrComposite.Substring(6, 4)) == "COMP")
            {
                StringBuilder strList = new StringBuilder();
                StringBuilder usList = new StringBuilder();
                StringBuilder fcList = new StringBuilder();

                // A new holiday builder is created on every composite message, so an earlier list
                // is discarded. If the holiday data has no tables, the list stays empty.
                m_strHolidayList = new StringBuilder();
                string dt = "";
                DataSet dsUSD, dsFC;
                DataView dvUSD = new DataView();
                DataView dvFC = new DataView();
                DataView dvINR = new DataView();
                DataSet ds = new DataSet();

                // To get the Forex holidays
                CUIFunctions.GetForexHolidays(ref ds);
                // Separate copies give each currency filter its own table and DefaultView. Setting
                // RowFilter on one view then leaves the filters set on the other two views intact.
                dsUSD = new DataSet();
                dsFC = new DataSet();
                dsUSD = ds.Copy();
                dsFC = ds.Copy();
                // Every filter reads Tables[0], so nothing below runs without at least one table;
                // the copies have the same table count as ds.
                if (ds.Tables.Count > 0)
                {

                    // Filtering as per our rules for USD
                    dvUSD = ds.Tables[0].DefaultView;
                    dvUSD.RowFilter = "sSymbol='USD'";
                    //End filter for USD

                    //Filter for INR
                    dvINR = dsUSD.Tables[0].DefaultView;
                    dvINR.RowFilter = "sSymbol='INR'";

                    // Filtering as per our rules for Foregin Composite Currency
                    string fc = lstrComposite.Substring(0, 3);
                    dvFC = dsFC.Tables[0].DefaultView;
                    dvFC.RowFilter = "sSymbol='" + fc + "'";
                    //End filter for Foregin Composite Currency

                    for (int i = 0; i < dvUSD.Count; i++)
                    {
                        // Each matching row's date goes through GetDates and is followed by '|'.
                        // Two USD rows therefore give "d1|d2|", with a trailing separator.
                        dt = GetDates(dvUSD[i]["dtDomesticFOREXHolidayDate"].ToString());
                        strList.Append(dt + "|");
                    }
                    dt = "";

                    for (int r = 0; r < dvINR.Count; r++)
                    {
                        dt = GetDates(dvINR[r]["dtDomesticFOREXHolidayDate"].ToString());
                        usList.Append(dt + "|");
                    }
                    dt = "";

                    for (int r = 0; r < dvFC.Count; r++)
                    {
                        dt = GetDates(dvFC[r]["dtDomesticFOREXHolidayDate"].ToString());
                        fcList.Append(dt + "|");
                    }
                    // m_strHolidayList variable holds the set of USD,INR and FX holidays
                    m_strHolidayList.Append(strList);
                    m_strHolidayList.Append(usList);
                    m_strHolidayList.Append(fcList);
                    DateTime dtInR, indianList, dtUs, dtPfX, dtSort, dtValid;
                    dtPfX = new DateTime();

                    // To calculate spot date
                    dtInR = GetValidSpotDate(System.DateTime.Today, m_strHolidayList);
                    dtInR = dtInR.AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                    dtPfX = dtInR;
                    indianList = dtInR.AddDays(1);
                    dtUs = GetValidDate(indianList, m_strHolidayList);
                    dtSort = GetValidDate(dtUs.AddDays(1), m_strHolidayList);
                    // Two candidates follow the spot date. dtUsd is the next date valid against
                    // the USD list alone. dtInr is found by two steps against the INR list: first
                    // from the day after the spot date, then from the day after that result.
                    DateTime dtUsd = GetValidDate(dtPfX.AddDays(1), strList);
                    DateTime dtForreign = GetValidDate(dtPfX.AddDays(1), usList);
                    DateTime dtInr = GetValidDate(dtForreign.AddDays(1), usList);
                    dtValid = new DateTime();
                    // Only the date parts are compared, and the later candidate wins; on a tie,
                    // dtUsd is taken.
                    if (DateTime.Compare(dtUsd.Date, dtInr.Date) >= 0)
                    {
                        dtValid = dtUsd;
                    }
                    else
                    {
                        dtValid = dtInr;
                    }
                    // The chosen candidate is checked once more against the full combined list
                    // before it is stored as the spot date.
                    m_dtCalculateSpotdate = GetValidDate(dtValid, m_strHolidayList);

                    // Generating expiry date

                    if (lstrComposite.Contains("ME"))
                    {
                        string strExchangeSymbol = "";
                        string strExpiry = "";
                        string strForexExpiry = "";

                        // Composites containing "ME" get their expiry text from
                        // FormatExchangeSymbol through the two ref strings. A non-empty strExpiry
                        // takes priority over strForexExpiry.
                        FormatExchangeSymbol(lstrComposite, ref strExchangeSymbol, ref strExpiry, ref strForexExpiry);
                        if (strExpiry != "")
                        {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // if the expiry text is not a date.
                            DateTime lDtExpiryDate = DateTime.Parse(strExpiry);
                            DateTime lDtValidDate = GetValidDscDateforMonthlySystem(lDtExpiryDate, m_strHolidayList);
                            DateTime lDtValidExpiryDate = new DateTime(1980, 1, 1);
                            // The expiry is stored as whole seconds since 1980-01-01. For example,
                            // 1980-01-11 gives 10 days, which is 864000 seconds. That count fits
                            // in an int only for dates up to early 2048.
                            TimeSpan lTsExpiryDateTimeSpan = lDtValidDate.Subtract(lDtValidExpiryDate);
                            m_nContractExpiry = (int)lTsExpiryDateTimeSpan.TotalSeconds;

                        }
                        else if (strForexExpiry != "")
                        {
                            // When no parseable date is produced, the expiry is kept as text, and
                            // m_nContractExpiry keeps its earlier value.
                            m_strForexExpiry = strForexExpiry;
                        }
                    }
                    else
                    {
                        string strMonth = "", strForexExpirydate = "";
                        int nvalidExpiryVal = 0;
                        // For other composites, GetMonthWiseDate fills a seconds value and a text
                        // expiry through ref parameters. A positive seconds value takes priority
                        // over the text.
                        GetMonthWiseDate(lstrComposite, ref strMonth, ref strForexExpirydate, ref nvalidExpiryVal);
                        if (nvalidExpiryVal > 0)
                        {
                            m_nContractExpiry = nvalidExpiryVal;
                        }
                        else if (strForexExpirydate != "")
                        {
                            // This branch is reached only when the seconds value is zero or
                            // negative. If the text is also empty, both expiry fields keep their
                            // earlier values.
                            m_strForexExpiry = strForexExpirydate;
                        }
                    }
                }
            }
        }
    }

}
