/*
 * Keeps the latest NCDEX FAO touchline per contract in a Hashtable keyed by a pipe-joined string
 * of the contract's fields. Updates either refresh the stored entry for a key or add a new
 * wrapper, and each wrapper keeps its own touchline object filled through CopyFrom. Lookups and
 * deletes rebuild the same key from separate field arguments, with segment 9 and instrument type 1
 * fixed, so they find entries only when every field matches the stored record's values. Results
 * come back as short codes: 0 for success and -1 for a missing key.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Wraps one touchline object that callers never get a reference to; data enters and leaves
    /// only through CopyFrom.
    /// </summary>
    public class CNCDEXFAOTouchline
    {
        /// <summary>
        /// Allocated once in the constructor and then overwritten in place on each update.
        /// </summary>
        private CTickerPlantNCDEXFAOTouchline m_objTickerPlantNCDEXTouchline;
        public CNCDEXFAOTouchline()
        {
            m_objTickerPlantNCDEXTouchline = new CTickerPlantNCDEXFAOTouchline();
        }
        /// <summary>
        /// Replaces the stored values with those of the argument through CopyFrom; the argument
        /// must be non-null.
        /// </summary>
        public void UpdateNCDEXFAOTouchline(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline) {            
            m_objTickerPlantNCDEXTouchline.CopyFrom(f_objTickerPlantNCDEXFAOTouchline);
        }
        /// <summary>
        /// Fills the caller's object from the stored one, so the caller must pass an allocated
        /// object. Always returns 0.
        /// </summary>
        public short GetNCDEXFAOTouchline(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline) {
            f_objTickerPlantNCDEXFAOTouchline.CopyFrom(m_objTickerPlantNCDEXTouchline);               
            return 0;
        }
    }

    /// <summary>
    /// Touchline store for one process. Every entry is keyed by the nine-field CreateKey overload
    /// with segment 9 and instrument type 1.
    /// </summary>
    public class CNCDEXFAOTouchlineDetail
    {
        /// <summary>
        /// Keys are the strings built by CreateKey and values are CNCDEXFAOTouchline wrappers; a
        /// key maps to at most one entry.
        /// </summary>
        private Hashtable m_objNCDEXFAOTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Builds the key from the incoming record and then updates the entry in place or inserts a
        /// new one. Returns 0 after either path.
        /// </summary>
        private short AddorUpdateNCDEXFAOTouchline(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {           
            string strNCDEXFAOTouchlineKey = "";
            // The key fields come from the record itself, so an update, a later lookup and a
            // delete agree only if they pass the same field values.
            if (-1 == CreateKey(9, 1, f_objTickerPlantNCDEXFAOTouchline.m_nFTCode,
                f_objTickerPlantNCDEXFAOTouchline.m_btInstrument, f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate, f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice,
                f_objTickerPlantNCDEXFAOTouchline.m_btOptionType, f_objTickerPlantNCDEXFAOTouchline.m_btMarketType, f_objTickerPlantNCDEXFAOTouchline.m_btSymbol, ref strNCDEXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", "AddorUpdateNCDEXFAOTouchline()"," CreateKey() Failed.", (short)7);
                return -1;
            }
           
            CNCDEXFAOTouchline objFNCDEXTouchline;
            // Existing key: the wrapper stored there is overwritten through CopyFrom, so the table
            // entry keeps its identity and only its values change.
            if (1 == IsKeyExist(strNCDEXFAOTouchlineKey))
            {
                objFNCDEXTouchline = (CNCDEXFAOTouchline)m_objNCDEXFAOTouchlineDetailHashtable[strNCDEXFAOTouchlineKey];
                if (null != objFNCDEXTouchline)
                {                                       
                    objFNCDEXTouchline.UpdateNCDEXFAOTouchline(f_objTickerPlantNCDEXFAOTouchline);
                }
            }
            else
            {
                // New key: a fresh wrapper copies the record before being added, so the table
                // never holds the caller's own object.
                objFNCDEXTouchline = new CNCDEXFAOTouchline();
                if (null != objFNCDEXTouchline)
                {                  //Record Doesn't Exists.
                    objFNCDEXTouchline.UpdateNCDEXFAOTouchline(f_objTickerPlantNCDEXFAOTouchline);                                                           
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check above keeps
                    // this branch limited to absent keys.
                    m_objNCDEXFAOTouchlineDetailHashtable.Add(strNCDEXFAOTouchlineKey, objFNCDEXTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the fields with '|' in a fixed order. For example, with segment 9, type 1, code 5,
        /// instrument text "INST", expiry 12345, strike 0, option "XX", market byte 78 ('N') and
        /// symbol "ABC", the key is "9|1|5|INST|12345|0|XX|N|ABC", taking the text shown as what
        /// RemoveTrailingNullChar returns for each byte array.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
                                int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, ref string f_strNCDEXFAOTouchlineKey)
        {
            // The market type byte turns into a single character through Convert.ToChar, so it
            // shows up as that character and not as its number.
            f_strNCDEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                                        f_nExpiryDate.ToString() + '|' +
                                        f_nStrikePrice + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' +
                                        Convert.ToChar(f_btMarketType) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)  ;
            return 0;
        }

        /// <summary>
        /// Same layout without the expiry field. Its keys have one segment fewer, so they never
        /// equal keys made by the nine-field overload and find no entries stored by
        /// AddorUpdateNCDEXFAOTouchline.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nStrikePrice,
                           byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, ref string f_strNCDEXFAOTouchlineKey)
        {
            f_strNCDEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                                        f_nStrikePrice + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' +
                                        Convert.ToChar(f_btMarketType) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, using the Hashtable's own key
        /// comparison.
        /// </summary>
        private Int16 IsKeyExist(string f_strCDEXFAOTouchlineKey)
        {            
            if (!m_objNCDEXFAOTouchlineDetailHashtable.ContainsKey(f_strCDEXFAOTouchlineKey))
                return 0;

            return 1;
        }
            
        /// <summary>
        /// Copies the stored touchline for the given fields into the caller's object. Returns -1
        /// when no entry has that key and 0 otherwise.
        /// </summary>
        public short GetNCDEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice,
                            byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {            
            string strNCDEXFAOTouchlineKey = "";
            CNCDEXFAOTouchline objNCDEXFAOTouchline = new CNCDEXFAOTouchline();

            if (-1 == CreateKey(9, 1, f_nFTCode, f_btInstrument, f_nExpiryDate,
                    f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref strNCDEXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " GetNCDEXFAOTouchlineDetail()"," CreateKey() Failed.", (short)7);
                return -1;
            }
            // A missing key returns -1 and leaves the caller's object untouched.
            if (1 == IsKeyExist(strNCDEXFAOTouchlineKey))
            {
                objNCDEXFAOTouchline = (CNCDEXFAOTouchline)m_objNCDEXFAOTouchlineDetailHashtable[strNCDEXFAOTouchlineKey];
                // A key that maps to null skips the copy, yet the method still returns 0.
                if (null != objNCDEXFAOTouchline)
                {
                    if (-1 == objNCDEXFAOTouchline.GetNCDEXFAOTouchline(f_objTickerPlantNCDEXFAOTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        /// <summary>
        /// Public entry point for incoming touchlines; it logs and returns -1 only if the
        /// add-or-update step reports -1.
        /// </summary>
        public short UpdateNCDEXFAOTouchlineDetail(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline) { 
            if (-1 == AddorUpdateNCDEXFAOTouchline(f_objTickerPlantNCDEXFAOTouchline))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineDetail()", " AddorUpdateNCDEXFAOTouchline() Failed.", (short)7);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Deletes the entry whose key is built from these fields. Returns -1 when the key is
        /// absent, so deleting the same contract twice gives 0 and then -1.
        /// </summary>
        public short DeleteNCDEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice,
                                                   byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol)
        {
            string strNCDEXFAOTouchlineKey = "";

            if (-1 == CreateKey(9, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                f_btMarketType, f_btSymbol, ref strNCDEXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NCDEXTouchlineInfo.cs", " DeleteNCDEXFAOTouchlineDetail()", " CreateKey() Failed.", (short)7);
                return -1;
            }
            
            // The existence check gives a distinct result for a missing key, since
            // Hashtable.Remove on its own does nothing and reports nothing.
            if (0 == IsKeyExist(strNCDEXFAOTouchlineKey))
                return -1;


            // Only the table's reference is dropped; any wrapper a caller still holds is not
            // changed.
            m_objNCDEXFAOTouchlineDetailHashtable.Remove(strNCDEXFAOTouchlineKey);
            return 0;
        }

        /// <summary>
        /// Empties the whole table; later lookups return -1 until fresh updates arrive.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objNCDEXFAOTouchlineDetailHashtable.Clear(); 
            return 0;
        }
        /// <summary>
        /// Number of distinct keys currently stored.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNCDEXFAOTouchlineDetailHashtable.Count;
        }
    };
}
