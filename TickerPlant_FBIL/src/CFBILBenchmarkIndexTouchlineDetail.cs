/*
 * Stores one CFBILBenchmarkIndexTouchline per key, where the key is built from the fixed values 67
 * and 1, an FT code and a symbol. Updates go through UpdateFBILBenchmarkIndexTouchlineDetail,
 * which creates the entry the first time a key is seen and refreshes it afterwards. Reads and
 * deletes build the same key and return -1 when it is absent. Every method reports 0 for success
 * and -1 for failure, and the two clean-up methods both empty the table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FBIL
    {
       public class CFBILBenchmarkIndexTouchlineDetail 
        {
            /// <summary>
            /// Keyed by CreateKey strings. Every value added here is a
            /// CFBILBenchmarkIndexTouchline, and the casts in the lookups rely on that.
            /// </summary>
            private Hashtable m_objFBILBenchmarkIndexTouchlineDetailHashtable = new Hashtable();

            /// <summary>
            /// Builds the key from the record's own FT code and symbol. If the key is present, the
            /// stored entry is refreshed in place. Otherwise a new entry is created, filled and
            /// added. Both paths return 0, so -1 comes only from the key step.
            /// </summary>
            private short AddOrUpdateFBILBenchmarkIndexTouchlineDetail(CTickerPlantFBILTouchline
              f_objTickerPlantFBILTouchline)
            {
                String f_strFBILBenchmarkIndexTouchlineKey = "";

                if (CreateKey(67, 1,
                    f_objTickerPlantFBILTouchline.m_nFTCode, f_objTickerPlantFBILTouchline.m_btSymbol,
                    ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
                {
                    CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " AddOrUpdateFBILBenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (short)55);
                    return -1;
                }
               
                         
                    // IsKeyExist answers with 1 or 0 rather than a bool, so the test is against 1.
                    if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 1)
                    {
                        CFBILBenchmarkIndexTouchline FBILobjFBILBenchmarkIndexTouchline =
                           (CFBILBenchmarkIndexTouchline)(m_objFBILBenchmarkIndexTouchlineDetailHashtable[f_strFBILBenchmarkIndexTouchlineKey]);

                        if (FBILobjFBILBenchmarkIndexTouchline != null)
                        {
                            FBILobjFBILBenchmarkIndexTouchline.UpdateFBILBenchmarkIndexTouchline(f_objTickerPlantFBILTouchline);
                        }
                    }
                    else
                    {
                        // The entry is filled before it is added, so the table never holds an
                        // entry that has not been updated. The IsKeyExist check above keeps
                        // Hashtable.Add from meeting an existing key, which would throw.
                        CFBILBenchmarkIndexTouchline FBILobjFBILBenchmarkIndexTouchline = new CFBILBenchmarkIndexTouchline();
                        if (FBILobjFBILBenchmarkIndexTouchline != null)
                        {
                            FBILobjFBILBenchmarkIndexTouchline.UpdateFBILBenchmarkIndexTouchline(f_objTickerPlantFBILTouchline);
                            m_objFBILBenchmarkIndexTouchlineDetailHashtable.Add(f_strFBILBenchmarkIndexTouchlineKey, FBILobjFBILBenchmarkIndexTouchline);
                        }
                    }
              
                return 0;
            }
      
            /// <summary>
            /// Joins the four parts with '|' so neighbouring numbers cannot run together; for
            /// example, 1 and 12 give "1|12" while 11 and 2 give "11|2". With the values 67 and 1
            /// used here, FT code 5 and a symbol that RemoveTrailingNullChar turns into ABC, the
            /// key is 67|1|5|ABC. The key is written through the ref parameter and the method
            /// returns 0.
            /// </summary>
            public static short CreateKey(int f_nSegmentId, int
                f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol,
                ref String f_strFBILBenchmarkIndexTouchlineKey)
            {
                f_strFBILBenchmarkIndexTouchlineKey = f_nSegmentId.ToString() + '|' +
                                          f_nInstrumentType.ToString() + '|' +
                                          f_nFTCode.ToString() + '|' + 
                                          CCommonFunctions.RemoveTrailingNullChar (f_btSymbol);
                return 0;
            }
 

            /// <summary>
            /// Returns 1 when the key is in the table and 0 otherwise.
            /// </summary>
            private short IsKeyExist(String f_strFBILBenchmarkIndexTouchlineKey)
            {
                if (!m_objFBILBenchmarkIndexTouchlineDetailHashtable.ContainsKey(f_strFBILBenchmarkIndexTouchlineKey))
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// Empties the whole table and returns 0; the same effect as
            /// ClearFBILBenchmarkIndexTouchlineDetailHash, but with a return code.
            /// </summary>
            public short CleanUpFBILBenchmarkIndex()
            {
                    m_objFBILBenchmarkIndexTouchlineDetailHashtable.Clear();
                return 0;
            }

            /// <summary>
            /// Builds the key from the given FT code and symbol and asks the stored entry to fill
            /// the caller's record. When the key is absent it returns -1 and does not touch the
            /// caller's record. The key must be built from the same FT code and symbol bytes used
            /// on update, or the lookup misses.
            /// </summary>
            public short GetFBILBenchmarkIndexTouchlineDetail(int f_nFTCode, Byte[] f_btSymbol,
            CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
            {
                String f_strFBILBenchmarkIndexTouchlineKey = "";
                CFBILBenchmarkIndexTouchline FBILobjFBILBenchmarkIndexTouchline =
                   new CFBILBenchmarkIndexTouchline();

                if (CreateKey(67, 1, f_nFTCode,
                    f_btSymbol, ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
                {
                    CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " GetFBILBenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (short)55);
                    return -1;
                }

                    if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 1)
                    {
                        FBILobjFBILBenchmarkIndexTouchline =
                           (CFBILBenchmarkIndexTouchline)(m_objFBILBenchmarkIndexTouchlineDetailHashtable[f_strFBILBenchmarkIndexTouchlineKey]);

                        if (FBILobjFBILBenchmarkIndexTouchline != null)
                        {
                            // GetFBILBenchmarkIndexTouchline returns 0 as shown, so this -1 return
                            // only follows a changed getter.
                            if (FBILobjFBILBenchmarkIndexTouchline.GetFBILBenchmarkIndexTouchline(f_objTickerPlantFBILTouchline) == -1)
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
            /// Public entry for storing a record. It logs and returns -1 when the add-or-update
            /// step fails, and returns 0 otherwise.
            /// </summary>
            public short UpdateFBILBenchmarkIndexTouchlineDetail(CTickerPlantFBILTouchline
               f_objTickerPlantFBILTouchline)
            {
                if (AddOrUpdateFBILBenchmarkIndexTouchlineDetail(f_objTickerPlantFBILTouchline) == -1)
                {
                    CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " UpdateFBILBenchmarkIndexTouchlineDetail()", " AddOrUpdateFBILBenchmarkIndexTouchlineDetail() Failed.", (short)55);
                    return -1;
                }
               
                return 0;
            }

            /// <summary>
            /// Removes the entry for the FT code and symbol and returns 0. It returns -1 when the
            /// key is absent. CFBILBenchmarkIndexTouchlineInfo checks the count after this call to
            /// decide whether to drop the whole table.
            /// </summary>
            public short DeleteFBILBenchmarkIndexTouchlineDetail(int f_nFTCode, Byte[] f_btSymbol)
            {
                String f_strFBILBenchmarkIndexTouchlineKey = "";

                if (CreateKey(67, 1, f_nFTCode,
                    f_btSymbol, ref f_strFBILBenchmarkIndexTouchlineKey) == -1)
                {
                    CErrorLog.WriteLog(@"FBILTouchlineInfo.cs", " DeleteFBILBenchmarkIndexTouchlineDetail()", " CreateKey() Failed.", (short)55);
                    return -1;
                }

                if (IsKeyExist(f_strFBILBenchmarkIndexTouchlineKey) == 0)
                {
                    return -1;
                }

                m_objFBILBenchmarkIndexTouchlineDetailHashtable.Remove(f_strFBILBenchmarkIndexTouchlineKey);
                return 0;
            }

            /// <summary>
            /// Clears only a non-empty table; the result is the same as CleanUpFBILBenchmarkIndex,
            /// but with no return value.
            /// </summary>
            public void ClearFBILBenchmarkIndexTouchlineDetailHash()
            {
                    if (m_objFBILBenchmarkIndexTouchlineDetailHashtable.Count > 0)
                    {
                        m_objFBILBenchmarkIndexTouchlineDetailHashtable.Clear();
                    }
                 
            }

            /// <summary>
            /// Number of stored entries. Zero means every record under this table has been deleted
            /// or cleared.
            /// </summary>
            public int GetFBILBenchmarkIndexDetailHashCount()
            {
                return m_objFBILBenchmarkIndexTouchlineDetailHashtable.Count;
            }
        }
    }
