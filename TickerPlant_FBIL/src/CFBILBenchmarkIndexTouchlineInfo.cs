/*
 * Two-level touchline store. The outer table is keyed by "67|1|FTCode" and holds one
 * CFBILBenchmarkIndexTouchlineDetail per FT code, which in turn holds one record per symbol. An
 * update creates the inner table the first time its FT code is seen and hands the record down. Get
 * and Delete find the inner table by FT code, then pass the FT code and symbol down. Delete drops
 * the outer entry once the inner table becomes empty, and CleanUp empties each inner table before
 * the outer one.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FBIL
{
    public class CFBILBenchmarkIndexTouchlineInfo
    {
        /// <summary>
        /// Keyed by CreateKey strings holding no symbol. Every value added is a
        /// CFBILBenchmarkIndexTouchlineDetail, and the casts below rely on that.
        /// </summary>
        private Hashtable m_objFBILBenchmarkIndexTouchlineInfoHashtable = new Hashtable();
      
        /// <summary>
        /// Selects the inner table by the record's FT code alone; the symbol is resolved inside
        /// that table. Both branches return 0, so -1 comes only from the key step.
        /// </summary>
        private short AddOrUpdateFBILBenchmarkIndexTouchlineInfo(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            String f_strFBILBenchmarkIndexTouchlineKey = "";
            
            if (CreateKey(67, 1, f_objTickerPlantFBILTouchline.m_nFTCode, 
                ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
            {
                CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", "AddOrUpdateFBILBenchmarkIndexTouchlineInfo()", "CreateKey() Failed.", (short)55);
                return -1;
            }

                // IsKeyExist returns 1 or 0, not a bool.
                if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 1)
                {
                    CFBILBenchmarkIndexTouchlineDetail FBILobjFBILBenchmarkIndexTouchlineDetail =
                               (CFBILBenchmarkIndexTouchlineDetail)(m_objFBILBenchmarkIndexTouchlineInfoHashtable[
                               f_strFBILBenchmarkIndexTouchlineKey]);

                    if (FBILobjFBILBenchmarkIndexTouchlineDetail != null)
                    {
                        FBILobjFBILBenchmarkIndexTouchlineDetail.UpdateFBILBenchmarkIndexTouchlineDetail(f_objTickerPlantFBILTouchline);
                    }
                }
                else
                {
                    // The new inner table gets its first record before it is added, so an update
                    // never leaves an empty inner table in the outer map. The existence check
                    // keeps Hashtable.Add from meeting an existing key.
                    CFBILBenchmarkIndexTouchlineDetail FBILobjFBILBenchmarkIndexTouchlineDetail = new CFBILBenchmarkIndexTouchlineDetail();

                    if (FBILobjFBILBenchmarkIndexTouchlineDetail != null)
                    {
                        FBILobjFBILBenchmarkIndexTouchlineDetail.
                        UpdateFBILBenchmarkIndexTouchlineDetail(f_objTickerPlantFBILTouchline);
                        m_objFBILBenchmarkIndexTouchlineInfoHashtable.Add(f_strFBILBenchmarkIndexTouchlineKey,
                        FBILobjFBILBenchmarkIndexTouchlineDetail);
                    }
                }
           
            return 0;
        }

        /// <summary>
        /// Same layout as the inner table's key but without the symbol: with 67, 1 and FT code 5 it
        /// yields 67|1|5, shared by every symbol under that FT code. It always writes the ref
        /// string and returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
             ref String f_strFBILBenchmarkIndexTouchlineKey)
        {
            f_strFBILBenchmarkIndexTouchlineKey = f_nSegmentId.ToString() + '|' +
                                                   f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is in the outer table and 0 otherwise.
        /// </summary>
        private short IsKeyExist(String f_strFBILBenchmarkIndexTouchlineKey)
        {
            if (!m_objFBILBenchmarkIndexTouchlineInfoHashtable.ContainsKey(f_strFBILBenchmarkIndexTouchlineKey))
            {
                return 0;
            }
            return 1;
        }


        /// <summary>
        /// Looks up in two steps: first the outer table by FT code, then the inner table by FT code
        /// and symbol. It returns -1 if either step misses, or if the inner get fails. On success
        /// the caller's record is filled by the inner table.
        /// </summary>
        public short GetFBILBenchmarkIndexTouchlineInfo(int f_nFTCode, Byte[] f_btSymbol,
            CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            String f_strFBILBenchmarkIndexTouchlineKey = "";
            CFBILBenchmarkIndexTouchlineDetail FBILobjFBILBenchmarkIndexTouchlineDetail = new CFBILBenchmarkIndexTouchlineDetail();

            if (CreateKey(67, 1, f_nFTCode,
                ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
            {
                CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " GetFBILBenchmarkIndexTouchlineInfo()", " CreateKey() Failed.", (short)55);
                return -1;
            }

            String f_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
                if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 1)
                {
                    FBILobjFBILBenchmarkIndexTouchlineDetail =
                       (CFBILBenchmarkIndexTouchlineDetail)(m_objFBILBenchmarkIndexTouchlineInfoHashtable[f_strFBILBenchmarkIndexTouchlineKey]);

                    if (FBILobjFBILBenchmarkIndexTouchlineDetail != null)
                    {
                        if (FBILobjFBILBenchmarkIndexTouchlineDetail.
                            GetFBILBenchmarkIndexTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantFBILTouchline) == -1)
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
        /// Deletes the record for the FT code and symbol, and returns -1 if the FT code or the
        /// symbol is unknown. For example, if FT code 5 holds symbols A and B, deleting A leaves a
        /// count of 1 and keeps 67|1|5. Deleting B then brings the count to 0 and removes 67|1|5
        /// from the outer table.
        /// </summary>
        public short DeleteFBILBenchmarkIndexTouchlineInfo(int f_nFTCode, Byte[] f_btSymbol)
        {
            String f_strFBILBenchmarkIndexTouchlineKey = "";

            if (CreateKey(67, 1, f_nFTCode, 
                ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
            {
                CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " DeleteFBILBenchmarkIndexTouchlineInfo()", " CreateKey() Failed.", (short)55);
                return -1;
            }

                if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 1)
                {
                    CFBILBenchmarkIndexTouchlineDetail FBILobjFBILBenchmarkIndexTouchlineDetail =
                               (CFBILBenchmarkIndexTouchlineDetail)(m_objFBILBenchmarkIndexTouchlineInfoHashtable[f_strFBILBenchmarkIndexTouchlineKey]);

                    if (FBILobjFBILBenchmarkIndexTouchlineDetail != null)
                    {
                        if (FBILobjFBILBenchmarkIndexTouchlineDetail.DeleteFBILBenchmarkIndexTouchlineDetail(f_nFTCode, f_btSymbol) == -1)
                        {
                            return -1;
                        }

                        // The count is checked after the inner delete, so the outer key is removed
                        // only when that delete left the inner table empty.
                        if (FBILobjFBILBenchmarkIndexTouchlineDetail.GetFBILBenchmarkIndexDetailHashCount() == 0)
                        {
                            m_objFBILBenchmarkIndexTouchlineInfoHashtable.Remove(f_strFBILBenchmarkIndexTouchlineKey);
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
        /// Public entry for storing a record. It logs and returns -1 when the add-or-update step
        /// fails, and returns 0 otherwise.
        /// </summary>
        public short UpdateFBILBenchmarkIndexTouchlineInfo(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            if (AddOrUpdateFBILBenchmarkIndexTouchlineInfo(f_objTickerPlantFBILTouchline) == -1)
            {
                CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", "UpdateFBILBenchmarkIndexTouchlineInfo()", "AddOrUpdateFBILBenchmarkIndexTouchlineInfo() Failed.", (short)55);
                return -1;
            }

            return 0;
        }    

        /// <summary>
        /// The inner tables are emptied while the outer table is enumerated, and the outer Clear
        /// comes only after the loop. Clearing an inner table does not change the outer Hashtable,
        /// so the enumerator stays valid. Clearing the outer table inside the loop would invalidate
        /// it. Always returns 0.
        /// </summary>
        public short CleanUpFBILBenchmarkIndex()
        {
                IDictionaryEnumerator objIDictionaryEnumerator =
                    m_objFBILBenchmarkIndexTouchlineInfoHashtable.GetEnumerator();
                #region FBILObjCBenchmarkIndexTouchlineDetail
                while (objIDictionaryEnumerator.MoveNext())
                {
                    CFBILBenchmarkIndexTouchlineDetail FBILobjCBenchmarkIndexTouchlineDetail =
                                        (CFBILBenchmarkIndexTouchlineDetail)objIDictionaryEnumerator.Value;


                    FBILobjCBenchmarkIndexTouchlineDetail.CleanUpFBILBenchmarkIndex();
                }
                #endregion FBILObjCBenchmarkIndexTouchlineDetail
                m_objFBILBenchmarkIndexTouchlineInfoHashtable.Clear();
            return 0;
        }      
    }
}
