/*
 * Converts a feed touchline structure into a ticker-plant touchline object field by field, and
 * keeps a string-keyed Hashtable of stored entries built from those objects. A caller fills a
 * CTickerPlantCCILCROMSTouchline with one of the ConvertStructToClassInfo overloads, then hands it
 * to UpdateCCILCROMSTouchlineInfo or AddorUpdateCCILCROMSTouchlineInfo. These build a
 * pipe-separated key with CreateKey and either update the matching entry or add a new one.
 * GetCCILCROMSTouchlineInfo copies a stored entry back out and DeleteCCILCROMSTouchlineInfo
 * removes one; both rebuild the key with a fixed segment id and instrument type. The Hashtable is
 * the only instance state; methods return 0 for success and -1 for failure, though the array
 * copies can still throw.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds one cache of touchline entries per instance; the conversion methods touch no instance
    /// state, while the add, get, delete, count and clean-up methods all work on the same
    /// Hashtable.
    /// </summary>
    public class CCCILCROMSTouchlineInfo
    {
        /// <summary>
        /// Maps keys built by CreateKey to CCILCROMSTouchline objects; the Hashtable is
        /// non-generic, so every read casts its value back to CCILCROMSTouchline.
        /// </summary>
        private Hashtable m_objCCILCROMSTouchlineInfoHashTable = new Hashtable();

        /// <summary>
        /// Copies every field of the feed structure into the destination object, which must already
        /// hold its header, OHLC and market-by-price sub-objects and byte arrays, since only their
        /// contents are written and none are allocated here.
        /// </summary>
        public short ConvertStructToClassInfo( tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline, CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline )
        {
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgLength;
            // The header timestamp is taken from the structure's LastTradedTimeStamp, not from a
            // header field, so the header and m_nLastTradedTimeStamp end up equal.
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp;
            // Exactly 12 bytes are copied, so both the source and destination version arrays must
            // hold at least 12 bytes or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );

            f_objTickerPlantCCILCROMSTouchline.m_nFTCode = f_stInfoFeedCCILCROMSTouchline.FTCode;
            f_objTickerPlantCCILCROMSTouchline.m_nLastTradeQuantity = f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity;
            f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice = f_stInfoFeedCCILCROMSTouchline.LastTradePrice;
            f_objTickerPlantCCILCROMSTouchline.m_nLastTradeYieldRate = f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate;
            f_objTickerPlantCCILCROMSTouchline.m_nLastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp;
            f_objTickerPlantCCILCROMSTouchline.m_nPreviousClosePrice = f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice;
            f_objTickerPlantCCILCROMSTouchline.m_nPreviousCloseYieldRate = f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate;
            f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier = f_stInfoFeedCCILCROMSTouchline.PriceMultiplier;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyCount = f_stInfoFeedCCILCROMSTouchline.TotalBuyCount;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalSellCount = f_stInfoFeedCCILCROMSTouchline.TotalSellCount;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyQuantity = f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalSellQuantity = f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedCount = f_stInfoFeedCCILCROMSTouchline.TotalTradedCount;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity;
            f_objTickerPlantCCILCROMSTouchline.m_nMaturityDate = f_stInfoFeedCCILCROMSTouchline.MaturityDate;
            f_objTickerPlantCCILCROMSTouchline.m_nSettlementDate = f_stInfoFeedCCILCROMSTouchline.SettlementDate;
            f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedValue = f_stInfoFeedCCILCROMSTouchline.TotalTradedValue;
            f_objTickerPlantCCILCROMSTouchline.m_nWeighttedAverageTradePrice = f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice;
            f_objTickerPlantCCILCROMSTouchline.m_nWeightAverageTradeRate = f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate;
            f_objTickerPlantCCILCROMSTouchline.m_nTradeSeqNumber = f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber;

            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice;
            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice;

            f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber;
            // The length comes from the source array, so the destination indicator array must be
            // at least as long as the source one; a longer destination keeps its extra trailing
            // bytes.
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator.Length );

            // The identifier copy is fixed at 21 bytes and each indicator copy below at 5, so each
            // source and destination array must be at least that long.
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier, 0, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier, 0, 21 );
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.REPOIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator, 0, 5 );
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.SettlementIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator, 0, 5 );
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.BookIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btBookIndicator, 0, 5 );
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.MarketIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btMarketIndicator, 0, 5 );
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator, 0, 5 );
            // Like the buy/sell indicator, the tenor copy is sized by the source array, so a
            // shorter destination array makes BlockCopy throw.
            Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.TenorIdentifier, 0, f_objTickerPlantCCILCROMSTouchline.m_btTenorIdentifier, 0, f_stInfoFeedCCILCROMSTouchline.TenorIdentifier.Length );
            f_objTickerPlantCCILCROMSTouchline.m_btSymbolType = f_stInfoFeedCCILCROMSTouchline.SymbolType;

            // Copies five depth levels on each side; both the feed arrays and the destination
            // arrays must have at least five elements, or indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyPrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyPrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyQuantity = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyRepoRate = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyRepoRate;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyCount = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyCount;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellPrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellPrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellQuantity = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellRepoRate = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellRepoRate;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellCount = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellCount;

            }

            // Always returns 0; a bad input shows up only as an exception from an array copy or
            // index, never as -1.
            return 0;
        }

        /// <summary>
        /// Same mapping as the three-argument overload but gated by a flag, with three differences:
        /// the message code is forced, the buy/sell indicator copy is a fixed 5 bytes, and only the
        /// first depth level is copied.
        /// </summary>
        public short ConvertStructToClassInfo( tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline, CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline, bool f_bNOMDFlag )
        {
            // With the flag false nothing is written and the method still returns 0, so the caller
            // cannot tell from the result whether the object was filled.
            if ( f_bNOMDFlag )
            {
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.InstrumentType;
                
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCategory;
                // The message code is set to 25 whatever the feed header holds, unlike the other
                // overload, which copies MsgCode from the structure.
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 25;
                
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp;
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );

                f_objTickerPlantCCILCROMSTouchline.m_nFTCode = f_stInfoFeedCCILCROMSTouchline.FTCode;
                f_objTickerPlantCCILCROMSTouchline.m_nLastTradeQuantity = f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice = f_stInfoFeedCCILCROMSTouchline.LastTradePrice;
                f_objTickerPlantCCILCROMSTouchline.m_nLastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp;
                f_objTickerPlantCCILCROMSTouchline.m_nPreviousClosePrice = f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice;
                f_objTickerPlantCCILCROMSTouchline.m_nPreviousCloseYieldRate = f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate;
                f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier = f_stInfoFeedCCILCROMSTouchline.PriceMultiplier;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyCount = f_stInfoFeedCCILCROMSTouchline.TotalBuyCount;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalSellCount = f_stInfoFeedCCILCROMSTouchline.TotalSellCount;
                f_objTickerPlantCCILCROMSTouchline.m_nMaturityDate = f_stInfoFeedCCILCROMSTouchline.MaturityDate;
                f_objTickerPlantCCILCROMSTouchline.m_nSettlementDate = f_stInfoFeedCCILCROMSTouchline.SettlementDate;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyQuantity = f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalSellQuantity = f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedCount = f_stInfoFeedCCILCROMSTouchline.TotalTradedCount;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedValue = f_stInfoFeedCCILCROMSTouchline.TotalTradedValue;
                f_objTickerPlantCCILCROMSTouchline.m_nTradeSeqNumber = f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber;
                f_objTickerPlantCCILCROMSTouchline.m_nWeighttedAverageTradePrice = f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice;

                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice;

                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber;
                // A fixed 5-byte copy here, where the other overload uses the source array's
                // length; both arrays must hold at least 5 bytes.
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, 5 );

                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier, 0, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier, 0, 21 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.REPOIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator, 0, 5 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.SettlementIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator, 0, 5 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.BookIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btBookIndicator, 0, 5 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.MarketIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btMarketIndicator, 0, 5 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator, 0, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator, 0, 5 );
                Buffer.BlockCopy( f_stInfoFeedCCILCROMSTouchline.TenorIdentifier, 0, f_objTickerPlantCCILCROMSTouchline.m_btTenorIdentifier, 0, f_stInfoFeedCCILCROMSTouchline.TenorIdentifier.Length );
                f_objTickerPlantCCILCROMSTouchline.m_btSymbolType = f_stInfoFeedCCILCROMSTouchline.SymbolType;

                // Only level 0 of each side is copied, so levels 1 to 4 of the destination keep
                // whatever values they held before this call.
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyPrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyPrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyQuantity = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyRepoRate = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyRepoRate;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyCount = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyCount;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellPrice = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellPrice;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellQuantity = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellQuantity;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellRepoRate = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellRepoRate;
                f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellCount = f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellCount;

                // These two rates complete the same scalar set the other overload copies; only
                // their position in the sequence differs.
                f_objTickerPlantCCILCROMSTouchline.m_nLastTradeYieldRate = f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate;
                f_objTickerPlantCCILCROMSTouchline.m_nWeightAverageTradeRate = f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate;

            }
            return 0;
        }

        /// <summary>
        /// Builds the key from the object's header and identifying fields, then updates the
        /// matching entry if there is one, or creates, fills and stores a new one. Returns -1 only
        /// when key creation reports failure.
        /// </summary>
        public short AddorUpdateCCILCROMSTouchlineInfo( CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline )
        {
            string strCCILCROMSTouchlineKey = "";
            // Book indicator, market indicator and tenor are not part of the key, so two objects
            // that differ only in those fields share one entry and the later call overwrites the
            // earlier data.
            if ( -1 == CreateKey( f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCCILCROMSTouchline.m_nFTCode, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier, f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator, f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator, f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator, ref strCCILCROMSTouchlineKey ) )
            {
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "AddorUpdateCCILCROMSTouchlineInfo()", "CreateKey() Failed.", 18 ); 
                return -1;
            }

            CCILCROMSTouchline objCCILCROMSTouchlineInfo;
            if ( 1 == IsKeyExist( strCCILCROMSTouchlineKey ) )
            {
                // The stored entry is updated in place, so any caller still holding this entry
                // from the table sees the new values.
                objCCILCROMSTouchlineInfo = (CCILCROMSTouchline)m_objCCILCROMSTouchlineInfoHashTable[strCCILCROMSTouchlineKey]; if ( objCCILCROMSTouchlineInfo != null )
                    objCCILCROMSTouchlineInfo.UpdateCCILCROMSTouchline( f_objTickerPlantCCILCROMSTouchline ); //Gets the stored touchline object and updates it with the data.
            }
            else
            {
                objCCILCROMSTouchlineInfo = new CCILCROMSTouchline();//Create new object of type CCILCROMSTouchline.
                if ( objCCILCROMSTouchlineInfo != null )
                {
                    objCCILCROMSTouchlineInfo.UpdateCCILCROMSTouchline( f_objTickerPlantCCILCROMSTouchline );//Updates the newly created Detail Object with the data.
                    // The IsKeyExist check just above keeps Add from meeting a duplicate key,
                    // which Hashtable.Add rejects with an exception.
                    m_objCCILCROMSTouchlineInfoHashTable.Add( strCCILCROMSTouchlineKey, objCCILCROMSTouchlineInfo );//Add the Detail Object to the Hash Table with key.
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three numbers and the text made by CCommonFunctions.RemoveTrailingNullChar
        /// from each of four byte arrays with '|' between fields, always returning 0. It is static,
        /// so other code can build identical keys.
        /// </summary>
        public static short CreateKey( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrumentIdentifier, byte[] f_btREPOIndicator, byte[] f_btSettlementIndicator, byte[] f_btInstrumentIndicator, ref string f_strCCILCROMSTouchlineKey )
        {
            // For example, segment 24, instrument type 8 and FT code 1001 give a key starting
            // "24|8|1001|", followed by the four byte-array fields, each preceded by a '|'. The
            // separator keeps adjacent numbers from running together, so 2 and 48 do not collide
            // with 24 and 8.
            f_strCCILCROMSTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar( f_btInstrumentIdentifier ) + '|' + CCommonFunctions.RemoveTrailingNullChar( f_btREPOIndicator ) + '|' + CCommonFunctions.RemoveTrailingNullChar( f_btSettlementIndicator ) + '|' + CCommonFunctions.RemoveTrailingNullChar( f_btInstrumentIndicator );
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when absent, matching the short status codes the
        /// callers compare against.
        /// </summary>
        private short IsKeyExist( string f_strCCILCROMSTouchlineKey )
        {
            if ( !m_objCCILCROMSTouchlineInfoHashTable.ContainsKey( f_strCCILCROMSTouchlineKey ) )
                return 0; //Key Not Found.
            return 1; //Key Found.
        }

        /// <summary>
        /// Empties the cache but keeps the same Hashtable instance, so the object can be reused
        /// afterwards; always returns 0.
        /// </summary>
        public short CleanUp()
        {
            m_objCCILCROMSTouchlineInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up the entry for the given identifying fields and has it fill the caller's object.
        /// Returns -1 when no entry matches or the entry's own copy reports -1, and 0 otherwise.
        /// </summary>
        public short GetCCILCROMSTouchlineInfo( int f_nFTCode, byte[] f_btInstrumentIdentifier, byte[] f_btREPOIndicator, byte[] f_btSettlementIndicator, byte[] f_btInstrumentIndicator, CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline )
        {
            string strCCILCROMSTouchlineKey = "";
            CCILCROMSTouchline objCCILCROMSTouchlineInfo = new CCILCROMSTouchline();
            // Segment id 24 and instrument type 8 are fixed here, so only entries stored from
            // objects whose header carried those two values can be found; entries added with other
            // header values stay unreachable through this method.
            if ( -1 == CreateKey( 24, 8, f_nFTCode, f_btInstrumentIdentifier, f_btREPOIndicator, f_btSettlementIndicator, f_btInstrumentIndicator, ref strCCILCROMSTouchlineKey ) )
            {
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "GetCCILCROMSTouchlineInfo()", "CreateKey() Failed.", 18 ); 
                return -1;
            }
            if ( 1 == IsKeyExist( strCCILCROMSTouchlineKey ) )
            {
                objCCILCROMSTouchlineInfo = (CCILCROMSTouchline)m_objCCILCROMSTouchlineInfoHashTable[strCCILCROMSTouchlineKey];
                if ( objCCILCROMSTouchlineInfo != null )
                {
                    // The caller's object is filled by the stored entry itself; this method copies
                    // no fields of its own.
                    if ( -1 == objCCILCROMSTouchlineInfo.GetCCILCROMSTouchline( f_objTickerPlantCCILCROMSTouchline ) )
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A missing key returns -1 without logging, unlike a key-creation failure, which
                // is logged.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Delegates to AddorUpdateCCILCROMSTouchlineInfo and adds its own log line on failure, so
        /// a key-creation failure is logged twice: once inside that method and once here.
        /// </summary>
        public short UpdateCCILCROMSTouchlineInfo( CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline )
        {
            if ( -1 == AddorUpdateCCILCROMSTouchlineInfo( f_objTickerPlantCCILCROMSTouchline ) )
            {
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "UpdateCCILCROMSTouchlineInfo()", "AddorUpdateCCILCROMSTouchlineInfo() Failed.", 18 );
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the entry for the given identifying fields; returns -1 if no entry matches and 0
        /// after removal.
        /// </summary>
        public short DeleteCCILCROMSTouchlineInfo( int f_nFTCode, byte[] f_btInstrumentIdentifier, byte[] f_btREPOIndicator, byte[] f_btSettlementIndicator, byte[] f_btInstrumentIndicator )
        {
            string strCCILCROMSTouchlineKey = "";
            CCILCROMSTouchline objCCILCROMSTouchlineInfo = new CCILCROMSTouchline();
            // Uses the same fixed segment id 24 and instrument type 8 as
            // GetCCILCROMSTouchlineInfo, so it can only remove entries stored under those header
            // values.
            if ( -1 == CreateKey( 24, 8, f_nFTCode, f_btInstrumentIdentifier, f_btREPOIndicator, f_btSettlementIndicator, f_btInstrumentIndicator, ref strCCILCROMSTouchlineKey ) )
            {
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "DeleteCCILCROMSTouchlineInfo()", "CreateKey() Failed.", 18 );
                return -1;
            }
            if ( 0 == IsKeyExist( strCCILCROMSTouchlineKey ) )
                return -1;
            else
            {
                objCCILCROMSTouchlineInfo = (CCILCROMSTouchline)m_objCCILCROMSTouchlineInfoHashTable[strCCILCROMSTouchlineKey];
                if ( objCCILCROMSTouchlineInfo != null )
                {
                    // Removal drops only the table's reference; a caller still holding the entry
                    // object keeps a usable copy.
                    m_objCCILCROMSTouchlineInfoHashTable.Remove( strCCILCROMSTouchlineKey );
                }
            }
            return 0;
        }

        /// <summary>
        /// Reports the number of entries currently stored, which grows only through
        /// AddorUpdateCCILCROMSTouchlineInfo and shrinks through DeleteCCILCROMSTouchlineInfo and
        /// CleanUp.
        /// </summary>
        public int GetCCILCROMSDetailHashCount()
        {
            return m_objCCILCROMSTouchlineInfoHashTable.Count;
        }

    }
}
