/*
 * Stores the open-interest records that sit under one outer entry, one record per contract. Each
 * record is keyed by a pipe-joined string built from segment, instrument type, FT code,
 * instrument, expiry, strike, option type and market type. AddOrUpdateNSEFAOOpenInterestDetail
 * creates a CNSEFAOOpenInterest the first time it sees a key and overwrites that record after
 * that. Lookups and deletes rebuild the same key from separate parameters. Every key uses segment
 * 4 and instrument type 2 instead of values from the record's header, so stored keys and queried
 * keys match through that fixed pair.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CNSEFAOOpenInterestDetail
    {
        #region private variable declaration

        /// <summary>
        /// Maps each key string to a CNSEFAOOpenInterest. The outer CNSEFAOOpenInterestInfo reads
        /// this table's count after a delete to decide whether to drop the whole detail.
        /// </summary>
        Hashtable m_objNSEFAOOpenInterestDetailHashTable = new Hashtable();
        
        #endregion

        #region public
        public short AddOrUpdateNSEFAOOpenInterestDetail(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            string l_strNSEFAOOpenInterestKey = "";
            // The key fields come from the record body, not its header. This lets
            // GetNSEFAOOpenInterestDetail and DeleteNSEFAOOpenInterestDetail rebuild the identical
            // key from loose parameters.
            if (-1 == CreateKey(4, 2, f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode, 
                                f_objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate, 
                                f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice, f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType,
                                f_objTickerPlantNSEFAOOpenInterestInfo.m_btMarketType, ref l_strNSEFAOOpenInterestKey))
            {
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " AddOrUpdateNSEFAOOpenInterestDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            
            CNSEFAOOpenInterest l_objNSEFAOOpenInterest;
            // Checking first keeps Hashtable.Add from throwing on a duplicate key. An existing
            // entry is updated in place, so one contract never has two records.
            if (1 == IsKeyExist(l_strNSEFAOOpenInterestKey))
            {
                l_objNSEFAOOpenInterest = (CNSEFAOOpenInterest)m_objNSEFAOOpenInterestDetailHashTable[l_strNSEFAOOpenInterestKey];

                if (l_objNSEFAOOpenInterest != null)
                {
                    l_objNSEFAOOpenInterest.UpdateNSEFAOOpenInterest(f_objTickerPlantNSEFAOOpenInterestInfo);
                }
            }
            else
            {
                l_objNSEFAOOpenInterest = new CNSEFAOOpenInterest();

                if (l_objNSEFAOOpenInterest != null)
                {
                    l_objNSEFAOOpenInterest.UpdateNSEFAOOpenInterest(f_objTickerPlantNSEFAOOpenInterestInfo);
                    m_objNSEFAOOpenInterestDetailHashTable.Add(l_strNSEFAOOpenInterestKey, l_objNSEFAOOpenInterest);
                }
            }

            return 0;
        }

        public static short CreateKey(int f_nSegmentId, short f_nInstrumentType,int f_nFTCode, byte[] f_btInstrument, 
                                        int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, ref string f_strNSEFAOOpenInterestScripKey)
        {
            // The fields are joined in a fixed order with "|". For example, segment 4, type 2, FT
            // code 100, expiry 1000 and strike 500 give "4|2|100|", then the instrument text, then
            // "|1000|500|", then the option-type text, "|" and the market-type text. The byte
            // fields appear as whatever text RemoveTrailingNullChar returns for them.
            f_strNSEFAOOpenInterestScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) 
                                                + "|" + f_nExpiryDate + "|" + f_nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) 
                                                + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btMarketType);
            return 0;
        }

        private short IsKeyExist(string f_strNSEFAOOpenInterestKey)
        {
            if (!m_objNSEFAOOpenInterestDetailHashTable.ContainsKey(f_strNSEFAOOpenInterestKey))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Removes every record but keeps this object usable. The outer table still holds this
        /// detail after the call.
        /// </summary>
        public short CleanUp()
        {
            m_objNSEFAOOpenInterestDetailHashTable.Clear();
            return 0;
        }
      
        public short GetNSEFAOOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,int f_nStrikePrice, byte[] f_btOptiontype,
                                                    byte f_btMarketType , CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            string l_strNSEFAOOpenInterestKey = "";
            CNSEFAOOpenInterest l_objNSEFAOOpenInterest = new CNSEFAOOpenInterest();
            
            if (-1 == CreateKey(4, 2, 
                                f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, 
                                f_btMarketType, ref l_strNSEFAOOpenInterestKey))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", " GetNSEFAONSEFAOOpenInterestDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
                    
           // When the key is missing, returns -1 and leaves the output object untouched. When it
           // is found, the stored record is copied into the output object.
           if (1 == IsKeyExist(l_strNSEFAOOpenInterestKey))
            {
                l_objNSEFAOOpenInterest = (CNSEFAOOpenInterest)m_objNSEFAOOpenInterestDetailHashTable[l_strNSEFAOOpenInterestKey];

                if (l_objNSEFAOOpenInterest != null)
                {
                    if (-1 == l_objNSEFAOOpenInterest.GetNSEFAOOpenInterest(f_objTickerPlantNSEFAOOpenInterestInfo))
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
        /// A failed add is only logged. The method returns 0 in every case, so callers cannot tell
        /// that an add failed.
        /// </summary>
        public short UpdateNSEFAOOpenInterestDetail(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            if (-1 == AddOrUpdateNSEFAOOpenInterestDetail(f_objTickerPlantNSEFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", "UpdateNSEFAOOpenInterestDetail()", "AddOrUpdateNSEFAOOpenInterestDetail() Failed", 10);
            }
            return 0;
        }

        public short DeleteNSEFAOOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
                                                    int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType)
        {
            string l_strNSEFAOOpenInterestKey = "";

            if (-1 == CreateKey(4, 2, f_nFTCode, 
                                f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, 
                                f_btMarketType, ref l_strNSEFAOOpenInterestKey))
            {
                CErrorLog.WriteLog("NSEFAOOpenInterestInfo.cs", " DeleteNSEFAOOpenInterestDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            // Deleting a key that is not present returns -1, and CNSEFAOOpenInterestInfo passes
            // that -1 back to its own caller.
            if (0 == IsKeyExist(l_strNSEFAOOpenInterestKey))
            {
                return -1;
            }
            m_objNSEFAOOpenInterestDetailHashTable.Remove(l_strNSEFAOOpenInterestKey);
            return 0;
        }

        /// <summary>
        /// CNSEFAOOpenInterestInfo calls this after each delete and removes its outer entry once
        /// the count reaches 0.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEFAOOpenInterestDetailHashTable.Count;   
        }

        #endregion
    }   
}
