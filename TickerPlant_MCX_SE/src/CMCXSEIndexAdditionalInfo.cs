/*
 * Keeps an in-memory cache of index additional-info objects in a Hashtable keyed by segment 34,
 * instrument type 3 and FT code, so one entry exists per FT code. Add replaces or inserts, delete
 * and get report -1 when the code is not cached, and CleanUp empties everything.
 */
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_MCX_SE
{
    class CMCXSEIndexAdditionalInfo
    {
        /// <summary>
        /// Maps each key string to its CTickerPlantMCXSEEQIndexAdditionalInfo object; entries are
        /// stored by reference, not copied.
        /// </summary>
        Hashtable m_objAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the object under its FT-code key, replacing any earlier entry, as Hashtable.Add
        /// would throw on a duplicate key.
        /// </summary>
        public short AddOrUpdateMCXSEEQIndexAdditionalDetail(CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditional)
        {
            int l_nRetVal;
            string l_strMCXSEEQIndexAdditionalKey = "";
            l_nRetVal = CreateKey(34, 3, f_objTickerPlantMCXSEEQIndexAdditional.m_nFTCode, ref l_strMCXSEEQIndexAdditionalKey);
            if (-1 == l_nRetVal)
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " AddOrUpdateMCXSEEQIndexAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEEQIndexAdditionalKey))
            {
                m_objAdditionalInfoHashtable[l_strMCXSEEQIndexAdditionalKey] = f_objTickerPlantMCXSEEQIndexAdditional;
            }
            else
            {
                m_objAdditionalInfoHashtable.Add(l_strMCXSEEQIndexAdditionalKey, f_objTickerPlantMCXSEEQIndexAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Removes the entry for an FT code, returning -1 if none is cached; a key mapped to null
        /// is left in place and still returns 0.
        /// </summary>
        public short DeletAdditionalInfo(int f_nFTCode)
        {
            int l_nRetVal;
            string l_strMCXSEEQIndexAdditionalKey = "";
            CTickerPlantMCXSEEQIndexAdditionalInfo l_objTickerPlantMCXSEEQIndexAdditional = new CTickerPlantMCXSEEQIndexAdditionalInfo();
            l_nRetVal = CreateKey(34, 3, f_nFTCode, ref l_strMCXSEEQIndexAdditionalKey);
            if (-1 == l_nRetVal)
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " DeleteMCXSEEQIndicesAdditionalInfo()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEEQIndexAdditionalKey))
            {
                l_objTickerPlantMCXSEEQIndexAdditional = (CTickerPlantMCXSEEQIndexAdditionalInfo)m_objAdditionalInfoHashtable[l_strMCXSEEQIndexAdditionalKey];
                if (l_objTickerPlantMCXSEEQIndexAdditional != null)
                {
                    
                    m_objAdditionalInfoHashtable.Remove(l_strMCXSEEQIndexAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }


        //Below is the list of return codes.
        //0 - Success
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIndexKey)
        {
            // For example, FT code 7 gives the key 34|3|7.
            f_strIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()+ '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 for a cached key and 0 otherwise.
        /// </summary>
        private short IsKeyExist(string f_strAdditionalKey)
        {

            if (m_objAdditionalInfoHashtable.ContainsKey(f_strAdditionalKey) == false)
            {
                //Key does not exist.
                return 0;
            }
            else
            {
                //Requested key exists.
                return 1;
            }
        }

        /// <summary>
        /// Removes every cached index entry.
        /// </summary>
        public short CleanUp()
        {
            m_objAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Gives the caller the cached object itself, so changes through it alter the cache; on a
        /// miss the ref argument is unchanged and -1 is returned.
        /// </summary>
        public short GetAdditionalDetail(int f_nFTCode, ref CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditionalInfo)
        {
            string l_strMCXSEEQIndexAdditionalKey = "";
            if (-1 == CreateKey(34, 3, f_nFTCode, ref l_strMCXSEEQIndexAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEEQIndexAdditionalKey))
            {
                f_objTickerPlantMCXSEEQIndexAdditionalInfo = (CTickerPlantMCXSEEQIndexAdditionalInfo)m_objAdditionalInfoHashtable[l_strMCXSEEQIndexAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of index entries currently cached.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objAdditionalInfoHashtable.Count;
        }

        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQIndexAdditionalInfo f_stInfoFeedMCXSEEQIndexAdditionalInfo, CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditionalInfo)
        {
            
            return 0;
        }
     
    }
}
