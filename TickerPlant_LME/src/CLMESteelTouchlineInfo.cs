using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// For LME Steel Data
    /// </summary>
    public class CLMESteelTouchlineInfo
    {
        /// <summary>
        /// Hash table to store the LMESteelTouchline information.
        /// This is set by calling CreateKey() function to LMESteelTouchline key.
        /// </summary>
        Hashtable m_objLMESteelTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Add/Update the LME Steel Touchline in hash table.
        /// </summary>
        public short UpdateLMESteelTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Only -1 from the add/update step is treated as failure and logged.
            if (-1 == AddOrUpdateLMESteelTouchlineInfo(f_objTickerPlantLMETouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "UpdateLMESteelTouchlineInfo()", "AddOrUpdateLMESteelTouchlineInfo() Failed.", 13);
                return -1;
            }
            else
                return 0;
        }

        private short AddOrUpdateLMESteelTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMESteelTouchlineKey = "";
            CLMESteelTouchlineDetail l_objLMESteelTouchlineDetail;

            // Steel lines are grouped by FT code here; the detail below splits them by exchange
            // symbol.
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_objTickerPlantLMETouchline.m_nFTCode, ref l_objLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMESteelTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            // Reusing the existing detail keeps lines already stored for other symbols under this
            // FT code.
            if (1 == IsKeyExist(l_objLMESteelTouchlineKey))
            {
                l_objLMESteelTouchlineDetail = (CLMESteelTouchlineDetail)m_objLMESteelTouchlineInfoHashtable[l_objLMESteelTouchlineKey];
                if (null != l_objLMESteelTouchlineDetail)
                {
                    // The detail's return value is ignored, so this path returns 0 even if that
                    // update failed.
                    l_objLMESteelTouchlineDetail.UpdateLMESteelTouchlineDetail(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                // The new detail gets its first line before being added, so no empty detail is
                // stored for a new key.
                l_objLMESteelTouchlineDetail = new CLMESteelTouchlineDetail();
                if (null != l_objLMESteelTouchlineDetail)
                {
                    l_objLMESteelTouchlineDetail.UpdateLMESteelTouchlineDetail(f_objTickerPlantLMETouchline);
                    // Hashtable.Add would throw on a duplicate key; the existence check above
                    // keeps this branch to new keys.
                    m_objLMESteelTouchlineInfoHashtable.Add(l_objLMESteelTouchlineKey, l_objLMESteelTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is to dynamically create the key.
        /// </summary> 
        /// <param name="f_nSegmentId">This is the numeric Segment Id.</param>
        /// <param name="f_nInstrumentType">This is the numeric instrument type.</param>
        /// <param name="f_nFTCode">This is the numeric FT code of the instrument.</param>        
        /// <param name="f_strLMESteelTouchlineKey">This is the returned key.</param>
        /// <returns>short</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strLMESteelTouchlineKey)
        {
            // Same layout as the detail key without the symbol, e.g. segment 5, type 13, FT code
            // 2002 gives "5|13|2002". The '|' keeps differently split numbers from colliding.
            f_strLMESteelTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// This function find out existance of the key in hash table.
        /// </summary>
        /// <param name="f_strLMESteelTouchlineKey">This is key to be find existance in hash table.</param>
        /// <returns>short</returns>
        private short IsKeyExist(string f_strLMESteelTouchlineKey)
        {
            if (false == m_objLMESteelTouchlineInfoHashtable.ContainsKey(f_strLMESteelTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// This function gives the LMESteelTouchline Information for given FTCode and Exchange symbol.
        /// </summary>
        /// <param name="f_objTickerPlantLMETouchline">This is the returned LMESteelTouchline.</param>
        /// <returns>short</returns>
        public short GetLMESteelTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMESteelTouchlineKey = "";
            // This new detail is replaced by the table value when the key exists and unused when
            // it does not.
            CLMESteelTouchlineDetail l_objLMESteelTouchlineDetail = new CLMESteelTouchlineDetail();

            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_nFTCode, ref l_objLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " GetLMESteelTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            // An unknown FT code returns -1 with no log entry.
            if (1 == IsKeyExist(l_objLMESteelTouchlineKey))
            {
                l_objLMESteelTouchlineDetail = (CLMESteelTouchlineDetail)m_objLMESteelTouchlineInfoHashtable[(object)l_objLMESteelTouchlineKey];
                if (null != l_objLMESteelTouchlineDetail)
                {
                    // The symbol selects the line inside the detail; a missing symbol gives -1 and
                    // leaves the caller's object untouched.
                    if (-1 == l_objLMESteelTouchlineDetail.GetLMESteelTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                        return -1;
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function delete the LMESteelTouchline information from hash table for FTCode and exch symbol provided.
        /// </summary> 
        /// <param name="f_nFTCode">This is the numeric FT code of the instrument.</param>                 
        /// <returns>short</returns>
        public short DeleteLMESteelTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strLMESteelTouchlineKey = "";
            CLMESteelTouchlineDetail l_objTouchlineDetail;

            // Built like the add key so FT code alone finds the detail that holds the symbol's
            // line.
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_nFTCode, ref l_strLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " DeleteLMESteelTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            if (1 == IsKeyExist(l_strLMESteelTouchlineKey))
            {
                l_objTouchlineDetail = (CLMESteelTouchlineDetail)m_objLMESteelTouchlineInfoHashtable[l_strLMESteelTouchlineKey];
                if (null != l_objTouchlineDetail)
                {
                    // On -1 the outer entry stays, since the empty-detail check below is skipped.
                    if (-1 == l_objTouchlineDetail.DeleteLMESteelTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return -1;

                    // The FT code entry is removed once its last symbol line is gone, so no empty
                    // details build up.
                    if (0 == l_objTouchlineDetail.GetDetailHashCount())
                        m_objLMESteelTouchlineInfoHashtable.Remove(l_strLMESteelTouchlineKey);
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function gives the cleanup for trough objects.
        /// </summary> 
        /// <returns>short</returns>
        public short CleanUp()
        {
            CLMESteelTouchlineDetail l_objLMESteelTouchlineDetail;

            // Details are cleared first so any other holder of a detail reference also sees it
            // empty.
            IDictionaryEnumerator l_objLMESteelTouchlineDetailEnum = m_objLMESteelTouchlineInfoHashtable.GetEnumerator();
            while (l_objLMESteelTouchlineDetailEnum.MoveNext())
            {
                l_objLMESteelTouchlineDetail = (CLMESteelTouchlineDetail)l_objLMESteelTouchlineDetailEnum.Value;
                l_objLMESteelTouchlineDetail.CleanUp();
            }

            // The table is empty afterwards and new adds create fresh details.
            m_objLMESteelTouchlineInfoHashtable.Clear();
            return 0;
        }
    }
}
