/*
 * Caches NSE FAO additional-information records in one string-keyed Hashtable, with each key built
 * by CreateKey from segment, instrument type, FTCode, instrument, expiry, strike and option type.
 * Spread records are stored and looked up under segment 4 and instrument type 8, using only their
 * first-leg contract fields. The indicator overload of ConvertStructToClassInfo stores
 * CTickerPlantNSEFAOAdditional objects under the segment and instrument type taken from the
 * message header. The spread overload of ConvertStructToClassInfo only fills a caller-supplied
 * object, so a spread record becomes retrievable only after it is passed to
 * AddOrUpdateNSEFAOSpreadAdditionalDetail. Touchline updates widen the high and low extremes of
 * entries already present, and CleanUp empties the whole table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    class CNSEFAOSpreadAdditionalInfo
    {
        /// <summary>
        /// Shared by every method and holding values of two types:
        /// CTickerPlantNSEFAOSpreadAdditionalInfo when written by
        /// AddOrUpdateNSEFAOSpreadAdditionalDetail, and CTickerPlantNSEFAOAdditional when written
        /// by the indicator overload of ConvertStructToClassInfo. A reader must cast to the type
        /// its key was stored with, or the cast throws InvalidCastException.
        /// </summary>
        Hashtable m_objNSEFAOSpreadAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the record under its first-leg key (segment 4, instrument type 8). An existing
        /// entry with the same key is replaced by the new reference; otherwise a new entry is
        /// added, and 0 is returned in both cases.
        /// </summary>
        public short AddOrUpdateNSEFAOSpreadAdditionalDetail(CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional)
        {
            string l_strNSEFAOAdditionalKey = "";
            if (-1 == CreateKey(4, 8, f_objTickerPlantNSEFAOAdditional.m_nFTCode1, f_objTickerPlantNSEFAOAdditional.m_btInstrument1, f_objTickerPlantNSEFAOAdditional.m_nExpiryDate1, f_objTickerPlantNSEFAOAdditional.m_nStrikePrice1, f_objTickerPlantNSEFAOAdditional.m_btOptionType1, ref l_strNSEFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " AddOrUpdateNSEFAOAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            // The existence check chooses indexer assignment for a known key, because
            // Hashtable.Add throws ArgumentException when the key is already present.
            if (IsKeyExist(l_strNSEFAOAdditionalKey) == 1)
            {
                m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOAdditionalKey] = f_objTickerPlantNSEFAOAdditional;

                return 0;
            }
            m_objNSEFAOSpreadAdditionalInfoHashtable.Add(l_strNSEFAOAdditionalKey, f_objTickerPlantNSEFAOAdditional);
            return 0;
        }
        /// <summary>
        /// Widens the stored 52-week and lifetime extremes with one touchline's high and low,
        /// looking the entry up under segment 4 and instrument type 2. It never adds an entry.
        /// Within this class only the indicator overload of ConvertStructToClassInfo writes keys
        /// whose segment and instrument type come from data, so a matching entry can only have come
        /// from there.
        /// </summary>
        public short AddOrUpdateNSEFAOAdditionalDetail(tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline)
        {
            string l_strNSEFAOAdditionalKey = "";
            if (-1 == CreateKey(4, 2, f_stInfoFeedNSEFAOTouchline.FTCode, f_stInfoFeedNSEFAOTouchline.Instrument, f_stInfoFeedNSEFAOTouchline.ExpiryDate, f_stInfoFeedNSEFAOTouchline.StrikePrice, f_stInfoFeedNSEFAOTouchline.OptionType, ref l_strNSEFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " AddOrUpdateNSEFAOAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            if (IsKeyExist(l_strNSEFAOAdditionalKey) == 1)
            {
                // An entry of the spread type stored under this same key would make this cast
                // throw InvalidCastException.
                CTickerPlantNSEFAOAdditional objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOAdditional)m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOAdditionalKey];

                // A touchline high of zero or below is ignored, and a stored extreme of zero
                // counts as unset and stays zero rather than being seeded. Example: stored 52-week
                // high 1500 and touchline high 1600 give 1600; a stored 1700 stays 1700; a stored
                // 0 stays 0.
                if (f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice > 0)
                {
                    if (objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice != 0 && objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice)
                    {
                        objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
                    }
                    if (objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice != 0 && objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice)
                    {
                        objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice;
                    }
                }
                // Lows move the other way. A stored 52-week low of 900 and a touchline low of 850
                // give 850, while a touchline low of 950 leaves 900.
                if (f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice > 0)
                {
                    if (objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice != 0 && objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice)
                    {
                        objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
                    }

                    if (objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice != 0 && objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice)
                    {
                        objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice;
                    }
                }
                return 0;
            }

            // Reached when no entry exists for the key; the touchline values are then dropped and
            // -1 is returned.
            return -1;
        }
        /// <summary>
        /// Removes the spread record stored under the key built from the first-leg values with
        /// segment 4 and instrument type 8, the same form AddOrUpdateNSEFAOSpreadAdditionalDetail
        /// uses. It returns -1 when the key is absent and 0 otherwise; a key whose stored value is
        /// null stays in the table. The cast throws if the entry under the key is a
        /// CTickerPlantNSEFAOAdditional.
        /// </summary>
        public short DeleteNSEFAOSpreadAdditionalInfo(int f_nFTCode1, byte[] f_btInstrument1, int f_nExpiryDate1, int f_nStrikePrice1, byte[] f_btoptionType1, int f_nFTCode2, byte[] f_btInstrument2, int f_nExpiryDate2, int f_nStrikePrice2, byte[] f_btoptionType2)
        {
            string l_strNSEFAOAdditionalKey = "";
            CTickerPlantNSEFAOSpreadAdditionalInfo l_objTickerPlantNSEFAOAdditional = new CTickerPlantNSEFAOSpreadAdditionalInfo();
            if (-1 == CreateKey(4, 8, f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btoptionType1, ref l_strNSEFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " DeleteNSEFAOAdditionalInfo()", " CreateKey() Failed.", 10);
                return -1;
            }
            if (IsKeyExist(l_strNSEFAOAdditionalKey) == 1)
            {
                l_objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOSpreadAdditionalInfo)m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOAdditionalKey];
                if (null != l_objTickerPlantNSEFAOAdditional)
                {
                    m_objNSEFAOSpreadAdditionalInfoHashtable.Remove(l_strNSEFAOAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Builds the lookup key by joining seven parts with '|', passing both byte arrays through
        /// CCommonFunctions.RemoveTrailingNullChar, and returns 0 on every path. Example: segment
        /// 4, instrument type 8, FTCode 1234, expiry 5000, strike 0, with the byte arrays yielding
        /// ABC and XX, gives 4|8|1234|ABC|5000|0|XX.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, ref string f_strNSEFAOScripKey)
        {

            // The left operand is already a string, so each '|' char is appended as text rather
            // than added as its numeric code.
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; every caller compares the result
        /// against 1.
        /// </summary>
        short IsKeyExist(string f_strNSEFAOAdditionalKey)
        {
            if (!m_objNSEFAOSpreadAdditionalInfoHashtable.ContainsKey(f_strNSEFAOAdditionalKey))
                return 0;
            return 1;
        }
        /// <summary>
        /// Drops every entry of both stored types and returns 0.
        /// </summary>
        public short CleanUp()
        {
            m_objNSEFAOSpreadAdditionalInfoHashtable.Clear();
            return 0;
        }
        /// <summary>
        /// Looks up a spread record by its first-leg key (segment 4, instrument type 8). On a hit
        /// the ref argument is replaced by the stored reference, so changes the caller makes later
        /// reach the cached entry. On a miss the ref argument is left as passed and -1 is returned.
        /// </summary>
        public short GetNSEFAOAdditionalDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, ref CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional)
        {
            string l_strNSEFAOAdditionalKey = "";
            if (-1 == CreateKey(4, 8, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNSEFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", " GetNSEFAOAdditionalDetail()", " CreateKey() Failed.", 10);
                return -1;
            }
            if (IsKeyExist(l_strNSEFAOAdditionalKey) == 1)
            {
                f_objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOSpreadAdditionalInfo)m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Counts entries of both stored types together.
        /// </summary>
        public int GetDetailHashCount()
        {
            return (m_objNSEFAOSpreadAdditionalInfoHashtable.Count);
        }
        /// <summary>
        /// Copies a spread message struct field by field into a caller-supplied object without
        /// touching the table. The result is cached only once it is passed to
        /// AddOrUpdateNSEFAOSpreadAdditionalDetail. The target's header object and byte arrays must
        /// already exist and hold at least the copied lengths; otherwise Buffer.BlockCopy throws.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOSpreadAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo, CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional)
        {
            //struct to class - for TickerPlant Header
            f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 whatever the incoming header carries.
            f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The fixed byte counts are 12 for the version, 7 for each instrument, 3 for each
            // option type and 11 for each symbol.
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_btMsgVersion, 0, 12);
            //struct to class for Additional Info
            f_objTickerPlantNSEFAOAdditional.m_nExpiryDate1 = f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate1;
            f_objTickerPlantNSEFAOAdditional.m_nFTCode1 = f_stInfoFeedNSEFAOAdditionalInfo.FTCode1;
            f_objTickerPlantNSEFAOAdditional.m_nStrikePrice1 = f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice1;
            f_objTickerPlantNSEFAOAdditional.m_nExpiryDate2 = f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate2;
            f_objTickerPlantNSEFAOAdditional.m_nFTCode2 = f_stInfoFeedNSEFAOAdditionalInfo.FTCode2;
            f_objTickerPlantNSEFAOAdditional.m_nStrikePrice2 = f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice2;

            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Instrument1, 0, f_objTickerPlantNSEFAOAdditional.m_btInstrument1, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.OptionType1, 0, f_objTickerPlantNSEFAOAdditional.m_btOptionType1, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Symbol1, 0, f_objTickerPlantNSEFAOAdditional.m_btSymbol1, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Instrument2, 0, f_objTickerPlantNSEFAOAdditional.m_btInstrument2, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.OptionType2, 0, f_objTickerPlantNSEFAOAdditional.m_btOptionType2, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSEFAOAdditionalInfo.Symbol2, 0, f_objTickerPlantNSEFAOAdditional.m_btSymbol2, 0, 11);
            f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantNSEFAOAdditional.m_nPrevLTP = f_stInfoFeedNSEFAOAdditionalInfo.PrevLTP;
            f_objTickerPlantNSEFAOAdditional.m_nPrevClosePrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevClosePrice;
            // Only these four price fields are clamped to 0 when negative. Example: a lifetime low
            // of -5 is stored as 0, while previous-day, week and month prices below are copied
            // even if negative.
            if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice = 0;
            }
            f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantNSEFAOAdditional.m_nPrevNoOfTrades = f_stInfoFeedNSEFAOAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty;

            f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice;

            f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradedQty = f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradeValue = f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantNSEFAOAdditional.m_nWeekClosePrice = f_stInfoFeedNSEFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice;

            f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice = f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice = f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice;

            f_objTickerPlantNSEFAOAdditional.m_nPrevATP = f_stInfoFeedNSEFAOAdditionalInfo.PrevATP;
            f_objTickerPlantNSEFAOAdditional.m_nPrevWAP = f_stInfoFeedNSEFAOAdditionalInfo.PrevWAP;

            f_objTickerPlantNSEFAOAdditional.m_nPrevSettlementPrice = f_stInfoFeedNSEFAOAdditionalInfo.PrevSettlementPrice;

            f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest;

            f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity1 = f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity1;
            f_objTickerPlantNSEFAOAdditional.m_nTickSize1 = f_stInfoFeedNSEFAOAdditionalInfo.TickSize1;
            f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity2 = f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity2;
            f_objTickerPlantNSEFAOAdditional.m_nTickSize2 = f_stInfoFeedNSEFAOAdditionalInfo.TickSize2;

            return 0;
        }
        /// <summary>
        /// Merges an indicator response into the cache under a key built from the header's segment
        /// and instrument type plus the contract fields. When the key exists, the ref argument is
        /// replaced by the stored object and that object's header and contract fields are kept;
        /// otherwise the caller's object is filled from the message. In both cases the indicator
        /// fields are then written and the object is stored under the key, so the caller ends up
        /// holding the cached object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOIndicatorResponseMsg f_stInfoFeedNSEFAOIndicatorResponseMsg, ref CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            string l_strNSEFAOScripKey = "";
            if (-1 == CreateKey(f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode, f_stInfoFeedNSEFAOIndicatorResponseMsg.Instrument, f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate, f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice, f_stInfoFeedNSEFAOIndicatorResponseMsg.OptionType, ref l_strNSEFAOScripKey))
            {
                CErrorLog.WriteLog("NSEFAOAdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 10);

                return -1;
            }
            if (IsKeyExist(l_strNSEFAOScripKey) == 1)
            {
                // The caller's object is discarded here. A spread-type entry under this key would
                // make the cast throw InvalidCastException.
                f_objTickerPlantNSEFAOAdditional = (CTickerPlantNSEFAOAdditional)m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOScripKey];

            }
            else
            {
                //struct to class - for TickerPlant Header
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                // Only new entries get their header set here: message code 1, plus MsgLength,
                // which the spread overload does not copy.
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;

                f_objTickerPlantNSEFAOAdditional.m_nExpiryDate = f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantNSEFAOAdditional.m_nFTCode = f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode;
                f_objTickerPlantNSEFAOAdditional.m_nStrikePrice = f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice;
                // The caller's object must already hold instrument and option type arrays of at
                // least 7 and 3 bytes.
                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.Instrument, 0, f_objTickerPlantNSEFAOAdditional.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedNSEFAOIndicatorResponseMsg.OptionType, 0, f_objTickerPlantNSEFAOAdditional.m_btOptionType, 0, 3);
            }
            // These overwrite any earlier indicator data on a stored entry.
            f_objTickerPlantNSEFAOAdditional.m_nIndicatorType = f_stInfoFeedNSEFAOIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantNSEFAOAdditional.m_nFrequency = f_stInfoFeedNSEFAOIndicatorResponseMsg.Frequency;
            f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp = f_stInfoFeedNSEFAOIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords = f_stInfoFeedNSEFAOIndicatorResponseMsg.NoOfRecords;
            // The loop stops at the smallest of the record count and the two array lengths, while
            // m_nNoOfRecords keeps the message's count. Example: NoOfRecords 10 with 5 target
            // slots and 8 source values copies 5. NoOfRecords 3 with the same arrays copies 3 and
            // leaves target slots 3 and 4 holding their earlier values.
            for (int i = 0; i < f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords && i < f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues.Length && i < f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues.Length; i++)
            {
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorValues;
                f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorType;
            }
            // Indexer assignment covers an existing key because Add would throw on a duplicate. A
            // zero or negative NoOfRecords still stores the object, with no values copied.
            if (IsKeyExist(l_strNSEFAOScripKey) == 1)
            {
                m_objNSEFAOSpreadAdditionalInfoHashtable[l_strNSEFAOScripKey] = f_objTickerPlantNSEFAOAdditional;
            }
            else
                m_objNSEFAOSpreadAdditionalInfoHashtable.Add(l_strNSEFAOScripKey, f_objTickerPlantNSEFAOAdditional);
            return 0;

        } }
}
