/*
 * Keeps the latest CSE equity index record for each segment, instrument type and FT code in
 * memory, and turns feed structs into the ticker plant's index class. ConvertStructToClassInfo
 * fills a CTickerPlantCSEEQIndexInformation from a tagInfoFeedCSEEQIndexInformation. Its
 * three-argument overload also merges a CTickerPlantCSEEQIndexAdditionalInfo and rolls the 52-week
 * high and low forward. AddOrUpdateCSEEQIndexInfo builds a "segment|instrument|ftcode" key and
 * stores the record in a CCSEEQIndex slot inside a Hashtable. The Get methods copy a stored record
 * back into an object the caller supplies, Delete removes one key and Cleanup empties the table.
 * Records pass in and out of the table through CopyFrom, so the table never keeps a reference to
 * the caller's object.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Extra per-index values that the feed struct lacks: a price multiplier, previous-session
    /// prices, and week, month, 52-week and lifetime highs and lows. The three-argument
    /// ConvertStructToClassInfo reads it as the prior state and never writes to it.
    /// </summary>
    public class CTickerPlantCSEEQIndexAdditionalInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Fixed 26-byte index name buffer. CopyFrom and ConvertStructToClassInfo always move
        /// exactly 26 bytes into it.
        /// </summary>
        public byte[] m_btIndexName;
        public short m_nPriceMultiplier;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        /// <summary>
        /// When the matching 52-week extreme was last set. ConvertStructToClassInfo stamps a new
        /// extreme with CCommonFunctions.CurrentTimeStamp and otherwise carries the stored stamp
        /// forward.
        /// </summary>
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        /// <summary>
        /// Allocates the header and the 26-byte name so that CopyFrom can copy into existing
        /// storage without any null checks on this side.
        /// </summary>
        public CTickerPlantCSEEQIndexAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte[26];
        }
        /// <summary>
        /// Copies field by field, and copies the header member by member into this object's own
        /// header instead of sharing the source header. Buffer.BlockCopy throws if a source or
        /// target array is null or shorter than the fixed count, so both objects need fully
        /// allocated header and name buffers.
        /// </summary>
        public void CopyFrom(CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditionalInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Moves exactly 12 version bytes, so both headers' m_btMsgVersion arrays must hold at
            // least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexAdditionalInfo.m_btIndexName, 0, m_btIndexName, 0, 26);
            m_nPriceMultiplier = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nPriceMultiplier;
            m_nPrevOpenPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nPrevClosePrice;
            m_nWeekClosePrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            m_nLifeTimeHighPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCSEEQIndexAdditionalInfo.m_nLifeTimeLowPrice;
        }
    }

    /// <summary>
    /// One slot in the CCSEEQIndexInfo Hashtable. It owns a private
    /// CTickerPlantCSEEQIndexInformation that is written and read only through CopyFrom.
    /// </summary>
    class CCSEEQIndex
    {
        private CTickerPlantCSEEQIndexInformation m_objTickerPlantCSEEQIndexInformation;
        public CCSEEQIndex()
        {
            m_objTickerPlantCSEEQIndexInformation = new CTickerPlantCSEEQIndexInformation();           
        }
        /// <summary>
        /// Copies the caller's record into the owned instance, so the caller's object stays
        /// separate from the stored one.
        /// </summary>
        public void UpdateCSEEQIndex(CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            m_objTickerPlantCSEEQIndexInformation.CopyFrom(f_objTickerPlantCSEEQIndexInformation);
        }
        /// <summary>
        /// Fills the caller's object from the stored record and always returns SUCCESS. The caller
        /// must pass an allocated object.
        /// </summary>
        public Int16 GetCSEEQIndex(CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            f_objTickerPlantCSEEQIndexInformation.CopyFrom(this.m_objTickerPlantCSEEQIndexInformation);
            return (Int16)enumReturnValue.SUCCESS;
        }
    }

    /// <summary>
    /// The in-memory index table plus the feed-to-class conversion. The Hashtable below is the only
    /// state, and every lookup goes through CreateKey and IsKeyExist.
    /// </summary>
    public class CCSEEQIndexInfo
    {
        /// <summary>
        /// Maps header and index fields one to one, except the message code, which is always set to
        /// INDEX_UPDATE whatever the feed header holds. Always returns SUCCESS unless a BlockCopy
        /// throws.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQIndexInformation f_stInfoFeedCSEEQIndexInformation, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enumMessageCode.INDEX_UPDATE;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgTimeStamp;
            // A null MsgVersion is skipped instead of copied, so the target keeps whatever version
            // bytes it already had.
            if (f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCSEEQIndexInformation.m_nFTCode = f_stInfoFeedCSEEQIndexInformation.FTCode;
            f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex = f_stInfoFeedCSEEQIndexInformation.ClosingIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nHighIndex = f_stInfoFeedCSEEQIndexInformation.HighIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nLowIndex = f_stInfoFeedCSEEQIndexInformation.LowIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nOpeningIndex = f_stInfoFeedCSEEQIndexInformation.OpeningIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nPreviousClosingIndex = f_stInfoFeedCSEEQIndexInformation.PreviousClosingIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nForeignBuys = f_stInfoFeedCSEEQIndexInformation.ForeignBuys;
            f_objTickerPlantCSEEQIndexInformation.m_nForeignSales = f_stInfoFeedCSEEQIndexInformation.ForeignSales;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalTrades = f_stInfoFeedCSEEQIndexInformation.TotalTrades;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalTurnover = f_stInfoFeedCSEEQIndexInformation.TotalTurnover;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalVolume = f_stInfoFeedCSEEQIndexInformation.TotalVolume;
            // IndexName gets no null check here, so a null or shorter-than-26 array makes
            // BlockCopy throw.
            Buffer.BlockCopy(f_stInfoFeedCSEEQIndexInformation.IndexName, 0, f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, 26);
            return (Int16)enumReturnValue.SUCCESS;
        }
        /// <summary>
        /// Fills the information object from the feed struct and then merges in the additional
        /// record. Unlike the two-argument overload, it copies no message version and no foreign
        /// buys or sales. The additional record is only read here, so a new 52-week extreme lasts
        /// only if the caller saves it back into its additional record.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQIndexInformation f_stInfoFeedCSEEQIndexInformation, CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditional, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enumMessageCode.INDEX_UPDATE;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.MsgLength;           
            // These index assignments must come before the 52-week block, because that block reads
            // m_nHighIndex and m_nLowIndex from the target object, not from the feed struct.
            f_objTickerPlantCSEEQIndexInformation.m_nOpeningIndex = f_stInfoFeedCSEEQIndexInformation.OpeningIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nHighIndex = f_stInfoFeedCSEEQIndexInformation.HighIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nLowIndex = f_stInfoFeedCSEEQIndexInformation.LowIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex = f_stInfoFeedCSEEQIndexInformation.ClosingIndex;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalTrades = f_stInfoFeedCSEEQIndexInformation.TotalTrades;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalTurnover = f_stInfoFeedCSEEQIndexInformation.TotalTurnover;
            f_objTickerPlantCSEEQIndexInformation.m_nTotalVolume = f_stInfoFeedCSEEQIndexInformation.TotalVolume;
            f_objTickerPlantCSEEQIndexInformation.m_nFTCode = f_stInfoFeedCSEEQIndexInformation.FTCode;
            f_objTickerPlantCSEEQIndexInformation.m_nPreviousClosingIndex = f_stInfoFeedCSEEQIndexInformation.PreviousClosingIndex;
            Buffer.BlockCopy(f_stInfoFeedCSEEQIndexInformation.IndexName, 0, f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, 26);

            /* 52 week high low */
            if (f_objTickerPlantCSEEQIndexInformation.m_nHighIndex > 0)
            {
                // A stored 52-week high of zero means none is known yet, so the first positive
                // high seeds the value. Example: stored 5000, feed high 5200 gives 5200 stamped now;
                // stored 0, feed high 5200 gives 5200 stamped now.
                if (f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighPrice == 0 || f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantCSEEQIndexInformation.m_nHighIndex)
                {
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice = f_objTickerPlantCSEEQIndexInformation.m_nHighIndex;
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighPrice;
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                // A feed high of zero or below is never compared. The stored 52-week high and its
                // stamp carry over unchanged, so feed high 0 with stored 5000 gives 5000 with the
                // old stamp.
                f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighPrice;
                f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp;
            }

            // Same gate for the low, so a zero or negative feed low never becomes the 52-week low.
            if (f_objTickerPlantCSEEQIndexInformation.m_nLowIndex > 0)
            {
                // Mirror of the high rule: a stored 52-week low of zero is treated as unknown and
                // is seeded by the first positive feed low. Example: stored 4800, feed low 4700
                // gives 4700 stamped now; stored 4800, feed low 4900 keeps 4800 and its old stamp.
                if (f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowPrice == 0 || f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantCSEEQIndexInformation.m_nLowIndex)
                {
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice = f_objTickerPlantCSEEQIndexInformation.m_nLowIndex;
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowPrice;
                    f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                // A feed low of zero or below leaves the stored 52-week low and its stamp in
                // place. For example, feed low 0 with stored 4800 gives 4800.
                f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowPrice;
                f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp;
            }

            // These four values come only from the additional record in this method. The feed
            // struct supplies none of them.
            f_objTickerPlantCSEEQIndexInformation.m_nPrevOpenPrice = f_objTickerPlantCSEEQIndexAdditional.m_nPrevOpenPrice;
            f_objTickerPlantCSEEQIndexInformation.m_nPrevLowPrice = f_objTickerPlantCSEEQIndexAdditional.m_nPrevLowPrice;
            f_objTickerPlantCSEEQIndexInformation.m_nPrevHighPrice = f_objTickerPlantCSEEQIndexAdditional.m_nPrevHighPrice;
            f_objTickerPlantCSEEQIndexInformation.m_nPriceMultiplier = f_objTickerPlantCSEEQIndexAdditional.m_nPriceMultiplier;
            return (Int16)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Maps CreateKey strings to CCSEEQIndex slots. The Hashtable is non-generic, so each read
        /// casts the value back to CCSEEQIndex.
        /// </summary>
        private Hashtable m_objCSEIndexHashTable = new Hashtable();

        /// <summary>
        /// Inserts the record if its key is new and overwrites it otherwise, using the segment and
        /// instrument type from the record's header and its FT code. For example, segment 1,
        /// instrument type 2 and FT code 100 give the key "1|2|100". Returns SUCCESS on both paths.
        /// </summary>
        public Int16 AddOrUpdateCSEEQIndexInfo(CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            String strKey = "";

            if ((int)(enumReturnValue.FAILURE) == CreateKey(f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId,
                            f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType,
                            f_objTickerPlantCSEEQIndexInformation.m_nFTCode,
                            ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexInfo.cs", "AddOrUpdateCSEEQIndexInfo()", " CreateKey() Failed.", (short)enumTickerPlantModules.ADD_OR_UPDATE_CSE_EQ_INFO);
                return (Int16)enumReturnValue.FAILURE;
            }

            // Only an existing key takes this branch. The Hashtable indexer would return null for
            // a missing key, and the null test also covers that case.
            if ((int)enumReturnValue.FOUND == this.IsKeyExist(strKey))
            {
                CCSEEQIndex objCSEEQIndex = (CCSEEQIndex)m_objCSEIndexHashTable[strKey];
                if (null != objCSEEQIndex)
                {
                    objCSEEQIndex.UpdateCSEEQIndex(f_objTickerPlantCSEEQIndexInformation);
                }
            }
            else
            {
                // The new slot receives its copy before it goes into the table. Hashtable.Add
                // throws on a duplicate key, which is why existing keys go to the update branch
                // above.
                CCSEEQIndex objCSEEQIndex = new CCSEEQIndex();
                if (null != objCSEEQIndex)
                {
                    objCSEEQIndex.UpdateCSEEQIndex(f_objTickerPlantCSEEQIndexInformation);
                    this.m_objCSEIndexHashTable.Add(strKey, objCSEEQIndex);
                }
            }
            return (Int16)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Joins the three numbers as decimal strings separated by '|'. For example, 3, 1 and 25
        /// give "3|1|25", and a negative value keeps its minus sign, as in "-1|1|25". It is static
        /// so that any caller can build the same key the table uses, and it always returns SUCCESS.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType,
                            int f_nFTCode,
                            ref String f_strCSEEQIndexKey)
        {
            f_strCSEEQIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
                            + '|' + f_nFTCode.ToString();
            return (Int16)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Turns Hashtable.ContainsKey into the FOUND or NOT_FOUND return codes that the callers
        /// compare against.
        /// </summary>
        private Int16 IsKeyExist(String f_strCSEIndexKey)
        {
            if (!m_objCSEIndexHashTable.ContainsKey(f_strCSEIndexKey))
            {
                return (Int16)enumReturnValue.NOT_FOUND;
            }
            else
            {
                return (Int16)enumReturnValue.FOUND;
            }
        }

        /// <summary>
        /// Removes every slot. Each Get or Delete then returns FAILURE until records are added
        /// again.
        /// </summary>
        public Int16 Cleanup()
        {
            this.m_objCSEIndexHashTable.Clear();
            return (Int16)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Looks up a record by FT code alone, with the segment fixed to CSE and the instrument
        /// type fixed to EQ. A record stored under any other header values is not found. On FAILURE
        /// the caller's object is left untouched.
        /// </summary>
        public Int16 GetCSEEQIndexRecord(Int32 f_nFtCode, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            Int16 n16TPReturnValue;
            String strKey = "";
            if (-1 == CreateKey((int)enumExchangeType.CSE, (int)enumInstrumentType.EQ,
                                                f_nFtCode, ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexInfo.cs", "GetCSEEQIndexRecord()", "CreateKey() Failed.", (short)enumTickerPlantModules.ADD_OR_UPDATE_CSE_EQ_INFO);
                return (short)enumReturnValue.FAILURE;
            }

            if ((int)enumReturnValue.FOUND == this.IsKeyExist(strKey))
            {
                CCSEEQIndex objCSEEQIndex = (CCSEEQIndex)this.m_objCSEIndexHashTable[strKey];
                if (null != objCSEEQIndex)
                {
                    n16TPReturnValue = objCSEEQIndex.GetCSEEQIndex(f_objTickerPlantCSEEQIndexInformation);
                    // GetCSEEQIndex always returns SUCCESS, so this test only matters if that
                    // method changes.
                    if ((int)enumReturnValue.FAILURE == n16TPReturnValue)
                    {
                        return (short)enumReturnValue.FAILURE;
                    }
                }
            }
            else
            {
                return (short)enumReturnValue.FAILURE;
            }
            return (short)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Same lookup as GetCSEEQIndexRecord, but the caller chooses the segment and instrument
        /// type, so it can reach any key that AddOrUpdateCSEEQIndexInfo stored.
        /// </summary>
        public Int16 GetCSEEQIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType,
                            int f_nFTCode, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            String strKey = "";
            Int16 n16TPReturnValue;
            if ((int)enumReturnValue.FAILURE == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexInfo.cs", " GetCSEEQIndexInfoRecord()", " CreateKey() Failed.", (short)enumTickerPlantModules.GET_CSE_EQ_INDEX);
                return (Int16)enumReturnValue.FAILURE;
            }
            if ((int)enumReturnValue.FOUND == this.IsKeyExist(strKey))
            {
                CCSEEQIndex objCSEIndex = (CCSEEQIndex)m_objCSEIndexHashTable[strKey];
                if (null != objCSEIndex)
                {
                    n16TPReturnValue = objCSEIndex.GetCSEEQIndex(f_objTickerPlantCSEEQIndexInformation);
                    if ((int)enumReturnValue.FAILURE == n16TPReturnValue)
                    {
                        return (Int16)enumReturnValue.FAILURE;
                    }
                }
            }
            else
            {
                // An unknown key returns FAILURE without touching the caller's object.
                return (Int16)enumReturnValue.FAILURE;
            }
            return (Int16)enumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Removes one record by its three key parts. It returns FAILURE if the key is absent, so
        /// deleting the same key twice succeeds once and then fails.
        /// </summary>
        public Int16 DeleteCSEEQIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType,
                            int f_nFTCode)
        {
            String strKey = "";
            if ((int)enumReturnValue.FAILURE == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexInfo.cs", " DeleteCSEEQIndexInfoRecord()", " CreateKey() Failed.", (short)enumTickerPlantModules.ADD_OR_UPDATE_CSE_EQ_INFO);
                return (Int16)enumReturnValue.FAILURE;
            }

            if ((int)enumReturnValue.FOUND != this.IsKeyExist(strKey))
            {
                return (Int16)enumReturnValue.FAILURE;
            }
            else
            {
                this.m_objCSEIndexHashTable.Remove(strKey);
            }
            return (Int16)enumReturnValue.SUCCESS;
        }
    }

    /// <summary>
    /// The same copy-in and copy-out wrapper for one CTerminalCSEEQIndexMasterInfo. Instances are
    /// not kept in the CCSEEQIndexInfo Hashtable.
    /// </summary>
    public class CCSEEQIndexMaster
    {
        private CTerminalCSEEQIndexMasterInfo m_objTerminalCSEEQIndexMasterInfo;
        public CCSEEQIndexMaster()
        {
            m_objTerminalCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
        }
        public void UpdateCSEEQIndex(CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQMasterIndexInfo)
        {
            m_objTerminalCSEEQIndexMasterInfo.CopyFrom(f_objTerminalCSEEQMasterIndexInfo);
        }
        /// <summary>
        /// Fills the caller's object from the stored master record and always returns SUCCESS.
        /// </summary>
        public Int16 GetCSEEQIndex(CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQMasterIndexInfo)
        {
            f_objTerminalCSEEQMasterIndexInfo.CopyFrom(this.m_objTerminalCSEEQIndexMasterInfo);
            return (Int16)enumReturnValue.SUCCESS;
        }
    }
}
