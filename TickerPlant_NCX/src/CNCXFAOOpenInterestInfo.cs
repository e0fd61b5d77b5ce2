/*
 * Stores open-interest records in two levels. An outer Hashtable keyed by segment, instrument type
 * and FT code holds one CNCXFAOOpenInterestDetail bucket per key, and each bucket holds the
 * records of individual contracts. A raw feed struct is first turned into a
 * CTickerPlantNCXFAOOpenInterestInfo by ConvertStructToClass, then passed to
 * UpdateNCXFAOOpenInterestInfo, which creates the bucket on first sight and hands the record down.
 * Reads and deletes take loose contract fields, find the bucket, then the contract inside it.
 * Deleting a bucket's last contract removes the bucket; Cleanup empties buckets without removing
 * them, while CleanUp clears the outer table.
 */
using System;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_NCX
{
    public class CNCXFAOOpenInterestInfo
    {
        /// <summary>
        /// Outer level: maps "segment|instrumentType|FTCode" strings to CNCXFAOOpenInterestDetail
        /// buckets.
        /// </summary>
        private Hashtable m_objNCXFAOOpenInterestInfoHashTable = new Hashtable();

        /// <summary>
        /// Copies header and body fields of the feed struct into the caller's object one by one.
        /// The byte arrays are copied with Buffer.BlockCopy at fixed lengths, so source and
        /// destination arrays must each hold at least that many bytes or BlockCopy throws
        /// ArgumentException.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNCXFAOOpenInterestInfo f_stInfoFeedNCXFAOOpenInterestInfo,
                                            CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 2 here instead of being taken from the feed header.
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate = f_stInfoFeedNCXFAOOpenInterestInfo.ExpiryDate;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_nFTCode = f_stInfoFeedNCXFAOOpenInterestInfo.FTCode;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_nOpenInterest = f_stInfoFeedNCXFAOOpenInterestInfo.OpenInterest;
            f_objTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice = f_stInfoFeedNCXFAOOpenInterestInfo.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedNCXFAOOpenInterestInfo.Instrument, 0, f_objTickerPlantNCXFAOOpenInterestInfo.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNCXFAOOpenInterestInfo.OptionType, 0, f_objTickerPlantNCXFAOOpenInterestInfo.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNCXFAOOpenInterestInfo.Symbol, 0, f_objTickerPlantNCXFAOOpenInterestInfo.m_btSymbol, 0, 11);
            f_objTickerPlantNCXFAOOpenInterestInfo.m_btMarketType = f_stInfoFeedNCXFAOOpenInterestInfo.MarketType;
            return 0;
        }

        /// <summary>
        /// Unlike the lookups below, the outer key here uses the segment and instrument type from
        /// the record's header. On a miss the new bucket is filled first and then added. Because
        /// UpdateNCXFAOOpenInterestDetail returns 0 even if the inner add fails, the bucket is
        /// added in that case too, possibly empty.
        /// </summary>
        public short AddOrUpdateNCXFAOOpenInterestInfo(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            string l_strHashKey = "";
            if (CreateKey(f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType
                       , f_objTickerPlantNCXFAOOpenInterestInfo.m_nFTCode, ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " AddOrUpdateNCXFAOOpenInterestInfo()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            CNCXFAOOpenInterestDetail l_objTickerPlantNCXFAOOpenInterestInfo;
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objTickerPlantNCXFAOOpenInterestInfo = (CNCXFAOOpenInterestDetail)m_objNCXFAOOpenInterestInfoHashTable[l_strHashKey];
                if (l_objTickerPlantNCXFAOOpenInterestInfo != null)
                {
                    l_objTickerPlantNCXFAOOpenInterestInfo.UpdateNCXFAOOpenInterestDetail(f_objTickerPlantNCXFAOOpenInterestInfo);
                }
            }
            else
            {
                l_objTickerPlantNCXFAOOpenInterestInfo = new CNCXFAOOpenInterestDetail();
                if (l_objTickerPlantNCXFAOOpenInterestInfo != null)
                {
                    l_objTickerPlantNCXFAOOpenInterestInfo.UpdateNCXFAOOpenInterestDetail(f_objTickerPlantNCXFAOOpenInterestInfo);
                    m_objNCXFAOOpenInterestInfoHashTable.Add(l_strHashKey, l_objTickerPlantNCXFAOOpenInterestInfo);
                }
            }
            return 0;
        }
        /// <summary>
        /// Example: segment 35, instrument type 1 and FT code 1234 give "35|1|1234"; all contracts
        /// sharing these three values share one bucket.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNCXFAOOpenInterestInfoKey)
        {
            f_strNCXFAOOpenInterestInfoKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return 0;
        }

        private short IsKeyExist(string f_strNCXFAOOpenInterestInfoKey)
        {
            if (m_objNCXFAOOpenInterestInfoHashTable.ContainsKey(f_strNCXFAOOpenInterestInfoKey))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Clears only the outer table; the buckets it held are not emptied first.
        /// </summary>
        public short CleanUp()
        {
            m_objNCXFAOOpenInterestInfoHashTable.Clear();
            return 0;
        }
        /// <summary>
        /// Builds the outer key with segment 35 and instrument type 1, so it reaches only buckets
        /// added from records whose header carried those values. Returns -1 when the bucket or the
        /// contract inside it is missing, otherwise 0 with the caller's object filled by the inner
        /// lookup.
        /// </summary>
        public short GetNCXFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype,
                    byte f_btMarketType, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            string l_strHashKey = "";
            CNCXFAOOpenInterestDetail l_objNCXFAOOpenInterestInfo = new CNCXFAOOpenInterestDetail();
            if (CreateKey(35, 1, f_nFTCode,
                        ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " GetNCXFAOOpenInterestInfo()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objNCXFAOOpenInterestInfo = (CNCXFAOOpenInterestDetail)m_objNCXFAOOpenInterestInfoHashTable[l_strHashKey];
                if ((l_objNCXFAOOpenInterestInfo != null) && (l_objNCXFAOOpenInterestInfo.GetNCXFAOOpenInterestDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                      f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNCXFAOOpenInterestInfo) == -1))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Public entry point for a converted record; unlike the bucket's own update method, it
        /// passes a -1 from the add step back to the caller.
        /// </summary>
        public short UpdateNCXFAOOpenInterestInfo(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            if (AddOrUpdateNCXFAOOpenInterestInfo(f_objTickerPlantNCXFAOOpenInterestInfo) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "UpdateNCXFAOOpenInterestInfo()", "AddOrUpdateNCXFAOOpenInterestInfo() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Uses the same fixed 35 and 1 outer key as the lookup. Returns 0 when the bucket is
        /// absent but -1 when the bucket exists without the contract, so the two not-found cases
        /// give different results.
        /// </summary>
        public short DeleteNCXFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType)
        {
            string l_strHashKey = "";
            CNCXFAOOpenInterestDetail l_objNCXFAONCXFAOOpenInterestInfo = new CNCXFAOOpenInterestDetail();
            if (CreateKey(35, 1, f_nFTCode,
                                ref l_strHashKey) == -1)
            {

                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "DeleteNCXFAOOpenInterestInfo()", "DeleteNCXFAOOpenInterestInfo() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objNCXFAONCXFAOOpenInterestInfo = (CNCXFAOOpenInterestDetail)m_objNCXFAOOpenInterestInfoHashTable[l_strHashKey];
                if (l_objNCXFAONCXFAOOpenInterestInfo != null)
                {

                    if (l_objNCXFAONCXFAOOpenInterestInfo.DeleteNCXFAOOpenInterestDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                            f_nStrikePrice, f_btOptiontype, f_btMarketType) == -1)
                    {
                        return -1;
                    }
                    // Dropping an empty bucket keeps the outer table free of buckets with no
                    // contracts, and lets a later update for the same FT code start a fresh one.
                    if (l_objNCXFAONCXFAOOpenInterestInfo.GetDetailHashCount() == 0)
                    {
                        m_objNCXFAOOpenInterestInfoHashTable.Remove(l_strHashKey);
                    }
                }
                else
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Differs from CleanUp only by letter case: this one empties each bucket's contract table
        /// but leaves every bucket in the outer table. Afterwards, GetNCXFAOOpenInterestInfo finds
        /// the bucket and then fails on the contract.
        /// </summary>
        public short Cleanup()
        {
            CNCXFAOOpenInterestDetail l_objNCXFAONCXFAOOpenInterestInfo;
            // Only the inner tables change during the loop, so the outer enumerator stays valid;
            // removing outer entries here would make MoveNext throw.
            IDictionaryEnumerator l_Enumerator = m_objNCXFAOOpenInterestInfoHashTable.GetEnumerator();
            while (l_Enumerator.MoveNext())
            {
                l_objNCXFAONCXFAOOpenInterestInfo = (CNCXFAOOpenInterestDetail)l_Enumerator.Value;
                l_objNCXFAONCXFAOOpenInterestInfo.CleanUp();
            }
            return 0;
        }
    }
}
