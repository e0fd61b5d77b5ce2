/*
 * Copies touchline data from the feed struct tagInfoFeedCCILRBINDSOMTouchline into a
 * CTickerPlantCCILRBINDSOMTouchline object, and keeps the latest state of each instrument in a
 * single Hashtable of CCILRBINDSOMTouchline entries. A caller fills the object with
 * ConvertStructToClassInfo, then passes it to UpdateCCILRBINDSOMTouchlineInfo or
 * AddorUpdateCCILRBINDSOMTouchlineInfo. These build a pipe-joined string key with CreateKey and
 * then either update the stored entry or add a new one. GetCCILRBINDSOMTouchlineInfo and
 * DeleteCCILRBINDSOMTouchlineInfo rebuild the same key from the identity fields, with the segment
 * and instrument type fixed at 24 and 1, so they find only entries stored with those header
 * values. An entry must therefore be added before a get or delete can succeed; otherwise those
 * calls return -1.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    public class CCCILRBINDSOMTouchlineInfo
    {
        // Sizes of the touchline's text fields, as CTickerPlantCCILRBINDSOMTouchline allocates them (the feed's
        // lengths in CCCILConstants plus the closing null): the bond calculator copies them into buffers of its own.
        public const int VAL_SIZE_ISIN = CCCILConstants.INFOFEED_CCIL_RBINDSOM_ISIN_LEN + 1;
        public const int VAL_SIZE_INST_SHORT_DESC = CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_SHORT_DESCRIPTION_LEN + 1;
        public const int VAL_SIZE_INSTRUMENT = CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_LEN + 1;
        /// <summary>
        /// This size is a literal 5 rather than a CCCILConstants length plus one, and it matches
        /// the byte count the settlement-indicator copy in ConvertStructToClassInfo uses.
        /// </summary>
        public const int VAL_SIZE_SETT_INDICATOR = 5;
        public const int VAL_SIZE_MARKET_TYPE = CCCILConstants.INFOFEED_CCIL_RBINDSOM_MARKET_TYPE_LEN + 1;
        public const int VAL_SIZE_BOOK_INDICATOR = CCCILConstants.INFOFEED_CCIL_RBINDSOM_BOOK_INDICATOR_LEN + 1;

        /// <summary>
        /// Shared state for every method here: maps each CreateKey string to the
        /// CCILRBINDSOMTouchline holding that instrument's latest values. Only AddorUpdate inserts,
        /// DeleteCCILRBINDSOMTouchlineInfo removes single entries, and CleanUp empties it.
        /// </summary>
        Hashtable m_objCCILRBINDSOMTouchlineInfoHashTable = new Hashtable();
     
        /// <summary>
        /// Copies every field of the feed struct into the existing destination object field by
        /// field and never allocates its parts, so the caller must pass an object whose header,
        /// OHLC, market-by-price part and byte arrays already exist.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline, CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // Segment id and instrument type are copied from the feed header, and both later
            // become the first two parts of the storage key built in AddorUpdate.
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgLength;
            // The header timestamp is taken from the touchline's LastTradedTimeStamp, not from the
            // feed header, so it always equals m_nLastTradedTimeStamp set below.
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp;
            // Buffer.BlockCopy copies a fixed 12 bytes, so both version arrays must hold at least
            // 12 bytes, or it throws ArgumentException and the remaining fields stay unchanged.
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // FTCode is one of the identity fields that CreateKey joins into the key, so a changed
            // FTCode makes AddorUpdate store a separate entry.
            f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode = f_stInfoFeedCCILRBINDSOMTouchline.FTCode;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeQuantity = f_stInfoFeedCCILRBINDSOMTouchline.LastTradeQuantity;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.LastTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.LastTradeYieldRate;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradedTimeStamp = f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice = f_stInfoFeedCCILRBINDSOMTouchline.PreviousClosePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.PreviousCloseYieldRate;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier = f_stInfoFeedCCILRBINDSOMTouchline.PriceMultiplier;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyCount;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalSellCount;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyQuantity;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalSellQuantity;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedCount;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalTradeQuantity;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.WeighttedAverageTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate;
            
            // The open, high, low and close prices go into the nested OHLC object, which must
            // already be allocated in the destination.
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice;
            f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.PriceSeqNumber;
            // The indicator and type fields copy 5 bytes each, which is the minimum length of the
            // arrays on both sides.
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.BuySellIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.MBPType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType, 0, 5);
            // ISIN copies 101 bytes and the short description 21, so the arrays on both sides need
            // at least those lengths. All of these text fields except MarketWatchType and
            // InstrumentIssueFlag are parts of the storage key.
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.ISIN, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InstrumentShortDescription, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.Instrument, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.SettlementIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.MarketType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.BookIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.MarketWatchType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketWatchType, 0, 5);
            Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InstrumentIssueFlag, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentIssueFlag, 0, 5);
            // SymbolType is a single byte, so it is assigned directly rather than block-copied.
            // CreateKey uses it as the last key part.
            f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType = f_stInfoFeedCCILRBINDSOMTouchline.SymbolType;

            // Copies all five price levels on both the buy and sell sides. Every best-five array,
            // in the source and the destination, must have at least five entries, or indexing
            // throws IndexOutOfRangeException partway through the copy.
            for (int nPos = 0; nPos < 5; nPos++)
            {
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[nPos].m_nBuyPrice =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[nPos].BuyPrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[nPos].m_nBuyQuantity =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[nPos].BuyQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[nPos].m_nBuyYieldRate =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[nPos].BuyYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[nPos].m_nBuyCount =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[nPos].BuyCount;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[nPos].m_nSellPrice =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[nPos].SellPrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[nPos].m_nSellQuantity =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[nPos].SellQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[nPos].m_nSellYieldRate =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[nPos].SellYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[nPos].m_nSellCount =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[nPos].SellCount;
            }
            // Always returns 0, so a failed copy shows up only as a thrown exception, never as a
            // return code.
            return 0;
        }

        /// <summary>
        /// Does the same copy as the first overload, but only when f_bNOMDFlag is true. When the
        /// flag is false, nothing is written and 0 is still returned, so the destination keeps
        /// whatever it held before.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline, CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline, bool f_bNOMDFlag)
        {
            if (f_bNOMDFlag == true)
            {
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgCategory;
                // Unlike the first overload, the message code is set to the constant 2 instead of
                // being copied from the feed header.
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgLength;
                // As in the first overload, the header timestamp is taken from
                // LastTradedTimeStamp.
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode = f_stInfoFeedCCILRBINDSOMTouchline.FTCode;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeQuantity = f_stInfoFeedCCILRBINDSOMTouchline.LastTradeQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.LastTradePrice;
                // LastTradeYieldRate and WeightAverageTradeYieldRate are not set in this block.
                // They are assigned at its end, after the level-0 prices, with the same values the
                // first overload uses.
                f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradedTimeStamp = f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice = f_stInfoFeedCCILRBINDSOMTouchline.PreviousClosePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.PreviousCloseYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier = f_stInfoFeedCCILRBINDSOMTouchline.PriceMultiplier;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyCount;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalSellCount;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalSellQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedCount = f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedCount;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILRBINDSOMTouchline.TotalTradeQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.WeighttedAverageTradePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber = f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.PriceSeqNumber;
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.BuySellIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.MBPType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType, 0, 5);
                // The byte counts match the first overload (101 for ISIN, 21 for the short
                // description, 5 for the others), so the same minimum array lengths apply.
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.ISIN, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN, 0, 101);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InstrumentShortDescription, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.Instrument, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.SettlementIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.MarketType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.BookIndicator, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.MarketWatchType, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketWatchType, 0, 5);
                Buffer.BlockCopy(f_stInfoFeedCCILRBINDSOMTouchline.InstrumentIssueFlag, 0, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentIssueFlag, 0, 5);
                f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType = f_stInfoFeedCCILRBINDSOMTouchline.SymbolType;
                // Only level 0 of the buy and sell best-five arrays is copied here. Levels 1 to 4
                // of the destination keep their earlier values, so a reused object can still carry
                // deeper levels from an older message.
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyPrice =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyPrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyQuantity =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyYieldRate =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyCount =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyCount;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellPrice =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellPrice;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellQuantity =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellQuantity;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellYieldRate =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellCount =
                    f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellCount;
                // These two assignments do not depend on each other or on the fields above, so
                // their place at the end of the block does not change the result.
                f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.LastTradeYieldRate;
                f_objTickerPlantCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate = f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate;
            }            
            return 0;
        }


        /// <summary>
        /// Stores the touchline under its CreateKey string: an existing entry is updated in place,
        /// and otherwise a new entry is created and added. Returns 0 in both cases.
        /// </summary>
        public short AddorUpdateCCILRBINDSOMTouchlineInfo(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // The key uses the object's own header segment id and instrument type, whereas Get and
            // Delete always use 24 and 1, so an entry stored with other header values can only be
            // reached again through this method.
            string strCCILRBINDSOMTouchlineKey = "";
            //Create Unique Key Using Input Parameters.
            if (-1 == CreateKey(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode, f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument,
                                f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator, f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription, f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType,
                                f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator, f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType, ref strCCILRBINDSOMTouchlineKey))
            {
                CErrorLog.WriteLog("CCILTouchlineInfo.cs", "AddorUpdateCCILRBINDSOMTouchlineInfo()", "CreateKey() Failed.", 18);
                return -1;
            }

            // Any object already stored under the key stays the same object, so references to it
            // that were handed out earlier see the update.
            CCILRBINDSOMTouchline objCCILRBINDSOMTouchline;
            //Check key existence, if exist then update CCIL details
            if (1 == IsKeyExist(strCCILRBINDSOMTouchlineKey))
            {
                // Hashtable's indexer returns null for a missing key, but IsKeyExist has just
                // confirmed the key exists, so a null here could only mean a null value was
                // stored.
                objCCILRBINDSOMTouchline = (CCILRBINDSOMTouchline)m_objCCILRBINDSOMTouchlineInfoHashTable[strCCILRBINDSOMTouchlineKey];
                if (objCCILRBINDSOMTouchline != null)
                {
                    // UpdateCCILRBINDSOMTouchline receives the incoming object and refreshes the
                    // stored entry from it.
                    objCCILRBINDSOMTouchline.UpdateCCILRBINDSOMTouchline(f_objTickerPlantCCILRBINDSOMTouchline);
                }
            }
            //else Create new CCIL instance and add into has table.
            else
            {
                // A new entry is filled before it is added, so the table never holds an empty
                // entry for this key.
                objCCILRBINDSOMTouchline = new CCILRBINDSOMTouchline();
                if (objCCILRBINDSOMTouchline != null)
                {
                    // Hashtable.Add throws on a duplicate key, but this branch is reached only
                    // when IsKeyExist reported the key absent.
                    objCCILRBINDSOMTouchline.UpdateCCILRBINDSOMTouchline(f_objTickerPlantCCILRBINDSOMTouchline);
                    //Insert this instance and key into the hash table.
                    m_objCCILRBINDSOMTouchlineInfoHashTable.Add(strCCILRBINDSOMTouchlineKey, objCCILRBINDSOMTouchline);
                }
            }

            // Returns 0 both when an existing entry was updated and when a new one was added, so
            // callers cannot tell which case happened.
            return 0;
        }
          	
        /// <summary>
        /// Builds the key by joining ten parts with a pipe: the three numbers as decimal text, then
        /// each byte field passed through CCommonFunctions.RemoveTrailingNullChar. For example,
        /// segment 24, instrument type 1 and FTCode 7 give "24|1|7|" followed by the six text
        /// fields and SymbolType, separated by pipes. The method is static, so other code can build
        /// a matching key without an instance.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btISIN, byte[] f_btInstrument, byte[] f_btSettlementIndicator, byte[] f_btInstrumentShortDescription,
                                      byte[] f_btMarketType, byte[] f_btBookIndicator, byte f_btSymbolType, ref string f_strCCILRBINDSOMTouchlineKey)
        {
            //Key is made up of 10 parameters listed below.
	        f_strCCILRBINDSOMTouchlineKey = f_nSegmentId.ToString() + "|" + 
                f_nInstrumentType.ToString() + "|" +
                f_nFTCode.ToString() + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btISIN) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentShortDescription) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btMarketType) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btBookIndicator) + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbolType);
            // Always returns 0, so the string passed by ref is always overwritten.
            return 0;
        }

        /// <summary>
        /// Returns 1 if the table holds the key and 0 otherwise, which is the pair of values its
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strCCILRBINDSOMTouchlineKey)
        {
            //This function checks whether CCIL instance already exists for this key
            if (false == m_objCCILRBINDSOMTouchlineInfoHashTable.ContainsKey(f_strCCILRBINDSOMTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Removes every entry at once and returns 0. Later Get or Delete calls then return -1
        /// until AddorUpdate stores entries again.
        /// </summary>
        public short CleanUp()
        {
            m_objCCILRBINDSOMTouchlineInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up the entry for the given identity fields and fills the caller's object from it.
        /// Returns -1 if the key is absent or GetCCILRBINDSOMTouchline returns -1, and 0 otherwise.
        /// </summary>
        public short GetCCILRBINDSOMTouchlineInfo(int f_nFTCode, byte[] f_btISIN, byte[] f_btInstrument, byte[] f_btSettlementIndicator, byte[] f_btInstrumentShortDescription,
                                                  byte[]f_btMarketType, byte[] f_btBookIndicator, byte f_btSymbolType, CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // The key must be built from exactly the same bytes that were stored, because
            // RemoveTrailingNullChar output is compared as whole strings.
            string strCCILRBINDSOMTouchlineKey = "";

            //Create Unique Key Using Input Parameters.
            CCILRBINDSOMTouchline objCCILRBINDSOMTouchline = new CCILRBINDSOMTouchline();
            // Segment 24 and instrument type 1 are passed as fixed values, so only entries stored
            // with those header values can be found here.
            if (-1 == CreateKey(24, 1, f_nFTCode, f_btISIN, f_btInstrument, f_btSettlementIndicator, f_btInstrumentShortDescription,
                                f_btMarketType, f_btBookIndicator, f_btSymbolType, ref strCCILRBINDSOMTouchlineKey))
            {
                CErrorLog.WriteLog("CCILTouchlineInfo.cs", "GetCCILRBINDSOMTouchlineInfo()", "CreateKey() Failed.", 18);
                return -1;
            }
            //Check Key exits in hash table or not
            if (1 == IsKeyExist(strCCILRBINDSOMTouchlineKey))
            {
                //Get CCIL Info using Key
                objCCILRBINDSOMTouchline = (CCILRBINDSOMTouchline)m_objCCILRBINDSOMTouchlineInfoHashTable[strCCILRBINDSOMTouchlineKey];
                // If the stored value were null, the caller's object is left untouched and 0 is
                // still returned.
                if (objCCILRBINDSOMTouchline != null)
                {
                    // GetCCILRBINDSOMTouchline writes the stored values into the caller's object,
                    // and a -1 from it is passed straight back to the caller.
                    if (-1 == objCCILRBINDSOMTouchline.GetCCILRBINDSOMTouchline(f_objTickerPlantCCILRBINDSOMTouchline))
                        return -1;
                }
            }
            else
                return -1;

            // Reached when the key existed and the copy did not report -1.
            return 0;
         }

        /// <summary>
        /// Wraps AddorUpdateCCILRBINDSOMTouchlineInfo, writing an error-log line before returning
        /// -1 when it fails, and 0 otherwise.
        /// </summary>
        public short UpdateCCILRBINDSOMTouchlineInfo(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            //AddorUpdate CCIL instance in the hash table
            if (-1 == AddorUpdateCCILRBINDSOMTouchlineInfo(f_objTickerPlantCCILRBINDSOMTouchline))
            {
                // The log call names the source file, the method and the failed step, with code 18
                // as the last argument, the same value every log call here uses.
                CErrorLog.WriteLog("CCILTouchlineInfo.cs", "UpdateCCILRBINDSOMTouchlineInfo()", "AddorUpdateCCILRBINDSOMTouchlineInfo() Failed.", 18);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the entry for the given identity fields. Returns -1 when the key is not present
        /// and 0 after a removal, so deleting the same instrument twice returns 0 and then -1.
        /// </summary>
        public short DeleteCCILRBINDSOMTouchlineInfo(int f_nFTCode, byte[] f_btISIN, byte[] f_btInstrument, byte[] f_btSettlementIndicator, byte[] f_btInstrumentShortDescription,
                                                     byte[] f_btMarketType, byte[] f_btBookIndicator, byte f_btSymbolType)
        {
            // Like Get, this builds the key with segment 24 and instrument type 1 fixed, so it can
            // remove only entries stored with those header values.
            string strCCILRBINDSOMTouchlineKey = "";
            CCILRBINDSOMTouchline objCCILRBINDSOMTouchline = new CCILRBINDSOMTouchline();

            //Create Unique Key Using Input Parameters.
            if (-1 == CreateKey(24, 1, f_nFTCode, f_btISIN, f_btInstrument, f_btSettlementIndicator, f_btInstrumentShortDescription,
                                f_btMarketType, f_btBookIndicator, f_btSymbolType, ref strCCILRBINDSOMTouchlineKey))
            {
                CErrorLog.WriteLog("CCILTouchlineInfo.cs", "DeleteCCILRBINDSOMTouchlineInfo()", "CreateKey() Failed.", 18);
                return -1;
            }

            //Check Key exits in hash table or not
            if (0 == IsKeyExist(strCCILRBINDSOMTouchlineKey))
                return -1;

            //Get CCIL Info using Key
            objCCILRBINDSOMTouchline = (CCILRBINDSOMTouchline)m_objCCILRBINDSOMTouchlineInfoHashTable[strCCILRBINDSOMTouchlineKey];
            // The entry is removed only when its stored value is non-null. A null value stays in
            // the table, yet the method still returns 0.
            if (objCCILRBINDSOMTouchline != null)
            {
                //Remove CCIL instance from Hash Table
                m_objCCILRBINDSOMTouchlineInfoHashTable.Remove(strCCILRBINDSOMTouchlineKey);
            }

            // A successful delete only takes the entry out of the table. Any reference that was
            // handed out earlier keeps working, but later updates create a new entry.
            return 0;
        }

        /// <summary>
        /// Returns the number of keys currently stored: each AddorUpdate that finds no existing key
        /// adds one, each successful delete removes one, and CleanUp resets it to zero.
        /// </summary>
        public int GetCCILRBINDSOMDetailHashCount()
        {
            return m_objCCILRBINDSOMTouchlineInfoHashTable.Count;
        }
    }
}
