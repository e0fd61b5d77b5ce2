/*
 * Keeps the latest spot touchline snapshot per instrument in two levels of Hashtables, the same
 * way as the FAO store but with instrument type 2. CMCXSpotTouchlineInfo maps "2|2|<FT code>" to a
 * CMCXSpotTouchlineDetail. Each detail maps "2|2|<FT code>|<instrument identifier>" to a
 * CMCXSpotTouchline. Updates create missing entries at both levels. Reads and deletes return -1
 * when either key is absent, and a delete that leaves a detail table empty removes its outer
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    #region CMCXSpotTouchlineDetail

    /// <summary>
    /// Inner level of the spot store: all instruments under one FT code, each keyed by its
    /// instrument identifier.
    /// </summary>
    public class CMCXSpotTouchlineDetail
    {
        /// <summary>
        /// Maps the 4-argument CreateKey string to a CMCXSpotTouchline. Writers and readers must
        /// pass the same FT code and instrument identifier to reach an entry.
        /// </summary>
        private Hashtable m_objMCXSpotTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Takes the FT code and instrument identifier from the record itself. Get and Delete take
        /// them as separate arguments, so all three must agree for an entry to be found again.
        /// </summary>
        short AddOrUpdateMCXSpotTouchlineDetail(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 2, f_objTickerPlantMCXTouchline.m_nFTCode, f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXSpotTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }

            CMCXSpotTouchline objMCXSpotTouchline;
            // The check before Add avoids the exception Hashtable.Add raises for an existing key.
            // A repeated instrument updates its stored object instead.
            if (1 == IsKeyExist(strKey))
            {
                objMCXSpotTouchline = (CMCXSpotTouchline)m_objMCXSpotTouchlineDetailHashtable[strKey];
                if (null != objMCXSpotTouchline)
                {
                    objMCXSpotTouchline.UpdateMCXSpotTouchline(f_objTickerPlantMCXTouchline);
                }
            }
            else
            {
                objMCXSpotTouchline = new CMCXSpotTouchline();
                if (null != objMCXSpotTouchline)
                {
                    objMCXSpotTouchline.UpdateMCXSpotTouchline(f_objTickerPlantMCXTouchline);
                    m_objMCXSpotTouchlineDetailHashtable.Add(strKey, objMCXSpotTouchline);
                }
            }
            return (0);
        }

        //CreateKey
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nInstrumentIdentifier, ref string f_strMCXSpotTouchlineKey)
        {
            // FT code 10 with instrument identifier 42 gives "2|2|10|42". The '|' separators keep
            // keys apart that would otherwise run together, such as 1 followed by 23 and 12
            // followed by 3. It always returns 0.
            f_strMCXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nInstrumentIdentifier.ToString();

            return (0);
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise.
        /// </summary>
        short IsKeyExist(string f_strMCXSpotTouchlineKey)
        {
            if (m_objMCXSpotTouchlineDetailHashtable.ContainsKey(f_strMCXSpotTouchlineKey) == false)
            {
                return (0);
            }

            return (1);
        }

        /// <summary>
        /// Fills the caller's object from the stored entry and returns -1 without changing it when
        /// the instrument isn't stored.
        /// </summary>
        public short GetMCXSpotTouchlineDetail(int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            CMCXSpotTouchline objMCXSpotTouchline = new CMCXSpotTouchline();
            if (-1 == CreateKey(2, 2, f_nFTCode, f_nInstrumentIdentifier, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "GetMCXSpotTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                objMCXSpotTouchline = (CMCXSpotTouchline)m_objMCXSpotTouchlineDetailHashtable[strKey];
                if (null != objMCXSpotTouchline)
                {
                    if (-1 == objMCXSpotTouchline.GetMCXSpotTouchline(f_objTickerPlantMCXTouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// The public entry for adding or refreshing an instrument in this table. A failure is
        /// logged and returned as -1.
        /// </summary>
        public short UpdateMCXSpotTouchlineDetail(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == AddOrUpdateMCXSpotTouchlineDetail(f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "UpdateMCXSpotTouchlineDetail()", "AddOrUpdateMCXSpotTouchlineDetail() Failed.", 6);
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Returns -1 for an instrument that isn't stored, which CMCXSpotTouchlineInfo passes on
        /// unchanged.
        /// </summary>
        public short DeleteMCXSpotTouchlineDetail(int f_nFTCode, int f_nInstrumentIdentifier)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 2, f_nFTCode, f_nInstrumentIdentifier, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "DeleteMCXSpotTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (0 == IsKeyExist(strKey))
            {
                return (-1);
            }

            m_objMCXSpotTouchlineDetailHashtable.Remove(strKey);

            return (0);
        }

        /// <summary>
        /// Empties this table. The outer CleanUp calls it for each detail table.
        /// </summary>
        public short CleanUp()
        {
            m_objMCXSpotTouchlineDetailHashtable.Clear();
            return (0);
        }

        /// <summary>
        /// Read by DeleteMCXSpotTouchlineInfo to find a detail table left empty.
        /// </summary>
        public int GetDetailHashCount()
        {
            return (m_objMCXSpotTouchlineDetailHashtable.Count);
        }
    }

    #endregion

    #region CMCXSpotTouchlineInfo

    /// <summary>
    /// Outer level of the spot store, keyed by FT code only. Each entry owns one
    /// CMCXSpotTouchlineDetail.
    /// </summary>
    public class CMCXSpotTouchlineInfo
    {
        /// <summary>
        /// Maps "2|2|&lt;FT code&gt;" to that FT code's CMCXSpotTouchlineDetail.
        /// </summary>
        private Hashtable m_objMCXSpotTouchlineInfoHashtable = new Hashtable();

        short AddOrUpdateMCXSpotTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 2, f_objTickerPlantMCXTouchline.m_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXSpotTouchlineInfo()", "CreateKey() Failed.", 6);
                return (-1);
            }

            CMCXSpotTouchlineDetail objMCXSpotTouchlineDetail;
            if (1 == IsKeyExist(strKey))
            {
                objMCXSpotTouchlineDetail = (CMCXSpotTouchlineDetail)m_objMCXSpotTouchlineInfoHashtable[strKey];
                if (null != objMCXSpotTouchlineDetail)
                {
                    objMCXSpotTouchlineDetail.UpdateMCXSpotTouchlineDetail(f_objTickerPlantMCXTouchline);
                }
            }
            else
            {
                // The first record for an FT code creates its detail table. The record is stored
                // in it before the table is added here.
                objMCXSpotTouchlineDetail = new CMCXSpotTouchlineDetail();
                if (null != objMCXSpotTouchlineDetail)
                {
                    objMCXSpotTouchlineDetail.UpdateMCXSpotTouchlineDetail(f_objTickerPlantMCXTouchline);
                    m_objMCXSpotTouchlineInfoHashtable.Add(strKey, objMCXSpotTouchlineDetail);
                }
            }
            return (0);
        }

        //CreateKey
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXSpotTouchlineKey)
        {
            f_strMCXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return (0);
        }

        short IsKeyExist(string f_strMCXSpotTouchlineKey)
        {
            if (m_objMCXSpotTouchlineInfoHashtable.ContainsKey(f_strMCXSpotTouchlineKey) == false)
            {
                return (0);
            }

            return (1);
        }

        /// <summary>
        /// Finds the detail table by FT code, then the instrument by FT code and identifier. A miss
        /// at either step returns -1.
        /// </summary>
        public short GetMCXSpotTouchlineInfo(int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            CMCXSpotTouchlineDetail objMCXSpotTouchlineDetail = new CMCXSpotTouchlineDetail();
            if (-1 == CreateKey(2, 2, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "GetMCXSpotTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                objMCXSpotTouchlineDetail = (CMCXSpotTouchlineDetail)m_objMCXSpotTouchlineInfoHashtable[strKey];
                if (null != objMCXSpotTouchlineDetail)
                {
                    if (-1 == objMCXSpotTouchlineDetail.GetMCXSpotTouchlineDetail(f_nFTCode, f_nInstrumentIdentifier, f_objTickerPlantMCXTouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);

        }

        public short UpdateMCXSpotTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == AddOrUpdateMCXSpotTouchlineInfo(f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "UpdateMCXSpotTouchlineInfo()", "AddOrUpdateMCXSpotTouchlineInfo() Failed.", 6);
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Removes the instrument from its detail table, and removes the table itself once its
        /// count reaches 0. If the inner delete fails, nothing is removed.
        /// </summary>
        public short DeleteMCXSpotTouchlineInfo(int f_nFTCode, int f_nInstrumentIdentifier)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 2, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "DeleteMCXSpotTouchlineInfo()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                CMCXSpotTouchlineDetail objMCXSpotTouchlineDetail = (CMCXSpotTouchlineDetail)m_objMCXSpotTouchlineInfoHashtable[strKey];
                if (null != objMCXSpotTouchlineDetail)
                {
                    if (-1 == objMCXSpotTouchlineDetail.DeleteMCXSpotTouchlineDetail(f_nFTCode, f_nInstrumentIdentifier))
                    {
                        return (-1);
                    }

                    if (0 == objMCXSpotTouchlineDetail.GetDetailHashCount())
                    {
                        m_objMCXSpotTouchlineInfoHashtable.Remove(strKey);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);

        }

        /// <summary>
        /// Clears every detail table before clearing this table.
        /// </summary>
        public short CleanUp()
        {
            CMCXSpotTouchlineDetail objMCXSpotTouchlineDetail;

            foreach (DictionaryEntry objDictionaryEntry in m_objMCXSpotTouchlineInfoHashtable)
            {
                objMCXSpotTouchlineDetail = (CMCXSpotTouchlineDetail)objDictionaryEntry.Value;
                objMCXSpotTouchlineDetail.CleanUp();
            }
            m_objMCXSpotTouchlineInfoHashtable.Clear();
            return (0);
        }
    }

    #endregion
}
