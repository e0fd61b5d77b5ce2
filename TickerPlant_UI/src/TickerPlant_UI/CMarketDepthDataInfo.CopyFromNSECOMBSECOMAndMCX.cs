/*
 * Fills one market-depth display record from five kinds of feed message: NSE commodity F&O
 * touchline and open interest, BSE commodity market picture and open interest, and MCX touchline.
 * Each CopyFrom overload first copies the message header, then copies scalar prices, then copies
 * fixed-width byte fields with Buffer.BlockCopy using set byte counts, then writes depth levels
 * into arrays the object already holds. All overloads write into the same fields of this object,
 * so successive calls add up: an open-interest message updates only contract identity and open
 * interest and leaves the prices from an earlier touchline in place. The MCX overload also
 * rescales the strike and builds a readable symbol label.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;


namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Copies an NSE commodity F&amp;O touchline, including five depth levels per side.
        /// Buffer.BlockCopy throws ArgumentException if a source or destination array is shorter
        /// than the count copied. So m_btSymbol needs at least 11 bytes, m_btInstrument 7,
        /// m_btOptionType 3 and the header version 12, and each depth array here must hold five
        /// levels.
        /// </summary>
        public void CopyFrom(TickerPlant_NSECOM.CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantNSECOMFAOTouchline.m_nFTCode;
         
            // Only the first 11 bytes are written. If m_btSymbol is longer, its tail keeps
            // whatever an earlier copy left there, such as the 13-byte BSE symbol or the 21-byte
            // MCX symbol.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_nHighRate = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
            this.m_nOpenRate = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice;
            this.m_nLowRate = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
            // The last traded price is stored twice, here and in m_nLastTradedPrice below, so code
            // reading either field sees the same value for NSE.
            this.m_nLastTradeRate = f_objTickerPlantNSECOMFAOTouchline.m_nLastTradedPrice;
            this.m_nExpiryDate = f_objTickerPlantNSECOMFAOTouchline.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantNSECOMFAOTouchline.m_nStrikePrice;
            this.m_nLastTradedPrice = f_objTickerPlantNSECOMFAOTouchline.m_nLastTradedPrice;
            this.m_btMarketType = f_objTickerPlantNSECOMFAOTouchline.m_btMarketType;
            this.m_nPreviousClosePrice = f_objTickerPlantNSECOMFAOTouchline.m_nPreviousClosePrice;
            this.m_nNSECOMFAOTimestamp = f_objTickerPlantNSECOMFAOTouchline.m_nNSECOMFAOTimestamp;
            this.m_btContractStatus = f_objTickerPlantNSECOMFAOTouchline.m_btContractStatus;
            // m_nPrevOI comes from the source's m_nPreviousOI, while m_nPrevOpenInterest further
            // down comes from a separate source field, m_nPrevOpenInterest.
            this.m_nPrevOI = f_objTickerPlantNSECOMFAOTouchline.m_nPreviousOI;
            this.m_nTradedVolume = f_objTickerPlantNSECOMFAOTouchline.m_nTotalTradedQty;

			Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_nAverageTradedPrice = f_objTickerPlantNSECOMFAOTouchline.m_nAverageTradedPrice;

            // Level 0 of the depth comes from the single best buy and best sell objects, not from
            // the extended arrays.
            m_objInfofeedNSECOMFAOBestBuy[0].m_nBestBuyOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice;
            m_objInfofeedNSECOMFAOBestBuy[0].m_nBestBuyOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty;
            m_objInfofeedNSECOMFAOBestSell[0].m_nBestSellOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice;
            m_objInfofeedNSECOMFAOBestSell[0].m_nBestSellOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty;

            // Levels 1 to 4 come from the extended arrays shifted down by one, so extended[0]
            // becomes level 1 and extended[3] becomes level 4. The source arrays therefore need at
            // least four entries and the destination arrays at least five.
            for (int i = 1; i <= 4; i++)
            {
                m_objInfofeedNSECOMFAOBestBuy[i].m_nBestBuyOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[i - 1].m_nBestBuyOrderPrice;
                m_objInfofeedNSECOMFAOBestBuy[i].m_nBestBuyOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[i - 1].m_nBestBuyOrderQty;
            }

            for (int i = 1; i <= 4; i++)
            {
                m_objInfofeedNSECOMFAOBestSell[i].m_nBestSellOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[i - 1].m_nBestSellOrderPrice;
                m_objInfofeedNSECOMFAOBestSell[i].m_nBestSellOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[i - 1].m_nBestSellOrderQty;
            }

            this.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpenInterest;
            this.m_nPrevHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpenPrice;
            this.m_nPrevATP = f_objTickerPlantNSECOMFAOTouchline.m_nPrevATP;

            // These assignments write the same source header values that the CopyFrom call at the
            // top of the method was given.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The nested OHLC object is filled in addition to the flat m_nOpenRate, m_nHighRate,
            // m_nLowRate and m_nCloseRate fields, so both forms hold the same prices.
            this.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice;
            this.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
            this.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
            this.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
            this.m_nFTCode = f_objTickerPlantNSECOMFAOTouchline.m_nFTCode;

            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_nAverageTradedPrice = f_objTickerPlantNSECOMFAOTouchline.m_nAverageTradedPrice;
            // Of the overloads here, only this one sets m_nTotalTurnover. BSE and MCX data go into
            // m_nTradedValue instead.
            this.m_nTotalTurnover = f_objTickerPlantNSECOMFAOTouchline.m_nTotalTurnover;

            this.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpenInterest;
            this.m_nPrevHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpenPrice;
            this.m_nPrevATP = f_objTickerPlantNSECOMFAOTouchline.m_nPrevATP;

        }

		/// <summary>
		/// Applies an NSE open-interest update. Only contract identity, open interest, market type
		/// and the message-type marker are written, and every price and depth field keeps its
		/// earlier value.
		/// </summary>
		public void CopyFrom(TickerPlant_NSECOM.CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nFTCode;
            
			Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            this.m_nExpiryDate = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nExpiryDate;
            // Copying the expiry into m_nContractExpiry as well means that field, which the MCX
            // overload fills directly, also holds the expiry for NSE open-interest records.
            this.m_nContractExpiry = this.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nOpenIntrest = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nOpenInterest;
            this.m_btMarketType = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btMarketType;
            // m_nMsgType is set to 1 only by the two open-interest overloads. No touchline or
            // market-picture overload resets it, so it stays 1 after any later price copy.
            this.m_nMsgType = 1;
        }

        /// <summary>
        /// Copies a BSE commodity market picture. The symbol here is 13 bytes, and each of the five
        /// depth entries in the source holds both the buy side and the sell side of one level.
        /// </summary>
        public void CopyFrom(TickerPlant_BSECOM.CTickerPlantBSECOMMarketPictureDetail l_objTickerPlantBSECOMMarketPictureDetail)
        {
            m_objTickerPlantMsgHeader.CopyFrom(l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader);
            this.m_nFTCode = l_objTickerPlantBSECOMMarketPictureDetail.m_nFTCode;
            this.m_nScripCode = l_objTickerPlantBSECOMMarketPictureDetail.m_nScripCode;

            Buffer.BlockCopy(l_objTickerPlantBSECOMMarketPictureDetail.m_btSymbol, 0, this.m_btSymbol, 0, 13);
            this.m_nHighRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nHighRate;
            this.m_nOpenRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nOpenRate;
            this.m_nLowRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nLowRate;
            this.m_nCloseRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nCloseRate;
            this.m_nLastTradeRate = l_objTickerPlantBSECOMMarketPictureDetail.m_nLastTradeRate;
            this.m_nTotalBuyQty = l_objTickerPlantBSECOMMarketPictureDetail.m_nTotalBuyQty;
            this.m_nTotalSellQty = l_objTickerPlantBSECOMMarketPictureDetail.m_nTotalSellQty;
            this.m_nExpiryDate = l_objTickerPlantBSECOMMarketPictureDetail.m_nExpiryDate;
            this.m_nStrikePrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nStrikePrice;
            // m_nLastTradedPrice is filled from the same m_nLastTradeRate as m_nLastTradeRate,
            // which matches the NSE overload's double store.
            this.m_nLastTradedPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nLastTradeRate;
            // BSE supplies two separate previous-close values, and they go to two different
            // fields: m_nPrevClosePrice into m_nPreviousClosePrice, and m_nPreviousCloseRate into
            // m_nPreviousCloseRate.
            this.m_nPreviousClosePrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevClosePrice;
            this.m_nPreviousCloseRate = l_objTickerPlantBSECOMMarketPictureDetail.m_nPreviousCloseRate;
            this.m_nNoOfTrades = l_objTickerPlantBSECOMMarketPictureDetail.m_nNoOfTrades;
            this.m_nPrevOI = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevOpenInterest;
            this.m_nTradedVolume = l_objTickerPlantBSECOMMarketPictureDetail.m_nTradedVolume;
            this.m_nLastTradedQty = l_objTickerPlantBSECOMMarketPictureDetail.m_nLastTradeQty;
            this.m_nWeightedAverage = l_objTickerPlantBSECOMMarketPictureDetail.m_nWeightedAverage;

            // Each source entry i is split into bid level i and ask level i, so the index lines up
            // on both sides. The order count at each price is copied along with rate and quantity.
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedBSECOMBestBid[i].m_nBuyRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyRate;
                m_objInfoFeedBSECOMBestBid[i].m_nBuyQty = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyQty;
                m_objInfoFeedBSECOMBestBid[i].m_nNoOfBuyAtPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfBuyAtPrice;

                m_objInfoFeedBSECOMBestAsk[i].m_nSellRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellRate;
                m_objInfoFeedBSECOMBestAsk[i].m_nSellQty = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellQty;
                m_objInfoFeedBSECOMBestAsk[i].m_nNoOfAskAtPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfAskAtPrice;
            }
            this.m_nWeek52HighPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nWeek52LowPrice;
            this.m_nPrevOpenInterest = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevOpenInterest;
            this.m_nPrevHighPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevHighPrice;
            this.m_nPrevLowPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevOpenPrice;
            this.m_nPrevATP = l_objTickerPlantBSECOMMarketPictureDetail.m_nPrevATP;

            // The header fields are written one by one from the same source header that the
            // CopyFrom call above was given.
            m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_btMsgVersion,0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The nested BSE OHLC object gets the same four rates as the flat fields set earlier
            // in this method.
            this.m_objTickerPlantBSECOMOHLC.m_nOpenRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nOpenRate;
            this.m_objTickerPlantBSECOMOHLC.m_nHighRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nHighRate;
            this.m_objTickerPlantBSECOMOHLC.m_nLowRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nLowRate;
            this.m_objTickerPlantBSECOMOHLC.m_nCloseRate = l_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantBSECOMOHLC.m_nCloseRate;
            this.m_nFTCode = l_objTickerPlantBSECOMMarketPictureDetail.m_nFTCode;
            this.m_nTradedValue = l_objTickerPlantBSECOMMarketPictureDetail.m_nTradedValue;

        }

        /// <summary>
        /// Applies a BSE open-interest update, which works like the NSE one. Unlike that overload,
        /// it leaves m_btMarketType unchanged.
        /// </summary>
        public void CopyFrom(TickerPlant_BSECOM.CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestDetail)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBSECOMOpenInterestDetail.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantBSECOMOpenInterestDetail.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestDetail.m_btSymbol, 0, this.m_btSymbol, 0, 13);
            // The source names this field m_btInstrumentType, but it is copied into m_btInstrument
            // with the same 7-byte width that NSE uses.
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestDetail.m_btInstrumentType, 0, this.m_btInstrument, 0, 7);
            this.m_nExpiryDate = f_objTickerPlantBSECOMOpenInterestDetail.m_nExpiryDate;
            this.m_nContractExpiry = this.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantBSECOMOpenInterestDetail.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestDetail.m_btOptionType, 0, this.m_btOptionType, 0, 3);

            // BSE reports open interest as m_nOpenInterestQty, and it goes into the same
            // m_nOpenIntrest field as the NSE and MCX values.
            this.m_nOpenIntrest = f_objTickerPlantBSECOMOpenInterestDetail.m_nOpenInterestQty;
            this.m_nMsgType = 1;
           
        }

        /// <summary>
        /// Copies an MCX touchline. It also replaces m_nStrikePrice with a rescaled value when that
        /// value is nonzero, and it rebuilds m_btSymbolInfo as a readable label from symbol,
        /// expiry, strike and option type.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX.CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {

            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantMCXTouchline.m_nFTCode;
            // MCX symbols take 21 bytes, so m_btSymbol must be at least that long. A shorter NSE
            // or BSE copy later rewrites only its own prefix.
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            this.m_nOpenRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
            this.m_nLowRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            this.m_nCloseRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
            this.m_nLastTradeRate = f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate;
            this.m_nOpenIntrest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, this.m_btLastTradedTime, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, this.m_btRateUnit, 0, 21);
            this.m_nContractExpiry = f_objTickerPlantMCXTouchline.m_nMCXContractExpiry;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier;
            this.m_nLastTradeQuantity = f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume;
            this.m_nQuotationSize = f_objTickerPlantMCXTouchline.m_nMCXQuotationSize;
            this.m_nStrikePrice = f_objTickerPlantMCXTouchline.m_nMCXStrikePrice;
            // The MCX average traded rate is stored in m_nWeightedAverage, the same field that
            // holds the BSE weighted average.
            this.m_nWeightedAverage = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
            this.m_nTradedValue = f_objTickerPlantMCXTouchline.m_nMCXValue;
            this.m_nTradedVolume = f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded;
            this.m_nTotalBuyQty = f_objTickerPlantMCXTouchline.m_nTotalBidQty;
            this.m_nTotalSellQty = f_objTickerPlantMCXTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objTickerPlantMCXTouchline.m_nNumberOfTrades;
            
            // Bid and ask levels map index for index, 0 to 4. These writes go through the
            // BestBidVolume, BestBidRate, BestAskVolume and BestAskRate members, not through m_n
            // fields.
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestBid[i].BestBidVolume = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidVolume;
                m_objInfoFeedMCXBestBid[i].BestBidRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidRate;
            }
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestAsk[i].BestAskVolume = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskVolume;
                m_objInfoFeedMCXBestAsk[i].BestAskRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskRate;
            }

            string l_strOptionType = "";
            string l_nStrikePricestring = "";
            // If the option type text returned by CCommonFunctions.RemoveTrailingNullChar equals
            // XX, l_strOptionType stays empty and the label gets no option suffix.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType) != "XX")
            {
                l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType);
            }
            
            //Security Name added to the symbol info as this symbol info is shown in the Market Depth,
            //and in market depth name also required apart from Symbol name
            if (m_nStrikePrice != 0)
            {
                l_nStrikePricestring = Convert.ToString(((Convert.ToDouble(f_objTickerPlantMCXTouchline.m_nMCXStrikePrice)) / 100).ToString());
                m_nStrikePrice = Convert.ToInt32(l_nStrikePricestring);
            }
            // The contract expiry is read as seconds after 1970-01-01. No time-zone conversion is
            // applied to the result.
            DateTime start = new DateTime(1970, 1, 1);
            String strSymbolInfo = "";

            if (f_objTickerPlantMCXTouchline.m_nMCXContractExpiry != 0)
            {
                // The label is symbol, expiry, strike and option type, joined by single spaces.
                // For example, symbol GOLD, expiry 86400, strike 2500 and type CE give "GOLD
                // 02JAN1970 2500 CE". With a zero strike and type XX, the same symbol and expiry
                // give "GOLD 02JAN1970" followed by two spaces. The month abbreviation follows the
                // current culture before it is uppercased.
                strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol) + " " + start.AddSeconds(f_objTickerPlantMCXTouchline.m_nMCXContractExpiry).ToString("ddMMMyyyy").ToUpper() + " " + l_nStrikePricestring + " " + l_strOptionType;
            }
            else
            {
                // With a zero expiry, the label is just the symbol, with no date, strike or option
                // type.
                strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol);
            }

            // Unlike the fixed-width copies, this line replaces m_btSymbolInfo with a new array
            // sized to the label. ASCII encoding turns any non-ASCII character into a question
            // mark.
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            // MCX 52-week values go into m_n52WeekHighPrice and m_n52WeekLowPrice, which are
            // different fields from the m_nWeek52HighPrice and m_nWeek52LowPrice that NSE and BSE
            // fill.
            this.m_n52WeekHighPrice = f_objTickerPlantMCXTouchline.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objTickerPlantMCXTouchline.m_nWeek52LowPrice;
            this.m_nPrevOI = f_objTickerPlantMCXTouchline.m_nPreviousOI;
        }
    }
}
