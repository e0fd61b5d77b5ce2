/*
 * Groups benchmark index touchlines by FT code: an outer Hashtable keyed by "26|2|FTCode" holds
 * one CFIMMDABenchmarkIndexTouchlineDetail per FT code, and each detail keys its own entries by FT
 * code plus symbol. An update creates the detail for a new FT code on first sight and hands the
 * touchline down to it. Gets and deletes first find the detail by FT code, then pass the FT code
 * and symbol on to it. A delete that empties a detail also removes it from the outer table, so an
 * FT code stays present only while it holds at least one symbol.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDABenchmarkIndexTouchlineInfo
    {
        /// <summary>
        /// Same values as in CFIMMDABenchmarkIndexTouchlineDetail; the outer key is the detail key
        /// without its symbol part.
        /// </summary>
        private const int FIMMDA_SEGMENT_ID = 26;
        private const int INSTRUMENT_TYPE_BENCHMARK_INDEX = 2;

        /// <summary>
        /// Maps the key string "26|2|FTCode" to a CFIMMDABenchmarkIndexTouchlineDetail; only
        /// non-null details are added, which the casts on lookup rely on.
        /// </summary>
        private Hashtable m_objFIMMDABenchmarkIndexTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Adds or updates the FIMMDA Benchmark Index Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        private short AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDABenchmarkIndexTouchlineKey = "";
            // Only the FT code of the incoming touchline selects the outer entry; its symbol is
            // used one level down, inside the detail.
            if (-1 == CreateKey(FIMMDA_SEGMENT_ID,
                                 INSTRUMENT_TYPE_BENCHMARK_INDEX,
                                 f_objTickerPlantFIMMDATouchline.m_nFTCode,
                                 ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo()", "CreateKey() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CFIMMDABenchmarkIndexTouchlineDetail l_objFIMMDABenchmarkIndexTouchlineDetail = (CFIMMDABenchmarkIndexTouchlineDetail)m_objFIMMDABenchmarkIndexTouchlineInfoHashtable[l_strFIMMDABenchmarkIndexTouchlineKey];
                if (l_objFIMMDABenchmarkIndexTouchlineDetail != null)
                {
                    // Whatever the detail's update returns, this method goes on to return 0 once
                    // the key is built, in both branches.
                    l_objFIMMDABenchmarkIndexTouchlineDetail.UpdateFIMMDABenchmarkIndexTouchlineDetail(f_objTickerPlantFIMMDATouchline);
                }
            }
            else
            {
                // A new FT code gets a fresh detail that is filled first and then added, so it is
                // already holding its first symbol when it enters the table. Hashtable.Add would
                // throw if the key were present, which the IsKeyExist check rules out.
                CFIMMDABenchmarkIndexTouchlineDetail l_objFIMMDABenchmarkIndexTouchlineDetail = new CFIMMDABenchmarkIndexTouchlineDetail();
                if (l_objFIMMDABenchmarkIndexTouchlineDetail != null)
                {
                    l_objFIMMDABenchmarkIndexTouchlineDetail.UpdateFIMMDABenchmarkIndexTouchlineDetail(f_objTickerPlantFIMMDATouchline);
                    m_objFIMMDABenchmarkIndexTouchlineInfoHashtable.Add(l_strFIMMDABenchmarkIndexTouchlineKey, l_objFIMMDABenchmarkIndexTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Creates key for the FIMMDA Benchmark Index Touchline Info
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strFIMMDABenchmarkIndexTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strFIMMDABenchmarkIndexTouchlineKey)
        {
            // Worked example: FT code 101 gives "26|2|101"; every symbol sharing that FT code
            // lives under this one outer key.
            f_strFIMMDABenchmarkIndexTouchlineKey = f_nSegmentId.ToString() + '|' +
                                                     f_nInstrumentType.ToString() + '|' +
                                                    f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Checks whether the FIMMDA Benchmark Index Touchline exists
        /// </summary>
        /// <param name="f_strFIMMDABenchmarkIndexTouchlineKey"></param>
        /// <returns></returns>
        private short IsKeyExist(String f_strFIMMDABenchmarkIndexTouchlineKey)
        {
            // Returns 1 when the key is present and 0 otherwise; callers compare the result with
            // 1.
            if (m_objFIMMDABenchmarkIndexTouchlineInfoHashtable.ContainsKey(f_strFIMMDABenchmarkIndexTouchlineKey) == false)
            {
                return 0;//Not found
            }
            else
            {
                return 1;//Key found
            }
        }

        /// <summary>        
        /// Gets the FIMMDA Benchmark Index Touchline info
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short GetFIMMDABenchmarkIndexTouchlineInfo(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDABenchmarkIndexTouchlineKey = "";
            CFIMMDABenchmarkIndexTouchlineDetail l_objFIMMDABenchmarkIndexTouchlineDetail = new CFIMMDABenchmarkIndexTouchlineDetail();

            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_BENCHMARK_INDEX, f_nFTCode, ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " GetFIMMDABenchmarkIndexTouchlineInfo()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }

            // An unknown FT code returns -1 without asking any detail; a known FT code with an
            // unknown symbol fails one level down and also returns -1. In both cases the caller's
            // object is left unchanged.
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                l_objFIMMDABenchmarkIndexTouchlineDetail = (CFIMMDABenchmarkIndexTouchlineDetail)m_objFIMMDABenchmarkIndexTouchlineInfoHashtable[l_strFIMMDABenchmarkIndexTouchlineKey];
                if (l_objFIMMDABenchmarkIndexTouchlineDetail != null)
                {
                    if (-1 == l_objFIMMDABenchmarkIndexTouchlineDetail.GetFIMMDABenchmarkIndexTouchlineDetail(f_nFTCode,
                                                                                                 f_btSymbol, f_objTickerPlantFIMMDATouchline))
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
        /// Deletes FIMMDA Benchmark Index Touchline  Info
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <returns></returns>
        public short DeleteFIMMDABenchmarkIndexTouchlineInfo(int f_nFTCode, byte[] f_btSymbol)
        {
            String l_strFIMMDABenchmarkIndexTouchlineKey = "";

            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_BENCHMARK_INDEX, f_nFTCode, ref l_strFIMMDABenchmarkIndexTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " DeleteFIMMDABenchmarkIndexTouchlineInfo()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDABenchmarkIndexTouchlineKey))
            {                
                CFIMMDABenchmarkIndexTouchlineDetail l_objFIMMDABenchmarkIndexTouchlineDetail = (CFIMMDABenchmarkIndexTouchlineDetail)m_objFIMMDABenchmarkIndexTouchlineInfoHashtable[l_strFIMMDABenchmarkIndexTouchlineKey];
                if (l_objFIMMDABenchmarkIndexTouchlineDetail != null)
                {
                    // If the symbol is not stored under this FT code, -1 is returned and the outer
                    // entry stays as it was.
                    if (-1 == l_objFIMMDABenchmarkIndexTouchlineDetail.DeleteFIMMDABenchmarkIndexTouchlineDetail(f_nFTCode, f_btSymbol))
                        return -1;

                    // Example: FT code 101 holding symbols A and B keeps its entry after A is
                    // deleted (count 1) and loses it after B is deleted (count 0). After that, a
                    // get for 101 fails at this level, and a later update builds a new detail.
                    if (l_objFIMMDABenchmarkIndexTouchlineDetail.GetFIMMDABenchmarkIndexDetailHashCount() == 0)
                        m_objFIMMDABenchmarkIndexTouchlineInfoHashtable.Remove(l_strFIMMDABenchmarkIndexTouchlineKey);
                }
            
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Updates the FIMMDA Benchmark Index Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short UpdateFIMMDABenchmarkIndexTouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // Public entry point; a failure is logged here as well as returned to the caller.
            if (-1 == AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo(f_objTickerPlantFIMMDATouchline))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "UpdateFIMMDABenchmarkIndexTouchlineInfo()", "AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Cleans up the FIMMDA Benchmark Index
        /// </summary>
        /// <returns></returns>
        public short CleanUpFIMMDABenchmarkIndex()
        {
            CFIMMDABenchmarkIndexTouchlineDetail l_objFIMMDABenchmarkIndexTouchlineDetail = null;

            // Each detail is emptied while enumerating, and the outer table is cleared only after
            // the loop, because changing a Hashtable while its enumerator is in use makes MoveNext
            // throw InvalidOperationException.
            IDictionaryEnumerator l_objHashEnumerator = m_objFIMMDABenchmarkIndexTouchlineInfoHashtable.GetEnumerator();
            while (l_objHashEnumerator.MoveNext())
            {
                // The cast holds because only CFIMMDABenchmarkIndexTouchlineDetail objects are
                // ever added to this table.
                l_objFIMMDABenchmarkIndexTouchlineDetail = (CFIMMDABenchmarkIndexTouchlineDetail)l_objHashEnumerator.Value;
                l_objFIMMDABenchmarkIndexTouchlineDetail.CleanUpFIMMDABenchmarkIndex();
            }
            m_objFIMMDABenchmarkIndexTouchlineInfoHashtable.Clear();
            return 0;
        }

    }
}
