/*
 * Keeps an in-memory cache of touchline records keyed by a pipe-joined string built from
 * instrument fields. Updates go through UpdateBFXFAOTouchlineDetail, which builds the key and
 * either refreshes the stored CBFXFAOTouchline or creates and adds a new one. Lookups and deletes
 * rebuild the same key from separate fields, so CreateKey must produce identical text on both
 * paths. A lookup copies the stored record into an object the caller supplies rather than
 * returning the record. Methods report status as short codes, 0 for success and -1 for failure,
 * and all share the one Hashtable field.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_BFX
{
    public class CBFXFAOTouchlineDetail
    {
        /// <summary>
        /// Maps each key string from CreateKey to its CBFXFAOTouchline, holding one entry per
        /// distinct key.
        /// </summary>
        private Hashtable m_objBFXFAOTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Works as an upsert: an existing entry is updated in place, so the stored object is
        /// reused rather than replaced.
        /// </summary>
        private short AddOrUpdateBFXFAOTouchlineDetail(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            String l_strBFXFAOScripKey = "";
            if (-1 == CreateKey(56, 1, f_objTickerPlantBFXTouchline.m_nFTCode, f_objTickerPlantBFXTouchline.m_nIdentifierOfTheUnderlying, f_objTickerPlantBFXTouchline.m_nExpiryDate, f_objTickerPlantBFXTouchline.m_nStrikePrice, f_objTickerPlantBFXTouchline.m_btOptionType, ref l_strBFXFAOScripKey))
            {
                CErrorLog.WriteLog("BFXTouchlineInfo.cs", " AddOrUpdateBFXFAOTouchlineDetail()", "CreateKey() Failed.", 41);
                return -1;
            }

            CBFXFAOTouchline l_objBFXFAOTouchlineDetail;

            // Checking for the key first keeps Hashtable.Add from throwing on a duplicate key.
            if (1 == IsKeyExist(l_strBFXFAOScripKey))
            {
                l_objBFXFAOTouchlineDetail = (CBFXFAOTouchline)m_objBFXFAOTouchlineDetailHashtable[l_strBFXFAOScripKey];
                if (l_objBFXFAOTouchlineDetail != null)
                {
                    l_objBFXFAOTouchlineDetail.UpdateBFXFAOTouchline(f_objTickerPlantBFXTouchline);
                }
            }
            else
            {
                l_objBFXFAOTouchlineDetail = new CBFXFAOTouchline();
                if (l_objBFXFAOTouchlineDetail != null)
                {
                    l_objBFXFAOTouchlineDetail.UpdateBFXFAOTouchline(f_objTickerPlantBFXTouchline);
                    m_objBFXFAOTouchlineDetailHashtable.Add(l_strBFXFAOScripKey, l_objBFXFAOTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type, FT code, underlying, expiry, strike and option-type text
        /// with "|" separators. For example, 56, 1, 7, 42, 900 and 1500 give "56|1|7|42|900|1500|",
        /// followed by the option-type bytes after RemoveTrailingNullChar. Returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref String f_strBFXFAOScripKey)
        {
            f_strBFXFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType+ "|" + f_nFTCode + "|" + f_nIdentifierOfTheUnderlying + "|" + f_nExpiryDate + "|" + f_nStrikePrice + "|"  + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        /// <summary>
        /// Returns 1 or 0 rather than bool, and callers compare against these exact values.
        /// </summary>
        private short IsKeyExist(String f_strBFXFAOTouchlineKey)
        {
            if (m_objBFXFAOTouchlineDetailHashtable.ContainsKey(f_strBFXFAOTouchlineKey))
            {
                return (1);
            }
            else
            {
                return (0);
            }
        }

        /// <summary>
        /// Drops every cached entry, and the table stays usable for later adds.
        /// </summary>
        public short CleanUp()
        {
            m_objBFXFAOTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Fills f_objTickerPlantBFXTouchline from the cached entry through GetBFXFAOTouchline.
        /// Returns -1 when no entry has this key or when that copy reports -1. Segment 56 and
        /// instrument type 1 are fixed here to match the add path, or keys would never match.
        /// </summary>
        public short GetBFXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            String l_strBFXFAOScripKey = "";
            CBFXFAOTouchline l_objBFXFAOTouchlineDetail=new CBFXFAOTouchline();

            if (-1 == CreateKey(56, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strBFXFAOScripKey))
            {
                CErrorLog.WriteLog("BFXTouchlineInfo.cs", " GetBFXFAOTouchlineDetail()", "CreateKey() Failed.", 41);
                return -1;
            }

            if (1 == IsKeyExist(l_strBFXFAOScripKey))
            {
               l_objBFXFAOTouchlineDetail = (CBFXFAOTouchline)m_objBFXFAOTouchlineDetailHashtable[l_strBFXFAOScripKey];
               if (l_objBFXFAOTouchlineDetail != null)
               {
                   if (-1 == l_objBFXFAOTouchlineDetail.GetBFXFAOTouchline(f_objTickerPlantBFXTouchline))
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
        /// Public entry for adding or refreshing a record; logs and returns -1 if the upsert
        /// reports failure.
        /// </summary>
        public short UpdateBFXFAOTouchlineDetail(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            if (-1 == AddOrUpdateBFXFAOTouchlineDetail(f_objTickerPlantBFXTouchline))
            {
                CErrorLog.WriteLog("BFXTouchlineInfo.cs", " UpdateBFXFAOTouchlineDetail()", "AddOrUpdateBFXFAOTouchlineDetail() Failed.", 41);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the entry for the rebuilt key; deleting a key that is not present returns -1.
        /// </summary>
        public short DeleteBFXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            String l_strBFXFAOScripKey = "";

            if (-1 == CreateKey(56, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strBFXFAOScripKey))
            {
                CErrorLog.WriteLog("BFXTouchlineInfo.cs", " DeleteBFXFAOTouchlineDetail()", "CreateKey() Failed.", 41);
                return -1;
            }

            if (IsKeyExist(l_strBFXFAOScripKey) == 0)
            {
                return -1;
            }
            else
            {
                m_objBFXFAOTouchlineDetailHashtable.Remove(l_strBFXFAOScripKey);
            }
            return 0;
        }
        /// <summary>
        /// Number of distinct keys currently cached.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBFXFAOTouchlineDetailHashtable.Count;
        }
    }
}
