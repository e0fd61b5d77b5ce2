using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_LME
{
    /// <summary>
    /// For LME Plastic Data
    /// </summary>
    public class CLMEPlasticTouchlineInfo
    {
        /// <summary>
        /// Hash table to store the LMEPlasticTouchline information.
        /// This is set by calling CreateKey() function to LMEPlasticTouchline key.
        /// </summary>
        Hashtable m_objLMEPlasticTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Add/Update the LME Plastic Touchline in hash table.
        /// </summary>
        public short UpdateLMEPlasticTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Any nonzero result other than -1 from the add/update step is treated as success;
            // only -1 is logged and passed back.
            if (-1 == AddOrUpdateLMEPlasticTouchlineInfo(f_objTickerPlantLMETouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "UpdateLMEPlasticTouchlineInfo()", "AddOrUpdateLMEPlasticTouchlineInfo() Failed.", 13);
                return -1;
            }
            else
                return 0;
        }

        private short AddOrUpdateLMEPlasticTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMEPlasticTouchlineKey = "";
            CLMEPlasticTouchlineDetail l_objLMEPlasticTouchlineDetail;

            // The outer key has no exchange symbol, so every quote line sharing an FT code lands
            // in one detail table; the symbol only separates entries inside that detail.
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_PLASTIC_TOUCHLINE, f_objTickerPlantLMETouchline.m_nFTCode, ref l_objLMEPlasticTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMEPlasticTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            // An existing key reuses its detail object so earlier lines for other exchange symbols
            // under the same FT code are kept.
            if (1 == IsKeyExist(l_objLMEPlasticTouchlineKey))
            {
                l_objLMEPlasticTouchlineDetail = (CLMEPlasticTouchlineDetail)m_objLMEPlasticTouchlineInfoHashtable[l_objLMEPlasticTouchlineKey];
                if (null != l_objLMEPlasticTouchlineDetail)
                {
                    // The return value of the detail update is not checked, so this method reports
                    // 0 even when that update logs a failure.
                    l_objLMEPlasticTouchlineDetail.UpdateLMEPlasticTouchlineDetail(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                // A new detail is filled before it is added, so the table never holds an empty
                // detail for a fresh key.
                l_objLMEPlasticTouchlineDetail = new CLMEPlasticTouchlineDetail();
                if (null != l_objLMEPlasticTouchlineDetail)
                {
                    l_objLMEPlasticTouchlineDetail.UpdateLMEPlasticTouchlineDetail(f_objTickerPlantLMETouchline);
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check above is what
                    // keeps this path to new keys only.
                    m_objLMEPlasticTouchlineInfoHashtable.Add(l_objLMEPlasticTouchlineKey, l_objLMEPlasticTouchlineDetail);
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
        /// <param name="f_strLMEPlasticTouchlineKey">This is the returned key.</param>
        /// <returns>short</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strLMEPlasticTouchlineKey)
        {
            // Key is segment, instrument type and FT code joined by '|', e.g. segment 5, type 12,
            // FT code 1001 gives "5|12|1001". The separator keeps "1|23" and "12|3" apart.
            f_strLMEPlasticTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// This function find out existance of the key in hash table.
        /// </summary>
        /// <param name="f_strLMEPlasticTouchlineKey">This is key to be find existance in hash table.</param>
        /// <returns>short</returns>
        private short IsKeyExist(string f_strLMEPlasticTouchlineKey)
        {
            if (false == m_objLMEPlasticTouchlineInfoHashtable.ContainsKey(f_strLMEPlasticTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// This function gives the LMEPlasticTouchline Information for given FTCode and Exchange symbol.
        /// </summary>
        /// <param name="f_objTickerPlantLMETouchline">This is the returned LMEPlasticTouchline.</param>
        /// <returns>short</returns>
        public short GetLMEPlasticTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMEPlasticTouchlineKey = "";
            // This new detail is replaced by the table lookup below and is never read when the key
            // is missing.
            CLMEPlasticTouchlineDetail l_objLMEPlasticTouchlineDetail = new CLMEPlasticTouchlineDetail();

            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_PLASTIC_TOUCHLINE, f_nFTCode, ref l_objLMEPlasticTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " GetLMEPLASTICTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            // A missing FT code returns -1 without logging, so callers see the same result for
            // "not found" and for a failed copy.
            if (1 == IsKeyExist(l_objLMEPlasticTouchlineKey))
            {
                l_objLMEPlasticTouchlineDetail = (CLMEPlasticTouchlineDetail)m_objLMEPlasticTouchlineInfoHashtable[(object)l_objLMEPlasticTouchlineKey];
                if (null != l_objLMEPlasticTouchlineDetail)
                {
                    // The exchange symbol picks the line inside the detail; the caller's object is
                    // filled only when this call succeeds.
                    if (-1 == l_objLMEPlasticTouchlineDetail.GetLMEPlasticTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                        return -1;
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function delete the LMEPlasticTouchline information from hash table for FTCode and exch symbol provided.
        /// </summary> 
        /// <param name="f_nFTCode">This is the numeric FT code of the instrument.</param>                 
        /// <returns>short</returns>
        public short DeleteLMEPlasticTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strLMEPlasticTouchlineKey = "";
            CLMEPlasticTouchlineDetail l_objTouchlineDetail;

            // The key is built the same way as on add, so FT code alone finds the detail and the
            // symbol is passed down to it.
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_PLASTIC_TOUCHLINE, f_nFTCode, ref l_strLMEPlasticTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " DeleteLMEPlasticTouchlineInfo()", "CreateKey() Failed.", 13);
                return -1;
            }

            if (1 == IsKeyExist(l_strLMEPlasticTouchlineKey))
            {
                l_objTouchlineDetail = (CLMEPlasticTouchlineDetail)m_objLMEPlasticTouchlineInfoHashtable[l_strLMEPlasticTouchlineKey];
                if (null != l_objTouchlineDetail)
                {
                    // A -1 here leaves the outer entry in place even if the detail is now empty.
                    if (-1 == l_objTouchlineDetail.DeleteLMEPlasticTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return -1;

                    // The outer entry is dropped once its last symbol line is gone, so an FT code
                    // with no lines does not linger as an empty detail.
                    if (0 == l_objTouchlineDetail.GetDetailHashCount())
                        m_objLMEPlasticTouchlineInfoHashtable.Remove(l_strLMEPlasticTouchlineKey);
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
            CLMEPlasticTouchlineDetail l_objLMEPlasticTouchlineDetail;

            // Each detail is cleared before the outer table is, so details still held elsewhere by
            // reference end up empty too.
            IDictionaryEnumerator l_objLMEPlasticTouchlineDetailEnum = m_objLMEPlasticTouchlineInfoHashtable.GetEnumerator();
            while (l_objLMEPlasticTouchlineDetailEnum.MoveNext())
            {
                l_objLMEPlasticTouchlineDetail = (CLMEPlasticTouchlineDetail)l_objLMEPlasticTouchlineDetailEnum.Value;
                l_objLMEPlasticTouchlineDetail.CleanUp();
            }

            // After this the table is empty and later adds start fresh details.
            m_objLMEPlasticTouchlineInfoHashtable.Clear();
            return 0;
        }

    }
}
