/*
 * Keeps in-memory NCDEX touchline records in string-keyed Hashtables, with one path for FAO
 * records and one for spot records. Keys are fields joined with '|' that start with segment 9 and
 * instrument type 1 for FAO or 2 for spot. FAO records pass through CNCDEXFAOTouchlineInfo into a
 * table of CNCDEXFAOTouchlineDetail objects. Spot records pass through two levels:
 * CNCDEXSpotTouchlineInfo groups them by FT code, each group is a CNCDEXSpotTouchlineDetail keyed
 * by FT code and symbol, and each entry is a CNCDEXSpotTouchline holding one record. Updates add
 * an entry for a new key and update an existing one in place, gets and deletes return -1 for an
 * absent key, and a delete drops an outer entry once its inner table is empty. Methods return 0
 * for success and -1 for failure, and several failure paths log through CErrorLog with level 7.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    //****************************************** NCDEX FAO Touchline *****************************************
    public class CNCDEXFAOTouchlineInfo
    {
        /// <summary>
        /// Maps a key from CreateKey(9, 1, ...) to a CNCDEXFAOTouchlineDetail. Entries are added
        /// only by AddOrUpdateNCDEXFAOTouchlineInfo. DeleteNCDEXFAOTouchlineInfo removes an entry
        /// once its detail reports a count of zero, and CleanUp clears the table.
        /// </summary>
        private Hashtable m_objNCDEXFAOTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// The key is built from fields of the incoming record, so the record alone decides its
        /// slot. An existing detail is updated in place. Otherwise a new detail is filled first and
        /// then added, so the table never gains an entry that has not received the record.
        /// </summary>
        private short AddOrUpdateNCDEXFAOTouchlineInfo(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            string l_strNCDEXTouchlineKey = "";

            // Segment 9 and instrument type 1 are also passed as literals in Get and Delete. All
            // three calls must use the same values, or a record stored here can no longer be found
            // or deleted.
            if (-1 == CreateKey(9,
                                1,
                                f_objTickerPlantNCDEXFAOTouchline.m_nFTCode,
                                f_objTickerPlantNCDEXFAOTouchline.m_btInstrument,
                                f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate,
                                f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice,
                                f_objTickerPlantNCDEXFAOTouchline.m_btOptionType,
                                f_objTickerPlantNCDEXFAOTouchline.m_btMarketType,
                                f_objTickerPlantNCDEXFAOTouchline.m_btSymbol,
                                ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " AddOrUpdateNCDEXFAOTouchlineInfo()", " CreateKey() Failed.", 7);
                return (-1);
            }

            CNCDEXFAOTouchlineDetail l_objNCDEXFAOTouchlineInfo;
            if (1 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                l_objNCDEXFAOTouchlineInfo = (CNCDEXFAOTouchlineDetail)m_objNCDEXFAOTouchlineInfoHashtable[l_strNCDEXTouchlineKey];
                if (l_objNCDEXFAOTouchlineInfo != null)
                {
                    l_objNCDEXFAOTouchlineInfo.UpdateNCDEXFAOTouchlineDetail(f_objTickerPlantNCDEXFAOTouchline);
                }
            }
            else
            {
                l_objNCDEXFAOTouchlineInfo = new CNCDEXFAOTouchlineDetail();
                if (l_objNCDEXFAOTouchlineInfo != null)
                {
                    l_objNCDEXFAOTouchlineInfo.UpdateNCDEXFAOTouchlineDetail(f_objTickerPlantNCDEXFAOTouchline);
                    m_objNCDEXFAOTouchlineInfoHashtable.Add(l_strNCDEXTouchlineKey, l_objNCDEXFAOTouchlineInfo);
                }
            }
            return (0);
        }

        /// <summary>
        /// Builds the FAO key as segment|instrument type|FT code|instrument|expiry|strike|option
        /// type|N|symbol. The byte-array fields contribute whatever
        /// CCommonFunctions.RemoveTrailingNullChar returns for them. For example, segment 9,
        /// instrument type 1, FT code 101, expiry 5 and strike 0 give a key that starts "9|1|101|"
        /// and has "5|0|" after the instrument text.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument,
                                        int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,
                                        byte f_btMarketType, byte[] f_btSymbol, ref string f_strNCDEXFAOTouchlineKey)
        {
            // Every concatenation starts from a string (f_nSegmentId.ToString()), so each '|' char
            // is appended as text. If the chain started with an int, int + char would be a numeric
            // addition. The eighth field is the literal N rather than f_btMarketType.
            f_strNCDEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' +
                    f_nInstrumentType.ToString() + '|' +
                    f_nFTCode.ToString() + '|' +
                    CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                    f_nExpiryDate.ToString() + '|' +
                    f_nStrikePrice.ToString() + '|' +
                    CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' +
                    'N'.ToString() + '|' +
                    CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, and callers compare against these
        /// numbers rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strNCDEXFAOTouchlineKey)
        {
            if (false == m_objNCDEXFAOTouchlineInfoHashtable.ContainsKey(f_strNCDEXFAOTouchlineKey))
            {
                return (0);
            }
            return (1);
        }
        /// <summary>
        /// Finds the detail for the key built from the arguments, then passes the same fields and
        /// the caller's object on to its GetNCDEXFAOTouchlineDetail, which fills that object.
        /// Returns -1 without logging when the key is absent, and -1 when the detail's call returns
        /// -1.
        /// </summary>
        public short GetNCDEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument,
                                             int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,
                                             byte f_btMarketType, byte[] f_btSymbol, CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            string l_strNCDEXTouchlineKey = "";
            CNCDEXFAOTouchlineDetail l_objNCDEXFAOTouchlineInfo = new CNCDEXFAOTouchlineDetail();

            if (-1 == CreateKey(9, 1,
                                f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice,
                                f_btOptionType, f_btMarketType, f_btSymbol, ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " GetNCDEXFAOTouchlineDetail()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (1 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                l_objNCDEXFAOTouchlineInfo = (CNCDEXFAOTouchlineDetail)m_objNCDEXFAOTouchlineInfoHashtable[l_strNCDEXTouchlineKey];
                // Because && short-circuits, the detail's Get runs only for a non-null entry. A
                // null entry falls through to return 0 and leaves the caller's object as it was.
                if (
                    (l_objNCDEXFAOTouchlineInfo != null) &&
                    (-1 == l_objNCDEXFAOTouchlineInfo.GetNCDEXFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                                            f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, f_objTickerPlantNCDEXFAOTouchline)))
                {
                    return (-1);
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Public entry point for FAO updates. It adds a log line when the add-or-update step
        /// returns -1 and passes that -1 on.
        /// </summary>
        public short UpdateNCDEXFAOTouchlineInfo(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            if (-1 == AddOrUpdateNCDEXFAOTouchlineInfo(f_objTickerPlantNCDEXFAOTouchline))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineInfo()", " AddOrUpdateNCDEXFAOTouchlineInfo() Failed.", 7);
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Deletes through the stored detail, passing all key fields so the detail can find its own
        /// entry. Returns -1 if the key is absent (with no log) or if the detail's delete returns
        /// -1 (with a log).
        /// </summary>
        public short DeleteNCDEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice,
                                                    byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol)
        {
            string l_strNCDEXTouchlineKey = "";

            if (-1 == CreateKey(9, 1,
                                f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                                f_btMarketType, f_btSymbol, ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " DeleteNCDEXFAOTouchlineInfo()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (1 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                CNCDEXFAOTouchlineDetail l_objNCDEXFAOTouchlineInfo = (CNCDEXFAOTouchlineDetail)m_objNCDEXFAOTouchlineInfoHashtable[l_strNCDEXTouchlineKey];
                if (l_objNCDEXFAOTouchlineInfo != null)
                {
                    if (-1 == l_objNCDEXFAOTouchlineInfo.DeleteNCDEXFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                        f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol))
                    {
                        CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " DeleteNCDEXFAOTouchlineInfo()", " DeleteNCDEXFAOTouchlineDetail() Failed.", 7);
                        return (-1);
                    }
                    // The count is read only after the inner delete succeeds. An entry whose
                    // detail has just become empty is removed, so a later Get for that key returns
                    // -1 instead of finding an empty detail.
                    if (0 == l_objNCDEXFAOTouchlineInfo.GetDetailHashCount())
                    {
                        m_objNCDEXFAOTouchlineInfoHashtable.Remove(l_strNCDEXTouchlineKey);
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
        /// Calls CleanUp on each stored detail and then clears this table. Clear must come after
        /// the loop, because changing a Hashtable during enumeration invalidates the enumerator and
        /// the next MoveNext throws.
        /// </summary>
        public short CleanUp()
        {
            CNCDEXFAOTouchlineDetail l_objNCDEXFAOTouchlineInfo;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objNCDEXFAOTouchlineInfoHashtable.GetEnumerator();

            while (l_objIDictionaryEnumerator.MoveNext())
            {
                l_objNCDEXFAOTouchlineInfo = (CNCDEXFAOTouchlineDetail)l_objIDictionaryEnumerator.Value;
                l_objNCDEXFAOTouchlineInfo.CleanUp();
            }
            m_objNCDEXFAOTouchlineInfoHashtable.Clear();
            return (0);
        }
    }

    //************************************** NCDEX SPOT Touchline *******************************************

    // Exch Level TouchlineInfo Class
    public class CNCDEXSpotTouchline
    {
        /// <summary>
        /// Created in the constructor and never replaced, so it is non-null for Update and Get. The
        /// caller's reference is never stored here.
        /// </summary>
        CTickerPlantNCDEXSpotTouchline m_objTickerPlantNCDEXSpotTouchline;

        public CNCDEXSpotTouchline()
        {
            m_objTickerPlantNCDEXSpotTouchline = new CTickerPlantNCDEXSpotTouchline();
        }
        //	Update the Touchline Detail
		public void UpdateNCDEXSpotTouchline(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
		{
			// The held instance is the target of CopyFrom and the caller's object is the source.
			m_objTickerPlantNCDEXSpotTouchline.CopyFrom(f_objTickerPlantNCDEXSpotTouchline);
		}
        // Get the Touchline Detail
        public short GetNCDEXSpotTouchline(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            // Reverses the direction of Update: the held instance is the source and the caller's
            // object is the target. Always returns 0.
            f_objTickerPlantNCDEXSpotTouchline.CopyFrom(m_objTickerPlantNCDEXSpotTouchline);
            return (0);
        }
    }

    //Symbol Level Touchline Class
    public class CNCDEXSpotTouchlineDetail
    {
        /// <summary>
        /// Stores the record under 9|2|FT code|symbol, updating an existing CNCDEXSpotTouchline in
        /// place or creating, filling and then adding a new one.
        /// </summary>
        private short AddorUpdateNCDEXSpotTouchline(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            string l_strNCDEXTouchlineKey = "";

            // Instrument type 2 marks spot keys and must match the literals in Get and Delete. FT
            // code and symbol come from the incoming record.
            if (-1 == CreateKey(9, 2, f_objTickerPlantNCDEXSpotTouchline.m_nFTCode,
                                        f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " AddorUpdateNCDEXSpotTouchline()", " CreateKey() Failed.", 7);
                return (-1);
            }

            CNCDEXSpotTouchline l_objNCDEXSpotTouchline;
            if (1 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                l_objNCDEXSpotTouchline = (CNCDEXSpotTouchline)m_objNCDEXSpotTouchlineDetailHashtable[l_strNCDEXTouchlineKey];
                if (l_objNCDEXSpotTouchline != null)
                {
                    l_objNCDEXSpotTouchline.UpdateNCDEXSpotTouchline(f_objTickerPlantNCDEXSpotTouchline);
                }
            }
            else
            {
                l_objNCDEXSpotTouchline = new CNCDEXSpotTouchline();
                if (l_objNCDEXSpotTouchline != null)
                {
                    l_objNCDEXSpotTouchline.UpdateNCDEXSpotTouchline(f_objTickerPlantNCDEXSpotTouchline);
                    m_objNCDEXSpotTouchlineDetailHashtable.Add(l_strNCDEXTouchlineKey, l_objNCDEXSpotTouchline);
                }
            }
            return (0);
        }

        /// <summary>
        /// Builds segment|instrument type|FT code|symbol. For FT code 101 this gives "9|2|101|"
        /// followed by the text RemoveTrailingNullChar returns for the symbol. The outer key from
        /// CNCDEXSpotTouchlineInfo.CreateKey, "9|2|101", is a prefix of it.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol,
                                                ref string f_strNCDEXSpotTouchlineKey)
        {
            f_strNCDEXSpotTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise.
        /// </summary>
        private short IsKeyExist(string f_strNCDEXPOTTouchlineKey)
        {
            if (false == m_objNCDEXSpotTouchlineDetailHashtable.ContainsKey(f_strNCDEXPOTTouchlineKey))
            {
                return (0);
            }
            return (1);
        }
        /// <summary>
        /// Copies the stored record for this FT code and symbol into the caller's object. Returns
        /// -1 when no entry has that key.
        /// </summary>
        public short GetNCDEXSpotTouchlineDetail(int f_nFTCode, byte[] f_btSymbol, 
                                                 CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            string l_strNCDEXTouchlineKey = "";
            CNCDEXSpotTouchline l_objNCDEXSpotTouchline = new CNCDEXSpotTouchline();

            if (-1 == CreateKey(9, 2,
                                f_nFTCode, f_btSymbol, ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " GetNCDEXSpotTouchlineDetail()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (1 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                l_objNCDEXSpotTouchline = (CNCDEXSpotTouchline)m_objNCDEXSpotTouchlineDetailHashtable[l_strNCDEXTouchlineKey];
                // The null check comes first so that GetNCDEXSpotTouchline is never called on a
                // null entry.
                if ((l_objNCDEXSpotTouchline != null) &&
                    (-1 == l_objNCDEXSpotTouchline.GetNCDEXSpotTouchline(f_objTickerPlantNCDEXSpotTouchline)))
                {
                    return (-1);
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Public entry point used by CNCDEXSpotTouchlineInfo. It adds a log line and returns -1
        /// when the add-or-update step returns -1.
        /// </summary>
        public short UpdateNCDEXSpotTouchlineDetail(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            if (-1 == AddorUpdateNCDEXSpotTouchline(f_objTickerPlantNCDEXSpotTouchline))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " UpdateNCDEXSpotTouchlineDetail()", " AddorUpdateNCDEXSpotTouchline() Failed.", 7);
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Returns -1 for an absent key and otherwise removes the entry. The removed
        /// CNCDEXSpotTouchline is simply dropped, since no cleanup call is made on it.
        /// </summary>
        public short DeleteNCDEXSpotTouchlineDetail(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strNCDEXTouchlineKey = "";

            if (-1 == CreateKey(9, 2,
                                f_nFTCode, f_btSymbol, ref l_strNCDEXTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " DeleteNCDEXSpotTouchlineDetail()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (0 == IsKeyExist(l_strNCDEXTouchlineKey))
            {
                return (-1);
            }
            m_objNCDEXSpotTouchlineDetailHashtable.Remove(l_strNCDEXTouchlineKey);
            return (0);
        }
        /// <summary>
        /// Unlike the outer classes, this calls no per-entry CleanUp and only empties the table.
        /// </summary>
        public short CleanUp()
        {
            m_objNCDEXSpotTouchlineDetailHashtable.Clear();
            return (0);
        }

        #region Get Methods

        /// <summary>
        /// Read by CNCDEXSpotTouchlineInfo after a delete, to decide whether this whole group
        /// should be removed from the outer table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNCDEXSpotTouchlineDetailHashtable.Count;
        }

        #endregion

        /// <summary>
        /// Declared after the methods, but field initializers run before any constructor body, so
        /// the table exists before any method is called.
        /// </summary>
        private Hashtable m_objNCDEXSpotTouchlineDetailHashtable = new Hashtable();

    }

    //SpotTouchlineInfo Class
    public class CNCDEXSpotTouchlineInfo
    {
        /// <summary>
        /// Outer spot table. It maps 9|2|FT code to one CNCDEXSpotTouchlineDetail, which holds
        /// every symbol seen for that FT code.
        /// </summary>
        private Hashtable m_objNCDEXSpotTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Routes the record by FT code only and leaves the symbol to the inner detail. The first
        /// record for an FT code creates its group, and later records update that group.
        /// </summary>
        private short AddOrUpdateNCDEXSpotTouchlineInfo(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            string l_strNCDEXSpotTouchlineKey = "";

            if (-1 == CreateKey(9, 2,
                                f_objTickerPlantNCDEXSpotTouchline.m_nFTCode, ref l_strNCDEXSpotTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " AddOrUpdateNCDEXSpotTouchlineInfo()", " CreateKey() Failed.", 7);
                return (-1);
            }

            CNCDEXSpotTouchlineDetail l_objNCDEXSpotTouchlineInfo;
            if (1 == IsKeyExist(l_strNCDEXSpotTouchlineKey))
            {
                l_objNCDEXSpotTouchlineInfo = (CNCDEXSpotTouchlineDetail)m_objNCDEXSpotTouchlineInfoHashtable[l_strNCDEXSpotTouchlineKey];
                if (l_objNCDEXSpotTouchlineInfo != null)
                {
                    l_objNCDEXSpotTouchlineInfo.UpdateNCDEXSpotTouchlineDetail(f_objTickerPlantNCDEXSpotTouchline);
                }
            }
            else
            {
                l_objNCDEXSpotTouchlineInfo = new CNCDEXSpotTouchlineDetail();
                if (l_objNCDEXSpotTouchlineInfo != null)
                {
                    l_objNCDEXSpotTouchlineInfo.UpdateNCDEXSpotTouchlineDetail(f_objTickerPlantNCDEXSpotTouchline);
                    m_objNCDEXSpotTouchlineInfoHashtable.Add(l_strNCDEXSpotTouchlineKey, l_objNCDEXSpotTouchlineInfo);
                }
            }
            return (0);
        }

        /// <summary>
        /// Builds segment|instrument type|FT code; for example, FT code 101 gives "9|2|101". The
        /// symbol is deliberately absent because this level groups by FT code.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNCDEXSpotTouchlineKey)
        {
            f_strNCDEXSpotTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise.
        /// </summary>
        private short IsKeyExist(string f_strNCDEXSpotTouchlineKey)
        {
            if (false == m_objNCDEXSpotTouchlineInfoHashtable.ContainsKey(f_strNCDEXSpotTouchlineKey))
            {
                return (0);
            }
            return (1);
        }
        /// <summary>
        /// Makes two lookups: first the group by FT code here, then the entry by FT code and symbol
        /// inside the group. f_btSymbol is used only by the inner lookup, and either a missing
        /// group or a failed inner lookup returns -1.
        /// </summary>
        public short GetNCDEXSpotTouchlineInfo(int f_nFTCode, byte[] f_btSymbol, CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            string l_strNCDEXSpotTouchlineKey = "";
            CNCDEXSpotTouchlineDetail l_objNCDEXSpotTouchlineInfo = new CNCDEXSpotTouchlineDetail();

            if (-1 == CreateKey(9, 2, f_nFTCode,
                                ref l_strNCDEXSpotTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " GetNCDEXSpotTouchlineDetail()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (1 == IsKeyExist(l_strNCDEXSpotTouchlineKey))
            {
                l_objNCDEXSpotTouchlineInfo = (CNCDEXSpotTouchlineDetail)m_objNCDEXSpotTouchlineInfoHashtable[l_strNCDEXSpotTouchlineKey];
                if ((l_objNCDEXSpotTouchlineInfo != null) &&
                    (-1 == l_objNCDEXSpotTouchlineInfo.GetNCDEXSpotTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantNCDEXSpotTouchline)))
                {
                    return (-1);
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Public entry point for spot updates. It adds a log line and returns -1 when the
        /// add-or-update step returns -1.
        /// </summary>
        public short UpdateNCDEXSpotTouchlineInfo(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            if (-1 == AddOrUpdateNCDEXSpotTouchlineInfo(f_objTickerPlantNCDEXSpotTouchline))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " UpdateNCDEXSpotTouchlineInfo()", " AddOrUpdateNCDEXSpotTouchlineInfo() Failed.", 7);
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Finds the group by FT code and deletes the symbol's entry inside it. An absent group or
        /// a failed inner delete returns -1 with no log line at this level.
        /// </summary>
        public short DeleteNCDEXSpotTouchlineInfo(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strNCDEXSpotTouchlineKey = "";

            if (-1 == CreateKey(9, 2, f_nFTCode,
                                ref l_strNCDEXSpotTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " DeleteNCDEXSpotTouchlineInfo()", " CreateKey() Failed.", 7);
                return (-1);
            }

            if (1 == IsKeyExist(l_strNCDEXSpotTouchlineKey))
            {
                CNCDEXSpotTouchlineDetail l_objNCDEXSpotTouchlineDetail = (CNCDEXSpotTouchlineDetail)m_objNCDEXSpotTouchlineInfoHashtable[l_strNCDEXSpotTouchlineKey];
                if (l_objNCDEXSpotTouchlineDetail != null)
                {
                    if (-1 == l_objNCDEXSpotTouchlineDetail.DeleteNCDEXSpotTouchlineDetail(f_nFTCode, f_btSymbol))
                    {
                        return (-1);
                    }
                    // Checked after the inner delete, so a group left with no symbols is removed,
                    // and a later update for that FT code starts a new group.
                    if (0 == l_objNCDEXSpotTouchlineDetail.GetDetailHashCount())
                    {
                        m_objNCDEXSpotTouchlineInfoHashtable.Remove(l_strNCDEXSpotTouchlineKey);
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
        /// Calls CleanUp on each group, which empties its inner table, then clears this table after
        /// the loop so that the enumerator is not invalidated during the loop.
        /// </summary>
        public short CleanUp()
        {
            CNCDEXSpotTouchlineDetail l_objNCDEXSpotTouchlineInfo;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objNCDEXSpotTouchlineInfoHashtable.GetEnumerator();

            while (l_objIDictionaryEnumerator.MoveNext())
            {
                l_objNCDEXSpotTouchlineInfo = (CNCDEXSpotTouchlineDetail)l_objIDictionaryEnumerator.Value;
                l_objNCDEXSpotTouchlineInfo.CleanUp();
            }
            m_objNCDEXSpotTouchlineInfoHashtable.Clear();
            return (0);
        }
    }
}
