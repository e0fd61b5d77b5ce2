/*
 * Keeps the latest ICEX touchline record per instrument in a two-level in-memory store, with one
 * set of three classes for spot and a parallel set for FAO. The outer Info class maps a
 * segment|instrument type|FTCode key to a Detail group. The Detail maps the full instrument key to
 * a holder that keeps one CTickerPlantICEXTouchline filled through CopyFrom. Updates walk down
 * from UpdateXInfo, creating missing levels and overwriting existing ones; reads and deletes
 * rebuild both keys from the caller's fields. Deleting a group's last instrument drops the group,
 * and CleanUp empties both levels.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
    /// <summary>
    /// Brief Description: To hold the ICEX Spot Touchline Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXSpotTouchline
    {
        #region Local Objects.

        /// <summary>
        /// CTickerPlantICEXTouchline type object
        /// </summary>
        CTickerPlantICEXTouchline m_objTickerPlantICEXTouchline = null;
        #endregion

        #region Local Functions.

        /// <summary>
        /// Constructor.
        /// </summary>
        public CICEXSpotTouchline()
        {
            // The holder allocates its own record once and keeps that same instance for its whole
            // lifetime. Updates and reads both go through CopyFrom against it, so the reference a
            // caller passes in is never the one kept in the field.
            m_objTickerPlantICEXTouchline = new CTickerPlantICEXTouchline();
        }

        /// <summary>
        /// Update ICEX Spot Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        public void UpdateICEXSpotTouchline(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Overwrites the held record with the incoming packet. It is called when the holder is
            // first created and again for every later packet with the same key, so the holder
            // reflects the most recent update it was given.
            m_objTickerPlantICEXTouchline.CopyFrom(f_objTickerPlantICEXTouchline);
        }

        /// <summary>
        /// Get ICEX Spot Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXSpotTouchline(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Reads run in the opposite direction: the held record is copied into the object the
            // caller supplies. That object must already be allocated by the caller, because this
            // method fills it and does not create one.
            f_objTickerPlantICEXTouchline.CopyFrom(m_objTickerPlantICEXTouchline);

            // The status is NO_ERROR for every call that reaches this line.
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }
        #endregion
    }

    /// <summary>
    /// Brief Description: To hold the ICEX Spot Touchline Detail Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXSpotTouchlineDetail
    {
        #region Local Objects.

        /// <summary>
        /// ICEX segment id.
        /// </summary>
        const int ICEX_SEGMENT_ID = 66;

        /// <summary>
        /// HashTable 
        /// </summary>
        Hashtable m_objICEXSpotTouchlineDetailHashtable = new Hashtable();
        #endregion

        #region Local Functions.

        /// <summary>
        /// Add or Update ICEX Spot Touchline Detail.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        short AddOrUpdateICEXSpotTouchlineDetail(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Builds the full instrument key from the record's own fields. A later Get or Delete
            // finds this entry only if it passes the same FTCode, identifier, symbol, expiry,
            // strike and option type that the record carried when it was stored.
            string strICEXSpotTouchlineKey = "";
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_objTickerPlantICEXTouchline.m_nFTCode, f_objTickerPlantICEXTouchline.m_btUniqueIdentifier,
                f_objTickerPlantICEXTouchline.m_btSymbol, f_objTickerPlantICEXTouchline.m_nExpiryDate, f_objTickerPlantICEXTouchline.m_nStrikePrice, f_objTickerPlantICEXTouchline.m_btOptionType, ref strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXSpotTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            CICEXSpotTouchline objICEXSpotTouchlineInfo;
            // Upsert: an existing holder is updated in place, otherwise a new holder is created,
            // filled and added. The IsKeyExist check must come before the Add, because
            // Hashtable.Add throws ArgumentException for a key that is already present.
            if (IsKeyExist(strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXSpotTouchlineInfo = (CICEXSpotTouchline)m_objICEXSpotTouchlineDetailHashtable[strICEXSpotTouchlineKey];

                // The null test guards the cast result. This class adds only freshly constructed
                // holders to the table, at the Add further down.
                if (objICEXSpotTouchlineInfo != null)
                    objICEXSpotTouchlineInfo.UpdateICEXSpotTouchline(f_objTickerPlantICEXTouchline);
            }
            else
            {
                objICEXSpotTouchlineInfo = new CICEXSpotTouchline();
                if (objICEXSpotTouchlineInfo != null)
                {
                    // The holder is filled before it is added, so the entry appears in the table
                    // already carrying this packet's data rather than a default record.
                    objICEXSpotTouchlineInfo.UpdateICEXSpotTouchline(f_objTickerPlantICEXTouchline);
                    m_objICEXSpotTouchlineDetailHashtable.Add(strICEXSpotTouchlineKey, objICEXSpotTouchlineInfo);
                }
            }
            // NO_ERROR is returned whether the entry was created or updated, so the caller cannot
            // tell the two cases apart from the status.
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        ///  Create a Key from ICEX Spot Touchline.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_strICEXSpotTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,int f_nStrikePrice,byte[] f_btOptionType, ref string f_strICEXSpotTouchlineKey)
        {
            // Joins eight parts with '|' into one string. Integers appear as decimal text, and
            // each byte array becomes the text returned by
            // CCommonFunctions.RemoveTrailingNullChar. For FTCode 7, expiry 20, strike 1500 and
            // arrays rendering as U, S and O, the key is 66|T|7|U|S|20|1500|O, where T is the
            // instrument type's integer value. The separator keeps neighbouring numbers apart.
            // Without it, FTCode 12 with identifier 3 and FTCode 1 with identifier 23 would both
            // produce 123.
            f_strICEXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier)+ '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)+ '|' + f_nExpiryDate+ '|' + f_nStrikePrice+ '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType); 
            
            // The key goes back through the ref parameter. The status is NO_ERROR for every input.
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Check if key exist in ICEX Spot Touchline Detail.
        /// </summary>
        /// <param name="f_strICEXSpotTouchlineKey"></param>
        /// <returns></returns>
        short IsKeyExist(string f_strICEXSpotTouchlineKey)
        {
            // Membership is decided by the Hashtable's default equality on the composed string,
            // which is exact and case-sensitive. The result comes back as a FOUND or NOT_FOUND
            // code rather than a bool.
            if (m_objICEXSpotTouchlineDetailHashtable.ContainsKey(f_strICEXSpotTouchlineKey) == false)
                return (short)ErrorCodes.Error_Codes.NOT_FOUND;

            return (short)ErrorCodes.Error_Codes.FOUND;
        }

        /// <summary>
        /// Get ICEX Spot Touchline Detail.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXSpotTouchlineDetail(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXSpotTouchlineKey = "";
            CICEXSpotTouchline objICEXSpotTouchlineInfo = new CICEXSpotTouchline();

            // Rebuilds the key from the caller's separate fields, in the same order and with the
            // same spot instrument type that AddOrUpdate used on the record. This keeps lookups
            // consistent with inserts.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_nFTCode, f_btUniqueIdentifier,f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXSpotTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            // A missing key is reported as ERROR rather than as an empty result. The caller's
            // object is not touched on that path.
            if (IsKeyExist(strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXSpotTouchlineInfo = (CICEXSpotTouchline)m_objICEXSpotTouchlineDetailHashtable[strICEXSpotTouchlineKey];
                if (objICEXSpotTouchlineInfo != null)
                {
                    // On success the caller's object receives the stored record through
                    // GetICEXSpotTouchline.
                    if (objICEXSpotTouchlineInfo.GetICEXSpotTouchline(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
                        return (short)ErrorCodes.Error_Codes.ERROR;
                }
            }
            else
                return (short)ErrorCodes.Error_Codes.ERROR;

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Update ICEX Spot Touchline Detail.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        public short UpdateICEXSpotTouchlineDetail(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Public entry point for one packet. It delegates to the private upsert and writes a
            // log entry only when that upsert reports ERROR.
            if (AddOrUpdateICEXSpotTouchlineDetail(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "UpdateICEXSpotTouchlineDetail()", "AddOrUpdateICEXSpotTouchlineDetail() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Delete ICEX Spot Touchline Detail.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <returns></returns>
        public short DeleteICEXSpotTouchlineDetail(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strICEXSpotTouchlineKey = "";

            // Delete uses the same key recipe as insert, so every field passed here must match the
            // stored record exactly for the entry to be found.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_nFTCode, f_btUniqueIdentifier,f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "DeleteICEXSpotTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (int)ErrorCodes.Error_Codes.ERROR;
            }

            // Deleting an absent key is reported as ERROR rather than ignored.
            // CICEXSpotTouchlineInfo uses that status to return before it checks the group count.
            if (IsKeyExist(strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.NOT_FOUND)
                return (short)ErrorCodes.Error_Codes.ERROR;

            // Removes the holder, and with it the record it keeps. The outer Info class reads
            // GetDetailHashCount right after a successful delete to decide whether the whole group
            // should go.
            m_objICEXSpotTouchlineDetailHashtable.Remove(strICEXSpotTouchlineKey);
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Clean up
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // Drops every holder in one step. The table object itself stays in place and can
            // accept new updates afterwards.
            m_objICEXSpotTouchlineDetailHashtable.Clear();
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Get Detail Hash Count
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // Returns the number of distinct instrument keys in this group. A value of zero is the
            // condition CICEXSpotTouchlineInfo uses to remove the group from its own table.
            return m_objICEXSpotTouchlineDetailHashtable.Count;
        }
        #endregion
    }

    /// <summary>
    /// Brief Description: To hold the ICEX Spot Touchline Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXSpotTouchlineInfo
    {
        #region Local Objects.

        /// <summary>
        /// ICEX segment id.
        /// </summary>
        const int ICEX_SEGMENT_ID = 66;

        /// <summary>
        /// Hash Table.
        /// </summary>
        Hashtable m_objICEXSpotTouchlineInfoHashtable = new Hashtable();
        #endregion

        #region Local Functions.

        /// <summary>
        /// Add or Update ICEX Spot Touchline Info.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        short AddOrUpdateICEXSpotTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXSpotTouchlineKey = "";
            // The outer key has only three parts: segment id, spot instrument type and the
            // record's FTCode. All instruments sharing an FTCode therefore land in one
            // CICEXSpotTouchlineDetail group, each under its own full key.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_objTickerPlantICEXTouchline.m_nFTCode, ref strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXSpotTouchlineInfo()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            CICEXSpotTouchlineDetail objICEXSpotTouchlineDetailInfo;
            // Applies the same upsert pattern one level up. An existing group receives the record;
            // otherwise a new group is created, given the record and then added. The existence
            // check again keeps Hashtable.Add from meeting a duplicate key.
            if (IsKeyExist(strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXSpotTouchlineDetailInfo = (CICEXSpotTouchlineDetail)m_objICEXSpotTouchlineInfoHashtable[strICEXSpotTouchlineKey];

                // The group builds the full key and performs its own insert-or-overwrite; this
                // level only chooses which group receives the packet.
                if (objICEXSpotTouchlineDetailInfo != null)
                    objICEXSpotTouchlineDetailInfo.UpdateICEXSpotTouchlineDetail(f_objTickerPlantICEXTouchline);
            }
            else
            {
                objICEXSpotTouchlineDetailInfo = new CICEXSpotTouchlineDetail();
                if (objICEXSpotTouchlineDetailInfo != null)
                {
                    // The new group is given the record before it is added, so it enters the table
                    // already holding one instrument.
                    objICEXSpotTouchlineDetailInfo.UpdateICEXSpotTouchlineDetail(f_objTickerPlantICEXTouchline);
                    m_objICEXSpotTouchlineInfoHashtable.Add(strICEXSpotTouchlineKey, objICEXSpotTouchlineDetailInfo);
                }
            }
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Create Key.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strICEXSpotTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICEXSpotTouchlineKey)
        {
            // Example: FTCode 7 gives 66|T|7, where T is the instrument type's integer value. The
            // same three values also begin every full detail key built for records in this group.
            f_strICEXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Check if key exist in ICEX Spot Touchline Info.
        /// </summary>
        /// <param name="f_strICEXSpotTouchlineKey"></param>
        /// <returns></returns>
        short IsKeyExist(string f_strICEXSpotTouchlineKey)
        {
            // Checks the group key with the same exact string matching used at the detail level.
            if (m_objICEXSpotTouchlineInfoHashtable.ContainsKey(f_strICEXSpotTouchlineKey) == false)
                return (short)ErrorCodes.Error_Codes.NOT_FOUND;

            return (short)ErrorCodes.Error_Codes.FOUND;
        }

        /// <summary>
        /// Get ICEX Spot Touchline Info.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXSpotTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXSpotTouchlineKey = "";
            CICEXSpotTouchlineDetail objICEXSpotTouchlineDetailInfo = new CICEXSpotTouchlineDetail();

            // Only FTCode selects the group; the other fields are passed down so the group can
            // build the full key. An FTCode different from the one in the stored record misses at
            // this level even if every other field matches.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_nFTCode, ref strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXSpotTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            // A missing group and a missing instrument inside an existing group both produce
            // ERROR, so callers see one failure code for either case.
            if (IsKeyExist(strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXSpotTouchlineDetailInfo = (CICEXSpotTouchlineDetail)m_objICEXSpotTouchlineInfoHashtable[strICEXSpotTouchlineKey];
                if (objICEXSpotTouchlineDetailInfo != null)
                {
                    // The caller's object is filled only when both the group lookup and the
                    // instrument lookup succeed.
                    if (objICEXSpotTouchlineDetailInfo.GetICEXSpotTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice,f_btOptionType, f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
                        return (short)ErrorCodes.Error_Codes.ERROR;
                }
            }
            else
                return (short)ErrorCodes.Error_Codes.ERROR;
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Update ICEX Spot Touchline Info.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short UpdateICEXSpotTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Public entry point for one spot packet. Every update should come through here so
            // that the group level and the instrument level stay in step.
            if (AddOrUpdateICEXSpotTouchlineInfo(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "UpdateICEXSpotTouchlineInfo()", "AddOrUpdateICEXSpotTouchlineInfo() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Delete ICEX Spot Touchline Info.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <returns></returns>
        public short DeleteICEXSpotTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice,byte[] f_btOptionType)
        {
            string strICEXSpotTouchlineKey = "";

            // Removal walks down the levels. The group is found by FTCode, the instrument is
            // removed inside it, and the group itself is removed once it holds no instruments.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_SPOT_TOUCHLINE, f_nFTCode, ref strICEXSpotTouchlineKey) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "DeleteICEXSpotTouchlineInfo()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (int)ErrorCodes.Error_Codes.ERROR;
            }

            if (IsKeyExist(strICEXSpotTouchlineKey) == (int)ErrorCodes.Error_Codes.FOUND)
            {
                CICEXSpotTouchlineDetail objICEXSpotTouchlineDetailInfo = (CICEXSpotTouchlineDetail)m_objICEXSpotTouchlineInfoHashtable[strICEXSpotTouchlineKey];
                if (objICEXSpotTouchlineDetailInfo != null)
                {
                    // An ERROR from the group, returned when the instrument key is absent, ends
                    // the call at once and leaves the group in place.
                    if (objICEXSpotTouchlineDetailInfo.DeleteICEXSpotTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice,f_btOptionType) == (int)ErrorCodes.Error_Codes.ERROR)
                        return (int)ErrorCodes.Error_Codes.ERROR;

                    // The count is checked after each successful delete so an empty group is not
                    // kept. For example, a group with two instruments keeps its entry after the
                    // first delete, at count 1, and loses it after the second, at count 0. A later
                    // update with the same FTCode then creates a fresh group.
                    if(objICEXSpotTouchlineDetailInfo.GetDetailHashCount() == 0)
                        m_objICEXSpotTouchlineInfoHashtable.Remove(strICEXSpotTouchlineKey);
                }
            }
            else
                return (int)ErrorCodes.Error_Codes.ERROR;

                return (short)ErrorCodes.Error_Codes.NO_ERROR;
            }

        /// <summary>
        /// Clean up
        /// </summary>
        public short CleanUp()
        {
            CICEXSpotTouchlineDetail objICEXSpotTouchlineDetailInfo;

            // Each group is emptied inside the loop, and the outer table is cleared only after the
            // loop ends. A Hashtable enumerator throws InvalidOperationException on the next
            // MoveNext if the table changes during enumeration.
            IDictionaryEnumerator iterator = m_objICEXSpotTouchlineInfoHashtable.GetEnumerator();

            while (iterator.MoveNext())
            {
                // The cast expects every value to be a CICEXSpotTouchlineDetail, which holds
                // because this class adds only that type. A null value stored under a key would
                // make the CleanUp call below throw.
                objICEXSpotTouchlineDetailInfo = (CICEXSpotTouchlineDetail)iterator.Value;
                objICEXSpotTouchlineDetailInfo.CleanUp();
            }
            // After this step both levels are empty, and the object can take new updates straight
            // away.
            m_objICEXSpotTouchlineInfoHashtable.Clear();

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }
        #endregion
    }    

    /// <summary>
    /// Brief Description: To hold the ICEX FAO Touchline Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXFAOTouchline
    {
        #region Local Objects.

        /// <summary>
        /// CTickerPlantICEXTouchline type object
        /// </summary>
        CTickerPlantICEXTouchline m_objTickerPlantICEXTouchline = null;
        #endregion

        #region Local Functions.

        /// <summary>
        /// Constructor.
        /// </summary>
        public CICEXFAOTouchline()
        {
            // Works the same way as the spot holder. One record instance is allocated here and
            // reused for every update through CopyFrom, so the field never refers to an object a
            // caller passed in.
            m_objTickerPlantICEXTouchline = new CTickerPlantICEXTouchline();
        }

        /// <summary>
        /// Update ICEX FAO Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        public void UpdateICEXFAOTouchline(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Overwrites the held FAO record with the incoming packet. It is used both when the
            // holder is created and for each later packet with the same full key.
            m_objTickerPlantICEXTouchline.CopyFrom(f_objTickerPlantICEXTouchline);
        }

        /// <summary>
        /// Get ICEX FAO Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXFAOTouchline(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Fills the caller-allocated object from the held record. The status is NO_ERROR for
            // every call.
            f_objTickerPlantICEXTouchline.CopyFrom(m_objTickerPlantICEXTouchline);

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }
        #endregion
    }

    /// <summary>
    /// Brief Description: To hold the ICEX FAO Touchline Detail Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXFAOTouchlineDetail
    {
        #region Local Objects.

        /// <summary>
        /// ICEX segment id.
        /// </summary>
        const int ICEX_SEGMENT_ID = 66;

        /// <summary>
        /// HashTable 
        /// </summary>
        Hashtable m_objICEXFAOTouchlineDetailHashtable = new Hashtable();
        #endregion

        #region Local Functions.

        /// <summary>
        /// Add or Update ICEX FAO Touchline Detail.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        short AddOrUpdateICEXFAOTouchlineDetail(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXFAOTouchlineKey = "";
            // Builds the same eight-part key as the spot detail but with the FAO instrument type.
            // A spot record and an FAO record with otherwise equal fields therefore produce
            // different strings.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE,f_objTickerPlantICEXTouchline.m_nFTCode , f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, f_objTickerPlantICEXTouchline.m_btSymbol,f_objTickerPlantICEXTouchline.m_nExpiryDate, f_objTickerPlantICEXTouchline.m_nStrikePrice,f_objTickerPlantICEXTouchline.m_btOptionType, ref strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXFAOTouchlineDetail()", "CreateKey() Failed.", (short)(ErrorCodes.ErrorCategory.ERROR));
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            CICEXFAOTouchline objICEXFAOTouchlineInfo;
            // Upsert in the same order as the spot detail: look up first, then update in place or
            // create, fill and add. Reordering the steps would let Hashtable.Add meet a duplicate
            // key and throw.
            if (IsKeyExist(strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXFAOTouchlineInfo = (CICEXFAOTouchline)m_objICEXFAOTouchlineDetailHashtable[strICEXFAOTouchlineKey];

                if (objICEXFAOTouchlineInfo != null)
                    objICEXFAOTouchlineInfo.UpdateICEXFAOTouchline(f_objTickerPlantICEXTouchline);
            }
            else
            {
                objICEXFAOTouchlineInfo = new CICEXFAOTouchline();
                if (objICEXFAOTouchlineInfo != null)
                {
                    // The holder receives the packet before it is inserted, so the table entry
                    // already carries data when it becomes visible.
                    objICEXFAOTouchlineInfo.UpdateICEXFAOTouchline(f_objTickerPlantICEXTouchline);
                    m_objICEXFAOTouchlineDetailHashtable.Add(strICEXFAOTouchlineKey, objICEXFAOTouchlineInfo);
                }
            }
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        ///  Create a Key from ICEX FAO Touchline.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_strICEXFAOTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strICEXFAOTouchlineKey)
        {
            // Same layout as the spot key. For example, FTCode 9, expiry 20, strike 0 and arrays
            // rendering as U, S and O give 66|F|9|U|S|20|0|O, where F is the FAO type's integer
            // value. Two records that differ only in option type differ only in the last part, so
            // each gets its own holder.
            f_strICEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Check if key exist in ICEX FAO Touchline Detail.
        /// </summary>
        /// <param name="f_strICEXFAOTouchlineKey"></param>
        /// <returns></returns>
        short IsKeyExist(string f_strICEXFAOTouchlineKey)
        {
            // Exact, case-sensitive match on the full FAO key, returned as FOUND or NOT_FOUND.
            if (m_objICEXFAOTouchlineDetailHashtable.ContainsKey(f_strICEXFAOTouchlineKey) == false)
                return (short)ErrorCodes.Error_Codes.NOT_FOUND;

            return (short)ErrorCodes.Error_Codes.FOUND;
        }

        /// <summary>
        /// Get ICEX FAO Touchline Detail.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXFAOTouchlineKey = "";
            CICEXFAOTouchline objICEXFAOTouchlineInfo = new CICEXFAOTouchline(); ;

            // Rebuilds the key from the caller's fields with the FAO instrument type. A lookup
            // that uses the spot type would not match entries stored here.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE, f_nFTCode, f_btUniqueIdentifier,f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXFAOTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            // A missing key returns ERROR and leaves the caller's object unchanged.
            if (IsKeyExist(strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXFAOTouchlineInfo = (CICEXFAOTouchline)m_objICEXFAOTouchlineDetailHashtable[strICEXFAOTouchlineKey];
                if (objICEXFAOTouchlineInfo != null)
                {
                    // On a hit, the stored FAO record is copied into the caller's object.
                    if (objICEXFAOTouchlineInfo.GetICEXFAOTouchline(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
                        return (short)ErrorCodes.Error_Codes.ERROR;
                }
            }
            else
                return (short)ErrorCodes.Error_Codes.ERROR;

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Update ICEX FAO Touchline Detail.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        public short UpdateICEXFAOTouchlineDetail(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Public entry point for one packet. It logs and returns ERROR only when the private
            // upsert reports ERROR.
            if (AddOrUpdateICEXFAOTouchlineDetail(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "UpdateICEXFAOTouchlineDetail()", "AddOrUpdateICEXFAOTouchlineDetail() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Delete ICEX FAO Touchline Detail.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <returns></returns>
        public short DeleteICEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strICEXFAOTouchlineKey = "";

            // The key must be built exactly as it was when the record was inserted, or the delete
            // will not find it.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE, f_nFTCode, f_btUniqueIdentifier,f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "DeleteICEXFAOTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (int)ErrorCodes.Error_Codes.ERROR;
            }

            // An absent key is reported as ERROR. CICEXFAOTouchlineInfo stops on that status
            // before it checks whether the group is empty.
            if (IsKeyExist(strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.NOT_FOUND)
                return (short)ErrorCodes.Error_Codes.ERROR;

            // Removing the holder drops its record. The caller then checks GetDetailHashCount to
            // see whether this group should go as well.
            m_objICEXFAOTouchlineDetailHashtable.Remove(strICEXFAOTouchlineKey);
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Clean up
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // Empties the group in one step; the same table keeps serving later updates.
            m_objICEXFAOTouchlineDetailHashtable.Clear();
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Get Detail Hash Count
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // Returns the number of FAO instruments still held in this group. Zero signals
            // CICEXFAOTouchlineInfo to remove the group.
            return m_objICEXFAOTouchlineDetailHashtable.Count;
        }
        #endregion
    }

    /// <summary>
    /// Brief Description: To hold the ICEX FAO Touchline Information.
    /// Client Requirement: ICEX Touchline Packet.
    /// </summary>
    public class CICEXFAOTouchlineInfo
    {
        #region Local Objects.

        /// <summary>
        /// ICEX segment id.
        /// </summary>
        const int ICEX_SEGMENT_ID = 66;

        /// <summary>
        /// Hash Table.
        /// </summary>
        Hashtable m_objICEXFAOTouchlineInfoHashtable = new Hashtable();
        #endregion

        #region Local Functions.

        /// <summary>
        /// Add or Update ICEX FAO Touchline Info.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        short AddOrUpdateICEXFAOTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            string strICEXFAOTouchlineKey = "";
            // The group key uses only segment id, FAO instrument type and the record's FTCode, so
            // every FAO instrument with the same FTCode shares one CICEXFAOTouchlineDetail.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE, f_objTickerPlantICEXTouchline.m_nFTCode, ref strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXFAOTouchlineInfo()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            CICEXFAOTouchlineDetail objICEXFAOTouchlineDetailInfo;
            // Upsert at group level: an existing group receives the record, otherwise a new group
            // is built and filled. The existence check prevents a duplicate-key exception from
            // Hashtable.Add.
            if (IsKeyExist(strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXFAOTouchlineDetailInfo = (CICEXFAOTouchlineDetail)m_objICEXFAOTouchlineInfoHashtable[strICEXFAOTouchlineKey];

                if (objICEXFAOTouchlineDetailInfo != null)
                    objICEXFAOTouchlineDetailInfo.UpdateICEXFAOTouchlineDetail(f_objTickerPlantICEXTouchline);
            }
            else
            {
                objICEXFAOTouchlineDetailInfo = new CICEXFAOTouchlineDetail();
                if (objICEXFAOTouchlineDetailInfo != null)
                {
                    objICEXFAOTouchlineDetailInfo.UpdateICEXFAOTouchlineDetail(f_objTickerPlantICEXTouchline);
                    // The group is filled with the first instrument before it is stored under the
                    // three-part key.
                    m_objICEXFAOTouchlineInfoHashtable.Add(strICEXFAOTouchlineKey, objICEXFAOTouchlineDetailInfo);
                }
            }
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Create Key.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strICEXFAOTouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICEXFAOTouchlineKey)
        {
            // Example: FTCode 9 gives 66|F|9, where F is the FAO type's integer value. The same
            // three values begin every full key held inside that group.
            f_strICEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Check if key exist in ICEX FAO Touchline Info.
        /// </summary>
        /// <param name="f_strICEXFAOTouchlineKey"></param>
        /// <returns></returns>
        short IsKeyExist(string f_strICEXFAOTouchlineKey)
        {
            // Checks whether a group exists for the composed three-part key.
            if (m_objICEXFAOTouchlineInfoHashtable.ContainsKey(f_strICEXFAOTouchlineKey) == false)
                return (short)ErrorCodes.Error_Codes.NOT_FOUND;

            return (short)ErrorCodes.Error_Codes.FOUND;
        }

        /// <summary>
        /// Get ICEX FAO Touchline Info.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short GetICEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {            
            string strICEXFAOTouchlineKey = "";
            CICEXFAOTouchlineDetail objICEXFAOTouchlineDetailInfo = new CICEXFAOTouchlineDetail();

            // Only FTCode chooses the group; the full set of fields is passed down so the group
            // can locate the single instrument.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE, f_nFTCode, ref strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXFAOTouchlineDetail()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            // Missing group and missing instrument both return ERROR, so the two failures look the
            // same to the caller.
            if (IsKeyExist(strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.FOUND)
            {
                objICEXFAOTouchlineDetailInfo = (CICEXFAOTouchlineDetail)m_objICEXFAOTouchlineInfoHashtable[strICEXFAOTouchlineKey];
                if (objICEXFAOTouchlineDetailInfo != null)
                {
                    // The caller's object is filled only when both lookups succeed.
                    if (objICEXFAOTouchlineDetailInfo.GetICEXFAOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice,f_btOptionType, f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
                        return (short)ErrorCodes.Error_Codes.ERROR;
                }
            }
            else
                return (short)ErrorCodes.Error_Codes.ERROR;
            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Update ICEX FAO Touchline Info.
        /// </summary>
        /// <param name="f_objTickerPlantICEXTouchline"></param>
        /// <returns></returns>
        public short UpdateICEXFAOTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            // Public entry point for one FAO packet. Routing every update through here keeps the
            // group table and the instrument tables consistent.
            if (AddOrUpdateICEXFAOTouchlineInfo(f_objTickerPlantICEXTouchline) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "UpdateICEXFAOTouchlineInfo()", "AddOrUpdateICEXFAOTouchlineInfo() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (short)ErrorCodes.Error_Codes.ERROR;
            }

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Delete ICEX FAO Touchline Info.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btUniqueIdentifier"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <returns></returns>
        public short DeleteICEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strICEXFAOTouchlineKey = "";

            // Delete descends the levels: find the group by FTCode, remove the instrument inside
            // it, then drop the group if it is now empty.
            if (CreateKey(ICEX_SEGMENT_ID, (int)ErrorCodes.Instrument_Type.ICEX_FAO_TOUCHLINE, f_nFTCode, ref strICEXFAOTouchlineKey) == (short)ErrorCodes.Error_Codes.ERROR)
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "DeleteICEXFAOTouchlineInfo()", "CreateKey() Failed.", (short)ErrorCodes.ErrorCategory.ERROR);
                return (int)ErrorCodes.Error_Codes.ERROR;
            }

            if (IsKeyExist(strICEXFAOTouchlineKey) == (int)ErrorCodes.Error_Codes.FOUND)
            {
                CICEXFAOTouchlineDetail objICEXFAOTouchlineDetailInfo = (CICEXFAOTouchlineDetail)m_objICEXFAOTouchlineInfoHashtable[strICEXFAOTouchlineKey];
                if (objICEXFAOTouchlineDetailInfo != null)
                {
                    // If the instrument is not in the group, the call returns ERROR at once and
                    // the group stays in place.
                    if (objICEXFAOTouchlineDetailInfo.DeleteICEXFAOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice,f_btOptionType) == (int)ErrorCodes.Error_Codes.ERROR)
                        return (int)ErrorCodes.Error_Codes.ERROR;

                    // Drops the group only when its last instrument has just been removed. A group
                    // that still holds other instruments, with a count above zero, is kept for
                    // their later reads and updates.
                    if (objICEXFAOTouchlineDetailInfo.GetDetailHashCount() == 0)
                        m_objICEXFAOTouchlineInfoHashtable.Remove(strICEXFAOTouchlineKey);
                }
            }
            else
                return (int)ErrorCodes.Error_Codes.ERROR;

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }

        /// <summary>
        /// Clean up
        /// </summary>
        public short CleanUp()
        {
            CICEXFAOTouchlineDetail objICEXFAOTouchlineDetailInfo;

            // Groups are emptied while enumerating, and the outer table is cleared only after the
            // loop, because changing a Hashtable during enumeration makes the next MoveNext throw
            // InvalidOperationException.
            IDictionaryEnumerator iterator = m_objICEXFAOTouchlineInfoHashtable.GetEnumerator();

            while (iterator.MoveNext())
            {
                // The cast relies on this class storing only CICEXFAOTouchlineDetail values in its
                // table.
                objICEXFAOTouchlineDetailInfo = (CICEXFAOTouchlineDetail)iterator.Value;
                objICEXFAOTouchlineDetailInfo.CleanUp();
            }
            // Both levels are now empty, and later updates start building groups again from
            // scratch.
            m_objICEXFAOTouchlineInfoHashtable.Clear();

            return (short)ErrorCodes.Error_Codes.NO_ERROR;
        }
        #endregion
    }
}
