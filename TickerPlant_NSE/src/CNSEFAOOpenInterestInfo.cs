/*
 * Caches the open-interest feed in two levels. The outer Hashtable is keyed by segment, instrument
 * type and FT code, and each value is a CNSEFAOOpenInterestDetail holding the per-contract
 * records. ConvertStructToClass first turns a feed structure into a
 * CTickerPlantNSEFAOOpenInterestInfo, and UpdateNSEFAOOpenInterestInfo then files that record at
 * both levels. Reads and deletes find the outer entry by FT code and pass the same contract fields
 * down to the detail. A delete that leaves a detail empty also removes its outer entry.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CNSEFAOOpenInterestInfo
    {
        #region private variable declaration
      
        /// <summary>
        /// Maps keys of the form "segment|instrumentType|FTCode" to a CNSEFAOOpenInterestDetail
        /// that holds every contract sharing that FT code.
        /// </summary>
        private Hashtable m_objNSEFAOOpenInterestInfoHashTable = new Hashtable();

        #endregion

        #region public
      
        /// <summary>
        /// Copies the feed structure field by field into a target object the caller supplies and
        /// always returns 0. The target must already own byte arrays large enough for the block
        /// copies below.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNSEFAOOpenInterestInfo f_stInfoFeedNSEFAOOpenInterestInfo,CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType     = f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory        = f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 3 instead of being copied from the feed
            // header.
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode            = 3; 
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength          = f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp       = f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId           = f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.SegmentId;
            
            // Only the version array is null-checked. Buffer.BlockCopy throws
            // ArgumentNullException for a null source, so Instrument, OptionType and Symbol must
            // always be present. Every source and target array must also hold at least the copied
            // count (12, 7, 3 and 11 bytes), or BlockCopy throws ArgumentException.
            if (f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate                                   = f_stInfoFeedNSEFAOOpenInterestInfo.ExpiryDate;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode                                       = f_stInfoFeedNSEFAOOpenInterestInfo.FTCode;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nOpenInterest                                 = f_stInfoFeedNSEFAOOpenInterestInfo.OpenInterest;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice                                  = f_stInfoFeedNSEFAOOpenInterestInfo.StrikePrice;
            
            // Exactly 7 instrument bytes and 3 option-type bytes are copied. These same bytes
            // later become part of the detail key, so any change to these counts changes which
            // records share a key.
            Buffer.BlockCopy(f_stInfoFeedNSEFAOOpenInterestInfo.Instrument, 0, f_objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOOpenInterestInfo.OptionType, 0, f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, 0, 3); 
            Buffer.BlockCopy(f_stInfoFeedNSEFAOOpenInterestInfo.Symbol, 0, f_objTickerPlantNSEFAOOpenInterestInfo.m_btSymbol, 0, 11);

            f_objTickerPlantNSEFAOOpenInterestInfo.m_btMarketType                                  = f_stInfoFeedNSEFAOOpenInterestInfo.MarketType;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nBusinessTimeStamp                            = f_stInfoFeedNSEFAOOpenInterestInfo.BusinessTimeStamp;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nSessionID                                    = f_stInfoFeedNSEFAOOpenInterestInfo.SessionID;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketStartTime                              = f_stInfoFeedNSEFAOOpenInterestInfo.MarketStartTime;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketEndTime                                = f_stInfoFeedNSEFAOOpenInterestInfo.MarketEndTime;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEOpenInterest                        = f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEOpenInterest;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice                         = f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEStrikePrice; 
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEOpenInterest                  = f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEOpenInterest;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice                   = f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEStrikePrice;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEOpenInterest                        = f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEOpenInterest;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice                         = f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEStrikePrice;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestPEOpenInterest                  = f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestPEOpenInterest;
            f_objTickerPlantNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice                   = f_stInfoFeedNSEFAOOpenInterestInfo.secondHighestPEStrikePrice;
            
            return 0;
        }

        public short AddOrUpdateNSEFAOOpenInterestInfo(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            string l_strNSEFAOOpenInterestInfoKey = "";
            // This outer key takes segment and instrument type from the record header.
            // GetNSEFAOOpenInterestInfo and DeleteNSEFAOOpenInterestInfo build their key with the
            // fixed pair 4 and 2, so they can find a record again only if its header carried those
            // values.
            if (-1 == CreateKey(f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode, ref l_strNSEFAOOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", " AddOrUpdateNSEFAOOpenInterestInfo()", " CreateKey() Failed.", 10);
                return -1;
            }

            CNSEFAOOpenInterestDetail l_objNSEFAOOpenInterestDetail;

            // An existing detail is updated in place. A new detail is filled before it is added to
            // the table, so the entry is inserted already holding the record.
            if (1 == IsKeyExist(l_strNSEFAOOpenInterestInfoKey))
            {
                l_objNSEFAOOpenInterestDetail = (CNSEFAOOpenInterestDetail)m_objNSEFAOOpenInterestInfoHashTable[l_strNSEFAOOpenInterestInfoKey];
                if (l_objNSEFAOOpenInterestDetail != null)
                {
                    // The detail's return value can be ignored here because
                    // UpdateNSEFAOOpenInterestDetail returns 0 even when its own add fails.
                    l_objNSEFAOOpenInterestDetail.UpdateNSEFAOOpenInterestDetail(f_objTickerPlantNSEFAOOpenInterestInfo);
                }
            }
            else
            {
                 l_objNSEFAOOpenInterestDetail = new CNSEFAOOpenInterestDetail();
                 if (l_objNSEFAOOpenInterestDetail != null)
                 {
                     l_objNSEFAOOpenInterestDetail.UpdateNSEFAOOpenInterestDetail(f_objTickerPlantNSEFAOOpenInterestInfo);
                     m_objNSEFAOOpenInterestInfoHashTable.Add(l_strNSEFAOOpenInterestInfoKey, l_objNSEFAOOpenInterestDetail);
                 }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with "|". For example, segment 4, type 2 and FT code 100 give
        /// "4|2|100". The method always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType ,int f_nFTCode, ref string f_strNSEFAOOpenInterestInfoKey)
        {
           f_strNSEFAOOpenInterestInfoKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            
            return 0;
        }

        private short IsKeyExist(string f_strNSEFAOOpenInterestInfoKey)
        {
            if (!m_objNSEFAOOpenInterestInfoHashTable.ContainsKey(f_strNSEFAOOpenInterestInfoKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every outer entry without clearing the details inside them. Cleanup below does the
        /// reverse: it empties each detail but keeps the outer entries.
        /// </summary>
        public short CleanUp()
        {
            m_objNSEFAOOpenInterestInfoHashTable.Clear();
            return 0;
        }
      
        /// <summary>
        /// Returns -1 when the key is missing at either level, leaving the output object unchanged.
        /// Only the FT code selects the outer entry; the remaining fields serve only to build the
        /// inner key.
        /// </summary>
        public short GetNSEFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            string l_strNSEFAOOpenInterestKey = "";
            CNSEFAOOpenInterestDetail l_objNSEFAOOpenInterestInfo = new CNSEFAOOpenInterestDetail();

            if (-1 == CreateKey(4, 2, f_nFTCode, ref l_strNSEFAOOpenInterestKey))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", " GetNSEFAOOpenInterestInfo()", " CreateKey() Failed.", 10);
                return -1;
            }

            // The object created above is replaced by the table entry on a hit. On a miss the
            // method returns -1 before that object is ever consulted.
            if (1 == IsKeyExist(l_strNSEFAOOpenInterestKey))
            {
                l_objNSEFAOOpenInterestInfo = (CNSEFAOOpenInterestDetail)m_objNSEFAOOpenInterestInfoHashTable[l_strNSEFAOOpenInterestKey];
                if (l_objNSEFAOOpenInterestInfo != null)
                {
                    if(-1 == l_objNSEFAOOpenInterestInfo.GetNSEFAOOpenInterestDetail(f_nFTCode ,f_btInstrument,f_nExpiryDate,f_nStrikePrice,f_btOptiontype,f_btMarketType,f_objTickerPlantNSEFAOOpenInterestInfo) )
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
        /// Unlike the detail's update, this method passes a failure back to its caller as -1 in
        /// addition to logging it.
        /// </summary>
        public short UpdateNSEFAOOpenInterestInfo(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            if (-1 == AddOrUpdateNSEFAOOpenInterestInfo(f_objTickerPlantNSEFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", "UpdateNSEFAOOpenInterestInfo()", "AddOrUpdateNSEFAOOpenInterestInfo() Failed.", 10);
                return -1;
            }

            return 0;
        }
      
        /// <summary>
        /// Removes one contract record. The outer entry is removed as well once it holds no
        /// records.
        /// </summary>
        public short DeleteNSEFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType)
        {
            string l_strNSEFAOOpenInterestKey = "";
            CNSEFAOOpenInterestDetail l_objNSEFAOOpenInterestInfo = new CNSEFAOOpenInterestDetail();

            if (-1 == CreateKey(4, 2, f_nFTCode, ref l_strNSEFAOOpenInterestKey))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", "DeleteNSEFAOOpenInterestInfo()", "DeleteNSEFAOOpenInterestInfo() Failed.", 10);
                return -1;
            }

            // If the outer key is absent, execution falls through and the method returns 0. If the
            // outer key exists but the inner key does not, the inner delete returns -1 and that -1
            // is returned.
            if (1 == IsKeyExist(l_strNSEFAOOpenInterestKey))
            {
                l_objNSEFAOOpenInterestInfo = (CNSEFAOOpenInterestDetail)m_objNSEFAOOpenInterestInfoHashTable[l_strNSEFAOOpenInterestKey];
                if (l_objNSEFAOOpenInterestInfo != null)
                {
                    if (-1 == l_objNSEFAOOpenInterestInfo.DeleteNSEFAOOpenInterestDetail(f_nFTCode, f_btInstrument,f_nExpiryDate,f_nStrikePrice,f_btOptiontype,f_btMarketType))
                        return -1;
                    // Once the last contract under an FT code is deleted, the outer entry is
                    // removed too. A later add for that FT code then starts with a fresh detail.
                    if (l_objNSEFAOOpenInterestInfo.GetDetailHashCount() == 0)
                    {
                        m_objNSEFAOOpenInterestInfoHashTable.Remove(l_strNSEFAOOpenInterestKey);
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
        /// Differs from CleanUp only in letter case. It clears each detail's records but keeps the
        /// outer keys, so a later lookup passes the outer check and then fails at the inner level
        /// with -1.
        /// </summary>
        public short Cleanup()
        {
            CNSEFAOOpenInterestDetail l_objNSEFAOOpenInterestInfo;
            // The loop changes only each detail's own table, never this outer table. That keeps
            // the enumerator valid, because removing outer entries during the loop would make
            // MoveNext throw InvalidOperationException.
            IDictionaryEnumerator IDict = m_objNSEFAOOpenInterestInfoHashTable.GetEnumerator();
            while (IDict.MoveNext())
            {
                l_objNSEFAOOpenInterestInfo = (CNSEFAOOpenInterestDetail)IDict.Value;
                l_objNSEFAOOpenInterestInfo.CleanUp();
            }
            return 0;
        }
        #endregion
    }
}
