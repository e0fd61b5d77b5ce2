/*
 * Fills one market-watch record from four kinds of exchange message: an NSE corporate-bond
 * touchline, an NSE debt touchline, a BSE equity index reply and an MCX SE index message, each
 * through its own CopyFrom overload. Each overload copies the message header first, then scalar
 * prices and fixed-length byte fields, and sets m_nMsgType to 1 for the two NSE instrument
 * messages or 2 for the two index messages. Fields an overload does not write keep whatever an
 * earlier call left, so a reused record can hold values from different messages. The BSE overload
 * also derives weekly and monthly high and low values and scaled sums, and the corporate-bond
 * overload carries its last non-empty description across calls.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TickerPlant_Global;


namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {

        /// <summary>
        /// Copies a corporate-bond touchline into this record, substituting the last remembered
        /// description when the incoming one is empty.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline f_objLorvaDexNSECORPBONDTouchline)
        {

            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSECORPBONDTouchline.m_nFTCode;
            m_btMessageCode = f_objLorvaDexNSECORPBONDTouchline.m_btMessageCode;
            // Buffer.BlockCopy moves exactly 31 bytes, so it throws if either the source symbol
            // array or m_btSymbol is shorter or null; every fixed-count copy in this file behaves
            // the same way.
            Buffer.BlockCopy(f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbol, 0, m_btSymbol, 0, 31);
            // The description counts as present only if something remains after trailing null
            // characters are stripped; otherwise the else branch reuses what an earlier call
            // stored.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbolDescription) != "")
            {
                // The fresh 150-byte array is replaced on the next line by the message's own
                // array, so afterwards the field refers to the same array as the message rather
                // than to a separate copy.
                m_btFIMSymbolDescriptionTemp = new byte[150];
                m_btFIMSymbolDescriptionTemp = f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbolDescription;
                m_strFIMSymbolDescriptionTemp = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbolDescription);
                // Only the first 101 bytes of the description reach m_btSymbolInfo, whatever its
                // full length.
                Buffer.BlockCopy(f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbolDescription, 0, m_btSymbolInfo, 0, 101);
            }
            else
            {
                // Reuses the description saved by an earlier call that had a non-empty one;
                // BlockCopy throws here if that field is still null or shorter than 101 bytes.
                Buffer.BlockCopy(m_btFIMSymbolDescriptionTemp, 0, m_btSymbolInfo, 0, 101);
            }
            Buffer.BlockCopy(f_objLorvaDexNSECORPBONDTouchline.m_btISIN, 0, m_btISIN, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexNSECORPBONDTouchline.m_btDescriptor, 0, m_btDescriptor, 0, 151);
            m_nOpenRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nOpen;
            m_nHighRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nHigh;
            m_nLowRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nLow;
            m_nCloseRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nClose;
            m_nWeighttedAverageTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nWeightedAveragePrice;
            m_nWeightedAvgYieldRate = f_objLorvaDexNSECORPBONDTouchline.m_nWeightedAverageYield;
            // The explicit cast narrows the total traded value to long before storing it.
            m_nTotalTradedValue = (long)f_objLorvaDexNSECORPBONDTouchline.m_nTotalTradeValue;
            m_nLastTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradePrice;
            m_nLastTradeYieldRate = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradeYield;
            m_nPrevCloseTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nPreviousCloseTradePrice;
            m_nPrevCloseTradeYield = f_objLorvaDexNSECORPBONDTouchline.m_nPreviousCloseTradeYield;            
            m_nMaturityDate = f_objLorvaDexNSECORPBONDTouchline.m_nFIMMaturityDate;
            m_nPriceMultiplier = f_objLorvaDexNSECORPBONDTouchline.m_nPriceMultiplier;
            m_nLastTradedTimeStamp = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradeTimeStamp;
            // Type 1 marks an instrument record, as in the debt overload, while the two index
            // overloads set 2.
            m_nMsgType = 1;
		}

        /// <summary>
        /// Copies an NSE debt touchline into this record, including issue details, period highs and
        /// lows, and a symbol string rebuilt from the unique-symbol bytes.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEDEBTTouchline f_objLorvaDexNSEDEBTTouchline)
        {

            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantMsgHeader);
            m_nMsgType = 1;
            m_nFTCode = f_objLorvaDexNSEDEBTTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            m_nMaturityDate = f_objLorvaDexNSEDEBTTouchline.m_nMaturityDate;
            m_nIssueDate = f_objLorvaDexNSEDEBTTouchline.m_nIssueDate;
            m_nSettlementDate = f_objLorvaDexNSEDEBTTouchline.m_nSettlementDay;
            m_btMarketType = f_objLorvaDexNSEDEBTTouchline.m_btMarketType;
            // Only the first entry of the best-buy and best-sell arrays is copied, so this record
            // carries a single level of depth.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderQty;
            m_nLastTradePrice = f_objLorvaDexNSEDEBTTouchline.m_nLastTradedPrice;
            m_nTradedVolume = f_objLorvaDexNSEDEBTTouchline.m_nTotalTradedQty;
            m_btSecurityStatus = f_objLorvaDexNSEDEBTTouchline.m_btSecurityStatus;
            m_nOpenRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice;
            m_nHighRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice;
            m_nAverageTradedPrice = f_objLorvaDexNSEDEBTTouchline.m_nAverageTradedPrice;
            m_nTotalBuyQty = f_objLorvaDexNSEDEBTTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objLorvaDexNSEDEBTTouchline.m_nTotalSellQty;
            m_nTotalTurnover = f_objLorvaDexNSEDEBTTouchline.m_nTotalTurnover;
            // This value is overwritten further down by the previous-day close field, so only that
            // later assignment survives the call.
            m_nPreviousClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nPreviousClosePrice;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btIssueName, 0, m_btIssueName, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btIssueDesc, 0, m_btIssueDescription, 0, 101);
            m_nLastIPDate = f_objLorvaDexNSEDEBTTouchline.m_nLastIPDate;
            m_nNextIPDate = f_objLorvaDexNSEDEBTTouchline.m_nNextIPDate;

            // A zero multiplier leaves the stored multiplier at whatever an earlier call set;
            // otherwise its reciprocal is kept, for example 100 becomes 0.01.
            if (f_objLorvaDexNSEDEBTTouchline.m_nPriceMultiplier != 0)
            {
                m_nPriceMultiplier = 1.0 / f_objLorvaDexNSEDEBTTouchline.m_nPriceMultiplier;
            }

            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCouponFrequency, 0, m_btCouponFrequency, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btISIN, 0, m_btISIN, 0, 26);
            m_nFacevalue = f_objLorvaDexNSEDEBTTouchline.m_nFaceValue;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCreditRatings, 0, m_btCreditRatings, 0, 151);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCompanyName, 0, m_btCompanyName, 0, 51);

            m_nPrevLTP = f_objLorvaDexNSEDEBTTouchline.m_nPrevLTP;
            m_nPrevOpen = f_objLorvaDexNSEDEBTTouchline.m_nPrevOpenPrice;
            m_nPrevHigh = f_objLorvaDexNSEDEBTTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objLorvaDexNSEDEBTTouchline.m_nPrevLowPrice;
            m_nPreviousClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nPrevClosePrice;
            m_nPrevTotalTradeValue = f_objLorvaDexNSEDEBTTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradeValue = f_objLorvaDexNSEDEBTTouchline.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nMonthLowPrice;
            Week52HighPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nLifeTimeLowPrice;
            // The unique symbol is trimmed of trailing nulls and turned back into bytes, so
            // m_btSymbolInfo becomes a new array exactly as long as the trimmed text instead of a
            // fixed-size buffer.
            string l_strSymbolInfo = "";
            l_strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEDEBTTouchline.m_btUniqueSymbol);
            // Encoding.ASCII turns any character outside the ASCII range into a question mark.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strSymbolInfo);
        }
        
        /// <summary>
        /// Copies a BSE index reply into this record and derives weekly and monthly open, high and
        /// low values and four scaled sums from it.
        /// </summary>
        public void CopyFrom(TickerPlant_BSE.CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader);
            m_nOpenRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
            // The current index value serves as both close and last trade rate, so both fields
            // always match for index records.
            m_nCloseRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue;
            m_nFTCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode;
            m_nPreviousCloseRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue;
            m_nHighRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
            m_nLowRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
            m_nLastTradeRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue;
            // The first 25 bytes of the index name fill both the symbol and the symbol-info
            // buffers.
            Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, m_btSymbol, 0, 25);
            Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, m_btSymbolInfo, 0, 25);
            m_nMsgType = 2;

            Week52HighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice;
            Week52LowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice;
            m_nPrevHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevHigh;
            m_nPrevLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevLow;
            m_nPrevOpen = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevOpen;
            m_nPreviousToPreviousDayClose = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousToPreviousDayClose;

            m_nWeek52HighMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowMsgTimeStamp;
            LifeTimeHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice;
            LifeTimeLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice;
            m_nLifeTimeHighMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowMsgTimeStamp;
            m_nBuyVolume = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nBuyVolume;
            m_nSellVolume = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSellVolume;

            //******  Calculation of Weekly OHLC ********
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice != 0)
            {
                // A stored weekly open of zero is treated as missing, and today's open index value
                // is used instead.
                m_nCalnWkOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice;
            }
            else
            {
                m_nCalnWkOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
            }


            //if todays high rate is greater then week high rate consider todays high if todays high rate is not zero
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh > 0)
            {
                // A zero today-high is treated as missing and leaves the stored weekly high in
                // place; for example, weekly 500 and today 520 give 520, while weekly 530 and
                // today 520 keep 530.
                if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
                {
                    // m_nHighRate was loaded from today's high earlier in this method, so this
                    // must stay after that assignment.
                    m_nCalnWkHighPrice = m_nHighRate;
                }
                else
                {
                    m_nCalnWkHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice;
                }
            }
            else
            {
                m_nCalnWkHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice;
            }

            //if todays low rate is less then week low rate consider todays low if todays low rate is not zero
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow > 0)
            {
                // A stored weekly low of zero counts as missing: weekly 0 and today 480 gives 480
                // through the final else, while weekly 470 and today 480 keeps 470.
                if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
                {
                    m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }
                else if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice != 0)
                {
                    m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice;
                }
                else
                {
                    m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }

            }//if week low rate is not zero then consider weeklow  if not then consider todays low
            else if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice != 0)
            {
                m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice;
            }
            else
            {
                // Here both today's low and the stored weekly low are zero, so the result is zero.
                m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
            }
            m_nCalnWkClosePrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkClosePrice;

            //******  Calculation of Monthly OHLC ******** 
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice != 0)
            {
                // As with the weekly open, a zero monthly open falls back to today's open index
                // value.
                m_nMonthOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice;
            }
            else
            {
                m_nMonthOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
            }
            m_nMonthClosePrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthClosePrice;

            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh > 0)
            {
                // Unlike the weekly branch, the new monthly high is read straight from the reply's
                // today-high rather than from m_nHighRate, though both hold the same value here.
                if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
                {
                    m_nMonthHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
                }
                else
                {
                    m_nMonthHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice;
                }

            }
            else
            {
                m_nMonthHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice;
            }

            //if month low rate is zero then consider today's low if today's low rate is not zero
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow > 0)
            {
                // Follows the same rule as the weekly low: a smaller non-zero today-low wins, and
                // a zero monthly low is replaced by today's low.
                if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
                {
                    m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }
                else if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice != 0)
                {
                    m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice;
                }
                else
                {
                    m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }
            }
            else if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice != 0)
            {
                m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice;
            }
            else
            {
                m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
            }


            // Adds the last trade rate to the stored sum and divides by 2000, so 1,900,000 plus
            // 100,000 gives 1000; if either input is zero the field is set to zero. This depends
            // on m_nLastTradeRate having been set above.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf19Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf19Days = (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf19Days + m_nLastTradeRate) / 2000d;
            }
            else
            {
                m_nSumOf19Days = 0;
            }


            // Same rule with divisor 5000: 4,900,000 plus 100,000 gives 1000.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf49Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf49Days = (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf49Days + m_nLastTradeRate) / 5000d;
            }
            else
            {
                m_nSumOf49Days = 0;
            }

            // Same rule with divisor 10000.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf99Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf99Days = (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf99Days + m_nLastTradeRate) / 10000d;
            }
            else
            {
                m_nSumOf99Days = 0;
            }

            // Same rule with divisor 20000; all four results are stored as doubles.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf199Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf199Days = (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf199Days + m_nLastTradeRate) / 20000d;
            }
            else
            {
                m_nSumOf199Days = 0;
            }
        }

        /// <summary>
        /// Copies an MCX SE index message into this record, using fixed scaling and type 2.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEIndex f_objLorvaDexMCXSEIndex)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEIndex.m_objTickerPlantMsgHeader);
            m_nOpenRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_nCloseRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nFTCode = f_objLorvaDexMCXSEIndex.m_nFTCode;
            // The previous close comes from the message's PCP member rather than from its OHLC
            // block.
            m_nPreviousCloseRate = f_objLorvaDexMCXSEIndex.PCP;
            m_nHighRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            // The close rate doubles as the last trade rate, as in the BSE index overload.
            m_nLastTradeRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            // The first 13 bytes of the index name fill the symbol, display-symbol and symbol-info
            // buffers alike.
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.m_btIndexName, 0, m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.m_btIndexName, 0, m_btMCXSEDisplaySymbol, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.InstrumentName, 0, m_btInstrument, 0, 11);            

            // The multiplier is fixed at 0.01 here rather than taken from the message.
            m_nPriceMultiplier = 0.01;
            m_nMsgType = 2;
            Week52HighPrice = f_objLorvaDexMCXSEIndex.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexMCXSEIndex.m_nWeek52LowPrice;

            m_nPrevHigh = f_objLorvaDexMCXSEIndex.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMCXSEIndex.m_nPrevLow;
            m_nPrevOpen = f_objLorvaDexMCXSEIndex.m_nPrevOpen;
            m_nPreviousToPreviousDayClose = f_objLorvaDexMCXSEIndex.m_nPreviousToPreviousDayClose;            
        } 
    }
}
