/*
 * Keeps a cache of extra statistics for NSE equity indices (52-week, lifetime, weekly and monthly
 * ranges, and multi-day sums) in a Hashtable keyed by a "segment|instrument|FTCode" string.
 * Incoming additional-info structs are turned into CTickerPlantNSEEQIndexAdditional objects by
 * ConvertStructToClassInfo, which does not store them; the object overload of
 * AddOrUpdateNSEEQIndexAdditionalDetail then inserts or replaces the entry. Multiple-indices
 * broadcasts go through the struct overload, which only widens the stored 52-week and lifetime
 * high and low of an index already cached. Every keyed method builds its key with CreateKey(4, 1,
 * FTCode), so an entry is found only under that same segment 4 and instrument type 1. Keyed
 * lookups, updates and deletes return 0 on success and -1 when the key is absent.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    class CNSEEQIndicesAdditionalInfo
    {
        /// <summary>
        /// Shared store for every method below, mapping the key string from CreateKey to a
        /// CTickerPlantNSEEQIndexAdditional object. The broadcast overload changes the stored
        /// objects in place, and GetNSEEQIndicesAdditionalDetail hands out the stored reference.
        /// CleanUp empties it.
        /// </summary>
        Hashtable m_objNSEEQIndicesAdditionalInfoHashtable = new Hashtable(); 
        /// <summary>
        /// This function adds or updates NSEEQ Index Additional detail
        /// in hashtable
        /// method - 
        /// 1) create NSEEQ Index Additional key using FTCode in class object sent, if key
        ///    creation fails log error return -1.
        /// 2) add NSEEQ Index Additional value to hashtable with key created in step 1 if key
        ///    already exists then replace old value with new value.
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQIndexAdditional"></param>
        /// <returns></returns>
        public short AddOrUpdateNSEEQIndexAdditionalDetail(CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {
            string strNSEEQIndexAdditionalKey = "";
            // The key has the fixed segment 4 and instrument type 1 with the object's FTCode, so
            // an FTCode of 26000 gives "4|1|26000".
            if (-1 == CreateKey(4, 1, f_objTickerPlantNSEEQIndexAdditional.m_nFTCode, ref strNSEEQIndexAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQIndicesAdditionalInfo.cs", " AddOrUpdateNSEEQIndexAdditionalDetail()", " CreateKey() Failed.", TORRORIX.LogLevel.ERROR);
                return -1;
            }

            // The existence check is needed because Hashtable.Add throws an ArgumentException on a
            // duplicate key. An existing entry is swapped for the new reference, so the table no
            // longer holds the earlier object and any values it had are not merged.
            if (1 == IsKeyExist(strNSEEQIndexAdditionalKey))
            {
                //key exits so replace/update old value
                m_objNSEEQIndicesAdditionalInfoHashtable[strNSEEQIndexAdditionalKey] = f_objTickerPlantNSEEQIndexAdditional;
            }
            else
            {
                //key does not exit so insert in Hashtable
                m_objNSEEQIndicesAdditionalInfoHashtable.Add(strNSEEQIndexAdditionalKey, f_objTickerPlantNSEEQIndexAdditional);
             }

            return 0;	//success
        }

        /// <summary>
        /// Merges a multiple-indices broadcast into an index that is already cached, only ever
        /// raising the stored highs or lowering the stored lows. It never inserts: a broadcast for
        /// an FTCode with no entry returns -1 and changes nothing.
        /// </summary>
        public short AddOrUpdateNSEEQIndexAdditionalDetail(tagInfoFeedNSEEQMultipleIndicesBcast f_stInfoFeedNSEEQMultipleIndicesBcast)
        {
            string strNSEEQIndexAdditionalKey = "";
            if (-1 == CreateKey(4, 1, f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode, ref strNSEEQIndexAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQIndicesAdditionalInfo.cs", " AddOrUpdateNSEEQIndexAdditionalDetail()", " CreateKey() Failed.", TORRORIX.LogLevel.ERROR);
                return -1;
            }

            if (1 == IsKeyExist(strNSEEQIndexAdditionalKey))
            {
                CTickerPlantNSEEQIndexAdditional objTickerPlantNSEEQIndexAdditional;

                // The value taken from the table is the cached object itself, so the assignments
                // below change the stored entry directly and nothing needs writing back.
                objTickerPlantNSEEQIndexAdditional = (CTickerPlantNSEEQIndexAdditional)m_objNSEEQIndicesAdditionalInfoHashtable[strNSEEQIndexAdditionalKey];
                //for index broadcast message
                if (f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue > 0)
                {
                    // A stored high of 0 counts as having no value and is never raised here, and
                    // only a strictly greater broadcast high replaces a nonzero one. For example,
                    // a stored 52-week high of 18500 and a broadcast high of 18650 give 18650 with
                    // a new timestamp, while a broadcast high of 18400 leaves it unchanged.
                    if ((objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice != 0) && (objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue))
                    {
                        objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue;
                        // The timestamp is the local current time from CCommonFunctions, not a
                        // time carried in the broadcast.
                        objTickerPlantNSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    // The lifetime high is checked on its own, so one broadcast can raise both the
                    // 52-week and the lifetime high.
                    if ((objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice != 0) && (objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue))
                    {
                        objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue;
                        objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }

                }

                // A low that is zero or negative is ignored, so an empty low in the broadcast
                // cannot pull a stored low down to zero.
                if (f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue> 0)
                {
                    // This mirrors the high case: a stored 52-week low of 15000 and a broadcast
                    // low of 14800 give 14800, while a stored 0 stays 0.
                    if ((objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice != 0) && (objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue))
                    {
                        objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue;
                        objTickerPlantNSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if ((objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice != 0) && (objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue))
                    {
                        objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue;
                        objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }

                }              
                return 0;	//success
            }
            else
            {
                // An unknown FTCode returns -1 here without logging, and the broadcast values are
                // dropped.
                return -1;
            }
        }

        /// <summary>
        /// This function deletes NSEEQIndicesAdditional information
        /// from hashtable
        /// method - 
        /// 1) create NSEEQIndicesAdditional key using f_nFTCode sent, if key
        ///    creation fails log error return -1.
        /// 2) using key retrieve NSEEQIndicesAdditional from hashtable if found then remove
        ///    from hashtable.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <returns></returns>
        public short DeleteNSEEQIndicesAdditionalInfo(int f_nFTCode)
        {
            string strNSEEQIndexAdditionalKey = "";
            CTickerPlantNSEEQIndexAdditional objTickerPlantNSEEQIndexAdditional = new CTickerPlantNSEEQIndexAdditional();

            if (-1 == CreateKey(4, 1, f_nFTCode, ref strNSEEQIndexAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQIndicesAdditionalInfo.cs", " DeleteNSEEQIndicesAdditionalInfo()", " CreateKey() Failed.", TORRORIX.LogLevel.ERROR);
                return -1;
            }

            // Removal happens only when the key exists and its stored value is not null. A missing
            // key returns -1 without logging.
            if (1 == IsKeyExist(strNSEEQIndexAdditionalKey))
            {
                objTickerPlantNSEEQIndexAdditional = (CTickerPlantNSEEQIndexAdditional)m_objNSEEQIndicesAdditionalInfoHashtable[strNSEEQIndexAdditionalKey];

                if (null != objTickerPlantNSEEQIndexAdditional)
                {
                    m_objNSEEQIndicesAdditionalInfoHashtable.Remove(strNSEEQIndexAdditionalKey);
                }
            }
            else
            {
                return -1;
            }

            return 0;	//success
        }

        /// <summary>
        /// This function creates NSEEQ Index Additional Detail key using f_nSegmentId, f_nInstrumentType and f_nFTCode sent.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strNSEIndexKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEIndexKey)
        {
            // Joins the three numbers with '|' characters, e.g. (4, 1, 26000) gives "4|1|26000".
            // No range is checked, so any int, negative ones included, yields a key, and the
            // method always returns 0.
            f_strNSEIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return 0;
        }

        /// <summary>
        /// This function checks if passed key exists or not in hashtable.
        /// By checking containskey.
        /// </summary>
        /// <param name="f_strNSEEQAdditionalKey"></param>
        /// <returns> 0 – if entry not found.
        /// 1 – if entry found.</returns>
        short IsKeyExist(string f_strNSEEQAdditionalKey)
        {
            // Returns 1 or 0 instead of a bool; every caller in this class compares the result
            // with 1.
            if (false == m_objNSEEQIndicesAdditionalInfoHashtable.ContainsKey(f_strNSEEQAdditionalKey))
            {
                //Entry not found
                return 0;
            }

            //Entry found 
            return 1;
        }

        /// <summary>
        /// Clean up function to clear hashtable
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // Drops every cached index, so GetDetailHashCount then returns 0 and later broadcasts
            // return -1 until entries are added again.
            m_objNSEEQIndicesAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// This function gets NSEEQIndicesAdditional Detail using f_nFTCode sent.
        /// method - 
        /// 1) create NSEEQIndicesAdditional key using f_nFTCode sent, if key
        ///    creation fails log error return -1.
        /// 2) using above key retrieve object from hashtable.
        /// If object is found then set it in class object reference provided by caller.
        /// If input key not found return -1.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_objTickerPlantNSEEQIndexAdditional"></param>
        /// <returns></returns>
        public short GetNSEEQIndicesAdditionalDetail(int f_nFTCode, ref CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {
            string strNSEEQIndexAdditionalKey = "";

            if (-1 == CreateKey(4, 1, f_nFTCode, ref strNSEEQIndexAdditionalKey))
            {
                CErrorLog.WriteLog("NSEEQIndicesAdditionalInfo.cs", " GetNSEEQIndicesAdditionalDetail()", " CreateKey() Failed.", TORRORIX.LogLevel.ERROR);
                return -1;
            }

            if (1 == IsKeyExist(strNSEEQIndexAdditionalKey))
            {
                // The caller's ref variable receives the cached reference, so changes made through
                // it change the stored entry. On -1 the caller's variable keeps whatever it held
                // before.
                f_objTickerPlantNSEEQIndexAdditional = (CTickerPlantNSEEQIndexAdditional)m_objNSEEQIndicesAdditionalInfoHashtable[strNSEEQIndexAdditionalKey];
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Number of cached indices, one per distinct key.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEEQIndicesAdditionalInfoHashtable.Count;
        }
        /// <summary>
        /// This function gets Struct Data and Class data Object to
        /// Copy data from struct to class data object.
        /// method - 
        /// 1) using the struct data sent copy the value to class data object.
        /// </summary>
        /// <param name="f_stInfoFeedNSEEQIndexAdditionalInfo"></param>
        /// <param name="f_objTickerPlantNSEEQIndexAdditional"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndexAdditionalInfo f_stInfoFeedNSEEQIndexAdditionalInfo,CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {
            //convert msg header info
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            // Fields are written through both the target object and its m_objTickerPlantMsgHeader,
            // so both must be non-null before this method is called.
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 90003 whatever code the incoming header
            // carries.
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90003;
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy moves exactly 12 bytes and throws if either the source or the
            // target array is shorter than that.
            Buffer.BlockCopy(f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;

            //convert NSE EQ index additional info
             Buffer.BlockCopy(f_stInfoFeedNSEEQIndexAdditionalInfo.IndexName, 0, f_objTickerPlantNSEEQIndexAdditional.m_btIndexName, 0, 21);
            // The index name above is copied as a fixed block of 21 bytes, so both name arrays
            // need at least 21 bytes, and a shorter name keeps any padding bytes that are in the
            // source.
            f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nFTCode = f_stInfoFeedNSEEQIndexAdditionalInfo.FTCode;
            f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighPrice;
            // The four clamps that follow turn any negative 52-week or lifetime value into 0.
            // Because the broadcast overload skips stored values of 0, a clamped field stays 0
            // until a later additional-info message stores a positive value.
            f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowPrice;
            //for incorrect MAX value
            if (f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice < 0) f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice = 0;
            if (f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice < 0) f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice = 0;
            if (f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice < 0) f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice = 0;
            if (f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice < 0) f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice = 0;

            // The previous-day, week and month values are copied as they arrive, without the
            // negative-to-zero clamp used for the 52-week and lifetime fields.
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevHigh = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevLow = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevOpen = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNSEEQIndexAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantNSEEQIndexAdditional.m_nWeekClosePrice = f_stInfoFeedNSEEQIndexAdditionalInfo.WeekClosePrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nWeekHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.WeekHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nWeekLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.WeekLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nMonthHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.MonthHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nMonthLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.MonthLowPrice;
            // These timestamps come from the message, whereas the broadcast overload stamps its
            // updates with the local current time.
            f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp;
            f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp;

            //New fields 08-01-2011
            f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkOpenPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkOpenPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nCalnPrevWkClosePrice = f_stInfoFeedNSEEQIndexAdditionalInfo.CalnPrevWkClosePrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nMonthOpenPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.MonthOpenPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nMonthHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.MonthHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nMonthLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.MonthLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthClosePrice = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthClosePrice;
            // The day sums are copied raw; nothing here divides them or checks them against the
            // prices.
            f_objTickerPlantNSEEQIndexAdditional.m_nSumOf19Days = f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf19Days;
            f_objTickerPlantNSEEQIndexAdditional.m_nSumOf49Days = f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf49Days;
            f_objTickerPlantNSEEQIndexAdditional.m_nSumOf99Days = f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf99Days;
            f_objTickerPlantNSEEQIndexAdditional.m_nSumOf199Days = f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf199Days;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekLowPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthHighPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthHighPrice;
            f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthLowPrice = f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthLowPrice;
            // Always returns 0. The filled object is not cached until it is passed to the object
            // overload of AddOrUpdateNSEEQIndexAdditionalDetail.
            return 0;
        }
    }
}
