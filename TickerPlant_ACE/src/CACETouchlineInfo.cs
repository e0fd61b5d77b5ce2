/*
 * Copies one instrument's market data onto a CTickerPlantACETouchline object, taking the fields
 * from a tagInfoFeedACETouchline feed structure, from a CTickerPlantACEFAOAdditional object, or
 * from both, depending on the overload. When additional data is supplied, the 52-week high and low
 * are merged from the stored value and the session high and low, and the previous-session fields
 * are copied straight across. Record lookup, delete and update go to a single CACEFAOTouchlineInfo
 * helper that the constructor creates and CleanUp releases, so every call on one instance uses the
 * same helper. The overload that takes only the additional object loads the saved record into the
 * touchline first, and then lays header, identity and 52-week values over it. The two overloads
 * that take f_bNoMDFlag do nothing unless it is true, and they copy only the first level of bid
 * and ask depth.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// Converts structure/Datbase recordset into Class object.
    /// </summary>
    public class CACETouchlineInfo
    {
        /// <summary>
        /// Reference to CACEFAOTouchlineInfo object.
        /// </summary>
        CACEFAOTouchlineInfo m_objACEFAOTouchlineInfo;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CACETouchlineInfo()
        {
            // Created once per instance and never replaced, so GetACEFAOTouchlineRecord,
            // DeleteACEFAOTouchlineRecord, AddOrUpdateACETouchlineInfo and CleanUp all work
            // through this one helper.
            m_objACEFAOTouchlineInfo = new CACEFAOTouchlineInfo();
        }

        /// <summary>
        /// Converts Structure into Classobject from Mean Market Broadcast.
        /// </summary>
        /// <param name="f_stInfoFeedACETouchline">Structure references.</param>
        /// <param name="f_objTickerPlantACEFAOAdditional">TickerPlantACEFAOAdditional object references.</param>
        /// <param name="f_objTickerPlantACETouchline">TickerPlantACETouchline object references.</param>
        /// <returns>Returns 0.</returns>
        public short ConvertStructToClassInfo( tagInfoFeedACETouchline f_stInfoFeedACETouchline
                                             , CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional
                                             , CTickerPlantACETouchline f_objTickerPlantACETouchline
                                             )
        {
            // MsgHeader
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId;
            // The header fields are copied one by one into the existing m_objTickerPlantMsgHeader
            // object, so the caller must supply a touchline whose header object is already
            // allocated, or the first assignment throws NullReferenceException.
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is not copied from the feed header but fixed to 1; all four
            // ConvertStructToClassInfo overloads write the same value, so consumers see one code
            // whatever the source.
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // When the feed's MsgVersion is null, the copy is skipped and the destination keeps
            // whatever version bytes it already held. When it is not null, Buffer.BlockCopy moves
            // exactly CConstants.c_BUFFER12 bytes, so both arrays must be at least that long or
            // ArgumentException is thrown.
            if (f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, CConstants.c_BUFFER12);
            }
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgLength;

            //OHLC
            f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice;
            f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice;
            f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice;
            f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice;
           
            //Touchline
            f_objTickerPlantACETouchline.m_nFTCode = f_stInfoFeedACETouchline.FTCode;
            f_objTickerPlantACETouchline.m_nStrikePriceMultiplier = f_stInfoFeedACETouchline.StrikePriceMultiplier;
            f_objTickerPlantACETouchline.m_nACEVWAP = f_stInfoFeedACETouchline.VWAP;
            f_objTickerPlantACETouchline.m_nACEContractExpiry = f_stInfoFeedACETouchline.ExpiryDate;
            f_objTickerPlantACETouchline.m_nACELastTradedRate = f_stInfoFeedACETouchline.LTP;
            f_objTickerPlantACETouchline.m_nACELastTradedVolume = f_stInfoFeedACETouchline.LTQ;
            f_objTickerPlantACETouchline.m_nACEOpenInterest = f_stInfoFeedACETouchline.OI;
            f_objTickerPlantACETouchline.m_nACEPreviousCloseRate = f_stInfoFeedACETouchline.PCP;
            f_objTickerPlantACETouchline.m_nACEStrikePrice = f_stInfoFeedACETouchline.StrikePrice;

            f_objTickerPlantACETouchline.m_nACETotalVolumeTraded = f_stInfoFeedACETouchline.TTQ;
            // Value, TotalAskQty and TotalBidQty are converted with explicit Int64 casts. The
            // other numeric fields are assigned without a cast, so their feed types must already
            // convert implicitly to the destination fields.
            f_objTickerPlantACETouchline.m_nACEValue = (Int64) (f_stInfoFeedACETouchline.Value);
            f_objTickerPlantACETouchline.m_nTotalAskQty = (Int64)(f_stInfoFeedACETouchline.TotalAskQty);
            f_objTickerPlantACETouchline.m_nTotalBidQty = (Int64)(f_stInfoFeedACETouchline.TotalBidQty);
            f_objTickerPlantACETouchline.m_nNumberOfTrades = f_stInfoFeedACETouchline.NumberOfTrades;
            f_objTickerPlantACETouchline.m_nHighestBidPrice = f_stInfoFeedACETouchline.HighestBidPrice;
            f_objTickerPlantACETouchline.m_nHighLimitPrice = f_stInfoFeedACETouchline.HighLimitPrice;
            f_objTickerPlantACETouchline.m_nLowestAskPrice = f_stInfoFeedACETouchline.LowestAskPrice;
            f_objTickerPlantACETouchline.m_nLowLimitPrice = f_stInfoFeedACETouchline.LowLimitPrice;
            f_objTickerPlantACETouchline.m_nPriceMultiplier = f_stInfoFeedACETouchline.PriceMultiplier;
            f_objTickerPlantACETouchline.m_nSettlelementDate = f_stInfoFeedACETouchline.SettlementDate;
            f_objTickerPlantACETouchline.m_nSettlelementPrice = f_stInfoFeedACETouchline.SettlementPrice;
            // None of these four copies checks for null, unlike the MsgVersion copy above. A null
            // source or destination makes Buffer.BlockCopy throw ArgumentNullException, and any
            // array shorter than the fixed count (31 bytes, or 3 for OptionType) makes it throw
            // ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedACETouchline.LTT, 0, f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACETouchline.OptionType, 0, f_objTickerPlantACETouchline.m_btACEOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedACETouchline.UniqueIdentifier, 0, f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACETouchline.Symbol, 0, f_objTickerPlantACETouchline.m_btACESymbol, 0, 31);


            //Best Bid/Ask
            for (int nBestBidAskLoopCounter = 0; nBestBidAskLoopCounter < 5; nBestBidAskLoopCounter++)
            {
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[nBestBidAskLoopCounter].m_nBestBidRate = f_stInfoFeedACETouchline.InfoFeedACEBestBid[nBestBidAskLoopCounter].BidPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[nBestBidAskLoopCounter].m_nBestBidVolume = f_stInfoFeedACETouchline.InfoFeedACEBestBid[nBestBidAskLoopCounter].BidQty;
            }

            for (int nBestBidAskLoopCounter = 0; nBestBidAskLoopCounter < 5; nBestBidAskLoopCounter++)
            {
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[nBestBidAskLoopCounter].m_nBestAskRate = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[nBestBidAskLoopCounter].AskPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[nBestBidAskLoopCounter].m_nBestAskVolume = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[nBestBidAskLoopCounter].AskQty;
            }
            
            //Additional fields
            if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate > C52Weeks.C_ZERO)
            {
                // When the stored 52-week high equals C52Weeks.C_ZERO, the first test fails and
                // the else branch keeps the stored value, even when the session high is positive.
                // A first-ever session therefore does not seed the 52-week high here.
                if (f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice != C52Weeks.C_ZERO &&  f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate)
                {
                    f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
                }    
            }
            else
            {
                // A session high at or below C52Weeks.C_ZERO (for example, no trade yet) leaves
                // the stored 52-week high unchanged.
                f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
            }

            // This mirrors the high logic with the comparison reversed: the session low replaces
            // the stored 52-week low only when it is above C52Weeks.C_ZERO and the stored low is
            // set and greater. For example, a stored 900 with a session low of 850 gives 850, and
            // a stored 800 with a session low of 850 keeps 800.
            if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate > C52Weeks.C_ZERO)
            {
                if (f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice != C52Weeks.C_ZERO && f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate)
                {
                    f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                 f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
            }

            // The previous-session values are copied from the additional object as they are, with
            // no comparison against the feed, so they always reflect whatever the caller loaded
            // into f_objTickerPlantACEFAOAdditional.
            f_objTickerPlantACETouchline.m_nPreviousOI = f_objTickerPlantACEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantACETouchline.m_nPrevHigh = f_objTickerPlantACEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantACETouchline.m_nPrevLow = f_objTickerPlantACEFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantACETouchline.m_nPrevOpen = f_objTickerPlantACEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantACETouchline.m_nPrevValue = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantACETouchline.m_nPrevVolume = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradedQty;
            // Every path returns 0; this overload has no failure code, and bad input shows up only
            // as exceptions from the copies above.
            return 0;
        }

        /// <summary>
        /// Converts Structure into Classobject.
        /// </summary>
        /// <param name="f_objTickerPlantACEFAOAdditional">TickerPlantACEFAOAdditional object references.</param>
        /// <param name="f_objTickerPlantACETouchline">TickerPlantACETouchline object references.</param>
        /// <returns>Returns 0 on success, -1 if the record lookup fails.</returns>
        public short ConvertStructToClassInfo( CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional
                                             , CTickerPlantACETouchline f_objTickerPlantACETouchline
                                             )
        {
            // The saved record is loaded into the touchline object first, so the OHLC values read
            // by the 52-week merge below come from that record. The header and identity fields
            // assigned after this call overwrite whatever the record held. If the lookup fails,
            // -1 is returned and the merge below is not run.
            int nIndex = -1;nIndex = GetACEFAOTouchlineRecord(f_objTickerPlantACEFAOAdditional.m_nFTCode, f_objTickerPlantACEFAOAdditional.m_btUniqueIdentifier, f_objTickerPlantACEFAOAdditional.m_btSymbol, f_objTickerPlantACETouchline);
            // GetACEFAOTouchlineRecord returns only 0 or -1, so this check separates a missing or
            // failed record from success. On -1 the caller's touchline may still hold whatever the
            // lookup wrote before it failed.
            if (-1 == nIndex)
            {
                return -1;
            }

            //Msg Header
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // FTCode and strike price are taken from the additional object. This overwrites any
            // values the loaded record put there, so the identity always matches the key used for
            // the lookup.
            f_objTickerPlantACETouchline.m_nFTCode = f_objTickerPlantACEFAOAdditional.m_nFTCode;
            f_objTickerPlantACETouchline.m_nACEStrikePrice = f_objTickerPlantACEFAOAdditional.m_nStrikePrice;
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            if (f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, CConstants.c_BUFFER12);
            }
            // Unlike the feed overloads, this path does not set m_nMsgTimeStamp, so the timestamp
            // left in the touchline is the one from the loaded record.
            f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;

            //AdditionalFields 
            if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate > C52Weeks.C_ZERO)
            {
                if (f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice != C52Weeks.C_ZERO && f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate)
                {
                    f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
            }

            if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate > C52Weeks.C_ZERO)
            {
                if (f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice != C52Weeks.C_ZERO && f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate)
                {
                    f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
            }

            // The previous-session values and the price multiplier below replace the loaded
            // record's values. The additional object is therefore the source of truth for these
            // fields in this overload.
            f_objTickerPlantACETouchline.m_nPreviousOI = f_objTickerPlantACEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantACETouchline.m_nPrevHigh = f_objTickerPlantACEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantACETouchline.m_nPrevLow = f_objTickerPlantACEFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantACETouchline.m_nPrevOpen = f_objTickerPlantACEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantACETouchline.m_nPrevValue = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantACETouchline.m_nPrevVolume = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantACETouchline.m_nPriceMultiplier = f_objTickerPlantACEFAOAdditional.m_nPriceMultiplier;
            // These copies assume that m_btOptionType holds at least 3 bytes and that
            // m_btUniqueIdentifier and m_btSymbol hold at least 31 bytes each. The same identifier
            // and symbol arrays were also passed as lookup keys above, so they must be non-null
            // for both steps.
            Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btOptionType, 0, f_objTickerPlantACETouchline.m_btACEOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btUniqueIdentifier, 0, f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btSymbol, 0, f_objTickerPlantACETouchline.m_btACESymbol, 0, 31);
            // Reaching here means the lookup succeeded and all fields were applied; this is the
            // only path that returns 0.
            return 0;
        }

        /// <summary>
        /// Feed-only conversion that does the same header, OHLC and scalar copy as the first
        /// overload but no 52-week or previous-session work, and only when f_bNoMDFlag is true.
        /// </summary>
        public short ConvertStructToClassInfo( tagInfoFeedACETouchline f_stInfoFeedACETouchline
                                             , CTickerPlantACETouchline f_objTickerPlantACETouchline
                                             ,bool f_bNoMDFlag
                                             )
        {
            // When the flag is false, the touchline is left completely untouched and the method
            // still returns 0, so a caller cannot tell a skipped conversion from a performed one
            // by the return value.
            if (f_bNoMDFlag == true)
            {
                // MsgHeader
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, CConstants.c_BUFFER12);
                }
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgLength;

                //OHLC
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice;

                //Touchline
                f_objTickerPlantACETouchline.m_nFTCode = f_stInfoFeedACETouchline.FTCode;
                f_objTickerPlantACETouchline.m_nStrikePriceMultiplier = f_stInfoFeedACETouchline.StrikePriceMultiplier;
                f_objTickerPlantACETouchline.m_nACEVWAP = f_stInfoFeedACETouchline.VWAP;
                f_objTickerPlantACETouchline.m_nACEContractExpiry = f_stInfoFeedACETouchline.ExpiryDate;
                f_objTickerPlantACETouchline.m_nACELastTradedRate = f_stInfoFeedACETouchline.LTP;
                f_objTickerPlantACETouchline.m_nACELastTradedVolume = f_stInfoFeedACETouchline.LTQ;
                f_objTickerPlantACETouchline.m_nACEOpenInterest = f_stInfoFeedACETouchline.OI;
                f_objTickerPlantACETouchline.m_nACEPreviousCloseRate = f_stInfoFeedACETouchline.PCP;
                f_objTickerPlantACETouchline.m_nACEStrikePrice = f_stInfoFeedACETouchline.StrikePrice;

                f_objTickerPlantACETouchline.m_nACETotalVolumeTraded = f_stInfoFeedACETouchline.TTQ;
                f_objTickerPlantACETouchline.m_nACEValue = (Int64)(f_stInfoFeedACETouchline.Value);
                f_objTickerPlantACETouchline.m_nTotalAskQty = (Int64)(f_stInfoFeedACETouchline.TotalAskQty);
                f_objTickerPlantACETouchline.m_nTotalBidQty = (Int64)(f_stInfoFeedACETouchline.TotalBidQty);
                f_objTickerPlantACETouchline.m_nNumberOfTrades = f_stInfoFeedACETouchline.NumberOfTrades;
                f_objTickerPlantACETouchline.m_nHighestBidPrice = f_stInfoFeedACETouchline.HighestBidPrice;
                f_objTickerPlantACETouchline.m_nHighLimitPrice = f_stInfoFeedACETouchline.HighLimitPrice;
                f_objTickerPlantACETouchline.m_nLowestAskPrice = f_stInfoFeedACETouchline.LowestAskPrice;
                f_objTickerPlantACETouchline.m_nLowLimitPrice = f_stInfoFeedACETouchline.LowLimitPrice;
                f_objTickerPlantACETouchline.m_nPriceMultiplier = f_stInfoFeedACETouchline.PriceMultiplier;
                f_objTickerPlantACETouchline.m_nSettlelementDate = f_stInfoFeedACETouchline.SettlementDate;
                f_objTickerPlantACETouchline.m_nSettlelementPrice = f_stInfoFeedACETouchline.SettlementPrice;
                Buffer.BlockCopy(f_stInfoFeedACETouchline.LTT, 0, f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.OptionType, 0, f_objTickerPlantACETouchline.m_btACEOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.UniqueIdentifier, 0, f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.Symbol, 0, f_objTickerPlantACETouchline.m_btACESymbol, 0, 31);


                //Best Bid/Ask
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[0].m_nBestBidRate = f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[0].m_nBestBidVolume = f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidQty;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[0].m_nBestAskRate = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[0].m_nBestAskVolume = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskQty;
            }
            // Both the flag-true and the flag-false paths end here with 0.
            return 0;
        }

        /// <summary>
        /// Combines the f_bNoMDFlag feed copy with the 52-week and previous-session merge from the
        /// additional object. Nothing at all happens when the flag is false.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedACETouchline f_stInfoFeedACETouchline, CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional, CTickerPlantACETouchline f_objTickerPlantACETouchline, bool f_bNoMDFlag)
        {
            // The whole body, including the 52-week merge, sits inside this check. With the flag
            // false, neither the feed data nor the additional data reaches the touchline.
            if (f_bNoMDFlag == true)
            {
                // MsgHeader
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgTimeStamp;
                if (f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                Buffer.BlockCopy(f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, CConstants.c_BUFFER12);
                }
                f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgLength;

                //OHLC
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate = f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice;

                //Touchline
                f_objTickerPlantACETouchline.m_nFTCode = f_stInfoFeedACETouchline.FTCode;
                f_objTickerPlantACETouchline.m_nStrikePriceMultiplier = f_stInfoFeedACETouchline.StrikePriceMultiplier;
                f_objTickerPlantACETouchline.m_nACEVWAP = f_stInfoFeedACETouchline.VWAP;
                f_objTickerPlantACETouchline.m_nACEContractExpiry = f_stInfoFeedACETouchline.ExpiryDate;
                f_objTickerPlantACETouchline.m_nACELastTradedRate = f_stInfoFeedACETouchline.LTP;
                f_objTickerPlantACETouchline.m_nACELastTradedVolume = f_stInfoFeedACETouchline.LTQ;
                f_objTickerPlantACETouchline.m_nACEOpenInterest = f_stInfoFeedACETouchline.OI;
                f_objTickerPlantACETouchline.m_nACEPreviousCloseRate = f_stInfoFeedACETouchline.PCP;
                f_objTickerPlantACETouchline.m_nACEStrikePrice = f_stInfoFeedACETouchline.StrikePrice;

                f_objTickerPlantACETouchline.m_nACETotalVolumeTraded = f_stInfoFeedACETouchline.TTQ;
                f_objTickerPlantACETouchline.m_nACEValue = (Int64)(f_stInfoFeedACETouchline.Value);
                f_objTickerPlantACETouchline.m_nTotalAskQty = (Int64)(f_stInfoFeedACETouchline.TotalAskQty);
                f_objTickerPlantACETouchline.m_nTotalBidQty = (Int64)(f_stInfoFeedACETouchline.TotalBidQty);
                f_objTickerPlantACETouchline.m_nNumberOfTrades = f_stInfoFeedACETouchline.NumberOfTrades;
                f_objTickerPlantACETouchline.m_nHighestBidPrice = f_stInfoFeedACETouchline.HighestBidPrice;
                f_objTickerPlantACETouchline.m_nHighLimitPrice = f_stInfoFeedACETouchline.HighLimitPrice;
                f_objTickerPlantACETouchline.m_nLowestAskPrice = f_stInfoFeedACETouchline.LowestAskPrice;
                f_objTickerPlantACETouchline.m_nLowLimitPrice = f_stInfoFeedACETouchline.LowLimitPrice;
                f_objTickerPlantACETouchline.m_nPriceMultiplier = f_stInfoFeedACETouchline.PriceMultiplier;
                f_objTickerPlantACETouchline.m_nSettlelementDate = f_stInfoFeedACETouchline.SettlementDate;
                f_objTickerPlantACETouchline.m_nSettlelementPrice = f_stInfoFeedACETouchline.SettlementPrice;
                Buffer.BlockCopy(f_stInfoFeedACETouchline.LTT, 0, f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.OptionType, 0, f_objTickerPlantACETouchline.m_btACEOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.UniqueIdentifier, 0, f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedACETouchline.Symbol, 0, f_objTickerPlantACETouchline.m_btACESymbol, 0, 31);

                //Best Bid/Ask
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[0].m_nBestBidRate = f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[0].m_nBestBidVolume = f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidQty;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[0].m_nBestAskRate = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskPrice;
                f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[0].m_nBestAskVolume = f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskQty;
                
                //Additional fields
                if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate > C52Weeks.C_ZERO)
                {
                    if (f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice != C52Weeks.C_ZERO && f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate)
                    {
                        f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
                    }
                    else
                    {
                        f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
                }

                if (f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate > C52Weeks.C_ZERO)
                {
                    if (f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice != C52Weeks.C_ZERO && f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate)
                    {
                        f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
                    }
                    else
                    {
                        f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    f_objTickerPlantACETouchline.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
                }

                // The previous-session values come only from the additional object, and only when
                // the flag is true.
                f_objTickerPlantACETouchline.m_nPreviousOI = f_objTickerPlantACEFAOAdditional.m_nPrevOpenInterest;
                f_objTickerPlantACETouchline.m_nPrevHigh = f_objTickerPlantACEFAOAdditional.m_nPrevHighPrice;
                f_objTickerPlantACETouchline.m_nPrevLow = f_objTickerPlantACEFAOAdditional.m_nPrevLowPrice;
                f_objTickerPlantACETouchline.m_nPrevOpen = f_objTickerPlantACEFAOAdditional.m_nPrevOpenPrice;
                f_objTickerPlantACETouchline.m_nPrevValue = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantACETouchline.m_nPrevVolume = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradedQty;
            }
            // Always 0, whether or not any copying was done.
            return 0;
        }

        /// <summary>
        /// Gets ACE FAO Touchline Record based on the input in TickerPlantACETouchline object.
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btUniqueIdentifier">UniqueIdentifier</param>
        /// <param name="f_btSymbol">Symbol</param>
        /// <param name="f_objTickerPlantACETouchline">Reference of TickerPlantACETouchline object.</param>
        /// <returns>Returns 0 on success, -1 on error.</returns>
        public short GetACEFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            // The helper fills f_objTickerPlantACETouchline directly, so on success the caller's
            // object already holds the record. Only a -1 from the helper counts as failure, and
            // any other result becomes 0.
            if (-1 == m_objACEFAOTouchlineInfo.GetACEFAOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_objTickerPlantACETouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Delete ACE FAO Touchline Info based on the input in TickerPlantACETouchline object.
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btUniqueIdentifier">UniqueIdentifier</param>
        /// <param name="f_btSymbol">Symbol</param>
        /// <returns>Returns 0 on success, -1 on error.</returns>
        public short DeleteACEFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol)
        {
            // This passes the same three-part key (FTCode, unique identifier, symbol) that
            // GetACEFAOTouchlineRecord uses. Only -1 is treated as failure, and any other result
            // from the helper is reported as 0.
            if (-1 == m_objACEFAOTouchlineInfo.DeleteACEFAOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or Updates ACE Touchline Info based on the Record availability in Touchline Map.
        /// </summary>
        /// <param name="f_objTickerPlantACETouchline">Reference of TickerPlantACETouchline object.</param>
        /// <returns>Returns 0 on success, -1 on error.</returns>
        public short AddOrUpdateACETouchlineInfo(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            //If ACE FAO Touchline Info is avaialble then update the information into the Map and its DB
            //otherwise add it and insert into to DB
            if (f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                // Only instrument type 1 is handled, and only UpdateACEFAOTouchlineInfo is called.
                // Whether a record that does not exist yet gets inserted depends on that helper
                // method.
                if (-1 == m_objACEFAOTouchlineInfo.UpdateACEFAOTouchlineInfo(f_objTickerPlantACETouchline))
                {
                    // The failure is logged with this file name, method name and the code 48
                    // before returning -1, so the caller only needs to check the return value.
                    CErrorLog.WriteLog("ACETouchlineInfo.cs", "AddOrUpdateACETouchlineInfo()", "UpdateACEFAOTouchlineInfo() Failed.", (short)48);
                    return -1;
                }
                
                return 0;
            }
            else
            {
                // Any instrument type other than 1 is logged and rejected with -1 without reaching
                // the helper, so those touchlines are never stored through this method.
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "AddOrUpdateACETouchlineInfo()", "AddOrUpdateACETouchlineInfo() Failed.", (short)48);
                return -1;
            }
        }

        /// <summary>
        /// Clean-up.
        /// </summary>
        public void CleanUp()
        {
            // The field is not cleared after the helper's CleanUp, so calling this method a second
            // time reaches the helper's CleanUp again, and later calls on this instance still use
            // the same helper.
            if (m_objACEFAOTouchlineInfo != null)
            {
                m_objACEFAOTouchlineInfo.CleanUp();
            }
        }
    }
}
