/*
 * Fills one CMarketDepthDataInfo from several ticker-plant feed messages, with one CopyFrom
 * overload for each message type: two NSE touchline segments, NSE F&O open interest, and ICE
 * futures touchline. Each overload copies the message header, then moves prices, quantities and
 * depth levels into this object's shared fields. It also builds display byte arrays such as
 * m_btSymbolInfo from the raw symbol bytes. The overloads write overlapping but different sets of
 * fields. Anything an overload does not touch keeps the value left by earlier calls, so an
 * open-interest update can be layered onto an object already filled from a touchline.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_ICE;
namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        #region NSECME
        /// <summary>
        /// Copies an equity touchline into this object. It flattens the source's best level plus
        /// its 19 extended levels into m_objBestBuySell, so m_objBestBuySell must hold at least 20
        /// entries and the extended source array at least 19. No exception is caught here, so a
        /// shorter array stops the copy part-way through.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQTouchline f_objLorvaDexNSEEQTouchline)
        {
            // The header is copied through its own CopyFrom into the existing
            // m_objTickerPlantMsgHeader instead of replacing the reference, so that header object
            // must already exist.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);
            this.m_nMsgType = 1;
            this.m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;
            // Exactly 11 bytes are copied, so both symbol arrays must be at least that long or
            // Buffer.BlockCopy throws. Destination bytes past the eleventh keep their old
            // contents.
            Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btSymbol, 0, (this.m_btSymbol), 0, 11);
            // Slot 0 of the depth array comes from the single best buy/sell record. Slots 1 and up
            // come from the extended records.
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice;
            this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice;
            this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty;
            // The destination index runs one ahead of the source, e.g. i = 1 reads extended entry
            // 0 and i = 19 reads entry 18, giving 20 levels in total.
            for (int i = 1; i <= 19; i++)
            {
                this.m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[i - 1].m_nBestBuyOrderPrice;
                this.m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[i - 1].m_nBestBuyOrderQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[i - 1].m_nBestSellOrderPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[i - 1].m_nBestSellOrderQty;
            }
            this.m_nLastTradePrice = f_objLorvaDexNSEEQTouchline.m_nLastTradedPrice;
            this.m_nTradedVolume = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;
            this.m_nOpenRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            this.m_nHighRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice;
            this.m_nWeightedAverage = f_objLorvaDexNSEEQTouchline.m_nAverageTradedPrice;
            this.m_nTotalBuyQty = f_objLorvaDexNSEEQTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objLorvaDexNSEEQTouchline.m_nTotalSellQty;
            this.m_nTotalTradedValue = f_objLorvaDexNSEEQTouchline.m_nTotalTurnover;
            this.m_nPreviousCloseRate = f_objLorvaDexNSEEQTouchline.m_nPreviousClosePrice;
            this.m_nLastTradedQty = f_objLorvaDexNSEEQTouchline.m_nLastTradedQty;
            // The price multiplier is fixed at 0.01 for this feed, while the ICE overload derives
            // it from an exponent sent in the message.
            this.m_nPriceMultiplier = 0.01;
            this.m_nPrevOpen = f_objLorvaDexNSEEQTouchline.m_nPrevOpen;
            this.m_nPrevHigh = f_objLorvaDexNSEEQTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexNSEEQTouchline.m_nPrevLow;
            this.m_nPreviousCloseRate = f_objLorvaDexNSEEQTouchline.m_nPreviousClosePrice;
            this.m_nPreviousDayVolume = f_objLorvaDexNSEEQTouchline.m_nPrevVolume;
            this.m_nLastTradedQty = f_objLorvaDexNSEEQTouchline.m_nLastTradedQty;
            this.m_n52WeekHighPrice = f_objLorvaDexNSEEQTouchline.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objLorvaDexNSEEQTouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objLorvaDexNSEEQTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objLorvaDexNSEEQTouchline.m_nLifeTimeLowPrice;
            this.m_nTBQ20 = f_objLorvaDexNSEEQTouchline.m_nTBQ20;
            this.m_nTAQ20 = f_objLorvaDexNSEEQTouchline.m_nTAQ20;
            this.m_nWABP = f_objLorvaDexNSEEQTouchline.m_nWABP20;
            this.m_nWASP = f_objLorvaDexNSEEQTouchline.m_nWASP20;
            // The 24-byte copy below needs room, so a shorter array is replaced by a fresh 24-byte
            // one first. A longer array is kept and only its first 24 bytes are overwritten.
            if (m_btDPRRating.Length < 24)
            {
                m_btDPRRating = new byte[24];
            }
            Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btDPRRating, 0, m_btDPRRating, 0, 24);
            #region DPR
            String l_astrRatingFullForm = "";
            l_astrRatingFullForm = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEEQTouchline.m_btDPRRating);
            // When the trimmed rating text is non-empty, the raw 24-byte copy is replaced by an
            // array holding just that text's ASCII bytes, so its length then matches the text.
            // When the text is empty, the raw 24-byte copy stays.
            if (l_astrRatingFullForm != "")
            {
                m_btDPRRating = Encoding.ASCII.GetBytes(l_astrRatingFullForm);
            }
            String l_btSymbolInfo = "";
            // m_btSymbolInfo is rebuilt as a new array from the string that
            // CCommonFunctions.RemoveTrailingNullChar returns for the raw symbol bytes, rather
            // than from the fixed 11-byte m_btSymbol.
            l_btSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEEQTouchline.m_btSymbol);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_btSymbolInfo);
            #endregion
        }

        /// <summary>
        /// Copies an F&amp;O touchline in the same way as the equity overload, with the same
        /// 20-level layout. It also carries option type, strike, expiry, instrument and previous
        /// open interest, but it sets no DPR rating, lifetime highs or last traded quantity.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nMsgType = 1;
            this.m_nFTCode = f_objLorvaDexNSEFAOTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            // Three bytes of option type are copied in place, so both arrays need at least three
            // bytes.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice;
            this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice;
            this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty;
            for (int i = 1; i <= 19; i++)
            {
                this.m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i - 1].m_nBestBuyOrderPrice;
                this.m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i - 1].m_nBestBuyOrderQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i - 1].m_nBestSellOrderPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i - 1].m_nBestSellOrderQty;
            }
            this.m_nLastTradePrice = f_objLorvaDexNSEFAOTouchline.m_nLastTradedPrice;
            this.m_nTradedVolume = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty;
            this.m_nOpenRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice;
            this.m_nHighRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
            this.m_nWeightedAverage = f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice;
            this.m_nTotalBuyQty = f_objLorvaDexNSEFAOTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objLorvaDexNSEFAOTouchline.m_nTotalSellQty;
            this.m_nTotalTradedValue = f_objLorvaDexNSEFAOTouchline.m_nTotalTurnover;
            this.m_nPreviousCloseRate = f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice;
            this.m_nPriceMultiplier = 0.01;
            this.m_nPrevOpen = f_objLorvaDexNSEFAOTouchline.m_nPrevOpen;
            this.m_nPrevHigh = f_objLorvaDexNSEFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexNSEFAOTouchline.m_nPrevLow;
            this.m_nPreviousCloseRate = f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice;
            this.m_nPreviousDayVolume = f_objLorvaDexNSEFAOTouchline.m_nPrevVolume;
            this.m_n52WeekHighPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekHigh;
            this.m_n52WeekLowPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekLow;
            this.m_nAverageTradedPrice = f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice;
            this.m_nPrevOI = f_objLorvaDexNSEFAOTouchline.m_nPreviousOI;
            this.m_nStrikePrice = f_objLorvaDexNSEFAOTouchline.m_nStrikePrice;
            this.m_nExpiryDate = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate;
            // This assigns the source's array reference rather than copying bytes, so this object
            // and the message share one instrument array. The open-interest overload instead
            // copies 7 bytes into the existing array.
            this.m_btInstrument = f_objLorvaDexNSEFAOTouchline.m_btInstrument;
            this.m_nTBQ20 = f_objLorvaDexNSEFAOTouchline.m_nTBQ20;
            this.m_nTAQ20 = f_objLorvaDexNSEFAOTouchline.m_nTAQ20;
            this.m_nWABP = f_objLorvaDexNSEFAOTouchline.m_nWABP20;
            this.m_nWASP = f_objLorvaDexNSEFAOTouchline.m_nWASP20;
            String l_btSymbolInfo = "";
            l_btSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_btSymbolInfo);
        }

        /// <summary>
        /// Updates only the contract identity fields and open interest from an open-interest
        /// message, leaving prices and depth as they were.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOOpenInterestInfo f_objLorvaDexNSEFAOOpenIntrestInfo)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexNSEFAOOpenIntrestInfo.m_objTickerPlantMsgHeader);
            this.m_nMsgType = 1;
            this.m_nFTCode = f_objLorvaDexNSEFAOOpenIntrestInfo.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNSEFAOOpenIntrestInfo.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            // The copy into m_btInstrument needs an existing destination array of at least 7
            // bytes. If an earlier call stored a shorter array there, for example the six-byte
            // "FUTURE" set by the ICE overload, this copy throws.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOOpenIntrestInfo.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            this.m_nExpiryDate = f_objLorvaDexNSEFAOOpenIntrestInfo.m_nExpiryDate;
            this.m_nStrikePrice = f_objLorvaDexNSEFAOOpenIntrestInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objLorvaDexNSEFAOOpenIntrestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nOpenIntrest = f_objLorvaDexNSEFAOOpenIntrestInfo.m_nOpenInterest;
        }
        #endregion

        #region ICE
        /// <summary>
        /// Copies an ICE futures touchline. It derives net and percentage change, a readable symbol
        /// label, an instrument word and a text timestamp, and it fills the separate
        /// m_objICEFuturesBestBidAsk depth array with up to five levels.
        /// </summary>
        public void CopyFrom(CTickerPlantICEFuturesTouchline f_objLorvaDexICEFuturesTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexICEFuturesTouchline.m_nFTCode;
            // ICE symbols use 21 bytes, unlike the 11 used by the NSE overloads, so m_btSymbol
            // must be at least 21 bytes long here.
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nOpenRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate;
            this.m_nHighRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            this.m_nOpenIntrest = f_objLorvaDexICEFuturesTouchline.m_nOpenInterest;
            // The last trade rate is taken from the OHLC close rate, not from a separate
            // last-price field. The net change below uses that same close.
            this.m_nLastTradeRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            this.m_nPreviousCloseRate = f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            this.m_nPrevOI = f_objLorvaDexICEFuturesTouchline.m_nPrevOpenInterest;
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nContractExpiry = f_objLorvaDexICEFuturesTouchline.m_nContractExpiry;
            this.m_nTradedVolume = f_objLorvaDexICEFuturesTouchline.m_nTotalVolumeTraded;
            this.m_nStrikePrice = f_objLorvaDexICEFuturesTouchline.m_nStrikePrice;
            this.m_nLastTradeQuantity = f_objLorvaDexICEFuturesTouchline.m_nLastTradedVolume;
            this.m_nWeightedAverage = f_objLorvaDexICEFuturesTouchline.m_nVWAP;
            // The feed sends decimal-place counts that are turned into factors, e.g. an exponent
            // of 2 gives 1 / 10^2 = 0.01, 4 gives 0.0001 and 0 gives 1.
            this.m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nPriceMultiplier);
            this.m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nStrikePriceMultiplier);
            this.m_nNetChange = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate - f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            // The ratio is computed only for a non-zero previous close. Otherwise
            // m_nPercentageChange keeps its earlier value. The result is the plain ratio, not
            // scaled by 100, e.g. close 105 against previous 100 divides 5 by 100.
            if (f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate != 0)
            {
                this.m_nPercentageChange = (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate - f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate) / f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            }
            // Level 0 is copied before the guarded loop, so the best bid/ask is set even if the
            // loop fails. Any exception from these lines is not caught.
            this.m_objICEFuturesBestBidAsk[0].BidVolume = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidVolume;
            this.m_objICEFuturesBestBidAsk[0].BidRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate;
            this.m_objICEFuturesBestBidAsk[0].AskVolume = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskVolume;
            this.m_objICEFuturesBestBidAsk[0].AskRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskRate;
            this.m_objICEFuturesBestBidAsk[0].BidOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidOrder;
            this.m_objICEFuturesBestBidAsk[0].AskOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskOrder;
            // The loop rewrites levels 0 to 4. If either array is shorter than five entries, the
            // first bad index throws and the exception is discarded. Levels copied before it are
            // updated and the rest keep their previous values.
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    this.m_objICEFuturesBestBidAsk[i].BidVolume = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidVolume;
                    this.m_objICEFuturesBestBidAsk[i].BidRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidRate;
                    this.m_objICEFuturesBestBidAsk[i].AskVolume = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskVolume;
                    this.m_objICEFuturesBestBidAsk[i].AskRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskRate;
                    this.m_objICEFuturesBestBidAsk[i].BidOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidOrder;
                    this.m_objICEFuturesBestBidAsk[i].AskOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskOrder;
                }
            }
            catch (Exception)
            {
            }
            // Contract expiry is a count of seconds added to this base date. The string parses to
            // 1 January 1980 whichever day/month order the current culture uses.
            DateTime l_DayZeroDateTimeStamp = Convert.ToDateTime("01/01/1980");
            String l_szBestBuyInfo = "";
            String l_szBestBuyInfoFinalDisplay = "";
            String l_szBestBuyInfo1 = "";
            String l_szBestBuyInfo2 = "";
            l_szBestBuyInfo1 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol);
            l_szBestBuyInfo2 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btSymbol);
            // Only session indicator values 1 and 2 produce a tag, and the tag appears only in the
            // empty-symbol label below. Any other value leaves it empty.
            if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 1)
            {
                l_szBestBuyInfo = "RTH";
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 2)
            {
                l_szBestBuyInfo = "ETH";
            }
            // With an empty symbol, the label starts with a space and joins the exchange symbol
            // and session tag, e.g. exchange symbol ABC with session 1 gives " ABC RTH".
            if (l_szBestBuyInfo2 == "")
            {
                l_szBestBuyInfoFinalDisplay = l_szBestBuyInfo2 + " " + l_szBestBuyInfo1 + " " + l_szBestBuyInfo;
                this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szBestBuyInfoFinalDisplay);
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_nContractExpiry != 0)
            {
                // For example, an expiry of 86400 seconds gives "SYM 02JAN1980 " with a trailing
                // space. The month abbreviation follows the current culture before being
                // uppercased.
                l_szBestBuyInfoFinalDisplay = l_szBestBuyInfo2.ToUpper() + " " + l_DayZeroDateTimeStamp.AddSeconds(f_objLorvaDexICEFuturesTouchline.m_nContractExpiry).ToString("ddMMMyyyy").ToUpper() + " ";
            }
            else
            {
                l_szBestBuyInfoFinalDisplay = l_szBestBuyInfo2.ToUpper();
            }
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szBestBuyInfoFinalDisplay);
            // A zero time leaves m_btLastTradedTime unchanged. Otherwise the number's decimal
            // digits are stored with one extra zero byte at the end, e.g. 93015 becomes six bytes
            // ending in 0.
            if (f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime != 0)
            {
                Byte[] l_tempLastTradedTime = Encoding.ASCII.GetBytes(f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime.ToString().ToUpper());
                this.m_btLastTradedTime = new byte[l_tempLastTradedTime.Length + 1];
                Buffer.BlockCopy(l_tempLastTradedTime, 0, m_btLastTradedTime, 0, l_tempLastTradedTime.Length);
            }
            // How the instrument word is chosen depends on the header's instrument type. For types
            // 1 and 2 it goes by the first letter of the exchange symbol, F or O. Any other
            // letter, or any other instrument type, leaves m_btInstrument as it was.
            if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("F"))
                {
                    this.m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
                }
                else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("O"))
                {
                    this.m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
                }
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 3 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 4)
            {
                // For header types 3 and 4 the word comes from m_nInstrumentId instead. Ids other
                // than 1, 2 and 3 leave the field unchanged. Each case stores a new six-byte
                // array.
                switch (f_objLorvaDexICEFuturesTouchline.m_nInstrumentId)
                {
                    case 1:
                        this.m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
                        break;
                    case 2:
                        this.m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
                        break;
                    case 3:
                        this.m_btInstrument = Encoding.ASCII.GetBytes("SPREAD");
                        break;
                }
            }
            // The exchange symbol and option type are copied in place, so the destination arrays
            // must be at least 21 and 3 bytes long.
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            // Whatever the branches above chose, m_btSymbolInfo ends up holding the ASCII bytes of
            // the final label.
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_szBestBuyInfoFinalDisplay);
            this.m_nMsgType = 1;
            // ICE fills the m_nWeek52 pair, while the NSE overloads fill m_n52Week fields.
            // Likewise last trade goes to m_nLastTradeRate and m_nLastTradeQuantity here, but to
            // m_nLastTradePrice and m_nLastTradedQty there, so each field is set only by its own
            // feed's overload.
            this.m_nWeek52HighPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeLowPrice;

        }
        #endregion
    }
}
