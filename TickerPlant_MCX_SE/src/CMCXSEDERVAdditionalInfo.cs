/*
 * Keeps an in-memory cache of derivative additional-info objects in one Hashtable, keyed by a
 * pipe-separated string that CreateKey builds from segment, instrument type, FT code, underlying
 * identifier, option type, expiry and strike. The ConvertStructToClassInfo overloads turn feed
 * structs into CTickerPlantMCXSEDERVAdditional objects: the first only fills a caller's object,
 * which must then be stored with the object overload of AddOrUpdateAdditionalDetail, while the
 * indicator overload stores its result itself. The touchline overload of
 * AddOrUpdateAdditionalDetail only widens the high/low ranges of an entry that is already cached.
 * Most paths hard-code segment 34 and instrument type 4 into the key, while DeleteAdditionalInfo
 * and the indicator overload take them from their inputs, so those inputs must carry the same
 * values to reach the same entries.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;
namespace TickerPlant_MCX_SE
{
    class CMCXSEDERVAdditionalInfo
    {
        /// <summary>
        /// Maps each key string to its CTickerPlantMCXSEDERVAdditional object; values are
        /// references, so changing an object fetched from here changes the cached entry.
        /// </summary>
        Hashtable m_objAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Caches the given object under its key, replacing whatever was stored there; the caller's
        /// object itself is kept, so later changes to it by the caller also show in the cache.
        /// </summary>
        public short AddOrUpdateAdditionalDetail(CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {
            string l_strMCXSEDervAdditionalInfo = "";
            // The key always uses segment 34 and instrument type 4 here, whatever the object's
            // header holds; e.g. FT code 1001, underlying 500, expiry 1234, strike 15000 gives
            // 34|4|1001|500|<option text>|1234|15000.
            if (-1 == CreateKey(34, 4, f_objTickerPlantMCXSEDERVAdditional.m_nFTCode, f_objTickerPlantMCXSEDERVAdditional.UnderlyingUniqueIdentifier, f_objTickerPlantMCXSEDERVAdditional.OptionType, f_objTickerPlantMCXSEDERVAdditional.ExpiryDate, f_objTickerPlantMCXSEDERVAdditional.StrikePrice, ref l_strMCXSEDervAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateMCXSEDervAdditionalDetail()", "CreateKey() Failed.", 17);
                return -1;
            }
            // The existence check chooses between the indexer and Add, because Hashtable.Add
            // throws ArgumentException when the key is already present.
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo] = f_objTickerPlantMCXSEDERVAdditional;
            }
            else
            {
                m_objAdditionalInfoHashtable.Add(l_strMCXSEDervAdditionalInfo, f_objTickerPlantMCXSEDERVAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Applies a touchline's day high and low to an already cached entry, raising the stored
        /// 52-week and lifetime highs or lowering the matching lows when the day's price goes past
        /// them; returns 0 on update and -1 when nothing is cached for the contract.
        /// </summary>
        public short AddOrUpdateAdditionalDetail(tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSEDERVTouchline)
        {
            string l_strMCXSEDervAdditionalInfo = "";
            if (-1 == CreateKey(34, 4, f_stInfoFeedMCXSEDERVTouchline.FTCode, f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier, f_stInfoFeedMCXSEDERVTouchline.OptionType, f_stInfoFeedMCXSEDERVTouchline.ExpiryDate, f_stInfoFeedMCXSEDERVTouchline.StrikePrice, ref l_strMCXSEDervAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateAdditionalDetail()", "CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                // This is the cached object itself, so the field changes below take effect in the
                // cache without storing it again.
                CTickerPlantMCXSEDERVAdditional l_objTempObj = (CTickerPlantMCXSEDERVAdditional)m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo];

                // A day high of zero or less is treated as absent and leaves all stored highs
                // unchanged.
                if (f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice > 0)
                {
                    // A stored value of zero is never replaced from here; e.g. stored 52-week high
                    // 500 with day high 520 becomes 520, but a stored 0 stays 0.
                    if (l_objTempObj.m_nWeek52HighPrice != 0)
                    {
                        if (l_objTempObj.m_nWeek52HighPrice < f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice)
                        {
                            l_objTempObj.m_nWeek52HighPrice = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice;
                        }
                    }
                    if (l_objTempObj.m_nLifeTimeHighPrice != 0)
                    {
                        if (l_objTempObj.m_nLifeTimeHighPrice < f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice)
                        {
                            l_objTempObj.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice;
                        }
                    }
                }
                // Same rule mirrored for lows: only a positive day low below a non-zero stored low
                // replaces it, e.g. stored 480 with day low 470 becomes 470.
                if (f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice > 0)
                {
                    if (l_objTempObj.m_nWeek52LowPrice != 0)
                    {
                        if (l_objTempObj.m_nWeek52LowPrice > f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice)
                        {
                            l_objTempObj.m_nWeek52LowPrice = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice;
                        }
                    }
                    if (l_objTempObj.m_nLifeTimeLowPrice != 0)
                    {
                        if (l_objTempObj.m_nLifeTimeLowPrice > f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice)
                        {
                            l_objTempObj.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice;
                        }
                    }
                }
                return 0;
            }
            // No entry is created for an unknown contract; the full record must first be added
            // through the object overload.
            return -1;
        }

        /// <summary>
        /// Removes the cached entry for a contract and returns -1 if none exists; the key uses the
        /// caller's segment and instrument type, so these must be 34 and 4 to match entries added
        /// by the other methods.
        /// </summary>
        public short DeleteAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int UnderlyingUniqueIdentifier, byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice)
        {
            string l_strMCXSEDervAdditionalInfo = "";
            CTickerPlantMCXSEDERVAdditional l_objTickerPlantMCXSEDERVAdditional = new CTickerPlantMCXSEDERVAdditional();
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, UnderlyingUniqueIdentifier, f_btoptionType, f_nExpiryDate, f_nStrikePrice, ref l_strMCXSEDervAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " DeleteMCXSEDERVAdditionalInfo()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                // The cast and null check mean a key mapped to null is left in the table, and the
                // method still returns 0.
                l_objTickerPlantMCXSEDERVAdditional = (CTickerPlantMCXSEDERVAdditional)m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo];
                if (l_objTickerPlantMCXSEDERVAdditional != null)
                {

                    m_objAdditionalInfoHashtable.Remove(l_strMCXSEDervAdditionalInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        //Below is the list of return codes.
        //0 - Success
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int UnderlyingUniqueIdentifier, byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strScripKey)
        {
            // Fields are joined with '|' in fixed order; the option-type part is the text
            // CCommonFunctions.RemoveTrailingNullChar makes from the byte array, so option byte
            // arrays that differ only in what that call removes map to the same key.
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + UnderlyingUniqueIdentifier.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is cached and 0 when it is not, matching the 1 == checks used by
        /// every caller.
        /// </summary>
        private short IsKeyExist(string f_strKey)
        {

            if (m_objAdditionalInfoHashtable.ContainsKey(f_strKey) == false)
            {
                //Key does not exist.
                return 0;
            }
            else
            {
                //Requested key exists.
                return 1;
            }
        }

        /// <summary>
        /// Empties the whole cache; later lookups, updates and deletes return -1 until entries are
        /// added again.
        /// </summary>
        public short CleanUp()
        {
            m_objAdditionalInfoHashtable.Clear();

            return 0;
        }

        /// <summary>
        /// Looks up a cached entry; the segment and instrument arguments are not used, because the
        /// key is built with 34 and 4 as on the add path.
        /// </summary>
        public short GetMCXSEAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEAdditional)
        {
            string l_strMCXSEDervAdditionalInfo = "";
            if (-1 == CreateKey(34, 4, f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref l_strMCXSEDervAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetMCXSEDERVAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                // The caller receives a reference to the cached object, so changes through it
                // alter the cache; on a miss the ref argument is left as it was.
                f_objTickerPlantMCXSEAdditional = (CTickerPlantMCXSEDERVAdditional)m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of contracts currently cached.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Fills the caller's object from an additional-info feed struct without touching the
        /// cache, so the result must still be passed to AddOrUpdateAdditionalDetail to be stored.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVAdditionalInfo f_stInfoFeedMCXSEDERVTouchline, CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {
            f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to 90039 here, not taken from the feed header.
            f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90039;
            f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies fixed byte counts (12 here, then 11, 13 and 3 below); the
            // source and destination arrays must each be at least that long or an
            // ArgumentException is thrown.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantMCXSEDERVAdditional.m_nFTCode = f_stInfoFeedMCXSEDERVTouchline.FTCode;
            f_objTickerPlantMCXSEDERVAdditional.m_nUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UniqueIdentifier;
            f_objTickerPlantMCXSEDERVAdditional.UnderlyingUniqueIdentifier = f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier;
            f_objTickerPlantMCXSEDERVAdditional.ExpiryDate = f_stInfoFeedMCXSEDERVTouchline.ExpiryDate;
            f_objTickerPlantMCXSEDERVAdditional.StrikePrice = f_stInfoFeedMCXSEDERVTouchline.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.InstrumentName, 0, f_objTickerPlantMCXSEDERVAdditional.m_btInstrumentName, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.Symbol, 0, f_objTickerPlantMCXSEDERVAdditional.m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_stInfoFeedMCXSEDERVTouchline.OptionType, 0, f_objTickerPlantMCXSEDERVAdditional.OptionType, 0, 3);
            f_objTickerPlantMCXSEDERVAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedMCXSEDERVTouchline.PreviousToPreviousDayOI;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXSEDERVTouchline.PrevOpenPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevHighPrice = f_stInfoFeedMCXSEDERVTouchline.PrevHighPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevLowPrice = f_stInfoFeedMCXSEDERVTouchline.PrevLowPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXSEDERVTouchline.PreviousToPreviousDayClose;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevATP = f_stInfoFeedMCXSEDERVTouchline.PrevATP;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevWAP = f_stInfoFeedMCXSEDERVTouchline.PrevWAP;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevSettlementPrice = f_stInfoFeedMCXSEDERVTouchline.PrevSettlementPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevOpenInterest = f_stInfoFeedMCXSEDERVTouchline.PrevOpenInterest;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevNoOfTrades = f_stInfoFeedMCXSEDERVTouchline.PrevNoOfTrades;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevTotalTradedQty = f_stInfoFeedMCXSEDERVTouchline.PrevTotalTradedQty;
            f_objTickerPlantMCXSEDERVAdditional.m_nPrevTotalTradeValue = f_stInfoFeedMCXSEDERVTouchline.PrevTotalTradeValue;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeekTotalTradedQty = f_stInfoFeedMCXSEDERVTouchline.WeekTotalTradedQty;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeekTotalTradeValue = f_stInfoFeedMCXSEDERVTouchline.WeekTotalTradeValue;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeekClosePrice = f_stInfoFeedMCXSEDERVTouchline.WeekClosePrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeekHighPrice = f_stInfoFeedMCXSEDERVTouchline.WeekHighPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeekLowPrice = f_stInfoFeedMCXSEDERVTouchline.WeekLowPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nMonthHighPrice = f_stInfoFeedMCXSEDERVTouchline.MonthHighPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nMonthLowPrice = f_stInfoFeedMCXSEDERVTouchline.MonthLowPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEDERVTouchline.Week52HighPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEDERVTouchline.Week52LowPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEDERVTouchline.LifeTimeHighPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEDERVTouchline.LifeTimeLowPrice;
            f_objTickerPlantMCXSEDERVAdditional.m_nDecimalLocator = f_stInfoFeedMCXSEDERVTouchline.DecimalLocator;
            return 0;
        }

        /// <summary>
        /// Merges an indicator response into the cached entry for its contract, or into the
        /// caller's object when none is cached, then stores the result; the key takes segment and
        /// instrument type from the message header.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVIndicatorResponseMsg f_stInfoFeedMCXSEDERVIndicatorResponseMsg, ref CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {

            string l_strMCXSEDervAdditionalInfo = "";
            if (-1 == CreateKey(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.FTCode, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.UnderlyingUniqueIdentifier, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.OptionType, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ExpiryDate, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.StrikePrice, ref l_strMCXSEDervAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 17);
                return -1;
            }
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                // On a hit the ref parameter is switched to the cached object, so the indicator
                // fields below are written straight into the cache and the caller's original
                // object is left untouched.
                f_objTickerPlantMCXSEDERVAdditional = (CTickerPlantMCXSEDERVAdditional)m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo];
            }
            else
            {
                // On a miss the caller's object must be non-null, as its header and identifying
                // fields are filled here before it is added to the cache.
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90039;
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;


                f_objTickerPlantMCXSEDERVAdditional.m_nFTCode = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.FTCode;
                f_objTickerPlantMCXSEDERVAdditional.UnderlyingUniqueIdentifier = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.UnderlyingUniqueIdentifier;
                f_objTickerPlantMCXSEDERVAdditional.ExpiryDate = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantMCXSEDERVAdditional.StrikePrice = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.OptionType, 0, f_objTickerPlantMCXSEDERVAdditional.OptionType, 0, 3);

            }
            f_objTickerPlantMCXSEDERVAdditional.m_nIndicatorType = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantMCXSEDERVAdditional.m_nFrequency = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.Frequency;
            f_objTickerPlantMCXSEDERVAdditional.m_nReferenceTimeStamp = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantMCXSEDERVAdditional.m_nNoOfRecords = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.NoOfRecords;
            // Copies as many indicator records as NoOfRecords says; both the object's and the
            // message's value arrays must have at least that many elements or an
            // IndexOutOfRangeException is thrown.
            for(int j = 0; j < f_objTickerPlantMCXSEDERVAdditional.m_nNoOfRecords; j++)
            {
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantIndicatorValues[j].m_nIndicatorValues = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[j].IndicatorValues;
                f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantIndicatorValues[j].m_nIndicatorType = f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[j].IndicatorType;
            }
            // For a hit this assigns the same cached object back to its key; for a miss it adds
            // the newly filled caller object.
            if (1 == IsKeyExist(l_strMCXSEDervAdditionalInfo))
            {
                m_objAdditionalInfoHashtable[l_strMCXSEDervAdditionalInfo] = f_objTickerPlantMCXSEDERVAdditional;
            }
            else
            {
                m_objAdditionalInfoHashtable.Add(l_strMCXSEDervAdditionalInfo, f_objTickerPlantMCXSEDERVAdditional);
            }
            return 0;
        }
    }
}
