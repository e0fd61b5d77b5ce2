/*
 * Keeps the latest open-interest record for each contract in memory. CBCXFAOOpenInterestDetail
 * maps a pipe-separated key to a CBCXFAOOpenInterest, and that holder keeps one
 * CTickerPlantBCXFAOOpenInterestInfo. CreateKey builds the key from FT code, asset token,
 * instrument type, symbol, expiry, strike and option type, with 36 and 1 fixed as the first two
 * parts. An update refreshes the holder under an existing key or creates and inserts a new one. A
 * read copies the held record into a caller's object, and a delete removes the key; methods return
 * 0 on success and -1 when a lookup fails.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
namespace TickerPlant_USE
{
    public class CBCXFAOOpenInterest
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so each table entry keeps its own
        /// record instance rather than the object a caller passes in.
        /// </summary>
        private CTickerPlantBCXFAOOpenInterestInfo m_objTickerPlantBCXFAOOpenInterestInfo;
        public CBCXFAOOpenInterest()
        {
            m_objTickerPlantBCXFAOOpenInterestInfo = new CTickerPlantBCXFAOOpenInterestInfo();
        }
        /// <summary>
        /// Writes the incoming record into the held instance through CopyFrom; the argument's
        /// reference itself is not stored.
        /// </summary>
        public void UpdateBCXFAOOpenInterest(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            m_objTickerPlantBCXFAOOpenInterestInfo.CopyFrom(f_objTickerPlantBCXFAOOpenInterestInfo);
        }
        /// <summary>
        /// Works in the reverse direction of UpdateBCXFAOOpenInterest, filling the caller's object
        /// from the held record, and always returns 0.
        /// </summary>
        public Int16 GetBCXFAOOpenInterest(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            f_objTickerPlantBCXFAOOpenInterestInfo.CopyFrom(m_objTickerPlantBCXFAOOpenInterestInfo);
            return 0;
        }
    }
    public class CBCXFAOOpenInterestDetail
    {
        /// <summary>
        /// Maps each key string from CreateKey to its CBCXFAOOpenInterest; values are stored as
        /// object and cast back on every read.
        /// </summary>
        private System.Collections.Hashtable m_objBCXFAOOpenInterestDetailHashTable = new System.Collections.Hashtable();
        /// <summary>
        /// Upsert reached through UpdateBCXFAOOpenInterestDetail. It builds the key from the
        /// record's own fields, then either updates the existing holder or fills a new one before
        /// adding it, so a stored holder is never empty.
        /// </summary>
        public Int16 AddOrUpdateBCXFAOOpenInterestDetail(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            String l_strBCXFAOOpenInterestScripKey = "";
            if (-1 == CreateKey(36, 1, f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode, 
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken, f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btInstrumentTypeName, 
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol, f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice, ref l_strBCXFAOOpenInterestScripKey))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", " AddOrUpdateBCXFAOOpenInterestDetail()", " CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            CBCXFAOOpenInterest l_objBCXFAOOpenInterest;
            // The existence check must come first because Hashtable.Add throws on a key already
            // present; repeated messages for the same contract take this update branch.
            if (1 == IsKeyExist(l_strBCXFAOOpenInterestScripKey))
            {
                 l_objBCXFAOOpenInterest = (CBCXFAOOpenInterest)m_objBCXFAOOpenInterestDetailHashTable[l_strBCXFAOOpenInterestScripKey];
                 if (null != l_objBCXFAOOpenInterest)
                 {
                     l_objBCXFAOOpenInterest.UpdateBCXFAOOpenInterest(f_objTickerPlantBCXFAOOpenInterestInfo);
                 }
            }
            else
            {
                 l_objBCXFAOOpenInterest = new CBCXFAOOpenInterest();
                if (null != l_objBCXFAOOpenInterest)
                {
                    l_objBCXFAOOpenInterest.UpdateBCXFAOOpenInterest(f_objTickerPlantBCXFAOOpenInterestInfo);
                    m_objBCXFAOOpenInterestDetailHashTable.Add(l_strBCXFAOOpenInterestScripKey,l_objBCXFAOOpenInterest );
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Parts are joined with '|' as segment, instrument type, FT code, asset token, instrument
        /// type text, symbol, expiry, strike, option type, so option type comes last despite its
        /// earlier parameter position. Example: 36, 1, 5, 100, byte fields yielding FUT, ABC and
        /// XX, expiry 900 and strike 0 give 36|1|5|100|FUT|ABC|900|0|XX.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, Int16 f_nInstrumentType, int f_nFTCode,
            int f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType, 
            Byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, ref String f_strBCXFAOOpenInterestScripKey)
        {
            f_strBCXFAOOpenInterestScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' 
                + f_nFTCode.ToString() + '|' + f_nAssetToken.ToString() + '|' 
                + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|'
                + f_nExpiryDate.ToString() + '|'+ f_nStrikePrice.ToString() + '|'+ CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        private Int16 IsKeyExist(String f_strBCXFAOOpenInterestKey)
        {
            if (!m_objBCXFAOOpenInterestDetailHashTable.ContainsKey(f_strBCXFAOOpenInterestKey))
            {
                return 0;
            }
            return 1;
        }
        public Int16 CleanUp()
        {
            m_objBCXFAOOpenInterestDetailHashTable.Clear();
            return 0;
        }
        /// <summary>
        /// Rebuilds the key from separate arguments, so callers must pass the same values the
        /// record was stored with; an unknown key returns -1 and leaves the caller's object
        /// untouched.
        /// </summary>
        public Int16 GetBCXFAOOpenInterestDetail(int f_nFTCode,
            int f_nAssetToken,  Byte[] f_btOptionType, Byte[] f_btInstrumentType, Byte[] f_btSymbol,int f_nExpiryDate,
             int f_nStrikePrice, CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            String l_strBCXFAOOpenInterestScripKey = "";
            CBCXFAOOpenInterest l_objBCXFAOOpenInterest = new CBCXFAOOpenInterest();
            if (-1 == CreateKey(36, 1, f_nFTCode, 
                 f_nAssetToken, f_btOptionType, f_btInstrumentType,  f_btSymbol, 
                 f_nExpiryDate, f_nStrikePrice, ref l_strBCXFAOOpenInterestScripKey))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", " GetBCXFAOBCXFAOOpenInterestDetail()", " CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (1 == IsKeyExist(l_strBCXFAOOpenInterestScripKey))
            {
                l_objBCXFAOOpenInterest = (CBCXFAOOpenInterest)m_objBCXFAOOpenInterestDetailHashTable[l_strBCXFAOOpenInterestScripKey];
                if (null != l_objBCXFAOOpenInterest)
                {
                    if (-1 == l_objBCXFAOOpenInterest.GetBCXFAOOpenInterest(f_objTickerPlantBCXFAOOpenInterestInfo))
                    {
                        return -1;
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
        /// A failure from AddOrUpdateBCXFAOOpenInterestDetail is only logged; this method returns 0
        /// either way.
        /// </summary>
        public Int16 UpdateBCXFAOOpenInterestDetail(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            if (-1 == AddOrUpdateBCXFAOOpenInterestDetail(f_objTickerPlantBCXFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", "UpdateBCXFAOOpenInterestDetail()", "AddOrUpdateBCXFAOOpenInterestDetail() Failed", (Int16)enumFileName.FILE_TP);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry has the key, otherwise removes it and returns 0.
        /// </summary>
        public Int16 DeleteBCXFAOOpenInterestDetail(int f_nFTCode,
            int f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType, Byte[] f_btSymbol, 
            int f_nExpiryDate, int f_nStrikePrice)
        {
            String l_strBCXFAOOpenInterestScripKey = "";
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, 
                 f_nExpiryDate, f_nStrikePrice, ref l_strBCXFAOOpenInterestScripKey))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", " DeleteBCXFAOOpenInterestDetail()", " CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (0 == IsKeyExist(l_strBCXFAOOpenInterestScripKey))
            {
               return -1;
            }
            else
            {
                m_objBCXFAOOpenInterestDetailHashTable.Remove(l_strBCXFAOOpenInterestScripKey);
                return 0;
            }
        }
        
        /// <summary>
        /// The outer info table uses this count to drop a detail once a delete has emptied it.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBCXFAOOpenInterestDetailHashTable.Count;
        }
    }
}
