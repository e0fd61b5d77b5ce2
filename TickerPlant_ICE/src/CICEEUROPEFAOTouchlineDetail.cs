/*
 * Keeps a Hashtable of CICEEUROPEFAOTouchline records for one group, keyed by a fixed segment 46,
 * a fixed instrument type 3, the FT code and the exchange symbol. Updates pass through the private
 * add-or-update step, which updates the stored record when the key exists or creates, fills and
 * adds a new one. Get and Delete rebuild the same key from the FT code and symbol bytes, and both
 * return -1 when the key is absent. CICEEUROPEFAOTouchlineInfo calls GetDetailHashCount after each
 * delete and drops a group once it is empty.
 */
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPEFAOTouchlineDetail
    {
        /// <summary>
        /// Maps a key string to a CICEEUROPEFAOTouchline. The only Add below inserts a newly
        /// created object after it has been updated.
        /// </summary>
        Hashtable m_objICEEUROPEFAOTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateICEEUROPEFAOTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPEFAOTouchlineKey = "";

            CICEEUROPEFAOTouchline objICEEUROPEFAOTouchline;

            // The outer info table keys on 46|3|FT code without the symbol, so one info entry can
            // hold several symbols that share the same FT code.
            if (-1 == CreateKey(46, 3, f_objTickerPlantICEFuturesTouchline.m_nFTCode,
                                        f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICEEUROPEFAOTouchlineDetail()",
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                objICEEUROPEFAOTouchline = (CICEEUROPEFAOTouchline)m_objICEEUROPEFAOTouchlineDetailHashtable[strICEEUROPEFAOTouchlineKey];
                if (null != objICEEUROPEFAOTouchline)
                {
                    // For an existing key the stored record is updated in place and no new entry
                    // is made.
                    objICEEUROPEFAOTouchline.UpdateICEEUROPEFAOTouchline(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                objICEEUROPEFAOTouchline = new CICEEUROPEFAOTouchline();
                if (null != objICEEUROPEFAOTouchline)
                {
                    objICEEUROPEFAOTouchline.UpdateICEEUROPEFAOTouchline(f_objTickerPlantICEFuturesTouchline);
                    // Add is reached only after IsKeyExist reported the key absent, so
                    // Hashtable.Add does not meet a duplicate key here.
                    m_objICEEUROPEFAOTouchlineDetailHashtable.Add(strICEEUROPEFAOTouchlineKey, objICEEUROPEFAOTouchline);
                }
            }

            return 0;
        }
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strICEEUROPEFAOScripKey)
        {
            // Example: FT code 1234 and symbol bytes reduced by RemoveTrailingNullChar to XYZ give
            // 46|3|1234|XYZ. The info table's key for the same input is 46|3|1234.
            f_strICEEUROPEFAOScripKey = f_nSegmentId.ToString() + "|"
                                    + f_nInstrumentType.ToString() + "|"
                                    + f_nFTCode.ToString() + "|"
                                    + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }
        private short IsKeyExist(string f_strICEEUROPEFAOTouchlineKey)
        {
            if (!m_objICEEUROPEFAOTouchlineDetailHashtable.ContainsKey(f_strICEEUROPEFAOTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        public short CleanUp()
        {
            m_objICEEUROPEFAOTouchlineDetailHashtable.Clear();
            return 0;
        }
        public short GetICEEUROPEFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol,
                           CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPEFAOTouchlineKey = "";
            CICEEUROPEFAOTouchline objICEEUROPEFAOTouchline = new CICEEUROPEFAOTouchline();

            if (-1 == CreateKey(46, 3, f_nFTCode, f_btExchangeSymbol, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICEEUROPEFAOTouchlineDetail()",
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            // An absent key returns -1. A present key fills the caller's object through the stored
            // record's GetICEEUROPEFAOTouchline.
            if (1 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                objICEEUROPEFAOTouchline = (CICEEUROPEFAOTouchline)m_objICEEUROPEFAOTouchlineDetailHashtable[strICEEUROPEFAOTouchlineKey];
                if (null != objICEEUROPEFAOTouchline)
                {
                    if (-1 == objICEEUROPEFAOTouchline.GetICEEUROPEFAOTouchline(f_objTickerPlantICEFuturesTouchline))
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
        public short UpdateICEEUROPEFAOTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == AddOrUpdateICEEUROPEFAOTouchlineDetail(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " UpdateICEFAOTouchlineDetail()", 
                                    "AddOrUpdateICEFAOTouchlineDetail() Failed.", 31);
                return -1;
            }

            return 0;
        }
        public short DeleteICEEUROPEFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICEEUROPEFAOTouchlineKey = "";

            if (-1 == CreateKey(46, 3, f_nFTCode, f_btExchangeSymbol, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICEFAOTouchlineDetail()", 
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            if (0 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                return -1;
            }

            // CICEEUROPEFAOTouchlineInfo then checks GetDetailHashCount and removes the whole
            // group when the count reaches 0.
            m_objICEEUROPEFAOTouchlineDetailHashtable.Remove(strICEEUROPEFAOTouchlineKey);

            return 0;
        }
        public int GetDetailHashCount()
        {
            // The number of symbol records in this group, which is 0 after CleanUp or after the
            // last symbol is deleted.
            return m_objICEEUROPEFAOTouchlineDetailHashtable.Count;
        }
    }
}
