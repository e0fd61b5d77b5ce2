/*
 * Turns incoming CBOT touchline feed records into ticker plant touchline objects and routes those
 * objects to one of two stores, one for FXIDX instruments and one for commodities. The three
 * ConvertStructToClassInfo overloads copy the feed's header, OHLC, quote and symbol fields into an
 * object the caller supplies. One of them also merges stored 52-week and lifetime highs and lows
 * with the day's OHLC and copies week, month and previous-session values from an additional-info
 * object; another copies only when a flag is set. AddOrUpdateCBOTTouchlineInfo reads the
 * instrument type from the converted header to pick the store, so conversion has to happen first.
 * The Get and Delete methods pass an FTCode and exchange-symbol bytes to the matching store and
 * reduce its result to 0 or -1, using two helpers built once in the constructor and shared by
 * every call on the instance.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
//Class used to get the CBOTTouchline information of CBOT Touchlinedata
    public class CCBOTTouchlineInfo
    {
        /// <summary>
        /// Helper for FXIDX records, used by the FXIDX get and delete wrappers, by the Fxidx branch
        /// of AddOrUpdateCBOTTouchlineInfo and by CleanUp.
        /// </summary>
        CCBOTFXIDXTouchlineInfo m_objCBOTFXIDXTouchlineInfo;
        /// <summary>
        /// Helper for commodity records, used by the commodity get and delete wrappers and by the
        /// Commodity branch of AddOrUpdateCBOTTouchlineInfo.
        /// </summary>
        CCBOTCommodityTouchlineInfo m_objCBOTCommodityTouchlineInfo;

        /// <summary>
        /// Both helpers are created here and never reassigned in this class, so the wrapper methods
        /// call them without null checks.
        /// </summary>
        public CCBOTTouchlineInfo()
        {
            m_objCBOTFXIDXTouchlineInfo = new CCBOTFXIDXTouchlineInfo();
            m_objCBOTCommodityTouchlineInfo = new CCBOTCommodityTouchlineInfo();
        }
        /// <summary>
        /// Function to convert infofeed CBOT touchline structure type to ticker plant CBOT touchline class type.
        /// </summary>
        /// <param name="f_stInfoFeedCBOTFXIDXTouchline">incoming infofeed CBOT touchline structure</param>
        /// <param name="f_objTickerPlantCBOTFXIDXTouchline">converted outgoing ticker plant CBOT touchline class</param> 
        /// <returns>always 0</returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTFXIDXTouchline, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            // The destination's header and OHLC sub-objects are written into, not created, so they
            // must already exist on the object passed in.
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the fixed value 0x0001 rather than copied from the
            // incoming header, so any code the feed carried is replaced.
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 0x0001;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The version bytes are copied only when the feed supplies them; with a null source
            // the destination keeps whatever version bytes it held. The copy takes 12 bytes, so
            // both arrays must hold at least 12, or Buffer.BlockCopy throws ArgumentException.
            if (f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgLength;

            // OHLC values are copied as they arrive, with no scaling or range check.
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.OpenRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.HighRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.LowRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.CloseRate;

            // Scalar fields map one to one. Destination fields not named in this overload, such as
            // the 52-week, lifetime, week, month and previous-session values, keep whatever the
            // object held before the call.
            f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode = f_stInfoFeedCBOTFXIDXTouchline.FTCode;
            f_objTickerPlantCBOTFXIDXTouchline.m_nAskRate = f_stInfoFeedCBOTFXIDXTouchline.AskRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nAskVolume = f_stInfoFeedCBOTFXIDXTouchline.AskVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nBidRate = f_stInfoFeedCBOTFXIDXTouchline.BidRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nBidVolume = f_stInfoFeedCBOTFXIDXTouchline.BidVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nContractExpiry = f_stInfoFeedCBOTFXIDXTouchline.ContractExpiry;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedRate = f_stInfoFeedCBOTFXIDXTouchline.LastTradedRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedTime = f_stInfoFeedCBOTFXIDXTouchline.LastTradedTime;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedVolume = f_stInfoFeedCBOTFXIDXTouchline.LastTradedVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLimitHighPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitHighPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLimitLowPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitLowPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nNetChange = f_stInfoFeedCBOTFXIDXTouchline.NetChange;
            f_objTickerPlantCBOTFXIDXTouchline.m_nOpenInterest = f_stInfoFeedCBOTFXIDXTouchline.OpenInterest;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPercentNetChange = f_stInfoFeedCBOTFXIDXTouchline.PercentNetChange;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousCloseRate = f_stInfoFeedCBOTFXIDXTouchline.PreviousCloseRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.PriceMultiplier;
            f_objTickerPlantCBOTFXIDXTouchline.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXTouchline.SessionIndicator;
            f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePrice = f_stInfoFeedCBOTFXIDXTouchline.StrikePrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.StrikePriceMultiplier;
            f_objTickerPlantCBOTFXIDXTouchline.m_nTotalVolumeTraded = f_stInfoFeedCBOTFXIDXTouchline.TotalVolumeTraded;
            f_objTickerPlantCBOTFXIDXTouchline.m_nVWAP = f_stInfoFeedCBOTFXIDXTouchline.VWAP;
            // Fixed byte counts of 3, 21 and 21 are copied raw, with no trimming or encoding.
            // Unlike the version bytes these copies have no null check, so a null array makes
            // Buffer.BlockCopy throw ArgumentNullException, and an array shorter than the count
            // makes it throw ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.OptionType, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.Symbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementDate = f_stInfoFeedCBOTFXIDXTouchline.SettlementDate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementPrice = f_stInfoFeedCBOTFXIDXTouchline.SettlementPrice;
            // The return value carries no status; problems surface only as exceptions from the
            // byte copies.
            return 0;
        }

        /// <summary>
        /// Function to convert the CBOT touchline values to ticker plant CBOT touchline class type including additional info fields.
        /// </summary>
        /// <param name="f_stInfoFeedCBOTFXIDXTouchline">Incoming CBOT touchline structure</param>
        /// <param name="f_objTickerPlantCBOTAdditional">Incoming CBOT additonal info class</param>
        /// <param name="f_objTickerPlantCBOTFXIDXTouchline">converted outgoing CBOT touchline class</param>
        /// <returns>always 0</returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTFXIDXTouchline, CTickerPlantCBOTAdditional f_objTickerPlantCBOTAdditional, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            // Header fields are the same as in the two-argument overload, in a different order;
            // each assignment writes a distinct field, so the order has no effect.
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 0x0001;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.SegmentId;
            // As in the other overloads, a null version leaves the destination's previous 12
            // version bytes in place.
            if (f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            // These OHLC assignments must stay ahead of the high and low checks below, because
            // those checks read today's high and low back from the destination object, not from
            // the incoming feed.
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.OpenRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.HighRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.LowRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.CloseRate;

            // The quote, volume, price and settlement fields below match the two-argument overload
            // exactly.
            f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode = f_stInfoFeedCBOTFXIDXTouchline.FTCode;
            f_objTickerPlantCBOTFXIDXTouchline.m_nAskRate = f_stInfoFeedCBOTFXIDXTouchline.AskRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nAskVolume = f_stInfoFeedCBOTFXIDXTouchline.AskVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nBidRate = f_stInfoFeedCBOTFXIDXTouchline.BidRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nBidVolume = f_stInfoFeedCBOTFXIDXTouchline.BidVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nContractExpiry = f_stInfoFeedCBOTFXIDXTouchline.ContractExpiry;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedRate = f_stInfoFeedCBOTFXIDXTouchline.LastTradedRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedTime = f_stInfoFeedCBOTFXIDXTouchline.LastTradedTime;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedVolume = f_stInfoFeedCBOTFXIDXTouchline.LastTradedVolume;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLimitHighPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitHighPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nLimitLowPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitLowPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nNetChange = f_stInfoFeedCBOTFXIDXTouchline.NetChange;
            f_objTickerPlantCBOTFXIDXTouchline.m_nOpenInterest = f_stInfoFeedCBOTFXIDXTouchline.OpenInterest;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPercentNetChange = f_stInfoFeedCBOTFXIDXTouchline.PercentNetChange;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousCloseRate = f_stInfoFeedCBOTFXIDXTouchline.PreviousCloseRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.PriceMultiplier;
            f_objTickerPlantCBOTFXIDXTouchline.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXTouchline.SessionIndicator;
            f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePrice = f_stInfoFeedCBOTFXIDXTouchline.StrikePrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.StrikePriceMultiplier;
            f_objTickerPlantCBOTFXIDXTouchline.m_nTotalVolumeTraded = f_stInfoFeedCBOTFXIDXTouchline.TotalVolumeTraded;
            f_objTickerPlantCBOTFXIDXTouchline.m_nVWAP = f_stInfoFeedCBOTFXIDXTouchline.VWAP;
            // Same fixed 3, 21 and 21 byte copies with no null check on the source arrays.
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.OptionType, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.Symbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementDate = f_stInfoFeedCBOTFXIDXTouchline.SettlementDate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementPrice = f_stInfoFeedCBOTFXIDXTouchline.SettlementPrice;

            // Today's high enters the comparison only when it is positive. Example: stored 52-week
            // high 100 and today's high 95 keeps 100 through the else branch below.
            if ((f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate) > 0)
            {
                // A stored 52-week high of zero counts as no history, and then today's high is
                // taken. Example: stored 0 and today's high 105 gives 105, and
                // stored 100 and today's high 105 gives 105.
                if ((f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice == 0) || (f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice < (f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate)))
                {
                    // Copies the value from the destination's own OHLC, which was filled from the
                    // feed a few lines above.
                    f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52HighPrice = f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52HighPrice = f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice;
                }

                // Same rule as the 52-week high: today's high replaces the lifetime high when
                // the stored value is zero or lower.
                if ((f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice == 0) || (f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice < (f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate)))
                {
                    // Example: stored lifetime high 0 with today's high 105 gives 105; stored 120
                    // with today's high 105 gives 120.
                    f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                // With a high of zero or less, both stored highs pass through unchanged, including
                // stored zeros. Example: today's high 0 with stored 52-week high 100 gives 100,
                // and a stored 0 stays 0.
                f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52HighPrice = f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeHighPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice;
            }
            // The low branch mirrors the high branch with the comparison reversed: a positive low
            // replaces a stored low only when the stored value is zero or strictly greater.
            if ((f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate) > 0)
            {
                // Today's low replaces the stored 52-week low when the stored value is
                // zero or higher. Example: stored 90 and today's low 85 gives 85, stored 80
                // gives 80, and stored 0 gives 85.
                if ((f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice == 0) || (f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice > (f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate)))
                {
                    f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52LowPrice = f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52LowPrice = f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice;
                }

                // Same rule for the lifetime low: the stored value wins when it is nonzero and already
                // at or below today's low.
                if ((f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice == 0) || (f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice > (f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate)))
                {
                    // Example: stored lifetime low 70 with today's low 85 keeps 70 via the else
                    // branch; stored 90 gives 85.
                    f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                // With a low of zero or less, both stored lows pass through unchanged. Example:
                // today's low 0 with stored 52-week low 90 gives 90.
                f_objTickerPlantCBOTFXIDXTouchline.m_nWeek52LowPrice = f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLifeTimeLowPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice;
            }

            // The month, week and previous-session values come only from the additional-info
            // object and are not compared with today's feed values.
            f_objTickerPlantCBOTFXIDXTouchline.m_nMonthHighPrice = f_objTickerPlantCBOTAdditional.m_nMonthHighPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nMonthLowPrice = f_objTickerPlantCBOTAdditional.m_nMonthLowPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevATP = f_objTickerPlantCBOTAdditional.m_nPrevATP;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousHighRate = f_objTickerPlantCBOTAdditional.m_nPreviousHighRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousLowRate = f_objTickerPlantCBOTAdditional.m_nPreviousLowRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousOpenRate = f_objTickerPlantCBOTAdditional.m_nPreviousOpenRate;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevLTP = f_objTickerPlantCBOTAdditional.m_nPrevLTP;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevNoOfTrades = f_objTickerPlantCBOTAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevOpenInterest = f_objTickerPlantCBOTAdditional.m_nPrevOpenInterest;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevSettlementPrice = f_objTickerPlantCBOTAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevTotalTradeValue = f_objTickerPlantCBOTAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantCBOTAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantCBOTFXIDXTouchline.m_nPrevWAP = f_objTickerPlantCBOTAdditional.m_nPrevWAP;
            f_objTickerPlantCBOTFXIDXTouchline.m_nWeekClosePrice = f_objTickerPlantCBOTAdditional.m_nWeekClosePrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nWeekHighPrice = f_objTickerPlantCBOTAdditional.m_nWeekHighPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nWeekLowPrice = f_objTickerPlantCBOTAdditional.m_nWeekLowPrice;
            f_objTickerPlantCBOTFXIDXTouchline.m_nWeekTotalTradedQty = f_objTickerPlantCBOTAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantCBOTFXIDXTouchline.m_nWeekTotalTradeValue = f_objTickerPlantCBOTAdditional.m_nWeekTotalTradeValue;
            // Always returns 0; the additional-info object is only read, never modified.
            return 0;
        }

        /// <summary>
        /// This method is used to convert and populate class properties values from the CBOTTouchline
        /// structure variable contents.If boolean parameter is m_bNoMDFlag set to True
        /// all values are populated into the class's variable.
        /// </summary>
        /// <param name="f_stInfoFeedCBOTFXIDXTouchline">tagInfoFeedCBOTTouchline type</param>
        /// <param name="f_objTickerPlantCBOTFXIDXTouchline">CTickerPlantCBOTTouchline type</param>
        /// <param name="f_bNoMDFlag">bool to check whether no market data is available or not</param>
        /// <returns>short type, always 0</returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTFXIDXTouchline, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline, bool f_bNoMDFlag)
        {
            // With the flag false nothing is written, the destination keeps all its earlier
            // values, and 0 is still returned, so the return value cannot tell a caller whether a
            // copy took place.
            if (true == f_bNoMDFlag)
            {
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgCategory;
                // The same fixed message code 0x0001 replaces the code carried by the feed.
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 0x0001;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                // A null version leaves the destination's previous 12 version bytes unchanged.
                if (f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgLength;

                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.OpenRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.HighRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.LowRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.CloseRate;

                // The fields copied under the flag are the same set as in the two-argument
                // overload; the 52-week, lifetime, week, month and previous-session values are
                // left untouched.
                f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode = f_stInfoFeedCBOTFXIDXTouchline.FTCode;
                f_objTickerPlantCBOTFXIDXTouchline.m_nAskRate = f_stInfoFeedCBOTFXIDXTouchline.AskRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_nAskVolume = f_stInfoFeedCBOTFXIDXTouchline.AskVolume;
                f_objTickerPlantCBOTFXIDXTouchline.m_nBidRate = f_stInfoFeedCBOTFXIDXTouchline.BidRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_nBidVolume = f_stInfoFeedCBOTFXIDXTouchline.BidVolume;
                f_objTickerPlantCBOTFXIDXTouchline.m_nContractExpiry = f_stInfoFeedCBOTFXIDXTouchline.ContractExpiry;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedRate = f_stInfoFeedCBOTFXIDXTouchline.LastTradedRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedTime = f_stInfoFeedCBOTFXIDXTouchline.LastTradedTime;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedVolume = f_stInfoFeedCBOTFXIDXTouchline.LastTradedVolume;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLimitHighPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitHighPrice;
                f_objTickerPlantCBOTFXIDXTouchline.m_nLimitLowPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitLowPrice;
                f_objTickerPlantCBOTFXIDXTouchline.m_nNetChange = f_stInfoFeedCBOTFXIDXTouchline.NetChange;
                f_objTickerPlantCBOTFXIDXTouchline.m_nOpenInterest = f_stInfoFeedCBOTFXIDXTouchline.OpenInterest;
                f_objTickerPlantCBOTFXIDXTouchline.m_nPercentNetChange = f_stInfoFeedCBOTFXIDXTouchline.PercentNetChange;
                f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousCloseRate = f_stInfoFeedCBOTFXIDXTouchline.PreviousCloseRate;
                f_objTickerPlantCBOTFXIDXTouchline.m_nPriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.PriceMultiplier;
                f_objTickerPlantCBOTFXIDXTouchline.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXTouchline.SessionIndicator;
                f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePrice = f_stInfoFeedCBOTFXIDXTouchline.StrikePrice;
                f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.StrikePriceMultiplier;
                f_objTickerPlantCBOTFXIDXTouchline.m_nTotalVolumeTraded = f_stInfoFeedCBOTFXIDXTouchline.TotalVolumeTraded;
                f_objTickerPlantCBOTFXIDXTouchline.m_nVWAP = f_stInfoFeedCBOTFXIDXTouchline.VWAP;
                // Same fixed 3, 21 and 21 byte copies; a null or short source array throws from
                // Buffer.BlockCopy.
                Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.OptionType, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.Symbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btExchangeSymbol, 0, 21);
                f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementDate = f_stInfoFeedCBOTFXIDXTouchline.SettlementDate;
                f_objTickerPlantCBOTFXIDXTouchline.m_nSettlementPrice = f_stInfoFeedCBOTFXIDXTouchline.SettlementPrice;
            }
            // Reached on both flag values, so the result is 0 whether or not the copy ran.
            return 0;
        }

        /// <summary>
        /// This method gets the record from CBOT CBOTFXIDXTouchline record based on the primary keys
        /// </summary>
        /// <param name="f_nFTCode">int variable type</param>
        /// <param name="f_btExchangeSymbol">exchange symbol bytes</param>
        /// <param name="f_objTickerPlantCBOTFXIDXTouchline">CTickerPlantCBOTTouchline type</param>
        /// <returns>short type 0 on success or -1 on failure</returns>
        public Int16 GetCBOTFXIDXTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            // The FTCode and exchange-symbol bytes are passed straight to the FXIDX helper along
            // with the destination object. Only a result of exactly -1 counts as failure; any
            // other value the helper returns is reported as 0.
            if (-1 == (m_objCBOTFXIDXTouchlineInfo.GetCBOTFXIDXTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTFXIDXTouchline)))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// This method deletes the record from CBOT CBOTFXIDXTouchline record based on the primary keys
        /// </summary>
        /// <param name="f_nFTCode">int variable type</param>
        /// <param name="f_btExchangeSymbol">exchange symbol bytes</param>
        /// <returns>short type 0 on success or -1 on failure</returns>
        public Int16 DeleteCBOFXIDXTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Only a helper result of exactly -1 is reported as -1; every other result becomes 0.
            if (-1 == m_objCBOTFXIDXTouchlineInfo.DeleteCBOTFXIDXTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// This method gets the record from CBOT CommodityTouchline record based on the primary keys
        /// </summary>
        /// <param name="f_nFTCode">int variable type</param>
        /// <param name="f_btExchangeSymbol">exchange symbol bytes</param>
        /// <param name="f_objTickerPlantCBOTFXIDXTouchline">CTickerPlantCBOTTouchline type</param>
        /// <returns>short type 0 on success or -1 on failure</returns>
        public Int16 GetCBOTCommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            // Uses the same touchline class as the FXIDX lookup, so one destination type serves
            // both stores. Any helper result other than -1 is reported as 0.
            if (-1 == (m_objCBOTCommodityTouchlineInfo.GetCBOTCommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTFXIDXTouchline)))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// This method deletes the record from CBOT CommodityTouchline record based on the primary keys
        /// </summary>
        /// <param name="f_nFTCode">int variable type</param>
        /// <param name="f_btExchangeSymbol">exchange symbol bytes</param>
        /// <returns>short type 0 on success or -1 on failure</returns>
        public Int16 DeleteCBOTCommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Same mapping as the other wrappers: -1 stays -1 and every other helper result
            // becomes 0.
            if (-1 == m_objCBOTCommodityTouchlineInfo.DeleteCBOTCommodityTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// This method adds or updates the CBOTTouchline record based on the parameter CBOTTouchline
        /// object after checking for instrumnent type.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTTouchline">CTickerPlantCBOTTouchline</param>
        /// <returns>short type 0 on success or -1 on failure</returns>
        public Int16 AddOrUpdateCBOTTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            // The instrument type in the header decides which store receives the record, so the
            // header must be filled, for example by a ConvertStructToClassInfo overload, before
            // this call. Example: a header type equal to Fxidx sends the record to the FXIDX
            // helper, and one equal to Commodity sends it to the commodity helper.
            if ((Int16)EInstrumentType.Fxidx == f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                // Only the helper's update method is called on this path; no separate add call is
                // made here.
                if (-1 == m_objCBOTFXIDXTouchlineInfo.UpdateCBOTFXIDXTouchlineInfo(f_objTickerPlantCBOTTouchline))
                {
                    // The log entry names this file and method and the helper call that returned
                    // -1, with 33 passed as the final argument.
                    CErrorLog.WriteLog("CBOTTouchlineInfo.cs", "AddOrUpdateCBOTTouchlineInfo()", 
                                        "UpdateCBOTFXIDXTouchlineInfo() Failed.", 33);
                    // No retry or fallback to the other store; the -1 is returned straight to the
                    // caller.
                    return -1;
                }
                return 0;
            }
            else if ((Int16)EInstrumentType.Commodity == f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                // Same pattern as the FXIDX branch, aimed at the commodity helper.
                if (-1 == m_objCBOTCommodityTouchlineInfo.UpdateCBOTCommodityTouchlineInfo(f_objTickerPlantCBOTTouchline))
                {
                    // Logged with the same file, method and final argument as the FXIDX failure,
                    // differing only in the message text.
                    CErrorLog.WriteLog("CBOTTouchlineInfo.cs", "AddOrUpdateCBOTTouchlineInfo()", 
                                        "UpdateCBOTCommodityTouchlineInfo() Failed.", 33);
                    return -1;
                }
                return 0;
            }
            // Reached only when the instrument type is neither Fxidx nor Commodity; the record is
            // not stored anywhere, the failure is logged, and -1 is returned.
            CErrorLog.WriteLog("CBOTTouchlineInfo.cs", "AddOrUpdateCBOTTouchlineInfo()", 
                                "AddOrUpdateCBOTTouchlineInfo() Failed.", 33);
            return -1;
        }

        /// <summary>
        /// Cleans up the FXIDX touchline info object.
        /// </summary>
        public void CleanUp()
        {
            // The null check guards the FXIDX helper before its CleanUp is called; the commodity
            // helper is not touched by this method.
            if (m_objCBOTFXIDXTouchlineInfo != null)
                m_objCBOTFXIDXTouchlineInfo.CleanUp();
        }
    }
}
