/*
 * Keeps the latest touchline for each COMEX contract in memory. CCOMEXFAOTouchline owns one
 * CTickerPlantCOMEXTouchline and moves data in and out of it through that type's CopyFrom.
 * CCOMEXFAOTouchlineDetail maps a string key, built from segment 5, instrument type 1, the FT code
 * and the exchange symbol, to one such wrapper. UpdateCOMEXFAOTouchlineDetail adds or overwrites
 * an entry, GetCOMEXFAOTouchlineDetail fills a caller's object from a stored entry, and the delete
 * and clear methods remove entries. Methods report success as 0 and failure as -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace  TickerPlant_COMEX
{    
    /***************************************************************************/
    /*                                                                         */
    /*                              CLASS NAME                                 */
    /*                                 CCOMEXFAOTouchline                      */
    /***************************************************************************/
    
    public class CCOMEXFAOTouchline
    {
        /// <summary>
        /// Private and assigned only in the constructor, so the same object is reused for every
        /// update this wrapper receives.
        /// </summary>
        private CTickerPlantCOMEXTouchline m_objTickerPlantCOMEXTouchline;
        
        public CCOMEXFAOTouchline()
        {
            m_objTickerPlantCOMEXTouchline = new CTickerPlantCOMEXTouchline();
        }
        /// <summary>
        /// Overwrites the held touchline from the argument. It serves both new entries and updates
        /// to existing ones.
        /// </summary>
        public void UpdateCOMEXFAOTouchline(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            m_objTickerPlantCOMEXTouchline.CopyFrom(f_objTickerPlantCOMEXTouchline);
        }
     	/// <summary>
     	/// Fills the caller's object from the held touchline and returns 0. The caller must pass an
     	/// already constructed object.
     	/// </summary>
     	public Int16 GetCOMEXFAOTouchline(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            f_objTickerPlantCOMEXTouchline.CopyFrom(m_objTickerPlantCOMEXTouchline);
            return (0);
        }
    }
    /***************************************************************************/
    /*                                                                         */
    /*                              CLASS NAME                                 */
    /*                                 CCOMEXFAOTouchlineDetail                */
    /***************************************************************************/
    public class CCOMEXFAOTouchlineDetail
    {
        Hashtable m_objCOMEXFAOTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Builds the key from the message's FT code and exchange symbol, with segment and
        /// instrument fixed at 5 and 1, so the message's own instrument type plays no part. An
        /// existing key has its wrapper updated in place. A new key gets a fresh wrapper, which is
        /// filled before it is added. The IsKeyExist check matters because Hashtable.Add throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        private Int16 AddOrUpdateCOMEXFAOTouchlineDetail(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
           string l_strCOMEXFAOTouchlineKey = "";
           if (-1 == CreateKey(5, 1, f_objTickerPlantCOMEXTouchline.m_nFTCode, f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, ref l_strCOMEXFAOTouchlineKey))
           {
               CErrorLog.WriteLog("COMEXTouchlineInfo.cs", " AddOrUpdateCOMEXFAOTouchlineDetail()", " CreateKey() Failed.", 8);
               return ( -1);
           }
           CCOMEXFAOTouchline l_objCOMEXFAOTouchline;
            if(1==IsKeyExist(l_strCOMEXFAOTouchlineKey))
            {

                l_objCOMEXFAOTouchline = (CCOMEXFAOTouchline)m_objCOMEXFAOTouchlineDetailHashtable[l_strCOMEXFAOTouchlineKey];
                if (l_objCOMEXFAOTouchline != null)
                {
                    l_objCOMEXFAOTouchline.UpdateCOMEXFAOTouchline(f_objTickerPlantCOMEXTouchline);
                }
            }
            else
            {
                l_objCOMEXFAOTouchline = new CCOMEXFAOTouchline();
                if (l_objCOMEXFAOTouchline != null)
                {
                    l_objCOMEXFAOTouchline.UpdateCOMEXFAOTouchline(f_objTickerPlantCOMEXTouchline);
                    m_objCOMEXFAOTouchlineDetailHashtable.Add(l_strCOMEXFAOTouchlineKey, l_objCOMEXFAOTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the four parts with '|'. For example, segment 5, instrument 1 and FT code 1234
        /// give "5|1|1234|" followed by the text CCommonFunctions.RemoveTrailingNullChar returns
        /// for the symbol. Two messages share an entry only when both the FT code and that text
        /// match.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,byte[] f_btExchangeSymbol, ref string f_strCOMEXFAOScripKey)
        {
            f_strCOMEXFAOScripKey = f_nSegmentId.ToString()+ '|'+
                                    f_nInstrumentType.ToString()+ '|'+
                                    f_nFTCode.ToString() + '|'+
                                    CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }
        /// <summary>
        /// Returns 1 if the key is present and 0 if it is absent, the Int16 flags that callers
        /// compare against.
        /// </summary>
        private Int16 IsKeyExist(string f_strCOMEXFAOTouchlineKey)
        {
            if (false == m_objCOMEXFAOTouchlineDetailHashtable.ContainsKey(f_strCOMEXFAOTouchlineKey))
            {
                return (0);
            }
            else
            {
                return (1);
            }
        }

        public Int16 Cleanup()
        {
            m_objCOMEXFAOTouchlineDetailHashtable.Clear();
            return (0);
        }

        /// <summary>
        /// Returns -1 when no entry exists for the FT code and symbol, leaving the caller's object
        /// unchanged. Otherwise it fills that object from the stored entry and returns 0.
        /// </summary>
        public Int16 GetCOMEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            string l_strCOMEXFAOTouchlineKey = "";
            CCOMEXFAOTouchline l_objCOMMEXFAOTouchline = new CCOMEXFAOTouchline();
            if (-1 == CreateKey(5, 1, f_nFTCode, f_btExchangeSymbol, ref l_strCOMEXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("COMEXTouchlineInfo.cs", " GetCOMEXFAOTouchlineDetail()", " CreateKey() Failed.", 8);
                return (-1);
            }
            if (1 == IsKeyExist(l_strCOMEXFAOTouchlineKey))
            {
                l_objCOMMEXFAOTouchline =(CCOMEXFAOTouchline)m_objCOMEXFAOTouchlineDetailHashtable[l_strCOMEXFAOTouchlineKey];
                if ((l_objCOMMEXFAOTouchline!=null ) && (-1==l_objCOMMEXFAOTouchline.GetCOMEXFAOTouchline(f_objTickerPlantCOMEXTouchline)))
                {
                    return (-1);
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }

        public Int16 UpdateCOMEXFAOTouchlineDetail( CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            if (-1 == AddOrUpdateCOMEXFAOTouchlineDetail(f_objTickerPlantCOMEXTouchline))
            {
                CErrorLog.WriteLog("COMEXTouchlineInfo.cs", " UpdateCOMEXFAOTouchlineDetail()", " AddOrUpdateCOMEXFAOTouchlineDetail() Failed.", 8);
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Returns -1 for an unknown key rather than calling Remove, which would do nothing, so
        /// callers can tell a missing entry from a deletion.
        /// </summary>
        public Int16 DeleteCOMEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strCOMEXFAOTouchlineKey = "";
            if (-1 == CreateKey(5, 1, f_nFTCode, f_btExchangeSymbol, ref l_strCOMEXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("COMEXTouchlineInfo.cs", " DeleteCOMEXFAOTouchlineDetail()", " CreateKey() Failed.", 8);
                return (-1);
            }
            if (0 == IsKeyExist(l_strCOMEXFAOTouchlineKey))
            {
               return (-1);
            }
            m_objCOMEXFAOTouchlineDetailHashtable.Remove(l_strCOMEXFAOTouchlineKey);
            return (0);
        }
        
        /// <summary>
        /// Same effect as Cleanup. The Count check only skips Clear when the table is already
        /// empty.
        /// </summary>
        public void ClearCOMEXFAOTouchlineDetailHash()
        {
            if (m_objCOMEXFAOTouchlineDetailHashtable.Count != 0)
            {
                m_objCOMEXFAOTouchlineDetailHashtable.Clear();
            }
        }
        /// <summary>
        /// Counts distinct keys, that is, distinct FT code and symbol pairs, not the number of
        /// updates received.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objCOMEXFAOTouchlineDetailHashtable.Count;
        }
    }
}
