/*
 * Stores the latest touchline for each SMX FAO contract, keyed by the same seven-part text key as
 * the additional-info table. CSMXFAOTouchlineDetail maps each key to a CSMXFAOTouchline, which
 * holds one touchline object and moves data in and out of it with CopyFrom.
 * UpdateSMXFAOTouchlineDetail creates the holder for a new key or refills an existing one.
 * GetSMXFAOTouchlineDetail fills a caller-supplied object from the holder, and
 * DeleteSMXFAOTouchlineDetail removes the holder.
 */
using System.Collections;

namespace TickerPlant_SMX
{
    /// <summary>
    /// One contract's touchline. The held object is created in the constructor and is never
    /// replaced, only filled through CopyFrom.
    /// </summary>
    public class CSMXFAOTouchline
    {
        
        private CTickerPlantSMXFAOTouchline 
             m_objTickerPlantSMXTouchline;  

        public CSMXFAOTouchline()
        {
            m_objTickerPlantSMXTouchline = new CTickerPlantSMXFAOTouchline();
        }

        /// <summary>
        /// Fills the held touchline from the given one by calling CopyFrom on the held object.
        /// </summary>
        public void UpdateSMXFAOTouchline(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXTouchline)
        { 
            m_objTickerPlantSMXTouchline.CopyFrom(f_objTickerPlantSMXTouchline); 
        }

        /// <summary>
        /// Fills the caller's object from the held touchline, so the caller must pass a non-null
        /// object. Always returns 0.
        /// </summary>
        public short GetSMXFAOTouchline(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXTouchline)
        {
            f_objTickerPlantSMXTouchline.CopyFrom(m_objTickerPlantSMXTouchline);
            return 0; 
        }
    }

    public class CSMXFAOTouchlineDetail 
    {
        /// <summary>
        /// Maps each key to its CSMXFAOTouchline holder.
        /// </summary>
        private Hashtable
                m_objSMXFAOTouchlineDetailHashtable = new Hashtable();

       

        /// <summary>
        /// Reached only through UpdateSMXFAOTouchlineDetail. An existing key has its holder
        /// refilled in place, so the table never gets a duplicate. A new key gets a fresh holder
        /// that is filled before it is added.
        /// </summary>
        private short AddOrUpdateSMXFAOTouchlineDetail(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey(52,
                               (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST,
                               f_objTickerPlantSMXTouchline.m_nFTCode,
                               f_objTickerPlantSMXTouchline.m_nIdentifierOfTheUnderlying,
                               f_objTickerPlantSMXTouchline.m_nExpiryDate,
                               f_objTickerPlantSMXTouchline.m_nStrikePrice,
                               f_objTickerPlantSMXTouchline.m_btOptionType,
                               ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXTouchlineInfo.cs", " AddOrUpdateSMXFAOTouchlineDetail()",
                                                      "CreateKey() Failed.", 38);
                return (-1);
            }

            CSMXFAOTouchline  objSMXFAOTouchline;
            if (1 == IsKeyExist(strKey))
            {
                objSMXFAOTouchline = (CSMXFAOTouchline)m_objSMXFAOTouchlineDetailHashtable[strKey];
                // A key mapped to null is left as is and the tick is not stored, yet 0 is
                // returned.
                if (null !=  objSMXFAOTouchline)
                    objSMXFAOTouchline.UpdateSMXFAOTouchline(f_objTickerPlantSMXTouchline);
            }
            else
            {
                objSMXFAOTouchline = new CSMXFAOTouchline();
                if (null !=  objSMXFAOTouchline)
                {
                    objSMXFAOTouchline.UpdateSMXFAOTouchline(f_objTickerPlantSMXTouchline);
                    m_objSMXFAOTouchlineDetailHashtable.Add(strKey, objSMXFAOTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same key format as CSMXFAOAdditionalInfo.CreateKey, with parts joined by '|', for
        /// example 52|1|1001|20|300|5000|CE.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                      int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strSMXFAOScripKey)
        {
            f_strSMXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() +
                                  '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return 0;
        }

        private short IsKeyExist(string f_strSMXFAOTouchlineKey)
        {
            if (false == m_objSMXFAOTouchlineDetailHashtable.ContainsKey(f_strSMXFAOTouchlineKey))
                return 0;
            else
                return (1);
        }

        public short CleanUp()
        {
            m_objSMXFAOTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Takes only the contract fields; segment 52 and the FAO instrument type are filled in.
        /// Returns -1 when the key is absent. A null holder leaves the caller's object untouched
        /// but still returns 0.
        /// </summary>
        public short GetSMXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                    int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantSMXFAOTouchline f_objTickerPlantSMXTouchline)
        {
            string strKey = "";
            CSMXFAOTouchline objCTickerPlantSMXTouchline = new CSMXFAOTouchline();

            if (-1 == CreateKey(52,
                                (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST, f_nFTCode, f_nIdentifierOfTheUnderlying,
                                f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXTouchlineInfo.cs", " GetSMXFAOTouchlineDetail()", "CreateKey() Failed.", 38);
                return (-1);
            }

            if (1 == IsKeyExist(strKey))
            {
                objCTickerPlantSMXTouchline = (CSMXFAOTouchline)m_objSMXFAOTouchlineDetailHashtable[strKey];
                if (null != objCTickerPlantSMXTouchline)
                {
                    if (-1 == objCTickerPlantSMXTouchline.GetSMXFAOTouchline(f_objTickerPlantSMXTouchline))
                        return (-1);
                }
                
            }
            else
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Public entry point for storing a tick. It logs and returns -1 when the private add step
        /// returns -1.
        /// </summary>
        public short UpdateSMXFAOTouchlineDetail(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXTouchline)
        {
            if (-1 == AddOrUpdateSMXFAOTouchlineDetail(f_objTickerPlantSMXTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXTouchlineInfo.cs", " UpdateSMXFAOTouchlineDetail()",
                                                      "AddOrUpdateSMXFAOTouchlineDetail() Failed.", 38);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry has the key; otherwise it removes the entry and returns 0.
        /// </summary>
        public short DeleteSMXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                    int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strKey = "";
            if (-1 == CreateKey(52,
                                (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST, f_nFTCode, f_nIdentifierOfTheUnderlying,
                                f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXTouchlineInfo.cs", " DeleteSMXFAOTouchlineDetail()",
                                                      "CreateKey() Failed.", 38);
                return (-1);
            }

            if (1 != IsKeyExist(strKey))
                return (-1);
            m_objSMXFAOTouchlineDetailHashtable.Remove(strKey);

            return 0;
        }

        /// <summary>
        /// Number of keys held, including any mapped to null.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objSMXFAOTouchlineDetailHashtable.Count;
        }
    }
}
