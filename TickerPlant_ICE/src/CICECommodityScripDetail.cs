/*
 * Keeps an in-memory index from a scrip key to the 1-based slot where that scrip's record sits in
 * the commodity master file, and reads records back through CICECommodityScrip. Keys join segment
 * 46, instrument type 2, the FTCode and the exchange symbol with '|'. A new key takes the caller's
 * record number or the next value of a running counter, while a known key keeps its first slot, so
 * repeated updates of one scrip reuse one record. Lookups return -1 for an unknown key and 0
 * otherwise, and no method here writes to the file.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICECommodityScripDetail
    {
        /// <summary>
        /// Maps each key string to a CICECommodityScrip; Hashtable enumeration order is
        /// unspecified, so GetICECommodityDetailRecords lists records in no set order.
        /// </summary>
        Hashtable m_objICECommodityScripDetailHashtable = new Hashtable();

        /// <summary>
        /// f_nRecordNo is the caller's running count of slots in use; it is advanced only when a
        /// new key arrives without a record number of its own.
        /// </summary>
        private short AddOrUpdateICECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref int f_nRecordNo)
        {
            String l_strICECommodityScripKey = "";

            if (-1 == CreateKey(46, 2, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, ref l_strICECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICECommodityScrip()", "CreateKey() Failed.", (short)31);
                return (-1);
            }

            if (0 == IsKeyExist(l_strICECommodityScripKey))
            {
                CICECommodityScrip l_objICECommodityScrip = new CICECommodityScrip();

                if (l_objICECommodityScrip != null)
                {
                    // Example: a new key whose info carries record 0, with f_nRecordNo at 5, gets
                    // slot 6 and the counter becomes 6. A nonzero incoming record number is kept
                    // as it is, and a counter of -1 leaves record 0 in place.
                    if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }

                    // The slot must be settled before this call, because UpdateICECommodityScrip
                    // copies m_nRecordNo into the stored position.
                    l_objICECommodityScrip.UpdateICECommodityScrip(f_objTickerPlantICEFutureScripInfo);
                    // Add cannot meet a duplicate here, since IsKeyExist has just reported the key
                    // absent.
                    m_objICECommodityScripDetailHashtable.Add(l_strICECommodityScripKey, l_objICECommodityScrip);
                }

            }
            else
            {
                CICECommodityScrip l_objICECommodityScrip = (CICECommodityScrip)m_objICECommodityScripDetailHashtable[l_strICECommodityScripKey];

                if (l_objICECommodityScrip != null)
                {
                    CTickerPlantICEFutureScripInfo l_oldTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    // GetICECommodityScrip reads the old record and sets its record number from
                    // the stored slot; copying that number onto the incoming info makes the update
                    // keep the scrip's first position.
                    l_objICECommodityScrip.GetICECommodityScrip(l_oldTickerPlantICEFutureScripInfo);
                    f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = l_oldTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
                    l_objICECommodityScrip.UpdateICECommodityScrip(f_objTickerPlantICEFutureScripInfo);
                }

            }

            return (0);
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strICECommodityScripKey)
        {
            // Example: FTCode 1234 with a symbol that yields "ABC" gives the key "46|2|1234|ABC".
            f_strICECommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private short IsKeyExist(String f_strICECommodityScripKey)
        {
            // Returns 0 when the key is absent and 1 when present; callers compare against these
            // exact values.
            if (!m_objICECommodityScripDetailHashtable.ContainsKey(f_strICECommodityScripKey))
            {
                return (0);
            }
            return (1);
        }

        public short CleanUp()
        {
            // Empties only the index; the file and the counter that callers pass in are untouched,
            // so slots given after a re-add depend on that counter.
            m_objICECommodityScripDetailHashtable.Clear();
            return (0);
        }
       
        public short GetICECommodityScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            String l_strICECommodityScripKey = "";

            // Uses the same 46 and 2 as AddOrUpdateICECommodityScrip, so a key built here matches
            // the one stored.
            if (-1 == CreateKey(46, 2, f_nFTCode, f_btExchangeSymbol, ref l_strICECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECommodityScripDetail()", "CreateKey() Failed.", (short)31);
                return (-1);
            }

            if (1 == IsKeyExist(l_strICECommodityScripKey))
            {
                CICECommodityScrip l_objICECommodityScrip = (CICECommodityScrip)m_objICECommodityScripDetailHashtable[l_strICECommodityScripKey];

                if (l_objICECommodityScrip != null)
                {
                    // Fills the caller's object in place from the file record at the stored slot.
                    l_objICECommodityScrip.GetICECommodityScrip(f_objTickerPlantICEFutureScripInfo);
                }
            }
            else
            {
                return (-1);
            }

            return (0);
        }

        public short GetICECommodityScripDetail(String f_strICECommodityKey, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // The key is used as given, so it must already be in the format CreateKey produces.
            String l_strICECommodityScripKey = f_strICECommodityKey;

            if (1 == IsKeyExist(l_strICECommodityScripKey))
            {
                CICECommodityScrip l_objICECommodityScrip = (CICECommodityScrip)m_objICECommodityScripDetailHashtable[l_strICECommodityScripKey];

                if (l_objICECommodityScrip != null)
                {
                    l_objICECommodityScrip.GetICECommodityScrip(f_objTickerPlantICEFutureScripInfo);
                }
            }
            else
            {
                return (-1);
            }

            return (0);
        }

        public short GetICECommodityScripDetail(String f_strICECommodityKey, ref int f_nRecordPosition)
        {
            CTickerPlantICEFutureScripInfo l_objICECommodityScrip = new CTickerPlantICEFutureScripInfo();
            String l_strICECommodityScripKey = f_strICECommodityKey;

            if (1 == IsKeyExist(l_strICECommodityScripKey))
            {
                CICECommodityScrip l_objICECommodityScripDetail = (CICECommodityScrip)m_objICECommodityScripDetailHashtable[l_strICECommodityScripKey];

                if (l_objICECommodityScripDetail != null)
                {
                    // The record is read into a local object that is then dropped; only the stored
                    // slot, cast from long to int, reaches the caller.
                    l_objICECommodityScripDetail.GetICECommodityScrip(l_objICECommodityScrip);
                    f_nRecordPosition = (int)l_objICECommodityScripDetail.m_longPositionInFile;
                }
            }
            else
            {
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Public entry for adding or refreshing a scrip; the counter changes through ref, and -1
        /// comes back only when AddOrUpdateICECommodityScrip returns it.
        /// </summary>
        public short UpdateICECommodityScripDetail(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateICECommodityScrip(f_objTickerPlantICEFutureScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " UpdateICECommodityScripDetail()", "AddOrUpdateICECommodityScrip() Failed.", (short)31);
                return (-1);
            }

            return (0);
        }

        public short GetICECommodityDetailRecords(CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objICECommodityScripDetailHashtable.GetEnumerator();

            while (l_objIDictionaryEnumerator.MoveNext())
            {
                // Each entry gets a new info object, filled from the file record at that entry's
                // slot and then passed to AddNode.
                CTickerPlantICEFutureScripInfo l_objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                CICECommodityScrip l_objICECommodityScrip;

                l_objICECommodityScrip = ((CICECommodityScrip)l_objIDictionaryEnumerator.Value);

                l_objICECommodityScrip.GetICECommodityScrip(l_objTickerPlantICEFutureScripInfo);

                if (l_objTickerPlantICEFutureScripInfo != null)
                {
                    f_objLinkListICECommodityScripMaster.AddNode(l_objTickerPlantICEFutureScripInfo);
                }

            }
            return 0;
        }
    }
}
