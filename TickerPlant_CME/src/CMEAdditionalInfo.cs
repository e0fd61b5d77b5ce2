/*
 * Caches CME additional details per instrument (previous-session, week, month, 52-week and
 * lifetime values) in a hashtable keyed by segment, instrument type, FT code and exchange symbol.
 * Feed structures are turned into the class form by ConvertStructToClassInfo, which stores
 * nothing, and are then stored or replaced through the object overload of
 * AddOrUpdateCMEAdditionalDetail. The touchline overload only adjusts an entry that already
 * exists, widening its 52-week and lifetime high and low from the tick, so a detail has to be
 * added before touchlines for that instrument can change it. Every path builds its key through
 * CreateKey, and lookup, delete and the touchline update return -1 when the key is absent. Entries
 * are held by reference, so the object added or fetched is the same one later touchline updates
 * modify.
 */
using System;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_CME;

namespace TickerPlant_CME
{	
    /// <summary>
    ///This class holds the functionality that deal with CME Additional Info
    /// </summary>
    class CMEAdditionalInfo
    {
        /// <summary>
        /// Keyed by the string CreateKey builds; each value is a CTickerPlantCMEAdditional
        /// reference, so later changes to that object are seen through the table.
        /// </summary>
        private System.Collections.Hashtable m_objCMEAdditionalInfoHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Adding CTickerPlantCMEAdditional into Additional info hash table
        /// </summary>
        /// <param name="f_objTickerPlantCMEAdditional">CTickerPlantCMEAdditional object</param>
        /// <returns>short</returns>
        public short AddOrUpdateCMEAdditionalDetail( CTickerPlantCMEAdditional f_objTickerPlantCMEAdditional )
        {
            // Filled by CreateKey from the header's segment and instrument type plus the object's
            // FT code and exchange symbol, so those four fields must be set before the call.
            string strKey = "";

            if (-1 == CreateKey(f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId,
                        f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                        f_objTickerPlantCMEAdditional.m_nFTCode, f_objTickerPlantCMEAdditional.m_btExchangeSymbol, ref strKey ))
            {
                // On a key failure the error goes to CErrorLog with this file and method name at
                // error level, and nothing is stored.
                CErrorLog.WriteLog("CMEAdditionalInfo.cs", "     AddOrUpdateCMEAdditionalDetail()", " CreateKey() Failed.", (short)LOGLEVEL.LOGLEVEL_ERROR);
                return -1;
            }

            // Hashtable.Add throws on a duplicate key, so an existing key is replaced through the
            // indexer instead; the replaced object and any highs and lows the touchline path had
            // widened on it are dropped in favour of the new object's values.
            if (1 == IsKeyExist(strKey))
            { // Check whether the Key already exists. if exists replace.

                m_objCMEAdditionalInfoHashtable[strKey] = f_objTickerPlantCMEAdditional;
            }
            else
            {
                // Add the detail to hashtable.
                m_objCMEAdditionalInfoHashtable.Add(strKey, f_objTickerPlantCMEAdditional);
            }
            // Returns 0 for both a fresh insert and a replacement; callers cannot tell them apart.
            return 0;
        }

        /// <summary>
        /// Updating CME Additional Detail from touchline
        /// </summary>
        /// <param name="f_stInfoFeedCMETouchline">Touchline structure</param>
        /// <returns></returns>
        public short AddOrUpdateCMEAdditionalDetail(tagInfoFeedCMETouchline f_stInfoFeedCMETouchline)
        {
            // Built from the touchline's header, FT code and exchange symbol, so the tick only
            // reaches an entry whose key was made from the same four values.
            string strKey = "";

            if (-1 == CreateKey(f_stInfoFeedCMETouchline.InfoFeedMsgHeader.SegmentId,
                        f_stInfoFeedCMETouchline.InfoFeedMsgHeader.InstrumentType,
                        f_stInfoFeedCMETouchline.FTCode, f_stInfoFeedCMETouchline.ExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog("CMEAdditionalInfo.cs", "     AddOrUpdateCMEAdditionalDetail()", " CreateKey() Failed.", (short)LOGLEVEL.LOGLEVEL_ERROR);
                return -1;
            }

            // Only an existing entry is updated; a touchline never creates one.
            if (1 == IsKeyExist(strKey))
            { // Check whether the Key already exists. if exists update.

                // The cast yields the cached reference itself, so the assignments below change the
                // stored entry directly and no write-back into the table is needed.
                CTickerPlantCMEAdditional objTickerPlantCMEAdditional = (CTickerPlantCMEAdditional)m_objCMEAdditionalInfoHashtable[strKey];

                // A tick high of zero or below leaves both stored highs as they are. Only the
                // 52-week and lifetime fields move here; week and month highs and lows are never
                // touched by ticks.
                if (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate > 0)
                {
                    // A stored high of zero counts as unknown, so it is seeded from the tick: with
                    // a stored 52-week high of 0 and a tick HighRate of 7500, it becomes 7500.
                    if ((objTickerPlantCMEAdditional.m_nWeek52HighPrice == 0) || (objTickerPlantCMEAdditional.m_nWeek52HighPrice < (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate)))
                    {
                        objTickerPlantCMEAdditional.m_nWeek52HighPrice = f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate;
                    }

                    // Checked independently of the 52-week high: with a stored 52-week high of
                    // 7600, a lifetime high of 8000 and a tick HighRate of 7700, the 52-week high
                    // becomes 7700 while the lifetime high stays 8000.
                    if ((objTickerPlantCMEAdditional.m_nLifeTimeHighPrice == 0) || (objTickerPlantCMEAdditional.m_nLifeTimeHighPrice < (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate)))
                    {
                        objTickerPlantCMEAdditional.m_nLifeTimeHighPrice = f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate;
                    }
                }

                // Lows follow the same zero-means-unknown rule. A stored low of 7200 drops to 7100
                // on a tick LowRate of 7100, and a stored low of 0 takes 7100.
                if (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate > 0)
                {
                    // A tick LowRate of zero or below is skipped by the guard above, so a missing
                    // low never pulls a stored low down to zero.
                    if ((objTickerPlantCMEAdditional.m_nWeek52LowPrice == 0) || (objTickerPlantCMEAdditional.m_nWeek52LowPrice > (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate)))
                    {
                        objTickerPlantCMEAdditional.m_nWeek52LowPrice = f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate;       
                    }

                    // Same rule as the 52-week low, applied separately: a stored lifetime low of
                    // 6900 stays put on a tick LowRate of 7100.
                    if ((objTickerPlantCMEAdditional.m_nLifeTimeLowPrice == 0) || (objTickerPlantCMEAdditional.m_nLifeTimeLowPrice > (f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate)))
                    {
                        objTickerPlantCMEAdditional.m_nLifeTimeLowPrice = f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate;
                    }
                }                    
            }
            else
            {                    
                // No cached detail for this instrument: the tick is ignored and -1 tells the
                // caller so.
                return -1;
            }
            // Returns 0 whenever the entry exists, whether or not any high or low actually
            // changed.
            return 0;
        }

        /// <summary>
        /// Deleting CME Additional Detail
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Byte type Exchange Symbol</param>
        /// <returns></returns>
        public short DeleteCMEAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Built from the same four parts the add path used, so deletion only matches an entry
            // added with identical segment, instrument type, FT code and symbol bytes.
            string strKey = "";

            CTickerPlantCMEAdditional objTickerPlantCMEAdditional = new CTickerPlantCMEAdditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog( "CMEAdditionalInfo.cs"," DeleteCMEAdditionalInfo()"," CreateKey() Failed.",(short)LOGLEVEL.LOGLEVEL_ERROR);
                return -1;
            }

            // Removal runs only after the key is confirmed; an unknown key returns -1 and leaves
            // the table unchanged.
            if (1 == IsKeyExist(strKey))
            { // Check whether the Key already exists. if exists remove.
                // Deletion - delete key from hashtable.
                objTickerPlantCMEAdditional = (CTickerPlantCMEAdditional)m_objCMEAdditionalInfoHashtable[strKey];

                // A key whose stored value is null is left in the table, and the method still
                // returns 0.
                if (null != objTickerPlantCMEAdditional)
                {
                    // Only the table's reference is dropped; a caller still holding the object
                    // from GetCMEAdditionalDetail keeps it, but later touchlines no longer reach
                    // it.
                    m_objCMEAdditionalInfoHashtable.Remove(strKey);
                }
            }
            else   // Deletion - delete key not present.
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Creating Key
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Byte type Exchange Symbol</param>
        /// <param name="f_strCMEAdditionalKey">Key that will generate</param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCMEAdditionalKey)
        {
            // Fields are joined with '|': for segment 3, instrument type 1 and FT code 42 the key
            // starts "3|1|42|", followed by the text that CCommonFunctions.RemoveTrailingNullChar
            // returns for the exchange symbol bytes.
            f_strCMEAdditionalKey = f_nSegmentId.ToString() + '|' +
                                            f_nInstrumentType.ToString() + '|' +
                                            f_nFTCode.ToString() + '|' +
                                            CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString(); ;
            // Static and independent of the table, so callers outside the cache can build the same
            // key.
            return 0;
        }

        /// <summary>
        /// Checking already contains the Key
        /// </summary>
        /// <param name="f_strBSEEQAdditionalKey">Key will check</param>
        /// <returns>short</returns>
        private short IsKeyExist(string f_strBSEEQAdditionalKey)
        {
            // Returns 1 when the key is present and 0 otherwise, the form every caller here
            // compares against 1.
            if (false == m_objCMEAdditionalInfoHashtable.ContainsKey(f_strBSEEQAdditionalKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Release all Alocated Memory 
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // Empties the table in one step; afterwards every lookup, delete and touchline update
            // returns -1 until details are added again.
            m_objCMEAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// To get particular CME Additional Detail object
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Byte type Exchange Symbol</param>
        /// <param name="f_objTickerPlantCMEAddditional">CTickerPlantCMEAdditional object</param>
        /// <returns>short</returns>
        public short GetCMEAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantCMEAdditional f_objTickerPlantCMEAddditional)
        {
            // Built the same way as on insert, so the lookup matches only when all four key parts
            // agree.
            string strKey = "";

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog("CMEAdditionalInfo.cs", " GetCMEAdditionalDetail()", " CreateKey() Failed.", (short)LOGLEVEL.LOGLEVEL_ERROR);
                return -1;
            }

            // On a missing key the ref argument is left exactly as the caller passed it and -1 is
            // returned.
            if (1 == IsKeyExist(strKey))
            { // Check whether the Key already exists. if exists return it.
                // Hands back the cached reference, not a copy; edits by the caller change the
                // stored entry, and touchline updates made later are visible through it.
                f_objTickerPlantCMEAddditional = (CTickerPlantCMEAdditional)m_objCMEAdditionalInfoHashtable[strKey];

            }
            else   // Key not present.
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of instruments currently cached, counting each distinct key once.
        /// </summary>
        public int GetDetailHashCount()
        {
            return (m_objCMEAdditionalInfoHashtable.Count);
        }

        #region Convert Structure Object to Class Object

        /// <summary>
        /// Converts the CME Additional Info structure into CME Additional Info class by as per the information need.
        /// </summary>
        /// <param name="f_stInfoFeedCMEAdditionlInfo">Structure Object of CME Additional Info</param>
        /// <param name="f_objTickerPlantCMEAdditional">Class Object of CME Additional Info</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedCMEAdditionalInfo f_stInfoFeedCMEAdditionlInfo, CTickerPlantCMEAdditional f_objTickerPlantCMEAdditional)
        {
            // The header's segment and instrument type copied here are two of the four key parts
            // used once the object is added.
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId        = f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType   = f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory      = f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the additional-info constant (90034) rather than taken
            // from the feed header, so the stored object always carries this code.
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode          = (int)CCMEConstants.InfoFeedCMEAdditionalMsgCode.INFOFEED_USER_CME_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp     = f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies a fixed 12 bytes of version; Buffer.BlockCopy throws if either array is null
            // or shorter than that, so the target header's array must already be allocated.
            Buffer.BlockCopy(f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantCMEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength        = f_stInfoFeedCMEAdditionlInfo.InfoFeedMsgHeader.MsgLength;

            // The FT code copied here is the third key part; with the header values above and the
            // exchange symbol copied at the end, this fills every field CreateKey reads.
            f_objTickerPlantCMEAdditional.m_nContractExpiry                             = f_stInfoFeedCMEAdditionlInfo.ContractExpiry;
            f_objTickerPlantCMEAdditional.m_nFTCode                                     = f_stInfoFeedCMEAdditionlInfo.FTCode;

            // Previous-session, week and month values are copied as they come; only the month high
            // and low get the non-negative clamp below.
            f_objTickerPlantCMEAdditional.m_nPrevATP                                    = f_stInfoFeedCMEAdditionlInfo.PrevATP;
            f_objTickerPlantCMEAdditional.m_nPrevClosePrice                             = f_stInfoFeedCMEAdditionlInfo.PrevClosePrice;
            f_objTickerPlantCMEAdditional.m_nPreviousHighRate                           = f_stInfoFeedCMEAdditionlInfo.PreviousHighRate;
            f_objTickerPlantCMEAdditional.m_nPreviousLowRate                            = f_stInfoFeedCMEAdditionlInfo.PreviousLowRate;
            f_objTickerPlantCMEAdditional.m_nPreviousOpenRate                           = f_stInfoFeedCMEAdditionlInfo.PreviousOpenRate;
            f_objTickerPlantCMEAdditional.m_nPrevLTP                                    = f_stInfoFeedCMEAdditionlInfo.PrevLTP;
            f_objTickerPlantCMEAdditional.m_nPrevNoOfTrades                             = f_stInfoFeedCMEAdditionlInfo.PrevNoOfTrades;
            f_objTickerPlantCMEAdditional.m_nPrevOpenInterest                           = f_stInfoFeedCMEAdditionlInfo.PrevOpenInterest;
            f_objTickerPlantCMEAdditional.m_nPrevSettlementPrice                        = f_stInfoFeedCMEAdditionlInfo.PrevSettlementPrice;
            f_objTickerPlantCMEAdditional.m_nPrevTotalTradeValue                        = f_stInfoFeedCMEAdditionlInfo.PrevTotalTradeValue;
            f_objTickerPlantCMEAdditional.m_nPrevTotalVolumeTraded                      = f_stInfoFeedCMEAdditionlInfo.PrevTotalVolumeTraded;
            f_objTickerPlantCMEAdditional.m_nPrevWAP                                    = f_stInfoFeedCMEAdditionlInfo.PrevWAP;
            f_objTickerPlantCMEAdditional.m_nPriceMultiplier                            = f_stInfoFeedCMEAdditionlInfo.PriceMultiplier;
            f_objTickerPlantCMEAdditional.m_nStrikePrice                                = f_stInfoFeedCMEAdditionlInfo.StrikePrice;
            f_objTickerPlantCMEAdditional.m_nStrikePriceMultiplier                      = f_stInfoFeedCMEAdditionlInfo.StrikePriceMultiplier;
            f_objTickerPlantCMEAdditional.m_nWeekClosePrice                             = f_stInfoFeedCMEAdditionlInfo.WeekClosePrice;
            f_objTickerPlantCMEAdditional.m_nWeekHighPrice                              = f_stInfoFeedCMEAdditionlInfo.WeekHighPrice;
            f_objTickerPlantCMEAdditional.m_nWeekLowPrice                               = f_stInfoFeedCMEAdditionlInfo.WeekLowPrice;
            f_objTickerPlantCMEAdditional.m_nWeekTotalTradedQty                         = f_stInfoFeedCMEAdditionlInfo.WeekTotalTradedQty;
            f_objTickerPlantCMEAdditional.m_nWeekTotalTradeValue                        = f_stInfoFeedCMEAdditionlInfo.WeekTotalTradeValue;
            f_objTickerPlantCMEAdditional.m_nMonthHighPrice                             = f_stInfoFeedCMEAdditionlInfo.MonthHighPrice;
            f_objTickerPlantCMEAdditional.m_nMonthLowPrice                              = f_stInfoFeedCMEAdditionlInfo.MonthLowPrice;
            // The 52-week and lifetime extremes are copied raw first and then clamped, so the
            // touchline path starts from either a real value or zero.
            f_objTickerPlantCMEAdditional.m_nWeek52HighPrice                            = f_stInfoFeedCMEAdditionlInfo.Week52HighPrice;
            f_objTickerPlantCMEAdditional.m_nWeek52LowPrice                             = f_stInfoFeedCMEAdditionlInfo.Week52LowPrice;
            f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice                          = f_stInfoFeedCMEAdditionlInfo.LifeTimeHighPrice;
            f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice                           = f_stInfoFeedCMEAdditionlInfo.LifeTimeLowPrice;

            // A negative 52-week, lifetime or month value is clamped to zero, and zero is the
            // value the touchline update treats as unknown and seeds from today's value.
            if (f_objTickerPlantCMEAdditional.m_nWeek52HighPrice < 0)
                f_objTickerPlantCMEAdditional.m_nWeek52HighPrice = 0;
            if (f_objTickerPlantCMEAdditional.m_nWeek52LowPrice < 0)
                f_objTickerPlantCMEAdditional.m_nWeek52LowPrice = 0;
            if (f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice < 0)
                f_objTickerPlantCMEAdditional.m_nLifeTimeHighPrice = 0;
            if (f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice < 0)
                f_objTickerPlantCMEAdditional.m_nLifeTimeLowPrice = 0;
            if (f_objTickerPlantCMEAdditional.m_nMonthHighPrice < 0)
                f_objTickerPlantCMEAdditional.m_nMonthHighPrice = 0;
            if (f_objTickerPlantCMEAdditional.m_nMonthLowPrice < 0)
                f_objTickerPlantCMEAdditional.m_nMonthLowPrice = 0;

            // Symbol and exchange symbol each copy a fixed 21 bytes and option type 3; the
            // target's byte arrays must already exist at least that long or BlockCopy throws
            // ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedCMEAdditionlInfo.Symbol, 0, f_objTickerPlantCMEAdditional.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMEAdditionlInfo.ExchangeSymbol, 0, f_objTickerPlantCMEAdditional.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMEAdditionlInfo.OptionType, 0, f_objTickerPlantCMEAdditional.m_btOptionType, 0, 3);

            // Always returns 0; the filled object is not stored here and only reaches the table
            // through the object overload of AddOrUpdateCMEAdditionalDetail.
            return 0;
        }

        #endregion
    }
}
