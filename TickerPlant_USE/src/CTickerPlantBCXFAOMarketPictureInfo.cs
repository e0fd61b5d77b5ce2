/*
 * Wraps a message header and a market picture detail as one CGeneralMessage whose segment,
 * instrument type and message code overrides return fixed constants. The constructor builds both
 * parts. CopyFrom then overwrites this instance's header and detail with values from another
 * instance: scalars are assigned, and byte arrays are copied with Buffer.BlockCopy. Because
 * CopyFrom never assigns a reference, two instances keep separate arrays and sub-objects
 * afterwards. Fields that CopyFrom does not assign keep whatever the target held before.
 */
namespace TickerPlant_USE
{
    using System;
    using TickerPlant_Common;

    public class CTickerPlantBCXFAOMarketPictureInfo : CGeneralMessage
    {
        /// <summary>
        /// Written in place by CopyFrom. If this is replaced by a header whose m_btMsgVersion is
        /// shorter than 12 bytes, CopyFrom throws.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// CopyFrom writes into this object's own arrays and depth entries. It therefore needs the
        /// array sizes set by the detail constructor and five non-null depth entries on both sides.
        /// </summary>
        public CTickerPlantBCXFAOMarketPictureDetail m_objTickerPlantBCXFAOMarketPictureDetail;
        /// <summary>
        /// Both parts must exist before CopyFrom runs, because it reads and writes their fields
        /// without null checks.
        /// </summary>
        public CTickerPlantBCXFAOMarketPictureInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantBCXFAOMarketPictureDetail = new CTickerPlantBCXFAOMarketPictureDetail();
        }
        /// <summary>
        /// Returns the same constant for every instance; the header's m_nSegmentId is not
        /// consulted, even after CopyFrom has set it.
        /// </summary>
        public override int GetSegmentId()
        {
            return 36;
        }
        /// <summary>
        /// A constant that is independent of the header's m_nInstrumentType.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 1;
        }
        /// <summary>
        /// A constant that is independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 4;
        }
        /// <summary>
        /// Copies by value into this instance's existing objects. A null argument throws
        /// NullReferenceException at the first header read, and passing this instance itself only
        /// reassigns each field to its own value. The detail fields it does not copy are: scrip
        /// code, total buy and sell quantities, expiry date, strike price, option type, instrument
        /// type name, symbol, series name, market lot, previous total trade value, week total
        /// traded quantity and value, and week close price.
        /// </summary>
        public void CopyFrom(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            // Header scalars are copied first. Nothing here rolls back, so if a later
            // Buffer.BlockCopy throws, the fields already assigned stay overwritten while the rest
            // keep their old values.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes. Both headers' m_btMsgVersion arrays must hold at least 12
            // bytes or Buffer.BlockCopy throws ArgumentException, and any target bytes past the
            // twelfth are left unchanged.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Each assignment below is independent, so their order does not matter. A field added
            // to the detail class needs its own line here, or it will not carry over from the
            // source.
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nHostTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nHostTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeSeriesHigh = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeSeriesHigh;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeSeriesLow = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeSeriesLow;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfBestBidOffer = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfBestBidOffer;

            m_objTickerPlantBCXFAOMarketPictureDetail.m_nReferencePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nReferencePrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellWeightedAveragePrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradeCount = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradeCount;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nContractType = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nContractType;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId;
            // The count of 24 equals the length the detail constructor allocates, so the whole
            // series code is copied; a source array shorter than 24 bytes makes the copy throw.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesCode, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesCode, 0, 24);
            // The trade value flag and the trend are both allocated at 2 bytes, so these two
            // copies take each array in full.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btTradeValueFlag, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btTradeValueFlag, 0, 2);
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btTrend, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btTrend, 0, 2);
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nReservedField = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nReservedField;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLowerCircuitLimit = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLowerCircuitLimit;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nUpperCircuitLimit = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nUpperCircuitLimit;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeightedAverage = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeightedAverage;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nMarketType = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nMarketType;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nSessionNumber = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSessionNumber;
            // The count of 13 matches the allocated LTP timestamp length, so the whole timestamp
            // is copied.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btLTPTimeStamp, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btLTPTimeStamp, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btReserveField1, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btReserveField1, 0, 2);
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nReserveField2 = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nReserveField2;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nNumOfPricePoint = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNumOfPricePoint;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nReservedField3 = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nReservedField3;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nIndicativeEquilibriumPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nIndicativeEquilibriumPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nIndicativeEquilibriumQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nIndicativeEquilibriumQty;
            // Two bytes, the full length allocated for this flag.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSixLakhFlag, 0, m_objTickerPlantBCXFAOMarketPictureDetail.m_btSixLakhFlag, 0, 2);
            // Always copies all five depth levels, whatever m_nNoOfBestBidOffer says. For example,
            // with a count of 3, levels 3 and 4 are still copied. Both arrays need at least five
            // non-null entries, or this throws IndexOutOfRangeException or NullReferenceException.
            for (int nLoop = 0; nLoop < 5; nLoop++)
            {
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nBuyQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nBuyQty;
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nSellQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nSellQty;
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nBuyRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nBuyRate;
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nSellRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nSellRate;
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nNoOfBuyAtPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nNoOfBuyAtPrice;
                m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nNoOfAskAtPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoop].m_nNoOfAskAtPrice;
            }
            // The rates go into the target's own OHLC object, so later changes to the source's
            // OHLC do not show in the target.
            m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate;
            // The Prev fields are copied here, except the previous total trade value, which the
            // target keeps.
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevATP = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevATP;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevClosePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevClosePrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLTP = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLTP;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevHighPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLowPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevNoOfTrades = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevNoOfTrades;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevSettlementPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevSettlementPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevTotalTradedQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevTotalTradedQty;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevWAP = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevWAP;
            // The week, month, 52-week and lifetime highs and lows and their message timestamps
            // are copied from here to the end.
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighMsgTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowMsgTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighMsgTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowMsgTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nMonthHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nMonthHighPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nMonthLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nMonthLowPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeHighPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeLowPrice;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp;
            m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp;
        }

    }
}
