/*
 * Keeps the latest touchline for each futures contract in a Hashtable of CACEFAOTouchline
 * wrappers, keyed by CreateKey's pipe-joined string. UpdateACEFAOTouchlineDetail goes through the
 * private AddOrUpdateACEFAOTouchlineDetail, which creates a wrapper the first time a key appears
 * and refreshes the existing one after that. GetACEFAOTouchlineDetail fills a caller-supplied
 * object from the wrapper, and DeleteACEFAOTouchlineDetail removes it. Every key is built with
 * segment NMK_ACE_SI_NSE_FAO and instrument NMK_IT_F, so only FTCode, unique identifier and symbol
 * tell entries apart.
 */
using System;
using System.Collections;

// ticker feed structure
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// Summary description for CACEFAOTouchlineDetail.
    /// </summary>
    public class CACEFAOTouchlineDetail
    {
        #region Public Method

        /// <summary>
        /// Both branches push the touchline into a wrapper through UpdateACEFAOTouchline. A new
        /// wrapper is added to the table only after it is filled, so this path never stores an
        /// empty one. Returns -1 only when CreateKey reports failure.
        /// </summary>
        private short AddOrUpdateACEFAOTouchlineDetail(CTickerPlantACETouchline
                                              f_objTickerPlantACETouchline)
        {
            string lstrTouchlineKey = "";

            // This CreateKey takes the identifier before the symbol, and m_btACESymbol is the
            // field used as the symbol.
            if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO, (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F,
                                f_objTickerPlantACETouchline.m_nFTCode,
                                f_objTickerPlantACETouchline.m_btUniqueIdentifier,
                                f_objTickerPlantACETouchline.m_btACESymbol,
                                ref lstrTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "AddOrUpdateACEFAOTouchlineDetail()",
                                    "CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            if (1 == IsKeyExist(lstrTouchlineKey))
            {
                CACEFAOTouchline l_objACEFAOTouchline = (CACEFAOTouchline)m_objACEFAOTouchlineDetailHashtable[lstrTouchlineKey];
                if (null != l_objACEFAOTouchline)
                {
                    l_objACEFAOTouchline.UpdateACEFAOTouchline(f_objTickerPlantACETouchline);
                }
            }
            else
            {
                CACEFAOTouchline l_objACEFAOTouchline = new CACEFAOTouchline();
                if (null != l_objACEFAOTouchline)
                {
                    l_objACEFAOTouchline.UpdateACEFAOTouchline(f_objTickerPlantACETouchline);
                    m_objACEFAOTouchlineDetailHashtable.Add(lstrTouchlineKey, l_objACEFAOTouchline);
                }
            }
            return 0;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
                                    int f_nFTCode, Byte[] f_btUniqueIdentifier,
                                    Byte[] f_btSymbol, ref string f_strACEFAOTouchlineKey)
        {
            f_strACEFAOTouchlineKey = f_nSegmentId.ToString() + '|' +
                                       f_nInstrumentType.ToString() + '|' +
                                       f_nFTCode.ToString() + '|' +
                                       CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' +
                                       CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        private short IsKeyExist(string f_strACEFAOTouchlineKey)
        {
            if (m_objACEFAOTouchlineDetailHashtable.ContainsKey(f_strACEFAOTouchlineKey) == false)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Copies the stored touchline into the caller's object, which must be non-null. Returns -1
        /// when the key is absent and 0 after a copy.
        /// </summary>
        public short GetACEFAOTouchlineDetail(int f_nFTCode,
                                               Byte[] f_btUniqueIdentifier,
                                               Byte[] f_btSymbol,
                                          CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            string lstrTouchlineKey = "";
            // This fresh wrapper is replaced by the table's wrapper when the key is found.
            CACEFAOTouchline l_objACEFAOTouchline = new CACEFAOTouchline();

            if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO, (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F,
                                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref lstrTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "GetACEFAOTouchlineDetail()",
                                    "CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            if (1 == IsKeyExist(lstrTouchlineKey))
            {
                l_objACEFAOTouchline = (CACEFAOTouchline)m_objACEFAOTouchlineDetailHashtable[lstrTouchlineKey];
                if (null != l_objACEFAOTouchline)
                {
                    if (-1 == l_objACEFAOTouchline.GetACEFAOTouchline(f_objTickerPlantACETouchline))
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
        /// Public entry for inserting or refreshing a touchline; it logs and returns -1 when the
        /// private step fails.
        /// </summary>
        public short UpdateACEFAOTouchlineDetail(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            if (-1 == AddOrUpdateACEFAOTouchlineDetail(f_objTickerPlantACETouchline))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "UpdateACEFAOTouchlineDetail()",
                                    "AddOrUpdateACEFAOTouchlineDetail() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            return 0;
        }

        public short DeleteACEFAOTouchlineDetail(int f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol)
        {
            string lstrTouchlineKey = "";

            if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO, (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F,
                                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref lstrTouchlineKey))
            {
                CErrorLog.WriteLog("ACETouchlineInfo.cs", "DeleteACEFAOTouchlineDetail()",
                                    "CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            // A missing key returns -1 without logging, unlike a key-building failure.
            if (0 == IsKeyExist(lstrTouchlineKey))
                return -1;

            m_objACEFAOTouchlineDetailHashtable.Remove(lstrTouchlineKey);

            return 0;
        }

        /// <summary>
        /// Removes all wrappers, so the next update for any contract starts a fresh wrapper.
        /// </summary>
        public short CleanUp()
        {
            m_objACEFAOTouchlineDetailHashtable.Clear();
            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objACEFAOTouchlineDetailHashtable.Count;
        }

        #endregion Public Method

        #region Private Variables

        /// <summary>
        /// Initialised at its declaration, so it exists before the empty constructor body runs and
        /// every method can use it at once.
        /// </summary>
        private Hashtable m_objACEFAOTouchlineDetailHashtable = new Hashtable();

        #endregion Private Variables

        #region Constructor

        public CACEFAOTouchlineDetail()
        {
        }

        #endregion Constructor
    }
}
