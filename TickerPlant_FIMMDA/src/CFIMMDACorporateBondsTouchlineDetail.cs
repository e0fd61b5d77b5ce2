/*
 * Stores corporate bond touchline records in a Hashtable, one holder object per instrument, keyed
 * by a string built from the FIMMDA segment id, the corporate bonds instrument type, the FT code
 * and the symbol. Writes go through UpdateFIMMDACorporateBondsTouchlineDetail into
 * AddOrUpdateFIMMDACorporateBondsTouchlineDetail, which builds the key, checks IsKeyExist and then
 * either refreshes the existing holder or adds a new one. Reads and deletes rebuild the same key
 * from an FT code and symbol. Methods return 0 for success and -1 for failure, and this class
 * takes no lock.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDACorporateBondsTouchlineDetail
    {
        #region Variables

        /// <summary>
        /// Maps CreateKey strings to CFIMMDACorporateBondsTouchline holders. Entries are added only
        /// in AddOrUpdateFIMMDACorporateBondsTouchlineDetail and removed one at a time by
        /// DeleteFIMMDACorporateBondsTouchlineDetail or all at once by the two clear methods.
        /// </summary>
        private Hashtable m_objFIMMDACorporateBondsTouchlineDetailHashtable = new Hashtable();

        #endregion Variables

        #region Functions

        /// <summary>
        /// Segment and instrument type are fixed, so only the record's m_nFTCode and m_btSymbol
        /// choose the entry. A later record for the same pair overwrites the stored values instead
        /// of adding a second entry.
        /// </summary>
        private Int16 AddOrUpdateFIMMDACorporateBondsTouchlineDetail(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string strFIMMDACorporateBondsTouchlineKey = "";
            if (-1 == CreateKey((int)TickerPlant_Common.CTickerPlantConstants.SEGMENTID.TICKERPLANT_SEGMENT_FIMMDA,
                (int)CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_CORPORATE_BONDS_INST,
                f_objTickerPlantFIMMDATouchline.m_nFTCode,
                f_objTickerPlantFIMMDATouchline.m_btSymbol, ref strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_TOUCHLINEINFO,
                  " AddOrUpdateFIMMDACorporateBondsTouchlineDetail()", " CreateKey() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            CFIMMDACorporateBondsTouchline objFIMMDACorporateBondsTouchline;
            if (1 == IsKeyExist(strFIMMDACorporateBondsTouchlineKey))
            {
                objFIMMDACorporateBondsTouchline = (CFIMMDACorporateBondsTouchline)m_objFIMMDACorporateBondsTouchlineDetailHashtable[
                    strFIMMDACorporateBondsTouchlineKey];
                if (null != objFIMMDACorporateBondsTouchline)
                {
                    objFIMMDACorporateBondsTouchline.UpdateFIMMDACorporateBondsTouchline(f_objTickerPlantFIMMDATouchline);
                }
            }
            else
            {
                objFIMMDACorporateBondsTouchline = new CFIMMDACorporateBondsTouchline();
                if (null != objFIMMDACorporateBondsTouchline)
                {
                    objFIMMDACorporateBondsTouchline.UpdateFIMMDACorporateBondsTouchline(f_objTickerPlantFIMMDATouchline);
                    // Hashtable.Add throws on a duplicate key, so this insert has to stay behind
                    // the IsKeyExist check that found the key absent.
                    m_objFIMMDACorporateBondsTouchlineDetailHashtable.Add(strFIMMDACorporateBondsTouchlineKey,
                        objFIMMDACorporateBondsTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the four parts with '|' after turning the symbol bytes into text with
        /// CCommonFunctions.RemoveTrailingNullChar. For example, segment id 3, instrument type 1,
        /// FT code 101 and symbol text ABC give "3|1|101|ABC". A lookup matches only when its FT
        /// code and symbol bytes yield the same text as they did at insert time.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode,
            byte[] f_btSymbol, ref string f_strFIMMDACorporateBondsTouchlineKey)
        {
            f_strFIMMDACorporateBondsTouchlineKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" +
               CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers test for these exact values.
        /// </summary>
        private Int16 IsKeyExist(string f_strFIMMDACorporateBondsTouchlineKey)
        {
            if (!m_objFIMMDACorporateBondsTouchlineDetailHashtable.ContainsKey(f_strFIMMDACorporateBondsTouchlineKey))
            {
                return 0;
            }
            return 1;
        }

        public Int16 CleanUpFIMMDACorporateBonds()
        {
            m_objFIMMDACorporateBondsTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On a hit the stored record is copied into f_objTickerPlantFIMMDATouchline and 0 is
        /// returned. An unknown FT code and symbol pair returns -1 and leaves the caller's object
        /// untouched.
        /// </summary>
        public Int16 GetFIMMDACorporateBondsTouchlineDetail(int f_nFTCode, byte[] f_btSymbol,
            CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string strFIMMDACorporateBondsTouchlineKey = "";
            // This fresh holder is replaced by the stored one on a hit and is otherwise discarded.
            CFIMMDACorporateBondsTouchline objFIMMDACorporateBondsTouchline = new CFIMMDACorporateBondsTouchline();
            if (-1 == CreateKey((int)TickerPlant_Common.CTickerPlantConstants.SEGMENTID.TICKERPLANT_SEGMENT_FIMMDA,
                (int)CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_CORPORATE_BONDS_INST,
                f_nFTCode, f_btSymbol, ref strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_TOUCHLINEINFO,
                 " GetFIMMDACorporateBondsTouchlineDetail()", " CreateKey() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            if (1 == IsKeyExist(strFIMMDACorporateBondsTouchlineKey))
            {
                objFIMMDACorporateBondsTouchline = (CFIMMDACorporateBondsTouchline)m_objFIMMDACorporateBondsTouchlineDetailHashtable[
                    strFIMMDACorporateBondsTouchlineKey];
                if (null != objFIMMDACorporateBondsTouchline)
                {
                    if (-1 == objFIMMDACorporateBondsTouchline.GetFIMMDACorporateBondsTouchline(f_objTickerPlantFIMMDATouchline))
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
        /// Public write path: it logs and returns -1 when the add-or-update step reports -1, and
        /// returns 0 otherwise.
        /// </summary>
        public Int16 UpdateFIMMDACorporateBondsTouchlineDetail(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (-1 == AddOrUpdateFIMMDACorporateBondsTouchlineDetail(f_objTickerPlantFIMMDATouchline))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_TOUCHLINEINFO,
                " UpdateFIMMDACorporateBondsTouchlineDetail()",
                " AddOrUpdateFIMMDACorporateBondsTouchlineDetail() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deleting a pair that has no entry returns -1 rather than 0, so callers can tell a miss
        /// from a removal.
        /// </summary>
        public Int16 DeleteFIMMDACorporateBondsTouchlineDetail(int f_nFTCode, byte[] f_btSymbol)
        {
            string strFIMMDACorporateBondsTouchlineKey = "";
            if (-1 == CreateKey((int)TickerPlant_Common.CTickerPlantConstants.SEGMENTID.TICKERPLANT_SEGMENT_FIMMDA,
                (int)CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_CORPORATE_BONDS_INST,
                f_nFTCode, f_btSymbol, ref strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_TOUCHLINEINFO,
                 " DeleteFIMMDACorporateBondsTouchlineDetail()", " CreateKey() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            if (0 == IsKeyExist(strFIMMDACorporateBondsTouchlineKey))
            {
                return -1;
            }
            m_objFIMMDACorporateBondsTouchlineDetailHashtable.Remove(strFIMMDACorporateBondsTouchlineKey);
            return 0;
        }

        /// <summary>
        /// Has the same effect as CleanUpFIMMDACorporateBonds, but skips Clear on an empty table
        /// and returns no status.
        /// </summary>
        public void ClearFIMMDACorporateBondsTouchlineDetailHash()
        {
            if (0 != m_objFIMMDACorporateBondsTouchlineDetailHashtable.Count)
            {
                m_objFIMMDACorporateBondsTouchlineDetailHashtable.Clear();
            }
        }

        /// <summary>
        /// Number of distinct FT code and symbol entries stored right now.
        /// </summary>
        public int GetFIMMDACorporateBondsDetailHashCount()
        {
            return m_objFIMMDACorporateBondsTouchlineDetailHashtable.Count;
        }
        #endregion Functions
    }
}
