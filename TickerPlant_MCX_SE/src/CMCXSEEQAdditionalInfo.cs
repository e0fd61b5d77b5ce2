/*
 * Keeps one in-memory record of extra per-scrip figures (52-week and lifetime highs and lows,
 * previous-day and period figures, indicator values) in a Hashtable keyed by a pipe-joined string
 * of segment, instrument type, FT code, series and market type. The ConvertStructToClassInfo
 * overloads copy feed structs into ticker-plant objects; the first two only fill the object passed
 * in, and AddOrUpdateMCXSEAdditionalDetail is what places such an object in the table. Touchline
 * messages then widen the stored highs and lows, and GetMCXSEAdditionalDetail reads a record back.
 * The store, read and touchline paths build keys with segment 34 and instrument type 3, while the
 * indicator path takes both from the message header, so its records match the others only when the
 * header carries those same values. Most short results use 0 for success and -1 for failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Holds the additional-info table; each key maps to one object, and later calls for the same
    /// key either replace that object or change its fields in place.
    /// </summary>
    class CMCXSEEQAdditionalInfo
    {
        //Key = SegmentId|InstrumentType|FTCode|Series|MarketType
        //Value = Detail of Additional
        Hashtable m_objAdditionalInfoHashtable = new Hashtable();
        #region Public Functions

        /// <summary>
        /// Stores the given object under a key built from its own FT code, series and market type,
        /// with segment 34 and instrument type 3 fixed. An existing entry under that key is
        /// replaced by this object, not merged, so values held only in the old object no longer
        /// come from the table. Returns 0 for both insert and replace.
        /// </summary>
        public short AddOrUpdateMCXSEAdditionalDetail(CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            string m_strMCXSEAdditionalKey = "" ;
            //Create MCXSE EQ Key from FT Code and Series
            if (-1 == CreateKey(34, 3, f_objTickerPlantMCXSEEQAdditional.m_nFTCode, f_objTickerPlantMCXSEEQAdditional.m_btSeries, f_objTickerPlantMCXSEEQAdditional.m_nMarketType, ref m_strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " AddOrUpdateMCXSEAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            // The existence check comes first because Hashtable.Add throws ArgumentException on a
            // duplicate key, while the indexer below overwrites.
            if (1 == IsKeyExist(m_strMCXSEAdditionalKey))
            {
                m_objAdditionalInfoHashtable[m_strMCXSEAdditionalKey] = f_objTickerPlantMCXSEEQAdditional;
                return 0;
            }
            m_objAdditionalInfoHashtable.Add(m_strMCXSEAdditionalKey, f_objTickerPlantMCXSEEQAdditional);
            return 0;
        }
        /// <summary>
        /// Touchline path: it only adjusts a record that already exists and returns -1 when there
        /// is none, so a touchline for a scrip never stored creates nothing. Fields are changed on
        /// the object read from the table; nothing is written back into the table afterwards.
        /// </summary>
        public short AddOrUpdateAdditionalDetail(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline)
        {
            string m_strMCXSEAdditionalKey = "";
            //Create MCXSE EQ Key from FT Code and Series
            if (-1 == CreateKey(34, 3, f_stInfoFeedMCXSEEQTouchline.FTCode, f_stInfoFeedMCXSEEQTouchline.Series, f_stInfoFeedMCXSEEQTouchline.MarketType, ref m_strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " AddOrUpdateMCXSEEQAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(m_strMCXSEAdditionalKey))
            {
                CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional = (CTickerPlantMCXSEEQAdditional)m_objAdditionalInfoHashtable[m_strMCXSEAdditionalKey];
                // A zero or negative high in the message is skipped, so it can never lower or
                // reset the stored highs.
                if (f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice > 0)
                {
                    // A stored zero is never raised here, so zero acts as "no value yet". Example:
                    // stored 1000 and touchline high 1050 give 1050 with a fresh timestamp; stored
                    // 0 stays 0 even with a high of 1050.
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice < f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice)
                        {
                            f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice;
                            // Only the 52-week values get a timestamp; the lifetime values are
                            // changed without one.
                            f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                    }
                    if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice < f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice)
                        {
                            f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice;
                        }
                    }
                }
                // Same rule mirrored for lows: stored 800 with a touchline low of 780 becomes 780,
                // a low of 820 leaves 800, and a stored 0 is left alone.
                if (f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice > 0)
                {
                    if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice > f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice)
                        {
                            f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice;
                            f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                    }
                    if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice != 0)
                    {
                        if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice > f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice)
                        {
                            f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice;
                        }
                    }
                }
                // Returns 0 whether or not any stored value actually changed.
                return 0;
            }
            // Reached only when no record exists for the touchline's key.
            return -1;

        }
        public short DeleteAdditionalInfo(int f_nFTCode, byte[] f_btSeries, short f_nMarketType)
        {
            return 0;
        }

        /// <summary>
        /// Builds the table key and is static so other code can form the same key. Example: segment
        /// 34, instrument 3, FT code 500, series text EQ and market type 1 give "34|3|500|EQ|1",
        /// with the series bytes turned into text by RemoveTrailingNullChar. Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref string f_strScripKey)
        {
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSeries) + '|' + f_nMarketType;
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strMCXSEAdditionalKey)
        {
            if (false == m_objAdditionalInfoHashtable.ContainsKey(f_strMCXSEAdditionalKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Empties the table; objects handed out earlier still exist, but later lookups and
        /// touchline updates miss until records are stored again.
        /// </summary>
        public short CleanUp()
        {
            m_objAdditionalInfoHashtable.Clear();
            return 0;
        }

        #endregion
        /// <summary>
        /// Reads one record using the fixed segment 34 and instrument type 3. On a hit the ref
        /// argument is set to the object held in the table; on a miss it returns -1 and leaves the
        /// ref argument as the caller passed it.
        /// </summary>
        public short GetMCXSEAdditionalDetail(int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            string m_strMCXSEAdditionalKey = "";
            //Create MCXSE EQ Key from FT Code and Series
            if (-1 == CreateKey(34, 3, f_nFTCode, f_btSeries, f_nMarketType, ref m_strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetMCXSEEQAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(m_strMCXSEAdditionalKey))
            {
                f_objTickerPlantMCXSEEQAdditional = (CTickerPlantMCXSEEQAdditional)m_objAdditionalInfoHashtable[m_strMCXSEAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Counts every record, including ones the indicator path stored under other segment or
        /// instrument values.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objAdditionalInfoHashtable.Count;
        }

        #region "Convert structure into class"

        /// <summary>
        /// Fills the given object field by field from an additional-info struct and does not touch
        /// the table. The target's header, m_btMsgVersion (at least 12 bytes), m_btSymbol (at least
        /// 16) and m_btSeries (at least 3) must already exist, and the source arrays must be as
        /// long, or Buffer.BlockCopy throws.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQAdditionalInfo f_stInfoFeedMCXSEEQAdditionalInfo, CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 here rather than taken from the feed header.
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQAdditionalInfo.Symbol, 0, f_objTickerPlantMCXSEEQAdditional.m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQAdditionalInfo.Series, 0, f_objTickerPlantMCXSEEQAdditional.m_btSeries, 0, 3);
            f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nMarketType = f_stInfoFeedMCXSEEQAdditionalInfo.MarketType;
            f_objTickerPlantMCXSEEQAdditional.m_nFTCode = f_stInfoFeedMCXSEEQAdditionalInfo.FTCode;
            f_objTickerPlantMCXSEEQAdditional.m_nUniqueIdentifier = f_stInfoFeedMCXSEEQAdditionalInfo.UniqueIdentifier;
            f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nEPSTTM = f_stInfoFeedMCXSEEQAdditionalInfo.EPSTTM;
            f_objTickerPlantMCXSEEQAdditional.m_nNoOfShare = f_stInfoFeedMCXSEEQAdditionalInfo.NoOfShare;
            f_objTickerPlantMCXSEEQAdditional.m_nBookValue = f_stInfoFeedMCXSEEQAdditionalInfo.BookValue;
            f_objTickerPlantMCXSEEQAdditional.m_nNetSalesTTM = f_stInfoFeedMCXSEEQAdditionalInfo.NetSalesTTM;
            f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowMsgTimeStamp;
            // to ensure correcr brd
            if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice < 0)
            {
                // A negative price from the feed is clamped to 0, e.g. -5 becomes 0. Because the
                // touchline path never moves a stored zero, a clamped value stays 0 until another
                // additional-info message sets it.
                f_objTickerPlantMCXSEEQAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantMCXSEEQAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantMCXSEEQAdditional.m_nLifeTimeLowPrice = 0;
            }
            // The previous-day, week and month figures below are copied as sent, with no clamping.
            f_objTickerPlantMCXSEEQAdditional.m_nPrevLTP = f_stInfoFeedMCXSEEQAdditionalInfo.PrevLTP;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXSEEQAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevLowPrice = f_stInfoFeedMCXSEEQAdditionalInfo.PrevLowPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevHighPrice = f_stInfoFeedMCXSEEQAdditionalInfo.PrevHighPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXSEEQAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevATP = f_stInfoFeedMCXSEEQAdditionalInfo.PrevATP;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevWAP = f_stInfoFeedMCXSEEQAdditionalInfo.PrevWAP;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevNoOfTrades = f_stInfoFeedMCXSEEQAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradedQty = f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantMCXSEEQAdditional.m_nPrevTotalTradeValue = f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantMCXSEEQAdditional.m_nWeekTotalTradedQty = f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantMCXSEEQAdditional.m_nWeekTotalTradeValue = f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantMCXSEEQAdditional.m_nWeekClosePrice = f_stInfoFeedMCXSEEQAdditionalInfo.WeekClosePrice;
            f_objTickerPlantMCXSEEQAdditional.m_nWeekHighPrice = f_stInfoFeedMCXSEEQAdditionalInfo.WeekHighPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nWeekLowPrice = f_stInfoFeedMCXSEEQAdditionalInfo.WeekLowPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nMonthHighPrice = f_stInfoFeedMCXSEEQAdditionalInfo.MonthHighPrice;
            f_objTickerPlantMCXSEEQAdditional.m_nMonthLowPrice = f_stInfoFeedMCXSEEQAdditionalInfo.MonthLowPrice;
            // The decimal locator is copied alongside the prices; no price here is scaled by it.
            f_objTickerPlantMCXSEEQAdditional.m_nDecimalLocator = f_stInfoFeedMCXSEEQAdditionalInfo.DecimalLocator;
            f_objTickerPlantMCXSEEQAdditional.m_nLowerCircuitLimit = f_stInfoFeedMCXSEEQAdditionalInfo.LowerCircuitLimit;
            f_objTickerPlantMCXSEEQAdditional.m_nUpperCircuitLimit = f_stInfoFeedMCXSEEQAdditionalInfo.UpperCircuitLimit;
            return 0;
        }
        /// <summary>
        /// Index overload: same field copy and clamping, into an index object with a 21-byte index
        /// name. It has no series or market type and no method here stores it in the table.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQIndexAdditionalInfo f_stInfoFeedMCXSEEQIndexAdditionalInfo, CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditional)
        {
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed at 90038 here instead of being taken from the feed header.
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90038;
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantMCXSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            Buffer.BlockCopy(f_stInfoFeedMCXSEEQIndexAdditionalInfo.IndexName, 0, f_objTickerPlantMCXSEEQIndexAdditional.m_btIndexName, 0, 21);
            f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nFTCode = f_stInfoFeedMCXSEEQIndexAdditionalInfo.FTCode;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowPrice;
            // to ensure correcr brd
            if (f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantMCXSEEQIndexAdditional.m_nLifeTimeLowPrice = 0;
            }
            // The remaining index figures and timestamps are copied as sent without clamping.
            f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevHighPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevHighPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevLowPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevLowPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeekClosePrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekClosePrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeekHighPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekHighPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeekLowPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekLowPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nMonthHighPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthHighPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nMonthLowPrice = f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthLowPrice;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nDecimalLocator = f_stInfoFeedMCXSEEQIndexAdditionalInfo.DecimalLocator;
            f_objTickerPlantMCXSEEQIndexAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXSEEQIndexAdditionalInfo.PreviousToPreviousDayClose;
            return 0;
        }
        #endregion

        /// <summary>
        /// Indicator path: looks up, fills and stores in one call. The key uses the segment and
        /// instrument type from the message header. When a record exists, the ref argument is
        /// redirected to it so indicator values land on the stored object and its other fields
        /// stay; otherwise the caller's object, which must be non-null with a header and a series
        /// array of at least 3 bytes, gets its identity fields and becomes the new record.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQIndicatorResponseMsg f_stInfoFeedMCXSEEQIndicatorResponseMsg,ref CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            string m_strMCXSEAdditionalKey = "";
            //Create MCXSE EQ Key from FT Code and Series
            if (-1 == CreateKey(f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId,f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedMCXSEEQIndicatorResponseMsg.FTCode ,f_stInfoFeedMCXSEEQIndicatorResponseMsg.Series,f_stInfoFeedMCXSEEQIndicatorResponseMsg.MarketType, ref m_strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(m_strMCXSEAdditionalKey))
            {
                // From here on the caller's ref points at the stored record, even if the range
                // check below then fails.
                f_objTickerPlantMCXSEEQAdditional = (CTickerPlantMCXSEEQAdditional)m_objAdditionalInfoHashtable[m_strMCXSEAdditionalKey];
                
            }
            else
            {                
                // A new record gets only header, series, market type and FT code; symbol and price
                // fields stay as the caller's object had them.
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;
                Buffer.BlockCopy(f_stInfoFeedMCXSEEQIndicatorResponseMsg.Series, 0, f_objTickerPlantMCXSEEQAdditional.m_btSeries, 0, 3);
                f_objTickerPlantMCXSEEQAdditional.m_nMarketType = f_stInfoFeedMCXSEEQIndicatorResponseMsg.MarketType;
                f_objTickerPlantMCXSEEQAdditional.m_nFTCode = f_stInfoFeedMCXSEEQIndicatorResponseMsg.FTCode;
                
            }
            // Accepts NoOfRecords only from 0 up to the smaller of the two array lengths; e.g. 5
            // records with a 10-element source and a 4-element target are rejected. On rejection
            // nothing is stored and no indicator field is changed.
            if (f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords < 0 || f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues == null || f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues == null || f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords > f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues.Length || f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords > f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues.Length)
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "     ConvertStructToClassInfo()", " NoOfRecords out of range.", 17);
                return -1;
            }
            // These fields are written only after validation, so a rejected message leaves the
            // record unchanged.
            f_objTickerPlantMCXSEEQAdditional.m_nIndicatorType = f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantMCXSEEQAdditional.m_nFrequency = f_stInfoFeedMCXSEEQIndicatorResponseMsg.Frequency;
            f_objTickerPlantMCXSEEQAdditional.m_nReferenceTimeStamp = f_stInfoFeedMCXSEEQIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantMCXSEEQAdditional.m_nNoOfRecords = f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords;
            // Copies just the first NoOfRecords entries; entries at higher indexes keep whatever
            // an earlier message left there.
            for(int i=0;i<f_objTickerPlantMCXSEEQAdditional.m_nNoOfRecords;i++)
            {
                
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorValues;
                f_objTickerPlantMCXSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorType;
            }
            // Checked again to choose between indexer and Add: when found, the same object read
            // above is put back; when not, Add inserts the caller's object and cannot meet a
            // duplicate key.
            if (1 == IsKeyExist(m_strMCXSEAdditionalKey))
            {
                m_objAdditionalInfoHashtable[m_strMCXSEAdditionalKey] = f_objTickerPlantMCXSEEQAdditional;                
            }
            else
            {
                m_objAdditionalInfoHashtable.Add(m_strMCXSEAdditionalKey, f_objTickerPlantMCXSEEQAdditional);
            }
            // Returns 0 for both an updated and a newly added record.
            return 0;

        }

    }
}
