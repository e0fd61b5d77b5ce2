/*
 * Converts incoming ICE touchline feed structs into CTickerPlantICEFuturesTouchline objects and
 * routes those objects to one of four per-market helpers that add, update, fetch and delete them.
 * The ConvertStructToClassInfo overloads copy header, OHLC, depth, trade and contract fields one
 * by one. The overloads that also take a CTickerPlantICEFuturesAdditional merge its 52-week,
 * lifetime, week, month and previous-session values into the same object.
 * AddOrUpdateICETouchlineInfo picks a helper from the header instrument type that the conversion
 * copied from the feed header. The Get and Delete wrappers key on FT code plus exchange symbol,
 * and CleanUp reaches every helper.
 */
using System;
using System.Linq;
using TickerPlant_Common;
using StructInfoFeed = TickerPlant_ICE;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Holds one helper per ICE market segment and no other state. The conversion overloads touch
    /// only their arguments and never these fields, so they work on any instance and need none of
    /// the helpers.
    /// </summary>
    public class CICETouchlineInfo
    {

        #region Private Variables
        /// <summary>
        /// Helper for instrument type ICEFAOFUTURES. AddOrUpdateICETouchlineInfo,
        /// GetICEFAOTouchlineRecord and DeleteICEFAOTouchlineRecord all go through this one
        /// instance.
        /// </summary>
        private CICEFAOTouchlineInfo m_objICEFAOTouchlineInfo = null;
        /// <summary>
        /// Helper for instrument type ICECommodityFutures, shared by the commodity add, get and
        /// delete paths.
        /// </summary>
        private CICECommodityTouchlineInfo m_objICECommodityTouchlineInfo = null;
        /// <summary>
        /// Helper for instrument type ICEFuturesEurope, shared by the Europe FAO add, get and
        /// delete paths.
        /// </summary>
        private CICEEUROPEFAOTouchlineInfo m_objICEEUROPEFAOTouchlineInfo = null;
        /// <summary>
        /// Helper for instrument type ICECommodityEurope, shared by the Europe commodity add, get
        /// and delete paths.
        /// </summary>
        private CICEEUROPECommodityTouchlineInfo m_objICEEUROPECommodityTouchlineInfo = null;
        #endregion


        #region Public Methods

        /// <summary>
        /// Creates all four helpers up front. This is what lets the Get, Delete and AddOrUpdate
        /// members call them without a null check; CleanUp is the only member that tests them for
        /// null.
        /// </summary>
        public CICETouchlineInfo()
        {
            m_objICEFAOTouchlineInfo = new CICEFAOTouchlineInfo();
            m_objICECommodityTouchlineInfo = new CICECommodityTouchlineInfo();
            m_objICEEUROPEFAOTouchlineInfo = new CICEEUROPEFAOTouchlineInfo();
            m_objICEEUROPECommodityTouchlineInfo = new CICEEUROPECommodityTouchlineInfo();
        }

        //CICETouchlineInfo is not a part of Touchline / TouchlineExtended updation
        public short ConvertStructToClassInfo(StructInfoFeed.tagInfoFeedICEFuturesNOMDTouchline f_stInfoFeedICEFutureTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline,
                                              CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
        {
            // Converts the NOMD variant of the feed struct. Top of book comes from the single
            // InfoFeedICEFuturesBestBidAsk member rather than an array, and only level 0 of the
            // target depth is written. The 21-byte symbol is taken from the Additional object
            // instead of the struct. The 52-week and lifetime highs and lows are then derived from
            // the day's OHLC and the Additional values, and week, month and previous-session
            // fields are copied from Additional. Returns 0 on every path that does not throw.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgCategory;
            // The feed header's own message code is not copied. This overload always tags the
            // target as TP_TOUCHLINE.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)StructInfoFeed.TickerPlantMsgCode.TP_TOUCHLINE;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Only the version source is guarded against null. When it is null, the target's 12
            // version bytes keep whatever they held before. When it is not null, both it and
            // m_btMsgVersion must hold at least 12 bytes, or Buffer.BlockCopy throws
            // ArgumentException.
            if (f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            // Message length is taken from the feed header as received; it is not recomputed for
            // the target object.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgLength;
            //OHLC is not a part of Touchline / TouchlineExtended updation
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.OpenRate;
            // The day high and low written here are read back from the target by the 52-week and
            // lifetime logic further down. These assignments must stay ahead of that logic.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.HighRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.LowRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.CloseRate;
            // FT code and the exchange symbol copied below together form the key that the Get and
            // Delete wrappers pass to the helpers.
            f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFutureTouchline.FTCode;
            // Only depth level 0 is filled, from the non-array best bid/ask member. Levels 1 and
            // up of m_objTickerPlantICEFuturesBestBidAskExtended are left as they were, so a
            // target object used before keeps its earlier deeper levels.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.BidVolume;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.BidRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.AskVolume;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.AskRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.BidOrder;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAsk.AskOrder;
            // Contract, trade, limit, change, session, strike and VWAP values are copied as they
            // arrive, with no scaling. The two multipliers are copied as separate fields of their
            // own.
            f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFutureTouchline.ContractExpiry;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFutureTouchline.LastTradedRate;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFutureTouchline.LastTradedTime;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFutureTouchline.LastTradedVolume;
            f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFutureTouchline.LimitHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFutureTouchline.LimitLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFutureTouchline.NetChange;
            f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFutureTouchline.OpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFutureTouchline.PercentNetChange;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFutureTouchline.PreviousCloseRate;
            f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFutureTouchline.PriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFutureTouchline.SessionIndicator;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFutureTouchline.StrikePrice;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFutureTouchline.StrikePriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFutureTouchline.TotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFutureTouchline.VWAP;
            // Fixed-width byte copies: 3 bytes of option type, then 21 bytes each of symbol and
            // exchange symbol. No null check guards these sources. A null array throws
            // ArgumentNullException, and an array shorter than the count throws ArgumentException.
            // Either ends the conversion part way, with the earlier fields already written.
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            // The symbol comes from the Additional object, not from the feed struct.
            // f_objTickerPlantICEFuturesAdditional must therefore already carry a 21-byte
            // m_btSymbol for this instrument.
            Buffer.BlockCopy(f_objTickerPlantICEFuturesAdditional.m_btSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            // Settlement date and price come from the feed here. The previous settlement price
            // further down comes from Additional, so the two can come from different sources.
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFutureTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFutureTouchline.SettlementPrice;

            // Make diff. when day high & low is applied.
            //Assigning week 52 high value from received packet or from database as Per Condition.
            if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate > 0)
            {
                // A stored 52-week high is replaced by the day high only when it is nonzero and
                // lower. Stored 1500 with day high 1520 gives 1520, and stored 1500 with day high
                // 1480 keeps 1500. Stored 0 with day high 1520 keeps 0, because the nonzero test
                // fails and the else branch copies the stored value.
                if (f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                }
                else
                {
                    // This else branch covers both a stored 0 and a stored value at or above the
                    // day high. Both are copied through unchanged.
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                }

                //Assigning lifetime high value from received packet or from database as Per Condition.
                if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                {
                    // Lifetime high follows the same rule as the 52-week high. Stored 2100 with
                    // day high 2150 reaches this line and yields 2150. A day high of 2050 falls to
                    // the else branch and keeps 2100.
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                // When the day high is 0 or negative, the day's OHLC plays no part. Both the
                // 52-week and lifetime highs are copied unchanged from Additional.
                f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
            }

            // The low side mirrors the high side with the comparison reversed: a stored low is
            // replaced only when it is nonzero and above the day low. Stored 900 with day low 880
            // gives 880, and day low 920 keeps 900. Without the positive test, a day low of 0
            // would be below every positive stored low and would write 0 into both lows.
            if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate > 0)
            {
                if (f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                }
                else
                {
                    // Reached when the stored 52-week low is 0 or already at or below the day low.
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                }

                //Assigning low value from received packet or from database as Per Condition.
                if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                {
                    // Lifetime low example: stored 750 with day low 740 yields 740 on this line.
                    // With day low 760, the else branch keeps 750.
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                // With a day low of 0 or below, both lows come unchanged from Additional.
                f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
            }

            // The remaining month, week and previous-session values are not derived from the feed
            // at all. They are copied from Additional as they are, so they reflect whatever that
            // object held when it was passed in.
            f_objTickerPlantICEFuturesTouchline.m_nMonthHighPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nMonthLowPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice;
            // Previous open, high and low come from Additional on these lines, while
            // m_nPreviousCloseRate was filled from the feed struct above. The previous-day figures
            // on one object therefore mix two sources.
            f_objTickerPlantICEFuturesTouchline.m_nPrevATP = f_objTickerPlantICEFuturesAdditional.m_nPrevATP;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousHighRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousHighRate;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousLowRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousLowRate;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousOpenRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousOpenRate;
            f_objTickerPlantICEFuturesTouchline.m_nPrevLTP = f_objTickerPlantICEFuturesAdditional.m_nPrevLTP;
            f_objTickerPlantICEFuturesTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEFuturesAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantICEFuturesTouchline.m_nPrevOpenInterest = f_objTickerPlantICEFuturesAdditional.m_nPrevOpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEFuturesAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantICEFuturesTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantICEFuturesTouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nPrevWAP = f_objTickerPlantICEFuturesAdditional.m_nPrevWAP;
            f_objTickerPlantICEFuturesTouchline.m_nWeekClosePrice = f_objTickerPlantICEFuturesAdditional.m_nWeekClosePrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekHighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekLowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradeValue;

            // Always 0 here. Failures surface only as exceptions from the copies above, never
            // through the return value.
            return 0;
        }

        //CICETouchlineInfo is not a part of Touchline / TouchlineExtended updation
        public short ConvertStructToClassInfo(StructInfoFeed.tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFutureTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline,
                                              CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
        {
            // Converts the standard feed struct together with Additional data. It differs from the
            // NOMD overload in one main way: up to five depth levels are copied from the
            // InfoFeedICEFuturesBestBidAskExtended array. The symbol again comes from Additional
            // rather than the struct. The 52-week, lifetime and previous-session handling matches
            // the NOMD overload.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)StructInfoFeed.TickerPlantMsgCode.TP_TOUCHLINE;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgLength;
            //OHLC is not a part of Touchline / TouchlineExtended updation
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.OpenRate;
            // The high and low stored on these lines are the inputs that the derivation below
            // reads from the target, not from the struct.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.HighRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.LowRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.CloseRate;
            // FT code is written before the depth block, so it is set even if the depth copy is
            // abandoned by the catch.
            f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFutureTouchline.FTCode;
            // The whole depth copy sits in a try with an empty catch. Any exception inside it is
            // dropped, and conversion carries on with the contract fields. If level k throws,
            // levels before k are already written and levels from k on keep their earlier
            // contents.
            try
            {
                // A null depth array skips all five levels. The target's depth is left untouched
                // instead of throwing.
                if (f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended != null)
                {
                    // Five levels are read from the source and written to the target at the same
                    // index. An array with fewer than five entries throws IndexOutOfRangeException
                    // inside the try, which stops the copy at that level.
                    for (int i = 0; i < 5; i++)
                    {
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidVolume;
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidRate;
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskVolume;
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskRate;
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidOrder;
                        f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskOrder;
                    }
                }
            }
            catch (Exception) { }
            // From here on the copies are outside the try, so a failure in them leaves the method.
            f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFutureTouchline.ContractExpiry;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFutureTouchline.LastTradedRate;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFutureTouchline.LastTradedTime;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFutureTouchline.LastTradedVolume;
            f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFutureTouchline.LimitHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFutureTouchline.LimitLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFutureTouchline.NetChange;
            f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFutureTouchline.OpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFutureTouchline.PercentNetChange;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFutureTouchline.PreviousCloseRate;
            f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFutureTouchline.PriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFutureTouchline.SessionIndicator;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFutureTouchline.StrikePrice;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFutureTouchline.StrikePriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFutureTouchline.TotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFutureTouchline.VWAP;
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            // The symbol source is Additional here as well. Only the exchange symbol on the next
            // line comes from the feed struct.
            Buffer.BlockCopy(f_objTickerPlantICEFuturesAdditional.m_btSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFutureTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFutureTouchline.SettlementPrice;

            // Make diff. when day high & low is applied.
            //Assigning week 52 high value from received packet or from database as Per Condition.
            if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate > 0)
            {
                // Same rule of replacing only when nonzero and lower. Stored 52-week high 64 with
                // day high 70 gives 70. Stored 64 with day high 64 keeps 64, because the strict
                // less-than fails on a tie.
                if (f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                }

                //Assigning lifetime high value from received packet or from database as Per Condition.
                if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                {
                    // A tie with the stored lifetime high also keeps the stored value. Only a
                    // strictly higher day high reaches this line.
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                // Here the feed's OHLC high plays no part, even when the Additional highs are 0.
                f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
            }

            if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate > 0)
            {
                // Strictly greater test: stored 52-week low 30 with day low 30 keeps 30, while day
                // low 29 gives 29.
                if (f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                }

                //Assigning low value from received packet or from database as Per Condition.
                if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                {
                    // Reached only when the stored lifetime low is nonzero and strictly above the
                    // day low, for example stored 12 with day low 11.
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
            }

            // As in the NOMD overload, all week, month and previous-session values come from
            // Additional; no field of the feed struct feeds them.
            f_objTickerPlantICEFuturesTouchline.m_nMonthHighPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nMonthLowPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nPrevATP = f_objTickerPlantICEFuturesAdditional.m_nPrevATP;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousHighRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousHighRate;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousLowRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousLowRate;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousOpenRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousOpenRate;
            f_objTickerPlantICEFuturesTouchline.m_nPrevLTP = f_objTickerPlantICEFuturesAdditional.m_nPrevLTP;
            f_objTickerPlantICEFuturesTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEFuturesAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantICEFuturesTouchline.m_nPrevOpenInterest = f_objTickerPlantICEFuturesAdditional.m_nPrevOpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEFuturesAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantICEFuturesTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantICEFuturesTouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nPrevWAP = f_objTickerPlantICEFuturesAdditional.m_nPrevWAP;
            f_objTickerPlantICEFuturesTouchline.m_nWeekClosePrice = f_objTickerPlantICEFuturesAdditional.m_nWeekClosePrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekHighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekLowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradeValue;

            // Returns 0 on every path, including when the depth copy failed and was swallowed
            // above. A caller cannot tell from the result whether depth was copied.
            return 0;
        }

        //CICETouchlineInfo is not a part of Touchline / TouchlineExtended updation
        public short ConvertStructToClassInfo(StructInfoFeed.tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFutureTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            // Converts the standard feed struct without Additional data. It writes only fields
            // carried by the struct: header, OHLC, FT code, five depth levels, contract and trade
            // fields, and the three byte arrays, with the symbol taken from the struct. No
            // 52-week, lifetime, week, month or previous-session field is touched, so those keep
            // whatever the target already held.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)StructInfoFeed.TickerPlantMsgCode.TP_TOUCHLINE;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgLength;
            //OHLC is not a part of Touchline / TouchlineExtended updation
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.OpenRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.HighRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.LowRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.CloseRate;
            f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFutureTouchline.FTCode;
            // This loop has no null check and no try. A null depth array, or one shorter than five
            // entries, throws out of the method after the header, OHLC and FT code have been
            // written.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidOrder;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskOrder;
            }
            // Contract and trade fields follow the loop, so they are written only when all five
            // levels copied without throwing.
            f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFutureTouchline.ContractExpiry;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFutureTouchline.LastTradedRate;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFutureTouchline.LastTradedTime;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFutureTouchline.LastTradedVolume;
            f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFutureTouchline.LimitHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFutureTouchline.LimitLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFutureTouchline.NetChange;
            f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFutureTouchline.OpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFutureTouchline.PercentNetChange;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFutureTouchline.PreviousCloseRate;
            f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFutureTouchline.PriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFutureTouchline.SessionIndicator;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFutureTouchline.StrikePrice;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFutureTouchline.StrikePriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFutureTouchline.TotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFutureTouchline.VWAP;
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            // Symbol is read from the struct, so the struct must carry both 21-byte arrays for
            // this overload.
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.Symbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFutureTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFutureTouchline.SettlementPrice;

            // Returns 0 whenever execution gets this far.
            return 0;
        }

        /// <summary>
        /// Converts the standard struct with Additional data, but only when f_bNoMDFlag is true.
        /// With the flag false, nothing on the target changes and 0 is returned. In the flagged
        /// case it copies one depth level from element 0 of the extended array and takes the symbol
        /// from the struct. It then derives 52-week and lifetime highs and lows and copies
        /// previous-session values from Additional, as the NOMD overload does.
        /// </summary>
        public short ConvertStructToClassInfo(StructInfoFeed.tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFutureTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline,
                                        CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional, bool f_bNoMDFlag)
        {
            // All of the method's work is inside this block; callers must pass true to get any
            // conversion.
            if (f_bNoMDFlag)//used in case of NO_MARKET_DEPTH packet received
            {
                #region Case-NO_MD
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)StructInfoFeed.TickerPlantMsgCode.TP_TOUCHLINE;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFutureTouchline.InfoFeedMsgHeader.MsgLength;
                //OHLC is not a part of Touchline / TouchlineExtended updation
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.OpenRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.HighRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.LowRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesOHLC.CloseRate;
                f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFutureTouchline.FTCode;
                // Only element 0 of the source array is read, with no null check. A null array
                // throws NullReferenceException, and target levels 1 to 4 keep their earlier
                // contents.
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskRate = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskVolume = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidOrder;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskOrder = f_stInfoFeedICEFutureTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskOrder;
                // These copies come after the element-0 read, so a null depth array stops the
                // method before any of them run.
                f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFutureTouchline.ContractExpiry;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFutureTouchline.LastTradedRate;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFutureTouchline.LastTradedTime;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFutureTouchline.LastTradedVolume;
                f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFutureTouchline.LimitHighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFutureTouchline.LimitLowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFutureTouchline.NetChange;
                f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFutureTouchline.OpenInterest;
                f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFutureTouchline.PercentNetChange;
                f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFutureTouchline.PreviousCloseRate;
                f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFutureTouchline.PriceMultiplier;
                f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFutureTouchline.SessionIndicator;
                f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFutureTouchline.StrikePrice;
                f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFutureTouchline.StrikePriceMultiplier;
                f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFutureTouchline.TotalVolumeTraded;
                f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFutureTouchline.VWAP;
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
                // The symbol comes from the struct here, even though Additional is available. This
                // is where this overload parts from the NOMD and five-level overloads.
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.Symbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedICEFutureTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
                f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFutureTouchline.SettlementDate;
                f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFutureTouchline.SettlementPrice;

                // Make diff. when day high & low is applied.
                //Assigning week 52 high value from received packet or from database as Per Condition.
                if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate > 0)
                {
                    // 52-week high with other numbers: stored 0 with day high 45 keeps 0; stored
                    // 40 with day high 45 gives 45.
                    if (f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                    }
                    else
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                    }

                    //Assigning lifetime high value from received packet or from database as Per Condition.
                    if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice < f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate)
                    {
                        // The lifetime high moves up only on a strictly higher day high. Stored 80
                        // with day high 80 keeps 80 through the else branch.
                        f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
                    }
                    else
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
                    }
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice;
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice;
                }

                // Skipped for a day low of 0 or less. In that case the else branch below passes
                // both stored lows through.
                if (f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate > 0)
                {
                    if (f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                    }
                    else
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                    }

                    //Assigning low value from received packet or from database as Per Condition.
                    if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice != 0 && f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice > f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate)
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
                    }
                    else
                    {
                        f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
                    }
                }
                else
                {
                    f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice;
                    f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice;
                }

                // Previous-session and period values are copied from Additional only in this
                // flagged branch.
                f_objTickerPlantICEFuturesTouchline.m_nMonthHighPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nMonthLowPrice = f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nPrevATP = f_objTickerPlantICEFuturesAdditional.m_nPrevATP;
                f_objTickerPlantICEFuturesTouchline.m_nPreviousHighRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousHighRate;
                f_objTickerPlantICEFuturesTouchline.m_nPreviousLowRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousLowRate;
                f_objTickerPlantICEFuturesTouchline.m_nPreviousOpenRate = f_objTickerPlantICEFuturesAdditional.m_nPreviousOpenRate;
                f_objTickerPlantICEFuturesTouchline.m_nPrevLTP = f_objTickerPlantICEFuturesAdditional.m_nPrevLTP;
                f_objTickerPlantICEFuturesTouchline.m_nPrevNoOfTrades = f_objTickerPlantICEFuturesAdditional.m_nPrevNoOfTrades;
                f_objTickerPlantICEFuturesTouchline.m_nPrevOpenInterest = f_objTickerPlantICEFuturesAdditional.m_nPrevOpenInterest;
                f_objTickerPlantICEFuturesTouchline.m_nPrevSettlementPrice = f_objTickerPlantICEFuturesAdditional.m_nPrevSettlementPrice;
                f_objTickerPlantICEFuturesTouchline.m_nPrevTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantICEFuturesTouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantICEFuturesAdditional.m_nPrevTotalVolumeTraded;
                f_objTickerPlantICEFuturesTouchline.m_nPrevWAP = f_objTickerPlantICEFuturesAdditional.m_nPrevWAP;
                f_objTickerPlantICEFuturesTouchline.m_nWeekClosePrice = f_objTickerPlantICEFuturesAdditional.m_nWeekClosePrice;
                f_objTickerPlantICEFuturesTouchline.m_nWeekHighPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekHighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nWeekLowPrice = f_objTickerPlantICEFuturesAdditional.m_nWeekLowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradedQty = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradedQty;
                f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradeValue = f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradeValue;
                #endregion NO_MD
            }
            // Reached with 0 in both flag cases; the result does not say whether the conversion
            // ran.
            return 0;
        }

        //CICETouchlineInfo is not a part of Touchline / TouchlineExtended updation
        public short ConvertStructToClassInfo(StructInfoFeed.tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline, bool f_bNoMDFlag)
        {
            // Converts the standard struct without Additional data, only when f_bNoMDFlag is true;
            // otherwise it returns 0 with the target untouched. The flagged case writes header,
            // OHLC, FT code, depth level 0, contract and trade fields and the three byte arrays
            // from the struct. It computes no 52-week or lifetime value.
            if (f_bNoMDFlag)//used in case of NO_MARKET_DEPTH packet received
            {
                #region Case-NO_MD
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgCategory;
                // The message code is forced to TP_TOUCHLINE here as well, whatever the feed
                // header carried.
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)StructInfoFeed.TickerPlantMsgCode.TP_TOUCHLINE;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgLength;
                // These day OHLC values feed no derived high or low in this overload; they are
                // only copied.
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate;
                f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFuturesTouchline.FTCode;
                // Level 0 only, read from element 0 of the extended array without a null check.
                // Deeper target levels are left as they were, and a null array throws before any
                // contract or trade field is written.
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidOrder;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskOrder;
                f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFuturesTouchline.ContractExpiry;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFuturesTouchline.LastTradedRate;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFuturesTouchline.LastTradedTime;
                f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFuturesTouchline.LastTradedVolume;
                f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFuturesTouchline.LimitHighPrice;
                f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFuturesTouchline.LimitLowPrice;
                f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFuturesTouchline.NetChange;
                f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFuturesTouchline.OpenInterest;
                f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFuturesTouchline.PercentNetChange;
                f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFuturesTouchline.PreviousCloseRate;
                f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFuturesTouchline.PriceMultiplier;
                f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFuturesTouchline.SessionIndicator;
                f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFuturesTouchline.StrikePrice;
                f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier;
                f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded;
                f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFuturesTouchline.VWAP;
                Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
                // All three byte copies read from the struct and need non-null sources of at least
                // 3, 21 and 21 bytes.
                Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.Symbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
                f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFuturesTouchline.SettlementDate;
                f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFuturesTouchline.SettlementPrice;
                #endregion NO_MD
            }
            // Returns 0 in both flag cases.
            return 0;
        }

        /// <summary>
        /// Fetches through the FAO helper, using FT code plus exchange symbol as the key. The
        /// caller's touchline object is passed straight through as the third argument, and this
        /// wrapper writes nothing into it. It only maps the helper's result: -1 becomes -1 and any
        /// other value becomes 0.
        /// </summary>
        public short GetICEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICEFAOTouchlineInfo.GetICEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Commodity-futures counterpart of the FAO fetch, with the same key and the same -1/0
        /// mapping. A helper result other than -1, such as 1, is reported as 0.
        /// </summary>
        public short GetICECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICECommodityTouchlineInfo.GetICECommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO fetch; only the helper called differs from the two wrappers above.
        /// </summary>
        public short GetICEEUROPEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICEEUROPEFAOTouchlineInfo.GetICEEUROPEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity fetch with the same key and the same -1/0 mapping.
        /// </summary>
        public short GetICEEUROPECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICEEUROPECommodityTouchlineInfo.GetICEEUROPECommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes by FT code and exchange symbol through the FAO helper. Unlike
        /// AddOrUpdateICETouchlineInfo, a -1 here is returned without writing to the error log.
        /// </summary>
        public short DeleteICEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICEFAOTouchlineInfo.DeleteICEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Commodity removal with the same key; -1 is passed on and every other helper result
        /// becomes 0.
        /// </summary>
        public short DeleteICECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICECommodityTouchlineInfo.DeleteICECommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO removal, routed to the same helper that the Europe FAO fetch and update use.
        /// </summary>
        public short DeleteICEEUROPEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICEEUROPEFAOTouchlineInfo.DeleteICEEUROPEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity removal; -1 from the helper is the only value reported as failure.
        /// </summary>
        public short DeleteICEEUROPECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICEEUROPECommodityTouchlineInfo.DeleteICEEUROPECommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Routes a converted touchline to one helper by
        /// m_objTickerPlantMsgHeader.m_nInstrumentType, which the conversion overloads copy from
        /// the feed header. That field has to be set before this call. Four instrument types are
        /// recognised. A helper result of -1 is logged and returned as -1, and other helper results
        /// give 0. Any other instrument type is logged and returns -1 without touching a helper.
        /// </summary>
        public short AddOrUpdateICETouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline)
        {
            // The type checks run in a fixed order and stop at the first match. Every branch
            // returns, so at most one helper is called per call.
            if (f_objTickerPlantICEFutureTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)StructInfoFeed.TickerPlantICEInstrumentType.ICEFAOFUTURES)
            {
                if (-1 == m_objICEFAOTouchlineInfo.UpdateICEFAOTouchlineInfo(f_objTickerPlantICEFutureTouchline))
                {
                    // The log entry names the failing helper method, which tells the four failure
                    // paths apart in the log.
                    CErrorLog.WriteLog("ICETouchlineInfo.cs", "AddOrUpdateICETouchlineInfo()", "UpdateICEFAOTouchlineInfo() Failed.", (short)StructInfoFeed.ReturnCode.FAILURE);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantICEFutureTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)StructInfoFeed.TickerPlantICEInstrumentType.ICECommodityFutures)
            {
                // ICECommodityFutures goes to the commodity helper, the same one the commodity Get
                // and Delete wrappers use.
                if (-1 == m_objICECommodityTouchlineInfo.UpdateICECommodityTouchlineInfo(f_objTickerPlantICEFutureTouchline))
                {
                    CErrorLog.WriteLog("ICETouchlineInfo.cs", "AddOrUpdateICETouchlineInfo()", "UpdateICECommodityTouchlineInfo() Failed.", (short)StructInfoFeed.ReturnCode.FAILURE);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantICEFutureTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)StructInfoFeed.TickerPlantICEInstrumentType.ICEFuturesEurope)
            {
                // ICEFuturesEurope is routed to the Europe FAO helper, matching the pairing used
                // by GetICEEUROPEFAOTouchlineRecord.
                if (-1 == m_objICEEUROPEFAOTouchlineInfo.UpdateICEEUROPEFAOTouchlineInfo(f_objTickerPlantICEFutureTouchline))
                {
                    CErrorLog.WriteLog("ICETouchlineInfo.cs", "AddOrUpdateICETouchlineInfo()", "UpdateICEEUROPEFAOTouchlineInfo() Failed.", (short)StructInfoFeed.ReturnCode.FAILURE);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantICEFutureTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)StructInfoFeed.TickerPlantICEInstrumentType.ICECommodityEurope)
            {
                // ICECommodityEurope goes to the Europe commodity helper, the one
                // GetICEEUROPECommodityTouchlineRecord and DeleteICEEUROPECommodityTouchlineRecord
                // also use.
                if (-1 == m_objICEEUROPECommodityTouchlineInfo.UpdateICEEUROPECommodityTouchlineInfo(f_objTickerPlantICEFutureTouchline))
                {
                    CErrorLog.WriteLog("ICETouchlineInfo.cs", "AddOrUpdateICETouchlineInfo()", "UpdateICEEUROPECommodityTouchlineInfo() Failed.", (short)StructInfoFeed.ReturnCode.FAILURE);
                    return -1;
                }
                return 0;
            }
            else
            {
                // Unrecognised instrument type, such as a header never filled by a conversion: no
                // helper is called, one log entry is written and -1 is returned.
                CErrorLog.WriteLog("ICETouchlineInfo.cs", "AddOrUpdateICETouchlineInfo()", "AddOrUpdateICETouchlineInfo() Failed.", (short)StructInfoFeed.ReturnCode.FAILURE);
                return -1;
            }
        }
        /// <summary>
        /// Calls CleanUp on each helper that is not null, in field order: FAO, commodity, Europe
        /// FAO, Europe commodity. The fields are not cleared afterwards, so the wrappers above
        /// still reach the same helper objects after this call.
        /// </summary>
        public void CleanUp()
        {
            // Each field is checked on its own, so one null helper does not stop the others from
            // being cleaned up.
            if (m_objICEFAOTouchlineInfo != null)
            {
                m_objICEFAOTouchlineInfo.CleanUp();
            }
            if (m_objICECommodityTouchlineInfo != null)
            {
                m_objICECommodityTouchlineInfo.CleanUp();
            }
            if (m_objICEEUROPEFAOTouchlineInfo != null)
            {
                m_objICEEUROPEFAOTouchlineInfo.CleanUp();
            }
            if (m_objICEEUROPECommodityTouchlineInfo != null)
            {
                m_objICEEUROPECommodityTouchlineInfo.CleanUp();
            }
        }

        #endregion
    }
}
