/*
 * Caches extra statistics for each index (52-week and lifetime highs and lows, previous-day prices
 * and their timestamps) in a Hashtable keyed by a "segment|instrumentType|FTCode" string. A feed
 * record is first turned into a CTickerPlantBFXIndexAdditionalInfo by ConvertStructToClassInfo and
 * stored by the object overload of AddOrUpdateBFXIndexAdditionalDetail. Later index ticks go
 * through the struct overload, which only widens the extremes of an entry that already exists.
 * GetBFXIndexAdditionalDetail reads entries, DeleteBFXIndexAdditionalInfo removes them and CleanUp
 * empties the table. Each short-returning method returns 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using ecc = System.Collections;
using pct = TickerPlant_Common;

namespace TickerPlant_BFX
{
    class CBFXFAOIndexAdditionalInfo
    {
        /// <summary>
        /// Maps the key string built by CreateKey to a CTickerPlantBFXIndexAdditionalInfo. Each key
        /// holds at most one entry, so storing again under the same key replaces the previous one.
        /// </summary>
        ecc::Hashtable m_objBFXIndexAdditionalInfoHashtable = new ecc::Hashtable();

        /// <summary>
        /// Stores the whole record, replacing any entry with the same key. The key comes from the
        /// record's own header segment and instrument type plus its FTCode, so the caller must fill
        /// the header before calling.
        /// </summary>
        public short AddOrUpdateBFXIndexAdditionalDetail(CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditional)
        {
            string l_strBFXIndexKey = "";

            if (-1 == CreateKey(f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, 
											f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, 
											f_objTickerPlantBFXIndexAdditional.m_nFTCode, 
											ref l_strBFXIndexKey))
            {
                pct::CErrorLog.WriteLog("BFXFAOIndexAdditionalInfo.cs", "     AddOrUpdateBFXIndexAdditionalDetail()", " CreateKey() Failed.", 41);
                return -1;
            }

            // Hashtable.Add throws ArgumentException on a duplicate key, so an existing key is
            // overwritten through the indexer and only a new key goes through Add.
            if (1 == IsKeyExist(l_strBFXIndexKey))
            {
                m_objBFXIndexAdditionalInfoHashtable[l_strBFXIndexKey] = f_objTickerPlantBFXIndexAdditional;
            }
            else
            {
                m_objBFXIndexAdditionalInfoHashtable.Add(l_strBFXIndexKey, f_objTickerPlantBFXIndexAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Merges one index tick into an entry that already exists and never creates one. The key
        /// always uses segment 56 and the FAO instrument type, so only entries stored under that
        /// pair can be found here.
        /// </summary>
        public short AddOrUpdateBFXIndexAdditionalDetail(tagInfoFeedBFXIndex f_stInfoFeedBFXIndex)
        {
            string l_strBFXIndexKey = "";

            if (-1 == CreateKey(56, 
											(int)CBFXConstants.InfoFeedBFXInstrumentTypes.INFOFEED_BFX_FAO_INST, 
											f_stInfoFeedBFXIndex.FTCode, 
											ref l_strBFXIndexKey))
            {
                pct::CErrorLog.WriteLog("BFXFAOIndexAdditionalInfo.cs", "     AddOrUpdateBFXIndexAdditionalDetail()", " CreateKey() Failed.", 41);
                return -1;
            }

            if (1 == IsKeyExist(l_strBFXIndexKey))
            {
                // The entry is fetched once, and all four extremes below are compared against and
                // written to it.
                CTickerPlantBFXIndexAdditionalInfo l_objTickerPlantBFXIndexAdditionalInfo = (CTickerPlantBFXIndexAdditionalInfo)m_objBFXIndexAdditionalInfoHashtable[l_strBFXIndexKey];
                // A tick high of zero or below is ignored, so an empty tick cannot replace a
                // stored high.
                if (f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice > 0)
                {
                    // A stored zero is treated as unset and is replaced by the tick. Example:
                    // stored 5000 and tick 5100 gives 5100; stored 0 and tick 5100 gives 5100.
                    if ((0 == l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52HighPrice) ||
                        (l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52HighPrice < 
                        f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice))
                    {
                        l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice;
                    }

                    // The lifetime high follows the same rule as the 52-week high. Example: stored
                    // 6000 and tick high 5100 keeps 6000; stored 0 and tick high 5100 gives 5100.
                    if ((0 == l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeHighPrice) ||
                        (l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeHighPrice < 
                        f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice))
                    {
                        l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice;
                    }
                }
                // Lows are only considered when the tick low is positive. This keeps a zero low
                // from being taken as a new minimum.
                if (f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice > 0)
                {
                    // A low moves down: stored 4800 and tick 4700 gives 4700; stored 4600 and tick
                    // 4700 keeps 4600; stored 0 takes the tick low.
                    if ((0 == l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52LowPrice) ||
                        (l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52LowPrice >
                        f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice))
                    {
                        l_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice;
                    }

                    if ((0 == l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeLowPrice) ||
                        (l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeLowPrice >
                        f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice))
                    {
                        l_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice;
                    }
                }
                return 0;
            }

            // Reached only when the key is absent. Nothing is added, so a tick that arrives before
            // its additional-info record is dropped.
            return -1;
        }

        /// <summary>
        /// Removes the entry for an FTCode under the fixed segment 56 and the FAO instrument type.
        /// It returns -1 when no such key exists.
        /// </summary>
        public short DeleteBFXIndexAdditionalInfo(int f_nFTCode)
        {
            string l_strBFXIndexAdditionalKey = "";
            CTickerPlantBFXIndexAdditionalInfo l_objTickerPlantBFXIndexAdditional = new CTickerPlantBFXIndexAdditionalInfo();

            if (-1 == CreateKey(56, 
											(int)CBFXConstants.InfoFeedBFXInstrumentTypes.INFOFEED_BFX_FAO_INST, 
											f_nFTCode, 
											ref l_strBFXIndexAdditionalKey))
            {
                pct::CErrorLog.WriteLog("BFXFAOIndexAdditionalInfo.cs", " DeleteBFXIndexAdditionalInfo()", " CreateKey() Failed.", 41);
                return -1;
            }

            if (1 == IsKeyExist(l_strBFXIndexAdditionalKey))
            {
                l_objTickerPlantBFXIndexAdditional = (CTickerPlantBFXIndexAdditionalInfo)m_objBFXIndexAdditionalInfoHashtable[l_strBFXIndexAdditionalKey];
                // Hashtable accepts null values. A key stored with null is therefore left in
                // place, yet the call still returns 0.
                if (l_objTickerPlantBFXIndexAdditional != null)
                {
                    m_objBFXIndexAdditionalInfoHashtable.Remove(l_strBFXIndexAdditionalKey);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the lookup key by joining the three numbers with '|'. Example: (1, 2, 305) gives
        /// "1|2|305". Each number is turned into a string first, so the char is appended as text
        /// and not added as a number. Always returns 0.
        /// </summary>
        public short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBFXIndexKey)
        {
            f_strBFXIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 if the key is present and 0 if not, so callers test for 1 rather than for a
        /// boolean.
        /// </summary>
        short IsKeyExist(string f_strBFXIndexAdditionalKey)
        {
            if (false == m_objBFXIndexAdditionalInfoHashtable.ContainsKey(f_strBFXIndexAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Removes every entry. Afterwards, struct ticks are dropped until records are stored
        /// again.
        /// </summary>
        public short CleanUp()
        {
            m_objBFXIndexAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up an entry by the three key parts. On a hit, the ref argument is set to the
        /// stored entry itself, not to a copy made here. On a miss it returns -1 and leaves the
        /// argument unchanged.
        /// </summary>
        public short GetBFXIndexAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditional)
        {
            string l_strBFXIndexAdditionalKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strBFXIndexAdditionalKey))
            {
                pct::CErrorLog.WriteLog("BFXFAOIndexAdditionalInfo.cs", " GetBFXIndexAdditionalDetail()", " CreateKey() Failed.", 41);
                return -1;
            }
            if (1 == IsKeyExist(l_strBFXIndexAdditionalKey))
            {
                f_objTickerPlantBFXIndexAdditional = (CTickerPlantBFXIndexAdditionalInfo)m_objBFXIndexAdditionalInfoHashtable[l_strBFXIndexAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of keys currently stored, including any whose value is null.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBFXIndexAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Copies a feed additional-info struct into a caller-supplied object, which is not stored
        /// here. To keep it, pass the object to AddOrUpdateBFXIndexAdditionalDetail afterwards.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXIndexAdditionalInfo f_stInfoFeedBFXIndexAdditionalInfo, CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditional)
        {
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the additional-info code constant rather than copied from
            // the feed header.
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBFXConstants.TerminalBFXAdditionalMsgTypes.INFOFEED_USER_BFX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies 12 version bytes here and 21 name bytes below. It throws if
            // either array is null or shorter than that count, so both destination arrays must
            // already be allocated at least that large.
            Buffer.BlockCopy(f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBFXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            Buffer.BlockCopy(f_stInfoFeedBFXIndexAdditionalInfo.IndexName, 0, f_objTickerPlantBFXIndexAdditional.m_btIndexName, 0, 21);

            // Prices and timestamps are copied as-is, with no comparison against any stored
            // values; only the struct tick overload widens extremes.
            f_objTickerPlantBFXIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBFXIndexAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantBFXIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBFXIndexAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantBFXIndexAdditional.m_nFTCode = f_stInfoFeedBFXIndexAdditionalInfo.FTCode;
            f_objTickerPlantBFXIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedBFXIndexAdditionalInfo.Week52HighPrice;
            f_objTickerPlantBFXIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedBFXIndexAdditionalInfo.Week52LowPrice;
            f_objTickerPlantBFXIndexAdditional.m_nPrevOpenPrice = f_stInfoFeedBFXIndexAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantBFXIndexAdditional.m_nPrevLowPrice = f_stInfoFeedBFXIndexAdditionalInfo.PrevLowPrice;
            f_objTickerPlantBFXIndexAdditional.m_nPrevHighPrice = f_stInfoFeedBFXIndexAdditionalInfo.PrevHighPrice;
            f_objTickerPlantBFXIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantBFXIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.Week52LowMsgTimeStamp;
            f_objTickerPlantBFXIndexAdditional.m_nWeekHighMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.WeekHighMsgTimeStamp;
            f_objTickerPlantBFXIndexAdditional.m_nWeekLowMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.WeekLowMsgTimeStamp;
            f_objTickerPlantBFXIndexAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantBFXIndexAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedBFXIndexAdditionalInfo.LifeTimeLowMsgTimeStamp;

            return 0;
        }
    }
}
