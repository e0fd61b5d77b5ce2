/*
 * Builds outgoing NCDEX touchline objects of two kinds, FAO and spot, by copying fields from a raw
 * feed struct or from a cached record, together with a CTickerPlantNCDEXFAOAdditional that
 * supplies contract details, previous-day figures and stored 52-week extremes. Each
 * ConvertStructToClassInfo overload fills the target object in place and returns 0. The overloads
 * that take no feed struct first run a lookup through the held FAO or spot info object, then
 * overwrite identity and header fields from the additional record. The Get, Delete and AddOrUpdate
 * methods forward to those two held objects and reduce each result to 0 or -1, and CleanUp passes
 * cleanup on to both.
 */
using System;
using TickerPlant_Common;
using System.Data.SqlClient;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Holds one FAO and one spot touchline info object, both created in the constructor. The
    /// lookup, delete, update and cleanup methods all go through these two objects. The conversion
    /// overloads write only into the objects passed to them, apart from the lookups two of them
    /// make.
    /// </summary>
    public class CNCDEXTouchlineInfo
    {
       
        /// <summary>
        /// Store behind the FAO lookup, delete and update calls; created once in the constructor
        /// and passed cleanup through CleanUp.
        /// </summary>
        CNCDEXFAOTouchlineInfo m_objNCDEXFAOTouchlineInfo;
        /// <summary>
        /// Store behind the spot lookup, delete and update calls; created alongside the FAO store
        /// and handled the same way.
        /// </summary>
        CNCDEXSpotTouchlineInfo m_objNCDEXSpotTouchlineInfo;
        /// <summary>
        /// Creates both held objects at once, so the forwarding methods call them without null
        /// checks; only CleanUp tests them for null.
        /// </summary>
        public CNCDEXTouchlineInfo()
        {           
           m_objNCDEXFAOTouchlineInfo = new CNCDEXFAOTouchlineInfo();
            m_objNCDEXSpotTouchlineInfo = new CNCDEXSpotTouchlineInfo();
          }

        /// <summary>
        /// Fills an FAO touchline from a live feed struct plus the additional record for the same
        /// contract. Header, OHLC, best buy/sell, contract keys, traded quantity and the
        /// open-interest figures come from the feed. Units, previous-day values, lot size, tick
        /// size, issue, exercise and delivery dates and the tokens come from the additional record.
        /// Always returns 0; an array that is too short or null surfaces as an exception from
        /// Buffer.BlockCopy, not as a return code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCDEXFAOTouchline f_stInfoFeedNCDEXTouchline, CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional, CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXTouchline)
        {

            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 1 on every converted touchline, whatever
            // code the feed header carried.
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Version bytes are copied only when the feed supplied them; otherwise the target
            // keeps the version bytes it already held. The destination must hold at least 12 bytes
            // or BlockCopy throws.
            if (null != f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                System.Buffer.BlockCopy(f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCDEXTouchline.InfoFeedMsgHeader.MsgLength;

            // The OHLC values must be copied before the 52-week tests below, because those tests
            // read the high and low from the target object, not from the feed struct.
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXOHLC.ClosingPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXOHLC.HighPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXOHLC.LowPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXOHLC.OpeningPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNCDEXTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderQty;

            f_objTickerPlantNCDEXTouchline.m_nExpiryDate = f_stInfoFeedNCDEXTouchline.ExpiryDate;
            f_objTickerPlantNCDEXTouchline.m_nFTCode = f_stInfoFeedNCDEXTouchline.FTCode;
            f_objTickerPlantNCDEXTouchline.m_nLastTradedPrice = f_stInfoFeedNCDEXTouchline.LastTradedPrice;
            f_objTickerPlantNCDEXTouchline.m_nPreviousClosingPrice = f_stInfoFeedNCDEXTouchline.PreviousClosingPrice;
            f_objTickerPlantNCDEXTouchline.m_nStrikePrice = f_stInfoFeedNCDEXTouchline.StrikePrice;
            f_objTickerPlantNCDEXTouchline.m_nTotalTradedQty = f_stInfoFeedNCDEXTouchline.TotalTradedQty;
            f_objTickerPlantNCDEXTouchline.m_btCommodityStatus = f_stInfoFeedNCDEXTouchline.CommodityStatus;
            f_objTickerPlantNCDEXTouchline.m_btMarketType = f_stInfoFeedNCDEXTouchline.MarketType;
            // Fixed-width byte fields are copied by length: 7 bytes for instrument, 3 for option
            // type and 11 for symbol. Both source and destination must be at least that long, and
            // destination bytes past that length are left as they were.
            System.Buffer.BlockCopy(f_stInfoFeedNCDEXTouchline.Instrument, 0, f_objTickerPlantNCDEXTouchline.m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_stInfoFeedNCDEXTouchline.OptionType, 0, f_objTickerPlantNCDEXTouchline.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_stInfoFeedNCDEXTouchline.Symbol, 0, f_objTickerPlantNCDEXTouchline.m_btSymbol, 0, 11);
            // Price and quantity units are not read from the feed struct here; they come from the
            // additional record, 21 bytes each.
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, f_objTickerPlantNCDEXTouchline.m_btPriceUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, f_objTickerPlantNCDEXTouchline.m_btQtyUnit, 0, 21);
            // The 52-week high can only rise, and only when today's high is set. For example,
            // stored 5000 and today's high 5200 give 5200. Stored 5000 and high 4800 keep 5000.
            // A stored 0 means no history and gives 5200 when the high is 5200.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice)
            {
                // A stored 52-week high of 0 is replaced by today's high.
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                // A high of 0 or below counts as no trading high yet, so the stored value passes
                // through unchanged, even when it is itself 0.
                f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
            }

            // Mirror of the high rule: the 52-week low can only fall. Stored 4000 with today's low
            // 3900 gives 3900; stored 4000 with low 4100 keeps 4000; a low of 0 or below keeps the
            // stored 4000.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice)
            {
                // A stored 52-week low of 0 means no history and is replaced by today's low.
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
            }
            // Previous-day values are copied from the additional record as they are, with no
            // comparison against the feed.
            f_objTickerPlantNCDEXTouchline.m_nPreviousOI = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNCDEXTouchline.m_nPrevVolume = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNCDEXTouchline.m_nPrevValue = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNCDEXTouchline.m_nPrevOpen = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevHigh = f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevLow = f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevATP = f_objTickerPlantNCDEXFAOAdditional.m_nPrevATP;
            f_objTickerPlantNCDEXTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNCDEXTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayClose;
            // The delivery unit is an 11-byte field, shorter than the 21-byte price and quantity
            // units.
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btDeliveryUnit, 0, f_objTickerPlantNCDEXTouchline.m_btDeliveryUnit, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, f_objTickerPlantNCDEXTouchline.m_btPriceUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, f_objTickerPlantNCDEXTouchline.m_btQtyUnit, 0, 21);
            f_objTickerPlantNCDEXTouchline.m_nMinimumLotQuantity =  f_objTickerPlantNCDEXFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNCDEXTouchline.m_nTickSize = f_objTickerPlantNCDEXFAOAdditional.m_nTickSize;
            f_objTickerPlantNCDEXTouchline.m_nIssueStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNCDEXTouchline.m_nIssueMaturityDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNCDEXTouchline.m_nExcerciseStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNCDEXTouchline.m_nExcerciseEndDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseEndDate;
            // The first and last delivery dates are filled from fields named NoDeliveryStartDate
            // and NoDeliveryEndDate on the additional record, so a search by one class's field
            // name will not find the other.
            f_objTickerPlantNCDEXTouchline.m_nFirstDeliveryDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNCDEXTouchline.m_nLastDeliveryDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNCDEXTouchline.m_nAssetToken = f_objTickerPlantNCDEXFAOAdditional.m_nAssetToken;
            f_objTickerPlantNCDEXTouchline.m_nToken = f_objTickerPlantNCDEXFAOAdditional.m_nToken;
            // The open-interest change and the cumulative totals across expiries are taken from
            // the feed, so they reflect the current message rather than stored data.
            f_objTickerPlantNCDEXTouchline.m_nChangeInOI = f_stInfoFeedNCDEXTouchline.ChangeInOI;
            f_objTickerPlantNCDEXTouchline.m_nNetChangeInOI = f_stInfoFeedNCDEXTouchline.NetChangeInOI;
            f_objTickerPlantNCDEXTouchline.m_nCumOIForAllExp = f_stInfoFeedNCDEXTouchline.CumOIForAllExp;
            f_objTickerPlantNCDEXTouchline.m_nCumVolForAllExp = f_stInfoFeedNCDEXTouchline.CumVolForAllExp;
            return 0;
        }

       

        /// <summary>
        /// Builds an FAO touchline without a feed struct. It first runs the lookup keyed by FT
        /// code, instrument, expiry, strike, option type, market type and symbol, passing the
        /// target. It then overlays identity, header, 52-week and previous-day fields from the
        /// additional record. Unlike the feed overload, it also copies the 19, 49, 99 and 199 day
        /// sums, the previous average gain and loss and the RSI13 sum. Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional, CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXTouchline)
        {

            int nRetVal = -1;
            // The lookup runs before any field is written, so every field set after it wins over
            // what the lookup left in the target. The OHLC values tested below are not set
            // anywhere in this method, so they are whatever the target held or the lookup
            // supplied.
            nRetVal = GetNCDEXFAOTouchlineRecord(f_objTickerPlantNCDEXFAOAdditional.m_nFTCode, f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate, f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice, f_objTickerPlantNCDEXFAOAdditional.m_btOptionType, f_objTickerPlantNCDEXFAOAdditional.m_btMarketType, f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, f_objTickerPlantNCDEXTouchline);
            // Instrument and symbol are taken from the additional record after the lookup, 7 and
            // 11 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, 0, f_objTickerPlantNCDEXTouchline.m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, 0, f_objTickerPlantNCDEXTouchline.m_btSymbol, 0, 11);
            // Header fields come from the additional record's header. No time stamp is copied
            // here, so the target keeps the one it already had.
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            // Version bytes are copied only when the additional record's header has them; the
            // destination must hold at least 12 bytes.
            if (null != f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion)
            {
                System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantNCDEXTouchline.m_btMarketType = f_objTickerPlantNCDEXFAOAdditional.m_btMarketType;
            f_objTickerPlantNCDEXTouchline.m_nExpiryDate = f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate;
            f_objTickerPlantNCDEXTouchline.m_nFTCode = f_objTickerPlantNCDEXFAOAdditional.m_nFTCode;
            f_objTickerPlantNCDEXTouchline.m_nStrikePrice = f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice;
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btOptionType, 0, f_objTickerPlantNCDEXTouchline.m_btOptionType, 0, 3);
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            // Same raise-only rule as the feed overload, tested against the target's OHLC high.
            // With a stored 0 and an OHLC high of 0, the result stays 0.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
            }

            // This test reads the OHLC low loaded from the cache. A stored 52-week low of 0 is
            // replaced by today's low.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
            }
            // The previous-day, unit, lot, tick, date and token fields match the feed overload one
            // for one.
            f_objTickerPlantNCDEXTouchline.m_nPreviousOI = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNCDEXTouchline.m_nPrevVolume = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNCDEXTouchline.m_nPrevValue = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNCDEXTouchline.m_nPrevOpen = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevHigh = f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevLow = f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevATP = f_objTickerPlantNCDEXFAOAdditional.m_nPrevATP;
            f_objTickerPlantNCDEXTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNCDEXTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayClose;
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btDeliveryUnit, 0, f_objTickerPlantNCDEXTouchline.m_btDeliveryUnit, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, f_objTickerPlantNCDEXTouchline.m_btPriceUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, f_objTickerPlantNCDEXTouchline.m_btQtyUnit, 0, 21);
            f_objTickerPlantNCDEXTouchline.m_nMinimumLotQuantity = f_objTickerPlantNCDEXFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNCDEXTouchline.m_nTickSize = f_objTickerPlantNCDEXFAOAdditional.m_nTickSize;
            f_objTickerPlantNCDEXTouchline.m_nIssueStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNCDEXTouchline.m_nIssueMaturityDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNCDEXTouchline.m_nExcerciseStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNCDEXTouchline.m_nExcerciseEndDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseEndDate;
            f_objTickerPlantNCDEXTouchline.m_nFirstDeliveryDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNCDEXTouchline.m_nLastDeliveryDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNCDEXTouchline.m_nAssetToken = f_objTickerPlantNCDEXFAOAdditional.m_nAssetToken;
            f_objTickerPlantNCDEXTouchline.m_nToken = f_objTickerPlantNCDEXFAOAdditional.m_nToken;
            // The moving-sum and RSI fields are copied here but not in the feed overload, so a
            // record built from the feed alone leaves them untouched.
            f_objTickerPlantNCDEXTouchline.m_nSumOf19Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf19Days;
            f_objTickerPlantNCDEXTouchline.m_nSumOf49Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf49Days;
            f_objTickerPlantNCDEXTouchline.m_nSumOf99Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf99Days;
            f_objTickerPlantNCDEXTouchline.m_nSumOf199Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf199Days;
            f_objTickerPlantNCDEXTouchline.m_nPrevAverageGain = f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageGain;
            f_objTickerPlantNCDEXTouchline.m_nPrevAverageLoss = f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageLoss;
            f_objTickerPlantNCDEXTouchline.m_nRSI13Sum = f_objTickerPlantNCDEXFAOAdditional.m_nRSI13Sum;

            return 0;
        }


        /// <summary>
        /// Spot counterpart of the previous overload. It looks up the spot record by FT code and
        /// symbol, passing the target. It then overlays units, symbol, instrument, header, market
        /// type, the 52-week extremes and six previous-day fields from the additional record. No
        /// expiry, strike, option type, tokens or moving sums are copied. Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional, CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXTouchline)
        {

            int nRetVal = -1;

            // As in the FAO overload, the lookup runs first, so every field written below
            // overrides what it left in the target.
            nRetVal = GetNCDEXSpotTouchlineRecord(f_objTickerPlantNCDEXFAOAdditional.m_nFTCode, f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, f_objTickerPlantNCDEXTouchline);
            // Price and quantity units are 21 bytes each and the symbol is 11 bytes; all three
            // come from the additional record.
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, f_objTickerPlantNCDEXTouchline.m_btPriceUnit, 0, 21);

            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, 0, f_objTickerPlantNCDEXTouchline.m_btSymbol, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, f_objTickerPlantNCDEXTouchline.m_btQtyUnit, 0, 21);

            // Header fields come from the additional record with no time stamp, so the target's
            // existing stamp stays.
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            if (null != f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion)
            {
                System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            
            f_objTickerPlantNCDEXTouchline.m_nFTCode = f_objTickerPlantNCDEXFAOAdditional.m_nFTCode;
            f_objTickerPlantNCDEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNCDEXTouchline.m_btMarketType = f_objTickerPlantNCDEXFAOAdditional.m_btMarketType;
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, 0, f_objTickerPlantNCDEXTouchline.m_btInstrument, 0, 7);
            // Raise-only rule, checked against the cached OHLC high. A stored 0 takes today's high.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
            }

            // Lower-only rule, checked against the cached OHLC low. A stored 0 takes today's low.
            if (0 < f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice))
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
            }
            // Only six previous-day values are copied for spot. The ATP, the
            // previous-to-previous-day figures, the delivery details and the dates set in the FAO
            // overloads are not copied.
            f_objTickerPlantNCDEXTouchline.m_nPreviousOI = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNCDEXTouchline.m_nPrevVolume = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNCDEXTouchline.m_nPrevValue = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNCDEXTouchline.m_nPrevOpen = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevHigh = f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNCDEXTouchline.m_nPrevLow = f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice;

            return 0;
        }

        /// <summary>
        /// Fills a spot touchline from a live spot-price feed struct plus the additional record.
        /// Header, FT code, previous close, spot price and its update time stamp, market type,
        /// instrument and symbol come from the feed. Units, 52-week extremes and previous-day
        /// values come from the additional record. Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCDEXSpotPrice f_stInfoFeeNCDEXSpotTouchline, CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional, CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {

            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Version bytes are copied only when the feed header has them; otherwise the target
            // keeps its existing version bytes.
            if (null != f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                System.Buffer.BlockCopy(f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeeNCDEXSpotTouchline.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantNCDEXSpotTouchline.m_nFTCode = f_stInfoFeeNCDEXSpotTouchline.FTCode;
            f_objTickerPlantNCDEXSpotTouchline.m_nPreviousClosePrice = f_stInfoFeeNCDEXSpotTouchline.PreviousClosePrice;
            f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice = f_stInfoFeeNCDEXSpotTouchline.SpotPrice;
            f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp = f_stInfoFeeNCDEXSpotTouchline.SpotPriceUpdateTimeStamp;
            f_objTickerPlantNCDEXSpotTouchline.m_btMarketType = f_stInfoFeeNCDEXSpotTouchline.MarketType;
            // Instrument is copied as 7 bytes and symbol as 11; the feed arrays and the target
            // arrays must both be at least that long.
            System.Buffer.BlockCopy(f_stInfoFeeNCDEXSpotTouchline.Instrument, 0, f_objTickerPlantNCDEXSpotTouchline.m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_stInfoFeeNCDEXSpotTouchline.Symbol, 0, f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, 11);
            // Units come from the additional record, 21 bytes each, as in the FAO overloads.
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, f_objTickerPlantNCDEXSpotTouchline.m_btPriceUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, f_objTickerPlantNCDEXSpotTouchline.m_btQtyUnit, 0, 21);
            // No OHLC value is copied from the feed in this method, so this test reads whatever
            // high is already on the target. Stored 5000 with an OHLC high of 5200 gives 5200; an
            // OHLC high of 0 passes the stored 5000 through.
            if (0 < f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice))
                {
                    f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice;
            }

            // Lower-only rule on the target's OHLC low. Stored 4000 with a low of 3900 gives 3900;
            // stored 0 with a low of 3900 gives 3900; a low of 0 keeps 4000.
            if (0 < f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice)
            {
                if ((0 == f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice))
                {
                    f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice;
            }
            // Previous-day values pass through from the additional record, the same six fields the
            // cache-based spot overload copies.
            f_objTickerPlantNCDEXSpotTouchline.m_nPreviousOI = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNCDEXSpotTouchline.m_nPrevVolume = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNCDEXSpotTouchline.m_nPrevValue = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNCDEXSpotTouchline.m_nPrevOpen = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNCDEXSpotTouchline.m_nPrevHigh = f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNCDEXSpotTouchline.m_nPrevLow = f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice;
            return 0;
        }




        /// <summary>
        /// Forwards the seven-part key and the target to the FAO store and maps its result: -1
        /// stays -1, and any other value, including other negatives, becomes 0. The cache-based FAO
        /// conversion overload calls this.
        /// </summary>
        public short GetNCDEXFAOTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            if (-1 == m_objNCDEXFAOTouchlineInfo.GetNCDEXFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,  f_btMarketType, f_btSymbol,  f_objTickerPlantNCDEXFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Spot lookup by FT code and symbol only. -1 from the store passes through and anything
        /// else becomes 0. The cache-based spot conversion overload calls this.
        /// </summary>
        public short GetNCDEXSpotTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            if (-1 == m_objNCDEXSpotTouchlineInfo.GetNCDEXSpotTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantNCDEXSpotTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes an FAO record by the same seven-part key the lookup uses. -1 from the store
        /// passes through and anything else becomes 0.
        /// </summary>
        public short DeleteNCDEXFAOTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol)
        {
            if (-1 == m_objNCDEXFAOTouchlineInfo.DeleteNCDEXFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes a spot record by FT code and symbol, mapping the store's result to -1 or 0 as
        /// the other wrappers do.
        /// </summary>
        public short DeleteNCDEXSpotTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            if (-1 == m_objNCDEXSpotTouchlineInfo.DeleteNCDEXSpotTouchlineInfo(f_nFTCode, f_btSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores an FAO touchline only when its header instrument type is 1. Any other type is
        /// logged and rejected with -1 without reaching the store. A failed update is also logged
        /// and returns -1, so callers cannot tell the two failures apart by return value.
        /// </summary>
        public short AddOrUpdateNCDEXTouchlineInfo(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            if (1 == f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objNCDEXFAOTouchlineInfo.UpdateNCDEXFAOTouchlineInfo(f_objTickerPlantNCDEXFAOTouchline))
                {
                    CErrorLog.WriteLog("NCDEXTouchlineInfo.cs" , " AddOrUpdateNCDEXTouchlineInfo()" , " UpdateNCDEXFAOTouchlineInfo() Failed." , 7);
                    return -1;
                }
            }
            else
            {
                // Type mismatch: the log names this method itself as the failed call, not the
                // store's update.
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs" , " AddOrUpdateNCDEXTouchlineInfo()" , " AddOrUpdateNCDEXTouchlineInfo() Failed." , 7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spot version of the store call, accepted only for header instrument type 2; other types
        /// are logged and return -1, as does a failed update.
        /// </summary>
        public short AddOrUpdateNCDEXTouchlineInfo(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            if (2 == f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objNCDEXSpotTouchlineInfo.UpdateNCDEXSpotTouchlineInfo(f_objTickerPlantNCDEXSpotTouchline))
                {
                    CErrorLog.WriteLog("NCDEXTouchlineInfo.cs" , " AddOrUpdateNCDEXTouchlineInfo()" , " UpdateNCDEXSpotTouchlineInfo() Failed." , 7);
                    return -1;
                }
            }
            else
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs" , " AddOrUpdateNCDEXTouchlineInfo()" , " AddOrUpdateNCDEXTouchlineInfo() Failed." , 7);
                return -1;
            }
            return 0;
        }

       

        /// <summary>
        /// Passes cleanup on to the FAO object, then the spot object, each behind a null check. The
        /// fields are not cleared afterwards, so later calls still reach the same two objects.
        /// </summary>
        public void CleanUp()
        {
          
            if (null != m_objNCDEXFAOTouchlineInfo)
            {
                m_objNCDEXFAOTouchlineInfo.CleanUp();
            }


            if (null != m_objNCDEXSpotTouchlineInfo)
            {
                m_objNCDEXSpotTouchlineInfo.CleanUp();
            }
         }
    }




}
