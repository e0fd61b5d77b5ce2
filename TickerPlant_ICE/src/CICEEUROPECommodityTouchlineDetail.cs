/*
 * Keeps a Hashtable of CICEEUROPECommodityTouchline records keyed by a string built from a fixed
 * segment 46, a fixed instrument type 4, the FT code and the exchange symbol.
 * UpdateICEEUROPECommodityTouchlineDetail goes through the private add-or-update step, which
 * reuses the stored record when the key exists or creates and adds a new one. Get and Delete
 * rebuild the same key from the FT code and symbol bytes, so a lookup only finds a record stored
 * with matching values. Methods return 0 on success and -1 when a key is missing, and
 * GetDetailHashCount reports how many records are held.
 */
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPECommodityTouchlineDetail
    {
        /// <summary>
        /// Maps a key string to a CICEEUROPECommodityTouchline. Values are only added as freshly
        /// created objects after they have been filled.
        /// </summary>
        Hashtable m_objICEEUROPECommodityTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateICEEUROPECommodityTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPECommodityTouchlineKey = "";

            CICEEUROPECommodityTouchline objICEEUROPECommodityTouchline;

            // The key comes from the touchline's own m_nFTCode and m_btExchangeSymbol, so both
            // must be set before an update. The segment and instrument type in the message header
            // are not used.
            if (-1 == CreateKey(46, 4, f_objTickerPlantICEFuturesTouchline.m_nFTCode,
                                        f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, ref strICEEUROPECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICECommodityTouchlineDetail()",
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICEEUROPECommodityTouchlineKey))
            {
                // For an existing key the stored record is updated in place, so the table keeps
                // one entry per key.
                objICEEUROPECommodityTouchline = (CICEEUROPECommodityTouchline)m_objICEEUROPECommodityTouchlineDetailHashtable[strICEEUROPECommodityTouchlineKey];
                if (null != objICEEUROPECommodityTouchline)
                {
                    objICEEUROPECommodityTouchline.UpdateICEEUROPECommodityTouchline(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                // For a new key the record is filled before Add. The IsKeyExist check above keeps
                // Add from being called with a duplicate key, which Hashtable would reject with an
                // exception.
                objICEEUROPECommodityTouchline = new CICEEUROPECommodityTouchline();
                if (null != objICEEUROPECommodityTouchline)
                {
                    objICEEUROPECommodityTouchline.UpdateICEEUROPECommodityTouchline(f_objTickerPlantICEFuturesTouchline);
                    m_objICEEUROPECommodityTouchlineDetailHashtable.Add(strICEEUROPECommodityTouchlineKey, objICEEUROPECommodityTouchline);
                }
            }

            return 0;
        }
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strICEEUROPECommodityScripKey)
        {
            // Example: segment 46, type 4, FT code 1234 and symbol bytes that
            // RemoveTrailingNullChar turns into XYZ give the key 46|4|1234|XYZ.
            f_strICEEUROPECommodityScripKey = f_nSegmentId.ToString() + "|"
                                    + f_nInstrumentType.ToString() + "|"
                                    + f_nFTCode.ToString() + "|"
                                    + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }
        private short IsKeyExist(string f_strICEEUROPECommodityTouchlineKey)
        {
            // Returns 1 if the key is present and 0 otherwise, as a short rather than a bool.
            if (!m_objICEEUROPECommodityTouchlineDetailHashtable.ContainsKey(f_strICEEUROPECommodityTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        public short CleanUp()
        {
            m_objICEEUROPECommodityTouchlineDetailHashtable.Clear();
            return 0;
        }
        public short GetICEEUROPECommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol,
                           CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPECommodityTouchlineKey = "";
            CICEEUROPECommodityTouchline objICEEUROPECommodityTouchline = new CICEEUROPECommodityTouchline();

            if (-1 == CreateKey(46, 4, f_nFTCode, f_btExchangeSymbol, ref strICEEUROPECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICEEUROPECommodityTouchlineDetail()",
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            // A missing key returns -1 and leaves the caller's object untouched. A present key
            // fills it through the stored record's getter.
            if (1 == IsKeyExist(strICEEUROPECommodityTouchlineKey))
            {
                objICEEUROPECommodityTouchline = (CICEEUROPECommodityTouchline)m_objICEEUROPECommodityTouchlineDetailHashtable[strICEEUROPECommodityTouchlineKey];
                if (null != objICEEUROPECommodityTouchline)
                {
                    if (-1 == objICEEUROPECommodityTouchline.GetICEEUROPECommodityTouchline(f_objTickerPlantICEFuturesTouchline))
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
        public short UpdateICEEUROPECommodityTouchlineDetail(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == AddOrUpdateICEEUROPECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " UpdateICEEUROPECommodityTouchlineDetail()",
                                    "AddOrUpdateICEEUROPECommodityTouchlineDetail() Failed.", 31);
                return -1;
            }

            return 0;
        }
        public short DeleteICEEUROPECommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICEEUROPECommodityTouchlineKey = "";

            if (-1 == CreateKey(46, 4, f_nFTCode, f_btExchangeSymbol, ref strICEEUROPECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICEEUROPECommodityTouchlineDetail()",
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            if (0 == IsKeyExist(strICEEUROPECommodityTouchlineKey))
            {
                return -1;
            }

            // Remove is reached only after the existence check, so deleting an unknown FT code and
            // symbol returns -1 instead of reporting success.
            m_objICEEUROPECommodityTouchlineDetailHashtable.Remove(strICEEUROPECommodityTouchlineKey);

            return 0;
        }
        public int GetDetailHashCount()
        {
            return m_objICEEUROPECommodityTouchlineDetailHashtable.Count;
        }
    }
}
