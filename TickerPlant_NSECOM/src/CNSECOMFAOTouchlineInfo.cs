/*
 * Converts raw NSECOMFAO touchline feed structures into CTickerPlantNSECOMFAOTouchline objects and
 * keeps those objects in a keyed cache. ConvertStructToClassInfo copies the feed fields one by one
 * into the object. It also merges in previous-day, weekly, 52-week and indicator values that the
 * caller supplies in a CTickerPlantNSECOMFAOAdditional. The filled object then goes to
 * UpdateNSECOMFAOTouchlineInfo or AddOrUpdateNSECOMFAOTouchlineInfo, which stores it in a
 * Hashtable under a key that CreateKey builds from segment, instrument type, FTCode and symbol.
 * Get and Delete rebuild that key and pass the finer contract fields to the
 * CNSECOMFAOTouchlineDetail stored under it. The Hashtable is the only state the methods share.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Holds one table of CNSECOMFAOTouchlineDetail objects and the static key builders used to
    /// index it; callers convert feed data first and store it afterwards, because the store methods
    /// read the key fields from the already filled touchline object.
    /// </summary>
    public class CNSECOMFAOTouchlineInfo
    {
        #region private members
        /// <summary>
        /// Maps a pipe-separated key string to a CNSECOMFAOTouchlineDetail; each detail keeps its
        /// own entry count (GetDetailHashCount), so one key can cover several contracts that are
        /// told apart by instrument, expiry, strike and option type.
        /// </summary>
        Hashtable m_objNSECOMFAOTouchlineInfoHashtable = new Hashtable();
        #endregion

        /// <summary>
        /// Fills the touchline object passed as the third argument; nothing is returned in it apart
        /// from the status, which is always 0. Header, prices, quantities, the best bid and offer,
        /// four extra depth levels on each side, OHLC and the name byte fields come from the feed
        /// struct. Previous-day values, 52-week extremes and indicator values come from the
        /// Additional object. No exception is caught here, so a short array or a null nested object
        /// in either input ends the copy part way through and reaches the caller, with the target
        /// partly filled.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline, CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional, CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // This overload stamps message code 3, while the flag overload stamps 1, so code
            // reading the header can tell which conversion produced the object.
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 3;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies a fixed count of bytes, here 12, and throws
            // ArgumentException if either array is shorter, so both version arrays must hold at
            // least 12 bytes.
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSECOMFAOTouchline.m_nExpiryDate = f_stInfoFeedNSECOMFAOTouchline.ExpiryDate;
            f_objTickerPlantNSECOMFAOTouchline.m_nFTCode = f_stInfoFeedNSECOMFAOTouchline.FTCode;
            f_objTickerPlantNSECOMFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSECOMFAOTouchline.LastTradedPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSECOMFAOTouchline.PreviousClosePrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nStrikePrice = f_stInfoFeedNSECOMFAOTouchline.StrikePrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSECOMFAOTouchline.TotalTradedQty;
            f_objTickerPlantNSECOMFAOTouchline.m_btMarketType = f_stInfoFeedNSECOMFAOTouchline.MarketType;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty;
            // Four extra depth levels per side are copied by index, so the feed arrays and the
            // target arrays must each hold at least four elements and their element objects must
            // already exist.
            for (int i = 0; i < 4; i++)
            {
                f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[i].m_nBestBuyOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderPrice;
                f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[i].m_nBestBuyOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderQty;
            }
            for (int i = 0; i < 4; i++)
            {
                f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[i].m_nBestSellOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderPrice;
                f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[i].m_nBestSellOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderQty;
            }

            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSECOMFAOTouchline.TotalBuyQty;
            f_objTickerPlantNSECOMFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSECOMFAOTouchline.TotalSellQty;
            f_objTickerPlantNSECOMFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSECOMFAOTouchline.TotalTurnover;
            f_objTickerPlantNSECOMFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSECOMFAOTouchline.AverageTradedPrice;
            // Fixed byte counts of 7, 3 and 11 for instrument, option type and symbol; the symbol
            // bytes copied here are what AddOrUpdateNSECOMFAOTouchlineInfo later feeds into the
            // cache key.
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.Instrument, 0, f_objTickerPlantNSECOMFAOTouchline.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.OptionType, 0, f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.Symbol, 0, f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, 11);
            // When today's high is zero or negative, the stored 52-week high is carried over
            // unchanged, so a stored 0 stays 0 until a day with a positive high arrives.
            if (f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice > 0)
            {
                // The 52-week high only moves up, or takes today's high when no stored high exists.
                // With a stored 1500 and today's high 1620, the result is 1620. With a stored 1700,
                // it stays 1700. With a stored 0, today's high is taken, so a contract with no
                // history gets today's high.
                if ((0 == (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice)) || (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice))
                {
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice;
            }

            // As with the high, a low of zero or below counts as no data, and the stored 52-week
            // low passes through untouched; with a stored 900 and a low of 0, the result is 900.
            if (f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice > 0)
            {
                // The 52-week low mirrors the high. With a stored 900 and today's low 850, the
                // result is 850. With a stored 800, it stays 800. A stored 0 is replaced by
                // today's low.
                if ((0 == (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice)) || (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice))
                {
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice;
            }
            // Previous-day figures are not taken from the feed at all; they are copied as they
            // stand from the Additional object, so they are only as current as the last time the
            // caller filled that object.
            f_objTickerPlantNSECOMFAOTouchline.m_nPreviousOI = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevATP = f_objTickerPlantNSECOMFAOAdditional.m_nPrevATP;
            f_objTickerPlantNSECOMFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSECOMFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevLow = f_objTickerPlantNSECOMFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevHigh = f_objTickerPlantNSECOMFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpen = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevValue = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNSECOMFAOTouchline.m_nPrevVolume = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradedQty;

	     	// Indicator header fields are copied straight across; m_nNoOfRecords is copied but
	     	// does not limit the loop below.
	     	f_objTickerPlantNSECOMFAOTouchline.m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_nIndicatorType;
            f_objTickerPlantNSECOMFAOTouchline.m_nFrequency = f_objTickerPlantNSECOMFAOAdditional.m_nFrequency;
            f_objTickerPlantNSECOMFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSECOMFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantNSECOMFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSECOMFAOAdditional.m_nNoOfRecords;

	    	// All 50 indicator slots are copied whatever the record count says, so both indicator
	    	// arrays need at least 50 elements with non-null entries; with a count of 3, slots 3
	    	// to 49 are still copied.
	    	for (int i = 0; i < 50; ++i)
		    {
			    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
			    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
		    }

            return 0;
        }
        /// <summary>
        /// Same conversion as the first overload, but it runs only when f_bNOMDFlag is true and
        /// stamps message code 1. It skips the four extra depth levels and adds the weekly close,
        /// high and low and the previous settlement price. With the flag false it returns 0 and
        /// leaves the target untouched. Any exception during the copy is swallowed, so it also
        /// returns 0 with the target partly filled, and the caller cannot tell the difference.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline, CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional, CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline, bool f_bNOMDFlag)
        {
            // The flag gates the whole body; a false flag is not an error and still yields 0.
            if (f_bNOMDFlag)
            {
                // Because the catch is empty, a short byte array in a BlockCopy call or a null
                // nested object stops the copy at that field, and the fields after it keep
                // whatever the target held before.
                try
                {
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                    // Message code 1 marks objects from this overload, against 3 from the other
                    // overload.
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                    Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                    f_objTickerPlantNSECOMFAOTouchline.m_nExpiryDate = f_stInfoFeedNSECOMFAOTouchline.ExpiryDate;
                    f_objTickerPlantNSECOMFAOTouchline.m_nFTCode = f_stInfoFeedNSECOMFAOTouchline.FTCode;
                    f_objTickerPlantNSECOMFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSECOMFAOTouchline.LastTradedPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSECOMFAOTouchline.PreviousClosePrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nStrikePrice = f_stInfoFeedNSECOMFAOTouchline.StrikePrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSECOMFAOTouchline.TotalTradedQty;
                    f_objTickerPlantNSECOMFAOTouchline.m_btMarketType = f_stInfoFeedNSECOMFAOTouchline.MarketType;
                    // Only the single best buy and sell level is copied here; the extended depth
                    // arrays on the target keep their earlier contents.
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty;

                    // OHLC must be filled before the 52-week checks below, because those checks
                    // read today's high and low back from the target object rather than from the
                    // struct.
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSECOMFAOTouchline.TotalBuyQty;
                    f_objTickerPlantNSECOMFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSECOMFAOTouchline.TotalSellQty;
                    f_objTickerPlantNSECOMFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSECOMFAOTouchline.TotalTurnover;
                    f_objTickerPlantNSECOMFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSECOMFAOTouchline.AverageTradedPrice;
                    Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.Instrument, 0, f_objTickerPlantNSECOMFAOTouchline.m_btInstrument, 0, 7);
                    Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.OptionType, 0, f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, 0, 3);
                    Buffer.BlockCopy(f_stInfoFeedNSECOMFAOTouchline.Symbol, 0, f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, 11);
                    // Same 52-week rule as the first overload: a positive high replaces the stored
                    // value only when the stored value is 0 or lower, and a high of 0 or less
                    // keeps the stored value.
                    if (f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice > 0)
                    {
                        if ((0 == (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice)) || (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice))
                        {
                            f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
                        }
                        else
                        {
                            f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice;
                        }
                    }
                    else
                    {
                        f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice;
                    }

                    // Mirror rule for the low: a positive low replaces the stored value when the
                    // stored value is 0 or higher, so a stored 900 and today's 850 give 850.
                    if (f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice > 0)
                    {
                        if ((0 == (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice)) || (f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice))
                        {
                            f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
                        }
                        else
                        {
                            f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice;
                        }
                    }
                    else
                    {
                        f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice;
                    }
                    f_objTickerPlantNSECOMFAOTouchline.m_nPreviousOI = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenInterest;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevATP = f_objTickerPlantNSECOMFAOAdditional.m_nPrevATP;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayClose;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayOI;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevLow = f_objTickerPlantNSECOMFAOAdditional.m_nPrevLowPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevHigh = f_objTickerPlantNSECOMFAOAdditional.m_nPrevHighPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpen = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevValue = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradeValue;
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevVolume = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradedQty;
                    // Weekly close, high and low are passed through from the Additional object and
                    // are set only by this overload.
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeekClosePrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekClosePrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeekHighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekHighPrice;
                    f_objTickerPlantNSECOMFAOTouchline.m_nWeekLowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekLowPrice;

                    f_objTickerPlantNSECOMFAOTouchline.m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_nIndicatorType;
                    f_objTickerPlantNSECOMFAOTouchline.m_nFrequency = f_objTickerPlantNSECOMFAOAdditional.m_nFrequency;
                    f_objTickerPlantNSECOMFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSECOMFAOAdditional.m_nReferenceTimeStamp;
                    f_objTickerPlantNSECOMFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSECOMFAOAdditional.m_nNoOfRecords;
                    // The previous settlement price is also set only in this overload, so objects
                    // built by the first overload keep whatever value they already held.
                    f_objTickerPlantNSECOMFAOTouchline.m_nPrevSettlementPrice = f_objTickerPlantNSECOMFAOAdditional.m_nPrevSettlementPrice;
                    // As in the first overload, all 50 indicator slots are copied whatever
                    // m_nNoOfRecords says; an out-of-range index is caught by the surrounding
                    // catch.
                    for (int i = 0; i < 50; ++i)
                    {
                        f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                        f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                    }
                }
                catch (Exception)
                {
                }
            }

            // Returns 0 on every path, including a false flag and a caught exception.
            return 0;
        }
        /// <summary>
        /// Builds the cache key from the object's segment, instrument type, FTCode and symbol, then
        /// updates the stored detail or creates a new one. Because the key leaves out expiry,
        /// strike and option type, contracts that share these four values map to the same detail,
        /// and the detail tells them apart.
        /// </summary>
        public short AddOrUpdateNSECOMFAOTouchlineInfo(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            string l_strNSECOMFAOTouchlineKey = "";
            // The key is built from header fields, so m_objTickerPlantMsgHeader and m_btSymbol
            // must be filled, normally by ConvertStructToClassInfo, before this call.
            if (-1 == CNSECOMFAOTouchlineInfo.CreateKey(f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantNSECOMFAOTouchline.m_nFTCode, f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " AddOrUpdateNSECOMFAOTouchlineInfo()", " CreateKey() Failed.", (Int16)ErrorLevel.STATUS_LOG);
                return -1;
            }

            CNSECOMFAOTouchlineDetail l_objNSECOMFAOTouchlineDetail;
            // Checking first and adding only in the else branch keeps Hashtable.Add from throwing
            // on a duplicate key.
            if (1 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {
                l_objNSECOMFAOTouchlineDetail = (CNSECOMFAOTouchlineDetail)(m_objNSECOMFAOTouchlineInfoHashtable[l_strNSECOMFAOTouchlineKey]);
                // A null stored under an existing key is skipped without an update, and the method
                // still returns 0.
                if (null != l_objNSECOMFAOTouchlineDetail)
                {
                    l_objNSECOMFAOTouchlineDetail.UpdateNSECOMFAOTouchlineDetail(f_objTickerPlantNSECOMFAOTouchline);
                }
            }
            else
            {
                // A new detail is filled before it is added, so once the key appears in the table
                // it already holds the object's data.
                l_objNSECOMFAOTouchlineDetail = new CNSECOMFAOTouchlineDetail();
                if (null != l_objNSECOMFAOTouchlineDetail)
                {
                    l_objNSECOMFAOTouchlineDetail.UpdateNSECOMFAOTouchlineDetail(f_objTickerPlantNSECOMFAOTouchline);
                    m_objNSECOMFAOTouchlineInfoHashtable.Add(l_strNSECOMFAOTouchlineKey, l_objNSECOMFAOTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type, FTCode and the symbol text with '|'. For segment 5,
        /// instrument type 2 and FTCode 1234, the key starts "5|2|1234|" and ends with the text
        /// RemoveTrailingNullChar returns for the symbol. The left operand is always a string, so
        /// '|' is appended as a character and not as its numeric code.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strNSECOMFAOTouchlineKey)
        {
            f_strNSECOMFAOTouchlineKey = f_nSegmentId.ToString() + '|' +
                                      f_nInstrumentType.ToString() + '|' +
                                      f_nFTCode.ToString() + '|' +
                                      CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Builds a longer eight-part key that also includes instrument, expiry, strike and option
        /// type, so each contract gets its own key. For segment 5, type 2, FTCode 1234, expiry 1100
        /// and strike 250000, the numeric parts read "5|2|1234|…|…|1100|250000|…".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, ref string f_strNSECOMFAOScripKey)
        {
            f_strNSECOMFAOScripKey = f_nSegmentId.ToString() + '|' +
                                      f_nInstrumentType.ToString() + '|' +
                                      f_nFTCode.ToString() + '|' +
                                      CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                                      CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                                      f_nExpiryDate.ToString() + '|' +
                                      f_nStrikePrice.ToString() + '|' +
                                      CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; a key stored with a null value still
        /// counts as present.
        /// </summary>
        private short IsKeyExist(string f_strNSECOMFAOTouchlineKey)
        {
            if (m_objNSECOMFAOTouchlineInfoHashtable.ContainsKey(f_strNSECOMFAOTouchlineKey) == false)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Calls CleanUp on every non-null detail and then clears the table, so the next
        /// AddOrUpdate for any key creates a fresh detail.
        /// </summary>
        public short Cleanup()
        {
            CNSECOMFAOTouchlineDetail l_objNSECOMFAOTouchlineDetail;
            foreach (DictionaryEntry l_objDictionaryEntry in m_objNSECOMFAOTouchlineInfoHashtable)
            {
                l_objNSECOMFAOTouchlineDetail = (CNSECOMFAOTouchlineDetail)l_objDictionaryEntry.Value;
                if (null != l_objNSECOMFAOTouchlineDetail)
                {
                    l_objNSECOMFAOTouchlineDetail.CleanUp();
                }
            }
            m_objNSECOMFAOTouchlineInfoHashtable.Clear();

            return 0;
        }

        /// <summary>
        /// Looks up one contract and copies its stored values into the caller's object. The key
        /// always uses the NSECOMFAO segment and FUTIDX instrument type, whatever the contract, so
        /// it finds only entries stored under those two codes. Returns -1 when the key is absent or
        /// the detail reports -1. When the stored value is null it returns 0 without filling the
        /// output object.
        /// </summary>
        public short GetNSECOMFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            string l_strNSECOMFAOTouchlineKey = "";

            CNSECOMFAOTouchlineDetail l_objNSECOMFAOTouchlineDetail = new CNSECOMFAOTouchlineDetail();
            if (-1 == CNSECOMFAOTouchlineInfo.CreateKey((int)CSegmentCode.NSECOMFAO, (int)CInstrumentType.FUTIDX, f_nFTCode, f_btSymbol, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " GetNSECOMFAOTouchlineInfo()", " CreateKey() Failed.", (Int16)ErrorLevel.STATUS_LOG);
                return -1;
            }

            // The key alone does not pick the contract; instrument, expiry, strike and option type
            // go to GetNSECOMFAOTouchlineDetail, which selects within the detail.
            if (1 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {
                l_objNSECOMFAOTouchlineDetail = (CNSECOMFAOTouchlineDetail)(m_objNSECOMFAOTouchlineInfoHashtable[l_strNSECOMFAOTouchlineKey]);

                if (null != l_objNSECOMFAOTouchlineDetail && -1 == l_objNSECOMFAOTouchlineDetail.GetNSECOMFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNSECOMFAOTouchline))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Wrapper around AddOrUpdateNSECOMFAOTouchlineInfo that logs a failure before passing on
        /// -1.
        /// </summary>
        public short UpdateNSECOMFAOTouchlineInfo(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            if (-1 == AddOrUpdateNSECOMFAOTouchlineInfo(f_objTickerPlantNSECOMFAOTouchline))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " UpdateNSECOMFAOTouchlineInfo()", " AddOrUpdateNSECOMFAOTouchlineInfo() Failed.", (Int16)ErrorLevel.STATUS_LOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one contract from the detail found under the NSECOMFAO/FUTIDX key built from
        /// FTCode and symbol. Returns -1 when the key is absent or the detail refuses the delete.
        /// When the stored value is null it returns 0 without deleting anything.
        /// </summary>
        public short DeleteNSECOMFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            string l_strNSECOMFAOTouchlineKey = "";
            CNSECOMFAOTouchlineDetail l_objNSECOMFAOTouchlineDetail = new CNSECOMFAOTouchlineDetail();

            if (-1 == CNSECOMFAOTouchlineInfo.CreateKey((int)CSegmentCode.NSECOMFAO, (int)CInstrumentType.FUTIDX, f_nFTCode, f_btSymbol, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " DeleteNSECOMFAOTouchlineInfo()", " CreateKey() Failed.", (Int16)ErrorLevel.STATUS_LOG);
                return -1;
            }
            if (1 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {

                l_objNSECOMFAOTouchlineDetail = ((CNSECOMFAOTouchlineDetail)m_objNSECOMFAOTouchlineInfoHashtable[l_strNSECOMFAOTouchlineKey]);
                if (null != l_objNSECOMFAOTouchlineDetail)
                {
                    if (-1 == l_objNSECOMFAOTouchlineDetail.DeleteNSECOMFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
                    {
                        return -1;
                    }
                    else
                    {
                        // Once the detail's last contract is gone, its key is removed from the
                        // table, so IsKeyExist reports 0 and a later AddOrUpdate starts a new
                        // detail instead of reusing an empty one.
                        if (0 == l_objNSECOMFAOTouchlineDetail.GetDetailHashCount())
                        {
                            m_objNSECOMFAOTouchlineInfoHashtable.Remove(l_strNSECOMFAOTouchlineKey);
                        }
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Calls CleanUp on each stored detail but, unlike Cleanup, leaves every key in the table,
        /// so later lookups still find these details after they have been cleaned.
        /// </summary>
        public short CleanUp()
        {
            CNSECOMFAOTouchlineDetail l_objNSECOMFAOTouchlineDetail;
            foreach (DictionaryEntry l_objDictionaryEntry in m_objNSECOMFAOTouchlineInfoHashtable)
            {
                l_objNSECOMFAOTouchlineDetail = (CNSECOMFAOTouchlineDetail)l_objDictionaryEntry.Value;
                l_objNSECOMFAOTouchlineDetail.CleanUp();
            }
            return 0;
        }
    }
}
