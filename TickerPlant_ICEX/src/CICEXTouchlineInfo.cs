/*
 * Turns ICEX touchline data into CTickerPlantICEXTouchline objects and keeps them in two stores,
 * one for instrument type 1 and one for type 2, both created by the CICEXTouchlineInfo
 * constructor. The four ConvertStructToClassInfo overloads fill a touchline supplied by the
 * caller, using a feed struct, a CTickerPlantICEXFAOAdditional record, or both. Where the
 * additional record takes part, its stored 52-week high and low are merged with the touchline's
 * OHLC, and its previous-day, weekly and lifetime values are copied across.
 * AddOrUpdateICEXTouchlineInfo then sends the filled object to the store that matches its header's
 * instrument type. The Get and Delete wrappers pass the same six key fields to a store's get or
 * delete call. Every method reports a short, 0 for success and -1 for failure, and the converters
 * return 0 in all cases.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_ICEX
{
    /// <summary>
    /// Holds no state beyond the two stores. Every conversion writes into objects the caller passes
    /// in, so one CICEXTouchlineInfo can serve many instruments in turn.
    /// </summary>
    public class CICEXTouchlineInfo
    {
        /// <summary>
        /// Store for instrument type 1. AddOrUpdateICEXTouchlineInfo, GetICEXFAOTouchlineRecord,
        /// DeleteICEXFAOTouchlineRecord and the lookup in the additional-only conversion all use
        /// it.
        /// </summary>
        CICEXFAOTouchlineInfo m_objICEXFAOTouchlineInfo;
        /// <summary>
        /// Store for instrument type 2. Only AddOrUpdateICEXTouchlineInfo and the Spot Get and
        /// Delete wrappers use it; no conversion overload reads it.
        /// </summary>
        CICEXSpotTouchlineInfo m_objICEXSpotTouchlineInfo;

        /// <summary>
        /// Both stores are created here and never reassigned afterwards, so every later method can
        /// call them directly. CleanUp still checks them for null.
        /// </summary>
        public CICEXTouchlineInfo()
        {
           m_objICEXFAOTouchlineInfo = new CICEXFAOTouchlineInfo();
           m_objICEXSpotTouchlineInfo = new CICEXSpotTouchlineInfo();
        }

        /// <summary>
        /// Full conversion from a feed struct plus the instrument's additional record. Feed values
        /// fill the header, OHLC, market fields, identifiers and all five depth levels. The 52-week
        /// high and low are then merged from today's OHLC and the additional record, and the
        /// previous-day, weekly and lifetime fields are taken from the additional record alone. The
        /// order matters: the 52-week step reads the OHLC that was just copied from the feed, so
        /// moving it earlier would compare against the touchline's old OHLC.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEXTouchline f_stInfoFeedICEXTouchline, CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {

            //Copying Msg header Info..
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.SegmentId;
            // The instrument type set here is the value AddOrUpdateICEXTouchlineInfo later uses to
            // choose a store.
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is not taken from the feed. Every overload sets it to 1, whatever
            // code the incoming header carried.
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;

            // Only the version array is null-checked. When the feed header has no version array,
            // the target's version bytes stay as they were. Otherwise exactly 12 bytes are copied,
            // so the source must hold at least 12 bytes and the target array must already exist
            // with room for 12, or Buffer.BlockCopy throws.
            if (null != f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgLength;

            //Copying ICEX OHLC Info.
            f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice;
            f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice;
            f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice;
            f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice;

            // Prices, quantities and dates are copied as raw integers. No multiplier is applied
            // here, so PriceMultiplier and StrikePriceMultiplier travel alongside the unscaled
            // values.
            f_objTickerPlantICEXTouchline.m_nFTCode = f_stInfoFeedICEXTouchline.FTCode;
            f_objTickerPlantICEXTouchline.m_nExpiryDate = f_stInfoFeedICEXTouchline.ExpiryDate;
            f_objTickerPlantICEXTouchline.m_nStrikePrice = f_stInfoFeedICEXTouchline.StrikePrice;
            f_objTickerPlantICEXTouchline.m_nPriceMultiplier = f_stInfoFeedICEXTouchline.PriceMultiplier;
            f_objTickerPlantICEXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEXTouchline.StrikePriceMultiplier;
            f_objTickerPlantICEXTouchline.m_nLTP = f_stInfoFeedICEXTouchline.LTP;
            f_objTickerPlantICEXTouchline.m_nLTQ = f_stInfoFeedICEXTouchline.LTQ;
            f_objTickerPlantICEXTouchline.m_nVWAP = f_stInfoFeedICEXTouchline.VWAP;
            f_objTickerPlantICEXTouchline.m_nTTQ = f_stInfoFeedICEXTouchline.TTQ;
            f_objTickerPlantICEXTouchline.m_nOI = f_stInfoFeedICEXTouchline.OI;
            f_objTickerPlantICEXTouchline.m_nValue = f_stInfoFeedICEXTouchline.Value;
            f_objTickerPlantICEXTouchline.m_nHighestBidPrice = f_stInfoFeedICEXTouchline.HighestBidPrice;
            f_objTickerPlantICEXTouchline.m_nLowestAskPrice = f_stInfoFeedICEXTouchline.LowestAskPrice;
            f_objTickerPlantICEXTouchline.m_nHighLimitPrice = f_stInfoFeedICEXTouchline.HighLimitPrice;
            f_objTickerPlantICEXTouchline.m_nLowLimitPrice = f_stInfoFeedICEXTouchline.LowLimitPrice;
            f_objTickerPlantICEXTouchline.m_nPCP = f_stInfoFeedICEXTouchline.PCP;
            f_objTickerPlantICEXTouchline.m_nSettlementPrice = f_stInfoFeedICEXTouchline.SettlementPrice;
            f_objTickerPlantICEXTouchline.m_nSettlementDate = f_stInfoFeedICEXTouchline.SettlementDate;
            f_objTickerPlantICEXTouchline.m_nTotalAskQty = f_stInfoFeedICEXTouchline.TotalAskQty;
            f_objTickerPlantICEXTouchline.m_nTotalBidQty = f_stInfoFeedICEXTouchline.TotalBidQty;
            f_objTickerPlantICEXTouchline.m_nNumberOfTrades = f_stInfoFeedICEXTouchline.NumberOfTrades;

            //Copying LTT, Symbol, OptionType, UID.
            Buffer.BlockCopy(f_stInfoFeedICEXTouchline.LTT, 0, f_objTickerPlantICEXTouchline.m_btLTT, 0, 31);
            // None of these fixed-length copies, nor the LTT copy above, has a null check. Each
            // source array must exist and hold at least the count given (31 bytes, or 3 for the
            // option type), and each target array must be at least as long, or Buffer.BlockCopy
            // throws. Target bytes beyond those counts are left untouched.
            Buffer.BlockCopy(f_stInfoFeedICEXTouchline.OptionType, 0, f_objTickerPlantICEXTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEXTouchline.UniqueIdentifier, 0, f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedICEXTouchline.Symbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol, 0, 31);

            //Copying Best Bid prices and qty...
            for (int i = 0; i < 5; i++)
            {
                // The five depth levels are copied in order, so feed level 0 becomes touchline
                // level 0. Both the feed array and the touchline array need at least five entries,
                // or the indexing throws.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[i].m_nBestBidRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[i].m_nBestBidVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidQty;
            }

            //Copying Best Ask prices and qty...
            for (int i = 0; i < 5; i++)
            {
                // Asks use the same five-level copy as bids. A level the feed leaves at zero is
                // copied as zero rather than skipped.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[i].m_nBestAskRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[i].m_nBestAskVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskQty;
            }
            // The 52-week high is raised only when today's high is above zero and the stored
            // 52-week high is zero (no history) or today's high exceeds it. Example: stored 1500
            // and today 1520 gives 1520; today 1480 gives 1500; today 0 gives 1500. A stored 0
            // gives 1520 when today's high is 1520.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate > 0)
            {
                // The zero test comes first, so an empty stored high never blocks today's value.
                // Against a nonzero stored high the comparison is strict: stored 1500 and today
                // 1500 take the stored branch, which gives the same number.
                if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate))
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
                }
                else
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                // A high of zero or below counts as no usable high. The stored 52-week high then
                // passes through as it is, even when that stored value is itself 0.
                f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
            }

            // Mirror of the high rule. The stored 52-week low is lowered when today's low is
            // non-zero and the stored low is zero or above it. Example: stored 900 and today 880
            // gives 880; today 910 gives 900. A stored 0 means no history and gives 880 when
            // today's low is 880.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate > 0)
            {
                // Tie rule for the low: stored 900 and today 900 fail the strict test and keep the
                // stored 900, which is the same number either way.
                if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate))
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
                }
                else
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                // As with the high, a low of zero or below is ignored and the stored 52-week low
                // is kept, including a stored 0.
                f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
            }

            // From here on the fields come only from the additional record, never from the feed,
            // so a feed message cannot change the previous-day, weekly or lifetime figures.
            // Example: a feed LTP of 1510 leaves m_nPrevLTP at whatever the additional record
            // held, such as 1495.
            f_objTickerPlantICEXTouchline.m_nPrevLTP = f_objTickerPlantICEXFAOAdditional.m_nPrevLTP;
            f_objTickerPlantICEXTouchline.m_nPrevOpenPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantICEXTouchline.m_nPrevHighPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantICEXTouchline.m_nPrevLowPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantICEXTouchline.m_nPrevClosePrice = f_objTickerPlantICEXFAOAdditional.m_nPrevClosePrice;
            f_objTickerPlantICEXTouchline.m_nPrevATP = f_objTickerPlantICEXFAOAdditional.m_nPrevATP;
            f_objTickerPlantICEXTouchline.m_nPrevWAP = f_objTickerPlantICEXFAOAdditional.m_nPrevWAP;
            f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantICEXTouchline.m_nPrevOpenInterest = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantICEXTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEXFAOAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantICEXTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradeValue;
            f_objTickerPlantICEXTouchline.m_nWeekClosePrice = f_objTickerPlantICEXFAOAdditional.m_nWeekClosePrice;
            f_objTickerPlantICEXTouchline.m_nWeekHighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekHighPrice;
            f_objTickerPlantICEXTouchline.m_nWeekLowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekLowPrice;
            f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice;
            f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice;
            // No step reports failure through the return value. Problems show up only as
            // exceptions from the array copies, the indexing or null objects.
            return 0;
        }

        /// <summary>
        /// Builds a touchline from an additional record, with no feed message. It first passes the
        /// additional record's six key fields and the target touchline to the type 1 store's
        /// lookup. It then overlays header, code, strike and identifier values from the additional
        /// record, merges the 52-week figures and copies the history fields. It never sets the
        /// timestamp, expiry date, LTT or any market field itself, so those keep whatever the
        /// lookup or earlier use of the object left there.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // The lookup's return code does not change the flow. The method carries on with the
            // touchline's current contents and returns 0 in every case.
            int iRetVal = -1;
            //Get previous day's data.....
            GetICEXFAOTouchlineRecord(f_objTickerPlantICEXFAOAdditional.m_nFTCode, f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier,
                                  f_objTickerPlantICEXFAOAdditional.m_btSymbol, f_objTickerPlantICEXFAOAdditional.m_nExpiryDate,
                                  f_objTickerPlantICEXFAOAdditional.m_nStrikePrice, f_objTickerPlantICEXFAOAdditional.m_btOptionType,f_objTickerPlantICEXTouchline);


            // Header values come from the additional record's own header, so they replace whatever
            // the lookup wrote into the target's header.
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantICEXTouchline.m_nFTCode = f_objTickerPlantICEXFAOAdditional.m_nFTCode;
            f_objTickerPlantICEXTouchline.m_nStrikePrice = f_objTickerPlantICEXFAOAdditional.m_nStrikePrice;
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

            // Same 12-byte rule as the feed version copy. It is skipped when the additional header
            // has no version array; otherwise both source and target must each hold 12 bytes.
            if (null != f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion)
            {
                Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;



            // The 52-week merge compares against the OHLC already in the target, because this
            // overload copies no OHLC itself. Example: a stored 52-week high of 1500 and a
            // touchline high of 1520 give 1520; a touchline high of 0 gives 1500.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate > 0)
            {
                if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate))
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
                }
                else
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
            }

            // Low side of the same merge. Stored low 900 with touchline low 880 gives 880; stored
            // 0 with low 880 gives 880; a low of 0 keeps 900.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate > 0)
            {
                if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate))
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
                }
                else
                {
                    f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
            }

            // History fields are copied from the additional record exactly as in the first
            // overload.
            f_objTickerPlantICEXTouchline.m_nPrevLTP = f_objTickerPlantICEXFAOAdditional.m_nPrevLTP;
            f_objTickerPlantICEXTouchline.m_nPrevOpenPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantICEXTouchline.m_nPrevHighPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantICEXTouchline.m_nPrevLowPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantICEXTouchline.m_nPrevClosePrice = f_objTickerPlantICEXFAOAdditional.m_nPrevClosePrice;
            f_objTickerPlantICEXTouchline.m_nPrevATP = f_objTickerPlantICEXFAOAdditional.m_nPrevATP;
            f_objTickerPlantICEXTouchline.m_nPrevWAP = f_objTickerPlantICEXFAOAdditional.m_nPrevWAP;
            f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantICEXTouchline.m_nPrevOpenInterest = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantICEXTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEXFAOAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantICEXTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradeValue;
            f_objTickerPlantICEXTouchline.m_nWeekClosePrice = f_objTickerPlantICEXFAOAdditional.m_nWeekClosePrice;
            f_objTickerPlantICEXTouchline.m_nWeekHighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekHighPrice;
            f_objTickerPlantICEXTouchline.m_nWeekLowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekLowPrice;
            f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice;
            f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice;

            // Identifiers are copied last, after the lookup, so the additional record's option
            // type, unique identifier and symbol overwrite the first 3, 31 and 31 bytes of the
            // target arrays. Neither side is null-checked, so all six arrays must exist with at
            // least those lengths.
            Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btOptionType, 0, f_objTickerPlantICEXTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier, 0, f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btSymbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol, 0, 31);

            // Returns 0 whether or not the lookup found a record.
            return 0;
        }

        /// <summary>
        /// Feed-only conversion that writes to the target only when f_bNoMDFlag is true. Unlike the
        /// first overload, it copies just the first depth level on each side. It does no 52-week
        /// merge and no history copy, so those fields keep their earlier values.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEXTouchline f_stInfoFeedICEXTouchline, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline, bool f_bNoMDFlag)
        {

            // When the flag is false nothing is written, and the target is left unchanged, still
            // with result 0.
            if (f_bNoMDFlag)
            {
                //Copying Msg header Info..
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;

                if (null != f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    Buffer.BlockCopy(f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgLength;

                //Copying ICEX OHLC Info.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice;

                // Scalar fields are copied unscaled, exactly as in the first overload.
                f_objTickerPlantICEXTouchline.m_nFTCode = f_stInfoFeedICEXTouchline.FTCode;
                f_objTickerPlantICEXTouchline.m_nExpiryDate = f_stInfoFeedICEXTouchline.ExpiryDate;
                f_objTickerPlantICEXTouchline.m_nStrikePrice = f_stInfoFeedICEXTouchline.StrikePrice;
                f_objTickerPlantICEXTouchline.m_nPriceMultiplier = f_stInfoFeedICEXTouchline.PriceMultiplier;
                f_objTickerPlantICEXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEXTouchline.StrikePriceMultiplier;
                f_objTickerPlantICEXTouchline.m_nLTP = f_stInfoFeedICEXTouchline.LTP;
                f_objTickerPlantICEXTouchline.m_nLTQ = f_stInfoFeedICEXTouchline.LTQ;
                f_objTickerPlantICEXTouchline.m_nVWAP = f_stInfoFeedICEXTouchline.VWAP;
                f_objTickerPlantICEXTouchline.m_nTTQ = f_stInfoFeedICEXTouchline.TTQ;
                f_objTickerPlantICEXTouchline.m_nOI = f_stInfoFeedICEXTouchline.OI;
                f_objTickerPlantICEXTouchline.m_nValue = f_stInfoFeedICEXTouchline.Value;
                f_objTickerPlantICEXTouchline.m_nHighestBidPrice = f_stInfoFeedICEXTouchline.HighestBidPrice;
                f_objTickerPlantICEXTouchline.m_nLowestAskPrice = f_stInfoFeedICEXTouchline.LowestAskPrice;
                f_objTickerPlantICEXTouchline.m_nHighLimitPrice = f_stInfoFeedICEXTouchline.HighLimitPrice;
                f_objTickerPlantICEXTouchline.m_nLowLimitPrice = f_stInfoFeedICEXTouchline.LowLimitPrice;
                f_objTickerPlantICEXTouchline.m_nPCP = f_stInfoFeedICEXTouchline.PCP;
                f_objTickerPlantICEXTouchline.m_nSettlementPrice = f_stInfoFeedICEXTouchline.SettlementPrice;
                f_objTickerPlantICEXTouchline.m_nSettlementDate = f_stInfoFeedICEXTouchline.SettlementDate;
                f_objTickerPlantICEXTouchline.m_nTotalAskQty = f_stInfoFeedICEXTouchline.TotalAskQty;
                f_objTickerPlantICEXTouchline.m_nTotalBidQty = f_stInfoFeedICEXTouchline.TotalBidQty;
                f_objTickerPlantICEXTouchline.m_nNumberOfTrades = f_stInfoFeedICEXTouchline.NumberOfTrades;

                //Copying LTT, Symbol, OptionType, UID.
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.LTT, 0, f_objTickerPlantICEXTouchline.m_btLTT, 0, 31);
                // Same fixed lengths and preconditions as the first overload's identifier copies:
                // 31 bytes each for LTT, unique identifier and symbol, and 3 for option type.
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.OptionType, 0, f_objTickerPlantICEXTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.UniqueIdentifier, 0, f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.Symbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol, 0, 31);

                //Copying Best Bid prices and qty...
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[0].m_nBestBidRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidPrice;
                // Only level 0 of bids and asks is copied here, so target levels 1 to 4 keep the
                // values they already had. Each array needs just one entry.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[0].m_nBestBidVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidQty;

                //Copying Best Ask prices and qty...
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[0].m_nBestAskRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[0].m_nBestAskVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskQty;

            }

            // The result is 0 on both branches, so it does not show whether the flag caused a
            // copy.
            return 0;
        }

        /// <summary>
        /// Combines the flag-gated feed copy with the additional-record merge. When f_bNoMDFlag is
        /// true, it does what the three-argument overload does, then merges the 52-week figures
        /// against the freshly copied OHLC and copies the history fields. When the flag is false it
        /// writes nothing at all, not even the history fields.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEXTouchline f_stInfoFeedICEXTouchline, CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline, bool f_bNoMDFlag)
        {

            if (f_bNoMDFlag)
            {
                //Copying Msg header Info..
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.SegmentId;
                // The instrument type copied here decides which store AddOrUpdateICEXTouchlineInfo
                // later uses.
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;

                if (null != f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    Buffer.BlockCopy(f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgLength;

                //Copying ICEX OHLC Info.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate = f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice;

                f_objTickerPlantICEXTouchline.m_nFTCode = f_stInfoFeedICEXTouchline.FTCode;
                f_objTickerPlantICEXTouchline.m_nExpiryDate = f_stInfoFeedICEXTouchline.ExpiryDate;
                f_objTickerPlantICEXTouchline.m_nStrikePrice = f_stInfoFeedICEXTouchline.StrikePrice;
                f_objTickerPlantICEXTouchline.m_nPriceMultiplier = f_stInfoFeedICEXTouchline.PriceMultiplier;
                f_objTickerPlantICEXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEXTouchline.StrikePriceMultiplier;
                f_objTickerPlantICEXTouchline.m_nLTP = f_stInfoFeedICEXTouchline.LTP;
                f_objTickerPlantICEXTouchline.m_nLTQ = f_stInfoFeedICEXTouchline.LTQ;
                f_objTickerPlantICEXTouchline.m_nVWAP = f_stInfoFeedICEXTouchline.VWAP;
                f_objTickerPlantICEXTouchline.m_nTTQ = f_stInfoFeedICEXTouchline.TTQ;
                f_objTickerPlantICEXTouchline.m_nOI = f_stInfoFeedICEXTouchline.OI;
                f_objTickerPlantICEXTouchline.m_nValue = f_stInfoFeedICEXTouchline.Value;
                f_objTickerPlantICEXTouchline.m_nHighestBidPrice = f_stInfoFeedICEXTouchline.HighestBidPrice;
                f_objTickerPlantICEXTouchline.m_nLowestAskPrice = f_stInfoFeedICEXTouchline.LowestAskPrice;
                f_objTickerPlantICEXTouchline.m_nHighLimitPrice = f_stInfoFeedICEXTouchline.HighLimitPrice;
                f_objTickerPlantICEXTouchline.m_nLowLimitPrice = f_stInfoFeedICEXTouchline.LowLimitPrice;
                f_objTickerPlantICEXTouchline.m_nPCP = f_stInfoFeedICEXTouchline.PCP;
                f_objTickerPlantICEXTouchline.m_nSettlementPrice = f_stInfoFeedICEXTouchline.SettlementPrice;
                f_objTickerPlantICEXTouchline.m_nSettlementDate = f_stInfoFeedICEXTouchline.SettlementDate;
                f_objTickerPlantICEXTouchline.m_nTotalAskQty = f_stInfoFeedICEXTouchline.TotalAskQty;
                // NumberOfTrades is copied in this overload as in the feed-only one.
                f_objTickerPlantICEXTouchline.m_nTotalBidQty = f_stInfoFeedICEXTouchline.TotalBidQty;
                f_objTickerPlantICEXTouchline.m_nNumberOfTrades = f_stInfoFeedICEXTouchline.NumberOfTrades;

                //Copying LTT, Symbol, OptionType, UID.
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.LTT, 0, f_objTickerPlantICEXTouchline.m_btLTT, 0, 31);
                // Fixed lengths as above: 31 bytes for LTT, unique identifier and symbol, and 3
                // for option type. Each source and target array must be at least that long.
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.OptionType, 0, f_objTickerPlantICEXTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.UniqueIdentifier, 0, f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedICEXTouchline.Symbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol, 0, 31);

                //Copying Best Bid prices and qty...
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[0].m_nBestBidRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidPrice;
                // As in the three-argument overload, only depth level 0 is copied, and the other
                // levels keep their prior contents.
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[0].m_nBestBidVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidQty;

                //Copying Best Ask prices and qty...
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[0].m_nBestAskRate = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskPrice;
                f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[0].m_nBestAskVolume = f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskQty;

                // Same 52-week rule as the other overloads. A stored zero is replaced, and today's
                // value replaces a nonzero stored one only when it is strictly beyond it.
                if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate > 0)
                {
                    if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate))
                    {
                        f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
                    }
                    else
                    {
                        f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    // A high of zero or below keeps the stored 52-week high unchanged, even when
                    // the stored value is 0.
                    f_objTickerPlantICEXTouchline.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
                }

                if (f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate > 0)
                {
                    if ((0 == f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice) || (f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate))
                    {
                        f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
                    }
                    else
                    {
                        f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    // A low of zero or below keeps the stored 52-week low unchanged, even when the
                    // stored value is 0.
                    f_objTickerPlantICEXTouchline.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
                }

                // History fields come only from the additional record and are written only inside
                // the flag branch.
                f_objTickerPlantICEXTouchline.m_nPrevLTP = f_objTickerPlantICEXFAOAdditional.m_nPrevLTP;
                f_objTickerPlantICEXTouchline.m_nPrevOpenPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenPrice;
                f_objTickerPlantICEXTouchline.m_nPrevHighPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevHighPrice;
                f_objTickerPlantICEXTouchline.m_nPrevLowPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevLowPrice;
                f_objTickerPlantICEXTouchline.m_nPrevClosePrice = f_objTickerPlantICEXFAOAdditional.m_nPrevClosePrice;
                f_objTickerPlantICEXTouchline.m_nPrevATP = f_objTickerPlantICEXFAOAdditional.m_nPrevATP;
                f_objTickerPlantICEXTouchline.m_nPrevWAP = f_objTickerPlantICEXFAOAdditional.m_nPrevWAP;
                f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevSettlementPrice;
                f_objTickerPlantICEXTouchline.m_nPrevOpenInterest = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenInterest;
                f_objTickerPlantICEXTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEXFAOAdditional.m_nPrevNoOfTrades;
                f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradedQty;
                f_objTickerPlantICEXTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradedQty;
                f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradeValue;
                f_objTickerPlantICEXTouchline.m_nWeekClosePrice = f_objTickerPlantICEXFAOAdditional.m_nWeekClosePrice;
                f_objTickerPlantICEXTouchline.m_nWeekHighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekHighPrice;
                f_objTickerPlantICEXTouchline.m_nWeekLowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekLowPrice;
                f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice;
                f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice;

            }

            // Always 0, whichever branch ran.
            return 0;
        }

        /// <summary>
        /// Forwards the six key fields and the target touchline to the type 1 store's lookup. A -1
        /// from the store becomes -1; any other value, including other negative codes, becomes 0.
        /// </summary>
        public short GetICEXFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,
                                     int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.GetICEXFAOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate,
                                                     f_nStrikePrice, f_btOptionType, f_objTickerPlantICEXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Spot counterpart of the FAO lookup. It goes to the type 2 store with the same six keys
        /// and the same mapping, where only -1 counts as failure.
        /// </summary>
        public short GetICEXSpotTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,
                                                int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            if (-1 == m_objICEXSpotTouchlineInfo.GetICEXSpotTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate,
                                                     f_nStrikePrice, f_btOptionType, f_objTickerPlantICEXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Asks the type 1 store to delete by the six key fields. The result maps -1 to -1 and
        /// anything else to 0.
        /// </summary>
        public short DeleteICEXFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,
                                            int f_nStrikePrice, byte[] f_btOptionType)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.DeleteICEXFAOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate,
                                                       f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Same deletion and result mapping, against the type 2 store.
        /// </summary>
        public short DeleteICEXSpotTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,
                                            int f_nStrikePrice, byte[] f_btOptionType)
        {
            if (-1 == m_objICEXSpotTouchlineInfo.DeleteICEXSpotTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate,
                                                       f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sends a filled touchline to a store chosen by its header's instrument type, which the
        /// converters copy from the feed or additional header. Type 1 goes to the FAO store and
        /// type 2 to the Spot store. Any other value, such as 0 or 3, is logged and rejected with
        /// -1 without touching either store. A -1 from the chosen store's update is also logged and
        /// returned.
        /// </summary>
        public short AddOrUpdateICEXTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {

            // Instrument type 1: only an exact -1 from the store's update counts as failure.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (-1 == m_objICEXFAOTouchlineInfo.UpdateICEXFAOTouchlineInfo(f_objTickerPlantICEXTouchline))
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXTouchlineInfo()", "UpdateICEXFAOTouchlineInfo() Failed.", 52);
                    return -1;
                }
            }

            else if (f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                // Instrument type 2 goes to the Spot store with the same -1 check.
                if (-1 == m_objICEXSpotTouchlineInfo.UpdateICEXSpotTouchlineInfo(f_objTickerPlantICEXTouchline))
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXTouchlineInfo()", "UpdateICEXSpotTouchlineInfo() Failed.", 52);
                    return -1;
                }
            }

            else
            {
                // Any other instrument type is an error, and nothing is stored.
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXTouchlineInfo()", "AddOrUpdateICEXTouchlineInfo() Failed.", 52);
                return -1;
            }

            // Reached only after the chosen store's update returned something other than -1.
            return 0;
        }
        /// <summary>
        /// Passes the clean-up call on to both stores. The null checks skip a store that is not
        /// set, although the constructor always sets both.
        /// </summary>
        public void CleanUp()
        {
            if (m_objICEXFAOTouchlineInfo != null)
            {
                m_objICEXFAOTouchlineInfo.CleanUp();
            }
            if (m_objICEXSpotTouchlineInfo != null)
            {
               m_objICEXSpotTouchlineInfo.CleanUp();
            }
        }

    }
}
