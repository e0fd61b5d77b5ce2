/*
 * Keeps an in-memory cache of debt touchline records, one entry per instrument, in a Hashtable
 * keyed by a pipe-joined string. Each entry is a CNSEDEBTTouchline wrapper that holds its own
 * CTickerPlantNSEDEBTTouchline. Updates fill that object through CopyFrom, and reads copy its
 * values back out into the caller's object. CNSEDEBTTouchlineDetail builds every key with 4 and 6
 * as the segment and instrument-type parts, plus the record's FT code, instrument bytes, symbol
 * bytes and maturity date. It then adds, overwrites, reads or removes the entry for that key, and
 * its methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections;


namespace TickerPlant_NSE
{
    public class CNSEDEBTTouchline
    {
        /// <summary>
        /// Created in the constructor so that CopyFrom always has a target. It is never replaced,
        /// so one instance lives as long as its wrapper.
        /// </summary>
        CTickerPlantNSEDEBTTouchline m_objTickerPlantNSEDEBTTouchline;
        public CNSEDEBTTouchline()
        {
            m_objTickerPlantNSEDEBTTouchline = new CTickerPlantNSEDEBTTouchline();
        }

        public void UpdateNSEDEBTTouchline(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            m_objTickerPlantNSEDEBTTouchline.CopyFrom(f_objTickerPlantNSEDEBTTouchline);
        }

        /// <summary>
        /// Always returns 0. The caller supplies the object to be filled and receives the cached
        /// values through CopyFrom.
        /// </summary>
        public short GetNSEDEBTTouchline(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            f_objTickerPlantNSEDEBTTouchline.CopyFrom(m_objTickerPlantNSEDEBTTouchline);
            return 0;
        }
    }

    public class CNSEDEBTTouchlineDetail
    {
        /// <summary>
        /// Maps the six-part key string from CreateKey to the CNSEDEBTTouchline wrapper for that
        /// instrument.
        /// </summary>
        private Hashtable m_objNSEDEBTTouchlineDetailHashtable = new Hashtable();
        private short AddOrUpdateNSEDEBTTouchlineDetail(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            String l_strNSEDEBTTouchlineKey = "";
            if (-1 == CreateKey(4,
                                        6,
                                        f_objTickerPlantNSEDEBTTouchline.m_nFTCode,
                                        f_objTickerPlantNSEDEBTTouchline.m_btInstrument,
                                        f_objTickerPlantNSEDEBTTouchline.m_btSymbol,
                                        f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate,
                                        ref l_strNSEDEBTTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs", " AddOrUpdateNSEDEBTTouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            CNSEDEBTTouchline l_objNSEDEBTTouchline;
            // Hashtable.Add throws on a duplicate key, so the existence check comes first. A known
            // key has its existing wrapper updated in place, and only a new key gets a fresh
            // wrapper added.
            if (1 == IsKeyExist(l_strNSEDEBTTouchlineKey))
            {
                l_objNSEDEBTTouchline = (CNSEDEBTTouchline)m_objNSEDEBTTouchlineDetailHashtable[l_strNSEDEBTTouchlineKey];
                if (l_objNSEDEBTTouchline != null)
                {
                    l_objNSEDEBTTouchline.UpdateNSEDEBTTouchline(f_objTickerPlantNSEDEBTTouchline);
                }
            }
            else
            {
                l_objNSEDEBTTouchline = new CNSEDEBTTouchline();
                if (l_objNSEDEBTTouchline != null)
                {
                    l_objNSEDEBTTouchline.UpdateNSEDEBTTouchline(f_objTickerPlantNSEDEBTTouchline);
                    m_objNSEDEBTTouchlineDetailHashtable.Add(l_strNSEDEBTTouchlineKey, l_objNSEDEBTTouchline);
                }
            }

            return 0;

        }

        /// <summary>
        /// Joins the six parts with '|'. For example, FT code 1234 and maturity 5000 give
        /// "4|6|1234|&lt;instrument&gt;|&lt;symbol&gt;|5000", with the two byte arrays rendered as
        /// text by RemoveTrailingNullChar. Records that differ in any part land under different
        /// entries.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInsrtument, byte[] f_btSymbol, int f_nMaturityDate, ref String f_strNSEDEBTScripKey)
        {
            f_strNSEDEBTScripKey = f_nSegmentId.ToString() +
                                    '|' +
                                    f_nInstrumentType.ToString() +
                                    '|' +
                                    f_nFTCode.ToString() +
                                    '|' +
                                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btInsrtument) +
                                    '|' +
                                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) +
                                    '|' +
                                    f_nMaturityDate.ToString();
            return 0;
        }

        /// <summary>
        /// Builds only the first three parts, so FT code 1234 gives "4|6|1234". It has two
        /// separators instead of five, so it never equals a key stored by this class.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strNSEDEBTScripKey)
        {
            f_strNSEDEBTScripKey = f_nSegmentId.ToString() +
                                    '|' +
                                    f_nInstrumentType.ToString() +
                                    '|' +
                                    f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, and callers compare against exactly
        /// these values.
        /// </summary>
        private short IsKeyExist(String f_strNSEDEBTTouchlineKey)
        {
            if (!m_objNSEDEBTTouchlineDetailHashtable.ContainsKey(f_strNSEDEBTTouchlineKey))
                return 0;
            else
                return 1;
        }
        /// <summary>
        /// Empties the whole cache, after which GetDetailHashCount returns 0 and every lookup
        /// returns -1 until records are added again.
        /// </summary>
        public short CleanUp()
        {
            m_objNSEDEBTTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry exists for the key built from the given fields. When the key is
        /// found, the cached values are copied into the caller's object and 0 is returned.
        /// </summary>
        public short GetNSEDEBTTouchlineDetail(int f_nFTCode, byte[] f_btInsrtument, byte[] f_btSymbol, int f_nMaturityDate, CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            String l_strNSEDEBTTouchlineKey = "";
            CNSEDEBTTouchline l_objNSEDEBTTouchline = new CNSEDEBTTouchline();
            if (-1 == CreateKey(4,
                                        6,
                                        f_nFTCode,
                                        f_btInsrtument,
                                        f_btSymbol,
                                        f_nMaturityDate,
                                        ref l_strNSEDEBTTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs", " GetNSEDEBTTouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            if (1 == IsKeyExist(l_strNSEDEBTTouchlineKey))
            {
                l_objNSEDEBTTouchline = (CNSEDEBTTouchline)m_objNSEDEBTTouchlineDetailHashtable[l_strNSEDEBTTouchlineKey];
                if (l_objNSEDEBTTouchline != null)
                {
                    if (-1 == l_objNSEDEBTTouchline.GetNSEDEBTTouchline(f_objTickerPlantNSEDEBTTouchline))
                        return -1;

                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// Public entry point for storing a record: it inserts a new entry or overwrites an
        /// existing one, and logs at level 10 when that fails.
        /// </summary>
        public short UpdateNSEDEBTTouchlineDetail(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            if (-1 == AddOrUpdateNSEDEBTTouchlineDetail(f_objTickerPlantNSEDEBTTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs", " UpdateNSEDEBTTouchlineDetail()", " AddOrUpdateNSEDEBTTouchlineDetail() Failed.", 10);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when the key is absent, so deleting the same instrument twice succeeds the
        /// first time and returns -1 the second.
        /// </summary>
        public short DeleteNSEDEBTouchlineDetail(int f_nFTCode, byte[] f_btInsrtument, byte[] f_btSymbol, int f_nMaturityDate)
        {
            String l_strNSEDEBTTouchlineKey = "";
            if (-1 == CreateKey(4,
                                        6,
                                        f_nFTCode,
                                        f_btInsrtument,
                                        f_btSymbol,
                                        f_nMaturityDate,
                                        ref l_strNSEDEBTTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs", " DeleteNSEDEBTouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            if (0 == IsKeyExist(l_strNSEDEBTTouchlineKey))
                return -1;

            m_objNSEDEBTTouchlineDetailHashtable.Remove(l_strNSEDEBTTouchlineKey);
            return 0;
        }

        /// <summary>
        /// Number of distinct keys currently cached; an overwrite leaves it unchanged, while each
        /// new key or removal changes it by one.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEDEBTTouchlineDetailHashtable.Count;
        }
    }
}
