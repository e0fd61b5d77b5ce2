/*
 * Builds derivatives touchline objects (CTickerPlantMCXSEDERVTouchline) from a raw feed record and
 * an additional-data object, and keeps a Hashtable cache of CMCXDERVTouchline entries keyed by a
 * pipe-separated string of contract fields. The two feed-based overloads of
 * ConvertStructToClassInfo copy header, depth, trade and OHLC fields from the feed record. They
 * then derive the 52-week high and low by comparing today's high and low with the values held on
 * the additional object, and copy the previous-day and indicator data from that object. The third
 * overload has no feed record: it loads the cached touchline through GetMCXSEDERTouchlineInfo and
 * writes header, key, 52-week, previous-day and indicator fields over it.
 * AddOrUpdateMCXSEDERVTouchline, GetMCXSEDERTouchlineInfo and DeleteMCXSEDERVTouchlineInfo all
 * build the same key through CreateKey, so a touchline has to be stored through AddOrUpdate before
 * a lookup can find it. CleanUp empties the cache.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Each instance owns its own Hashtable, so touchlines stored through one instance are
    /// invisible to another. The cache methods return 0 on success and -1 when a key is absent or a
    /// lookup fails, and callers must check that result, since a failed lookup leaves the target
    /// touchline as it was.
    /// </summary>
    public class CMCXSEDERTouchlineInfo
    {
        // Message code of a touchline (1) and the widths of the derivatives touchline's symbol (the scrip's instrument
        // code), instrument name and option type fields (CTickerPlantMCXSEDERVTouchline), by which the main program
        // (046) builds a touchline from the scrip master when none is cached.
        public const int TP_MSG_TYPE_TOUCHLINE = 1;
        /// <summary>
        /// Equal to the 13-byte count used for the symbol copy in the two feed-based conversion
        /// overloads.
        /// </summary>
        public const int MCXSE_INSTRUMENT_CODE_SIZE = 13;
        /// <summary>
        /// Equal to the 11-byte count used for the instrument name copy, and also the count used
        /// for the product month copy.
        /// </summary>
        public const int MCXSE_INSTRUMENT_NAME_SIZE = 11;
        /// <summary>
        /// Equal to the 3-byte count used for every option type copy, including the one the third
        /// overload makes when the cache has no entry.
        /// </summary>
        public const int MCXSE_OPTION_TYPE_SIZE = 3;
        /// <summary>
        /// Maps each key built by CreateKey to a CMCXDERVTouchline. Values are stored as object and
        /// cast back when read. A key is added only after IsKeyExist has reported it absent, so
        /// Hashtable.Add never meets a duplicate through this class.
        /// </summary>
        private Hashtable m_objMCXSEDERTouchlineInfoHashtable = new Hashtable();
        /// <summary>
        /// Fills the target touchline from a full feed record plus the additional object. Header
        /// and body fields come from the feed record, while the symbol, the 52-week baselines, the
        /// previous-day values and the indicators come from the additional object. Every array on
        /// both sides must be allocated and at least as long as the fixed counts used here: 5 depth
        /// levels, 50 indicators, and each Buffer.BlockCopy byte count. Otherwise indexing or
        /// BlockCopy throws part-way, leaving the target half written.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSEDERVTouchline, CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERAdditional, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // Header
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgLength;
            // The message code is forced to 1, the value of TP_MSG_TYPE_TOUCHLINE, whatever code
            // the feed header carried.
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgCategory;

            // Message Body
            f_objTickerPlantMCXSEDERVTouchline.m_nFTCode = f_stInfoFeedMCXSEDERVTouchline.FTCode;
            f_objTickerPlantMCXSEDERVTouchline.m_nUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UniqueIdentifier;
            f_objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier;
            // Symbol
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERAdditional.m_btSymbol,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btSymbol,
                            0,
                            13);


            // The symbol above came from the additional object, not the feed. From here on the
            // body fields are read from the feed record again.
            f_objTickerPlantMCXSEDERVTouchline.m_nReserved1 = f_stInfoFeedMCXSEDERVTouchline.Reserved1;
            f_objTickerPlantMCXSEDERVTouchline.m_nExpiryDate = f_stInfoFeedMCXSEDERVTouchline.ExpiryDate;
            f_objTickerPlantMCXSEDERVTouchline.m_nStrikePrice = f_stInfoFeedMCXSEDERVTouchline.StrikePrice;
            // These 3 option type bytes later become part of the cache key through m_btOptionType.
            // Any difference here therefore decides which entry AddOrUpdateMCXSEDERVTouchline
            // stores this touchline under.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.OptionType,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btOptionType,
                            0,
                            3);

            f_objTickerPlantMCXSEDERVTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEDERVTouchline.DecimalLocator;

            // Copies all five bid levels by index. Both the feed's buy array and the touchline's
            // best-bid array need at least five elements.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyQty;
            }

            // Copies all five ask levels the same way. Level i of the feed's sell side lands in
            // level i of the best-ask array.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellQty;
            }

            f_objTickerPlantMCXSEDERVTouchline.m_nLTP = f_stInfoFeedMCXSEDERVTouchline.LTP;
            f_objTickerPlantMCXSEDERVTouchline.m_nLTQ = f_stInfoFeedMCXSEDERVTouchline.LTQ;
            // The last trade time is carried as 31 raw bytes. It is not parsed or checked here.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.LTT,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btLTT,
                            0,
                            31);

            f_objTickerPlantMCXSEDERVTouchline.m_nATP = f_stInfoFeedMCXSEDERVTouchline.ATP;
            f_objTickerPlantMCXSEDERVTouchline.m_nTTQ = f_stInfoFeedMCXSEDERVTouchline.TTQ;
            f_objTickerPlantMCXSEDERVTouchline.m_nOI = f_stInfoFeedMCXSEDERVTouchline.OI;
            // OHLC has to be stored before the 52-week block below, because that block reads
            // today's high and low back from m_objTickerPlantMCXSEOHLC.
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nValue = f_stInfoFeedMCXSEDERVTouchline.Value;

            // PQU is copied as 21 raw bytes, the longest fixed byte field after the trade time.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.PQU,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btPQU,
                            0,
                            21);

            f_objTickerPlantMCXSEDERVTouchline.m_nQL = f_stInfoFeedMCXSEDERVTouchline.QL;
            f_objTickerPlantMCXSEDERVTouchline.m_nPCP = f_stInfoFeedMCXSEDERVTouchline.PCP;
            f_objTickerPlantMCXSEDERVTouchline.m_nIsSpreadToken = f_stInfoFeedMCXSEDERVTouchline.IsSpreadToken;
            f_objTickerPlantMCXSEDERVTouchline.m_nTBQ = f_stInfoFeedMCXSEDERVTouchline.TBQ;
            f_objTickerPlantMCXSEDERVTouchline.m_nTSQ = f_stInfoFeedMCXSEDERVTouchline.TSQ;
            f_objTickerPlantMCXSEDERVTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEDERVTouchline.NumberOfTrades;
            // 11 bytes, the same width as MCXSE_INSTRUMENT_NAME_SIZE.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.InstrumentName,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btInstrumentName,
                            0,
                            11);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.Reserved2,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btReserved2,
                            0,
                            3);

            // Product month uses the same 11-byte width as the instrument name.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.ProductMonth,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btProductMonth,
                            0,
                            11);

            //Indicators
            if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // This compares against the feed's HighPrice, which is the same value just stored
                // in m_nMCXSEHighRate. A stored 52-week high of 0 is treated as unknown and is
                // replaced by today's high. Example: stored 1200 and today's high 1250 give
                // 1250, and the time stamp is set to now. Stored 1300 and today's high 1250 keep
                // 1300.
                if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice < f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice))
                {
                    // Raising the high also refreshes m_nWeek52HighMsgTimeStamp, so that stamp
                    // changes only when a new 52-week high is taken.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    // The stored value wins, and m_nWeek52HighMsgTimeStamp keeps whatever the
                    // touchline already held.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                // A high of zero or less is not compared at all, and the stored value is copied as
                // it is, even when it is 0.
                f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
            }
            // This mirrors the high logic. The 52-week low drops when the stored low is zero or
            // greater than today's positive low. Example: stored 900 and today's low 880 give
            // 880 with a fresh time stamp. Stored 0 gives 880 too.
            if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate))
                {
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    // Example: stored 860 and today's low 880 keep 860, and the low time stamp is
                    // not touched.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
                }

            }
            else
            {
                // With a low of zero or less the stored low passes through, so a zero low never
                // becomes the 52-week low.
                f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
            }

            // Previous-day fields are copied straight from the additional object. None of them is
            // derived from today's feed values.
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevHigh = f_objTickerPlantMCXSEDERAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevLow = f_objTickerPlantMCXSEDERAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevOpen = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevValue = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevVolume = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousOI = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenInterest;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevATP = f_objTickerPlantMCXSEDERAdditional.m_nPrevATP;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayClose;
            // The indicator header fields come from the additional object, as the 50 slots below
            // do.
            f_objTickerPlantMCXSEDERVTouchline.m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_nIndicatorType;
            f_objTickerPlantMCXSEDERVTouchline.m_nFrequency = f_objTickerPlantMCXSEDERAdditional.m_nFrequency;
            f_objTickerPlantMCXSEDERVTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEDERAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXSEDERVTouchline.m_nNoOfRecords = f_objTickerPlantMCXSEDERAdditional.m_nNoOfRecords;

            // Exactly 50 indicator slots are copied whatever m_nNoOfRecords says, so both arrays
            // need at least 50 elements.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }

            // No failure is reported through the result. Exceptions from BlockCopy or array
            // indexing reach the caller instead.
            return 0;
        }

        /// <summary>
        /// Same conversion as the first overload, gated by f_bNOMDFlag. When the flag is false
        /// nothing is written and 0 is still returned, so the result can't tell the caller whether
        /// any field was written. When it is true, only depth level 0 on each side is copied, so
        /// levels 1 to 4 keep whatever the touchline held before the call.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSEDERVTouchline, CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERAdditional, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline, bool f_bNOMDFlag)
        {
            if (true == f_bNOMDFlag)
            {
                // Header
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgLength;
                // Message code is forced to 1 here as well, matching TP_MSG_TYPE_TOUCHLINE.
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgCategory;

                // Message Body
                f_objTickerPlantMCXSEDERVTouchline.m_nFTCode = f_stInfoFeedMCXSEDERVTouchline.FTCode;
                f_objTickerPlantMCXSEDERVTouchline.m_nUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UniqueIdentifier;
                f_objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier;
                // Symbol
                Buffer.BlockCopy(f_objTickerPlantMCXSEDERAdditional.m_btSymbol,
                    0,
                    f_objTickerPlantMCXSEDERVTouchline.m_btSymbol,
                    0,
                    13);

                // As in the first overload, the symbol above came from the additional object and
                // the remaining body fields come from the feed record.
                f_objTickerPlantMCXSEDERVTouchline.m_nReserved1 = f_stInfoFeedMCXSEDERVTouchline.Reserved1;
                f_objTickerPlantMCXSEDERVTouchline.m_nExpiryDate = f_stInfoFeedMCXSEDERVTouchline.ExpiryDate;
                f_objTickerPlantMCXSEDERVTouchline.m_nStrikePrice = f_stInfoFeedMCXSEDERVTouchline.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.OptionType,
                                0,
                                f_objTickerPlantMCXSEDERVTouchline.m_btOptionType,
                                0,
                                3);

                f_objTickerPlantMCXSEDERVTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEDERVTouchline.DecimalLocator;
                // Only index 0 of the feed's buy and sell arrays is read, so those arrays need
                // just one element on this path.
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[0].BuyQty;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[0].BuyPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[0].SellQty;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[0].SellPrice;

                // Trade fields follow the same mapping as in the first overload: LTP, LTQ, the
                // 31-byte LTT, ATP, TTQ and OI.
                f_objTickerPlantMCXSEDERVTouchline.m_nLTP = f_stInfoFeedMCXSEDERVTouchline.LTP;
                f_objTickerPlantMCXSEDERVTouchline.m_nLTQ = f_stInfoFeedMCXSEDERVTouchline.LTQ;
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.LTT,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btLTT,
                            0,
                            31);

                f_objTickerPlantMCXSEDERVTouchline.m_nATP = f_stInfoFeedMCXSEDERVTouchline.ATP;
                f_objTickerPlantMCXSEDERVTouchline.m_nTTQ = f_stInfoFeedMCXSEDERVTouchline.TTQ;
                f_objTickerPlantMCXSEDERVTouchline.m_nOI = f_stInfoFeedMCXSEDERVTouchline.OI;
                // OHLC is stored before the 52-week block, which reads the high and low back from
                // the touchline.
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice;
                f_objTickerPlantMCXSEDERVTouchline.m_nValue = f_stInfoFeedMCXSEDERVTouchline.Value;

                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.PQU,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btPQU,
                            0,
                            21);

                f_objTickerPlantMCXSEDERVTouchline.m_nQL = f_stInfoFeedMCXSEDERVTouchline.QL;
                f_objTickerPlantMCXSEDERVTouchline.m_nPCP = f_stInfoFeedMCXSEDERVTouchline.PCP;
                f_objTickerPlantMCXSEDERVTouchline.m_nIsSpreadToken = f_stInfoFeedMCXSEDERVTouchline.IsSpreadToken;
                // The byte widths match the first overload: 11 for the instrument name, 3 for
                // Reserved2 and 11 for the product month.
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.InstrumentName,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btInstrumentName,
                            0,
                            11);
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.Reserved2,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btReserved2,
                            0,
                            3);
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.ProductMonth,
                            0,
                            f_objTickerPlantMCXSEDERVTouchline.m_btProductMonth,
                            0,
                            11);
                // TBQ, TSQ and the trade count come after the byte fields here. The order has no
                // effect, since nothing in between reads them.
                f_objTickerPlantMCXSEDERVTouchline.m_nTBQ = f_stInfoFeedMCXSEDERVTouchline.TBQ;
                f_objTickerPlantMCXSEDERVTouchline.m_nTSQ = f_stInfoFeedMCXSEDERVTouchline.TSQ;
                f_objTickerPlantMCXSEDERVTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEDERVTouchline.NumberOfTrades;

                //Indicators
                if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
                {
                    // The 52-week high is taken when the stored value is zero or below
                    // today's high. As in the first overload, this branch also updates
                    // m_nWeek52HighMsgTimeStamp.
                    if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate))
                    {
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        // Example: stored 2100 and today's high 2050 keep 2100, and the high time
                        // stamp stays as it was.
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    // A non-positive high leaves the stored 52-week high in place, zero included.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
                }
                if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
                {
                    if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate))
                    {
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                        // The low path sets its time stamp, as the high path does above.
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        // The stored low is at or below today's low, so it is kept and the low
                        // time stamp is left alone.
                        f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    // A low of zero or less never replaces the stored 52-week low.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
                }

                // Previous-day values, the previous-to-previous-day OI and close, and the
                // indicator header all come from the additional object.
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevHigh = f_objTickerPlantMCXSEDERAdditional.m_nPrevHighPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevLow = f_objTickerPlantMCXSEDERAdditional.m_nPrevLowPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevOpen = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenPrice;
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevValue = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevVolume = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradedQty;
                f_objTickerPlantMCXSEDERVTouchline.m_nPreviousOI = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenInterest;
                f_objTickerPlantMCXSEDERVTouchline.m_nPrevATP = f_objTickerPlantMCXSEDERAdditional.m_nPrevATP;
                f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayOI;
                f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayClose;
                f_objTickerPlantMCXSEDERVTouchline.m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_nIndicatorType;
                f_objTickerPlantMCXSEDERVTouchline.m_nFrequency = f_objTickerPlantMCXSEDERAdditional.m_nFrequency;
                f_objTickerPlantMCXSEDERVTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEDERAdditional.m_nReferenceTimeStamp;
                f_objTickerPlantMCXSEDERVTouchline.m_nNoOfRecords = f_objTickerPlantMCXSEDERAdditional.m_nNoOfRecords;

                // Copies 50 indicator slots, the same count as the first overload, whatever
                // m_nNoOfRecords says.
                for (int i = 0; i < 50; i++)
                {
                    f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                    f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                }
                // Returns 0 once every field has been written.
                return 0;
            }
            // Reached only when f_bNOMDFlag is false, and no field has been written on that path.
            return 0;
        }

        /// <summary>
        /// Builds a touchline without a feed record. It first asks GetMCXSEDERTouchlineInfo for the
        /// entry keyed by the additional object's FT code, underlying id, option type, expiry and
        /// strike. On a hit the cached data is loaded into the target; on a miss only the option
        /// type is copied. The header, key fields, 52-week values, previous-day data and indicators
        /// are then written over it. Depth, trade and OHLC fields come only from the cache or from
        /// what the target already held, and the 52-week comparison reads that OHLC.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERAdditional, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // A -1 result covers both a missing key and a failed GetTouchline. In either case the
            // target keeps its earlier contents, apart from the option type copied next.
            if (-1 == GetMCXSEDERTouchlineInfo(f_objTickerPlantMCXSEDERAdditional.m_nFTCode,
                                            f_objTickerPlantMCXSEDERAdditional.UnderlyingUniqueIdentifier,
                                            f_objTickerPlantMCXSEDERAdditional.OptionType,
                                            f_objTickerPlantMCXSEDERAdditional.ExpiryDate,
                                            f_objTickerPlantMCXSEDERAdditional.StrikePrice,
                                            f_objTickerPlantMCXSEDERVTouchline))
            {
                // Sets m_btOptionType even without a cached entry. A later
                // AddOrUpdateMCXSEDERVTouchline on this touchline then builds the same key this
                // lookup used.
                Buffer.BlockCopy(f_objTickerPlantMCXSEDERAdditional.OptionType, 0, f_objTickerPlantMCXSEDERVTouchline.m_btOptionType, 0, 3);
            }
            // m_nMsgTimeStamp is not assigned anywhere in this method.
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // The message code is forced to 1 on every path, as in the feed-based overloads.
            f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            //In NOMD Case the MsgVersion field will not present
            if (null != f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion)
            {
                // When m_btMsgVersion is null, m_nMsgLength keeps the value from the cache or from
                // the target's earlier state.
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            }
            
            // The key fields are written after the lookup, so the target matches the additional
            // object even on a miss. These four fields and m_btOptionType are what
            // AddOrUpdateMCXSEDERVTouchline passes to CreateKey.
            f_objTickerPlantMCXSEDERVTouchline.m_nFTCode = f_objTickerPlantMCXSEDERAdditional.m_nFTCode;
            f_objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier = f_objTickerPlantMCXSEDERAdditional.UnderlyingUniqueIdentifier;
            f_objTickerPlantMCXSEDERVTouchline.m_nStrikePrice = f_objTickerPlantMCXSEDERAdditional.StrikePrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nExpiryDate = f_objTickerPlantMCXSEDERAdditional.ExpiryDate;

            //Indicators
            if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // The rules are the same as in the feed overloads: a zero stored value is
                // replaced. Here only the low path refreshes its time stamp.
                if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate))
                {
                    // Example: stored 0 and a cached high of 1480 give 1480, with the high time
                    // stamp unchanged.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                }
                else
                {
                    // Example: stored 1500 and a cached high of 1480 keep 1500.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                // If the target's high is zero or less, for instance on a cache miss with a fresh
                // object, the stored 52-week high passes through.
                f_objTickerPlantMCXSEDERVTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52HighPrice;
            }
            // The cached low must be positive to be compared. Stored 0 and a cached low of 700
            // give 700 and a new low time stamp, while a cached low of 0 leaves the stored low as
            // it is.
            if (f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                if ((0 == f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice) || (f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate))
                {
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    // Example: stored 650 and a cached low of 700 keep 650.
                    f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantMCXSEDERVTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEDERAdditional.m_nWeek52LowPrice;
            }

            // Previous-day data is refreshed from the additional object, overwriting whatever the
            // cached touchline carried.
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevHigh = f_objTickerPlantMCXSEDERAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevLow = f_objTickerPlantMCXSEDERAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevOpen = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevValue = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevVolume = f_objTickerPlantMCXSEDERAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousOI = f_objTickerPlantMCXSEDERAdditional.m_nPrevOpenInterest;
            f_objTickerPlantMCXSEDERVTouchline.m_nPrevATP = f_objTickerPlantMCXSEDERAdditional.m_nPrevATP;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantMCXSEDERVTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEDERAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantMCXSEDERVTouchline.m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_nIndicatorType;
            f_objTickerPlantMCXSEDERVTouchline.m_nFrequency = f_objTickerPlantMCXSEDERAdditional.m_nFrequency;
            f_objTickerPlantMCXSEDERVTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEDERAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXSEDERVTouchline.m_nNoOfRecords = f_objTickerPlantMCXSEDERAdditional.m_nNoOfRecords;

            // The 50 indicator slots are replaced from the additional object, as in the feed-based
            // overloads.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEDERAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }

            // Returns 0 even when the cache lookup failed.
            return 0;
        }

        /// <summary>
        /// Stores the touchline's data under its contract key. An existing entry is updated in
        /// place through UpdateTouchline; otherwise a new CMCXDERVTouchline is filled and then
        /// added. Segment 34 and instrument type 4 are fixed in the key, so the touchline's own
        /// header ids play no part in it.
        /// </summary>
        public short AddOrUpdateMCXSEDERVTouchline(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            string strKey = "";

            // The key uses the touchline's FT code, underlying id, option type bytes, expiry and
            // strike. These are the same fields the third conversion overload sets before the
            // touchline is stored.
            if (-1 == CreateKey(34,
                                4,
                                f_objTickerPlantMCXSEDERVTouchline.m_nFTCode,
                                f_objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier,
                                f_objTickerPlantMCXSEDERVTouchline.m_btOptionType,
                                f_objTickerPlantMCXSEDERVTouchline.m_nExpiryDate,
                                f_objTickerPlantMCXSEDERVTouchline.m_nStrikePrice,
                                ref strKey))
            {
                // On a -1 from CreateKey the error is logged with code 17 and nothing is stored.
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " GetMCXSEDERTouchlineInfo()", "CreateKey() Failed.", 17);
                return -1;
            }

            CMCXDERVTouchline objMCXDERVTouchline;
            if (1 == IsKeyExist(strKey))
            {
                // The Hashtable indexer returns null for a missing key, and the cast keeps that
                // null. A value of any other type would make the cast throw.
                objMCXDERVTouchline = (CMCXDERVTouchline)this.m_objMCXSEDERTouchlineInfoHashtable[strKey];

                if (null != objMCXDERVTouchline)
                {
                    // The existing entry keeps its identity, so any other holder of this
                    // CMCXDERVTouchline sees the update.
                    objMCXDERVTouchline.UpdateTouchline(f_objTickerPlantMCXSEDERVTouchline);
                }
            }
            else
            {
                objMCXDERVTouchline = new CMCXDERVTouchline();
                if (null != objMCXDERVTouchline)
                {
                    // The new entry is filled before it goes into the table, so no entry is ever
                    // stored without its first update.
                    objMCXDERVTouchline.UpdateTouchline(f_objTickerPlantMCXSEDERVTouchline);
                    // Hashtable.Add throws on an existing key; the IsKeyExist check above has
                    // ruled that out for this key.
                    this.m_objMCXSEDERTouchlineInfoHashtable.Add(strKey, objMCXDERVTouchline);
                }
            }
            // Returns 0 after either branch, including when a stored entry was null and nothing
            // was updated.
            return 0;
        }


        /// <summary>
        /// Joins seven values with '|' in a fixed order: segment, instrument type, FT code,
        /// underlying id, option type text, expiry and strike. Example: 34, 4, 101, 2500, option
        /// bytes whose text from CCommonFunctions.RemoveTrailingNullChar is CE, expiry 987654 and
        /// strike 150000 give "34|4|101|2500|CE|987654|150000". It is static and touches no cache
        /// state, and it returns 0 on its only path.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int UnderlyingUniqueIdentifier, byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strScripKey)
        {
            // Every field is part of the key, so contracts that share an FT code but differ in
            // strike, expiry or option type are cached separately.
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + UnderlyingUniqueIdentifier.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is in the cache and 0 otherwise, and callers compare the result
        /// against 1.
        /// </summary>
        private short IsKeyExist(string f_strKey)
        {
            if (false == this.m_objMCXSEDERTouchlineInfoHashtable.ContainsKey(f_strKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Fills the caller's touchline from the cached entry for the given contract, built with
        /// the fixed segment 34 and instrument type 4. Returns -1 when the key is absent or
        /// GetTouchline reports -1. Otherwise it returns 0, including the case where the stored
        /// value is null and nothing is written.
        /// </summary>
        public short GetMCXSEDERTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            string strKey = "";
            CMCXDERVTouchline objMCXDERVTouchline = new CMCXDERVTouchline();

            //Create key
            if (-1 == CreateKey(34,
                                4,
                                f_nFTCode,
                                f_nUnderlyingUniqueIdentifier,
                                f_btOptionType,
                                f_nExpiryDate,
                                f_nStrikePrice,
                                ref strKey))
            {
                // A -1 from CreateKey is logged with code 17 and the caller's touchline is left
                // untouched.
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " GetMCXSEDERTouchlineInfo()", "CreateKey() Failed.", 17);
                return -1;
            }

            //Check whether Key exist
            if (1 == IsKeyExist(strKey))
            {
                // A missing key is ruled out above. A null is possible only if null was stored,
                // which AddOrUpdateMCXSEDERVTouchline never does.
                objMCXDERVTouchline = (CMCXDERVTouchline)this.m_objMCXSEDERTouchlineInfoHashtable[strKey];

                if (null != objMCXDERVTouchline)
                {
                    // A -1 from GetTouchline is passed on as is, with nothing logged here.
                    if (-1 == objMCXDERVTouchline.GetTouchline(f_objTickerPlantMCXSEDERVTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // An absent key is not logged. The caller learns of it only through -1, and the
                // third conversion overload relies on that to fall back to copying the option
                // type.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the cached entry for one contract, using the same key fields as the lookup.
        /// Returns -1 if the key is absent, so deleting twice gives 0 and then -1.
        /// </summary>
        public short DeleteMCXSEDERVTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice)
        {
            string strKey = "";

            //Create key
            if (-1 == CreateKey(34,
                        4,
                        f_nFTCode,
                        f_nUnderlyingUniqueIdentifier,
                        f_btOptionType,
                        f_nExpiryDate,
                        f_nStrikePrice,
                        ref strKey))
            {
                // A CreateKey failure is logged with code 17 and nothing is removed.
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " DeleteMCXSEDERVTouchlineInfo()", "CreateKey() Failed.", 17);
                return -1;
            }

            //Check whether Key exist
            if (1 == IsKeyExist(strKey))
            {
                // After removal, later lookups for this contract return -1 until
                // AddOrUpdateMCXSEDERVTouchline stores it again.
                this.m_objMCXSEDERTouchlineInfoHashtable.Remove(strKey);
            }
            else
            {
                // Deleting an absent key is not logged, and the result is the only sign of it.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Empties the whole cache and returns 0. Afterwards every GetMCXSEDERTouchlineInfo call
        /// returns -1 until entries are added again, so the third conversion overload falls back to
        /// copying only the option type.
        /// </summary>
        public short CleanUp()
        {
            this.m_objMCXSEDERTouchlineInfoHashtable.Clear();
            return 0;
        }

    }
}
