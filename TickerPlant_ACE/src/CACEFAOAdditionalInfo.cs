/*
 * Caches per-contract additional market data (52-week, lifetime, weekly, monthly and
 * previous-session figures) in a Hashtable keyed by the pipe-joined string that CreateKey builds.
 * ConvertStructToClassInfo fills a CTickerPlantACEFAOAdditional from a feed struct, and the
 * object-taking AddOrUpdateACEFAOAdditionalDetail then stores it, replacing any entry under the
 * same key. The touchline overload of AddOrUpdateACEFAOAdditionalDetail never inserts; it only
 * widens the high and low extremes of an entry already present. Get and Delete find entries by the
 * same key format. Stored objects are handed out and edited by reference, so every caller works on
 * the one cached instance.
 */
using System;
using System.Collections;
using TickerPlant_Common;

// ticker feed structure

namespace TickerPlant_ACE
{
    /// <summary>
    /// Summary description for CACEFAOAdditionalInfo.
    /// </summary>
    class CACEFAOAdditionalInfo
    {
        /// <summary>
        /// Maps key strings from CreateKey to CTickerPlantACEFAOAdditional objects; the table is
        /// non-generic, so every read casts the value back.
        /// </summary>
        private Hashtable m_objACEFAOAdditionalInfoHashtable;

        public CACEFAOAdditionalInfo()
        {
            m_objACEFAOAdditionalInfoHashtable = new Hashtable();
        }

        #region Public Method

        /// <summary>
        /// Returns 0 after storing and -1 only when key building reports failure. A key is built
        /// only when the header's instrument type is NMK_IT_F, and the segment is fixed to
        /// NMK_ACE_SI_NSE_FAO rather than taken from the header's segment id. As a result, two
        /// futures records that differ only in segment id share one entry.
        /// </summary>
        public short AddOrUpdateACEFAOAdditionalDetail(CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional)
        {
            string lstrACEFAOAdditionalKey = "";

            switch (f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F:
                    {
                        if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO,
                                            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                            f_objTickerPlantACEFAOAdditional.m_nFTCode,
                                            f_objTickerPlantACEFAOAdditional.m_btSymbol,
                                            f_objTickerPlantACEFAOAdditional.m_btUniqueIdentifier, ref lstrACEFAOAdditionalKey))
                        {
                            CErrorLog.WriteLog("ACEFAOAdditionalInfo.cs", "AddOrUpdateACEFAOAdditionalDetail()",
                                                "CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                            return -1;
                        }
                        break;
                    }
            }
            // On a match the whole stored object is replaced by the new reference, with nothing
            // merged from the old one; Hashtable.Add throws ArgumentException on a duplicate key,
            // which is why the existence check routes matches to the indexer instead.
            if (1 == IsKeyExist(lstrACEFAOAdditionalKey))
            {
                m_objACEFAOAdditionalInfoHashtable[lstrACEFAOAdditionalKey] = f_objTickerPlantACEFAOAdditional;
            }
            else
            {
                m_objACEFAOAdditionalInfoHashtable.Add(lstrACEFAOAdditionalKey, f_objTickerPlantACEFAOAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Folds one touchline's day high and low into an existing entry's 52-week and lifetime
        /// extremes. It returns -1 when no entry exists for the key, so this overload never creates
        /// records; the additional-info record has to be stored first through the other overload
        /// for an update to take effect.
        /// </summary>
        public short AddOrUpdateACEFAOAdditionalDetail(tagInfoFeedACETouchline f_stInfoFeedACEFAOTouchline)
        {
            string lstrACEFAOAdditionalKey = "";

            // Uses the same fixed segment and NMK_IT_F instrument type as the other overload, so a
            // touchline matches an entry stored from a futures header with the same FTCode, symbol
            // and unique identifier.
            if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO, (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F,
                                f_stInfoFeedACEFAOTouchline.FTCode,
                                f_stInfoFeedACEFAOTouchline.Symbol,
                                f_stInfoFeedACEFAOTouchline.UniqueIdentifier, ref lstrACEFAOAdditionalKey))
            {
                CErrorLog.WriteLog("ACEFAOAdditionalInfo.cs", "AddOrUpdateACEFAOAdditionalDetail()",
                                    "CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            if (1 == IsKeyExist(lstrACEFAOAdditionalKey))
            {
                // The table returns the stored object by reference, so the assignments below
                // change the cached entry in place and nothing needs writing back.
                CTickerPlantACEFAOAdditional l_objTickerPlantACEFAOAdditional = (CTickerPlantACEFAOAdditional)m_objACEFAOAdditionalInfoHashtable[lstrACEFAOAdditionalKey];

                // A high of 0 or less is ignored. Each stored extreme is raised only if it is
                // already non-zero and below the new high. For example, a stored 52-week high of
                // 500 and a touchline high of 520 gives 520, while a stored 0 stays 0 whatever the
                // touchline high is.
                if (f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.HighPrice > 0)
                {
                    { //Process only if value is non-zero
                        if (l_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice != 0) //Process only if Current Value is Non Zero
                        {
                            if (l_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.HighPrice)
                            {
                                l_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.HighPrice;
                            }
                        }

                        if (l_objTickerPlantACEFAOAdditional.m_nLifeTimeHighPrice != 0) //Process only if Current Value is Non Zero
                        {
                            if (l_objTickerPlantACEFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.HighPrice)
                            {
                                l_objTickerPlantACEFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.HighPrice;
                            }
                        }
                    }


                }

                // Mirrors the high logic: a positive low replaces a non-zero stored low only when
                // it is smaller. For example, a stored lifetime low of 80 and a touchline low of
                // 75 gives 75, while a touchline low of 90 leaves 80.
                if (f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.LowPrice > 0)
                {   //Process only if value is non-zero
                    if (l_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice != 0) //Process only if Current Value is Non Zero
                    {
                        if (l_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.LowPrice)
                        {
                            l_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.LowPrice;
                        }
                    }

                    if (l_objTickerPlantACEFAOAdditional.m_nLifeTimeLowPrice != 0) //Process only if Current Value is Non Zero
                    {
                        if (l_objTickerPlantACEFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.LowPrice)
                        {
                            l_objTickerPlantACEFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedACEFAOTouchline.InfoFeedACEOHLC.LowPrice;
                        }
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
        /// Unlike the Add and Get paths, the key here uses the caller's segment id and instrument
        /// type as passed. They must equal the values used when storing (NMK_ACE_SI_NSE_FAO and
        /// NMK_IT_F) for the entry to be found. Returns -1 for a missing key and 0 otherwise.
        /// </summary>
        public short DeleteACEFAOAdditionalInfo(int f_nSegmentId, int f_nInstrumentType,
                                                int f_nFTCode, Byte[] f_btSymbol, Byte[] f_btUniqueIdentifier)
        {
            string lstrACEFAOAdditionalKey = "";
            CTickerPlantACEFAOAdditional l_objTickerPlantACEFAOAdditional = new CTickerPlantACEFAOAdditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btSymbol,
                                f_btUniqueIdentifier, ref lstrACEFAOAdditionalKey))
            {

                CErrorLog.WriteLog("ACEFAOAdditionalInfo.cs", " DeleteACEFAOAdditionalInfo()",
                                   " CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                return -1;
            }
            if (1 == IsKeyExist(lstrACEFAOAdditionalKey))
            {
                l_objTickerPlantACEFAOAdditional = (CTickerPlantACEFAOAdditional)m_objACEFAOAdditionalInfoHashtable[lstrACEFAOAdditionalKey];
                // An entry whose stored value is null is left in the table, yet the method still
                // returns 0.
                if (null != l_objTickerPlantACEFAOAdditional)
                {
                    m_objACEFAOAdditionalInfoHashtable.Remove(lstrACEFAOAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
                                    int f_nFTCode, Byte[] f_btSymbol, Byte[] f_btUniqueIdentifier, ref string f_strACEFAOAdditionalKey)
        {
            f_strACEFAOAdditionalKey = f_nSegmentId.ToString() + '|' +
                                       f_nInstrumentType.ToString() + '|' +
                                       f_nFTCode.ToString() + '|' +
                                       CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' +
                                       CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare against these
        /// numbers, not a bool.
        /// </summary>
        private short IsKeyExist(string f_strACEFAOAdditionalKey)
        {
            if (m_objACEFAOAdditionalInfoHashtable.ContainsKey(f_strACEFAOAdditionalKey) == false)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Drops every cached entry; objects already handed out by Get keep their values but can no
        /// longer be reached through this cache.
        /// </summary>
        public short CleanUp()
        {
            m_objACEFAOAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On success the ref argument receives the cached instance itself, so any change the
        /// caller makes alters the cache. Only NMK_IT_F builds a key, always under
        /// NMK_ACE_SI_NSE_FAO whatever f_nSegmentId holds. When the key is absent it returns -1 and
        /// leaves the ref argument as it was.
        /// </summary>
        public short GetACEFAOAdditionalDetail(int f_nSegmentId, int f_nInstrumentType,
                                               int f_nFTCode, Byte[] f_btSymbol, Byte[] f_btUniqueIdentifier,
                                               ref CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional)
        {

            string lstrACEFAOAdditionalKey = "";
            switch (f_nInstrumentType)
            {
                case (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F:
                    {
                        if (-1 == CreateKey((int)NMK_ACE_SEGMENT_ID_TYPES.NMK_ACE_SI_NSE_FAO,
                                            (int)NMK_INSTRUMENT_TYPE_TYPES.NMK_IT_F,
                                             f_nFTCode, f_btSymbol, f_btUniqueIdentifier, ref lstrACEFAOAdditionalKey))
                        {
                            CErrorLog.WriteLog("ACEFAOAdditionalInfo.cs", " GetACEFAOAdditionalDetail()",
                                               " CreateKey() Failed.", (int)ERROR_TYPE.ET_DATA_ERRORS);
                            return -1;
                        }
                        break;
                    }
            }
            if (1 == IsKeyExist(lstrACEFAOAdditionalKey))
            {
                f_objTickerPlantACEFAOAdditional = (CTickerPlantACEFAOAdditional)
                                                    m_objACEFAOAdditionalInfoHashtable[lstrACEFAOAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objACEFAOAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Fills the supplied object from the feed struct field by field and returns 0. It does not
        /// touch the hashtable, so storing the result takes a separate
        /// AddOrUpdateACEFAOAdditionalDetail call. The destination must already own its header and
        /// byte arrays, because only values are written into them.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedACEFAOAdditionalInfo f_stInfoFeedACEFAOAdditionalInfo,
                                              CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional)
        {
            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to ACE_INFOFEED_ADDITIONAL_INFO rather than taken
            // from the feed header, and the header's message length is not copied at all.
            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)NMK_ACE_OUT_STREAM_INFO_FEED.ACE_INFOFEED_ADDITIONAL_INFO;
            
            f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;

            // Byte counts are fixed: 12 for the version here, and below 31 for identifier and
            // symbol and 3 for option type. Buffer.BlockCopy throws ArgumentException if the
            // source or destination array is shorter than its count.
            Buffer.BlockCopy(f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0,
                f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                12);

            f_objTickerPlantACEFAOAdditional.m_nFTCode = f_stInfoFeedACEFAOAdditionalInfo.FTCode;
            f_objTickerPlantACEFAOAdditional.m_nStrikePrice = f_stInfoFeedACEFAOAdditionalInfo.StrikePrice;
            f_objTickerPlantACEFAOAdditional.m_nExpiryDate = f_stInfoFeedACEFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantACEFAOAdditional.m_nPriceMultiplier = f_stInfoFeedACEFAOAdditionalInfo.PriceMultiplier;
            f_objTickerPlantACEFAOAdditional.m_nStrikePriceMultiplier = f_stInfoFeedACEFAOAdditionalInfo.StrikePriceMultiplier;
            f_objTickerPlantACEFAOAdditional.m_nPrevSettlementPrice = f_stInfoFeedACEFAOAdditionalInfo.PrevSettlementPrice;

            // The identifier and symbol copied here are what CreateKey later reads, so they decide
            // which cache entry this record lands in.
            Buffer.BlockCopy(f_stInfoFeedACEFAOAdditionalInfo.UniqueIdentifier, 0,
                f_objTickerPlantACEFAOAdditional.m_btUniqueIdentifier, 0,
                31);
            Buffer.BlockCopy(f_stInfoFeedACEFAOAdditionalInfo.Symbol, 0, f_objTickerPlantACEFAOAdditional.m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEFAOAdditionalInfo.OptionType, 0, f_objTickerPlantACEFAOAdditional.m_btOptionType, 0, 3);

            f_objTickerPlantACEFAOAdditional.m_nWeekTotalTradedQty = f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantACEFAOAdditional.m_nWeekTotalTradeValue = f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradeValue;

            // The 52-week pair here and the lifetime pair below are the only fields the touchline
            // overload later widens; a 0 copied in stays 0 under that logic.
            f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedACEFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedACEFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantACEFAOAdditional.m_nWeekHighPrice = f_stInfoFeedACEFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantACEFAOAdditional.m_nWeekLowPrice = f_stInfoFeedACEFAOAdditionalInfo.WeekLowPrice;
            f_objTickerPlantACEFAOAdditional.m_nWeekClosePrice = f_stInfoFeedACEFAOAdditionalInfo.WeekClosePrice;

            f_objTickerPlantACEFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedACEFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantACEFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedACEFAOAdditionalInfo.LifeTimeLowPrice;

            f_objTickerPlantACEFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedACEFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantACEFAOAdditional.m_nPrevNoOfTrades = f_stInfoFeedACEFAOAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantACEFAOAdditional.m_nPrevHighPrice = f_stInfoFeedACEFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantACEFAOAdditional.m_nPrevLowPrice = f_stInfoFeedACEFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantACEFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedACEFAOAdditionalInfo.PrevOpenPrice;

            f_objTickerPlantACEFAOAdditional.m_nMonthHighPrice = f_stInfoFeedACEFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantACEFAOAdditional.m_nMonthLowPrice = f_stInfoFeedACEFAOAdditionalInfo.MonthLowPrice;
            f_objTickerPlantACEFAOAdditional.m_nPrevClosePrice = f_stInfoFeedACEFAOAdditionalInfo.PrevClosePrice;
            f_objTickerPlantACEFAOAdditional.m_nPrevLTP = f_stInfoFeedACEFAOAdditionalInfo.PrevLTP;
            f_objTickerPlantACEFAOAdditional.m_nPrevWAP = f_stInfoFeedACEFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantACEFAOAdditional.m_nPrevATP = f_stInfoFeedACEFAOAdditionalInfo.PrevATP;

            return 0;
        }
        #endregion Public Method
    }
}
