/*
 * Keeps an in-memory cache of extra per-contract details, keyed by a pipe-joined string that
 * CreateKey builds from segment, instrument type, FTCode, instrument bytes, expiry, strike and
 * option-type bytes. Entries enter through the class overload of AddOrUpdateNSEFAOAdditionalDetail
 * or through the indicator overload of ConvertStructToClassInfo. The touchline overload only
 * widens the high and low bounds of an entry that already exists, and the additional-info
 * conversion only fills an object without touching the cache. Stored objects are shared
 * references, so changing an object returned by GetNSEFAOAdditionalDetail changes the cached
 * entry.
 */
using System;
using System.Collections;


using TickerPlant_Common;

namespace TickerPlant_NSE
{
    class CNSEFAOAdditionalInfo
    {
        /// <summary>
        /// Maps each CreateKey string to one CTickerPlantNSEFAOAdditional; values come back as
        /// object and are cast on every read.
        /// </summary>
        Hashtable m_objNSEFAOAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the given object under its key and replaces any earlier entry with that key, so
        /// the last call for a contract wins. The object itself is kept, so later changes the
        /// caller makes to it show in the cache.
        /// </summary>
        public Int16 AddOrUpdateNSEFAOAdditionalDetail(CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            string l_strNSEFAOAdditionalkey = "";

            // Segment 4 and instrument type 2 are fixed here and in the touchline, delete and get
            // methods, so all of them build and match keys of the same shape.
            if (-1 == CreateKey(4, 2, 
                f_objTickerPlantNSEFAOAdditional.m_nFTCode, f_objTickerPlantNSEFAOAdditional.m_btInstrument, 
                f_objTickerPlantNSEFAOAdditional.m_nExpiryDate, f_objTickerPlantNSEFAOAdditional.m_nStrikePrice, 
                f_objTickerPlantNSEFAOAdditional.m_btOptionType, ref l_strNSEFAOAdditionalkey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " AddOrUpdateNSEFAOAdditionalDetail()", " CreateKey() Failed.", 
                    10);

                return -1;
            }
            // The indexer replaces an existing entry, and Add is kept for new keys only, because
            // Hashtable.Add throws ArgumentException on a duplicate key.
            if (1 == IsKeyExist(l_strNSEFAOAdditionalkey))
            {
                m_objNSEFAOAdditionalInfoHashtable[l_strNSEFAOAdditionalkey] = f_objTickerPlantNSEFAOAdditional;
            }
            else
            {
                m_objNSEFAOAdditionalInfoHashtable.Add(l_strNSEFAOAdditionalkey, f_objTickerPlantNSEFAOAdditional);
            }

            return 0;
        }

        /// <summary>
        /// Widens the stored 52-week and lifetime highs and lows with one touchline tick. It never
        /// creates an entry: for an unknown contract it returns -1 and drops the tick, so the
        /// contract must be stored first. The stored object is changed in place, so nothing is
        /// written back to the table.
        /// </summary>
        public Int16 AddOrUpdateNSEFAOAdditionalDetail(tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline)
        {
            string l_strNSEFAOAdditionalkey = "";

            if (-1 == CreateKey(4, 2, 
                f_stInfoFeedNSEFAOTouchline.FTCode,
                f_stInfoFeedNSEFAOTouchline.Instrument,
                f_stInfoFeedNSEFAOTouchline.ExpiryDate,
                f_stInfoFeedNSEFAOTouchline.StrikePrice,
                f_stInfoFeedNSEFAOTouchline.OptionType,
                ref l_strNSEFAOAdditionalkey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " AddOrUpdateNSEFAOAdditionalDetail()",
                    " CreateKey() Failed.", 10);

                return -1;
            }

            if (1 == IsKeyExist(l_strNSEFAOAdditionalkey))
            {
                CTickerPlantNSEFAOAdditional l_objTickerPlantNSEFAOAdditional;

                l_objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOAdditional)m_objNSEFAOAdditionalInfoHashtable[l_strNSEFAOAdditionalkey];

                // A tick whose high is zero or below leaves both highs as they are, so an empty
                // OHLC cannot reset them.
                if (f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice > 0)
                {
                    // A stored value of zero means no value is set, so it is seeded from the
                    // tick. For example, a stored 52-week high of 0 becomes 1500 when the tick
                    // high is 1500.
                    if (0 == l_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice ||
                        l_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice =
                            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
                    }

                    // The lifetime high follows the same rule as the 52-week high but is checked
                    // on its own, so either can be seeded or raised independently.
                    if (0 == l_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice ||
                        l_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice)
                    {
                        l_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice =
                            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
                    }
                }

                // Lows only move down. A stored low of 1450 becomes 1400 when the tick low is 1400
                // and stays 1450 when the tick low is 1500. A stored 0 marks an unset low and is
                // replaced by any positive tick low.
                if (f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice > 0)
                {
                    if (0 == l_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice ||
                        l_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice =
                            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
                    }

                    if (0 == l_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice ||
                        l_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice)
                    {
                        l_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice =
                            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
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
        /// Removes one contract's entry, using the same fixed segment and instrument type in its
        /// key. It returns -1 when the key is absent. If the key holds a null value, the entry
        /// stays in the table and 0 is still returned.
        /// </summary>
        public Int16 DeleteNSEFAOAdditionalInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            string l_strNSEFAOAdditionalkey = "";

            CTickerPlantNSEFAOAdditional l_objTickerPlantNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            if (-1 == CreateKey(4, 2,
                f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNSEFAOAdditionalkey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " DeleteNSEFAOAdditionalInfo()",
                    " CreateKey() Failed.", 10);

                return -1;
            }

            if (1 == IsKeyExist(l_strNSEFAOAdditionalkey))
            {
                l_objTickerPlantNSEFAOAdditional =
                    (CTickerPlantNSEFAOAdditional)m_objNSEFAOAdditionalInfoHashtable[l_strNSEFAOAdditionalkey];

                if (null != l_objTickerPlantNSEFAOAdditional)
                {
                    m_objNSEFAOAdditionalInfoHashtable.Remove(l_strNSEFAOAdditionalkey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins seven parts with '|': segment, instrument type, FTCode, instrument text, expiry,
        /// strike and option-type text, with both byte arrays passed through
        /// CCommonFunctions.RemoveTrailingNullChar. For example, segment 4, type 2, FTCode 1234,
        /// expiry 1000 and strike 0 give "4|2|1234|&lt;instrument&gt;|1000|0|&lt;option type&gt;".
        /// The key is returned through the ref parameter and the return value is 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument,
                               int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + '|'
                + f_nInstrumentType.ToString() + '|'
                + f_nFTCode.ToString() + '|'
                + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|'
                + f_nExpiryDate.ToString() + '|'
                + f_nStrikePrice.ToString() + '|'
                + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare the result against 1.
        /// </summary>
        Int16 IsKeyExist(string f_strNSEFAOAdditionalKey)
        {
            if (false == m_objNSEFAOAdditionalInfoHashtable.ContainsKey(f_strNSEFAOAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every cached entry. Objects already handed out stay usable by whoever holds them
        /// but are no longer in the cache.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objNSEFAOAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On a hit, the ref argument is replaced by the stored object itself, so edits to it
        /// change the cached entry. On a miss, the argument is left as passed in and -1 is
        /// returned.
        /// </summary>
        public Int16 GetNSEFAOAdditionalDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
            int f_nStrikePrice, byte[] f_btoptionType,
            ref CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            string l_strNSEFAOAdditionalkey = "";

            if (-1 == CreateKey(4, 2,
                f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNSEFAOAdditionalkey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " GetNSEFAOAdditionalDetail()",
                    " CreateKey() Failed.", 10);

                return -1;
            }

            if (1 == IsKeyExist(l_strNSEFAOAdditionalkey))
            {
                f_objTickerPlantNSEFAOAdditional =
                    (CTickerPlantNSEFAOAdditional)m_objNSEFAOAdditionalInfoHashtable[l_strNSEFAOAdditionalkey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of contracts currently cached; it is 0 right after CleanUp.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEFAOAdditionalInfoHashtable.Count;
        }

        // Added for ticker conversion struct to Class STARTS HERE...
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEFAOAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo, CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            // Copies one additional-info message into the caller's object field by field and
            // leaves storing it to the caller. The object's header and byte arrays must already
            // exist, because each BlockCopy below copies a fixed count.
            f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 whatever the incoming header carries; the indicator
            // conversion does the same.
            f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;

            // MsgVersion copies 12 bytes, Instrument 7, OptionType 3 and Symbol 16.
            // Buffer.BlockCopy throws ArgumentException if a source or target array is shorter
            // than its count, which leaves the object partly filled.
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0,
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                                                        
            f_objTickerPlantNSEFAOAdditional.m_nExpiryDate = f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantNSEFAOAdditional.m_nFTCode = f_stInfoFeedNSEFAOAdditionalInfo.FTCode;
            f_objTickerPlantNSEFAOAdditional.m_nStrikePrice = f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice;
            f_objTickerPlantNSEFAOAdditional.m_btMarketType = f_stInfoFeedNSEFAOAdditionalInfo.MarketType;

            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Instrument, 0, f_objTickerPlantNSEFAOAdditional.m_btInstrument, 
                0, 7);

            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.OptionType, 0, f_objTickerPlantNSEFAOAdditional.m_btOptionType,
             0, 3);
             
             Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Symbol, 0, f_objTickerPlantNSEFAOAdditional.m_btSymbol,
             0, 16);

             f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice;
             f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice;
             f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice;
             f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice;
             f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest;
             f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice;
             f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice;
             f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice;
             f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice;

             // -ve values are not allowed in highlow prices as of now
             if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < 0) {
                 f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice = 0;
             }
             if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice < 0) {
                 f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice = 0;
             }
             if (f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice < 0) {
                 f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice = 0;
             }
             if (f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice < 0) {
                 f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice = 0;
             }

            // The previous-day, issue, exercise, delivery and rolling-sum fields are copied
            // unchanged.
            f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayOI;
            f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantNSEFAOAdditional.m_nPrevATP = f_stInfoFeedNSEFAOAdditionalInfo.PrevATP;
            f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate = f_stInfoFeedNSEFAOAdditionalInfo.IssueMaturityDate;
            f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate = f_stInfoFeedNSEFAOAdditionalInfo.IssueStartDate;
            f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity = f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity;
            f_objTickerPlantNSEFAOAdditional.m_nTickSize = f_stInfoFeedNSEFAOAdditionalInfo.TickSize;
            f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate = f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseStartDate;
            f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate = f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseEndDate;
            f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate = f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryStartDate;
            f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate = f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryEndDate;

            f_objTickerPlantNSEFAOAdditional.m_nSumOf19Days = f_stInfoFeedNSEFAOAdditionalInfo.SumOf19Days;
            f_objTickerPlantNSEFAOAdditional.m_nSumOf49Days = f_stInfoFeedNSEFAOAdditionalInfo.SumOf49Days;
            f_objTickerPlantNSEFAOAdditional.m_nSumOf99Days = f_stInfoFeedNSEFAOAdditionalInfo.SumOf99Days;
            f_objTickerPlantNSEFAOAdditional.m_nSumOf199Days = f_stInfoFeedNSEFAOAdditionalInfo.SumOf199Days;

            return 0;
        }

        /// <summary>
        /// Merges one indicator response into the cache. If the contract exists, the ref argument
        /// is swapped for the stored object, so the indicator fields land on the cached entry and
        /// the caller's object is not used. Otherwise the caller's object gets header and identity
        /// fields from the message and is added. Unlike the other methods, the key takes segment
        /// and instrument type from the message header, so it matches entries stored elsewhere only
        /// when the header carries 4 and 2.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEFAOIndicatorResponseMsg f_stInfoFeedNSEFAOIndicatorResponseMsg, ref CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {

            string l_strFOScripkey = "";

            if (-1 == CreateKey(f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.Instrument,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice,
                                f_stInfoFeedNSEFAOIndicatorResponseMsg.OptionType,
                                ref l_strFOScripkey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", "     ConvertStructToClassInfo()",
                    " CreateKey() Failed.", 10);

                return -1;
            }

            if (1 == IsKeyExist(l_strFOScripkey))
            {
                f_objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOAdditional)m_objNSEFAOAdditionalInfoHashtable[l_strFOScripkey];
            }
            else
            {

                // Identity and header fields are filled only for a new entry; an existing entry
                // keeps its own header, including its earlier timestamp.
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;

                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0,
                    f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;

                f_objTickerPlantNSEFAOAdditional.m_nExpiryDate = f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantNSEFAOAdditional.m_nFTCode = f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode;
                f_objTickerPlantNSEFAOAdditional.m_nStrikePrice = f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice;

                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.Instrument, 0, f_objTickerPlantNSEFAOAdditional.m_btInstrument,
                    0, 7);
                
                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.OptionType, 0, f_objTickerPlantNSEFAOAdditional.m_btOptionType,
                    0, 3);
            }

            f_objTickerPlantNSEFAOAdditional.m_nIndicatorType = f_stInfoFeedNSEFAOIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantNSEFAOAdditional.m_nFrequency = f_stInfoFeedNSEFAOIndicatorResponseMsg.Frequency;
            f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp = f_stInfoFeedNSEFAOIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords = f_stInfoFeedNSEFAOIndicatorResponseMsg.NoOfRecords;

            // Copies the smallest of NoOfRecords and the two array lengths, so a large record
            // count cannot index past either array. For example, NoOfRecords 5 with 3 stored slots
            // and 10 message values copies 3 pairs. Slots past that count keep their earlier
            // values, and a negative count copies nothing.
            for (int j = 0; j < f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords &&
                            j < f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues.Length &&
                            j < f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues.Length; j++)
            {
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[j].m_nIndicatorValues = f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[j].IndicatorValues;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[j].m_nIndicatorType = f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[j].IndicatorType;
            }
            // Nothing has changed the table since the first check, so an existing key gets its own
            // object reassigned, and a new key gets the filled caller object added.
            if (1 == IsKeyExist(l_strFOScripkey))
            {
                m_objNSEFAOAdditionalInfoHashtable[l_strFOScripkey] = f_objTickerPlantNSEFAOAdditional;
            }
            else
            {
                m_objNSEFAOAdditionalInfoHashtable.Add(l_strFOScripkey, f_objTickerPlantNSEFAOAdditional);
            }

            return 0;
        }
        // Added for ticker conversion struct to Class ENDS HERE...
    }
}
