/*
 * Holds corporate bond touchlines in a Hashtable keyed by "26|1|FTCode", each value being a
 * CFIMMDACorporateBondsTouchlineDetail that receives the touchline. An update creates the detail
 * for an FT code on first sight and hands every later touchline for that code to the same detail.
 * Gets and deletes find the detail by FT code and pass the FT code and symbol on to it. After a
 * successful delete, the outer entry is dropped once the detail reports a count of zero, so an FT
 * code stays listed only while its detail still holds something. Results use 0 for success and -1
 * for failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDACorporateBondsTouchlineInfo
    {
        /// <summary>
        /// Instrument type 1 here, against 2 in the benchmark stores, keeps the two key spaces
        /// apart even for the same FT code.
        /// </summary>
        private const int FIMMDA_SEGMENT_ID = 26;
        private const int INSTRUMENT_TYPE_CORPORATE_BONDS = 1;

        /// <summary>
        /// Maps a key string to a CFIMMDACorporateBondsTouchlineDetail; only non-null details
        /// created in this class are added, which the casts on lookup rely on.
        /// </summary>
        private Hashtable m_objFIMMDACorporateBondsTouchlineInfoHashtable = new Hashtable();

        #region Long TW Corp Bonds index related

        /// <summary>
        /// Adds or updates the FIMMDACorporate Bonds Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        private short AddOrUpdateFIMMDACorporateBondsTouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDACorporateBondsTouchlineKey = "";
            // The outer entry is chosen by FT code alone; the touchline's symbol is not part of
            // this key.
            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, 
                                 INSTRUMENT_TYPE_CORPORATE_BONDS, 
                                 f_objTickerPlantFIMMDATouchline.m_nFTCode, 
                                 ref l_strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "AddOrUpdateFIMMDACorporateBondsTouchlineInfo()", "CreateKey() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDACorporateBondsTouchlineKey))
            {
                CFIMMDACorporateBondsTouchlineDetail l_objFIMMDACorporateBondsTouchlineDetail = (CFIMMDACorporateBondsTouchlineDetail)m_objFIMMDACorporateBondsTouchlineInfoHashtable[l_strFIMMDACorporateBondsTouchlineKey];
                if (l_objFIMMDACorporateBondsTouchlineDetail != null)
                {
                    // For an FT code that is already present, the touchline goes to the stored
                    // detail and the table count does not change. The detail's result is not
                    // examined, so the method returns 0 either way.
                    l_objFIMMDACorporateBondsTouchlineDetail.UpdateFIMMDACorporateBondsTouchlineDetail(f_objTickerPlantFIMMDATouchline);
                }
            }
            else
            {
                CFIMMDACorporateBondsTouchlineDetail l_objFIMMDACorporateBondsTouchlineDetail = new CFIMMDACorporateBondsTouchlineDetail();
                if (l_objFIMMDACorporateBondsTouchlineDetail != null)
                {
                    // The detail is filled before it is added, and Hashtable.Add cannot meet a
                    // duplicate here because IsKeyExist reported the key absent.
                    l_objFIMMDACorporateBondsTouchlineDetail.UpdateFIMMDACorporateBondsTouchlineDetail(f_objTickerPlantFIMMDATouchline);
                    m_objFIMMDACorporateBondsTouchlineInfoHashtable.Add(l_strFIMMDACorporateBondsTouchlineKey, l_objFIMMDACorporateBondsTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Creates key for the FIMMDA Corporate Bonds Touchline Info
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strFIMMDACorporateBondsTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strFIMMDACorporateBondsTouchlineKey)
        {
            // Worked example: FT code 205 gives "26|1|205", while the same FT code in the
            // benchmark store gives "26|2|205", so the two never share an entry.
            f_strFIMMDACorporateBondsTouchlineKey = f_nSegmentId.ToString() + '|' +
                                                     f_nInstrumentType.ToString() + '|' +
                                                    f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Checks whether the FIMMDA Corporate Bonds Touchline exists
        /// </summary>
        /// <param name="f_strFIMMDACorporateBondsTouchlineKey"></param>
        /// <returns></returns>
        private short IsKeyExist(String f_strFIMMDACorporateBondsTouchlineKey)
        {
            // Returns 1 when the key is present and 0 otherwise; callers compare the result with
            // 1.
            if (m_objFIMMDACorporateBondsTouchlineInfoHashtable.ContainsKey(f_strFIMMDACorporateBondsTouchlineKey) == false)
            {
                return 0;//Not found
            }
            else
            {
                return 1;//Key found
            }
        }

        /// <summary>        
        /// Gets the FIMMDA Corporate Bonds Touchline info
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short GetFIMMDACorporateBondsTouchlineInfo(int f_nFTCode, byte[] f_btSymbol, CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            string l_strFIMMDACorporateBondsTouchlineKey = "";
            CFIMMDACorporateBondsTouchlineDetail l_objFIMMDACorporateBondsTouchlineDetail = new CFIMMDACorporateBondsTouchlineDetail();

            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_CORPORATE_BONDS, f_nFTCode, ref l_strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " GetFIMMDACorporateBondsTouchlineInfo()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }

            // An unknown FT code returns -1 here; otherwise -1 from the detail is passed on and
            // any other result becomes 0.
            if (1 == IsKeyExist(l_strFIMMDACorporateBondsTouchlineKey))
            {
                l_objFIMMDACorporateBondsTouchlineDetail = (CFIMMDACorporateBondsTouchlineDetail)m_objFIMMDACorporateBondsTouchlineInfoHashtable[l_strFIMMDACorporateBondsTouchlineKey];
                if (l_objFIMMDACorporateBondsTouchlineDetail != null)
                {
                    if (-1 == l_objFIMMDACorporateBondsTouchlineDetail.GetFIMMDACorporateBondsTouchlineDetail(f_nFTCode,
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
        /// Deletes FIMMDACorporate Bonds Touchline Info
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <returns></returns>
        public short DeleteFIMMDACorporateBondsTouchlineInfo(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strFIMMDACorporateBondsTouchlineKey = "";

            if (-1 == CreateKey(FIMMDA_SEGMENT_ID, INSTRUMENT_TYPE_CORPORATE_BONDS, f_nFTCode, ref l_strFIMMDACorporateBondsTouchlineKey))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", " DeleteFIMMDACorporateBondsTouchlineInfo()", " CreateKey() Failed.", (int)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strFIMMDACorporateBondsTouchlineKey))
            {
                CFIMMDACorporateBondsTouchlineDetail l_objFIMMDACorporateBondsTouchlineDetail = (CFIMMDACorporateBondsTouchlineDetail)m_objFIMMDACorporateBondsTouchlineInfoHashtable[l_strFIMMDACorporateBondsTouchlineKey];
                if (l_objFIMMDACorporateBondsTouchlineDetail != null)
                {
                    // If the detail reports failure, -1 is returned and the outer entry is kept,
                    // whatever the detail still holds.
                    if (-1 == l_objFIMMDACorporateBondsTouchlineDetail.DeleteFIMMDACorporateBondsTouchlineDetail(f_nFTCode, f_btSymbol))
                        return -1;

                    // Example: once the detail for FT code 205 reports a count of zero, the key
                    // "26|1|205" is removed, a get for 205 fails at this level, and a later update
                    // for 205 creates a new detail.
                    if (l_objFIMMDACorporateBondsTouchlineDetail.GetFIMMDACorporateBondsDetailHashCount() == 0)
                        m_objFIMMDACorporateBondsTouchlineInfoHashtable.Remove(l_strFIMMDACorporateBondsTouchlineKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Updates the FIMMDACorporate Bonds Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short UpdateFIMMDACorporateBondsTouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // A failure is logged here as well as returned to the caller.
            if (-1 == AddOrUpdateFIMMDACorporateBondsTouchlineInfo(f_objTickerPlantFIMMDATouchline))
            {
                CErrorLog.WriteLog("FIMMDATouchlineInfo.cs", "UpdateFIMMDACorporateBondsTouchlineInfo()", "AddOrUpdateFIMMDACorporateBondsTouchlineInfo() Failed.", (short)CErrorLog.eSeverity.eERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Empties every detail through CleanUpFIMMDACorporateBonds, then clears the outer table;
        /// it returns 0.
        /// </summary>
        public short CleanUpFIMMDACorporateBonds()
        {
            CFIMMDACorporateBondsTouchlineDetail l_objFIMMDACorporateBondsTouchlineDetail = null;

            // The outer table is cleared only after the loop, because changing a Hashtable while
            // its enumerator is in use makes MoveNext throw InvalidOperationException.
            IDictionaryEnumerator l_objHashEnumerator = m_objFIMMDACorporateBondsTouchlineInfoHashtable.GetEnumerator();
            while (l_objHashEnumerator.MoveNext())
            {
                l_objFIMMDACorporateBondsTouchlineDetail = (CFIMMDACorporateBondsTouchlineDetail)l_objHashEnumerator.Value;
                l_objFIMMDACorporateBondsTouchlineDetail.CleanUpFIMMDACorporateBonds();
            }
            m_objFIMMDACorporateBondsTouchlineInfoHashtable.Clear();
            return 0;
        }

        #endregion Long TW Corp Bonds index related
    }
}
