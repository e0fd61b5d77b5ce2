/*
 * Keeps one detail object per touchline key in a hashtable, where the key is a string built from
 * the fixed values 60 and 1, an FT code, a unique identifier and a symbol. Updates come in through
 * UpdateACEFAOTouchlineInfo, which creates a detail on first sight of a key and updates the
 * existing one afterwards. Lookups and deletes rebuild the same key and hand the work to the
 * stored detail. An entry is dropped once its detail holds nothing after a delete, and CleanUp
 * empties the whole table. Methods report status as a short, with -1 meaning failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    public class CACEFAOTouchlineInfo
    {

        /// <summary>
        /// Maps the composite key string to a CACEFAOTouchlineDetail; the table owns these details
        /// until Remove or CleanUp.
        /// </summary>
        Hashtable m_objACEFAOTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Upsert: the key comes from the touchline's own FT code, identifier and symbol, so a
        /// later Get or Delete must pass the same three values to reach this entry.
        /// </summary>
        private short AddOrUpdateACEFAOTouchlineInfo(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            String l_strACEFAOTouchlineKey = "";
            CACEFAOTouchlineDetail l_objACEFAOTouchlineDetail;

            if (-1 == CreateKey(60, 1, f_objTickerPlantACETouchline.m_nFTCode,f_objTickerPlantACETouchline.m_btUniqueIdentifier, f_objTickerPlantACETouchline.m_btACESymbol, ref l_strACEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "AddOrUpdateACEFAOTouchlineInfo()", "CreateKey() Failed.", 48);
                return -1;
            }

            // A known key updates the stored detail in place, so a repeated touchline never adds a
            // second entry.
            if (CCommonVariables.g_nTrue == IsKeyExist(l_strACEFAOTouchlineKey))
            {
                l_objACEFAOTouchlineDetail = (CACEFAOTouchlineDetail)(m_objACEFAOTouchlineInfoHashtable[l_strACEFAOTouchlineKey]);

                if (null != l_objACEFAOTouchlineDetail)
                {
                    l_objACEFAOTouchlineDetail.UpdateACEFAOTouchlineDetail(f_objTickerPlantACETouchline);
                }
            }
            else
            {
                // A new key fills the detail before Add. Add runs only after IsKeyExist returned
                // false, so it never meets a duplicate key.
                l_objACEFAOTouchlineDetail = new CACEFAOTouchlineDetail();
                if (null != l_objACEFAOTouchlineDetail)
                {
                    l_objACEFAOTouchlineDetail.UpdateACEFAOTouchlineDetail(f_objTickerPlantACETouchline);

                    m_objACEFAOTouchlineInfoHashtable.Add(l_strACEFAOTouchlineKey, l_objACEFAOTouchlineDetail);

                }


            }

            return CCommonVariables.g_nFunctionSuccess;
        }

        /// <summary>
        /// Joins the five parts with the common pipe separator. Both byte arrays go through
        /// RemoveTrailingNullChar first, so padded buffers can match unpadded ones. Example: FT
        /// code 42 gives "60", separator, "1", separator, "42", separator, then the cleaned
        /// identifier, separator and cleaned symbol.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, ref String f_strACEFAOTouchlineKey)
        {
            f_strACEFAOTouchlineKey = f_nSegmentId.ToString() + CCommonVariables.g_cPIPE_SEPARATOR + f_nInstrumentType.ToString() + CCommonVariables.g_cPIPE_SEPARATOR + f_nFTCode.ToString() + CCommonVariables.g_cPIPE_SEPARATOR + CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + CCommonVariables.g_cPIPE_SEPARATOR + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return CCommonVariables.g_nFunctionSuccess;
        }


        /// <summary>
        /// Wraps ContainsKey so that callers get the common true or false codes instead of a bool.
        /// </summary>
        private short IsKeyExist(String f_strACEFAOTouchlineKey)
        {
            if (true == m_objACEFAOTouchlineInfoHashtable.ContainsKey(f_strACEFAOTouchlineKey))
            {
                return CCommonVariables.g_nTrue;
            }

            return CCommonVariables.g_nFalse;
        }

        /// <summary>
        /// Fills the caller's f_objTickerPlantACETouchline through the stored detail. It returns -1
        /// when the key is unknown or when the detail's own lookup fails.
        /// </summary>
        public short GetACEFAOTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            String l_strACEFAOTouchlineKey = "";
            CACEFAOTouchlineDetail l_objACEFAOTouchlineDetail = new CACEFAOTouchlineDetail();

            if (-1 == CreateKey(60, 1, f_nFTCode , f_btUniqueIdentifier, f_btSymbol, ref l_strACEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "GetACEFAOTouchlineDetail()", "CreateKey() Failed.", 48);
                return -1;
            }

            if (CCommonVariables.g_nTrue == IsKeyExist(l_strACEFAOTouchlineKey))
            {
                l_objACEFAOTouchlineDetail = (CACEFAOTouchlineDetail)(m_objACEFAOTouchlineInfoHashtable[l_strACEFAOTouchlineKey]);

                if (null != l_objACEFAOTouchlineDetail)
                {
                    if (-1 == l_objACEFAOTouchlineDetail.GetACEFAOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_objTickerPlantACETouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;

            }
            return CCommonVariables.g_nFunctionSuccess;
        }


        /// <summary>
        /// Public entry for incoming touchlines. It logs and passes on a failure from the upsert.
        /// </summary>
        public short UpdateACEFAOTouchlineInfo(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            if (-1 == AddOrUpdateACEFAOTouchlineInfo(f_objTickerPlantACETouchline))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "UpdateACEFAOTouchlineInfo()", "AddOrUpdateACEFAOTouchlineInfo() Failed.", 48);
                return -1;
            }

            return CCommonVariables.g_nFunctionSuccess;
        }


        /// <summary>
        /// Deletes through the detail first. The outer entry is removed only when that succeeds,
        /// and a key that is not stored returns -1.
        /// </summary>
        public short DeleteACEFAOTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol)
        {
            String l_strACEFAOTouchlineKey = "";
            CACEFAOTouchlineDetail l_objACEFAOTouchlineDetail;

            if (-1 == CreateKey(60, 1, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref l_strACEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "DeleteACEFAOTouchlineInfo()", "CreateKey() Failed.", 48);
                return -1;
            }

            if (CCommonVariables.g_nTrue == IsKeyExist(l_strACEFAOTouchlineKey))
            {
                l_objACEFAOTouchlineDetail = (CACEFAOTouchlineDetail)(m_objACEFAOTouchlineInfoHashtable[l_strACEFAOTouchlineKey]);

                if (null != l_objACEFAOTouchlineDetail)
                {

                    if (-1 == l_objACEFAOTouchlineDetail.DeleteACEFAOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol))
                    {
                        return -1;
                    }

                    // Removes the key once its detail's count has dropped to zero, so empty
                    // details do not stay in the table.
                    if (0 == l_objACEFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objACEFAOTouchlineInfoHashtable.Remove(l_strACEFAOTouchlineKey);
                    }
                }
            }

            else
            {
                return -1;
            }

            return CCommonVariables.g_nFunctionSuccess;
        }


        /// <summary>
        /// Lets each detail clean up its own contents before the table is cleared. The enumerator
        /// is only read during the loop, and Clear runs after it ends, so the table is not changed
        /// while it is being enumerated.
        /// </summary>
        public short CleanUp()
        {
            CACEFAOTouchlineDetail l_objACEFAOTouchlineDetail;
            IDictionaryEnumerator m_objACEFAOTouchlineInfoHashtableEnumerator = m_objACEFAOTouchlineInfoHashtable.GetEnumerator();
            while (m_objACEFAOTouchlineInfoHashtableEnumerator.MoveNext())
            {
                l_objACEFAOTouchlineDetail = (CACEFAOTouchlineDetail)m_objACEFAOTouchlineInfoHashtableEnumerator.Value;
                l_objACEFAOTouchlineDetail.CleanUp();
            }
           
            m_objACEFAOTouchlineInfoHashtable.Clear();
            return 0;
        }
    }
}
