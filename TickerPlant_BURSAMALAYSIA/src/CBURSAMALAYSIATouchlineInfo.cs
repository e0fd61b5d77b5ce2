/*
 * Copies Bursa Malaysia touchline data from the feed's struct form into ticker-plant touchline
 * objects, and moves those objects into, out of and through four category stores: commodity
 * futures, commodity spreads, financial futures and financial spreads. Filling an object with one
 * of the ConvertStructToClassInfo overloads sets the header's instrument type, which
 * AddOrUpdateBURSAMALAYSIATouchlineInfo then reads to pick the store. Lookups and deletions take
 * an FT code plus exchange-symbol bytes and go straight to the store named by the method. The
 * stores are created once in the constructor and shared by every call on the instance, and CleanUp
 * passes the shutdown to each of them. The forwarding methods return 0 on success and -1 on
 * failure, while the conversions return 0 on every path that does not throw.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Facade over four touchline stores, one per instrument category; it keeps no records of its
    /// own and only forwards each call to the store that matches the method or the message's
    /// instrument type.
    /// </summary>
    public class CBURSAMALAYSIATouchlineInfo
    {
        /// <summary>
        /// Commodity futures store; it receives FUTURE_CONTRACT updates and the COMMODITYFAO get
        /// and delete calls.
        /// </summary>
        private CBURSAMALAYSIACOMMODITYFAOTouchlineInfo m_objBURSAMALAYSIAFAOTouchlineInfo;
        /// <summary>
        /// Commodity spread store; it receives SPREAD_COMBINATION updates and the COMMODITYSPREAD
        /// get and delete calls.
        /// </summary>
        private CBURSAMALAYSIACOMMODITYSPREADTOUCHLINEINFO m_objBURSAMALAYSIASPREADTouchlineInfo;
        /// <summary>
        /// Financial futures store; it receives FINANCIAL_FUTURE_CONTRACT updates and the
        /// FINANCIALFAO get and delete calls.
        /// </summary>
        private CBURSAMALAYSIAFINANCIALFAOTouchlineInfo m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo;
        /// <summary>
        /// Financial spread store; it receives FINANCIAL_SPREAD_COMBINATION updates and the
        /// FINANCIALSPREAD get and delete calls.
        /// </summary>
        private CBURSAMALAYSIAFINANCIALSPREADTouchlineInfo m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo;

        /// <summary>
        /// All four stores are built eagerly here, so every forwarding method can call its store
        /// without a null check; only CleanUp tests them for null.
        /// </summary>
        public CBURSAMALAYSIATouchlineInfo()
        {
            m_objBURSAMALAYSIAFAOTouchlineInfo = new CBURSAMALAYSIACOMMODITYFAOTouchlineInfo();
            m_objBURSAMALAYSIASPREADTouchlineInfo = new CBURSAMALAYSIACOMMODITYSPREADTOUCHLINEINFO();
            m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo = new CBURSAMALAYSIAFINANCIALFAOTouchlineInfo();
            m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo = new CBURSAMALAYSIAFINANCIALSPREADTouchlineInfo();
        }

        /// <summary>
        /// Plain field-by-field copy of a feed struct into a ticker-plant touchline object, with no
        /// merging of stored history. The destination is changed in place, and its header, OHLC
        /// object and byte arrays must already exist, because only their contents are written.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAFAOTouchline,
                                              CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is forced to 1 rather than taken from the feed header, so every
            // converted touchline leaves here tagged with code 1 whatever code the feed struct
            // carried.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // A null version array leaves the destination's version bytes as they were; when
            // present, exactly 12 bytes are copied, so both arrays must hold at least 12 bytes or
            // Buffer.BlockCopy throws ArgumentException.
            if (f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;
            // FTCode and the exchange symbol copied below are the same pair that the Get and
            // Delete methods take as lookup arguments.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFAOTouchline.FTCode;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskVolume;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidVolume;            
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAFAOTouchline.ContractExpiry;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedTime;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedVolume;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitHighPrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitLowPrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.NetChange;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIAFAOTouchline.OpenInterest;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PercentNetChange;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PreviousCloseRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SessionIndicator;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePrice;            
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIAFAOTouchline.VWAP;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementPrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementDate;
            // Option type (3 bytes) and exchange symbol (21 bytes) are copied with no null guard,
            // so a null source array makes Buffer.BlockCopy throw ArgumentNullException, and an
            // array shorter than the count throws ArgumentException. This overload does not copy
            // the Symbol field, so the destination keeps whatever Symbol it held before.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.OptionType, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btExchangeSymbol, 0, 21);
            return 0;
        }

        /// <summary>
        /// Does the same copy as the two-argument overload, then folds in the stored history from
        /// the additional record. The 52-week and lifetime highs and lows are widened by today's
        /// high or low, and the previous-day, weekly and monthly figures are copied over unchanged.
        /// The additional record is only read, never written.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIATouchline, 
                                              CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional, 
                                              CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
        {
            // The header fields are assigned in a different order than in the other overloads, but
            // each assignment is independent, so the order has no effect on the result.
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.SegmentId;
            // Same rule as the other overloads: a null version leaves the destination bytes
            // unchanged, otherwise 12 bytes are copied.
            if (f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            // The OHLC values must be written to the destination before the extreme-price checks
            // below, because those checks read HighRate and LowRate back from the destination
            // object, not from the feed struct.
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIATouchline.FTCode;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIATouchline.AskRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIATouchline.AskVolume;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIATouchline.BidRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIATouchline.BidVolume;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIATouchline.ContractExpiry;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIATouchline.LastTradedRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIATouchline.LastTradedTime;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIATouchline.LastTradedVolume;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIATouchline.LimitHighPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIATouchline.LimitLowPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIATouchline.NetChange;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIATouchline.OpenInterest;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIATouchline.PercentNetChange;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIATouchline.PreviousCloseRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIATouchline.PriceMultiplier;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIATouchline.SessionIndicator;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIATouchline.StrikePrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIATouchline.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIATouchline.TotalVolumeTraded;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIATouchline.VWAP;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIATouchline.SettlementDate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIATouchline.SettlementPrice;
            // Same fixed-length copies and null behaviour as in the two-argument overload; Symbol
            // is not copied here either.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIATouchline.OptionType, 0, f_objTickerPlantBURSAMALAYSIATouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIATouchline.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol, 0, 21);

            // A high of 0 or below means today gives no usable high, so the else branch passes the
            // stored 52-week and lifetime highs through untouched.
            if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate > 0)
            {
                // The stored high is replaced only when it is nonzero and below today's high.
                // Example: stored 150 with HighRate 162 gives 162; stored 170 gives 170; stored 0
                // gives 0 even though HighRate is 162, so a zero in the additional record is
                // carried forward and not seeded from today's high.
                if ((f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice != 0) && (f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice < (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate)))
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52HighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52HighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice;
                }
                // The lifetime high follows the same rule, independently of the 52-week result, so
                // the two can end up different: a stored lifetime 200 with HighRate 162 keeps 200,
                // while a stored 52-week 150 becomes 162.
                if ((f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice != 0) && (f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice < (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate)))
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52HighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice;
                f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice;
            }

            // Mirror of the high logic for lows; a LowRate of 0 or below leaves both stored lows
            // as they are.
            if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate > 0)
            {
                // Here the stored value is replaced when it is nonzero and above today's low.
                // Example: stored 95 with LowRate 90 gives 90; stored 85 gives 85; stored 0 gives
                // 0.
                if ((f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice > (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate)))
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52LowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52LowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice;
                }
                // The lifetime low uses the same rule, evaluated independently of the 52-week low.
                if ((f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice != 0) && (f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice > (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate)))
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52LowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice;
                f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice;
            }

            // The remaining history fields come straight from the additional record with no
            // comparison against today's values, so they reflect whatever that record held at call
            // time.
            f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthHighPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthLowPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevATP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevATP;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousHighRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousHighRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousLowRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousLowRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousOpenRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousOpenRate;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevLTP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevLTP;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevNoOfTrades = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevOpenInterest = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevOpenInterest;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevSettlementPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalTradeValue = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevWAP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevWAP;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekClosePrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekClosePrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekHighPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekLowPrice;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradedQty = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradeValue = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradeValue;
            return 0;
        }

        /// <summary>
        /// Conversion gated by f_bNoMDFlag. When true it performs the full copy, including Symbol.
        /// When false it writes nothing to the destination and still returns 0, so the return value
        /// cannot tell the caller whether anything was copied.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAFAOTouchline,
                                              CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline, Boolean f_bNoMDFlag)
        {
            if (f_bNoMDFlag)
            {
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFAOTouchline.FTCode;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskVolume;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidVolume;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAFAOTouchline.ContractExpiry;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedTime;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedVolume;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitHighPrice;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitLowPrice;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.NetChange;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIAFAOTouchline.OpenInterest;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PercentNetChange;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PreviousCloseRate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PriceMultiplier;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SessionIndicator;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePrice;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePriceMultiplier;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAFAOTouchline.TotalVolumeTraded;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIAFAOTouchline.VWAP;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementDate;
                f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementPrice;
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.OptionType, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btOptionType, 0, 3);
                // Unlike the other two overloads, this one also copies the 21-byte Symbol, with
                // the same null and length rules as the surrounding BlockCopy calls.
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.Symbol, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btExchangeSymbol, 0, 21);
            }
            return 0;
        }

        /// <summary>
        /// Looks up a commodity futures record by FT code and exchange-symbol bytes and lets the
        /// store fill the supplied object. Only a -1 from the store counts as failure; any other
        /// value the store returns is reported as 0.
        /// </summary>
        public Int16 GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(Int32 f_nFTCode,
                                                                byte[] f_btExchangeSymbol,
                                                                CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIACURFAOTouchline)
        {
            if (-1 == m_objBURSAMALAYSIAFAOTouchlineInfo.GetBURSAMALAYSIAFAOTouchlineInfo(f_nFTCode,
                                                                                          f_btExchangeSymbol,
                                                                                          f_objTickerPlantBURSAMALAYSIACURFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same lookup against the commodity spread store, with the same mapping: -1 stays -1,
        /// anything else becomes 0.
        /// </summary>
        public Int16 GetBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(Int32 f_nFTCode,
                                                                     byte[] f_btExchangeSymbol,
                                                                     CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIASPREADTouchline)
        {
            if (-1 == m_objBURSAMALAYSIASPREADTouchlineInfo.GetBURSAMALAYSIASPREADTouchlineInfo(f_nFTCode,
                                                                                                f_btExchangeSymbol,
                                                                                                f_objTickerPlantBURSAMALAYSIASPREADTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same lookup against the financial futures store, with -1 passed back and any other
        /// result reported as 0.
        /// </summary>
        public Int16 GetBURSAMALYSIAFINANCIALFAOTouchlineRecord(Int32 f_nFTCode,
                                                                 byte[] f_btExchangeSymbol,
                                                                 CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            if (-1 == m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo.GetBURSAMALAYSIAFINANCIALFAOTouchlineInfo(f_nFTCode,
                                                                                                            f_btExchangeSymbol,
                                                                                                            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same lookup against the financial spread store. Whatever the parameter's name suggests,
        /// the object is passed to the spread store, not the futures store.
        /// </summary>
        public Int16 GetBURSAMALYSIAFINANCIALSPREADTouchlineRecord(Int32 f_nFTCode,
                                                               byte[] f_btExchangeSymbol,
			   CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            if (-1 == m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo.GetBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(f_nFTCode,
                                                                                                            f_btExchangeSymbol,
                                                                                                            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the commodity spread record for the FT code and exchange symbol; a -1 from the
        /// store is passed back, and any other result becomes 0.
        /// </summary>
        public Int16 DeleteBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(Int32 f_nFTCode, 
                                                                       byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objBURSAMALAYSIASPREADTouchlineInfo.DeleteBURSAMALAYSIASPREADTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the commodity futures record for the FT code and exchange symbol, mapping the
        /// store result the same way.
        /// </summary>
        public Int16 DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord(Int32 f_nFTCode, 
                                                                    byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objBURSAMALAYSIAFAOTouchlineInfo.DeleteBURSAMALAYSIAFAOTouchlineInfo(f_nFTCode,f_btExchangeSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the financial futures record for the FT code and exchange symbol, mapping the
        /// store result the same way.
        /// </summary>
        public Int16 DeleteBURSAMALYASIAFINANCIALFAOTouchlineRecord(Int32 f_nFTCode,
                                                                    byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo.DeleteBURSAMALAYSIAFINANCIALFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the financial spread record for the FT code and exchange symbol, mapping the
        /// store result the same way.
        /// </summary>
        public Int16 DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(Int32 f_nFTCode,
                                                                       byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo.DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Routes an already converted touchline to the store for its header instrument type, so
        /// that field must be set before the call, as the ConvertStructToClassInfo overloads do.
        /// Each branch logs and returns -1 when its store's update returns -1. An instrument type
        /// matching none of the four enum values is also logged and rejected with -1, and nothing
        /// is stored.
        /// </summary>
        public Int16 AddOrUpdateBURSAMALAYSIATouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
        {
            // The enum value is cast to Int16 to match the type of the header field, and the
            // branches are tested in order, so the first matching value decides the store.
            if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == ((Int16)EnumBURSAMALAYSIA.EnumBURSAMALAYSIAIdentifier.EN_BURSAMALAYSIA_FUTURE_CONTRACT))
            {
                if (-1 == m_objBURSAMALAYSIAFAOTouchlineInfo.UpdateBURSAMALAYSIAFAOTouchlineInfo(f_objTickerPlantBURSAMALAYSIATouchline))
                {
                    // The log entry names the store call that failed, so the four branches can be
                    // told apart in the log; all of them use the flow log level.
                    CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "AddOrUpdateBURSAMALAYSIATouchlineInfo()", "UpdateBURSAMALAYSIAFAOTouchlineInfo() Failed.", (Int16)LOG_LEVEL_BURSAMALAYSIA.LOG_BURSAMALAYSIA_FLOW);
                    return -1;
                }
            }
            else if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == ((Int16)EnumBURSAMALAYSIA.EnumBURSAMALAYSIAIdentifier.EN_BURSAMALAYSIA_SPREAD_COMBINATION))
            {
                if (-1 == m_objBURSAMALAYSIASPREADTouchlineInfo.UpdateBURSAMALAYSIASPREADTouchlineInfo(f_objTickerPlantBURSAMALAYSIATouchline))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "AddOrUpdateBURSAMALAYSIATouchlineInfo()", "UpdateBURSAMALAYSIASPREADTouchlineInfo() Failed.", (Int16)LOG_LEVEL_BURSAMALAYSIA.LOG_BURSAMALAYSIA_FLOW);
                    return -1;
                }
            }
            else if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == ((Int16)EnumBURSAMALAYSIA.EnumBURSAMALAYSIAIdentifier.EN_BURSAMALAYSIA_FINANCIAL_FUTURE_CONTRACT))
            {
                if (-1 == m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo.UpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo(f_objTickerPlantBURSAMALAYSIATouchline))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "AddOrUpdateBURSAMALAYSIATouchlineInfo()", "UpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo() Failed.", (Int16)LOG_LEVEL_BURSAMALAYSIA.LOG_BURSAMALAYSIA_FLOW);
                    return -1;
                }
            }
            else if (f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == ((Int16)EnumBURSAMALAYSIA.EnumBURSAMALAYSIAIdentifier.EN_BURSAMALAYSIA_FINANCIAL_SPREAD_COMBINATION))
            {
                if (-1 == m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo.UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(f_objTickerPlantBURSAMALAYSIATouchline))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "AddOrUpdateBURSAMALAYSIATouchlineInfo()", "UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo() Failed.", (Int16)LOG_LEVEL_BURSAMALAYSIA.LOG_BURSAMALAYSIA_FLOW);
                    return -1;
                }
            }
            else
            {
                // Unknown instrument types end up here; the message repeats the method's own name
                // and not the rejected type value.
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "AddOrUpdateBURSAMALAYSIATouchlineInfo()", "AddOrUpdateBURSAMALAYSIATouchlineInfo() Failed.", (Int16)LOG_LEVEL_BURSAMALAYSIA.LOG_BURSAMALAYSIA_FLOW);
                return -1;
            }

            // 0 is reached only after the chosen store's update returned something other than -1.
            return 0;
        }

        /// <summary>
        /// Passes the shutdown to each store in the order spread, futures, financial futures,
        /// financial spread. Each null check guards its own call independently, and the fields are
        /// not set to null here, so the stores stay referenced by this instance after the call.
        /// </summary>
        public void CleanUp()
        {
            if (m_objBURSAMALAYSIASPREADTouchlineInfo != null)
            {
                m_objBURSAMALAYSIASPREADTouchlineInfo.CleanUp();
            }

            if (m_objBURSAMALAYSIAFAOTouchlineInfo != null)
            {
                m_objBURSAMALAYSIAFAOTouchlineInfo.CleanUp();
            }

            if (m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo != null)
            {
                m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfo.CleanUp();
            }

            if (m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo != null)
            {
                m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfo.CleanUp();
            }
        }
    }
}
