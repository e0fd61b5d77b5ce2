/*
 * Converts feed touchline structs into ticker-plant touchline objects and passes stored records to
 * one of two stores, which are picked by instrument type. The three ConvertStructToClassInfo
 * overloads copy the header, OHLC, quote and contract fields from the struct into the caller's
 * object. The overload that also takes a CTickerPlantCMEAdditional merges today's high and low
 * into the 52-week and lifetime extremes from that history and copies the other history fields.
 * AddOrUpdateCMETouchlineInfo reads the instrument type that a conversion writes into the header,
 * so an object needs its header filled before it is stored. The Get and Delete methods forward to
 * a named store and turn its -1 into -1 and any other result into 0. CleanUp forwards to both
 * stores.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// Owns one store for FUTIDX touchlines and one for IRD touchlines, and does no locking of its
    /// own around them.
    /// </summary>
    public class CCMETouchlineInfo
    {
        /// <summary>
        /// Store for records whose header instrument type is FUTIDX; AddOrUpdateCMETouchlineInfo
        /// routes them here, and the FAO Get and Delete methods query it by FT code and exchange
        /// symbol.
        /// </summary>
        private CCMECURFAOTouchlineInfo m_objCMECURFAOTouchlineInfo;
        /// <summary>
        /// Store for records whose header instrument type is IRD; it is reached through the IRD Get
        /// and Delete methods and the IRD branch of AddOrUpdateCMETouchlineInfo.
        /// </summary>
        private CCMECURIRDTouchlineInfo m_objCMECURIRDTouchlineInfo;

        /// <summary>
        /// Both stores are created here, and no shown code assigns them again, so each method below
        /// can call them directly.
        /// </summary>
        public CCMETouchlineInfo()
        {
            m_objCMECURFAOTouchlineInfo = new CCMECURFAOTouchlineInfo();
            m_objCMECURIRDTouchlineInfo = new CCMECURIRDTouchlineInfo();
        }
        
        /// <summary>
        /// Fills the output object in three stages: a straight copy of the feed struct, then
        /// 52-week and lifetime highs and lows from today's OHLC and the history object, then a
        /// plain copy of the other month, week and previous-session fields from history. The
        /// output's header and OHLC objects must exist, and its version, option type and exchange
        /// symbol arrays must hold at least 12, 3 and 21 bytes. If they do not, Buffer.BlockCopy
        /// throws. The history object is only read. Returns 0 whenever it finishes.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMECURFAOTouchline
                                                , CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline
                                                , CTickerPlantCMEAdditional f_objTickerPlantCMEAdditional)
        {
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is not taken from the feed header; it is always set to the
            // touchline output type, as in the other two overloads.
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)(TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE);
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;

            // When the feed carries no version bytes, the output's version array is left as it
            // was, so a reused object keeps the previous message's version.
            if (null != f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                // Copies exactly 12 bytes; a source or destination shorter than that makes
                // Buffer.BlockCopy throw ArgumentException.
                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion
                                , 0
                                , f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion
                                , 0
                                , 12);
            }

            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgLength;
            // The OHLC values must be copied before the extreme calculations below, because those
            // read the output's OHLC object, not the feed struct.
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nOpenRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.OpenRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.HighRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.LowRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nCloseRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.CloseRate;
            // The FT code and exchange symbol copied here are the same keys the Get and Delete
            // methods use to find a record in a store.
            f_objTickerPlantCMECURFAOTouchline.m_nFTCode = f_stInfoFeedCMECURFAOTouchline.FTCode;
            f_objTickerPlantCMECURFAOTouchline.m_nAskRate = f_stInfoFeedCMECURFAOTouchline.AskRate;
            f_objTickerPlantCMECURFAOTouchline.m_nAskVolume = f_stInfoFeedCMECURFAOTouchline.AskVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nBidRate = f_stInfoFeedCMECURFAOTouchline.BidRate;
            f_objTickerPlantCMECURFAOTouchline.m_nBidVolume = f_stInfoFeedCMECURFAOTouchline.BidVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nContractExpiry = f_stInfoFeedCMECURFAOTouchline.ContractExpiry;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedRate = f_stInfoFeedCMECURFAOTouchline.LastTradedRate;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedTime = f_stInfoFeedCMECURFAOTouchline.LastTradedTime;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedVolume = f_stInfoFeedCMECURFAOTouchline.LastTradedVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitHighPrice = f_stInfoFeedCMECURFAOTouchline.LimitHighPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitLowPrice = f_stInfoFeedCMECURFAOTouchline.LimitLowPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nNetChange = f_stInfoFeedCMECURFAOTouchline.NetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nOpenInterest = f_stInfoFeedCMECURFAOTouchline.OpenInterest;
            f_objTickerPlantCMECURFAOTouchline.m_nPercentNetChange = f_stInfoFeedCMECURFAOTouchline.PercentNetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedCMECURFAOTouchline.PreviousCloseRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPriceMultiplier = f_stInfoFeedCMECURFAOTouchline.PriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nSessionIndicator = f_stInfoFeedCMECURFAOTouchline.SessionIndicator;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePrice = f_stInfoFeedCMECURFAOTouchline.StrikePrice;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCMECURFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedCMECURFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantCMECURFAOTouchline.m_nVWAP = f_stInfoFeedCMECURFAOTouchline.VWAP;

            // Unlike MsgVersion, OptionType and ExchangeSymbol are copied without a null check, so
            // the feed struct must always supply them.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.OptionType,
                            0,
                            f_objTickerPlantCMECURFAOTouchline.m_btOptionType,
                            0,
                            3);

            // Copies 21 bytes of the exchange symbol; this overload does not copy Symbol, so the
            // output's m_btSymbol keeps its earlier contents.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.ExchangeSymbol,
                           0,
                           f_objTickerPlantCMECURFAOTouchline.m_btExchangeSymbol,
                           0,
                           21);

            // Settlement date and price come straight from the feed; they take no part in the
            // merge with history below.
            f_objTickerPlantCMECURFAOTouchline.m_nSettlementDate = f_stInfoFeedCMECURFAOTouchline.SettlementDate;
            f_objTickerPlantCMECURFAOTouchline.m_nSettlementPrice = f_stInfoFeedCMECURFAOTouchline.SettlementPrice;

            // Today's high updates the extremes only when it is positive; otherwise both stored
            // values pass through unchanged. Example: today's high 0 with a stored 52-week high of
            // 1500 gives 1500, not 0.
            if (0 < f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate)
            {
                // A stored value of 0 means no history, and in that case today's high is taken.
                // Example: stored 1500 with today's high 1520 gives
                // 1520, stored 1550 gives 1550, and stored 0 gives 1520.
                if (0 == f_objTickerPlantCMEAdditional.m_nWeek52HighPrice ||
                        f_objTickerPlantCMEAdditional.m_nWeek52HighPrice <
                                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate)
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nWeek52HighPrice = 
                                    f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantCMEAdditional.m_nWeek52HighPrice;
                }

                // The same rule applies to the lifetime high: it is raised when the stored
                // value is 0 or below today's high.
                if (0 == f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice ||
                        f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice <
                                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate)
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeHighPrice =
                                    f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeHighPrice = f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                // With no positive high today, the output takes the history values as they are,
                // including 0 when history has none.
                f_objTickerPlantCMECURFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantCMEAdditional.m_nWeek52HighPrice;
                f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeHighPrice = f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice;
            }

            // The positive check protects the low extremes: a low of 0 would otherwise be below
            // any stored low and replace it. Example: today's low 0 with a stored 52-week low of
            // 1200 keeps 1200.
            if (0 < f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate)
            {
                // A stored low is replaced when it is 0 or today's low is under it. Example:
                // stored 1200 with today's low 1180 gives 1180, stored 1150 gives 1150, and stored
                // 0 gives 1180.
                if (0 == f_objTickerPlantCMEAdditional.m_nWeek52LowPrice ||
                        f_objTickerPlantCMEAdditional.m_nWeek52LowPrice >
                                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate)
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nWeek52LowPrice =
                                    f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantCMEAdditional.m_nWeek52LowPrice;
                }

                // The lifetime low follows the same rule, and a stored 0 is replaced by
                // today's low.
                if (0 == f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice ||
                        f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice >
                                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate)
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeLowPrice =
                                    f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeLowPrice = f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                // Without a positive low today, both low extremes are copied from history
                // unchanged.
                f_objTickerPlantCMECURFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantCMEAdditional.m_nWeek52LowPrice;
                f_objTickerPlantCMECURFAOTouchline.m_nLifeTimeLowPrice = f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice;
            }

            // These month, week and previous-session values are copied from history as they are,
            // with no comparison to today's figures.
            f_objTickerPlantCMECURFAOTouchline.m_nMonthHighPrice = f_objTickerPlantCMEAdditional.m_nMonthHighPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nMonthLowPrice = f_objTickerPlantCMEAdditional.m_nMonthLowPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevATP = f_objTickerPlantCMEAdditional.m_nPrevATP;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousHighRate = f_objTickerPlantCMEAdditional.m_nPreviousHighRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousLowRate = f_objTickerPlantCMEAdditional.m_nPreviousLowRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousOpenRate = f_objTickerPlantCMEAdditional.m_nPreviousOpenRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevLTP = f_objTickerPlantCMEAdditional.m_nPrevLTP;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevNoOfTrades = f_objTickerPlantCMEAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevOpenInterest = f_objTickerPlantCMEAdditional.m_nPrevOpenInterest;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevSettlementPrice = f_objTickerPlantCMEAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantCMEAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantCMEAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantCMECURFAOTouchline.m_nPrevWAP = f_objTickerPlantCMEAdditional.m_nPrevWAP;
            f_objTickerPlantCMECURFAOTouchline.m_nWeekClosePrice = f_objTickerPlantCMEAdditional.m_nWeekClosePrice;
            f_objTickerPlantCMECURFAOTouchline.m_nWeekHighPrice = f_objTickerPlantCMEAdditional.m_nWeekHighPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nWeekLowPrice = f_objTickerPlantCMEAdditional.m_nWeekLowPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nWeekTotalTradedQty = f_objTickerPlantCMEAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantCMECURFAOTouchline.m_nWeekTotalTradeValue = f_objTickerPlantCMEAdditional.m_nWeekTotalTradeValue;

            // No path returns anything but 0, so callers cannot use the result to detect a bad
            // feed struct.
            return 0;
        }

        /// <summary>
        /// Performs the same feed copy as the three-argument overload but takes no history. The
        /// 52-week, lifetime, month, week and previous-session fields on the output are not
        /// written, so they keep whatever the object already held. The same buffer-size rules
        /// apply: the version array needs at least 12 bytes, the option type 3 and the exchange
        /// symbol 21. Always returns 0.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMECURFAOTouchline
                                                , CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is again fixed to the touchline output type, whatever code the feed
            // header carries.
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)(TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE);
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;

            // A null version in the feed leaves the output's version bytes untouched.
            if (null != f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion
                                , 0
                                , f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion
                                , 0
                                , 12);
            }

            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgLength;
            // The OHLC values are copied as received; no extremes are derived from them in this
            // overload.
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nOpenRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.OpenRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.HighRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.LowRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nCloseRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.CloseRate;
            f_objTickerPlantCMECURFAOTouchline.m_nFTCode = f_stInfoFeedCMECURFAOTouchline.FTCode;
            f_objTickerPlantCMECURFAOTouchline.m_nAskRate = f_stInfoFeedCMECURFAOTouchline.AskRate;
            f_objTickerPlantCMECURFAOTouchline.m_nAskVolume = f_stInfoFeedCMECURFAOTouchline.AskVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nBidRate = f_stInfoFeedCMECURFAOTouchline.BidRate;
            f_objTickerPlantCMECURFAOTouchline.m_nBidVolume = f_stInfoFeedCMECURFAOTouchline.BidVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nContractExpiry = f_stInfoFeedCMECURFAOTouchline.ContractExpiry;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedRate = f_stInfoFeedCMECURFAOTouchline.LastTradedRate;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedTime = f_stInfoFeedCMECURFAOTouchline.LastTradedTime;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedVolume = f_stInfoFeedCMECURFAOTouchline.LastTradedVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitHighPrice = f_stInfoFeedCMECURFAOTouchline.LimitHighPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitLowPrice = f_stInfoFeedCMECURFAOTouchline.LimitLowPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nNetChange = f_stInfoFeedCMECURFAOTouchline.NetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nOpenInterest = f_stInfoFeedCMECURFAOTouchline.OpenInterest;
            f_objTickerPlantCMECURFAOTouchline.m_nPercentNetChange = f_stInfoFeedCMECURFAOTouchline.PercentNetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedCMECURFAOTouchline.PreviousCloseRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPriceMultiplier = f_stInfoFeedCMECURFAOTouchline.PriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nSessionIndicator = f_stInfoFeedCMECURFAOTouchline.SessionIndicator;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePrice = f_stInfoFeedCMECURFAOTouchline.StrikePrice;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCMECURFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedCMECURFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantCMECURFAOTouchline.m_nVWAP = f_stInfoFeedCMECURFAOTouchline.VWAP;

            // The option type and exchange symbol are copied with no null check, and Symbol is not
            // copied by this overload.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.OptionType,
                            0,
                            f_objTickerPlantCMECURFAOTouchline.m_btOptionType,
                            0,
                            3);

            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.ExchangeSymbol,
                           0,
                           f_objTickerPlantCMECURFAOTouchline.m_btExchangeSymbol,
                           0,
                           21);

            // Settlement fields end the copy; this overload stops at the feed struct and writes no
            // history-based fields.
            f_objTickerPlantCMECURFAOTouchline.m_nSettlementDate = f_stInfoFeedCMECURFAOTouchline.SettlementDate;
            f_objTickerPlantCMECURFAOTouchline.m_nSettlementPrice = f_stInfoFeedCMECURFAOTouchline.SettlementPrice;

            // Always 0; a failed Buffer.BlockCopy surfaces only as an exception.
            return 0;
        }

        /// <summary>
        /// Copies the feed struct only when the flag is true. It is also the only overload that
        /// copies Symbol as well as ExchangeSymbol. Like the two-argument form, it writes no
        /// history-based fields.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMECURFAOTouchline
                                                , CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline
                                                , Boolean f_bNoMDFlag)
        {
            // Example: a flag of false skips every copy and still returns 0, leaving the output
            // exactly as passed in; the return value does not show which path ran.
            if (true == f_bNoMDFlag)
            {
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)(TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE);
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;

                if (null != f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    // The same 12-byte version copy as the other overloads, again skipped when the
                    // feed's version is null.
                    Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion
                                    , 0
                                    , f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion
                                    , 0
                                    , 12);
                }

                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nOpenRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.OpenRate;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.HighRate;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.LowRate;
                f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nCloseRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.CloseRate;
                f_objTickerPlantCMECURFAOTouchline.m_nFTCode = f_stInfoFeedCMECURFAOTouchline.FTCode;
                f_objTickerPlantCMECURFAOTouchline.m_nAskRate = f_stInfoFeedCMECURFAOTouchline.AskRate;
                f_objTickerPlantCMECURFAOTouchline.m_nAskVolume = f_stInfoFeedCMECURFAOTouchline.AskVolume;
                f_objTickerPlantCMECURFAOTouchline.m_nBidRate = f_stInfoFeedCMECURFAOTouchline.BidRate;
                f_objTickerPlantCMECURFAOTouchline.m_nBidVolume = f_stInfoFeedCMECURFAOTouchline.BidVolume;
                f_objTickerPlantCMECURFAOTouchline.m_nContractExpiry = f_stInfoFeedCMECURFAOTouchline.ContractExpiry;
                f_objTickerPlantCMECURFAOTouchline.m_nLastTradedRate = f_stInfoFeedCMECURFAOTouchline.LastTradedRate;
                f_objTickerPlantCMECURFAOTouchline.m_nLastTradedTime = f_stInfoFeedCMECURFAOTouchline.LastTradedTime;
                f_objTickerPlantCMECURFAOTouchline.m_nLastTradedVolume = f_stInfoFeedCMECURFAOTouchline.LastTradedVolume;
                f_objTickerPlantCMECURFAOTouchline.m_nLimitHighPrice = f_stInfoFeedCMECURFAOTouchline.LimitHighPrice;
                f_objTickerPlantCMECURFAOTouchline.m_nLimitLowPrice = f_stInfoFeedCMECURFAOTouchline.LimitLowPrice;
                f_objTickerPlantCMECURFAOTouchline.m_nNetChange = f_stInfoFeedCMECURFAOTouchline.NetChange;
                f_objTickerPlantCMECURFAOTouchline.m_nOpenInterest = f_stInfoFeedCMECURFAOTouchline.OpenInterest;
                f_objTickerPlantCMECURFAOTouchline.m_nPercentNetChange = f_stInfoFeedCMECURFAOTouchline.PercentNetChange;
                f_objTickerPlantCMECURFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedCMECURFAOTouchline.PreviousCloseRate;
                f_objTickerPlantCMECURFAOTouchline.m_nPriceMultiplier = f_stInfoFeedCMECURFAOTouchline.PriceMultiplier;
                f_objTickerPlantCMECURFAOTouchline.m_nSessionIndicator = f_stInfoFeedCMECURFAOTouchline.SessionIndicator;
                f_objTickerPlantCMECURFAOTouchline.m_nStrikePrice = f_stInfoFeedCMECURFAOTouchline.StrikePrice;
                f_objTickerPlantCMECURFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCMECURFAOTouchline.StrikePriceMultiplier;
                f_objTickerPlantCMECURFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedCMECURFAOTouchline.TotalVolumeTraded;
                f_objTickerPlantCMECURFAOTouchline.m_nVWAP = f_stInfoFeedCMECURFAOTouchline.VWAP;

                // The output's m_btOptionType needs at least 3 bytes here, as in the other
                // overloads.
                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.OptionType,
                                0,
                                f_objTickerPlantCMECURFAOTouchline.m_btOptionType,
                                0,
                                3);
                // Needs both Symbol arrays to hold at least 21 bytes, in addition to the 21-byte
                // exchange symbol copy that follows.
                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.Symbol,
                                0,
                                f_objTickerPlantCMECURFAOTouchline.m_btSymbol,
                                0,
                                21);

                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.ExchangeSymbol,
                               0,
                               f_objTickerPlantCMECURFAOTouchline.m_btExchangeSymbol,
                               0,
                               21);

                
                // Settlement fields are copied only on the flagged path, like everything else in
                // this block.
                f_objTickerPlantCMECURFAOTouchline.m_nSettlementDate = f_stInfoFeedCMECURFAOTouchline.SettlementDate;
                f_objTickerPlantCMECURFAOTouchline.m_nSettlementPrice = f_stInfoFeedCMECURFAOTouchline.SettlementPrice;
            }

            // Reached on both branches, so 0 means the call finished and says nothing about
            // whether data was copied.
            return 0;
        }

        /// <summary>
        /// Looks up a FUTIDX record in the FAO store by FT code and exchange symbol and lets the
        /// store fill the caller's object. Only a store result of exactly -1 counts as failure.
        /// Example: a store result of 1 is returned as 0.
        /// </summary>
        public Int16 GetCMECURFAOTouchlineRecord(Int32 f_nFTCode
                                                , Byte[] f_btExchangeSymbol
                                                , CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            // The caller's object is handed straight to the store, so on failure its contents are
            // whatever the store left in it.
            if (-1 == m_objCMECURFAOTouchlineInfo.
                            GetCMECURFAOTouchlineInfo(f_nFTCode
                                                        , f_btExchangeSymbol
                                                        , f_objTickerPlantCMECURFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Asks the FAO store to remove the record keyed by FT code and exchange symbol, mapping a
        /// -1 from the store to -1 and anything else to 0.
        /// </summary>
        public Int16 DeleteCMECURFAOTouchlineRecord(Int32 f_nFTCode
                                                    , Byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objCMECURFAOTouchlineInfo.
                            DeleteCMECURFAOTouchlineInfo(f_nFTCode
                                                        , f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Does the same lookup as the FAO version, but against the IRD store. A record stored
        /// under FUTIDX cannot be found through this method.
        /// </summary>
        public Int16 GetCMECURIRDTouchlineRecord(Int32 f_nFTCode
                                                , Byte[] f_btExchangeSymbol
                                                , CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            if (-1 == m_objCMECURIRDTouchlineInfo.
                            GetCMECURIRDTouchlineInfo(f_nFTCode
                                                    , f_btExchangeSymbol
                                                    , f_objTickerPlantCMECURIRDTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes an IRD record by FT code and exchange symbol; the FAO store is not touched, and
        /// -1 from the store is passed on as -1.
        /// </summary>
        public Int16 DeleteCMECURIRDTouchlineRecord(Int32 f_nFTCode
                                                    , Byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objCMECURIRDTouchlineInfo.
                            DeleteCMECURIRDTouchlineInfo(f_nFTCode
                                                     , f_btExchangeSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Routes the object to a store by the instrument type in its header. FUTIDX goes to the
        /// FAO store and IRD to the IRD store. Any other type is logged and rejected with -1, and
        /// nothing is stored.
        /// </summary>
        public Int16 AddOrUpdateCMETouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMETouchline)
        {
            // The instrument type is compared as an Int32 against the enum values, so the header
            // must already carry it, as a ConvertStructToClassInfo overload sets it.
            if ((Int32)INSTRUMENT_TYPE.FUTIDX == f_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType )
            {
                if (-1 == m_objCMECURFAOTouchlineInfo.
                                    UpdateCMECURFAOTouchlineInfo(f_objTickerPlantCMETouchline))
                {
                    // The failure is logged before -1 is returned, so the log records which store
                    // rejected the update even though the caller sees only -1.
                    CErrorLog.WriteLog("CMETouchlineInfo.cs"
                                        , "AddOrUpdateCMETouchlineInfo()"
                                        , "UpdateCMECURFAOTouchlineInfo() Failed."
                                        , (Int16)LOG_SEVERITY.ERROR);
                    return -1;
                }
            }
            else if ((Int32)INSTRUMENT_TYPE.IRD == f_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                // IRD objects go to the IRD store, and the log message names that store's update
                // method when it returns -1.
                if (-1 == m_objCMECURIRDTouchlineInfo.
                                    UpdateCMECURIRDTouchlineInfo(f_objTickerPlantCMETouchline))
                {
                    CErrorLog.WriteLog("CMETouchlineInfo.cs"
                                        , "AddOrUpdateCMETouchlineInfo()"
                                        , "UpdateCMECURIRDTouchlineInfo() Failed."
                                        , (Int16)LOG_SEVERITY.ERROR);
                    return -1;
                }
            }
            else
            {
                // Any instrument type other than FUTIDX or IRD ends here, with an error logged and
                // nothing written to either store.
                CErrorLog.WriteLog("CMETouchlineInfo.cs"
                                    , "AddOrUpdateCMETouchlineInfo()"
                                    , "AddOrUpdateCMETouchlineInfo() Failed."
                                    , (Int16)LOG_SEVERITY.ERROR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Passes CleanUp on to both stores; a store that is null is skipped rather than causing an
        /// exception.
        /// </summary>
        public void CleanUp()
        {
            if (null != m_objCMECURFAOTouchlineInfo)
            {
                m_objCMECURFAOTouchlineInfo.CleanUp();
            }

            if (null != m_objCMECURIRDTouchlineInfo)
            {
                m_objCMECURIRDTouchlineInfo.CleanUp();
            }
        }
    }
}
