/*
 * Caches MCX-SX equity touchline records in a per-instance Hashtable and builds
 * CTickerPlantMCXSEEQTouchline objects from a raw feed struct, an additional-info object, or both.
 * The four ConvertStructToClassInfo overloads only fill the caller's target object, and nothing
 * reaches the cache until the caller passes that object to AddOrUpdateMCXSETouchline. The store,
 * read and delete methods all turn FT code and series into a string through CreateKey, so the same
 * pair finds, replaces or removes the same entry. The overload that takes only the additional-info
 * object first reads the cached record into its target, so its result depends on what was stored
 * earlier. Wherever a 52-week high or low is merged, the stored extreme is compared against the
 * day's high or low already sitting in the target.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Each instance owns its own cache, which starts empty; records stored through one instance
    /// are not visible through another.
    /// </summary>
    public class CMCXSEEQTouchlineInfo
    {
        // The message code an MCX-SX equity row of a saved portfolio carries (the equity tick code CUIFunctions.GetMsgCode
        // writes into the keys), which the main program's (046) delivery and technical reports pick these rows by.
        public const int MESSAGE_CODE = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_TICK_EQTY;
        /// <summary>
        /// Maps the CreateKey string to a CMCXSEEQTouchline. Entries are added only by
        /// AddOrUpdateMCXSETouchline and leave only through DeleteMCXSETouchlineInfo or CleanUp.
        /// Because this is a non-generic Hashtable, every read casts the stored object back to
        /// CMCXSEEQTouchline.
        /// </summary>
        private Hashtable m_objMCXSEEQTouchlineInfoHashtable = new Hashtable();
        /// <summary>
        /// Builds a full touchline from a feed struct plus the additional-info object. It takes the
        /// header, all five depth levels, trade data and OHLC from the feed, and the symbol from
        /// the additional object. It then merges the 52-week extremes against the day's OHLC and
        /// copies the previous-day, fundamental and indicator fields from the additional object. It
        /// writes into the caller's object and returns 0; a null argument or a too-short array
        /// raises an exception instead.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline, CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            //Header
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 whatever code the feed header carried, so the target
            // never echoes the feed's own message code.
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // MsgLength is copied only when the target already holds a MsgVersion buffer. This
            // overload does not copy the version bytes themselves, so a target whose buffer is
            // null keeps its earlier MsgLength.
            if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgLength;
            }

            //Touchline
            f_objTickerPlantMCXSEEQTouchline.m_nFTCode = f_stInfoFeedMCXSEEQTouchline.FTCode;
            f_objTickerPlantMCXSEEQTouchline.m_nMarketType = f_stInfoFeedMCXSEEQTouchline.MarketType;
            f_objTickerPlantMCXSEEQTouchline.m_nUniqueIdentifier = f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier;
            // The symbol comes from the additional object rather than from the feed struct.
            // Buffer.BlockCopy throws if either array is null or shorter than the 13 bytes copied,
            // so both symbol buffers must exist at that length or more.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQAdditional.m_btSymbol, 0, f_objTickerPlantMCXSEEQTouchline.m_btSymbol, 0, 13);
            // The fixed byte counts here and below (3, 31, 21, 11) set the minimum length of each
            // source and destination buffer. A shorter one makes Buffer.BlockCopy throw, leaving
            // the fields before it written and the fields after it untouched.
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Series, 0, f_objTickerPlantMCXSEEQTouchline.m_btSeries, 0, 3);
            f_objTickerPlantMCXSEEQTouchline.m_nIndicativeFlag = f_stInfoFeedMCXSEEQTouchline.IndicativeFlag;
            f_objTickerPlantMCXSEEQTouchline.m_nReserved1 = f_stInfoFeedMCXSEEQTouchline.Reserved1;
            f_objTickerPlantMCXSEEQTouchline.m_nReserved2 = f_stInfoFeedMCXSEEQTouchline.Reserved2;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Reserved3, 0, f_objTickerPlantMCXSEEQTouchline.m_btReserved3, 0, 3);
            f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEEQTouchline.DecimalLocator;
            //(TouchlineBuy[0] - TouchlineBuy[4])
            for (int i = 0; i < 5; i++)
            {
                // Both the feed's buy array and the target's bid array need at least five
                // elements. With fewer, the loop throws IndexOutOfRangeException partway through,
                // after the earlier levels are already copied; the sell loop below has the same
                // requirement.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyQty;
            }
            //(TouchlineSell[0] - TouchlineSell[4])
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellQty;
            }
            f_objTickerPlantMCXSEEQTouchline.m_nLTP = f_stInfoFeedMCXSEEQTouchline.LTP;
            f_objTickerPlantMCXSEEQTouchline.m_nLTQ = f_stInfoFeedMCXSEEQTouchline.LTQ;
            // LTT is moved as 31 raw bytes; nothing here parses or trims it.
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.LTT, 0, f_objTickerPlantMCXSEEQTouchline.m_btLTT, 0, 31);
            f_objTickerPlantMCXSEEQTouchline.m_nATP = f_stInfoFeedMCXSEEQTouchline.ATP;
            f_objTickerPlantMCXSEEQTouchline.m_nTTQ = f_stInfoFeedMCXSEEQTouchline.TTQ;
            f_objTickerPlantMCXSEEQTouchline.m_nReserved4 = f_stInfoFeedMCXSEEQTouchline.Reserved4;
            // The OHLC values must be in the target before the 52-week block below, because that
            // block compares against the target's high and low, not the struct's.
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice;
            f_objTickerPlantMCXSEEQTouchline.m_nValue = f_stInfoFeedMCXSEEQTouchline.Value;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.PQU, 0, f_objTickerPlantMCXSEEQTouchline.m_btPQU, 0, 21);
            f_objTickerPlantMCXSEEQTouchline.m_nQL = f_stInfoFeedMCXSEEQTouchline.QL;
            f_objTickerPlantMCXSEEQTouchline.m_nPCP = f_stInfoFeedMCXSEEQTouchline.PCP;
            f_objTickerPlantMCXSEEQTouchline.m_nTBQ = f_stInfoFeedMCXSEEQTouchline.TBQ;
            f_objTickerPlantMCXSEEQTouchline.m_nTSQ = f_stInfoFeedMCXSEEQTouchline.TSQ;
            f_objTickerPlantMCXSEEQTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEEQTouchline.NumberOfTrades;
            f_objTickerPlantMCXSEEQTouchline.m_nReserved5 = f_stInfoFeedMCXSEEQTouchline.Reserved5;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.InstrumentName, 0, f_objTickerPlantMCXSEEQTouchline.m_btInstrumentName, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Reserved6, 0, f_objTickerPlantMCXSEEQTouchline.m_btReserved6, 0, 11);

            //Additional
            if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // The stored 52-week high is replaced only when the day's high is positive, the
                // stored high is non-zero and the day's high exceeds it; in every other case the
                // stored value and its timestamp pass through unchanged. Example: stored 12500 and
                // day's high 12750 give 12750, stamped with the current time, while a day's high
                // of 12000 keeps 12500 and its old stamp. A stored high of 0 stays 0 even after a
                // positive day's high.
                if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice != 0)
                {
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                        // The new extreme is stamped with CCommonFunctions.CurrentTimeStamp, not
                        // with the feed header's MsgTimeStamp.
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        // Reached when the stored high is at least the day's high, so the stored
                        // extreme keeps its original timestamp.
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
            }

            // The low mirrors the high with the comparison reversed: a positive day's low below a
            // non-zero stored low replaces it. Example: stored 9800 and day's low 9650 give 9650
            // with the current time, while a day's low of 9900 keeps 9800 and its stamp. A day's
            // low of 0 fails the > 0 test, so it never becomes the 52-week low.
            if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice != 0)
                {
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                        // Stamped with the same current-time source as a new 52-week high.
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
            }

            // Previous-day prices, value and volume, fundamentals and circuit limits are taken
            // verbatim from the additional object; the feed struct plays no part in them.
            f_objTickerPlantMCXSEEQTouchline.m_nPrevHigh = f_objTickerPlantMCXSEEQAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevLow = f_objTickerPlantMCXSEEQAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevOpen = f_objTickerPlantMCXSEEQAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevValue = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevVolume = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXSEEQTouchline.m_nEPSTTM = f_objTickerPlantMCXSEEQAdditional.m_nEPSTTM;
            f_objTickerPlantMCXSEEQTouchline.m_nBookValue = f_objTickerPlantMCXSEEQAdditional.m_nBookValue;
            f_objTickerPlantMCXSEEQTouchline.m_nNetSalesTTM = f_objTickerPlantMCXSEEQAdditional.m_nNetSalesTTM;
            f_objTickerPlantMCXSEEQTouchline.m_nNoOfShare = f_objTickerPlantMCXSEEQAdditional.m_nNoOfShare;
            f_objTickerPlantMCXSEEQTouchline.m_nLowerCircuitLimit = f_objTickerPlantMCXSEEQAdditional.m_nLowerCircuitLimit;
            f_objTickerPlantMCXSEEQTouchline.m_nUpperCircuitLimit = f_objTickerPlantMCXSEEQAdditional.m_nUpperCircuitLimit;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevATP = f_objTickerPlantMCXSEEQAdditional.m_nPrevATP;
            f_objTickerPlantMCXSEEQTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEEQAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantMCXSEEQTouchline.m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_nIndicatorType;
            f_objTickerPlantMCXSEEQTouchline.m_nFrequency = f_objTickerPlantMCXSEEQAdditional.m_nFrequency;
            f_objTickerPlantMCXSEEQTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantMCXSEEQTouchline.m_nNoOfRecords = f_objTickerPlantMCXSEEQAdditional.m_nNoOfRecords;
            // All 50 indicator slots are copied whatever m_nNoOfRecords says, so both indicator
            // arrays need at least 50 elements.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }
            // Returns 0 on every path that completes, so the return value cannot reveal a partial
            // copy; only an exception does.
            return 0;
        }

        /// <summary>
        /// Refreshes a touchline from the additional object alone. The target is first loaded with
        /// the cached record for the same FT code and series. It is then overwritten with header,
        /// identity, series and decimal locator from the additional object, the merged 52-week
        /// extremes, and the additional object's previous-day, fundamental and indicator fields.
        /// Trade, depth and OHLC fields stay as the cache supplied them, or as the caller's object
        /// held them on a miss.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantMCXSEEQAdditional f_objMCXSEEQAdditionalInfo, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            // This lookup must run first, because the 52-week merge below reads the day's high and
            // low from the target and only a cache hit puts the stored OHLC there. A -1 result
            // means there is no record under this FT code and series, or that reading the stored
            // record failed.
            if (-1 == this.GetMCXSETouchlineInfo(f_objMCXSEEQAdditionalInfo.m_nFTCode, f_objMCXSEEQAdditionalInfo.m_btSeries, f_objMCXSEEQAdditionalInfo.m_nMarketType, f_objTickerPlantMCXSEEQTouchline))
            {
                // On a miss the symbol comes from the additional object, and on a hit the cached
                // symbol is kept. The null check skips the copy for a null source, but a non-null
                // source still needs at least 13 bytes.
                if (f_objMCXSEEQAdditionalInfo.m_btSymbol != null)
                {
                    Buffer.BlockCopy(f_objMCXSEEQAdditionalInfo.m_btSymbol, 0, f_objTickerPlantMCXSEEQTouchline.m_btSymbol, 0, 13);
                }
            }

            //Header
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objMCXSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objMCXSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objMCXSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // This overload copies no MsgTimeStamp, so the target keeps the timestamp from the
            // cached record or whatever the caller's object held.
            f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            // Unlike the feed-struct overloads, this test looks at the source header's MsgVersion
            // buffer, not the target's.
            if (f_objMCXSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objMCXSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            }

            //Touchline
            f_objTickerPlantMCXSEEQTouchline.m_nFTCode = f_objMCXSEEQAdditionalInfo.m_nFTCode;
            f_objTickerPlantMCXSEEQTouchline.m_nMarketType = f_objMCXSEEQAdditionalInfo.m_nMarketType;
            f_objTickerPlantMCXSEEQTouchline.m_nUniqueIdentifier = f_objMCXSEEQAdditionalInfo.m_nUniqueIdentifier;
            // Series is written after the lookup, so a target filled from the cache ends with the
            // same series bytes that selected it.
            Buffer.BlockCopy(f_objMCXSEEQAdditionalInfo.m_btSeries, 0, f_objTickerPlantMCXSEEQTouchline.m_btSeries, 0, 3);
            f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator = f_objMCXSEEQAdditionalInfo.m_nDecimalLocator;

            //Additional
            if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // The 52-week high rule is the same as in the first overload, but the day's high
                // here is whatever the lookup left in the target. On a cache miss it is the value
                // the caller's object held beforehand, and a value of 0 or less lets the stored
                // high pass through.
                if (f_objMCXSEEQAdditionalInfo.m_nWeek52HighPrice != 0)
                {
                    if (f_objMCXSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52HighPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            }

            // The 52-week low follows the same rule, again judged against the low that the cached
            // record or the caller's object left in the target.
            if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                if (f_objMCXSEEQAdditionalInfo.m_nWeek52LowPrice != 0)
                {
                    if (f_objMCXSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52LowPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objMCXSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objMCXSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            }

            // These fields are copied unconditionally, so on a cache hit they replace the stored
            // record's previous-day and fundamental values in the target. The cache itself changes
            // only if the caller stores the target again.
            f_objTickerPlantMCXSEEQTouchline.m_nPrevHigh = f_objMCXSEEQAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevLow = f_objMCXSEEQAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevOpen = f_objMCXSEEQAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevValue = f_objMCXSEEQAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevVolume = f_objMCXSEEQAdditionalInfo.m_nPrevTotalTradedQty;
            f_objTickerPlantMCXSEEQTouchline.m_nEPSTTM = f_objMCXSEEQAdditionalInfo.m_nEPSTTM;
            f_objTickerPlantMCXSEEQTouchline.m_nBookValue = f_objMCXSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantMCXSEEQTouchline.m_nNetSalesTTM = f_objMCXSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantMCXSEEQTouchline.m_nNoOfShare = f_objMCXSEEQAdditionalInfo.m_nNoOfShare;
            f_objTickerPlantMCXSEEQTouchline.m_nLowerCircuitLimit = f_objMCXSEEQAdditionalInfo.m_nLowerCircuitLimit;
            f_objTickerPlantMCXSEEQTouchline.m_nUpperCircuitLimit = f_objMCXSEEQAdditionalInfo.m_nUpperCircuitLimit;
            f_objTickerPlantMCXSEEQTouchline.m_nPreviousToPreviousDayClose = f_objMCXSEEQAdditionalInfo.m_nPreviousToPreviousDayClose;
            f_objTickerPlantMCXSEEQTouchline.m_nPrevATP = f_objMCXSEEQAdditionalInfo.m_nPrevATP;

            f_objTickerPlantMCXSEEQTouchline.m_nIndicatorType = f_objMCXSEEQAdditionalInfo.m_nIndicatorType;
            f_objTickerPlantMCXSEEQTouchline.m_nFrequency = f_objMCXSEEQAdditionalInfo.m_nFrequency;
            f_objTickerPlantMCXSEEQTouchline.m_nReferenceTimeStamp = f_objMCXSEEQAdditionalInfo.m_nReferenceTimeStamp;
            f_objTickerPlantMCXSEEQTouchline.m_nNoOfRecords = f_objMCXSEEQAdditionalInfo.m_nNoOfRecords;
            // As in the other overloads, all 50 indicator entries are copied regardless of
            // m_nNoOfRecords.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objMCXSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objMCXSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }

            // Returns 0 even when the cache lookup missed; the miss only changes where the symbol
            // and the trade fields came from.
            return 0;
        }

        /// <summary>
        /// Fills a reduced touchline straight from the feed struct, with no additional object. It
        /// writes the header including the 12 version bytes, OHLC, identity, the best bid and ask
        /// only, trade totals, and the symbol, series, LTT, PQU and instrument name bytes. Reserved
        /// fields, depth levels 1 to 4, and the 52-week, previous-day, fundamental and indicator
        /// fields are not touched, so they keep whatever the target held.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline, bool f_bNoMDFlag)
        {
            // With the flag false, the method writes nothing and still returns 0.
            if (f_bNoMDFlag)
            {
                //Header
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
                // As in the other overloads, the message code is forced to 1.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;

                // The version bytes are copied only when the feed struct carries a buffer. The
                // target's buffer must then exist and hold at least 12 bytes, or Buffer.BlockCopy
                // throws.
                if (f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                        12);
                }

                // MsgLength is copied unconditionally here, unlike the overloads that make it
                // depend on a MsgVersion buffer.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgLength;
                //Ohlc
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice;

                f_objTickerPlantMCXSEEQTouchline.m_nFTCode = f_stInfoFeedMCXSEEQTouchline.FTCode;
                f_objTickerPlantMCXSEEQTouchline.m_nMarketType = f_stInfoFeedMCXSEEQTouchline.MarketType;
                f_objTickerPlantMCXSEEQTouchline.m_nUniqueIdentifier = f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier;
                f_objTickerPlantMCXSEEQTouchline.m_nIndicativeFlag = f_stInfoFeedMCXSEEQTouchline.IndicativeFlag;
                f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEEQTouchline.DecimalLocator;
                //(TouchlineBuy[0])
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyPrice;
                // Only level 0 of the bid and ask arrays is written; levels 1 to 4 in the target
                // are left as they were.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyQty;
                //(TouchlineSell[0])
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellQty;
                f_objTickerPlantMCXSEEQTouchline.m_nLTP = f_stInfoFeedMCXSEEQTouchline.LTP;
                f_objTickerPlantMCXSEEQTouchline.m_nLTQ = f_stInfoFeedMCXSEEQTouchline.LTQ;
                f_objTickerPlantMCXSEEQTouchline.m_nATP = f_stInfoFeedMCXSEEQTouchline.ATP;
                f_objTickerPlantMCXSEEQTouchline.m_nTTQ = f_stInfoFeedMCXSEEQTouchline.TTQ;
                f_objTickerPlantMCXSEEQTouchline.m_nValue = f_stInfoFeedMCXSEEQTouchline.Value;
                f_objTickerPlantMCXSEEQTouchline.m_nQL = f_stInfoFeedMCXSEEQTouchline.QL;
                f_objTickerPlantMCXSEEQTouchline.m_nPCP = f_stInfoFeedMCXSEEQTouchline.PCP;
                f_objTickerPlantMCXSEEQTouchline.m_nTBQ = f_stInfoFeedMCXSEEQTouchline.TBQ;
                f_objTickerPlantMCXSEEQTouchline.m_nTSQ = f_stInfoFeedMCXSEEQTouchline.TSQ;
                f_objTickerPlantMCXSEEQTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEEQTouchline.NumberOfTrades;

                // Here the symbol comes from the feed struct itself, which must therefore carry at
                // least 13 symbol bytes.
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Symbol, 0, f_objTickerPlantMCXSEEQTouchline.m_btSymbol, 0, 13);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Series, 0, f_objTickerPlantMCXSEEQTouchline.m_btSeries, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.LTT, 0, f_objTickerPlantMCXSEEQTouchline.m_btLTT, 0, 31);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.PQU, 0, f_objTickerPlantMCXSEEQTouchline.m_btPQU, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.InstrumentName, 0, f_objTickerPlantMCXSEEQTouchline.m_btInstrumentName, 0, 11);
            }

            // Returns 0 whether or not anything was written.
            return 0;
        }

        /// <summary>
        /// With the flag set, this overload writes the same fields as the first overload (feed
        /// struct, additional object, target), except that only level 0 of bid and ask is copied
        /// and depth levels 1 to 4 keep their earlier contents. With the flag clear, nothing is
        /// written and 0 is returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline, CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline, bool f_bNoMDFlag)
        {
            //For No MarketDepth Report
            if (f_bNoMDFlag)
            {
                //Header
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                // As in the first overload, MsgLength depends on the target's own MsgVersion
                // buffer, and the version bytes are not copied.
                if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
                {
                    f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgLength;
                }

                //Touchline
                f_objTickerPlantMCXSEEQTouchline.m_nFTCode = f_stInfoFeedMCXSEEQTouchline.FTCode;
                f_objTickerPlantMCXSEEQTouchline.m_nMarketType = f_stInfoFeedMCXSEEQTouchline.MarketType;
                f_objTickerPlantMCXSEEQTouchline.m_nUniqueIdentifier = f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier;
                // The symbol again comes from the additional object, whose buffer must be non-null
                // and at least 13 bytes long.
                Buffer.BlockCopy(f_objTickerPlantMCXSEEQAdditional.m_btSymbol, 0, f_objTickerPlantMCXSEEQTouchline.m_btSymbol, 0, 13);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Series, 0, f_objTickerPlantMCXSEEQTouchline.m_btSeries, 0, 3);
                f_objTickerPlantMCXSEEQTouchline.m_nIndicativeFlag = f_stInfoFeedMCXSEEQTouchline.IndicativeFlag;
                f_objTickerPlantMCXSEEQTouchline.m_nReserved1 = f_stInfoFeedMCXSEEQTouchline.Reserved1;
                f_objTickerPlantMCXSEEQTouchline.m_nReserved2 = f_stInfoFeedMCXSEEQTouchline.Reserved2;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Reserved3, 0, f_objTickerPlantMCXSEEQTouchline.m_btReserved3, 0, 3);
                f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator = f_stInfoFeedMCXSEEQTouchline.DecimalLocator;
                //(TouchlineBuy[0])
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyPrice;
                // In this mode only the top bid and ask level is filled.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyQty;
                //(TouchlineSell[0])
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellQty;
                f_objTickerPlantMCXSEEQTouchline.m_nLTP = f_stInfoFeedMCXSEEQTouchline.LTP;
                f_objTickerPlantMCXSEEQTouchline.m_nLTQ = f_stInfoFeedMCXSEEQTouchline.LTQ;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.LTT, 0, f_objTickerPlantMCXSEEQTouchline.m_btLTT, 0, 31);
                f_objTickerPlantMCXSEEQTouchline.m_nATP = f_stInfoFeedMCXSEEQTouchline.ATP;
                f_objTickerPlantMCXSEEQTouchline.m_nTTQ = f_stInfoFeedMCXSEEQTouchline.TTQ;
                f_objTickerPlantMCXSEEQTouchline.m_nReserved4 = f_stInfoFeedMCXSEEQTouchline.Reserved4;
                // OHLC is written before the 52-week merge below, which reads the day's high and
                // low back from the target.
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice;
                f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice;
                f_objTickerPlantMCXSEEQTouchline.m_nValue = f_stInfoFeedMCXSEEQTouchline.Value;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.PQU, 0, f_objTickerPlantMCXSEEQTouchline.m_btPQU, 0, 21);
                f_objTickerPlantMCXSEEQTouchline.m_nQL = f_stInfoFeedMCXSEEQTouchline.QL;
                f_objTickerPlantMCXSEEQTouchline.m_nPCP = f_stInfoFeedMCXSEEQTouchline.PCP;
                f_objTickerPlantMCXSEEQTouchline.m_nTBQ = f_stInfoFeedMCXSEEQTouchline.TBQ;
                f_objTickerPlantMCXSEEQTouchline.m_nTSQ = f_stInfoFeedMCXSEEQTouchline.TSQ;
                f_objTickerPlantMCXSEEQTouchline.m_nNumberOfTrades = f_stInfoFeedMCXSEEQTouchline.NumberOfTrades;
                f_objTickerPlantMCXSEEQTouchline.m_nReserved5 = f_stInfoFeedMCXSEEQTouchline.Reserved5;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.InstrumentName, 0, f_objTickerPlantMCXSEEQTouchline.m_btInstrumentName, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQTouchline.Reserved6, 0, f_objTickerPlantMCXSEEQTouchline.m_btReserved6, 0, 11);

                //Additional
                if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
                {
                    // The 52-week high merge is the same: the stored high is replaced only when
                    // the day's high is positive and the stored high is non-zero and smaller;
                    // otherwise the stored high and its timestamp are kept.
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)
                        {
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                        else
                        {
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
                        }
                    }
                    else
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp;
                }

                // The 52-week low merge is the same with the comparison reversed, and a day's low
                // of 0 never replaces the stored low.
                if (f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
                {
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)
                        {
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                        else
                        {
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                            f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
                        }
                    }
                    else
                    {
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                        f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice;
                    f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp;
                }

                // Previous-day, fundamental and circuit-limit fields come straight from the
                // additional object.
                f_objTickerPlantMCXSEEQTouchline.m_nPrevHigh = f_objTickerPlantMCXSEEQAdditional.m_nPrevHighPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nPrevLow = f_objTickerPlantMCXSEEQAdditional.m_nPrevLowPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nPrevOpen = f_objTickerPlantMCXSEEQAdditional.m_nPrevOpenPrice;
                f_objTickerPlantMCXSEEQTouchline.m_nPrevValue = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantMCXSEEQTouchline.m_nPrevVolume = f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradedQty;
                f_objTickerPlantMCXSEEQTouchline.m_nEPSTTM = f_objTickerPlantMCXSEEQAdditional.m_nEPSTTM;
                f_objTickerPlantMCXSEEQTouchline.m_nBookValue = f_objTickerPlantMCXSEEQAdditional.m_nBookValue;
                f_objTickerPlantMCXSEEQTouchline.m_nNetSalesTTM = f_objTickerPlantMCXSEEQAdditional.m_nNetSalesTTM;
                f_objTickerPlantMCXSEEQTouchline.m_nNoOfShare = f_objTickerPlantMCXSEEQAdditional.m_nNoOfShare;
                f_objTickerPlantMCXSEEQTouchline.m_nLowerCircuitLimit = f_objTickerPlantMCXSEEQAdditional.m_nLowerCircuitLimit;
                f_objTickerPlantMCXSEEQTouchline.m_nUpperCircuitLimit = f_objTickerPlantMCXSEEQAdditional.m_nUpperCircuitLimit;
                f_objTickerPlantMCXSEEQTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEEQAdditional.m_nPreviousToPreviousDayClose;
                f_objTickerPlantMCXSEEQTouchline.m_nPrevATP = f_objTickerPlantMCXSEEQAdditional.m_nPrevATP;
                f_objTickerPlantMCXSEEQTouchline.m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_nIndicatorType;
                f_objTickerPlantMCXSEEQTouchline.m_nFrequency = f_objTickerPlantMCXSEEQAdditional.m_nFrequency;
                f_objTickerPlantMCXSEEQTouchline.m_nReferenceTimeStamp = f_objTickerPlantMCXSEEQAdditional.m_nReferenceTimeStamp;
                f_objTickerPlantMCXSEEQTouchline.m_nNoOfRecords = f_objTickerPlantMCXSEEQAdditional.m_nNoOfRecords;
                // All 50 indicator slots are copied, so both arrays need at least 50 entries.
                for (int i = 0; i < 50; i++)
                {
                    f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                    f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                }
            }
            // Returns 0 in both modes.
            return 0;
        }

        /// <summary>
        /// Stores a touchline in the cache. If an entry already exists for the key, it is updated
        /// in place through UpdateMCXSEEQTouchline; otherwise a new CMCXSEEQTouchline is filled the
        /// same way and added. The table holds that CMCXSEEQTouchline, not the caller's object.
        /// Returns -1 only if key building reports -1, and 0 otherwise.
        /// </summary>
        public short AddOrUpdateMCXSETouchline(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            string strKey = "";
            // The key always uses the MCX-SX exchange and the cash instrument type, with FT code
            // and series taken from the touchline. Market type is passed in, but CreateKey leaves
            // it out of the key, so touchlines that differ only in market type land on the same
            // entry.
            if (-1 == CreateKey((int)ExchangeType.enmExchangeMCXSX, (int)ExchangeInstrumentType.enmCashInstrumentType, f_objTickerPlantMCXSEEQTouchline.m_nFTCode, f_objTickerPlantMCXSEEQTouchline.m_btSeries, f_objTickerPlantMCXSEEQTouchline.m_nMarketType, ref strKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSETouchline()", "CreateKey() Failed.", (short)enmErrorLogType.NORMAL_LOG);
                return -1;
            }
            CMCXSEEQTouchline objMCXSEEQTouchline;
            // Checking first keeps the Add below from meeting an existing key, which Hashtable.Add
            // rejects with an exception.
            if (1 == this.IsKeyExist(strKey))
            {
                // The stored value is cast back from object; a null entry is skipped, and the
                // method still returns 0.
                objMCXSEEQTouchline = (CMCXSEEQTouchline)m_objMCXSEEQTouchlineInfoHashtable[strKey];
                if (objMCXSEEQTouchline != null)
                {
                    objMCXSEEQTouchline.UpdateMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline);
                }
            }
            else
            {
                objMCXSEEQTouchline = new CMCXSEEQTouchline();
                if (objMCXSEEQTouchline != null)
                {
                    objMCXSEEQTouchline.UpdateMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline);
                    m_objMCXSEEQTouchlineInfoHashtable.Add(strKey, objMCXSEEQTouchline);
                }
            }
            return 0;
        }
        /// <summary>
        /// Builds the key from segment, instrument type, FT code, the numeric value of
        /// enmTouchLineIndicator.MD_INDICATOR and the series text, joined by '|'. Example: segment
        /// 3, instrument type 1, FT code 1234 and series bytes that
        /// CCommonFunctions.RemoveTrailingNullChar turns into AB give "3|1|1234|&lt;indicator
        /// number&gt;|AB". The indicator part is the same constant in every key, f_nMarketType does
        /// not enter the key, and the method returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref string f_strScripKey)
        {
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + (short)enmTouchLineIndicator.MD_INDICATOR + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSeries);
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, the 1/0 convention the other methods
        /// test against.
        /// </summary>
        private short IsKeyExist(string f_strKey)
        {
            if (m_objMCXSEEQTouchlineInfoHashtable.ContainsKey(f_strKey) == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Copies the cached record for this FT code and series into the caller's object through
        /// GetMCXSEEQTouchline. Returns -1 when no entry exists or that copy reports -1, and 0
        /// otherwise; on a missing key the caller's object is left untouched. As with storing,
        /// market type does not affect which entry is found.
        /// </summary>
        public short GetMCXSETouchlineInfo(int f_nFTCode, byte[] f_btSeries, short f_nMarketType, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            string strKey = "";
            CMCXSEEQTouchline objMCXSEEQTouchline = new CMCXSEEQTouchline();
            if (-1 == CreateKey((int)ExchangeType.enmExchangeMCXSX, (int)ExchangeInstrumentType.enmCashInstrumentType, f_nFTCode, f_btSeries, f_nMarketType, ref strKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " GetMCXSETouchlineInfo()", "CreateKey() Failed.", (short)enmErrorLogType.NORMAL_LOG);
                return -1;
            }
            if (1 == this.IsKeyExist(strKey))
            {
                objMCXSEEQTouchline = (CMCXSEEQTouchline)m_objMCXSEEQTouchlineInfoHashtable[strKey];
                if (objMCXSEEQTouchline != null)
                {
                    // A -1 from the stored record's copy is passed straight back, so the caller
                    // can tell a failed read from a hit.
                    if (-1 == objMCXSEEQTouchline.GetMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A missing key is reported as -1, the value that the additional-only
                // ConvertStructToClassInfo overload treats as a cache miss.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the entry for this FT code and series. Returns -1 when there is no such entry,
        /// so deleting the same pair twice yields 0 and then -1.
        /// </summary>
        public short DeleteMCXSETouchlineInfo(int f_nFTCode, byte[] f_btSeries, short f_nMarketType)
        {
            string strKey = "";
            if (-1 == CreateKey((int)ExchangeType.enmExchangeMCXSX, (int)ExchangeInstrumentType.enmCashInstrumentType, f_nFTCode, f_btSeries, f_nMarketType, ref strKey))
            {
                CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " DeleteMCXSETouchlineInfo()", "CreateKey() Failed.", (short)enmErrorLogType.NORMAL_LOG);
                return -1;
            }

            if (1 == this.IsKeyExist(strKey))
            {
                // Hashtable.Remove does nothing for an absent key, so the existence check above is
                // what lets the method report -1 in that case.
                m_objMCXSEEQTouchlineInfoHashtable.Remove(strKey);
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Empties the whole cache at once and returns 0; afterwards every lookup misses until
        /// AddOrUpdateMCXSETouchline stores records again.
        /// </summary>
        public short CleanUp()
        {
            m_objMCXSEEQTouchlineInfoHashtable.Clear();
            return 0;
        }
    }
}
