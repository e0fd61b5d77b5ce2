/*
 * Keeps touchline snapshots for segment 46 and instrument type 2 in a Hashtable, with one entry
 * per FTCode plus exchange symbol. Each entry is a CICECommodityTouchline holding its own
 * CTickerPlantICEFuturesTouchline. UpdateICECommodityTouchlineDetail is the public write path: it
 * calls AddOrUpdateICECommodityTouchlineDetail, which builds the key with CreateKey and then
 * either refreshes the stored entry or creates and adds a new one. Reads and deletes rebuild the
 * same key from an FTCode and symbol bytes, so callers must pass the values the record carried
 * when it was stored. GetDetailHashCount lets an owning table notice when this one has become
 * empty.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICECommodityTouchlineDetail
    {
        /// <summary>
        /// The key is the string built by CreateKey, and the value is a CICECommodityTouchline.
        /// </summary>
        private Hashtable m_objICECommodityTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateICECommodityTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICECommodityTouchlineKey = "";

            if (-1 == CreateKey(46, 2, f_objTickerPlantICEFuturesTouchline.m_nFTCode,
                    f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, ref strICECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICECommodityTouchlineDetail()", "CreateKey() Failed.", 31);
                return -1;
            }

            CICECommodityTouchline objICECommodityTouchline;

            // The existence check has to come before Add, because Hashtable.Add throws on a
            // duplicate key; a second update for the same FTCode and symbol takes the refresh
            // branch instead.
            if (1 == IsKeyExist(strICECommodityTouchlineKey))
            {
                objICECommodityTouchline = (CICECommodityTouchline)m_objICECommodityTouchlineDetailHashtable[strICECommodityTouchlineKey];
                if (null != objICECommodityTouchline)
                {
                    objICECommodityTouchline.UpdateICECommodityTouchline(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                objICECommodityTouchline = new CICECommodityTouchline();
                if (null != objICECommodityTouchline)
                {
                    objICECommodityTouchline.UpdateICECommodityTouchline(f_objTickerPlantICEFuturesTouchline);
                    // The entry is filled before it is inserted, so a lookup never finds a blank
                    // snapshot under this key.
                    m_objICECommodityTouchlineDetailHashtable.Add(strICECommodityTouchlineKey, objICECommodityTouchline);
                }
            }

            return 0;
        }
        /// <summary>
        /// Joins segment, instrument type, FTCode and symbol text with '|'. For segment 46, type 2
        /// and FTCode 1234, the key starts "46|2|1234|" and ends with whatever
        /// CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. Returns 0 in every
        /// case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol,
                                             ref string f_strICECommodityScripKey)
        {
            f_strICECommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
                + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, matching the 1/0 comparisons at the
        /// call sites.
        /// </summary>
        private short IsKeyExist(string f_strICECommodityTouchlineKey)
        {
            if (false == m_objICECommodityTouchlineDetailHashtable.ContainsKey(f_strICECommodityTouchlineKey))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Empties the table; nothing else is done to the removed snapshots.
        /// </summary>
        public short CleanUp()
        {
            m_objICECommodityTouchlineDetailHashtable.Clear();

            return 0;
        }

        /// <summary>
        /// Fills the caller-supplied object from the stored snapshot through
        /// GetICECommodityTouchline. Returns -1 when no entry has this FTCode and symbol, and in
        /// that case the caller's object is not written.
        /// </summary>
        public short GetICECommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol,
                                CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICECommodityTouchlineKey = "";
            CICECommodityTouchline objICECommodityTouchline = new CICECommodityTouchline();

            if (-1 == CreateKey(46,
                       2, f_nFTCode, f_btExchangeSymbol, ref strICECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICECommodityTouchlineDetail()", "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICECommodityTouchlineKey))
            {
                objICECommodityTouchline = (CICECommodityTouchline)m_objICECommodityTouchlineDetailHashtable[strICECommodityTouchlineKey];
                if (null != objICECommodityTouchline)
                {
                    if (-1 == objICECommodityTouchline.GetICECommodityTouchline(f_objTickerPlantICEFuturesTouchline))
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

        public short UpdateICECommodityTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == AddOrUpdateICECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " UpdateICEFAOTouchlineDetail()", "AddOrUpdateICEFAOTouchlineDetail() Failed.", 31);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes one entry, or returns -1 if the key is absent, so a repeated delete reports
        /// failure. CICECommodityTouchlineInfo checks GetDetailHashCount right after this call to
        /// decide whether to drop its outer entry.
        /// </summary>
        public short DeleteICECommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICECommodityTouchlineKey = "";

            if (-1 == CreateKey(46,
                       2, f_nFTCode, f_btExchangeSymbol, ref strICECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICECommodityTouchlineDetail()", "CreateKey() Failed.", 31);
                return -1;
            }

            if (0 == IsKeyExist(strICECommodityTouchlineKey))
            {
                return -1;
            }
            m_objICECommodityTouchlineDetailHashtable.Remove(strICECommodityTouchlineKey);

            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objICECommodityTouchlineDetailHashtable.Count;
        }
    }

}
