/*
 * Keeps an in-memory table of additional-detail objects for international forex instruments, keyed
 * by a string that CreateKey builds from segment, instrument type, FT code and exchange symbol.
 * Whole objects enter the table through the object overload of
 * AddOrUpdateINTL_FOREXAdditionalDetail. The touchline overload only widens the 52-week and
 * lifetime highs and lows of an object already stored, changing it in place.
 * ConvertStructToClassInfo fills an object from a feed struct but does not touch the table. Get,
 * delete and the touchline update return 0 on success and -1 when the key is absent, and CleanUp
 * empties the table they all share.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXAdditionalInfo
    {
        /// <summary>
        /// Maps each key string to a CTickerPlantIntlFOREXAddditional reference. Values are the
        /// caller's own objects, so a change made through a stored object, or through one handed
        /// out by GetINTL_FOREXAdditionalDetail, shows up in the table.
        /// </summary>
        Hashtable m_objINTL_FOREXAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Folds one touchline's day high and low into the stored extremes. The key always uses the
        /// INTL_FOREX segment and SPTCUR type, whatever the touchline's header says. This overload
        /// never adds: with no stored entry it returns -1 and drops the touchline, so the object
        /// overload has to store the instrument first.
        /// </summary>
        public short AddOrUpdateINTL_FOREXAdditionalDetail(tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline)
        {
            string strINTL_FOREXAdditionalKey = "";

            if (-1 == CreateKey((int)SegmentName.INTL_FOREX, (int)InstrumentCategory.SPTCUR, f_stInfoFeedIntlFOREXTouchline.FTCode, f_stInfoFeedIntlFOREXTouchline.ExchangeSymbol, ref strINTL_FOREXAdditionalKey))
            {
                CErrorLog.WriteLog("INTL_FOREXAdditionalInfo.cs", "AddOrUpdateINTL_FOREXAdditionalDetail()", "CreateKey() Failed.", (short)ErrorLevel.High);
                return -1;
            }

            if (1 == IsKeyExist(strINTL_FOREXAdditionalKey))
            {
                CTickerPlantIntlFOREXAddditional objTickerPlantIntlFOREXAddditional;
                // The cast yields the stored object itself, so the assignments below change the
                // table's entry without writing it back.
                objTickerPlantIntlFOREXAddditional = (CTickerPlantIntlFOREXAddditional)m_objINTL_FOREXAdditionalInfoHashtable[strINTL_FOREXAdditionalKey];

                // A HighRate of zero or less leaves every stored high untouched.
                if (f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate > 0)
                {
                    // A stored 0 is never replaced, so tracking only starts once a nonzero value
                    // has been seeded. Example: stored 1500 and HighRate 1520 give 1520 with the
                    // current time stamp, while HighRate 1490 keeps 1500 and its old stamp.
                    if ((objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice != 0) && (objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice < f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate))
                    {
                        objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
                        objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }

                    // The lifetime high follows the same rule but has no time stamp to refresh.
                    if ((objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice != 0) && (objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice < f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate))
                    {
                        objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
                    }
                }

                if (f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate > 0)
                {
                    // This mirrors the high rule with the comparison reversed: stored 1200 and
                    // LowRate 1180 give 1180 and a new stamp, and a stored 0 stays 0.
                    if ((objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice != 0) && (objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice > f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate))
                    {
                        objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
                        objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if ((objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice != 0) && (objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice > f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate))
                    {
                        objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
                    }
                }

                return 0;
            }

            return -1;
        }
        /// <summary>
        /// Stores the given object reference under its key, replacing any existing entry or adding
        /// a new one, and returns 0 either way. The key again fixes INTL_FOREX and SPTCUR and reads
        /// only the FT code and exchange symbol from the object.
        /// </summary>
        public short AddOrUpdateINTL_FOREXAdditionalDetail(CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            string strINTL_FOREXAdditionalKey = "";

            if (-1 == CreateKey((int)SegmentName.INTL_FOREX, (int)InstrumentCategory.SPTCUR, f_objTickerPlantIntlFOREXAddditional.m_nFTCode, f_objTickerPlantIntlFOREXAddditional.m_btExchangeSymbol, ref strINTL_FOREXAdditionalKey))
            {
                CErrorLog.WriteLog("INTL_FOREXAdditionalInfo.cs", "AddOrUpdateINTL_FOREXAdditionalDetail()", "CreateKey() Failed.", (short)ErrorLevel.High);
                return -1;
            }

            if (1 == IsKeyExist(strINTL_FOREXAdditionalKey))
            {
                m_objINTL_FOREXAdditionalInfoHashtable[strINTL_FOREXAdditionalKey] = f_objTickerPlantIntlFOREXAddditional;
                return 0;
            }
            m_objINTL_FOREXAdditionalInfoHashtable.Add(strINTL_FOREXAdditionalKey, f_objTickerPlantIntlFOREXAddditional);
            return 0;
        }

        /// <summary>
        /// Unlike the other members, this takes segment and instrument type from the caller. It
        /// therefore reaches entries stored by the add methods only when those values are
        /// INTL_FOREX and SPTCUR. Returns -1 if the key is absent and 0 otherwise.
        /// </summary>
        public short DeleteINTL_FOREXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strINTL_FOREXAdditionalKey = "";
            CTickerPlantIntlFOREXAddditional objTickerPlantIntlFOREXAddditional = new CTickerPlantIntlFOREXAddditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strINTL_FOREXAdditionalKey))
            {
                CErrorLog.WriteLog("INTL_FOREXAdditionalInfo.cs", " DeleteINTL_FOREXAdditionalInfo()", " CreateKey() Failed.", (short)ErrorLevel.High);
                return -1;
            }

            if (1 == IsKeyExist(strINTL_FOREXAdditionalKey))
            {
                objTickerPlantIntlFOREXAddditional = (CTickerPlantIntlFOREXAddditional)m_objINTL_FOREXAdditionalInfoHashtable[strINTL_FOREXAdditionalKey];
                if (null != objTickerPlantIntlFOREXAddditional)
                {
                    m_objINTL_FOREXAdditionalInfoHashtable.Remove(strINTL_FOREXAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the table key by joining segment id, instrument type, FT code and the text
        /// CCommonFunctions.RemoveTrailingNullChar makes from the exchange symbol, with '|' between
        /// each. Example: 4, 2, 1001 and a symbol yielding EURUSD give "4|2|1001|EURUSD". The
        /// separators keep fields apart, so FT code 11 with symbol 1A and FT code 111 with symbol A
        /// give different keys. The key is written to the ref parameter.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXFwdAdditionalKey)
        {
            f_strIntlFOREXFwdAdditionalKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when it is not; callers compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strINTL_FOREXAdditionalKey)
        {
            if (false == m_objINTL_FOREXAdditionalInfoHashtable.ContainsKey(f_strINTL_FOREXAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every entry from the table; references that callers still hold keep pointing at
        /// the same objects.
        /// </summary>
        public short CleanUp()
        {
            m_objINTL_FOREXAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Hands back the stored object itself through the ref parameter, so the caller's edits
        /// change the table entry. On a missing key it returns -1 and leaves the ref argument as it
        /// was.
        /// </summary>
        public short GetINTL_FOREXAdditionalDetail(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            string strINTL_FOREXAdditionalKey = "";

            if (-1 == CreateKey((int)SegmentName.INTL_FOREX, (int)InstrumentCategory.SPTCUR, f_nFTCode, f_btExchangeSymbol, ref strINTL_FOREXAdditionalKey))
            {
                CErrorLog.WriteLog("INTL_FOREXAdditionalInfo.cs", " GetINTL_FOREXAdditionalDetail()", " CreateKey() Failed.", (short)ErrorLevel.High);
                return -1;
            }

            if (1 == IsKeyExist(strINTL_FOREXAdditionalKey))
            {
                f_objTickerPlantIntlFOREXAddditional = (CTickerPlantIntlFOREXAddditional)m_objINTL_FOREXAdditionalInfoHashtable[strINTL_FOREXAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objINTL_FOREXAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Copies an additional-info feed struct field by field into the given object, whose
        /// header, version array and symbol arrays must already exist. The message code is set to
        /// AdditionalDetailData rather than read from the feed. Nothing is stored in the table
        /// here.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedIntlFOREXAdditionalInfo f_stInfoFeedIntlFOREXAdditionalInfo, CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)MsgCode.AdditionalDetailData;
            f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy moves exactly 12 bytes and throws if either array is null or
            // shorter; the 21-byte symbol copies below behave the same way.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantIntlFOREXAddditional.m_nFTCode = f_stInfoFeedIntlFOREXAdditionalInfo.FTCode;

            Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.Symbol, 0, f_objTickerPlantIntlFOREXAddditional.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXAddditional.m_btExchangeSymbol, 0, 21);

            f_objTickerPlantIntlFOREXAddditional.m_nPriceMultiplier = f_stInfoFeedIntlFOREXAdditionalInfo.PriceMultiplier;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevLTP = f_stInfoFeedIntlFOREXAdditionalInfo.PrevLTP;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevOpenPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevHighPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevLowPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevClosePrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevClosePrice;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevNoOfTrades = f_stInfoFeedIntlFOREXAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradedQty = f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradeValue = f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradedQty = f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradeValue = f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantIntlFOREXAddditional.m_nWeekClosePrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekClosePrice;
            f_objTickerPlantIntlFOREXAddditional.m_nWeekHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekHighPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nWeekLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekLowPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nMonthHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.MonthHighPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nMonthLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.MonthLowPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeLowPrice;

            // The 52-week stamps come straight from the feed, and a later touchline update
            // refreshes them only when it raises the high or lowers the low.
            f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp;
            return 0;
        }
    }
}
