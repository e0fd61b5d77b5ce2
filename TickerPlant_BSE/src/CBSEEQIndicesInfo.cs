/*
 * Converts BSE equity index records from the info-feed struct into terminal objects and keeps one
 * stored detail per segment, instrument type and FT code in a hashtable. One conversion overload
 * copies fields one to one. The other also merges stored extra data with today's high and low to
 * produce 52-week, lifetime, calendar-week and month ranges, and passes stored previous-day values
 * and rolling sums through unchanged. AddorUpdateBSEIndicesInfo, GetBSEIndicesInfoRecord and
 * DeleteBSEEIndicesRecord all locate entries through the string built by CreateKey, so a record is
 * found only with the same three values it was stored under. The hashtable is the only shared
 * state, and Cleanup or Clear empties it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
public class CBSEEQIndicesInfo
{
        /// <summary>
        /// Maps "segment|instrument|FTCode" strings from CreateKey to CBSEEQIndicesDetail objects.
        /// It is non-generic, so every read casts the value back. Entries are added only by
        /// AddorUpdateBSEIndicesInfo and removed by DeleteBSEEIndicesRecord, Cleanup or Clear.
        /// </summary>
        Hashtable m_objBSEIndicesInfoHashTable = new Hashtable();
        /// <summary>
        /// Plain conversion: header and reply fields are copied one to one with no derived values.
        /// The target's header and reply objects must already exist, since they are written through
        /// rather than created. The method returns 0 on every path.
        /// </summary>
        public short ConvertStructToClassInfo(
                                              tagInfoFeedBSEEQIndicesInfo f_stInfoFeedBSEEQIndicesInfo,
                                              CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo
                                             )
        {

            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.SegmentId;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed at 3 rather than taken from the feed header, so every
            // converted record carries the same code whatever the feed sent.
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 3;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgLength;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The version bytes are copied only when the feed supplies an array; otherwise the
            // target keeps whatever version bytes it already held. Twelve bytes are copied, so
            // both arrays must hold at least 12.
            if(f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgVersion, 0,
                                 f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                 12);

            // Buffer.BlockCopy throws if the source name is null or if either array is shorter
            // than 21 bytes.
            Buffer.BlockCopy(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexName, 0, f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 21);
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.CloseIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexCode;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.NumberOfScrips;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.PreviousCloseIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyHigh;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyLow;
            return 0;
        }
        /// <summary>
        /// Performs the same base copy as the first overload, then combines the stored values in
        /// the additional object with today's high and low. The target then carries updated
        /// extremes, the stored previous-day figures and the stored rolling sums. The method
        /// returns 0 on every path.
        /// </summary>
        public short ConvertStructToClassInfo(
                                            tagInfoFeedBSEEQIndicesInfo f_stInfoFeedBSEEQIndicesInfo,
                                            CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional,
                                            CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo
                                           )
        {

            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.SegmentId;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 3;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgLength;
            f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader.MsgVersion, 0,
                                 f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                 12);

            Buffer.BlockCopy(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexName, 0, f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 21);
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.CloseIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexCode;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.NumberOfScrips;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.PreviousCloseIndexValue;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyHigh;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyLow;

            // Today's high is used only when it is positive. A zero or negative high leaves the
            // stored 52-week and lifetime highs to pass through unchanged.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh > 0)
            {
                // A stored 52-week high of 0 is treated as unset, so the stored 0 is copied
                // instead of today's high. Example: stored 1500 with today 1520 gives 1520 and the
                // current time stamp; stored 1550 gives 1550 with the stored time stamp.
                if ((f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice != 0) && (f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh))
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp;
                }

                // The lifetime high follows the same rule, decided independently of the 52-week
                // result. Example: stored lifetime 1600 with today 1520 keeps 1600 and its stored
                // time stamp.
                if ((f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice != 0) && (f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh))
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                // Only the prices are assigned in this branch. The high time stamps in the target
                // are not written here and keep whatever values the target already held.
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice;
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice;
            }

            // Mirrors the high logic for lows: the stored value is replaced only when it is
            // nonzero and above today's low. Example: stored 1400 with today 1380 gives 1380 and
            // the current time stamp.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow > 0)
            {
                if ((f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow))
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp;
                }

                // The lifetime low uses the same nonzero and greater-than test on its own stored
                // value.
                if ((f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice != 0) && (f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow))
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice;
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                // As with the highs, only the low prices are copied here, and the low time stamps
                // in the target are left unchanged.
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice;
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice;
            }

            // The previous-day high, low, open and volume, and the close from the day before that,
            // come straight from the additional object; today's feed does not affect them.
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevHigh = f_objTickerPlantBSEEQIndexAdditional.m_nPrevHigh;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevLow = f_objTickerPlantBSEEQIndexAdditional.m_nPrevLow;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevOpen = f_objTickerPlantBSEEQIndexAdditional.m_nPrevOpen;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevVolume = f_objTickerPlantBSEEQIndexAdditional.m_nPrevVolume;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousToPreviousDayClose = f_objTickerPlantBSEEQIndexAdditional.m_nPreviousToPreviousDayClose;

            // Unlike the 52-week high, there is no zero test here. Example: a stored calendar-week
            // high of 0 with today 1520 gives 1520, because 0 < 1520.
            if(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh>0)
            {
                if (f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkHighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkHighPrice;
                }
            }
            else
            {
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkHighPrice;
            }
            // The stored calendar-week low is replaced only when it is greater than today's
            // positive low. Example: stored 1400 with today 1380 gives 1380; stored 1350 keeps
            // 1350.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow > 0)
            {
                if (f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkLowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkLowPrice;
                }
            }
            else
            {
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkLowPrice;
            }
            // While the stored weekly open is 0, today's open index value from the feed is used
            // instead. Example: stored 0 with feed open 1450 gives 1450.
            if (f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkOpenPrice != 0)
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkOpenPrice;
            
            else
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue;

            // The weekly close field receives the previous week's close from the additional
            // object, not any value from today's feed.
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkClosePrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnPrevWkClosePrice;


            // The month open uses the same fallback as the weekly open: the stored value if
            // nonzero, otherwise today's open from the feed.
            if (f_objTickerPlantBSEEQIndexAdditional.m_nMonthOpenPrice != 0)
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthOpenPrice;
            else
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue;
            
            // The month close field is filled from the previous month's close held in the
            // additional object.
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthClosePrice = f_objTickerPlantBSEEQIndexAdditional.m_nPrevMonthClosePrice;


            // The month high uses the same comparison as the calendar-week high, with no zero test
            // on the stored value. Example: stored 1500 with today 1520 gives 1520.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh > 0)
            {
                if (f_objTickerPlantBSEEQIndexAdditional.m_nMonthHighPrice < f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthHighPrice;
                }
            }
            else
            {
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthHighPrice;
            }

            // The month low is replaced only when the stored value is greater than today's
            // positive low; otherwise the stored value is kept.
            if (f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow > 0)
            {
                if (f_objTickerPlantBSEEQIndexAdditional.m_nMonthLowPrice > f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
                }
                else
                {
                    f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthLowPrice;
                }
            }
            else
            {
                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthLowPrice;
            }

            // The 19-, 49-, 99- and 199-day sums are copied exactly as stored. This method does
            // not add today's value to them.
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf19Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf19Days;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf49Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf49Days;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf99Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf99Days;
            f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf199Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf199Days;

            // The 25 bytes copied here from the additional object overwrite the start of the name
            // already copied from the feed, so the stored name is the one that remains. Both
            // arrays need at least 25 bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEEQIndexAdditional.m_btIndexName, 0, f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 25);

            return 0;

        }

        /// <summary>
        /// Returns 1 or 0 rather than a bool, and callers compare against those exact values.
        /// </summary>
        short IsKeyExist(String f_strBSEIndicesInfoKey)
        {
            if (m_objBSEIndicesInfoHashTable.ContainsKey(f_strBSEIndicesInfoKey))
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Upserts a converted record. The key comes from the header's segment and instrument type
        /// and the reply's FT code. An existing detail is updated in place; otherwise a new detail
        /// is filled and added. The method returns -1 only if CreateKey reports -1, and otherwise
        /// returns 0.
        /// </summary>
        public short AddorUpdateBSEIndicesInfo(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            String strBSEIndicesInfoKey = "";
            if (-1 == CreateKey(
                                f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode,
                                ref strBSEIndicesInfoKey))
            {
                CErrorLog.WriteLog("BSEIndicesInfo.cs", "AddorUpdateBSEIndicesInfo()", "CreateKey() Failed.", 5);
                return -1;
            }

            // The existence check must come before Add, because Hashtable.Add throws on a
            // duplicate key.
            if (1 == IsKeyExist(strBSEIndicesInfoKey))
            {
                CBSEEQIndicesDetail objBSEEQIndicesDetail = (CBSEEQIndicesDetail)m_objBSEIndicesInfoHashTable[strBSEIndicesInfoKey];
                // If a key maps to null, nothing is updated and the method still returns 0.
                if (objBSEEQIndicesDetail != null)
                    objBSEEQIndicesDetail.UpdateBSEIndicesInfo(f_objTerminalBSEEQIndicesInfo);
            }
            else
            {
                // Add as new
                CBSEEQIndicesDetail objBSEEQIndicesDetail = new CBSEEQIndicesDetail();
                if (objBSEEQIndicesDetail != null)
                {
                    objBSEEQIndicesDetail.UpdateBSEIndicesInfo(f_objTerminalBSEEQIndicesInfo);
                    m_objBSEIndicesInfoHashTable.Add(strBSEIndicesInfoKey, objBSEEQIndicesDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the key by joining the three numbers with '|'. Example: segment 3, instrument
        /// type 1 and FT code 12 give "3|1|12". The separator keeps a pair such as 1 and 23
        /// distinct from 12 and 3. The method overwrites the ref string and returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strBSEEIndicesInfoKey)
        {

            f_strBSEEIndicesInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Empties the whole table and returns 0, so every later lookup reports the record as
        /// absent until it is added again.
        /// </summary>
        public short Cleanup()
        {
            m_objBSEIndicesInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up a record by the same three values used to store it. The flag is set to 1 when
        /// the key exists and to 0 when it does not. The target is filled by the stored detail only
        /// when the key is found. The method returns -1 if building the key or reading the detail
        /// returns -1.
        /// </summary>
        public short GetBSEIndicesInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFtCode,
                                                     ref short f_nExistsFlag, CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            String strBSEIndicesInfoKey = "";
            if (-1 == CreateKey(f_nSegmentId,
                                f_nInstrumentType,
                                f_nFtCode,
                                ref strBSEIndicesInfoKey))
            {
                CErrorLog.WriteLog("BSEIndicesInfo.cs", " GetBSEIndicesInfoRecord()", " CreateKey() Failed.", 5);
                return -1;
            }

            if (1 == IsKeyExist(strBSEIndicesInfoKey))
            {
                // The flag is set before the read, so a failed read still reports that the key
                // exists.
                f_nExistsFlag = 1;
                CBSEEQIndicesDetail objBSEEQIndicesDetail = (CBSEEQIndicesDetail)m_objBSEIndicesInfoHashTable[strBSEIndicesInfoKey];
                if ((objBSEEQIndicesDetail != null) && (-1 == objBSEEQIndicesDetail.GetBSEEQIndicesInfo(f_objTerminalBSEEQIndicesInfo)))
                {
                    return -1;
                }

            }
            else
            {
                // When the key is missing, the target object is left untouched and the method
                // returns 0, so callers must check the flag rather than the return value.
                f_nExistsFlag = 0;
            }
            return 0;
        }

        /// <summary>
        /// Deletes by FT code alone. The key uses a fixed segment 3 and instrument type 1, so only
        /// records stored under those header values can be removed here. Example: FT code 12
        /// removes "3|1|12". A missing key returns -1.
        /// </summary>
        public short DeleteBSEEIndicesRecord(int f_nFtCode)
        {
            String strBSEIndicesInfoKey = "";
            if (-1 == CreateKey(
                                3,
                                1,
                                f_nFtCode,
                                ref strBSEIndicesInfoKey))
            {
                CErrorLog.WriteLog("BSEIndicesInfo.cs", "DeleteBSEEIndicesRecord()", "CreateKey() Failed.", 5);
                return -1;
            }
            if (0 == IsKeyExist(strBSEIndicesInfoKey))
            {
                return -1;
            }
            else
            {
                m_objBSEIndicesInfoHashTable.Remove(strBSEIndicesInfoKey);
            }


            return 0;
        }

        /// <summary>
        /// Empties the table like Cleanup but returns nothing; the Count check skips the call when
        /// the table is already empty.
        /// </summary>
        public void Clear()
        {
            if (m_objBSEIndicesInfoHashTable.Count != 0)
            {
                m_objBSEIndicesInfoHashTable.Clear();
            }
        }

}
}
