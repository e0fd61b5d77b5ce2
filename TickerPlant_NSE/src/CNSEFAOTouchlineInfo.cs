/*
 * Copies market-data touchline records into CTickerPlantNSEFAOTouchline objects and keeps a
 * Hashtable of CNSEFAOTouchlineDetail entries keyed by segment, instrument type and FTCode. The
 * four struct overloads copy feed fields into a touchline object the caller supplies. When a
 * CTickerPlantNSEFAOAdditional record is also passed, they add its previous-day and reference
 * fields and merge today's high and low into stored 52-week extremes, and in two overloads into
 * week and month extremes too. The overload that takes only an additional record first calls
 * GetNSEFAOTouchlineInfo, so it depends on entries added earlier through
 * AddOrUpdateNSEFAOTouchlineInfo. Most methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;
namespace TickerPlant_NSE
{
    /// <summary>
    /// Keeps one table of touchline details and converts records into touchline objects. Each
    /// ConvertStructToClassInfo overload writes into an object the caller supplies and creates
    /// nothing new, so the caller must pass a touchline whose nested header, best buy/sell, OHLC,
    /// extended-depth and indicator members already exist.
    /// </summary>
    public class CNSEFAOTouchlineInfo
    {
        /// <summary>
        /// Maps a key string such as "4|2|35001", made by CreateKey, to a CNSEFAOTouchlineDetail.
        /// Only AddOrUpdateNSEFAOTouchlineInfo adds entries, and it only adds objects it has just
        /// created. DeleteNSEFAOTouchlineInfo removes an entry once its detail holds no records,
        /// and Cleanup empties the table.
        /// </summary>
        private Hashtable m_objNSEFAOTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Needs no setup because the field initializer already creates the table, so the object
        /// can be used as soon as it is built.
        /// </summary>
        public CNSEFAOTouchlineInfo()
        {

        }

        /// <summary>
        /// Copies only what the plain touchline struct carries: header, prices, quantities, best
        /// buy/sell, OHLC, identifier bytes, average price and turnover. It does not touch the
        /// 52-week, week or month extremes, the previous-day fields or the indicator values, so any
        /// values left in the target from an earlier call stay as they were.
        /// </summary>
        public short ConvertStructToClassInfo(
            tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline,
            CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            // The header fields come from the struct's InfoFeedMsgHeader. The message code is not
            // copied: it is always set to the fixed value 1, as in every other overload here.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // MsgVersion is a reference that may be null. Because of this check, a null version
            // leaves the target's existing version bytes unchanged. When it is present,
            // Buffer.BlockCopy copies 12 bytes, so both arrays must hold at least 12 bytes or the
            // call throws ArgumentException.
            if (null != f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            // Plain assignments from the struct with no range checks or scaling: prices and
            // quantities keep the units the feed uses.
            f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOTouchline.ExpiryDate;
            f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOTouchline.FTCode;
            f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOTouchline.LastTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOTouchline.PreviousClosePrice;
            f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOTouchline.StrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOTouchline.TotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOTouchline.MarketType;
            f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOTouchline.SecurityStatus;

            // Writes into the nested m_objTickerPlantNSEFAOBestBuySell object. Only this single
            // top level is copied here; the extended depth levels are filled only by the MD5 and
            // MD20 overloads.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;

            // The OHLC values are copied as they arrive. This overload does not use them further,
            // unlike the overloads below that also take an additional record.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.ClosingPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.OpeningPrice;


            // Unlike MsgVersion, these three byte arrays have no null check. Buffer.BlockCopy
            // throws ArgumentNullException on a null array and ArgumentException if any array is
            // shorter than the fixed 7, 3 or 11 bytes copied.
            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Instrument, 0, f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.OptionType, 0, f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Symbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);

            f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOTouchline.AverageTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOTouchline.TotalTurnover;
            // Always returns 0. An exception from a BlockCopy propagates to the caller before this
            // line is reached.
            return 0;
        }

        /// <summary>
        /// Copies everything the first overload copies plus totals, option counts, session and
        /// timing fields, and change-in-OI figures, then merges in the additional record. Because
        /// the high/low rules read today's OHLC from the target, the OHLC copy must come before
        /// them; moving it later would compare against stale values left from the previous tick.
        /// </summary>
        public short ConvertStructToClassInfo(
            tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline,
            CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional,
            CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {

            // This header block matches the first overload: the message code is fixed at 1 and a
            // null MsgVersion leaves the existing bytes unchanged.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (null != f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOTouchline.ExpiryDate;
            f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOTouchline.FTCode;
            f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOTouchline.LastTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOTouchline.PreviousClosePrice;
            f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOTouchline.StrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOTouchline.TotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOTouchline.MarketType;
            f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOTouchline.SecurityStatus;

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;
            // These fields come only from the extended struct and are missing from the first
            // overload. A target last filled by the first overload therefore keeps its old totals,
            // counts and timestamps until this overload runs again.
            f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSEFAOTouchline.TotalBuyQty;
            f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSEFAOTouchline.TotalSellQty; 
            f_objTickerPlantNSEFAOTouchline.m_nCEForExp = f_stInfoFeedNSEFAOTouchline.nCEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForExp = f_stInfoFeedNSEFAOTouchline.nPEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nCEForAllExp = f_stInfoFeedNSEFAOTouchline.nCEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForAllExp = f_stInfoFeedNSEFAOTouchline.nPEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nBusinessTimeStamp = f_stInfoFeedNSEFAOTouchline.nBusinessTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nSessionID = f_stInfoFeedNSEFAOTouchline.nSessionID;
            f_objTickerPlantNSEFAOTouchline.m_nMarketStartTime = f_stInfoFeedNSEFAOTouchline.nMarketStartTime;
            f_objTickerPlantNSEFAOTouchline.m_nMarketEndTime = f_stInfoFeedNSEFAOTouchline.nMarketEndTime;
            f_objTickerPlantNSEFAOTouchline.m_nChangeInOI = f_stInfoFeedNSEFAOTouchline.nChangeInOI;
            f_objTickerPlantNSEFAOTouchline.m_nNetChangeInOI = f_stInfoFeedNSEFAOTouchline.nNetChangeInOI;
            f_objTickerPlantNSEFAOTouchline.m_nCumOIForAllExp = f_stInfoFeedNSEFAOTouchline.nCumOIForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nCumVolForAllExp = f_stInfoFeedNSEFAOTouchline.nCumVolForAllExp;

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.ClosingPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.OpeningPrice;


            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Instrument, 0, f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.OptionType, 0, f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Symbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);

            f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOTouchline.AverageTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOTouchline.TotalTurnover;

            // A high of 0 or below is treated as "no trade yet", so the three stored highs pass
            // through unchanged. Example: stored 52-week high 15000 and today's high 15200 gives
            // 15200; stored 15500 gives 15500. A stored value of 0 also passes through even when
            // today's high is positive, because the nonzero test fails.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0) //If Today's High is 0, retain previous 52week/Week/Month High
            {
                // Both conditions must hold before today's high replaces the stored one: a stored
                // value that is present (nonzero) and lower than today's high. Otherwise the
                // stored value is copied, so equal values keep the stored one.
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                }
                // Same rule applied to the week high: today's high wins only over a nonzero,
                // smaller stored week high.
                if (f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
                }
                // Same rule applied to the month high. The three checks are independent, so
                // today's high can replace the month high while the 52-week high stays as stored.
                if (f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
                }
            }
            else
            {
                // With no positive high today, all three highs are copied straight from the
                // additional record, including any zeros it holds.
                f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
                f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
            }

            // This mirrors the high rule with the comparison reversed. Example: stored 52-week low
            // 12000 and today's low 11800 gives 11800; today's low 12100 keeps 12000. A low of 0
            // or below means no trade yet and keeps all three stored lows.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0) //If Today's Low is 0, retain previous 52week/Week/Month Low
            {
                // Today's low replaces the stored 52-week low only when the stored low is nonzero
                // and higher. A stored 0 is copied through, so an empty stored low is not filled
                // from today's value.
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                }
                // Same nonzero-and-higher test applied to the week low.
                if (f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
                }
                // Same test applied to the month low, independent of the two checks above.
                if (f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
                }
            }
            else
            {
                // With no positive low today, all three lows come from the additional record
                // unchanged.
                f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
                f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
            }

            // The previous-day values come only from the additional record. The feed struct fields
            // are not used for these targets.
            f_objTickerPlantNSEFAOTouchline.m_nPreviousOI = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNSEFAOTouchline.m_nPrevHigh = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevOpen = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEFAOTouchline.m_nPrevVolume = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_nPrevLow = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;

            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
            // Contract reference data (issue dates, lot size, tick size, exercise and no-delivery
            // windows) is copied from the additional record without checks.
            f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNSEFAOTouchline.m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNSEFAOTouchline.m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
            f_objTickerPlantNSEFAOTouchline.m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
            f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
            // The four rolling sums are copied only by this overload and by the additional-only
            // overload. The MD5 and MD20 overloads leave them as they were.
            f_objTickerPlantNSEFAOTouchline.m_nSumOf19Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf19Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf49Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf49Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf99Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf99Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf199Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf199Days;
            // Copies exactly 50 indicator slots element by element, so both
            // m_objTickerPlantIndicatorValues arrays must hold at least 50 non-null elements.
            // Otherwise an IndexOutOfRangeException or NullReferenceException is thrown partway
            // through, after earlier fields are already written.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }


            
            // Highest and second-highest CE/PE change-in-OI values and their strike prices come
            // from the feed struct. No other overload sets them, so they keep their last values
            // when other overloads update the same target.
            f_objTickerPlantNSEFAOTouchline.m_nHighestCEChangeInOI = f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOI;
            f_objTickerPlantNSEFAOTouchline.m_nHighestCEChangeInOIStrikePrice = f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOIStrikePrice;
            f_objTickerPlantNSEFAOTouchline. m_nSecondHighestCEChangeInOI = f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOI;
            f_objTickerPlantNSEFAOTouchline. m_nSecondHighestCEChangeInOIStrikePrice = f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOIStrikePrice;
            f_objTickerPlantNSEFAOTouchline. m_nHighestPEChangeInOI = f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOI;
            f_objTickerPlantNSEFAOTouchline.m_nHighestPEChangeInOIStrikePrice = f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOIStrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_nSecondHighestPEChangeInOI = f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOI;
            f_objTickerPlantNSEFAOTouchline.m_nSecondHighestPEChangeInOIStrikePrice = f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOIStrikePrice;
            // Always returns 0. Failures surface only as exceptions from the copies above.
            return 0;
        }

        /// <summary>
        /// Handles the five-level depth struct. Besides the common fields it copies the 20-level
        /// totals and weighted prices and four extended depth levels. Unlike the second overload,
        /// it maintains only the 52-week high and low, not week or month, and it does not copy the
        /// rolling sums or change-in-OI fields.
        /// </summary>
        public short ConvertStructToClassInfo(
            tagInfoFeedNSEFAOMD5Touchline f_stInfoFeedNSEFAOMD5Touchline,
            CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional,
            CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {

            // The header block is the same as in the other overloads: the message code is fixed at
            // 1 and MsgVersion is copied only when present.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (null != f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOMD5Touchline.ExpiryDate;
            f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOMD5Touchline.FTCode;
            f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOMD5Touchline.LastTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOMD5Touchline.PreviousClosePrice;
            f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOMD5Touchline.StrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOMD5Touchline.TotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOMD5Touchline.MarketType;
            f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOMD5Touchline.SecurityStatus;

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;
            // The totals, option counts, business timestamp, session ID and market start/end times
            // are all copied here. The MD20 overload below copies the counts but not the
            // timestamp, session or market-time fields.
            f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSEFAOMD5Touchline.TotalBuyQty;
            f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSEFAOMD5Touchline.TotalSellQty;
            f_objTickerPlantNSEFAOTouchline.m_nCEForExp = f_stInfoFeedNSEFAOMD5Touchline.nCEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForExp = f_stInfoFeedNSEFAOMD5Touchline.nPEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nCEForAllExp = f_stInfoFeedNSEFAOMD5Touchline.nCEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForAllExp = f_stInfoFeedNSEFAOMD5Touchline.nPEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nBusinessTimeStamp = f_stInfoFeedNSEFAOMD5Touchline.nBusinessTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nSessionID = f_stInfoFeedNSEFAOMD5Touchline.nSessionID;
            f_objTickerPlantNSEFAOTouchline.m_nMarketStartTime = f_stInfoFeedNSEFAOMD5Touchline.nMarketStartTime;
            f_objTickerPlantNSEFAOTouchline.m_nMarketEndTime = f_stInfoFeedNSEFAOMD5Touchline.nMarketEndTime;

            // These four aggregates come from the struct as they are; nothing here derives them
            // from the depth levels.
            f_objTickerPlantNSEFAOTouchline.m_nTBQ20 = f_stInfoFeedNSEFAOMD5Touchline.TBQ20;
            f_objTickerPlantNSEFAOTouchline.m_nTAQ20 = f_stInfoFeedNSEFAOMD5Touchline.TAQ20;
            f_objTickerPlantNSEFAOTouchline.m_nWABP20 = f_stInfoFeedNSEFAOMD5Touchline.WABP20;
            f_objTickerPlantNSEFAOTouchline.m_nWASP20 = f_stInfoFeedNSEFAOMD5Touchline.WASP20;

            // The extended array may be absent. In that case every extended level in the target
            // keeps its previous values. When it is present, it and the target array must both
            // hold at least 4 elements, and the top level stays in
            // m_objTickerPlantNSEFAOBestBuySell, filled above.
            if (null != f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended)
            {
                for (int i = 0; i < 4; i++)
                {
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty;
                }
            }

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.ClosingPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.HighPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.LowPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.OpeningPrice;


            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.Instrument, 0, f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.OptionType, 0, f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.Symbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);

            f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOMD5Touchline.AverageTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOMD5Touchline.TotalTurnover;

            // Only the 52-week high is merged here. m_nWeekHigh and m_nMonthHigh are left
            // untouched, so they keep whatever an earlier call set. The merge follows the same
            // rule as the second overload: today's positive high replaces only a nonzero, smaller
            // stored value.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0) //If Today's High is 0, retain previous 52week High
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
            }

            // Only the 52-week low is merged. With stored 12000 and today's low 11800 the result
            // is 11800, while a stored 0 is kept. Week and month lows are not changed.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0) //If Today's Low is 0, retain previous 52week Low
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
            }

            // Previous-day values come from the additional record, as in the second overload.
            f_objTickerPlantNSEFAOTouchline.m_nPreviousOI = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNSEFAOTouchline.m_nPrevHigh = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevOpen = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEFAOTouchline.m_nPrevVolume = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_nPrevLow = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;

            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
            f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNSEFAOTouchline.m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNSEFAOTouchline.m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
            f_objTickerPlantNSEFAOTouchline.m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
            f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
            // Copies the same 50 indicator slots, with the same requirement that both arrays hold
            // at least 50 elements. The rolling sums that the second overload copies next to this
            // loop are not copied here.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }

            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// Handles the twenty-level depth struct. It differs from the MD5 overload in copying 19
        /// extended levels and in not copying the business timestamp, session ID or market
        /// start/end times, which therefore keep their last values in the target.
        /// </summary>
        public short ConvertStructToClassInfo(
            tagInfoFeedNSEFAOMD20Touchline f_stInfoFeedNSEFAOMD20Touchline,
            CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional,
            CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (null != f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOMD20Touchline.ExpiryDate;
            f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOMD20Touchline.FTCode;
            f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOMD20Touchline.LastTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOMD20Touchline.PreviousClosePrice;
            f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOMD20Touchline.StrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOMD20Touchline.TotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOMD20Touchline.MarketType;
            f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOMD20Touchline.SecurityStatus;

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;
            // The totals, option counts and 20-level aggregates are copied together. No business
            // timestamp or session fields appear in this overload.
            f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSEFAOMD20Touchline.TotalBuyQty;
            f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSEFAOMD20Touchline.TotalSellQty;
            f_objTickerPlantNSEFAOTouchline.m_nCEForExp = f_stInfoFeedNSEFAOMD20Touchline.nCEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForExp = f_stInfoFeedNSEFAOMD20Touchline.nPEForExp;
            f_objTickerPlantNSEFAOTouchline.m_nCEForAllExp = f_stInfoFeedNSEFAOMD20Touchline.nCEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nPEForAllExp = f_stInfoFeedNSEFAOMD20Touchline.nPEForAllExp;
            f_objTickerPlantNSEFAOTouchline.m_nTBQ20 = f_stInfoFeedNSEFAOMD20Touchline.TBQ20;
            f_objTickerPlantNSEFAOTouchline.m_nTAQ20 = f_stInfoFeedNSEFAOMD20Touchline.TAQ20;
            f_objTickerPlantNSEFAOTouchline.m_nWABP20 = f_stInfoFeedNSEFAOMD20Touchline.WABP20;
            f_objTickerPlantNSEFAOTouchline.m_nWASP20 = f_stInfoFeedNSEFAOMD20Touchline.WASP20;

            // Copies 19 extended levels when the array is present. The target's
            // m_objTickerPlantNSEFAOBestBuySellExtended must therefore hold at least 19 elements.
            // A target sized only for the MD5 overload's 4 levels would throw
            // IndexOutOfRangeException here.
            if (null != f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended)
            {
                for (int i = 0; i < 19; i++)
                {
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice;
                    f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty;
                }
            }

            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.ClosingPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.HighPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.LowPrice;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.OpeningPrice;


            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.Instrument, 0, f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.OptionType, 0, f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.Symbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);

            f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOMD20Touchline.AverageTradedPrice;
            f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOMD20Touchline.TotalTurnover;

            // Only the 52-week high is maintained, using the same rule as the other overloads.
            // Week and month highs are not written.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0) //If Today's High is 0, retain previous 52week High
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
            }

            // Only the 52-week low is maintained. A non-positive low today keeps the stored value.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0) //If Today's Low is 0, retain previous 52week Low
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
            }

            // Previous-day and reference fields come from the additional record, as in the MD5
            // overload.
            f_objTickerPlantNSEFAOTouchline.m_nPreviousOI = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNSEFAOTouchline.m_nPrevHigh = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevOpen = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEFAOTouchline.m_nPrevVolume = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_nPrevLow = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;

            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
            f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNSEFAOTouchline.m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNSEFAOTouchline.m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
            f_objTickerPlantNSEFAOTouchline.m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
            f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
            // Copies the same 50 indicator slots. The rolling sums are not copied here.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }

            // Always returns 0.
            return 0;
        }

        /*
         * Function			:	 ConvertStructToClassInfo.
         * 
         * Description		:	 This function converts CTickerPlantNSEFAOAdditional class info as 
         *						 parameter to CTickerPlantNSEFAOTouchline class info.
         * 
         * Parameter(I/O)	:	 CTickerPlantNSEFAOAdditional class object as I
         *						 CTickerPlantNSEFAOTouchline class object as O
         * 
         * Return Value		:	 0
         * 
         * Notes			:	 None 
         * 
         * Modification Log	:	 None
         * 
         */
        public short ConvertStructToClassInfo(CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            // Tries to fill the target from the table first, using the additional record's FTCode,
            // instrument, expiry, strike and option type as the lookup. A hit lets
            // CNSEFAOTouchlineDetail write the stored touchline into the target, which supplies
            // today's OHLC for the high/low merge below. On -1 (key missing or detail lookup
            // failed), only the identifier bytes are taken from the additional record.
            if (-1 == GetNSEFAOTouchlineInfo(
                                            f_objTickerPlantNSEFAOAdditional.m_nFTCode,
                                            f_objTickerPlantNSEFAOAdditional.m_btInstrument,
                                            f_objTickerPlantNSEFAOAdditional.m_nExpiryDate,
                                            f_objTickerPlantNSEFAOAdditional.m_nStrikePrice,
                                            f_objTickerPlantNSEFAOAdditional.m_btOptionType,
                                            f_objTickerPlantNSEFAOTouchline))
            {
                // Runs only when the lookup fails, so that the target still has instrument, option
                // type and symbol. On a successful lookup these bytes come from the stored
                // touchline instead.
                Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btInstrument, 0, f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btOptionType, 0, f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
            }
            // Only segment, instrument type and category are taken from the additional header, and
            // the message code is fixed at 1. The timestamp is not copied, so it stays as the
            // lookup or the caller left it.
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId                      = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType                 = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory                    = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode                        = 1;

            // A null version array on the additional header leaves the target's version bytes
            // unchanged. Otherwise 12 bytes are copied.
            if (f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion  != null)
            {
                Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
                 
            // Identity fields are copied from the additional record after the lookup, so they
            // overwrite any values the lookup wrote into the target.
            f_objTickerPlantNSEFAOTouchline.m_nExpiryDate                                               = f_objTickerPlantNSEFAOAdditional.m_nExpiryDate;
            f_objTickerPlantNSEFAOTouchline.m_nFTCode                                                   = f_objTickerPlantNSEFAOAdditional.m_nFTCode;
            f_objTickerPlantNSEFAOTouchline.m_nStrikePrice                                              = f_objTickerPlantNSEFAOAdditional.m_nStrikePrice;
            f_objTickerPlantNSEFAOTouchline.m_btMarketType                                              = f_objTickerPlantNSEFAOAdditional.m_btMarketType;

            // Today's high is read from the target, not the additional record. After a successful
            // lookup it is the stored touchline's high. After a failed lookup it is whatever the
            // caller's object already held, and a fresh object with a high of 0 simply receives
            // the stored 52-week, week and month highs.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0) //If Today's High is 0, retain previous 52week/Week/Month High
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                }
                if (f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
                }
                if (f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
                f_objTickerPlantNSEFAOTouchline.m_nWeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
                f_objTickerPlantNSEFAOTouchline.m_nMonthHigh = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
            }

            // Uses the same source for today's low as the high block above. With stored week low
            // 500 and a target low of 480, the week low becomes 480; with a target low of 0 all
            // three lows are copied from the additional record.
            if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0) //If Today's Low is 0, retain previous 52week/Week/Month Low
            {
                if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                }
                if (f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
                }
                if (f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice != 0 && f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
                f_objTickerPlantNSEFAOTouchline.m_nWeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
                f_objTickerPlantNSEFAOTouchline.m_nMonthLow = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
            }
            
            // Previous-day and reference fields are copied without checks and overwrite anything
            // the lookup placed in the target.
            f_objTickerPlantNSEFAOTouchline.m_nPreviousOI                                               = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantNSEFAOTouchline.m_nPrevHigh                                                 = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevOpen                                                 = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantNSEFAOTouchline.m_nPrevValue                                                = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEFAOTouchline.m_nPrevVolume                                               = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
            f_objTickerPlantNSEFAOTouchline.m_nPrevLow                                                  = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate                                        = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
            f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate                                           = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity                                       = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
            f_objTickerPlantNSEFAOTouchline.m_nTickSize                                                 = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate                                       = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate                                         = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate                                      = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
            f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate                                        = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
            f_objTickerPlantNSEFAOTouchline.m_nPrevATP                                                  = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose                               = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI                                  = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
            f_objTickerPlantNSEFAOTouchline.m_nIndicatorType                                            = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
            f_objTickerPlantNSEFAOTouchline.m_nFrequency                                                = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
            f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp                                       = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
            f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords                                              = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
            // Copies the same 50 indicator slots as the other overloads, so the same array-length
            // requirement applies.
            for (int i = 0; i < 50; i++)
            {
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues   = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType     = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            }
            // The rolling sums are copied after the indicator loop. Only this overload and the
            // second overload copy them.
            f_objTickerPlantNSEFAOTouchline.m_nSumOf19Days                                              = f_objTickerPlantNSEFAOAdditional.m_nSumOf19Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf49Days                                              = f_objTickerPlantNSEFAOAdditional.m_nSumOf49Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf99Days                                              = f_objTickerPlantNSEFAOAdditional.m_nSumOf99Days;
            f_objTickerPlantNSEFAOTouchline.m_nSumOf199Days                                             = f_objTickerPlantNSEFAOAdditional.m_nSumOf199Days;
            
            return 0;
        }


        #region DCF on Hashtable
        /// <summary>
        /// Inserts a new detail for an unseen key or updates the existing detail in place. The key
        /// uses the touchline's own header segment and instrument type, while
        /// GetNSEFAOTouchlineInfo and DeleteNSEFAOTouchlineInfo always use 4 and 2. An entry added
        /// with other header values is therefore not found by those two methods.
        /// </summary>
        public short AddOrUpdateNSEFAOTouchlineInfo(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            string strNSEFAOTouchlineKey = "";

            // Builds the lookup key from the header's segment ID, the header's instrument type and
            // FTCode. Other fields such as expiry or strike are handled inside
            // CNSEFAOTouchlineDetail.
            if (-1 == CreateKey(
                                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                f_objTickerPlantNSEFAOTouchline.m_nFTCode,
                                ref strNSEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " AddOrUpdateNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)ENUM_ERRORTYPE.ERROR_TYPE_CONTINUE);
                return -1;
            }
            CNSEFAOTouchlineDetail objNSEFAOTouchlineDetail;
            // The existence check comes first because Hashtable.Add throws ArgumentException on a
            // duplicate key. Existing details are updated in place, so references held elsewhere
            // see the change.
            if (1 == IsKeyExist(strNSEFAOTouchlineKey))
            {
                objNSEFAOTouchlineDetail = (CNSEFAOTouchlineDetail)m_objNSEFAOTouchlineInfoHashtable[strNSEFAOTouchlineKey];
                if (objNSEFAOTouchlineDetail != null)
                {
                    objNSEFAOTouchlineDetail.UpdateNSEFAOTouchlineDetail(f_objTickerPlantNSEFAOTouchline);
                }
            }
            else
            {
                // A new detail is filled before it is added, so the table never holds an empty
                // detail for this key.
                objNSEFAOTouchlineDetail = new CNSEFAOTouchlineDetail();
                if (objNSEFAOTouchlineDetail != null)
                {
                    objNSEFAOTouchlineDetail.UpdateNSEFAOTouchlineDetail(f_objTickerPlantNSEFAOTouchline);
                    m_objNSEFAOTouchlineInfoHashtable.Add(strNSEFAOTouchlineKey, objNSEFAOTouchlineDetail);
                }
            }
            // Returns 0 in both the insert and the update case. A key that maps to a null value is
            // skipped without an error.
            return 0;
        }

        /// <summary>
        /// Joins the three integers with '|' separators. For example, segment 4, instrument type 2
        /// and FTCode 35001 give "4|2|35001". The separators keep keys distinct that would
        /// otherwise run together, such as 1,23 and 12,3.
        /// </summary>
        public static short CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            ref String f_strNSEFAOTouchlineKey)
        {
            // Int32.ToString uses the current culture's number format. The values are written
            // without padding, so the keys compare as exact strings.
            f_strNSEFAOTouchlineKey = f_nSegmentId.ToString() + '|'
                                    + f_nInstrumentType.ToString() + '|'
                                    + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is in the table and 0 otherwise. The callers in this class test
        /// for 1 rather than treating the result as a bool.
        /// </summary>
        private short IsKeyExist(String f_strNSEFAOTouchlineKey)
        {
            if (m_objNSEFAOTouchlineInfoHashtable.ContainsKey(f_strNSEFAOTouchlineKey))
            {
                return 1;
            }
            return 0;
        }
        /*
         * Function			:	 Cleanup
         * 
         * Description		:	 This function Cleanup all object created fpr NSE FAO. 
         * 
         * Parameter(I/O)	:	 None
         * 
         * Return Type		:	 short
         * 
         * Return Value		:	  0 = SUCCESS
         * 
         * Modification Log	:	 None
         * 
         */
        public short Cleanup()
        {
            // Calls CleanUp on every detail and then empties the table. Afterwards the object
            // holds no entries and can be filled again through AddOrUpdateNSEFAOTouchlineInfo.
            CNSEFAOTouchlineDetail objNSEFAOTouchlineDetail;

            // The table is cleared only after the loop ends. Changing a Hashtable while
            // enumerating it makes the next MoveNext throw InvalidOperationException.
            System.Collections.IDictionaryEnumerator Enumerator = m_objNSEFAOTouchlineInfoHashtable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                objNSEFAOTouchlineDetail = (CNSEFAOTouchlineDetail)Enumerator.Value;
                if (objNSEFAOTouchlineDetail != null)
                {
                    objNSEFAOTouchlineDetail.CleanUp();
                }
            }
            // Removes every key at once after each detail has been cleaned, so no detail is left
            // in the table without having been cleaned.
            m_objNSEFAOTouchlineInfoHashtable.Clear();
            return 0;
        }



        /// <summary>
        /// Looks up the detail under key "4|2|FTCode" and asks it to copy the record matching
        /// instrument, expiry, strike and option type into the target. Returns -1 when the key is
        /// missing or the detail reports -1. A key whose value is null returns 0 and leaves the
        /// target untouched.
        /// </summary>
        public short GetNSEFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            string strNSEFAOTouchlineKey = "";
            CNSEFAOTouchlineDetail objNSEFAOTouchlineDetail = new CNSEFAOTouchlineDetail();

            // Segment and instrument type are fixed at 4 and 2 rather than passed in, so only
            // FTCode varies in the key used for this lookup.
            if (-1 == CreateKey(4, 2, f_nFTCode, ref strNSEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " GetNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)ENUM_ERRORTYPE.ERROR_TYPE_CONTINUE);
                return -1;
            }

            if (1 == IsKeyExist(strNSEFAOTouchlineKey))
            {
                objNSEFAOTouchlineDetail = (CNSEFAOTouchlineDetail)m_objNSEFAOTouchlineInfoHashtable[strNSEFAOTouchlineKey];
                if (objNSEFAOTouchlineDetail != null)
                {
                    // A result of -1 from the detail means no matching record; it is passed
                    // straight back to the caller. The additional-only overload relies on this to
                    // decide whether to copy identifier bytes from the additional record.
                    if (-1 == objNSEFAOTouchlineDetail.GetNSEFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNSEFAOTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A missing key is reported as -1 without logging, unlike a CreateKey failure.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Wraps AddOrUpdateNSEFAOTouchlineInfo and logs only when it returns -1. Adding and
        /// updating follow the same path, so a call for an unseen key creates a new entry.
        /// </summary>
        public short UpdateNSEFAOTouchlineInfo(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            if (-1 == AddOrUpdateNSEFAOTouchlineInfo(f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineInfo()", " AddOrUpdateNSEFAOTouchlineInfo() Failed.", (short)ENUM_ERRORTYPE.ERROR_TYPE_CONTINUE);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one record from the detail under key "4|2|FTCode" and drops the whole key when
        /// that was the last record. Returns -1 when the key is missing or the detail cannot delete
        /// the record.
        /// </summary>
        public short DeleteNSEFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            string strNSEFAOTouchlineKey = "";
            CNSEFAOTouchlineDetail objNSEFAOTouchlineDetail = new CNSEFAOTouchlineDetail();

            // The same fixed segment 4 and instrument type 2 as in GetNSEFAOTouchlineInfo, so
            // deletes reach only entries whose header held those values when they were added.
            if (-1 == CreateKey(4, 2, f_nFTCode, ref strNSEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " DeleteNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)ENUM_ERRORTYPE.ERROR_TYPE_CONTINUE);
                return -1;
            }



            if (1 == IsKeyExist(strNSEFAOTouchlineKey))
            {
                objNSEFAOTouchlineDetail = (CNSEFAOTouchlineDetail)m_objNSEFAOTouchlineInfoHashtable[strNSEFAOTouchlineKey];
                if (objNSEFAOTouchlineDetail != null)
                {
                    // If the detail reports -1, the method returns at once and does not check the
                    // detail's record count, so the key stays in the table.
                    if (-1 == objNSEFAOTouchlineDetail.DeleteNSEFAOouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
                    {
                        return -1;
                    }

                    // Removing the key once the detail's count reaches 0 means a later
                    // AddOrUpdateNSEFAOTouchlineInfo for the same FTCode creates a fresh detail
                    // instead of reusing an empty one.
                    if (0 == objNSEFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objNSEFAOTouchlineInfoHashtable.Remove(strNSEFAOTouchlineKey);
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Calls CleanUp on each detail but, unlike Cleanup, leaves every key and detail in the
        /// table. It always returns 0.
        /// </summary>
        public short CleanUp()
        {
            CNSEFAOTouchlineDetail objNSEFAOTouchlineDetail;

            System.Collections.IDictionaryEnumerator Enumerator = m_objNSEFAOTouchlineInfoHashtable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                objNSEFAOTouchlineDetail = (CNSEFAOTouchlineDetail)Enumerator.Value;
                // There is no null check here, so a null value in the table would throw
                // NullReferenceException. Cleanup above checks for null before the same call.
                objNSEFAOTouchlineDetail.CleanUp();
            }
            return 0;
        }

        #endregion





    }
}
