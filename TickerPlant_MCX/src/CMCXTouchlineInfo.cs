/*
 * Builds and stores touchline snapshots for MCX instruments by merging a raw feed record, a
 * per-contract "additional" record, or both into one CTickerPlantMCXTouchline object. The four
 * ConvertStructToClassInfo overloads fill that target in place and do not store anything.
 * AddOrUpdateMCXTouchlineInfo then routes the filled object to one of two stores held as fields,
 * chosen by the header's instrument type. The Get and Delete wrappers reach the same two stores by
 * key. The FAO store is keyed by FT code, underlying, expiry, strike and option type, and the spot
 * store by FT code and instrument identifier. The stores are created once in the constructor and
 * shared by every call on the instance, and CleanUp hands teardown to each of them.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_MCX
{
    /// <summary>
    /// Owns one FAO store and one spot store and uses them as the only persistent state. Every
    /// conversion overload writes into a caller-supplied target and leaves both stores untouched.
    /// Storing needs a separate call to AddOrUpdateMCXTouchlineInfo.
    /// </summary>
    public class CMCXTouchlineInfo
    {
        /// <summary>
        /// Store for records whose header instrument type is 1. Reads and deletes look a record up
        /// by FT code, underlying identifier, expiry date, strike price and option-type bytes.
        /// </summary>
        private CMCXFAOTouchlineInfo m_objMCXFAOTouchlineInfo;
        /// <summary>
        /// Store for records whose header instrument type is 2. Reads and deletes look a record up
        /// by FT code and instrument identifier only.
        /// </summary>
        private CMCXSpotTouchlineInfo m_objMCXSpotTouchlineInfo;
        /// <summary>
        /// Both stores are built eagerly, so the wrappers below can call them without checking for
        /// null unless CleanUp or other code replaces them.
        /// </summary>
        public CMCXTouchlineInfo()
        {
            m_objMCXFAOTouchlineInfo = new CMCXFAOTouchlineInfo();
            m_objMCXSpotTouchlineInfo = new CMCXSpotTouchlineInfo();
        }

        /// <summary>
        /// Full merge of a live feed record with a contract's additional data. The feed supplies
        /// the header, OHLC, trade, depth and OI fields. The additional object supplies
        /// previous-day values, contract metadata and indicator values. The 52-week high and low
        /// are derived from both. Every target array and sub-object must already be allocated,
        /// because the method only assigns into them.
        /// </summary>
        public Int16 ConvertStructToClassInfo( tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline, CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline )
        {
            // The header is taken from the feed record rather than the additional object, so
            // segment, instrument type and category follow the live message.
            // AddOrUpdateMCXTouchlineInfo later relies on that instrument type to pick a store.
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed at 1 whatever code the feed header carried. Every overload
            // here does the same.
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Only the version bytes are null-checked. Buffer.BlockCopy throws
            // ArgumentNullException on a null array, and every other byte copy below assumes
            // non-null source and target arrays.
            if( f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion != null )
            {
                System.Buffer.BlockCopy( f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );
            }
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgLength;
            // OHLC must be written before the 52-week block further down, because that block
            // compares against the target's high and low rather than the feed's.
            f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate;
            f_objTickerPlantMCXTouchline.m_nFTCode = f_stInfoFeedMCXTouchline.FTCode;
            f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying;
            f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier = f_stInfoFeedMCXTouchline.InstrumentIdentifier;
            f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate = f_stInfoFeedMCXTouchline.MCXAverageTradedRate;
            f_objTickerPlantMCXTouchline.m_nMCXContractExpiry = f_stInfoFeedMCXTouchline.MCXContractExpiry;
            f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate = f_stInfoFeedMCXTouchline.MCXLastTradedRate;
            f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume = f_stInfoFeedMCXTouchline.MCXLastTradedVolume;
            f_objTickerPlantMCXTouchline.m_nMCXOpenInterest = f_stInfoFeedMCXTouchline.MCXOpenInterest;
            f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate = f_stInfoFeedMCXTouchline.MCXPreviousCloseRate;
            f_objTickerPlantMCXTouchline.m_nMCXQuotationSize = f_stInfoFeedMCXTouchline.MCXQuotationSize;
            f_objTickerPlantMCXTouchline.m_nMCXStrikePrice = f_stInfoFeedMCXTouchline.MCXStrikePrice;
            f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded = f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded;
            // The explicit Int64 cast converts the feed's value and total bid and ask quantities
            // to the target's field type.
            f_objTickerPlantMCXTouchline.m_nMCXValue = (Int64)f_stInfoFeedMCXTouchline.MCXValue;
            f_objTickerPlantMCXTouchline.m_nTotalAskQty = (Int64)f_stInfoFeedMCXTouchline.TotalAskQty;
            f_objTickerPlantMCXTouchline.m_nTotalBidQty = (Int64)f_stInfoFeedMCXTouchline.TotalBidQty;
            f_objTickerPlantMCXTouchline.m_nNumberOfTrades = f_stInfoFeedMCXTouchline.NumberOfTrades;
            // These copies move fixed byte counts: 26 for last-traded time, 3 for option type, 21
            // for rate unit and 21 for symbol. Buffer.BlockCopy throws ArgumentException if either
            // array is shorter than the count, so the feed and target buffers must hold at least
            // these sizes.
            System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXLastTradedTime, 0, f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXOptionType, 0, f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, 3);
            System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXRateUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, 21);
            System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXSymbol, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 21);
            // Copies five depth levels, so both the feed's bid array and the target's bid array
            // need at least five elements. Extra levels are ignored, and a shorter array throws
            // IndexOutOfRangeException.
            for( int i = 0; i < 5 ; i++ )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[i].BestBidRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidVolume= f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[i].BestBidVolume;
            }
            // The ask side gets the same five-level copy with the same length requirement.
            for( int i = 0; i < 5; i++ )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[i].BestAskRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskVolume = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[i].BestAskVolume;
            }

            // The stored 52-week high is raised to today's high only when today's high is
            // positive, the stored value is non-zero, and the stored value is lower. With stored
            // 1500 and high 1520 the result is 1520. With stored 1500 and high 1480 it stays 1500.
            // With stored 0 and high 1520 the else branch keeps 0. With high 0 the stored value
            // passes through unchanged.
            if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate > 0 )
            {
                if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate )
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
            }

            // The low mirrors the high check, with the comparison reversed. With stored 900 and
            // today's low 880 the result is 880. With stored 900 and low 920 it stays 900. A zero
            // stored low or a zero or negative low today leaves the stored value in place.
            if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate > 0 )
            {
                if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate )
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
            }

            // Previous-day OI, OHLC, value, volume, ATP and the day-before-previous OI and close
            // come only from the additional object. The feed record is not consulted for them.
            f_objTickerPlantMCXTouchline.m_nPreviousOI = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantMCXTouchline.m_nPrevHigh = f_objTickerPlantMCXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXTouchline.m_nPrevLow = f_objTickerPlantMCXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXTouchline.m_nPrevOpen = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXTouchline.m_nPrevValue = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXTouchline.m_nPrevVolume = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXTouchline.m_nPrevATP = f_objTickerPlantMCXFAOAdditional.m_nPrevATP;
            f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayClose;

            // The symbol buffer was just filled with 21 feed bytes. This copy then overwrites its
            // first 14 bytes with the instrument code, so bytes 14 to 20 still hold the feed
            // symbol's tail. Swapping the two copies would let the feed symbol win instead.
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentCode, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 14 );
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btPriceQuoteUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btCommodityGroup, 0, f_objTickerPlantMCXTouchline.m_btCommodityGroup, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btDeliveryUnit, 0, f_objTickerPlantMCXTouchline.m_btDeliveryUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentName, 0, f_objTickerPlantMCXTouchline.m_btInstrumentName, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btTradingUnit, 0, f_objTickerPlantMCXTouchline.m_btTradingUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btContractMonth, 0, f_objTickerPlantMCXTouchline.m_btContractMonth, 0, 11);
            // Contract metadata follows: quote quantity, tender and delivery windows, contract
            // start, lot and tick size. It is copied as-is with no validation of the dates or
            // sizes.
            f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity = f_objTickerPlantMCXFAOAdditional.m_nPriceQuoteQuantity;
            f_objTickerPlantMCXTouchline.m_nTenderPeriodStartDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodStartDate;
            f_objTickerPlantMCXTouchline.m_nTenderPeriodEndDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodEndDate;
            f_objTickerPlantMCXTouchline.m_nDeliveryStartDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryStartDate;
            f_objTickerPlantMCXTouchline.m_nDeliveryEndDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryEndDate;
            f_objTickerPlantMCXTouchline.m_nContractStartDate = f_objTickerPlantMCXFAOAdditional.m_nContractStartDate;
            f_objTickerPlantMCXTouchline.m_nLotSize = f_objTickerPlantMCXFAOAdditional.m_nLotSize;
            f_objTickerPlantMCXTouchline.m_nTickSize = f_objTickerPlantMCXFAOAdditional.m_nTickSize;
            f_objTickerPlantMCXTouchline.m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_nIndicatorType;
            f_objTickerPlantMCXTouchline.m_nFrequency = f_objTickerPlantMCXFAOAdditional.m_nFrequency;
            f_objTickerPlantMCXTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXTouchline.m_nNoOfRecords = f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords;
            // Always walks 50 indicator slots regardless of m_nNoOfRecords. Both indicator arrays
            // must therefore hold at least 50 non-null entries.
            for( int i = 0; i < 50; i++ )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }            
            // The OI change and cumulative all-expiry OI and volume come from the feed and are
            // written last. Nothing earlier in the method reads them.
            f_objTickerPlantMCXTouchline.m_nChangeInOI = f_stInfoFeedMCXTouchline.ChangeInOI;
            f_objTickerPlantMCXTouchline.m_nNetChangeInOI = f_stInfoFeedMCXTouchline.NetChangeInOI;
            f_objTickerPlantMCXTouchline.m_nCumOIForAllExp = f_stInfoFeedMCXTouchline.CumOIForAllExp;
            f_objTickerPlantMCXTouchline.m_nCumVolForAllExp = f_stInfoFeedMCXTouchline.CumVolForAllExp;
            // The method always returns 0. A bad input surfaces only as an exception from an array
            // copy or an index.
            return 0;
        }

        /// <summary>
        /// Builds a touchline from the additional object alone. It first pulls the currently stored
        /// FAO record into the target, then overlays the identity, header and previous-day fields
        /// from the additional object. It also carries the rolling sums and RSI inputs that the
        /// feed-based overloads do not set.
        /// </summary>
        public Int16 ConvertStructToClassInfo( CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline )
        {
            int nRetCode = -1;
            // The lookup key is built from the additional object's FT code, underlying, expiry,
            // strike and option type. When a stored record matches, its live fields land in the
            // target before anything else is written, so everything assigned below takes
            // precedence over the stored copy.
            nRetCode = GetMCXFAOTouchlineRecord( f_objTickerPlantMCXFAOAdditional.m_nFTCode, f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXFAOAdditional.m_nExpiryDate, f_objTickerPlantMCXFAOAdditional.m_nStrikePrice, f_objTickerPlantMCXFAOAdditional.m_btOptionType, f_objTickerPlantMCXTouchline );

            // The identity fields are copied from the additional object after the lookup, so they
            // hold the requested contract even when no stored record was found.
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantMCXTouchline.m_nFTCode = f_objTickerPlantMCXFAOAdditional.m_nFTCode;
            f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying;
            f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier = f_objTickerPlantMCXFAOAdditional.m_nInstrumentIdentifier;
            f_objTickerPlantMCXTouchline.m_nMCXStrikePrice = f_objTickerPlantMCXFAOAdditional.m_nStrikePrice;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

            // As in the feed overloads, only the version bytes are null-checked. The timestamp is
            // not set here, so the target keeps whatever the lookup or caller left.
            if( f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion != null )
            {
                System.Buffer.BlockCopy( f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );
            }

            f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            // The 52-week high and low reuse the same rules as the first overload. Here they
            // compare against OHLC already in the target, left there by the lookup above or by the
            // caller, because this overload copies no OHLC of its own.
            if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate > 0 )
            {
                if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate )
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
            }

            // Same low-side rule. A low of zero in the target, for example when nothing was found
            // and the target was fresh, leaves the stored 52-week low unchanged.
            if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate > 0 )
            {
                if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate )
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
            }

            f_objTickerPlantMCXTouchline.m_nPreviousOI = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantMCXTouchline.m_nPrevHigh = f_objTickerPlantMCXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXTouchline.m_nPrevLow = f_objTickerPlantMCXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXTouchline.m_nPrevOpen = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXTouchline.m_nPrevValue = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXTouchline.m_nPrevVolume = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXTouchline.m_nPrevATP = f_objTickerPlantMCXFAOAdditional.m_nPrevATP;
            f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayClose;

            // The 14-byte instrument code again overwrites the front of the 21-byte symbol buffer.
            // Here the remaining bytes come from the looked-up record or the caller rather than
            // from a feed copy.
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentCode, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 14 );
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btPriceQuoteUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btCommodityGroup, 0, f_objTickerPlantMCXTouchline.m_btCommodityGroup, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btDeliveryUnit, 0, f_objTickerPlantMCXTouchline.m_btDeliveryUnit, 0, 6);
            // Option type is copied from the additional object, unlike the feed overloads, which
            // take it from the feed. The target always ends up carrying the option type used in
            // the lookup key.
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btOptionType, 0, f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentName, 0, f_objTickerPlantMCXTouchline.m_btInstrumentName, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btTradingUnit, 0, f_objTickerPlantMCXTouchline.m_btTradingUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btContractMonth, 0, f_objTickerPlantMCXTouchline.m_btContractMonth, 0, 11);
            f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity = f_objTickerPlantMCXFAOAdditional.m_nPriceQuoteQuantity;
            f_objTickerPlantMCXTouchline.m_nTenderPeriodStartDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodStartDate;
            f_objTickerPlantMCXTouchline.m_nTenderPeriodEndDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodEndDate;
            f_objTickerPlantMCXTouchline.m_nDeliveryStartDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryStartDate;
            f_objTickerPlantMCXTouchline.m_nDeliveryEndDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryEndDate;
            f_objTickerPlantMCXTouchline.m_nContractStartDate = f_objTickerPlantMCXFAOAdditional.m_nContractStartDate;
            f_objTickerPlantMCXTouchline.m_nLotSize = f_objTickerPlantMCXFAOAdditional.m_nLotSize;
            f_objTickerPlantMCXTouchline.m_nTickSize = f_objTickerPlantMCXFAOAdditional.m_nTickSize;
            // Expiry likewise comes from the additional object's expiry date, the same value
            // passed into the lookup.
            f_objTickerPlantMCXTouchline.m_nMCXContractExpiry = f_objTickerPlantMCXFAOAdditional.m_nExpiryDate;
            f_objTickerPlantMCXTouchline.m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_nIndicatorType;
            f_objTickerPlantMCXTouchline.m_nFrequency = f_objTickerPlantMCXFAOAdditional.m_nFrequency;
            f_objTickerPlantMCXTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXTouchline.m_nNoOfRecords = f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords;
            // Same fixed 50-slot indicator copy, with the same minimum length on both arrays.
            for( int i = 0; i < 50; i++ )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }
            // The 19-, 49-, 99- and 199-day sums, the previous average gain and loss, and the RSI
            // sum are set only by this overload. The feed-based overloads leave these fields as
            // they were.
            f_objTickerPlantMCXTouchline.m_nSumOf19Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf19Days;
            f_objTickerPlantMCXTouchline.m_nSumOf49Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf49Days;
            f_objTickerPlantMCXTouchline.m_nSumOf99Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf99Days;
            f_objTickerPlantMCXTouchline.m_nSumOf199Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf199Days;
            f_objTickerPlantMCXTouchline.m_nPrevAverageGain = f_objTickerPlantMCXFAOAdditional.m_nPrevAverageGain;
            f_objTickerPlantMCXTouchline.m_nPrevAverageLoss = f_objTickerPlantMCXFAOAdditional.m_nPrevAverageLoss;
            f_objTickerPlantMCXTouchline.m_nRSI13Sum = f_objTickerPlantMCXFAOAdditional.m_nRSI13Sum;

            // Returns 0 whether or not the lookup found a record.
            return 0;
        }


        /// <summary>
        /// Feed-only conversion with no additional data. It runs only when f_bNoMDFlag is true and
        /// copies just the top depth level. It leaves untouched the 52-week values, previous-day
        /// fields, contract metadata, indicators and total bid and ask quantities.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline, bool f_bNoMDFlag )
        {
            // When the flag is false the target is not modified at all, yet the method still
            // returns 0. The caller cannot tell the two outcomes apart from the return value.
            if( f_bNoMDFlag )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate;
                f_objTickerPlantMCXTouchline.m_nFTCode = f_stInfoFeedMCXTouchline.FTCode;
                f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier = f_stInfoFeedMCXTouchline.InstrumentIdentifier;
                f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate = f_stInfoFeedMCXTouchline.MCXAverageTradedRate;
                f_objTickerPlantMCXTouchline.m_nMCXContractExpiry = f_stInfoFeedMCXTouchline.MCXContractExpiry;
                f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate = f_stInfoFeedMCXTouchline.MCXLastTradedRate;
                f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume = f_stInfoFeedMCXTouchline.MCXLastTradedVolume;
                f_objTickerPlantMCXTouchline.m_nMCXOpenInterest = f_stInfoFeedMCXTouchline.MCXOpenInterest;
                f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate = f_stInfoFeedMCXTouchline.MCXPreviousCloseRate;
                f_objTickerPlantMCXTouchline.m_nMCXQuotationSize = f_stInfoFeedMCXTouchline.MCXQuotationSize;
                f_objTickerPlantMCXTouchline.m_nMCXStrikePrice = f_stInfoFeedMCXTouchline.MCXStrikePrice;
                f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded = f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded;
                // Unlike the first overload, total bid and ask quantities are not copied here.
                // Only the traded value gets the Int64 conversion.
                f_objTickerPlantMCXTouchline.m_nMCXValue = (Int64)f_stInfoFeedMCXTouchline.MCXValue;
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXLastTradedTime, 0, f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, 26);
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXOptionType, 0, f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, 3);
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXRateUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, 21);
                // The full 21-byte feed symbol is kept because no instrument code overwrites it in
                // this overload.
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXSymbol, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 21);
                // Only index 0 of the bid and ask arrays is written, so levels 1 to 4 in the
                // target keep their previous contents. The arrays need just one element each here.
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidVolume;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskVolume;
                // The OI change and cumulative fields are set inside the flag block, so they too
                // stay stale when the flag is false.
                f_objTickerPlantMCXTouchline.m_nChangeInOI = f_stInfoFeedMCXTouchline.ChangeInOI;
                f_objTickerPlantMCXTouchline.m_nNetChangeInOI = f_stInfoFeedMCXTouchline.NetChangeInOI;
                f_objTickerPlantMCXTouchline.m_nCumOIForAllExp = f_stInfoFeedMCXTouchline.CumOIForAllExp;
                f_objTickerPlantMCXTouchline.m_nCumVolForAllExp = f_stInfoFeedMCXTouchline.CumVolForAllExp;

            }

            // Always 0, including the skipped case.
            return 0;
        }

        /// <summary>
        /// Flag-gated form of the first overload. When the flag is true it merges feed and
        /// additional data the same way but copies only the top depth level. When the flag is false
        /// nothing is written.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline, CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline, bool f_bNoMDFlag )
        {
            // Every assignment sits inside this block, so a false flag returns 0 with the target
            // exactly as passed in.
            if( f_bNoMDFlag )
            {
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate;
                f_objTickerPlantMCXTouchline.m_nFTCode = f_stInfoFeedMCXTouchline.FTCode;
                f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier = f_stInfoFeedMCXTouchline.InstrumentIdentifier;
                f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate = f_stInfoFeedMCXTouchline.MCXAverageTradedRate;
                f_objTickerPlantMCXTouchline.m_nMCXContractExpiry = f_stInfoFeedMCXTouchline.MCXContractExpiry;
                f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate = f_stInfoFeedMCXTouchline.MCXLastTradedRate;
                f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume = f_stInfoFeedMCXTouchline.MCXLastTradedVolume;
                f_objTickerPlantMCXTouchline.m_nMCXOpenInterest = f_stInfoFeedMCXTouchline.MCXOpenInterest;
                f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate = f_stInfoFeedMCXTouchline.MCXPreviousCloseRate;
                f_objTickerPlantMCXTouchline.m_nMCXQuotationSize = f_stInfoFeedMCXTouchline.MCXQuotationSize;
                f_objTickerPlantMCXTouchline.m_nMCXStrikePrice = f_stInfoFeedMCXTouchline.MCXStrikePrice;
                f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded = f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded;
                f_objTickerPlantMCXTouchline.m_nMCXValue = (Int64)f_stInfoFeedMCXTouchline.MCXValue;
                // Total bid and ask quantities are copied here, unlike in the other flag-gated
                // overload.
                f_objTickerPlantMCXTouchline.m_nTotalBidQty = (Int64)f_stInfoFeedMCXTouchline.TotalBidQty;
                f_objTickerPlantMCXTouchline.m_nTotalAskQty = (Int64)f_stInfoFeedMCXTouchline.TotalAskQty;
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXLastTradedTime, 0, f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, 26);
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXOptionType, 0, f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, 3);
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXRateUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, 21);
                System.Buffer.BlockCopy(f_stInfoFeedMCXTouchline.MCXSymbol, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 21);
                // Only depth level 0 is refreshed from the feed. Deeper levels in the target are
                // left as they were.
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidVolume;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskRate;
                f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskVolume;

                // The target's high was just set from the feed a few lines up, so this comparison
                // uses the live high, as in the first overload.
                if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate > 0 )
                {
                    if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate )
                    {
                        f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
                    }
                    else
                    {
                        f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
                }

                // Same 52-week low rule, using the feed low written just above.
                if( f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate > 0 )
                {
                    if( 0 != f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice && f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate )
                    {
                        f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
                    }
                    else
                    {
                        f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    f_objTickerPlantMCXTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
                }

                f_objTickerPlantMCXTouchline.m_nPreviousOI = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenInterest;
                f_objTickerPlantMCXTouchline.m_nPrevHigh = f_objTickerPlantMCXFAOAdditional.m_nPrevHighPrice;
                f_objTickerPlantMCXTouchline.m_nPrevLow = f_objTickerPlantMCXFAOAdditional.m_nPrevLowPrice;
                f_objTickerPlantMCXTouchline.m_nPrevOpen = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenPrice;
                f_objTickerPlantMCXTouchline.m_nPrevValue = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXTouchline.m_nPrevVolume = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradedQty;
                f_objTickerPlantMCXTouchline.m_nPrevATP = f_objTickerPlantMCXFAOAdditional.m_nPrevATP;
                f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayOI;
                f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayClose;

                // Runs after the 21-byte feed symbol copy, so the instrument code replaces the
                // first 14 bytes and the last 7 stay from the feed.
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentCode, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, 14 );
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btPriceQuoteUnit, 0, f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, 6);
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btCommodityGroup, 0, f_objTickerPlantMCXTouchline.m_btCommodityGroup, 0, 26);
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btDeliveryUnit, 0, f_objTickerPlantMCXTouchline.m_btDeliveryUnit, 0, 6);
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentName, 0, f_objTickerPlantMCXTouchline.m_btInstrumentName, 0, 7);
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btTradingUnit, 0, f_objTickerPlantMCXTouchline.m_btTradingUnit, 0, 6);
                System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btContractMonth, 0, f_objTickerPlantMCXTouchline.m_btContractMonth, 0, 11);
                f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity = f_objTickerPlantMCXFAOAdditional.m_nPriceQuoteQuantity;
                f_objTickerPlantMCXTouchline.m_nTenderPeriodStartDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodStartDate;
                f_objTickerPlantMCXTouchline.m_nTenderPeriodEndDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodEndDate;
                f_objTickerPlantMCXTouchline.m_nDeliveryStartDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryStartDate;
                f_objTickerPlantMCXTouchline.m_nDeliveryEndDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryEndDate;
                f_objTickerPlantMCXTouchline.m_nContractStartDate = f_objTickerPlantMCXFAOAdditional.m_nContractStartDate;
                f_objTickerPlantMCXTouchline.m_nLotSize = f_objTickerPlantMCXFAOAdditional.m_nLotSize;
                f_objTickerPlantMCXTouchline.m_nTickSize = f_objTickerPlantMCXFAOAdditional.m_nTickSize;
                f_objTickerPlantMCXTouchline.m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_nIndicatorType;
                f_objTickerPlantMCXTouchline.m_nFrequency = f_objTickerPlantMCXFAOAdditional.m_nFrequency;
                f_objTickerPlantMCXTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXFAOAdditional.m_nReferenceTimeStamp;
                f_objTickerPlantMCXTouchline.m_nNoOfRecords = f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords;
                // Fixed 50-slot indicator copy. Both arrays need at least 50 entries.
                for( int i = 0; i < 50; i++ )
                {
                    f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                    f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                }
                // The feed's OI change and cumulative figures are written last, as in the first
                // overload.
                f_objTickerPlantMCXTouchline.m_nChangeInOI = f_stInfoFeedMCXTouchline.ChangeInOI;
                f_objTickerPlantMCXTouchline.m_nNetChangeInOI = f_stInfoFeedMCXTouchline.NetChangeInOI;
                f_objTickerPlantMCXTouchline.m_nCumOIForAllExp = f_stInfoFeedMCXTouchline.CumOIForAllExp;
                f_objTickerPlantMCXTouchline.m_nCumVolForAllExp = f_stInfoFeedMCXTouchline.CumVolForAllExp;
            }

            // Returns 0 in both the flag and no-flag paths.
            return 0;
        }


        /// <summary>
        /// Reads a stored FAO record into the caller's target by the five-part key. Only a -1 from
        /// the store maps to -1, and any other store result, including other negative values, is
        /// reported as 0.
        /// </summary>
        public Int16 GetMCXFAOTouchlineRecord( int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline )
        {
            if (-1 == m_objMCXFAOTouchlineInfo.GetMCXFAOTouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantMCXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spot counterpart keyed by FT code and instrument identifier. It uses the same mapping:
        /// -1 stays -1 and everything else becomes 0.
        /// </summary>
        public Int16 GetMCXSpotTouchlineRecord( int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline )
        {
            if (-1 == m_objMCXSpotTouchlineInfo.GetMCXSpotTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_objTickerPlantMCXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes an FAO record by the same five-part key the lookup uses. The option-type bytes
        /// must match what was stored, or the store will treat it as a different contract.
        /// </summary>
        public Int16 DeleteMCXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            if (-1 == m_objMCXFAOTouchlineInfo.DeleteMCXFAOTouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Removes a spot record by FT code and instrument identifier, with the same -1 to -1,
        /// otherwise 0 mapping.
        /// </summary>
        public Int16 DeleteMCXSpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier)
        {
            if (-1 == m_objMCXSpotTouchlineInfo.DeleteMCXSpotTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Persists a filled touchline into one store, chosen solely by the header's instrument
        /// type. One of the conversion overloads, or the caller, must have set that field first.
        /// The stores receive the object itself, and whether they keep a reference or copy it is
        /// decided inside them.
        /// </summary>
        public Int16 AddOrUpdateMCXTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            // Instrument type 1 goes to the FAO store. A -1 from the update is logged and
            // propagated.
            if (f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (-1 == m_objMCXFAOTouchlineInfo.UpdateMCXFAOTouchlineInfo(f_objTickerPlantMCXTouchline))
                {
                    CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXTouchlineInfo()", "UpdateMCXFAOTouchlineInfo() Failed.", 6);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                // Instrument type 2 goes to the spot store, with the same logging and -1 on
                // failure.
                if (-1 == m_objMCXSpotTouchlineInfo.UpdateMCXSpotTouchlineInfo(f_objTickerPlantMCXTouchline))
                {
                    CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXTouchlineInfo()", "UpdateMCXSpotTouchlineInfo() Failed.", 6);
                    return -1;
                }
                return 0;
            }
            else
            {
                // Any other instrument type, including 0 from an unset header, is rejected with a
                // log entry and -1 without touching either store.
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXTouchlineInfo()", "AddOrUpdateMCXTouchlineInfo() Failed.", 6);
                return -1;

            }

        }



        /// <summary>
        /// Forwards cleanup to each store that is non-null. The fields are not reset afterwards, so
        /// later calls reach the same store objects in whatever state their own CleanUp leaves
        /// them.
        /// </summary>
        public void CleanUp()
        {
            if (m_objMCXFAOTouchlineInfo != null)
            {
                m_objMCXFAOTouchlineInfo.CleanUp();
            }
            if (m_objMCXSpotTouchlineInfo != null)
            {
                m_objMCXSpotTouchlineInfo.CleanUp();
            }
        }

    }
}
