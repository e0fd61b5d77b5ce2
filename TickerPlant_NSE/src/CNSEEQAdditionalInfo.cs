/*
 * Keeps one additional-info record per NSE equity scrip in a Hashtable keyed by the string that
 * CreateKey builds from FTCode and series text. Full records come from the feed's additional-info
 * struct through the first ConvertStructToClassInfo and are stored by the object overload of
 * AddOrUpdateNSEEQAdditionalDetail. The three touchline overloads only widen the 52-week and
 * lifetime extremes of records already stored, and they never create one. The indicator overload
 * of ConvertStructToClassInfo both converts and stores, merging indicator values into an existing
 * record when there is one. Most methods return 0 for success and -1 for a missing record.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Each instance owns its own table, and only CreateKey is static, so two instances hold
    /// separate record sets.
    /// </summary>
    public class CNSEEQAdditionalInfo
    {
        /// <summary>
        /// Values are read back by casting to CTickerPlantNSEEQAdditional. Hashtable.Add throws
        /// ArgumentException on a key it already holds, which is why every writer here calls
        /// IsKeyExist before choosing between Add and the indexer.
        /// </summary>
        private Hashtable m_objNSEEQAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Keys the record from its own m_nFTCode and m_btSeries, so those fields must already be
        /// filled, for example by the first ConvertStructToClassInfo. The table keeps the object
        /// that was passed in, and a later insert for the same key replaces the whole previous
        /// record. It returns 0 for both insert and replace.
        /// </summary>
        public short AddOrUpdateNSEEQAdditionalDetail(CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            string l_strNSEEQAdditionalKey = "";
            // Segment 4 and instrument type 1 are fixed here. The market type is passed but does
            // not take part in the key that CreateKey builds.
            if (-1 == CreateKey(4, 1, f_objTickerPlantNSEEQAdditional.m_nFTCode, f_objTickerPlantNSEEQAdditional.m_btSeries, f_objTickerPlantNSEEQAdditional.m_btMarketType, ref l_strNSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " AddOrUpdateNSEEQAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            // An existing key goes through the indexer, which overwrites. Calling Add for that key
            // would throw.
            if(1 == IsKeyExist(l_strNSEEQAdditionalKey))
            {
                // The old record is dropped whole, including any indicator values that the
                // indicator overload of ConvertStructToClassInfo merged into it, unless the new
                // object carries them too.
                m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalKey] = f_objTickerPlantNSEEQAdditional;
                return 0;
            }
            m_objNSEEQAdditionalInfoHashtable.Add(l_strNSEEQAdditionalKey, f_objTickerPlantNSEEQAdditional);
            return 0;
        }

        /// <summary>
        /// Uses touchline OHLC to widen the stored extremes. It needs a record that is already
        /// stored, and it returns -1 without creating one when the key is missing, so touchlines
        /// that arrive before the additional info have no effect.
        /// </summary>
        public short AddOrUpdateNSEEQAdditionalDetail(tagInfoFeedNSEEQTouchline f_stInfoFeedNSEEQTouchline)
        {
            string l_strNSEEQAdditionalKey = "";
            if (-1 == CreateKey(4, 1, f_stInfoFeedNSEEQTouchline.FTCode, f_stInfoFeedNSEEQTouchline.Series, f_stInfoFeedNSEEQTouchline.MarketType, ref l_strNSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " AddOrUpdateNSEEQAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            if (1 == IsKeyExist(l_strNSEEQAdditionalKey))
            {
                // The fetched record is changed in place and is not written back. Because the
                // table holds this same object, the changes show up in later lookups.
                CTickerPlantNSEEQAdditional l_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalKey];
                // A high of 0 or below means the message carries no high, so both high extremes
                // are left alone.
                if (f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice > 0)
                {
                    // A stored value of 0 counts as unknown and is never seeded from a touchline.
                    // For example, a stored 150000 with a day high of 152500 becomes 152500, but a
                    // stored 0 stays 0.
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice;
                        // The timestamp is the current time from CCommonFunctions, not the time
                        // carried in the feed message.
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    // Checked on its own, apart from the 52-week high, so a single high can raise
                    // both extremes at once.
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                // This mirrors the high logic. Only a positive low is considered, and a stored low
                // moves only downward.
                if (f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice > 0)
                {
                    // For example, a stored 52-week low of 98000 with a day low of 97550 becomes
                    // 97550. A stored 0 is left untouched.
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                // Returns 0 whenever the record exists, even if no extreme changed.
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Follows the same rules as the touchline overload above, reading FTCode, Series,
        /// MarketType and InfoFeedNSEEQOHLC from the MD5 touchline struct.
        /// </summary>
        public short AddOrUpdateNSEEQAdditionalDetail(tagInfoFeedNSEEQMD5Touchline f_stInfoFeedNSEEQMD5Touchline)
        {
            string l_strNSEEQAdditionalKey = "";
            if (-1 == CreateKey(4, 1, f_stInfoFeedNSEEQMD5Touchline.FTCode, f_stInfoFeedNSEEQMD5Touchline.Series, f_stInfoFeedNSEEQMD5Touchline.MarketType, ref l_strNSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " AddOrUpdateNSEEQAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            // A missing record gives -1 and nothing is created.
            if (1 == IsKeyExist(l_strNSEEQAdditionalKey))
            {
                CTickerPlantNSEEQAdditional l_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalKey];
                // Only positive prices are compared. Stored zeros stay zero, and each updated
                // extreme is stamped with the current time.
                if (f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice > 0)
                {
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice;
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                if (f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice > 0)
                {
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Follows the same rules as the touchline overload, applied to the MD20 touchline struct's
        /// OHLC.
        /// </summary>
        public short AddOrUpdateNSEEQAdditionalDetail(tagInfoFeedNSEEQMD20Touchline f_stInfoFeedNSEEQMD20Touchline)
        {
            string l_strNSEEQAdditionalKey = "";
            if (-1 == CreateKey(4, 1, f_stInfoFeedNSEEQMD20Touchline.FTCode, f_stInfoFeedNSEEQMD20Touchline.Series, f_stInfoFeedNSEEQMD20Touchline.MarketType, ref l_strNSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " AddOrUpdateNSEEQAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            // A missing record gives -1, and no record is added.
            if (1 == IsKeyExist(l_strNSEEQAdditionalKey))
            {
                CTickerPlantNSEEQAdditional l_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalKey];
                // Highs raise and lows lower only nonzero stored extremes, as in the touchline
                // overload.
                if (f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice > 0)
                {
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice;
                        l_objTickerPlantNSEEQAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                if (f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice > 0)
                {
                    if (l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice != 0 && l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice;
                        l_objTickerPlantNSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                return 0;
            }
            return -1;
        }
  
        /// <summary>
        /// Removes one scrip's record by FTCode and series. It returns -1 when no record has that
        /// key, and 0 otherwise.
        /// </summary>
        public short DeleteNSEEQAdditionalInfo(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType)
        {
            string l_strNSEEQAdditionalScripKey = "";
            CTickerPlantNSEEQAdditional l_objTickerPlantNSEEQAdditional = new CTickerPlantNSEEQAdditional();
            if (-1 == CreateKey(4, 1, f_nFTCode, f_btSeries, f_btMarketType, ref l_strNSEEQAdditionalScripKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " DeleteNSEEQAdditionalInfo()", " CreateKey() Failed.", 10);
                return -1;
            }
            // The key is looked up before the value is read, so a missing scrip returns -1 at
            // once.
            if (1 == IsKeyExist(l_strNSEEQAdditionalScripKey))
            {
                l_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalScripKey];
                // Hashtable allows null values. A key holding null is left in place, and the
                // method still returns 0.
                if (l_objTickerPlantNSEEQAdditional != null)
                {
                    m_objNSEEQAdditionalInfoHashtable.Remove(l_strNSEEQAdditionalScripKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the key as segment, instrument type, FTCode, series text and the literal N,
        /// joined by pipes, then returns 0. It is public and static, so code outside this class can
        /// build matching keys.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, byte f_btMarketType, ref string f_strNSEEQScripKey)
        {
            // With FTCode 2885 and series text S, the result is "4|1|2885|S|N". Different market
            // types for the same FTCode and series give the same key.
            f_strNSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSeries) + '|' + 'N'.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when it is absent, not a bool. Callers compare
        /// the result against 1.
        /// </summary>
        private short IsKeyExist(string f_strNSEEQAdditionalKey)
        {
            if (true == m_objNSEEQAdditionalInfoHashtable.ContainsKey(f_strNSEEQAdditionalKey))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Drops every record and returns 0. Objects handed out earlier by GetNSEEQAdditionalDetail
        /// stay valid, but they are no longer in the table.
        /// </summary>
        public short CleanUp()
        {
            m_objNSEEQAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Fetches one scrip's record into the ref argument.
        /// </summary>
        public short GetNSEEQAdditionalDetail(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType, ref CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            string l_strNSEEQAdditionalScripKey = "";
            if (-1 == CreateKey(4, 1, f_nFTCode, f_btSeries, f_btMarketType, ref l_strNSEEQAdditionalScripKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", " GetNSEEQAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            // The key is checked first, so a miss does not hand back null from the indexer.
            if (1 == IsKeyExist(l_strNSEEQAdditionalScripKey))
            {
                // The caller receives the stored object itself, so changing it also changes the
                // table's record.
                f_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalScripKey];
            }
            else
            {
                // On a miss the ref argument is left as the caller passed it.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Counts every stored key, including any that hold a null value.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEEQAdditionalInfoHashtable.Count;
        }

        /***********************Converting information from InfoFeed to TickerPlant Structure********************/
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQAdditionalInfo f_stInfoFeedNSEEQAdditionalInfo, CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            // Copies every field of the feed's additional-info struct into a caller-supplied
            // object and does not touch the table. The object must be non-null, with its header
            // and byte arrays already allocated. The identity fields filled here are the ones the
            // object overload of AddOrUpdateNSEEQAdditionalDetail reads for the key.
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 whatever the feed header carries.
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies a fixed byte count and throws if either array is shorter
            // than that count. The same holds for every fixed-length copy below.
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.Symbol, 0, f_objTickerPlantNSEEQAdditional.m_btSymbol, 0, 11);
            // These three series bytes are what CreateKey later reads as the series text of the
            // key.
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.Series, 0, f_objTickerPlantNSEEQAdditional.m_btSeries, 0, 3);
            f_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantNSEEQAdditional.m_btMarketType = f_stInfoFeedNSEEQAdditionalInfo.MarketType;
            f_objTickerPlantNSEEQAdditional.m_nFTCode = f_stInfoFeedNSEEQAdditionalInfo.FTCode;
            f_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQAdditionalInfo.Week52HighPrice;
            f_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQAdditionalInfo.Week52LowPrice;
            f_objTickerPlantNSEEQAdditional.m_nEPSTTM = f_stInfoFeedNSEEQAdditionalInfo.EPSTTM;
            f_objTickerPlantNSEEQAdditional.m_nNoOfShare = f_stInfoFeedNSEEQAdditionalInfo.NoOfShare;
            f_objTickerPlantNSEEQAdditional.m_nBookValue = f_stInfoFeedNSEEQAdditionalInfo.BookValue;
            f_objTickerPlantNSEEQAdditional.m_nNetSalesTTM = f_stInfoFeedNSEEQAdditionalInfo.NetSalesTTM;
            f_objTickerPlantNSEEQAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantNSEEQAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo.Week52LowMsgTimeStamp;
            // A negative price becomes 0 here, after the raw copy. Because the touchline overloads
            // skip stored zeros, a price of -1, for example, stays 0 until a later additional-info
            // record replaces it. The matching timestamps keep their feed values.
            if (f_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice < 0)
                f_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice = 0;
            if (f_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice < 0)
                f_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice = 0;
            if (f_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice < 0)
                f_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice = 0;
            if (f_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice < 0)
                f_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice = 0;
            // The previous-day figures are copied raw, with no scaling.
            f_objTickerPlantNSEEQAdditional.m_nPrevVolume = f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantNSEEQAdditional.m_nPrevValue = f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantNSEEQAdditional.m_nPrevOpen = f_stInfoFeedNSEEQAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNSEEQAdditional.m_nPrevLow = f_stInfoFeedNSEEQAdditionalInfo.PrevLowPrice;
            f_objTickerPlantNSEEQAdditional.m_nPrevHigh = f_stInfoFeedNSEEQAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNSEEQAdditional.m_nFaceValue = f_stInfoFeedNSEEQAdditionalInfo.FaceValue;
            // The ISIN field takes 21 bytes and the security description takes 26.
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.ISIN, 0, f_objTickerPlantNSEEQAdditional.m_btISIN, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.SecurityDesc, 0, f_objTickerPlantNSEEQAdditional.m_btSecurityDescr, 0, 26);
            f_objTickerPlantNSEEQAdditional.m_nRegularLot = f_stInfoFeedNSEEQAdditionalInfo.RegularLot;
            f_objTickerPlantNSEEQAdditional.m_nPriceTick = f_stInfoFeedNSEEQAdditionalInfo.PriceTick;
            f_objTickerPlantNSEEQAdditional.m_nIssuedCapital = f_stInfoFeedNSEEQAdditionalInfo.IssuedCapital;
            f_objTickerPlantNSEEQAdditional.m_nFreezePercent = f_stInfoFeedNSEEQAdditionalInfo.FreezePercent;
            f_objTickerPlantNSEEQAdditional.m_nPrevImpliedVolatility = f_stInfoFeedNSEEQAdditionalInfo.PrevImpliedVolatility;
            f_objTickerPlantNSEEQAdditional.m_nPrevDelta = f_stInfoFeedNSEEQAdditionalInfo.PrevDelta;
            f_objTickerPlantNSEEQAdditional.m_nPrevDeliverableQuantity = f_stInfoFeedNSEEQAdditionalInfo.PrevDeliverableQuantity;
            f_objTickerPlantNSEEQAdditional.m_nPrevBeta = f_stInfoFeedNSEEQAdditionalInfo.PrevBeta;
            f_objTickerPlantNSEEQAdditional.m_nPrevATP = f_stInfoFeedNSEEQAdditionalInfo.PrevATP;
            f_objTickerPlantNSEEQAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNSEEQAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantNSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantNSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp;
            f_objTickerPlantNSEEQAdditional.m_nBuyVolume = f_stInfoFeedNSEEQAdditionalInfo.BuyVolume;
            f_objTickerPlantNSEEQAdditional.m_nSellVolume = f_stInfoFeedNSEEQAdditionalInfo.SellVolume;
            // The DPR rating takes 24 bytes.
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.DPRRating, 0, f_objTickerPlantNSEEQAdditional.m_btDPRRating, 0, 24);
            // The date fields are copied as numbers, with no conversion.
            f_objTickerPlantNSEEQAdditional.m_nDivExDate          = f_stInfoFeedNSEEQAdditionalInfo.DivExDate		       ;
            f_objTickerPlantNSEEQAdditional.m_nDivRecordDate      = f_stInfoFeedNSEEQAdditionalInfo.DivRecordDate	       ;
            f_objTickerPlantNSEEQAdditional.m_nDivDeclaredDate    = f_stInfoFeedNSEEQAdditionalInfo.DivDeclaredDate	       ;
            f_objTickerPlantNSEEQAdditional.m_nLastFYDPS          = f_stInfoFeedNSEEQAdditionalInfo.LastFYDPS		       ;
            f_objTickerPlantNSEEQAdditional.m_nLastDPS            = f_stInfoFeedNSEEQAdditionalInfo.LastDPS			       ;
            // The next corporate-action type takes 26 bytes.
            Buffer.BlockCopy(f_stInfoFeedNSEEQAdditionalInfo.NextCorpType, 0, f_objTickerPlantNSEEQAdditional.m_btNextCorpType, 0, 26);
            f_objTickerPlantNSEEQAdditional.m_nNextCorpDate       = f_stInfoFeedNSEEQAdditionalInfo.NextCorpDate	       ;
            // The quarterly figures map one-to-one, Q1 to Q1 through Q4 to Q4.
            f_objTickerPlantNSEEQAdditional.m_nNetProfitQ1        = f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ1		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetProfitQ2        = f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ2		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetProfitQ3        = f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ3		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetProfitQ4        = f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ4		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerGPMQ1           = f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ1		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerGPMQ2           = f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ2		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerGPMQ3           = f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ3		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerGPMQ4           = f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ4		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerNPMQ1           = f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ1		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerNPMQ2           = f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ2		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerNPMQ3           = f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ3		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerNPMQ4           = f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ4		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetSalesQ1         = f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ1		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetSalesQ2         = f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ2		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetSalesQ3         = f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ3		       ;
            f_objTickerPlantNSEEQAdditional.m_nNetSalesQ4         = f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ4		       ;
            f_objTickerPlantNSEEQAdditional.m_nEPSQ1              = f_stInfoFeedNSEEQAdditionalInfo.EPSQ1			       ;
            f_objTickerPlantNSEEQAdditional.m_nEPSQ2              = f_stInfoFeedNSEEQAdditionalInfo.EPSQ2			       ;
            f_objTickerPlantNSEEQAdditional.m_nEPSQ3              = f_stInfoFeedNSEEQAdditionalInfo.EPSQ3			       ;
            f_objTickerPlantNSEEQAdditional.m_nEPSQ4              = f_stInfoFeedNSEEQAdditionalInfo.EPSQ4			       ;
            // The shareholding percentages are copied unchanged, and they are not checked to sum
            // to any total.
            f_objTickerPlantNSEEQAdditional.m_nPerSHPPromoter     = f_stInfoFeedNSEEQAdditionalInfo.PerSHPPromoter	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPInstitutions = f_stInfoFeedNSEEQAdditionalInfo.PerSHPInstitutions     ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPMF           = f_stInfoFeedNSEEQAdditionalInfo.PerSHPMF		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPInsurance    = f_stInfoFeedNSEEQAdditionalInfo.PerSHPInsurance	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPGOI          = f_stInfoFeedNSEEQAdditionalInfo.PerSHPGOI		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPFII          = f_stInfoFeedNSEEQAdditionalInfo.PerSHPFII		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPIndividual   = f_stInfoFeedNSEEQAdditionalInfo.PerSHPIndividual	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPCorporates   = f_stInfoFeedNSEEQAdditionalInfo.PerSHPCorporates	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPNRIOCB       = f_stInfoFeedNSEEQAdditionalInfo.PerSHPNRIOCB	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPFDI          = f_stInfoFeedNSEEQAdditionalInfo.PerSHPFDI		       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPCustodians   = f_stInfoFeedNSEEQAdditionalInfo.PerSHPCustodians	       ;
            f_objTickerPlantNSEEQAdditional.m_nPerSHPOther        = f_stInfoFeedNSEEQAdditionalInfo.PerSHPOther		       ;
            f_objTickerPlantNSEEQAdditional.m_nDivPayDate         = f_stInfoFeedNSEEQAdditionalInfo.DivPayDate		       ;
            f_objTickerPlantNSEEQAdditional.m_nCalnWkOpenPrice    = f_stInfoFeedNSEEQAdditionalInfo.CalnWkOpenPrice	       ;
            f_objTickerPlantNSEEQAdditional.m_nCalnWkHighPrice    = f_stInfoFeedNSEEQAdditionalInfo.CalnWkHighPrice	       ;
            f_objTickerPlantNSEEQAdditional.m_nCalnWkLowPrice     = f_stInfoFeedNSEEQAdditionalInfo.CalnWkLowPrice		   ;
            // The weekly close field is filled from the feed's previous-week close.
            f_objTickerPlantNSEEQAdditional.m_nCalnWkClosePrice   = f_stInfoFeedNSEEQAdditionalInfo.CalnPrevWkClosePrice	   ;
            f_objTickerPlantNSEEQAdditional.m_nMonthOpenPrice     = f_stInfoFeedNSEEQAdditionalInfo.MonthOpenPrice	       ;
            // The monthly close field is filled from the feed's previous-month close.
            f_objTickerPlantNSEEQAdditional.m_nMonthClosePrice    = f_stInfoFeedNSEEQAdditionalInfo.PrevMonthClosePrice	   ;
            f_objTickerPlantNSEEQAdditional.m_nMonthHighPrice     = f_stInfoFeedNSEEQAdditionalInfo.MonthHighPrice	       ;
            f_objTickerPlantNSEEQAdditional.m_nMonthLowPrice      = f_stInfoFeedNSEEQAdditionalInfo.MonthLowPrice		   ;
            // The running sums are stored as delivered. No averages are computed here.
            f_objTickerPlantNSEEQAdditional.m_nSumOf19Days        = f_stInfoFeedNSEEQAdditionalInfo.SumOf19Days		       ;
            f_objTickerPlantNSEEQAdditional.m_nSumOf49Days        = f_stInfoFeedNSEEQAdditionalInfo.SumOf49Days		       ;
            f_objTickerPlantNSEEQAdditional.m_nSumOf99Days        = f_stInfoFeedNSEEQAdditionalInfo.SumOf99Days		       ;
            f_objTickerPlantNSEEQAdditional.m_nSumOf199Days       = f_stInfoFeedNSEEQAdditionalInfo.SumOf199Days		   ;
            f_objTickerPlantNSEEQAdditional.m_nVarRates			  = f_stInfoFeedNSEEQAdditionalInfo.VarRates			   ;
            f_objTickerPlantNSEEQAdditional.m_nPrevWeekHighPrice  = f_stInfoFeedNSEEQAdditionalInfo.PrevWeekHighPrice	   ;
            f_objTickerPlantNSEEQAdditional.m_nPrevWeekLowPrice   = f_stInfoFeedNSEEQAdditionalInfo.PrevWeekLowPrice	       ;
            f_objTickerPlantNSEEQAdditional.m_nPrevMonthHighPrice = f_stInfoFeedNSEEQAdditionalInfo.PrevMonthHighPrice	   ;
            f_objTickerPlantNSEEQAdditional.m_nPrevMonthLowPrice  = f_stInfoFeedNSEEQAdditionalInfo.PrevMonthLowPrice	   ;
            f_objTickerPlantNSEEQAdditional.m_nAverageVolumeDays4 = f_stInfoFeedNSEEQAdditionalInfo.AverageVolumeDays4	   ;
            // Returns 0 once every field is copied. A failed BlockCopy throws before this point
            // rather than returning -1.
            return 0;
        }
        /*************************************************************************************************************/
        /*********************************Conversion from NSEEQIndicatorResponseMsg ***********************************************/
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndicatorResponseMsg f_stInfoFeedNSEEQIndicatorResponseMsg, ref CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            // Merges an indicator response into the scrip's record and stores it. The caller's
            // object is non-null on entry, with its header and indicator array allocated. On
            // return, the ref argument refers to whichever object ends up in the table.
            string l_strNSEEQAdditionalScripKey = "";
            if (-1 == CreateKey(4, 1, f_stInfoFeedNSEEQIndicatorResponseMsg.FTCode, f_stInfoFeedNSEEQIndicatorResponseMsg.Series, f_stInfoFeedNSEEQIndicatorResponseMsg.MarketType, ref l_strNSEEQAdditionalScripKey))
            {
                CErrorLog.WriteLog("NSEEQAdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 10);
                return -1;
            }
            // When a record exists, the ref argument is pointed at the stored object and the
            // caller's own object is set aside, so other fields already stored are kept.
            if (1 == IsKeyExist(l_strNSEEQAdditionalScripKey))
            {
                f_objTickerPlantNSEEQAdditional = (CTickerPlantNSEEQAdditional)m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalScripKey];
            }
            else
            {
                // For a new record, only the header and identity fields come from the message.
                // Every other field keeps whatever the caller's object already held.
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                // The message code is fixed at 90002 for records created from indicator responses.
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90002;
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;
                Buffer.BlockCopy(f_stInfoFeedNSEEQIndicatorResponseMsg.Series, 0, f_objTickerPlantNSEEQAdditional.m_btSeries, 0, 3);
                f_objTickerPlantNSEEQAdditional.m_btMarketType = f_stInfoFeedNSEEQIndicatorResponseMsg.MarketType;
                f_objTickerPlantNSEEQAdditional.m_nFTCode = f_stInfoFeedNSEEQIndicatorResponseMsg.FTCode;
            }
            // These replace any indicator settings the record held before.
            f_objTickerPlantNSEEQAdditional.m_nIndicatorType = f_stInfoFeedNSEEQIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantNSEEQAdditional.m_nFrequency = f_stInfoFeedNSEEQIndicatorResponseMsg.Frequency;
            f_objTickerPlantNSEEQAdditional.m_nReferenceTimeStamp = f_stInfoFeedNSEEQIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantNSEEQAdditional.m_nNoOfRecords = f_stInfoFeedNSEEQIndicatorResponseMsg.NoOfRecords;
            // Copies the smallest of NoOfRecords, the destination length and the source length.
            // For example, 10 records with 8 destination slots and 12 source values copy 8. A
            // negative count copies none.
            for (int i = 0; i < f_objTickerPlantNSEEQAdditional.m_nNoOfRecords
                && i < f_objTickerPlantNSEEQAdditional.m_objTickerPlantIndicatorValues.Length
                && i < f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues.Length; i++)
            {
                // Slots past the copied count keep their earlier values.
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i].IndicatorValues;
                f_objTickerPlantNSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i].IndicatorType;
            }
            // Nothing between the two lookups changes the table, so this repeats the first
            // lookup's result and again chooses the indexer over Add to avoid the duplicate-key
            // exception.
            if (1 == IsKeyExist(l_strNSEEQAdditionalScripKey))
            {
                // This stores back the same object that was fetched above.
                m_objNSEEQAdditionalInfoHashtable[l_strNSEEQAdditionalScripKey] = f_objTickerPlantNSEEQAdditional;
            }
            else
            {
                // The caller's object becomes the stored record, so the caller's later changes to
                // it show up in the table.
                m_objNSEEQAdditionalInfoHashtable.Add(l_strNSEEQAdditionalScripKey, f_objTickerPlantNSEEQAdditional);
            }
            // Returns 0 for both merge and insert.
            return 0;
        }
        /*************************************************************************************************************/
    }
}
