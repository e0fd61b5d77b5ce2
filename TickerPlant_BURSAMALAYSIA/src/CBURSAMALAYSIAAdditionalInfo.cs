/*
 * Keeps one additional-info record per instrument in a Hashtable keyed by a string that joins
 * segment id, instrument type, FT code and exchange symbol. ConvertStructToClassInfo fills a
 * caller-supplied CTickerPlantBURSAMALAYSIAAdditional from the marshalled feed struct.
 * AddOrUpdateBURSAMALAYSIAAdditionalDetail reads the segment, instrument type, FT code and
 * exchange symbol that the conversion writes, so an object is converted before it is stored. Get
 * and Delete rebuild the same key from their arguments, so they find a record only when all four
 * parts equal what was stored. Every method reports 0 for success and -1 for failure or absence.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Store of the BURSA MALAYSIA additional (previous-session, week, month, 52-week and
    /// lifetime) records, one per "segment|instrumentType|FTCode|exchangeSymbol" key.
    /// </summary>
    public class CBURSAMALAYSIAAdditionalInfo
    {
        /// <summary>
        /// Values are the caller's CTickerPlantBURSAMALAYSIAAdditional objects. Keys come only from
        /// CreateKey, so add, get and delete all address a record through the same four-part text.
        /// </summary>
        private Hashtable m_objBURSAMALAYSIAAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the caller's object under its key, replacing any record held for it.
        /// </summary>
        public short AddOrUpdateBURSAMALAYSIAAdditionalDetail(CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
        {
            // Building the key reads the argument's header and exchange symbol. A null argument or
            // header throws inside the try, and the catch logs it and returns -1 instead of
            // letting it escape.
            try
            {
                string strBURSAMALAYSIAAdditionalKey = CreateKey(f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nSegmentId,
                    f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                    f_objTickerPlantBURSAMALAYSIAAdditional.m_nFTCode,
                    f_objTickerPlantBURSAMALAYSIAAdditional.m_btExchangeSymbol);
                // The indexer adds a new key or overwrites the old value. A second record for the
                // same instrument therefore replaces the first instead of throwing, as
                // Hashtable.Add would on a duplicate.
                m_objBURSAMALAYSIAAdditionalInfoHashtable[strBURSAMALAYSIAAdditionalKey] = f_objTickerPlantBURSAMALAYSIAAdditional;
            }
            catch (Exception objException)
            {
                // Only the exception message is logged. When the failure came from building the
                // key, the table is unchanged, because the assignment had not run yet.
                CErrorLog.WriteLog("BURSAMALAYSIAAdditionalInfo.cs", " AddOrUpdateBURSAMALAYSIAAdditionalDetail()", objException.Message, 35);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Points the ref argument at the stored record of the key; -1 when none is stored.
        /// </summary>
        public short GetBURSAMALAYSIAAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            byte[] f_btExchangeSymbol, ref CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
        {
            string strBURSAMALAYSIAAdditionalKey = CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol);
            // The ref argument is assigned only when the key is present. On -1 the caller's
            // reference keeps whatever it held before the call.
            if (!m_objBURSAMALAYSIAAdditionalInfoHashtable.ContainsKey(strBURSAMALAYSIAAdditionalKey))
            {
                return -1;
            }
            // The cast holds for every stored value, because AddOrUpdate is the only place that
            // writes to the table and it stores only CTickerPlantBURSAMALAYSIAAdditional values.
            f_objTickerPlantBURSAMALAYSIAAdditional = (CTickerPlantBURSAMALAYSIAAdditional)m_objBURSAMALAYSIAAdditionalInfoHashtable[strBURSAMALAYSIAAdditionalKey];
            return 0;
        }

        /// <summary>
        /// Removes the record of the key; -1 when none is stored.
        /// </summary>
        public short DeleteBURSAMALAYSIAAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strBURSAMALAYSIAAdditionalKey = CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol);
            // Deleting an absent key is reported as -1. Hashtable.Remove would itself accept a
            // missing key silently, so this check is what lets a caller tell the two cases apart.
            if (!m_objBURSAMALAYSIAAdditionalInfoHashtable.ContainsKey(strBURSAMALAYSIAAdditionalKey))
            {
                return -1;
            }
            m_objBURSAMALAYSIAAdditionalInfoHashtable.Remove(strBURSAMALAYSIAAdditionalKey);
            return 0;
        }

        /// <summary>
        /// Fills the class from the feed record. The message code is set to the additional-info
        /// code; negative extremes are clamped to 0, the value the touchline merge reads as unknown.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAAdditionalInfo f_stInfoFeedBURSAMALAYSIAAdditionalInfo,
            CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
        {
            try
            {
                // The header is filled first. SegmentId and InstrumentType end up in the key that
                // AddOrUpdate later builds from this object.
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBURSAMALAYSIAConstants.TerminalBURSAMALAYSIAAdditionalMsgTypes.INFOFEED_USER_BURSAMALAYSIA_ADDITIONAL_INFO_MSG_CODE;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
                // A default-constructed struct has null arrays. Skipping the copy when MsgVersion
                // is null keeps m_btMsgVersion as it was instead of throwing.
                if (f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.MsgVersion != null)
                {
                    // The copy is 12 bytes, so both the source and the preallocated destination
                    // array must hold at least 12 bytes, or BlockCopy throws and the method
                    // returns -1.
                    Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nFTCode = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.FTCode;
                // Symbol, ExchangeSymbol and OptionType (21, 21 and 3 bytes) have no null check. A
                // null or short array makes BlockCopy throw, and the catch returns -1 with the
                // fields above already written into the object.
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Symbol, 0, f_objTickerPlantBURSAMALAYSIAAdditional.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAAdditional.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.OptionType, 0, f_objTickerPlantBURSAMALAYSIAAdditional.m_btOptionType, 0, 3);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PriceMultiplier;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePriceMultiplier;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.ContractExpiry;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePrice;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevATP = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevATP;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevWAP = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevWAP;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevSettlementPrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevSettlementPrice;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevLTP = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevLTP;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevNoOfTrades = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevNoOfTrades;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalVolumeTraded;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalTradeValue = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalTradeValue;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradedQty = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradedQty;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradeValue = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradeValue;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevOpenInterest = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevOpenInterest;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousOpenRate = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousOpenRate;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousHighRate = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousHighRate;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousLowRate = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousLowRate;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevClosePrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevClosePrice;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekClosePrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekClosePrice;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekHighPrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekHighPrice;
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekLowPrice = f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekLowPrice;
                // Math.Max(0, x) keeps a value of zero or above and turns anything below zero into
                // 0: -250 gives 0 and 4800 stays 4800. The previous-session, week and open/close
                // values above are copied as they come, negatives included.
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthHighPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthHighPrice);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthLowPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthLowPrice);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52HighPrice);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52LowPrice);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeHighPrice);
                f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice = Math.Max(0, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeLowPrice);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAAdditionalInfo.cs", " ConvertStructToClassInfo()", objException.Message, 35);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type, FT code and the exchange symbol without its trailing
        /// nulls with '|', e.g. "50|1|1234|FCPO".
        /// </summary>
        private static string CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Two exchange symbols that differ only in trailing null bytes give the same key. The
            // '|' separators keep segment 1 with instrument 23 apart from segment 12 with
            // instrument 3.
            return f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()
                + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
        }
    }
}
