/*
 * Keeps the latest touchline for each benchmark index symbol in a Hashtable keyed by a string
 * built from segment 26, instrument type 2, the FT code and the symbol bytes. Each value is a
 * CFIMMDABenchmarkIndexTouchline that receives the data through CopyFrom.
 * UpdateFIMMDABenchmarkIndexTouchlineDetail adds or refreshes an entry,
 * GetFIMMDABenchmarkIndexTouchlineDetail copies a stored entry into the caller's object, and
 * DeleteFIMMDABenchmarkIndexTouchlineDetail drops one. Every public lookup rebuilds the key with
 * CreateKey, so a read or delete finds an entry only when its FT code and symbol produce exactly
 * the string the update produced. Results follow the 0 for success, -1 for failure convention.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDABenchmarkIndexTouchlineDetail
    {
        /// <summary>
        /// Fixed into every key, so entries never depend on the segment id or instrument type
        /// carried in the message header.
        /// </summary>
        private const int FIMMDA_SEGMENT_ID = 26;
        private const int INSTRUMENT_TYPE_BENCHMARK_INDEX = 2;

        /// <summary>
        /// Maps a key string to a CFIMMDABenchmarkIndexTouchline; only non-null objects of that
        /// type are ever added, which the casts on lookup rely on.
        /// </summary>
        private Hashtable m_objFIMMDABenchmarkIndexTouchlineDetailHashtable = new Hashtable();

        #region Long TW Benchmark Index related

        /// <summary>
        /// Adds or updates the FIMMDA Benchmark Index Touchline Detail
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        private short AddOrUpdateFIMMDABenchmarkIndexTouchlineDetail(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDABenchmarkIndexTouchlineKey = "";
            // The key comes from the touchline's own FT code and symbol, while Get and Delete take
            // them as parameters, so both sides must pass the same bytes for a later lookup to
            // match.
            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, 
                                INSTRUMENT_TYPE_BENCHMARK_INDEX, 
                                f_objTickerPlantFIMMDATouchline.m_nFTCode, 
                                f_objTickerPlantFIMMDATouchline.m_btSymbol, 
                                ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " AddOrUpdateFIMMDABenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                // An existing entry is overwritten in place through CopyFrom, so the table keeps
                // one object per key and its count does not change.
                CFIMMDABenchmarkIndexTouchline l_objFIMMDABenchmarkIndexTouchline = (CFIMMDABenchmarkIndexTouchline)m_objFIMMDABenchmarkIndexTouchlineDetailHashtable[l_strFIMMDABenchmarkIndexTouchlineKey];               
                if (l_objFIMMDABenchmarkIndexTouchline != null)
                {
                    l_objFIMMDABenchmarkIndexTouchline.UpdateFIMMDABenchmarkIndexTouchline(f_objTickerPlantFIMMDATouchline);
                }
            }
            else
            {
                CFIMMDABenchmarkIndexTouchline l_objFIMMDABenchmarkIndexTouchline = new CFIMMDABenchmarkIndexTouchline();
                if (l_objFIMMDABenchmarkIndexTouchline != null)
                {
                    l_objFIMMDABenchmarkIndexTouchline.UpdateFIMMDABenchmarkIndexTouchline(f_objTickerPlantFIMMDATouchline);
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check above keeps
                    // this branch to keys not yet present.
                    m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Add(l_strFIMMDABenchmarkIndexTouchlineKey, l_objFIMMDABenchmarkIndexTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Creates key for FIMMDA BenchmarkIndexTouchlineDetail
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_strFIMMDABenchmarkIndexTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, 
                                      int f_nInstrumentType, 
                                      int f_nFTCode, 
                                      byte[] f_btSymbol, 
                                      ref string f_strFIMMDABenchmarkIndexTouchlineKey)
        {
            // Worked example: FT code 101 with instrument type 2 gives "26|2|101|" followed by the
            // string RemoveTrailingNullChar returns for the symbol bytes. The '|' separators keep
            // the numeric parts apart, so type 21 with FT code 1 ("26|21|1|") cannot collide with
            // type 2 and FT code 11 ("26|2|11|").
            f_strFIMMDABenchmarkIndexTouchlineKey = f_nSegmentId.ToString() + '|' +
                                           f_nInstrumentType.ToString() + '|' +                          
                                           f_nFTCode.ToString() + '|' +
                                           CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }        

        /// <summary>
        /// Checks whether the FIMMDA BenchmarkIndexTouchline  exists
        /// </summary>
        /// <param name="f_strFIMMDABenchmarkIndexTouchlineKey"></param>
        /// <returns></returns>
        private short IsKeyExist(String f_strFIMMDABenchmarkIndexTouchlineKey)
        {
            // Returns 1 when the key is present and 0 when absent; callers compare the result with
            // 1 rather than treating it as a bool.
            if (m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.ContainsKey(f_strFIMMDABenchmarkIndexTouchlineKey) == false)
            {
                return 0;//Not found
            }
            else
            {
                return 1;//Key found
            }
        }

        /// <summary>
        /// Cleans up the FIMMDA Benchmark Index Touchline Detail
        /// </summary>
        /// <returns></returns>
        public short CleanUpFIMMDABenchmarkIndex()
        {
            // Drops every entry at once; the stored touchline objects are left as they are and
            // only lose their references.
            m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>        
        /// Gets the FIMMDA BenchmarkIndexTouchlineDetail
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short GetFIMMDABenchmarkIndexTouchlineDetail(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDABenchmarkIndexTouchlineKey = "";
            CFIMMDABenchmarkIndexTouchline l_objFIMMDABenchmarkIndexTouchline = new CFIMMDABenchmarkIndexTouchline();

            // The key must be built the same way as in the update path for the lookup to hit.
            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_BENCHMARK_INDEX, f_nFTCode, f_btSymbol, ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " GetFIMMDABenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }

            // On a missing key the method returns -1 and leaves the caller's object as it was.
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                l_objFIMMDABenchmarkIndexTouchline = (CFIMMDABenchmarkIndexTouchline)m_objFIMMDABenchmarkIndexTouchlineDetailHashtable[l_strFIMMDABenchmarkIndexTouchlineKey];
                if (l_objFIMMDABenchmarkIndexTouchline != null)
                {
                    // On success the stored values are copied into f_objTickerPlantFIMMDATouchline
                    // through CopyFrom, so the caller supplies the object that receives the
                    // result.
                    if (-1 == l_objFIMMDABenchmarkIndexTouchline.GetFIMMDABenchmarkIndexTouchline(f_objTickerPlantFIMMDATouchline))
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
        /// Updates the FIMMDABenchmarkIndexTouchlineDetail
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short UpdateFIMMDABenchmarkIndexTouchlineDetail(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (-1 == AddOrUpdateFIMMDABenchmarkIndexTouchlineDetail(f_objTickerPlantFIMMDATouchline))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " UpdateFIMMDABenchmarkIndexTouchlineDetail()", " AddOrUpdateFIMMDABenchmarkIndexTouchlineDetail() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }                         
            return 0;
        }

        /// <summary>
        /// Deletes FIMMDA FIMMDABenchmarkIndexTouchlineDetail
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <returns></returns>
        public short DeleteFIMMDABenchmarkIndexTouchlineDetail(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strFIMMDABenchmarkIndexTouchlineKey = "";

            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_BENCHMARK_INDEX, f_nFTCode, f_btSymbol, ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " DeleteFIMMDABenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                // Removing the entry is what lets GetFIMMDABenchmarkIndexDetailHashCount reach
                // zero, which the owning info object checks after this call.
                m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Remove(l_strFIMMDABenchmarkIndexTouchlineKey);            
            }
            else
            {
                // Deleting a symbol that was never added, or was already deleted, returns -1
                // rather than succeeding silently.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reaches the same end state as CleanUpFIMMDABenchmarkIndex but returns nothing; the count
        /// test only skips the call on an already empty table.
        /// </summary>
        public void ClearFIMMDABenchmarkIndexTouchlineDetailHash()
        {
            if (m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Count != 0)
            {
                m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Clear();
            }
        }

        /// <summary>
        /// CFIMMDABenchmarkIndexTouchlineInfo reads this after a delete and removes its own entry
        /// for the FT code once it reaches zero.
        /// </summary>
        public int GetFIMMDABenchmarkIndexDetailHashCount()
        {
            return m_objFIMMDABenchmarkIndexTouchlineDetailHashtable.Count;
        }
        #endregion Long TW Benchmark Index related
    }
}
