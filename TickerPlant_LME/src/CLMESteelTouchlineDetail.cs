using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_LME
{
    /// <summary>
    /// Inner table for one FT code: maps each exchange symbol to its own stored quote line.
    /// </summary>
    public class CLMESteelTouchlineDetail
    {
        /// <summary>
        /// Hash table to store the CLMESteelTouchline information.
        /// This is set by calling CreateKey() function to LMESteelTouchline key.
        /// </summary>
        Hashtable m_objLMESteelTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateLMESteelTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMESteelTouchlineKey = "";
            CLMESteelTouchline l_objLMESteelTouchline;

            // This key adds the exchange symbol to the FT code, so two symbols under one FT code
            // are kept as separate lines.
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_objTickerPlantLMETouchline.m_nFTCode, f_objTickerPlantLMETouchline.m_btExchangeSymbol, ref l_objLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMESteelTouchlineDetail()", "CreateKey() Failed.", 13);
                return -1;
            }

            if (1 == IsKeyExist(l_objLMESteelTouchlineKey))
            {
                l_objLMESteelTouchline = (CLMESteelTouchline)m_objLMESteelTouchlineDetailHashtable[l_objLMESteelTouchlineKey];
                if (null != l_objLMESteelTouchline)
                {
                    // An existing line is overwritten in place, so the latest update for a symbol
                    // wins.
                    l_objLMESteelTouchline.UpdateLMESteelTouchline(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                l_objLMESteelTouchline = new CLMESteelTouchline();
                if (null != l_objLMESteelTouchline)
                {
                    l_objLMESteelTouchline.UpdateLMESteelTouchline(f_objTickerPlantLMETouchline);
                    // Reached only when the key is absent, so Hashtable.Add will not throw for a
                    // duplicate.
                    m_objLMESteelTouchlineDetailHashtable.Add(l_objLMESteelTouchlineKey, l_objLMESteelTouchline);
                }
            }
            return 0;
        }


        /// <summary>
        /// This function is to dynamically create the key from symbol name.
        /// </summary> 
        /// <param name="f_nSegmentId">This is the numeric Segment Id.</param>
        /// <param name="f_nInstrumentType">This is the numeric instrument type.</param>
        /// <param name="f_nFTCode">This is the numeric FT code of the instrument.</param>
        /// <param name="f_btExchangeSymbol">This is the ExchangeSymbol.</param>
        /// <param name="f_strLMESteelTouchlineKey">This is the returned key.</param>
        /// <returns>short</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strLMESteelTouchlineKey)
        {
            // Trailing null characters are removed from the fixed-width symbol so a padded and an
            // unpadded symbol give the same key, e.g. FT code 1001 with symbol bytes for "AB" and
            // padding gives "...|1001|AB".
            f_strLMESteelTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }


        /// <summary>
        /// This function find out existance of the key in hash table.
        /// </summary>
        /// <param name="f_strLMESteelTouchlineKey">This is key to be find existance in hash table.</param>
        /// <returns>short</returns>
        private short IsKeyExist(string f_strLMESteelTouchlineKey)
        {
            if (false == m_objLMESteelTouchlineDetailHashtable.ContainsKey(f_strLMESteelTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Add/Update the LME Steel Touchline in hash table.
        /// </summary>
        public short UpdateLMESteelTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == AddOrUpdateLMESteelTouchlineDetail(f_objTickerPlantLMETouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", "UpdateLMESteelTouchlineDetail()", "AddOrUpdateLMESteelTouchlineDetail() Failed.", 13);
                return -1;
            }
            else
                return 0;
        }

        /// <summary>
        /// This function gives the LMESteelTouchline Detail information for given FTCode and Exchange symbol.
        /// </summary>
        /// <param name="f_objTickerPlantLMETouchline">This is the returned LMESteelTouchline.</param>
        /// <returns>short</returns>
        public short GetLMESteelTouchlineDetail(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            string l_objLMESteelTouchlineKey = "";
            // This new line object is discarded when the lookup below finds the key.
            CLMESteelTouchline l_objLMESteelTouchline = new CLMESteelTouchline();

            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_nFTCode, f_btExchangeSymbol, ref l_objLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " GetLMESteelTouchlineDetail()", "CreateKey() Failed.", 13);
                return -1;
            }
            // An unknown symbol returns -1 without logging and leaves the caller's object as it
            // was.
            if (1 == IsKeyExist(l_objLMESteelTouchlineKey))
            {
                l_objLMESteelTouchline = (CLMESteelTouchline)m_objLMESteelTouchlineDetailHashtable[(object)l_objLMESteelTouchlineKey];
                if (null != l_objLMESteelTouchline)
                {
                    if (-1 == l_objLMESteelTouchline.GetLMESteelTouchline(f_objTickerPlantLMETouchline))
                        return -1;
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function delete the LMESteelTouchline detail information from hash table for FTCode and exch symbol provided.
        /// </summary> 
        /// <returns>short</returns>
        public short DeleteLMESteelTouchlineDetail(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strLMESteelTouchlineKey = "";
            if (-1 == CreateKey((int)CAppTables.EnumSegmentId.LME, (int)CSplitIndexRepository.EnumInstrumentType.LME_STEEL_TOUCHLINE, f_nFTCode, f_btExchangeSymbol, ref l_strLMESteelTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("LMETouchlineInfo.cs", " DeleteLMESteelTouchlineDetail()", "CreateKey() Failed.", 13);
                return -1;
            }
            // Deleting a symbol that is not present returns -1, which makes the outer delete stop
            // before checking the count.
            if (1 == IsKeyExist(l_strLMESteelTouchlineKey))
            {
                m_objLMESteelTouchlineDetailHashtable.Remove(l_strLMESteelTouchlineKey);
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function gives the Hash table count.
        /// </summary> 
        /// <returns>int</returns>
        public int GetDetailHashCount()
        {
            // The outer table uses a count of zero to decide when to remove this whole detail.
            return m_objLMESteelTouchlineDetailHashtable.Count;
        }

        /// <summary>
        /// This function gives the cleanup for trough objects.
        /// </summary> 
        /// <returns>short</returns>
        public short CleanUp()
        {            
            // Only the table is cleared; stored line objects are dropped, not reset.
            m_objLMESteelTouchlineDetailHashtable.Clear();
            return 0;
        }

    }
}
